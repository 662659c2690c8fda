/*
 * A Windows Forms window whose fields hold folder and file path strings, an XML writer, a
 * component count and name, and controls such as twenty edition radio buttons, a progress bar,
 * labels, a checkbox and two background workers. The constructor builds the controls and, if that
 * throws, disposes the half-built form before the exception continues. ec releases the component
 * container when one exists.
 */
using System.Xml;
using System.Windows.Forms;
using Microsoft.Win32;
using System;

namespace BelraTro
{
    public partial class Form_Open
        : Form
    {
        private String BGW,
        Error_Code,
        Folder_Configuration,
        Folder_Apps,
        Folder_Languages,
        Folder_Presets,
        Folder_Themes,
        Folder_Work,
        Folder_Extract,
        Folder_Integrate,
        Folder_ISO,
        Folder_Mount,
        File_Font,
        File_Language,
        File_Theme,
        File_Version,
        Lifetime_VIP;
        private XmlTextWriter writer_Xml;
        private int totalCompo;
        private String ISO_Name;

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
        /// Container whose components ec disposes; it can be null, so every use checks it first.
        /// </summary>
        private System.ComponentModel.Container components;

        public Form_Open()
        {
            // Stays false if InitializeComponent throws, which tells the finally block that
            // construction failed.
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
                    // Disposes the partly built form, with managed resources too, while the
                    // exception keeps propagating, so the caller never receives an instance.
                    base.Dispose(true);
                }
            }
        }

        

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        private void ec()
        {
            // Disposing the container also disposes every component registered in it.
            if (components != null)
            {
                components.Dispose();
            }
        }
    }
}
