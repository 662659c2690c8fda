using System;

namespace BelraTro
{
    public partial class Form_Tools : System.Windows.Forms.Form
    {
        private string BGW;
        private string Error_Code;
        private string Folder_Apps;
        private string Folder_Configuration;
        private string Folder_Languages;
        private string Folder_Themes;
        private string Folder_Mount;
        private string Folder_Presets;
        private string Folder_Work;
        private string Folder_Extract;
        private string Folder_Integrate;
        private string Folder_ISO;
        private string File_Font;
        private string File_Language;
        private string File_Theme;
        private string File_Version;
        private string Lifetime_VIP;
        private int totalCompo;
        private string ISO_Save;
        private string ISO_Label;
        private string ISO_Name;
        private System.Windows.Forms.Label Form_Color_Blue;
        private System.Windows.Forms.Label Form_Color_Green;
        private System.Windows.Forms.Label Form_Color_Red;
        private System.Windows.Forms.Label Tools_Text;
        private System.Windows.Forms.Button Tools_Updates;
        private System.Windows.Forms.Button Tools_Iso;
        private System.Windows.Forms.Button Tools_Usb;
        private System.Windows.Forms.Panel Tools_Updates_Panel;
        private System.Windows.Forms.Panel Tools_Iso_Panel;
        private System.Windows.Forms.Panel Tools_Usb_Panel;
        private System.Windows.Forms.RadioButton Tools_Updates_Panel_x64;
        private System.Windows.Forms.RadioButton Tools_Updates_Panel_x86;
        private System.Windows.Forms.Label Tools_Updates_Panel_Folder_Text;
        private System.Windows.Forms.Button Tools_Updates_Panel_Folder;
        private System.Windows.Forms.Button Tools_Updates_Panel_Update_Check;
        private System.Windows.Forms.GroupBox Tools_Updates_Panel_Groupbox;
        private System.Windows.Forms.TreeView Tools_Updates_Panel_Groupbox_Updates;
        private System.Windows.Forms.GroupBox Tools_Updates_Panel_Groupbox_Informations;
        private System.Windows.Forms.Label Tools_Updates_Panel_Groupbox_Informations_Link;
        private System.Windows.Forms.Label Tools_Updates_Panel_Groupbox_Informations_Report;
        private System.Windows.Forms.Label Tools_Updates_Panel_Groupbox_Informations_Report_Text;
        private System.Windows.Forms.Button Tools_Updates_Panel_Update_Download;
        private System.Windows.Forms.Label Tools_Updates_Panel_Groupbox_Informations_Size_Text;
        private System.Windows.Forms.Label Tools_Updates_Panel_Groupbox_Informations_Size;
        private System.Windows.Forms.Label Tools_Updates_Panel_Groupbox_Informations_Date_Text;
        private System.Windows.Forms.Label Tools_Updates_Panel_Groupbox_Informations_Date;
        private System.Windows.Forms.Label Tools_Updates_Panel_Groupbox_Informations_Name_Text;
        private System.Windows.Forms.Label Tools_Updates_Panel_Groupbox_Informations_Name;
        private System.Windows.Forms.LinkLabel Tools_Updates_Panel_Groupbox_Informations_Link_Text;
        private System.ComponentModel.BackgroundWorker bGW_Updates_Dowload;
        private System.Windows.Forms.ProgressBar Updates_Download_Progress;
        private System.Windows.Forms.CheckBox Tools_Updates_Panel_Deprecated;
        private System.Windows.Forms.Label Tools_Updates_Panel_Download_Text;
        private System.Windows.Forms.RadioButton Tools_Iso_Panel_ISO;
        private System.Windows.Forms.RadioButton Tools_Iso_Panel_WIM;
        private System.Windows.Forms.GroupBox Tools_Iso_Panel_Group;
        private System.Windows.Forms.Button Tools_Iso_Panel_SaveISO;
        private System.Windows.Forms.TextBox Tools_Iso_Panel_Group_Label_Text;
        private System.Windows.Forms.TextBox Tools_Iso_Panel_Group_Name_Text;
        private System.Windows.Forms.Label Tools_Iso_Panel_Group_Label;
        private System.Windows.Forms.Label Tools_Iso_Panel_Group_Name;
        private System.Windows.Forms.Button Tools_Iso_Panel_Group_Folder_Text_Change;
        private System.Windows.Forms.TextBox Tools_Iso_Panel_Group_Folder_Text;
        private System.Windows.Forms.Label Tools_Iso_Panel_Group_Folder;
        private System.Windows.Forms.TextBox Tools_Iso_Panel_Group_SplitWim_Text;
        private System.Windows.Forms.Label Tools_Iso_Panel_Group_SplitWim;
        private System.Windows.Forms.Label Tools_Iso_Panel_Group_SplitWim_Text_Infos;
        private System.Windows.Forms.ProgressBar Tools_Iso_Panel_SaveISO_ProgressBar;
        private System.ComponentModel.BackgroundWorker bGW_ISO;
        private System.Windows.Forms.CheckBox Tools_Iso_Panel_Tools;
        private System.Windows.Forms.Label Tools_Usb_Panel_Unavailable;
        private System.Windows.Forms.RichTextBox Tools_Usb_Panel_List;
        private System.Windows.Forms.Label Tools_Usb_Panel_Available;
        private System.Windows.Forms.TextBox Tools_Usb_Panel_Name_Text;
        private System.Windows.Forms.Label Tools_Usb_Panel_Name;
        private System.Windows.Forms.TextBox Tools_Usb_Panel_Number_Text;
        private System.Windows.Forms.Label Tools_Usb_Panel_Number;
        private System.Windows.Forms.Button Tools_Usb_Panel_Create;
        private System.Windows.Forms.CheckBox NotStandalone;
        private System.Windows.Forms.CheckBox ISOCreated;
        private System.Windows.Forms.Button Tools_PresetEditor;
        private System.Windows.Forms.Button Tools_PresetEditor_Panel_Launch;
        private System.Windows.Forms.Panel Tools_PresetEditor_Panel;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;

        public Form_Tools()
        {
            bool initialized = false;
            try
            {
                InitializeComponent();
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        private void DisposeComponents()
        {
 	        if (components != null)
            {
		        System.IDisposable disposable = components;
		        if (disposable != null)
		        {
			        disposable.Dispose();
		        }
	        }
        }
    }
}
