namespace BelraTro
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Media;
    using System.Windows.Forms;
    using System.Xml;
    
    
    public partial class Form_Remover_Apply : System.Windows.Forms.Form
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
        
        private string Language_Extract;
        
        private string File_Font;
        
        private string File_Language;
        
        private string File_Theme;
        
        private string File_Version;
        
        private string Lifetime_VIP;
        
        private System.Diagnostics.Process Remove_Process;
        
        private int individualCompo = 0;
        
        private int totalCompo = 0;
        
        private string WR8_MountFolder;
        
        private string WR8_MountBootFolder;
        
        private string component_Removed;
        
        private string folder_Removed;
        
        private System.Xml.XmlDocument Xml_Temp_BelraTro = new System.Xml.XmlDocument();
        
        private System.Xml.XmlNodeList Xml_Temp_BelraTro_List;
        
        private int i = 0;
        
        private System.Windows.Forms.Label Remover_Apply_Text;
        
        private System.Windows.Forms.ProgressBar Updates_Download_Progress;
        
        private System.Windows.Forms.Label Form_Color_Blue;
        
        private System.Windows.Forms.Label Form_Color_Green;
        
        private System.Windows.Forms.Label Form_Color_Red;
        
        private System.ComponentModel.BackgroundWorker bGW_RemoverApply;
        
        private System.Windows.Forms.Label Remover_Apply_Text_Number;
        
        private System.Windows.Forms.CheckBox Options_AlwaysOnTop_Check;
        
        private System.Windows.Forms.Label Options_AlwaysOnTop_Text;
        
        private System.Windows.Forms.PictureBox Options_UpDown;
        
        private System.Windows.Forms.Label Options_Folders_OFF;
        
        private System.Windows.Forms.Label Options_Folders_ON;
        
        private System.Windows.Forms.CheckBox ProtectWindowsSearch;
        
        private System.Windows.Forms.CheckBox ProtectVMware;
        
        private System.Windows.Forms.CheckBox ProtectVirtualBox;
        
        private System.Windows.Forms.CheckBox ProtectSysprep;
        
        private System.Windows.Forms.CheckBox ProtectWindowsActivationGUI;
        
        private System.Windows.Forms.CheckBox ProtectImportantFiles;
        
        private System.Windows.Forms.CheckBox ProtectMSOffice;
        
        private System.Windows.Forms.CheckBox ProtectMetroUIApps;
        
        private System.Windows.Forms.CheckBox ActivateThemeSupport;
        
        private System.Windows.Forms.CheckBox ActivateBootMount;
        
        private System.Windows.Forms.CheckBox ActivateDesktopContextMenu;
        
        private System.Windows.Forms.CheckBox Removed_SnippingTool;
        
        private System.Windows.Forms.CheckBox ActivateVariousCustomizations;
        
        private System.Windows.Forms.TextBox Features_Cleanup_Text;
        
        private System.Windows.Forms.CheckBox ProtectWindowsFeaturesandNetFramework;
        
        private System.Windows.Forms.CheckBox Removed_StickyNotes;
        
        private System.Windows.Forms.Label Speed;
        
        private System.Windows.Forms.RadioButton Speed_Default;
        
        private System.Windows.Forms.RadioButton Speed_Good;
        
        private System.Windows.Forms.RadioButton Speed_Optimal;
        
        private System.Windows.Forms.CheckBox DEBUG;
        
        private System.ComponentModel.Container components = null;
        
        public Form_Remover_Apply()
        {
            bool InitializeComponent_Success = default(bool);
            try
            {
                this.InitializeComponent();
                InitializeComponent_Success = true;
            }
            finally
            {
                if ((InitializeComponent_Success == false))
                {
                    base.Dispose(true);
                }
            }
        }
        
        private void DisposeComponents()
        {
            if ((this.components != null))
            {
                System.IDisposable dClean = this.components;
                if ((dClean != null))
                {
                    dClean.Dispose();
                }
            }
        }
    }
}
