/*
 * Holds the state and controls of a Windows Forms tools window: folder and file path strings, ISO
 * settings, and control fields grouped by the updates, ISO, USB and preset-editor panels. The
 * constructor builds the form through InitializeComponent and disposes it at once if that step
 * throws. DisposeComponents releases the shared components container separately from the form's
 * own disposal.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Tools : Form
    {
        private string BGW;
        private string Error_Code;
        /// <summary>
        /// Folder paths are declared together; nothing here assigns them, so each stays null until
        /// other code sets it.
        /// </summary>
        private string Folder_Apps, Folder_Configuration, Folder_Languages, Folder_Themes, Folder_Mount, Folder_Presets, Folder_Work, Folder_Extract, Folder_Integrate, Folder_ISO;
        private string File_Font, File_Language, File_Theme, File_Version;
        private string Lifetime_VIP;
        /// <summary>
        /// An int field that starts at 0 until something assigns it.
        /// </summary>
        private int totalCompo;
        /// <summary>
        /// Save location, volume label and file name for the ISO output, kept as strings so they
        /// can be read outside the UI thread.
        /// </summary>
        private string ISO_Save, ISO_Label, ISO_Name;

        private Label Form_Color_Blue;
        private Label Form_Color_Green;
        private Label Form_Color_Red;
        private Label Tools_Text;
        private Button Tools_Updates;
        private Button Tools_Iso;
        private Button Tools_Usb;
        private Panel Tools_Updates_Panel;
        private Panel Tools_Iso_Panel;
        private Panel Tools_Usb_Panel;
        private RadioButton Tools_Updates_Panel_x64;
        private RadioButton Tools_Updates_Panel_x86;
        private Label Tools_Updates_Panel_Folder_Text;
        private Button Tools_Updates_Panel_Folder;
        private Button Tools_Updates_Panel_Update_Check;
        private GroupBox Tools_Updates_Panel_Groupbox;
        private TreeView Tools_Updates_Panel_Groupbox_Updates;
        private GroupBox Tools_Updates_Panel_Groupbox_Informations;
        private Label Tools_Updates_Panel_Groupbox_Informations_Link;
        private Label Tools_Updates_Panel_Groupbox_Informations_Report;
        private Label Tools_Updates_Panel_Groupbox_Informations_Report_Text;
        private Button Tools_Updates_Panel_Update_Download;
        private Label Tools_Updates_Panel_Groupbox_Informations_Size_Text;
        private Label Tools_Updates_Panel_Groupbox_Informations_Size;
        private Label Tools_Updates_Panel_Groupbox_Informations_Date_Text;
        private Label Tools_Updates_Panel_Groupbox_Informations_Date;
        private Label Tools_Updates_Panel_Groupbox_Informations_Name_Text;
        private Label Tools_Updates_Panel_Groupbox_Informations_Name;
        private LinkLabel Tools_Updates_Panel_Groupbox_Informations_Link_Text;
        /// <summary>
        /// Background worker fields, so download and ISO work can run off the UI thread while the
        /// progress bars are updated.
        /// </summary>
        private BackgroundWorker bGW_Updates_Dowload;
        private ProgressBar Updates_Download_Progress;
        private CheckBox Tools_Updates_Panel_Deprecated;
        private Label Tools_Updates_Panel_Download_Text;
        private RadioButton Tools_Iso_Panel_ISO;
        private RadioButton Tools_Iso_Panel_WIM;
        private GroupBox Tools_Iso_Panel_Group;
        private Button Tools_Iso_Panel_SaveISO;
        private TextBox Tools_Iso_Panel_Group_Label_Text;
        private TextBox Tools_Iso_Panel_Group_Name_Text;
        private Label Tools_Iso_Panel_Group_Label;
        private Label Tools_Iso_Panel_Group_Name;
        private Button Tools_Iso_Panel_Group_Folder_Text_Change;
        private TextBox Tools_Iso_Panel_Group_Folder_Text;
        private Label Tools_Iso_Panel_Group_Folder;
        private TextBox Tools_Iso_Panel_Group_SplitWim_Text;
        private Label Tools_Iso_Panel_Group_SplitWim;
        private Label Tools_Iso_Panel_Group_SplitWim_Text_Infos;
        private ProgressBar Tools_Iso_Panel_SaveISO_ProgressBar;
        private BackgroundWorker bGW_ISO;
        private CheckBox Tools_Iso_Panel_Tools;
        private Label Tools_Usb_Panel_Unavailable;
        private RichTextBox Tools_Usb_Panel_List;
        private Label Tools_Usb_Panel_Available;
        private TextBox Tools_Usb_Panel_Name_Text;
        private Label Tools_Usb_Panel_Name;
        private TextBox Tools_Usb_Panel_Number_Text;
        private Label Tools_Usb_Panel_Number;
        private Button Tools_Usb_Panel_Create;
        private CheckBox NotStandalone;
        private CheckBox ISOCreated;
        private Button Tools_PresetEditor;
        private Button Tools_PresetEditor_Panel_Launch;
        private Panel Tools_PresetEditor_Panel;
        private CheckBox Tools_Iso_Panel_UEFI;
        private ComboBox Tools_Iso_Panel_Group_USB_Choices;
        private CheckBox Tools_Iso_Panel_Group_USB;
        private Label Updates_Download_Download;
        private TabControl Tools_Updates_Panel_Groupbox_Updates_Links;
        private TabPage Tools_Updates_Panel_Groupbox_Updates_Links_Updates;
        private TabPage Tools_Updates_Panel_Groupbox_Updates_Links_Links;
        private TreeView Tools_Updates_Panel_Groupbox_Links;
        /// <summary>
        /// Container that owns non-control components; DisposeComponents releases everything
        /// registered in it.
        /// </summary>
        private Container components;

        public Form_Tools()
        {
            // Set only once InitializeComponent returns normally, so the finally block can tell a
            // failed build from a successful one.
            bool initialized = false;
            try
            {
                // If this throws, the exception still reaches the caller, but the finally block
                // runs first.
                InitializeComponent();
                initialized = true;
            }
            finally
            {
                // Only a failed build triggers cleanup; a successful one keeps the form alive for
                // the caller.
                if (!initialized)
                {
                    // Calls Form's own disposal directly, freeing the handle and any controls the
                    // partly built form already holds, so a failed constructor does not leak them.
                    base.Dispose(true);
                }
            }
        }

        private void DisposeComponents()
        {
            // A null container means there is nothing to release, so the call does nothing rather
            // than throwing.
            if (components != null)
            {
                // Container implements IDisposable; disposing it also disposes every component
                // added to it.
                IDisposable disposable = components;
                disposable.Dispose();
            }
        }
    }
}
