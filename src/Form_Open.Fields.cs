/*
 * Holds the state and controls of a Windows Forms dialog: string paths and settings, an XML
 * writer, a counter, buttons, a panel, twenty edition radio buttons, labels, a progress bar, a
 * check box and two background workers. The constructor builds the controls through
 * InitializeComponent, and DisposeComponents releases the shared component container.
 */
using System.Media;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;

namespace BelraTro
{
	public partial class Form_Open : Form
	{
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

		private XmlTextWriter writer_Xml;

		private int totalCompo;

		private string ISO_Name;

		private Button Open_Open;

		private Panel Open;

		private RadioButton Edition_RB_1;

		private RadioButton Edition_RB_10;

		private RadioButton Edition_RB_9;

		private RadioButton Edition_RB_8;

		private RadioButton Edition_RB_7;

		private RadioButton Edition_RB_6;

		private RadioButton Edition_RB_5;

		private RadioButton Edition_RB_4;

		private RadioButton Edition_RB_3;

		private RadioButton Edition_RB_2;

		private ProgressBar Updates_Download_Progress;

		private RadioButton Edition_RB_15;

		private RadioButton Edition_RB_14;

		private RadioButton Edition_RB_13;

		private RadioButton Edition_RB_12;

		private RadioButton Edition_RB_11;

		private RadioButton Edition_RB_20;

		private RadioButton Edition_RB_19;

		private RadioButton Edition_RB_18;

		private RadioButton Edition_RB_17;

		private RadioButton Edition_RB_16;

		private Label Form_Color_Green;

		private Label Form_Color_Blue;

		private Label Form_Color_Red;

		private Label Mount_Detect;

		private System.ComponentModel.BackgroundWorker bGW_ExtractISO;

		private Button Open_Mount;

		private System.ComponentModel.BackgroundWorker bGW_Mount;

		private Label Mount_Extract;

		private Label Mount_Language;

		private Label ExtractISO_Text;

		private CheckBox ExtractISO_Check;

		/// <summary>
		/// Container for non-control components; it is released through DisposeComponents.
		/// </summary>
		private System.ComponentModel.Container components;

		public Form_Open()
		{
			// Stays false if InitializeComponent throws, which lets the finally block tell a
			// failed build from a successful one.
			bool initialized = false;
			try
			{
				this.InitializeComponent();
				initialized = true;
			}
			finally
			{
				if (!initialized)
				{
					// Disposes the partly built form before the exception leaves the constructor,
					// so controls created so far are released.
					base.Dispose(true);
				}
			}
		}

		private void DisposeComponents()
		{
			// A form whose container was never created has nothing to release here.
			if (this.components != null)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
		}
	}
}
