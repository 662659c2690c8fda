/*
 * Holds the options form's state and control references, and handles the form's construction and
 * disposal. The strings hold text values, and the controls make up the panels for errors, updates,
 * folders, themes and system info. The constructor builds the form through InitializeComponent and
 * disposes the base form if that call throws. Dispose releases the components container before
 * handing off to the base Form, but only when it is called with disposing set to true.
 */
#region

    using System.Media;
    using Microsoft.Win32;
    using System.Windows.Forms;
    using System.ComponentModel;

#endregion

namespace BelraTro {
    public partial class Form_Options : Form {
        #region Init

        /// <summary>
        /// Nothing in this file assigns these strings, so as fields each one starts as null. Any
        /// code that reads them before setting them must handle null.
        /// </summary>
        private string BGW;
        private string Error_Code;
        private string Folder_Configuration;
        private string Folder_Apps;
        private string Folder_Languages;
        private string Folder_Presets;
        private string Folder_Themes;
        private string Folder_Work;
        private string Folder_Extract;
        private string Folder_Integrate;
        private string Folder_ISO;
        private string Folder_Mount;
        private string File_Font;
        private string File_Language;
        private string File_Theme;
        private string File_Version;
        private string Lifetime_VIP;
        /// <summary>
        /// These are control references. When base.Dispose(true) runs, WinForms disposes every
        /// control that sits in the form's Controls collection. A control that was never added
        /// there is not released that way, and DisposeComponents does not release it either unless
        /// it is in components.
        /// </summary>
        private PictureBox Options_Logo;
        private Label Options_Text;
        private Panel Options_Error;
        private Panel Options_Update;
        private Button Options_Update_Download;
        private Label Options_Update_Searching;
        private Label Options_Update_Available;
        /// <summary>
        /// The BackgroundWorker fields are components, not controls. They are disposed together
        /// with the form only if they were added to the components container.
        /// </summary>
        private BackgroundWorker bGW_Options_Download;
        private ProgressBar Updates_Download_Progress;
        private Label Options_Update_Unavailable;
        private BackgroundWorker bGW_Updates;
        private Label Options_Update_Download_Progress;
        private Label Options_Update_Complete;
        private Panel Options_Folders;
        private CheckBox Options_Startup_Check;
        private CheckBox Options_Folders_Home_Check;
        private GroupBox Options_Folders_Options;
        private GroupBox Options_Folders_Folders;
        private Label Options_Startup_Text;
        private Label Options_Language_Text;
        private GroupBox Options_Folders_ExternalSoft;
        private CheckBox Options_Language_Check;
        private Label Options_Folders_Home_Text;
        private Label Options_Folders_Languages_Text;
        private CheckBox Options_Folders_Languages_Check;
        private GroupBox Options_Update_Text;
        private Label Options_Folders_Themes_Text;
        private CheckBox Options_Folders_Themes_Check;
        private Label Options_Folders_Software_Text;
        private CheckBox Options_Folders_Software_Check;
        private Label Options_Folders_Mount_Text;
        private CheckBox Options_Folders_Mount_Check;
        private Label Options_Folders_Extract_Text;
        private CheckBox Options_Folders_Extract_Check;
        private Label Options_Folders_Work_Text;
        private CheckBox Options_Folders_Work_Check;
        private Label Options_ExternalSoft_Setacl_Text;
        private CheckBox Options_ExternalSoft_Setacl_Check;
        private Label Options_ExternalSoft_oscdimg_Text;
        private CheckBox Options_ExternalSoft_oscdimg_Check;
        private Label Options_ExternalSoft_Zip_Text;
        private CheckBox Options_ExternalSoft_Zip_Check;
        private Label Options_ExternalSoft_Reshacker_Text;
        private CheckBox Options_ExternalSoft_Reshacker_Check;
        private GroupBox Options_Error_Message;
        private Label Options_Error_Message_Information;
        private Button Options_Error_Close;
        private Label Options_Error_Message_Text;
        private PictureBox Options_Logo_Error;
        private Button Options_Exit;
        private Label Options_Folders_Presets_Text;
        private CheckBox Options_Folders_Presets_Check;
        private Label Options_Folders_ISO_Text;
        private CheckBox Options_Folders_ISO_Check;
        private Label Options_LanguagesInfo_Text;
        private Label Options_Folders_OFF;
        private Label Options_Folders_ON;
        private Panel Options_Themes;
        private GroupBox Options_Themes_Themes;
        private Label Options_Themes_ActivateThemes_Text;
        private CheckBox Options_Themes_ActivateThemes_Check;
        private Label Options_Themes_OFF;
        private Label Options_Themes_ON;
        private Label Options_Themes_ActivateThemes_FadeOut_Text;
        private CheckBox Options_Themes_ActivateThemes_FadeOut_Check;
        private Label Options_Themes_ActivateThemes_FadeIn_Text;
        private CheckBox Options_Themes_ActivateThemes_FadeIn_Check;
        private Label Options_Themes_Name;
        private Button Options_Themes_Choose;
        private Label Form_Color_Green;
        private Label Form_Color_Red;
        private Label Form_Color_Blue;
        private GroupBox groupBox1;
        private Panel Options_Infos;
        private GroupBox Options_Infos_System;
        private GroupBox Options_Infos_Motherboard;
        private GroupBox Options_Infos_WinReducerBuild;
        private Label Options_Infos_WinReducerBuild_Version;
        private Label Options_Infos_Motherboard_BIOS;
        private Label Options_Infos_Motherboard_Manufactured;
        private Label Options_Infos_System_Type;
        private Label Options_Infos_System_RAM;
        private Label Options_Infos_System_Processor;
        private Label Options_Infos_System_WindowsEdition;
        private Label Options_Infos_System_Type_Text;
        private Label Options_Infos_System_WindowsEdition_Text;
        private Label Options_Infos_System_Processor_Text;
        private Label Options_Infos_System_RAM_Text;
        private Label Options_Infos_Motherboard_BIOS_Text;
        private Label Options_Infos_Motherboard_Manufactured_Text;
        private Label Options_Infos_Motherboard_ProductName_Text;
        private Label Options_Infos_Motherboard_ProductName;
        private Label Options_Themes_ActivateThemes_LauncherText_Text;
        private CheckBox Options_Themes_ActivateThemes_LauncherText_Check;
        private BackgroundWorker bGW_VIP;
        private Label Options_ExternalSoft_ImageX_Text;
        private CheckBox Options_ExternalSoft_ImageX_Check;
        private Label Options_Themes_ActivateThemes_IconsBorders_Text;
        private CheckBox Options_Themes_ActivateThemes_IconsBorders_Check;
        private LinkLabel Options_Themes_Download;
        private LinkLabel Options_ExternalSoft_Zip_Website;
        private LinkLabel Options_ExternalSoft_ImageX_Website;
        private LinkLabel Options_ExternalSoft_oscdimg_Website;
        private LinkLabel Options_ExternalSoft_Setacl_Website;
        private LinkLabel Options_ExternalSoft_Reshacker_Website;
        private Label Options_Folders_Integrate_Text;
        private CheckBox Options_Folders_Integrate_Check;
        /// <summary>
        /// Owns the form's non-visual components. DisposeComponents disposes it, and nothing else in this file
        /// does.
        /// </summary>
        private Container components;
        #endregion

