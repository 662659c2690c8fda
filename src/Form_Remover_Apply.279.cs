/*
 * Declares a Windows Forms dialog whose fields hold string paths for folders and files, a
 * BackgroundWorker, a Process handle, an XmlDocument with an XmlNodeList, two integer counters,
 * and a set of labels and checkboxes. The constructor only calls InitializeComponent, and
 * DisposeComponents releases the component container when one has been assigned.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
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
        private Process Remove_Process;
        /// <summary>
        /// totalCompo and i are plain ints that start at zero, because the constructor sets
        /// neither.
        /// </summary>
        private int totalCompo;
        private string WR8_MountFolder;
        private string WR8_MountBootFolder;
        private string component_Removed;
        private string folder_Removed;
        private XmlDocument Xml_Temp_BelraTro;
        private XmlNodeList Xml_Temp_BelraTro_List;
        private int i;
        private Label Remover_Apply_Text;
        private ProgressBar Updates_Download_Progress;
        private Label Form_Color_Blue;
        private Label Form_Color_Green;
        private Label Form_Color_Red;
        private BackgroundWorker bGW_RemoverApply;
        private Label Remover_Apply_Text_Number;
        private CheckBox Options_AlwaysOnTop_Check;
        private Label Options_AlwaysOnTop_Text;
        private PictureBox Options_UpDown;
        private Label Options_Folders_OFF;
        private Label Options_Folders_ON;
        private CheckBox ProtectWindowsSearch;
        private CheckBox ProtectVMware;
        private CheckBox ProtectVirtualBox;
        private CheckBox ProtectSysprep;
        private CheckBox ProtectWindowsActivationGUI;
        private CheckBox ProtectImportantFiles;
        private CheckBox ProtectMSOffice;
        private CheckBox ProtectMetroUIApps;
        private CheckBox ActivateThemeSupport;
        private CheckBox ActivateBootMount;
        private CheckBox ActivateDesktopContextMenu;
        private CheckBox Removed_SnippingTool;
        private CheckBox ActivateVariousCustomizations;
        private TextBox Features_Cleanup_Text;
        private CheckBox ProtectWindowsFeaturesandNetFramework;
        private CheckBox Removed_StickyNotes;

        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public Form_Remover_Apply()
        {
            // InitializeComponent is the only step in the constructor, so whatever it sets up
            // exists before the caller can use the form.
            this.InitializeComponent();
        }

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        private void DisposeComponents()
        {
            // components can still be null here when no container was assigned, and calling
            // Dispose on null would throw a NullReferenceException.
            if (components != null)
            {
                components.Dispose();
            }
        }
    }
}