        /// <summary>
        /// The initialized flag records whether InitializeComponent finished. When that call
        /// throws, the finally block disposes the base form and the exception still propagates, so
        /// the caller never gets a partly built form.
        /// </summary>
        public Form_Options() {
            bool initialized = false;
            try {
                InitializeComponent();
                // The flag is set only after InitializeComponent returns. Because of that, any
                // exception thrown inside it leaves the flag false.
                initialized = true;
            } finally {
                // This calls base.Dispose(true) directly, which skips this class's Dispose
                // override. DisposeComponents does not run on this path, so components is not
                // disposed here.
                if (!initialized) base.Dispose(true);
            }
        }

        /// <summary>
        /// The null check covers the case where nothing ever assigned components, for example when
        /// construction stopped early. In that case the method does nothing.
        /// </summary>
        private void DisposeComponents() {
            if (components != null) components.Dispose();
        }

        /// <summary>
        /// When disposing is true, the finally block makes base.Dispose run even if
        /// DisposeComponents throws. When it is false, only the base class is called and
        /// DisposeComponents never runs.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // disposing is true on an explicit Dispose call and false on the finalizer path.
            // Managed objects such as components are released only in the true case.
            if (disposing)
            {
                try
                {
                    // The form's own non-visual components are released first. The base Form then
                    // tears down the window and its child controls.
                    this.DisposeComponents();
                }

                finally
                {
                    // Because this sits in finally, the base form is still disposed even if
                    // disposing components throws. The exception from DisposeComponents then
                    // continues to the caller after base.Dispose finishes.
                    base.Dispose(true);
                }
            }

            else
            {
                // On the finalizer path only the base class runs, and components is left alone.
                // Other managed objects may already have been finalized at that point.
                base.Dispose(false);
            }
        }
    }
}
