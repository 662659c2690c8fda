namespace BelraTro
{
    partial class Form_Options
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Options_Logo = new System.Windows.Forms.PictureBox();
            this.Options_Logo_Error = new System.Windows.Forms.PictureBox();
            this.Options_Text = new System.Windows.Forms.Label();
            this.Form_Color_Red = new System.Windows.Forms.Label();
            this.Form_Color_Green = new System.Windows.Forms.Label();
            this.Form_Color_Blue = new System.Windows.Forms.Label();
            this.Options_Folders = new System.Windows.Forms.Panel();
            this.Options_Folders_Options = new System.Windows.Forms.GroupBox();
            this.Options_Startup_Check = new System.Windows.Forms.CheckBox();
            this.Options_Startup_Text = new System.Windows.Forms.Label();
            this.Options_Language_Check = new System.Windows.Forms.CheckBox();
            this.Options_Language_Text = new System.Windows.Forms.Label();
            this.Options_LanguagesInfo_Text = new System.Windows.Forms.Label();
            this.Options_Folders_ExternalSoft = new System.Windows.Forms.GroupBox();
            this.Options_ExternalSoft_Zip_Check = new System.Windows.Forms.CheckBox();
            this.Options_ExternalSoft_Zip_Text = new System.Windows.Forms.Label();
            this.Options_ExternalSoft_Zip_Website = new System.Windows.Forms.LinkLabel();
            this.Options_ExternalSoft_ImageX_Check = new System.Windows.Forms.CheckBox();
            this.Options_ExternalSoft_ImageX_Text = new System.Windows.Forms.Label();
            this.Options_ExternalSoft_ImageX_Website = new System.Windows.Forms.LinkLabel();
            this.Options_ExternalSoft_oscdimg_Check = new System.Windows.Forms.CheckBox();
            this.Options_ExternalSoft_oscdimg_Text = new System.Windows.Forms.Label();
            this.Options_ExternalSoft_oscdimg_Website = new System.Windows.Forms.LinkLabel();
            this.Options_ExternalSoft_Setacl_Check = new System.Windows.Forms.CheckBox();
            this.Options_ExternalSoft_Setacl_Text = new System.Windows.Forms.Label();
            this.Options_ExternalSoft_Setacl_Website = new System.Windows.Forms.LinkLabel();
            this.Options_ExternalSoft_Reshacker_Check = new System.Windows.Forms.CheckBox();
            this.Options_ExternalSoft_Reshacker_Text = new System.Windows.Forms.Label();
            this.Options_ExternalSoft_Reshacker_Website = new System.Windows.Forms.LinkLabel();
            this.Options_Folders_Folders = new System.Windows.Forms.GroupBox();
            this.Options_Folders_Home_Check = new System.Windows.Forms.CheckBox();
            this.Options_Folders_Home_Text = new System.Windows.Forms.Label();
            this.Options_Folders_Languages_Check = new System.Windows.Forms.CheckBox();
            this.Options_Folders_Languages_Text = new System.Windows.Forms.Label();
            this.Options_Folders_Presets_Check = new System.Windows.Forms.CheckBox();
            this.Options_Folders_Presets_Text = new System.Windows.Forms.Label();
            this.Options_Folders_Software_Check = new System.Windows.Forms.CheckBox();
            this.Options_Folders_Software_Text = new System.Windows.Forms.Label();
            this.Options_Folders_Themes_Check = new System.Windows.Forms.CheckBox();
            this.Options_Folders_Themes_Text = new System.Windows.Forms.Label();
            this.Options_Folders_Work_Check = new System.Windows.Forms.CheckBox();
            this.Options_Folders_Work_Text = new System.Windows.Forms.Label();
            this.Options_Folders_Extract_Check = new System.Windows.Forms.CheckBox();
            this.Options_Folders_Extract_Text = new System.Windows.Forms.Label();
            this.Options_Folders_Integrate_Check = new System.Windows.Forms.CheckBox();
            this.Options_Folders_Integrate_Text = new System.Windows.Forms.Label();
            this.Options_Folders_ISO_Check = new System.Windows.Forms.CheckBox();
            this.Options_Folders_ISO_Text = new System.Windows.Forms.Label();
            this.Options_Folders_Mount_Check = new System.Windows.Forms.CheckBox();
            this.Options_Folders_Mount_Text = new System.Windows.Forms.Label();
            this.Options_Folders_ON = new System.Windows.Forms.Label();
            this.Options_Folders_OFF = new System.Windows.Forms.Label();
            this.Options_Infos = new System.Windows.Forms.Panel();
            this.Options_Infos_WinReducerBuild = new System.Windows.Forms.GroupBox();
            this.Options_Infos_WinReducerBuild_Version = new System.Windows.Forms.Label();
            this.Options_Infos_Motherboard = new System.Windows.Forms.GroupBox();
            this.Options_Infos_Motherboard_Manufactured = new System.Windows.Forms.Label();
            this.Options_Infos_Motherboard_Manufactured_Text = new System.Windows.Forms.Label();
            this.Options_Infos_Motherboard_ProductName = new System.Windows.Forms.Label();
            this.Options_Infos_Motherboard_ProductName_Text = new System.Windows.Forms.Label();
            this.Options_Infos_Motherboard_BIOS = new System.Windows.Forms.Label();
            this.Options_Infos_Motherboard_BIOS_Text = new System.Windows.Forms.Label();
            this.Options_Infos_System = new System.Windows.Forms.GroupBox();
            this.Options_Infos_System_WindowsEdition = new System.Windows.Forms.Label();
            this.Options_Infos_System_WindowsEdition_Text = new System.Windows.Forms.Label();
            this.Options_Infos_System_Processor = new System.Windows.Forms.Label();
            this.Options_Infos_System_Processor_Text = new System.Windows.Forms.Label();
            this.Options_Infos_System_RAM = new System.Windows.Forms.Label();
            this.Options_Infos_System_RAM_Text = new System.Windows.Forms.Label();
            this.Options_Infos_System_Type = new System.Windows.Forms.Label();
            this.Options_Infos_System_Type_Text = new System.Windows.Forms.Label();
            this.Options_Themes = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Options_Themes_ActivateThemes_Check = new System.Windows.Forms.CheckBox();
            this.Options_Themes_ActivateThemes_Text = new System.Windows.Forms.Label();
            this.Options_Themes_Themes = new System.Windows.Forms.GroupBox();
            this.Options_Themes_Name = new System.Windows.Forms.Label();
            this.Options_Themes_Choose = new System.Windows.Forms.Button();
            this.Options_Themes_ActivateThemes_FadeIn_Check = new System.Windows.Forms.CheckBox();
            this.Options_Themes_ActivateThemes_FadeIn_Text = new System.Windows.Forms.Label();
            this.Options_Themes_ActivateThemes_FadeOut_Check = new System.Windows.Forms.CheckBox();
            this.Options_Themes_ActivateThemes_FadeOut_Text = new System.Windows.Forms.Label();
            this.Options_Themes_ActivateThemes_IconsBorders_Check = new System.Windows.Forms.CheckBox();
            this.Options_Themes_ActivateThemes_IconsBorders_Text = new System.Windows.Forms.Label();
            this.Options_Themes_ActivateThemes_LauncherText_Check = new System.Windows.Forms.CheckBox();
            this.Options_Themes_ActivateThemes_LauncherText_Text = new System.Windows.Forms.Label();
            this.Options_Themes_Download = new System.Windows.Forms.LinkLabel();
            this.Options_Themes_ON = new System.Windows.Forms.Label();
            this.Options_Themes_OFF = new System.Windows.Forms.Label();
            this.Options_Update = new System.Windows.Forms.Panel();
            this.Options_Update_Text = new System.Windows.Forms.GroupBox();
            this.Options_Update_Searching = new System.Windows.Forms.Label();
            this.Options_Update_Available = new System.Windows.Forms.Label();
            this.Options_Update_Unavailable = new System.Windows.Forms.Label();
            this.Options_Update_Complete = new System.Windows.Forms.Label();
            this.Options_Update_Download = new System.Windows.Forms.Button();
            this.Options_Update_Download_Progress = new System.Windows.Forms.Label();
            this.Updates_Download_Progress = new System.Windows.Forms.ProgressBar();
            this.Options_Error = new System.Windows.Forms.Panel();
            this.Options_Error_Message = new System.Windows.Forms.GroupBox();
            this.Options_Error_Message_Text = new System.Windows.Forms.Label();
            this.Options_Error_Message_Information = new System.Windows.Forms.Label();
            this.Options_Error_Close = new System.Windows.Forms.Button();
            this.Options_Exit = new System.Windows.Forms.Button();
            this.bGW_Updates = new System.ComponentModel.BackgroundWorker();
            this.bGW_Options_Download = new System.ComponentModel.BackgroundWorker();
            this.bGW_VIP = new System.ComponentModel.BackgroundWorker();
            this.Options_Folders.SuspendLayout();
            this.Options_Folders_Options.SuspendLayout();
            this.Options_Folders_ExternalSoft.SuspendLayout();
            this.Options_Folders_Folders.SuspendLayout();
            this.Options_Infos.SuspendLayout();
            this.Options_Infos_WinReducerBuild.SuspendLayout();
            this.Options_Infos_Motherboard.SuspendLayout();
            this.Options_Infos_System.SuspendLayout();
            this.Options_Themes.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.Options_Themes_Themes.SuspendLayout();
            this.Options_Update.SuspendLayout();
            this.Options_Update_Text.SuspendLayout();
            this.Options_Error.SuspendLayout();
            this.Options_Error_Message.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Options_Logo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Options_Logo_Error)).BeginInit();
            this.SuspendLayout();
            // 
            // Options_Logo
            // 
            this.Options_Logo.BackColor = System.Drawing.Color.Transparent;
            this.Options_Logo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Options_Logo.Enabled = false;
            this.Options_Logo.Location = new System.Drawing.Point(12, 12);
            this.Options_Logo.Name = "Options_Logo";
            this.Options_Logo.Size = new System.Drawing.Size(100, 100);
            this.Options_Logo.TabIndex = 0;
            this.Options_Logo.TabStop = false;
            this.Options_Logo.Click += new System.EventHandler(this.Options_Logo_Click);
            // 
            // Options_Logo_Error
            // 
            this.Options_Logo_Error.BackColor = System.Drawing.Color.Transparent;
            this.Options_Logo_Error.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Options_Logo_Error.Location = new System.Drawing.Point(12, 12);
            this.Options_Logo_Error.Name = "Options_Logo_Error";
            this.Options_Logo_Error.Size = new System.Drawing.Size(100, 100);
            this.Options_Logo_Error.TabIndex = 1;
            this.Options_Logo_Error.TabStop = false;
            this.Options_Logo_Error.Visible = false;
            // 
            // Options_Text
            // 
            this.Options_Text.BackColor = System.Drawing.Color.Transparent;
            this.Options_Text.Location = new System.Drawing.Point(120, 40);
            this.Options_Text.Name = "Options_Text";
            this.Options_Text.Size = new System.Drawing.Size(668, 50);
            this.Options_Text.TabIndex = 2;
            this.Options_Text.Text = "Options";
            // 
            // Form_Color_Red
            // 
            this.Form_Color_Red.Location = new System.Drawing.Point(760, 4);
            this.Form_Color_Red.Name = "Form_Color_Red";
            this.Form_Color_Red.Size = new System.Drawing.Size(30, 12);
            this.Form_Color_Red.TabIndex = 3;
            this.Form_Color_Red.Text = "0";
            this.Form_Color_Red.Visible = false;
            // 
            // Form_Color_Green
            // 
            this.Form_Color_Green.Location = new System.Drawing.Point(760, 16);
            this.Form_Color_Green.Name = "Form_Color_Green";
            this.Form_Color_Green.Size = new System.Drawing.Size(30, 12);
            this.Form_Color_Green.TabIndex = 4;
            this.Form_Color_Green.Text = "0";
            this.Form_Color_Green.Visible = false;
            // 
            // Form_Color_Blue
            // 
            this.Form_Color_Blue.Location = new System.Drawing.Point(760, 28);
            this.Form_Color_Blue.Name = "Form_Color_Blue";
            this.Form_Color_Blue.Size = new System.Drawing.Size(30, 12);
            this.Form_Color_Blue.TabIndex = 5;
            this.Form_Color_Blue.Text = "0";
            this.Form_Color_Blue.Visible = false;
            // 
            // Options_Folders
            // 
            this.Options_Folders.BackColor = System.Drawing.Color.Transparent;
            this.Options_Folders.Controls.Add(this.Options_Folders_Options);
            this.Options_Folders.Controls.Add(this.Options_Folders_ExternalSoft);
            this.Options_Folders.Controls.Add(this.Options_Folders_Folders);
            this.Options_Folders.Controls.Add(this.Options_Folders_ON);
            this.Options_Folders.Controls.Add(this.Options_Folders_OFF);
            this.Options_Folders.Location = new System.Drawing.Point(12, 120);
            this.Options_Folders.Name = "Options_Folders";
            this.Options_Folders.Size = new System.Drawing.Size(776, 560);
            this.Options_Folders.TabIndex = 6;
            this.Options_Folders.Visible = false;
            // 
            // Options_Folders_Options
            // 
            this.Options_Folders_Options.Controls.Add(this.Options_Startup_Check);
            this.Options_Folders_Options.Controls.Add(this.Options_Startup_Text);
            this.Options_Folders_Options.Controls.Add(this.Options_Language_Check);
            this.Options_Folders_Options.Controls.Add(this.Options_Language_Text);
            this.Options_Folders_Options.Controls.Add(this.Options_LanguagesInfo_Text);
            this.Options_Folders_Options.Location = new System.Drawing.Point(6, 0);
            this.Options_Folders_Options.Name = "Options_Folders_Options";
            this.Options_Folders_Options.Size = new System.Drawing.Size(380, 150);
            this.Options_Folders_Options.TabIndex = 0;
            this.Options_Folders_Options.Text = "Options";
            // 
            // Options_Startup_Check
            // 
            this.Options_Startup_Check.Location = new System.Drawing.Point(10, 22);
            this.Options_Startup_Check.Name = "Options_Startup_Check";
            this.Options_Startup_Check.Size = new System.Drawing.Size(86, 60);
            this.Options_Startup_Check.TabIndex = 0;
            this.Options_Startup_Check.CheckedChanged += new System.EventHandler(this.Options_Startup_Check_CheckedChanged);
            this.Options_Startup_Check.Paint += new System.Windows.Forms.PaintEventHandler(this.Options_Startup_Check_Paint);
            // 
            // Options_Startup_Text
            // 
            this.Options_Startup_Text.Location = new System.Drawing.Point(102, 40);
            this.Options_Startup_Text.Name = "Options_Startup_Text";
            this.Options_Startup_Text.Size = new System.Drawing.Size(268, 25);
            this.Options_Startup_Text.TabIndex = 1;
            this.Options_Startup_Text.Text = "Check for updates at startup";
            // 
            // Options_Language_Check
            // 
            this.Options_Language_Check.Enabled = false;
            this.Options_Language_Check.Location = new System.Drawing.Point(10, 84);
            this.Options_Language_Check.Name = "Options_Language_Check";
            this.Options_Language_Check.Size = new System.Drawing.Size(86, 60);
            this.Options_Language_Check.TabIndex = 2;
            this.Options_Language_Check.Paint += new System.Windows.Forms.PaintEventHandler(this.Options_Language_Check_Paint);
            // 
            // Options_Language_Text
            // 
            this.Options_Language_Text.Location = new System.Drawing.Point(102, 98);
            this.Options_Language_Text.Name = "Options_Language_Text";
            this.Options_Language_Text.Size = new System.Drawing.Size(268, 25);
            this.Options_Language_Text.TabIndex = 3;
            this.Options_Language_Text.Text = "Language";
            this.Options_Language_Text.Click += new System.EventHandler(this.Options_Language_Text_Click);
            // 
            // Options_LanguagesInfo_Text
            // 
            this.Options_LanguagesInfo_Text.Location = new System.Drawing.Point(102, 123);
            this.Options_LanguagesInfo_Text.Name = "Options_LanguagesInfo_Text";
            this.Options_LanguagesInfo_Text.Size = new System.Drawing.Size(268, 18);
            this.Options_LanguagesInfo_Text.TabIndex = 4;
            // 
            // Options_Folders_ExternalSoft
            // 
            this.Options_Folders_ExternalSoft.Controls.Add(this.Options_ExternalSoft_Zip_Check);
            this.Options_Folders_ExternalSoft.Controls.Add(this.Options_ExternalSoft_Zip_Text);
            this.Options_Folders_ExternalSoft.Controls.Add(this.Options_ExternalSoft_Zip_Website);
            this.Options_Folders_ExternalSoft.Controls.Add(this.Options_ExternalSoft_ImageX_Check);
            this.Options_Folders_ExternalSoft.Controls.Add(this.Options_ExternalSoft_ImageX_Text);
            this.Options_Folders_ExternalSoft.Controls.Add(this.Options_ExternalSoft_ImageX_Website);
            this.Options_Folders_ExternalSoft.Controls.Add(this.Options_ExternalSoft_oscdimg_Check);
            this.Options_Folders_ExternalSoft.Controls.Add(this.Options_ExternalSoft_oscdimg_Text);
            this.Options_Folders_ExternalSoft.Controls.Add(this.Options_ExternalSoft_oscdimg_Website);
            this.Options_Folders_ExternalSoft.Controls.Add(this.Options_ExternalSoft_Setacl_Check);
            this.Options_Folders_ExternalSoft.Controls.Add(this.Options_ExternalSoft_Setacl_Text);
            this.Options_Folders_ExternalSoft.Controls.Add(this.Options_ExternalSoft_Setacl_Website);
            this.Options_Folders_ExternalSoft.Controls.Add(this.Options_ExternalSoft_Reshacker_Check);
            this.Options_Folders_ExternalSoft.Controls.Add(this.Options_ExternalSoft_Reshacker_Text);
            this.Options_Folders_ExternalSoft.Controls.Add(this.Options_ExternalSoft_Reshacker_Website);
            this.Options_Folders_ExternalSoft.Location = new System.Drawing.Point(6, 156);
            this.Options_Folders_ExternalSoft.Name = "Options_Folders_ExternalSoft";
            this.Options_Folders_ExternalSoft.Size = new System.Drawing.Size(380, 290);
            this.Options_Folders_ExternalSoft.TabIndex = 1;
            this.Options_Folders_ExternalSoft.Text = "External software";
            // 
            // Options_ExternalSoft_Zip_Check
            // 
            this.Options_ExternalSoft_Zip_Check.Location = new System.Drawing.Point(10, 20);
            this.Options_ExternalSoft_Zip_Check.Name = "Options_ExternalSoft_Zip_Check";
            this.Options_ExternalSoft_Zip_Check.Size = new System.Drawing.Size(72, 50);
            this.Options_ExternalSoft_Zip_Check.TabIndex = 0;
            this.Options_ExternalSoft_Zip_Check.CheckedChanged += new System.EventHandler(this.Options_ExternalSoft_Zip_Check_CheckedChanged);
            this.Options_ExternalSoft_Zip_Check.Paint += new System.Windows.Forms.PaintEventHandler(this.Options_ExternalSoft_Zip_Check_Paint);
            // 
            // Options_ExternalSoft_Zip_Text
            // 
            this.Options_ExternalSoft_Zip_Text.Location = new System.Drawing.Point(90, 24);
            this.Options_ExternalSoft_Zip_Text.Name = "Options_ExternalSoft_Zip_Text";
            this.Options_ExternalSoft_Zip_Text.Size = new System.Drawing.Size(270, 22);
            this.Options_ExternalSoft_Zip_Text.TabIndex = 1;
            this.Options_ExternalSoft_Zip_Text.Text = "7zip";
            this.Options_ExternalSoft_Zip_Text.Click += new System.EventHandler(this.Options_ExternalSoft_Zip_Text_Click);
            // 
            // Options_ExternalSoft_Zip_Website
            // 
            this.Options_ExternalSoft_Zip_Website.Location = new System.Drawing.Point(90, 48);
            this.Options_ExternalSoft_Zip_Website.Name = "Options_ExternalSoft_Zip_Website";
            this.Options_ExternalSoft_Zip_Website.Size = new System.Drawing.Size(270, 18);
            this.Options_ExternalSoft_Zip_Website.TabIndex = 2;
            this.Options_ExternalSoft_Zip_Website.Text = "Website";
            this.Options_ExternalSoft_Zip_Website.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Options_ExternalSoft_Zip_Website_LinkClicked);
            // 
            // Options_ExternalSoft_ImageX_Check
            // 
            this.Options_ExternalSoft_ImageX_Check.Location = new System.Drawing.Point(10, 72);
            this.Options_ExternalSoft_ImageX_Check.Name = "Options_ExternalSoft_ImageX_Check";
            this.Options_ExternalSoft_ImageX_Check.Size = new System.Drawing.Size(72, 50);
            this.Options_ExternalSoft_ImageX_Check.TabIndex = 3;
            this.Options_ExternalSoft_ImageX_Check.CheckedChanged += new System.EventHandler(this.Options_ExternalSoft_ImageX_Check_CheckedChanged);
            this.Options_ExternalSoft_ImageX_Check.Paint += new System.Windows.Forms.PaintEventHandler(this.Options_ExternalSoft_ImageX_Check_Paint);
            // 
            // Options_ExternalSoft_ImageX_Text
            // 
            this.Options_ExternalSoft_ImageX_Text.Location = new System.Drawing.Point(90, 76);
            this.Options_ExternalSoft_ImageX_Text.Name = "Options_ExternalSoft_ImageX_Text";
            this.Options_ExternalSoft_ImageX_Text.Size = new System.Drawing.Size(270, 22);
            this.Options_ExternalSoft_ImageX_Text.TabIndex = 4;
            this.Options_ExternalSoft_ImageX_Text.Text = "ImageX";
            this.Options_ExternalSoft_ImageX_Text.Click += new System.EventHandler(this.Options_ExternalSoft_ImageX_Text_Click);
            // 
            // Options_ExternalSoft_ImageX_Website
            // 
            this.Options_ExternalSoft_ImageX_Website.Location = new System.Drawing.Point(90, 100);
            this.Options_ExternalSoft_ImageX_Website.Name = "Options_ExternalSoft_ImageX_Website";
            this.Options_ExternalSoft_ImageX_Website.Size = new System.Drawing.Size(270, 18);
            this.Options_ExternalSoft_ImageX_Website.TabIndex = 5;
            this.Options_ExternalSoft_ImageX_Website.Text = "Website";
            this.Options_ExternalSoft_ImageX_Website.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Options_ExternalSoft_ImageX_Website_LinkClicked);
            // 
            // Options_ExternalSoft_oscdimg_Check
            // 
            this.Options_ExternalSoft_oscdimg_Check.Location = new System.Drawing.Point(10, 124);
            this.Options_ExternalSoft_oscdimg_Check.Name = "Options_ExternalSoft_oscdimg_Check";
            this.Options_ExternalSoft_oscdimg_Check.Size = new System.Drawing.Size(72, 50);
            this.Options_ExternalSoft_oscdimg_Check.TabIndex = 6;
            this.Options_ExternalSoft_oscdimg_Check.CheckedChanged += new System.EventHandler(this.Options_ExternalSoft_oscdimg_Check_CheckedChanged);
            this.Options_ExternalSoft_oscdimg_Check.Paint += new System.Windows.Forms.PaintEventHandler(this.Options_ExternalSoft_oscdimg_Check_Paint);
            // 
            // Options_ExternalSoft_oscdimg_Text
            // 
            this.Options_ExternalSoft_oscdimg_Text.Location = new System.Drawing.Point(90, 128);
            this.Options_ExternalSoft_oscdimg_Text.Name = "Options_ExternalSoft_oscdimg_Text";
            this.Options_ExternalSoft_oscdimg_Text.Size = new System.Drawing.Size(270, 22);
            this.Options_ExternalSoft_oscdimg_Text.TabIndex = 7;
            this.Options_ExternalSoft_oscdimg_Text.Text = "oscdimg";
            this.Options_ExternalSoft_oscdimg_Text.Click += new System.EventHandler(this.Options_ExternalSoft_oscdimg_Text_Click);
            // 
            // Options_ExternalSoft_oscdimg_Website
            // 
            this.Options_ExternalSoft_oscdimg_Website.Location = new System.Drawing.Point(90, 152);
            this.Options_ExternalSoft_oscdimg_Website.Name = "Options_ExternalSoft_oscdimg_Website";
            this.Options_ExternalSoft_oscdimg_Website.Size = new System.Drawing.Size(270, 18);
            this.Options_ExternalSoft_oscdimg_Website.TabIndex = 8;
            this.Options_ExternalSoft_oscdimg_Website.Text = "Website";
            this.Options_ExternalSoft_oscdimg_Website.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Options_ExternalSoft_oscdimg_Website_LinkClicked);
            // 
            // Options_ExternalSoft_Setacl_Check
            // 
            this.Options_ExternalSoft_Setacl_Check.Location = new System.Drawing.Point(10, 176);
            this.Options_ExternalSoft_Setacl_Check.Name = "Options_ExternalSoft_Setacl_Check";
            this.Options_ExternalSoft_Setacl_Check.Size = new System.Drawing.Size(72, 50);
            this.Options_ExternalSoft_Setacl_Check.TabIndex = 9;
            this.Options_ExternalSoft_Setacl_Check.CheckedChanged += new System.EventHandler(this.Options_ExternalSoft_Setacl_Check_CheckedChanged);
            this.Options_ExternalSoft_Setacl_Check.Paint += new System.Windows.Forms.PaintEventHandler(this.Options_ExternalSoft_Setacl_Check_Paint);
            // 
            // Options_ExternalSoft_Setacl_Text
            // 
            this.Options_ExternalSoft_Setacl_Text.Location = new System.Drawing.Point(90, 180);
            this.Options_ExternalSoft_Setacl_Text.Name = "Options_ExternalSoft_Setacl_Text";
            this.Options_ExternalSoft_Setacl_Text.Size = new System.Drawing.Size(270, 22);
            this.Options_ExternalSoft_Setacl_Text.TabIndex = 10;
            this.Options_ExternalSoft_Setacl_Text.Text = "SetACL";
            this.Options_ExternalSoft_Setacl_Text.Click += new System.EventHandler(this.Options_ExternalSoft_Setacl_Text_Click);
            // 
            // Options_ExternalSoft_Setacl_Website
            // 
            this.Options_ExternalSoft_Setacl_Website.Location = new System.Drawing.Point(90, 204);
            this.Options_ExternalSoft_Setacl_Website.Name = "Options_ExternalSoft_Setacl_Website";
            this.Options_ExternalSoft_Setacl_Website.Size = new System.Drawing.Size(270, 18);
            this.Options_ExternalSoft_Setacl_Website.TabIndex = 11;
            this.Options_ExternalSoft_Setacl_Website.Text = "Website";
            this.Options_ExternalSoft_Setacl_Website.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Options_ExternalSoft_Setacl_Website_LinkClicked);
            // 
            // Options_ExternalSoft_Reshacker_Check
            // 
            this.Options_ExternalSoft_Reshacker_Check.Location = new System.Drawing.Point(10, 228);
            this.Options_ExternalSoft_Reshacker_Check.Name = "Options_ExternalSoft_Reshacker_Check";
            this.Options_ExternalSoft_Reshacker_Check.Size = new System.Drawing.Size(72, 50);
            this.Options_ExternalSoft_Reshacker_Check.TabIndex = 12;
            this.Options_ExternalSoft_Reshacker_Check.CheckedChanged += new System.EventHandler(this.Options_ExternalSoft_Reshacker_Check_CheckedChanged);
            this.Options_ExternalSoft_Reshacker_Check.Paint += new System.Windows.Forms.PaintEventHandler(this.Options_ExternalSoft_Reshacker_Check_Paint);
            // 
            // Options_ExternalSoft_Reshacker_Text
            // 
            this.Options_ExternalSoft_Reshacker_Text.Location = new System.Drawing.Point(90, 232);
            this.Options_ExternalSoft_Reshacker_Text.Name = "Options_ExternalSoft_Reshacker_Text";
            this.Options_ExternalSoft_Reshacker_Text.Size = new System.Drawing.Size(270, 22);
            this.Options_ExternalSoft_Reshacker_Text.TabIndex = 13;
            this.Options_ExternalSoft_Reshacker_Text.Text = "ResHacker";
            this.Options_ExternalSoft_Reshacker_Text.Click += new System.EventHandler(this.Options_ExternalSoft_Reshacker_Text_Click);
            // 
            // Options_ExternalSoft_Reshacker_Website
            // 
            this.Options_ExternalSoft_Reshacker_Website.Location = new System.Drawing.Point(90, 256);
            this.Options_ExternalSoft_Reshacker_Website.Name = "Options_ExternalSoft_Reshacker_Website";
            this.Options_ExternalSoft_Reshacker_Website.Size = new System.Drawing.Size(270, 18);
            this.Options_ExternalSoft_Reshacker_Website.TabIndex = 14;
            this.Options_ExternalSoft_Reshacker_Website.Text = "Website";
            this.Options_ExternalSoft_Reshacker_Website.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Options_ExternalSoft_Reshacker_Website_LinkClicked);
            // 
            // Options_Folders_Folders
            // 
            this.Options_Folders_Folders.Controls.Add(this.Options_Folders_Home_Check);
            this.Options_Folders_Folders.Controls.Add(this.Options_Folders_Home_Text);
            this.Options_Folders_Folders.Controls.Add(this.Options_Folders_Languages_Check);
            this.Options_Folders_Folders.Controls.Add(this.Options_Folders_Languages_Text);
            this.Options_Folders_Folders.Controls.Add(this.Options_Folders_Presets_Check);
            this.Options_Folders_Folders.Controls.Add(this.Options_Folders_Presets_Text);
            this.Options_Folders_Folders.Controls.Add(this.Options_Folders_Software_Check);
            this.Options_Folders_Folders.Controls.Add(this.Options_Folders_Software_Text);
            this.Options_Folders_Folders.Controls.Add(this.Options_Folders_Themes_Check);
            this.Options_Folders_Folders.Controls.Add(this.Options_Folders_Themes_Text);
            this.Options_Folders_Folders.Controls.Add(this.Options_Folders_Work_Check);
            this.Options_Folders_Folders.Controls.Add(this.Options_Folders_Work_Text);
            this.Options_Folders_Folders.Controls.Add(this.Options_Folders_Extract_Check);
            this.Options_Folders_Folders.Controls.Add(this.Options_Folders_Extract_Text);
            this.Options_Folders_Folders.Controls.Add(this.Options_Folders_Integrate_Check);
            this.Options_Folders_Folders.Controls.Add(this.Options_Folders_Integrate_Text);
            this.Options_Folders_Folders.Controls.Add(this.Options_Folders_ISO_Check);
            this.Options_Folders_Folders.Controls.Add(this.Options_Folders_ISO_Text);
            this.Options_Folders_Folders.Controls.Add(this.Options_Folders_Mount_Check);
            this.Options_Folders_Folders.Controls.Add(this.Options_Folders_Mount_Text);
            this.Options_Folders_Folders.Location = new System.Drawing.Point(392, 0);
            this.Options_Folders_Folders.Name = "Options_Folders_Folders";
            this.Options_Folders_Folders.Size = new System.Drawing.Size(378, 550);
            this.Options_Folders_Folders.TabIndex = 2;
            this.Options_Folders_Folders.Text = "Folders";
            // 
            // Options_Folders_Home_Check
            // 
            this.Options_Folders_Home_Check.Enabled = false;
            this.Options_Folders_Home_Check.Location = new System.Drawing.Point(10, 20);
            this.Options_Folders_Home_Check.Name = "Options_Folders_Home_Check";
            this.Options_Folders_Home_Check.Size = new System.Drawing.Size(72, 50);
            this.Options_Folders_Home_Check.TabIndex = 0;
            this.Options_Folders_Home_Check.Paint += new System.Windows.Forms.PaintEventHandler(this.Options_Folders_Home_Check_Paint);
            // 
            // Options_Folders_Home_Text
            // 
            this.Options_Folders_Home_Text.Location = new System.Drawing.Point(90, 33);
            this.Options_Folders_Home_Text.Name = "Options_Folders_Home_Text";
            this.Options_Folders_Home_Text.Size = new System.Drawing.Size(278, 24);
            this.Options_Folders_Home_Text.TabIndex = 1;
            this.Options_Folders_Home_Text.Text = "Home";
            this.Options_Folders_Home_Text.Click += new System.EventHandler(this.Options_Folders_Home_Text_Click);
            // 
            // Options_Folders_Languages_Check
            // 
            this.Options_Folders_Languages_Check.Enabled = false;
            this.Options_Folders_Languages_Check.Location = new System.Drawing.Point(10, 72);
            this.Options_Folders_Languages_Check.Name = "Options_Folders_Languages_Check";
            this.Options_Folders_Languages_Check.Size = new System.Drawing.Size(72, 50);
            this.Options_Folders_Languages_Check.TabIndex = 2;
            this.Options_Folders_Languages_Check.Paint += new System.Windows.Forms.PaintEventHandler(this.Options_Folders_Languages_Check_Paint);
            // 
            // Options_Folders_Languages_Text
            // 
            this.Options_Folders_Languages_Text.Location = new System.Drawing.Point(90, 85);
            this.Options_Folders_Languages_Text.Name = "Options_Folders_Languages_Text";
            this.Options_Folders_Languages_Text.Size = new System.Drawing.Size(278, 24);
            this.Options_Folders_Languages_Text.TabIndex = 3;
            this.Options_Folders_Languages_Text.Text = "Languages";
            this.Options_Folders_Languages_Text.Click += new System.EventHandler(this.Options_Folders_Languages_Text_Click);
            // 
            // Options_Folders_Presets_Check
            // 
            this.Options_Folders_Presets_Check.Enabled = false;
            this.Options_Folders_Presets_Check.Location = new System.Drawing.Point(10, 124);
            this.Options_Folders_Presets_Check.Name = "Options_Folders_Presets_Check";
            this.Options_Folders_Presets_Check.Size = new System.Drawing.Size(72, 50);
            this.Options_Folders_Presets_Check.TabIndex = 4;
            this.Options_Folders_Presets_Check.Paint += new System.Windows.Forms.PaintEventHandler(this.Options_Folders_Presets_Check_Paint);
            // 
            // Options_Folders_Presets_Text
            // 
            this.Options_Folders_Presets_Text.Location = new System.Drawing.Point(90, 137);
            this.Options_Folders_Presets_Text.Name = "Options_Folders_Presets_Text";
            this.Options_Folders_Presets_Text.Size = new System.Drawing.Size(278, 24);
            this.Options_Folders_Presets_Text.TabIndex = 5;
            this.Options_Folders_Presets_Text.Text = "Presets";
            this.Options_Folders_Presets_Text.Click += new System.EventHandler(this.Options_Folders_Presets_Text_Click);
            // 
            // Options_Folders_Software_Check
            // 
            this.Options_Folders_Software_Check.Enabled = false;
            this.Options_Folders_Software_Check.Location = new System.Drawing.Point(10, 176);
            this.Options_Folders_Software_Check.Name = "Options_Folders_Software_Check";
            this.Options_Folders_Software_Check.Size = new System.Drawing.Size(72, 50);
            this.Options_Folders_Software_Check.TabIndex = 6;
            this.Options_Folders_Software_Check.Paint += new System.Windows.Forms.PaintEventHandler(this.Options_Folders_Software_Check_Paint);
            // 
            // Options_Folders_Software_Text
            // 
            this.Options_Folders_Software_Text.Location = new System.Drawing.Point(90, 189);
            this.Options_Folders_Software_Text.Name = "Options_Folders_Software_Text";
            this.Options_Folders_Software_Text.Size = new System.Drawing.Size(278, 24);
            this.Options_Folders_Software_Text.TabIndex = 7;
            this.Options_Folders_Software_Text.Text = "Software";
            this.Options_Folders_Software_Text.Click += new System.EventHandler(this.Options_Folders_Software_Text_Click);
            // 
            // Options_Folders_Themes_Check
            // 
            this.Options_Folders_Themes_Check.Enabled = false;
            this.Options_Folders_Themes_Check.Location = new System.Drawing.Point(10, 228);
            this.Options_Folders_Themes_Check.Name = "Options_Folders_Themes_Check";
            this.Options_Folders_Themes_Check.Size = new System.Drawing.Size(72, 50);
            this.Options_Folders_Themes_Check.TabIndex = 8;
            this.Options_Folders_Themes_Check.Paint += new System.Windows.Forms.PaintEventHandler(this.Options_Folders_Themes_Check_Paint);
            // 
            // Options_Folders_Themes_Text
            // 
            this.Options_Folders_Themes_Text.Location = new System.Drawing.Point(90, 241);
            this.Options_Folders_Themes_Text.Name = "Options_Folders_Themes_Text";
            this.Options_Folders_Themes_Text.Size = new System.Drawing.Size(278, 24);
            this.Options_Folders_Themes_Text.TabIndex = 9;
            this.Options_Folders_Themes_Text.Text = "Themes";
            this.Options_Folders_Themes_Text.Click += new System.EventHandler(this.Options_Folders_Themes_Text_Click);
            // 
            // Options_Folders_Work_Check
            // 
            this.Options_Folders_Work_Check.Enabled = false;
            this.Options_Folders_Work_Check.Location = new System.Drawing.Point(10, 280);
            this.Options_Folders_Work_Check.Name = "Options_Folders_Work_Check";
            this.Options_Folders_Work_Check.Size = new System.Drawing.Size(72, 50);
            this.Options_Folders_Work_Check.TabIndex = 10;
            this.Options_Folders_Work_Check.Paint += new System.Windows.Forms.PaintEventHandler(this.Options_Folders_Work_Check_Paint);
            // 
            // Options_Folders_Work_Text
            // 
            this.Options_Folders_Work_Text.Location = new System.Drawing.Point(90, 293);
            this.Options_Folders_Work_Text.Name = "Options_Folders_Work_Text";
            this.Options_Folders_Work_Text.Size = new System.Drawing.Size(278, 24);
            this.Options_Folders_Work_Text.TabIndex = 11;
            this.Options_Folders_Work_Text.Text = "Work";
            this.Options_Folders_Work_Text.Click += new System.EventHandler(this.Options_Folders_Work_Text_Click);
            // 
            // Options_Folders_Extract_Check
            // 
            this.Options_Folders_Extract_Check.Enabled = false;
            this.Options_Folders_Extract_Check.Location = new System.Drawing.Point(10, 332);
            this.Options_Folders_Extract_Check.Name = "Options_Folders_Extract_Check";
            this.Options_Folders_Extract_Check.Size = new System.Drawing.Size(72, 50);
            this.Options_Folders_Extract_Check.TabIndex = 12;
            this.Options_Folders_Extract_Check.Paint += new System.Windows.Forms.PaintEventHandler(this.Options_Folders_Extract_Check_Paint);
            // 
            // Options_Folders_Extract_Text
            // 
            this.Options_Folders_Extract_Text.Location = new System.Drawing.Point(90, 345);
            this.Options_Folders_Extract_Text.Name = "Options_Folders_Extract_Text";
            this.Options_Folders_Extract_Text.Size = new System.Drawing.Size(278, 24);
            this.Options_Folders_Extract_Text.TabIndex = 13;
            this.Options_Folders_Extract_Text.Text = "Extraction";
            this.Options_Folders_Extract_Text.Click += new System.EventHandler(this.Options_Folders_Extract_Text_Click);
            // 
            // Options_Folders_Integrate_Check
            // 
            this.Options_Folders_Integrate_Check.Enabled = false;
            this.Options_Folders_Integrate_Check.Location = new System.Drawing.Point(10, 384);
            this.Options_Folders_Integrate_Check.Name = "Options_Folders_Integrate_Check";
            this.Options_Folders_Integrate_Check.Size = new System.Drawing.Size(72, 50);
            this.Options_Folders_Integrate_Check.TabIndex = 14;
            this.Options_Folders_Integrate_Check.Paint += new System.Windows.Forms.PaintEventHandler(this.Options_Folders_Integrate_Check_Paint);
            // 
            // Options_Folders_Integrate_Text
            // 
            this.Options_Folders_Integrate_Text.Location = new System.Drawing.Point(90, 397);
            this.Options_Folders_Integrate_Text.Name = "Options_Folders_Integrate_Text";
            this.Options_Folders_Integrate_Text.Size = new System.Drawing.Size(278, 24);
            this.Options_Folders_Integrate_Text.TabIndex = 15;
            this.Options_Folders_Integrate_Text.Text = "Integrate";
            this.Options_Folders_Integrate_Text.Click += new System.EventHandler(this.Options_Folders_Integrate_Text_Click);
            // 
            // Options_Folders_ISO_Check
            // 
            this.Options_Folders_ISO_Check.Enabled = false;
            this.Options_Folders_ISO_Check.Location = new System.Drawing.Point(10, 436);
            this.Options_Folders_ISO_Check.Name = "Options_Folders_ISO_Check";
            this.Options_Folders_ISO_Check.Size = new System.Drawing.Size(72, 50);
            this.Options_Folders_ISO_Check.TabIndex = 16;
            this.Options_Folders_ISO_Check.Paint += new System.Windows.Forms.PaintEventHandler(this.Options_Folders_ISO_Check_Paint);
            // 
            // Options_Folders_ISO_Text
            // 
            this.Options_Folders_ISO_Text.Location = new System.Drawing.Point(90, 449);
            this.Options_Folders_ISO_Text.Name = "Options_Folders_ISO_Text";
            this.Options_Folders_ISO_Text.Size = new System.Drawing.Size(278, 24);
            this.Options_Folders_ISO_Text.TabIndex = 17;
            this.Options_Folders_ISO_Text.Text = "ISO";
            this.Options_Folders_ISO_Text.Click += new System.EventHandler(this.Options_Folders_ISO_Text_Click);
            // 
            // Options_Folders_Mount_Check
            // 
            this.Options_Folders_Mount_Check.Enabled = false;
            this.Options_Folders_Mount_Check.Location = new System.Drawing.Point(10, 488);
            this.Options_Folders_Mount_Check.Name = "Options_Folders_Mount_Check";
            this.Options_Folders_Mount_Check.Size = new System.Drawing.Size(72, 50);
            this.Options_Folders_Mount_Check.TabIndex = 18;
            this.Options_Folders_Mount_Check.Paint += new System.Windows.Forms.PaintEventHandler(this.Options_Folders_Mount_Check_Paint);
            // 
            // Options_Folders_Mount_Text
            // 
            this.Options_Folders_Mount_Text.Location = new System.Drawing.Point(90, 501);
            this.Options_Folders_Mount_Text.Name = "Options_Folders_Mount_Text";
            this.Options_Folders_Mount_Text.Size = new System.Drawing.Size(278, 24);
            this.Options_Folders_Mount_Text.TabIndex = 19;
            this.Options_Folders_Mount_Text.Text = "Mount";
            this.Options_Folders_Mount_Text.Click += new System.EventHandler(this.Options_Folders_Mount_Text_Click);
            // 
            // Options_Folders_ON
            // 
            this.Options_Folders_ON.Location = new System.Drawing.Point(6, 460);
            this.Options_Folders_ON.Name = "Options_Folders_ON";
            this.Options_Folders_ON.Size = new System.Drawing.Size(100, 15);
            this.Options_Folders_ON.TabIndex = 3;
            this.Options_Folders_ON.Visible = false;
            // 
            // Options_Folders_OFF
            // 
            this.Options_Folders_OFF.Location = new System.Drawing.Point(6, 480);
            this.Options_Folders_OFF.Name = "Options_Folders_OFF";
            this.Options_Folders_OFF.Size = new System.Drawing.Size(100, 15);
            this.Options_Folders_OFF.TabIndex = 4;
            this.Options_Folders_OFF.Visible = false;
            // 
            // Options_Infos
            // 
            this.Options_Infos.BackColor = System.Drawing.Color.Transparent;
            this.Options_Infos.Controls.Add(this.Options_Infos_WinReducerBuild);
            this.Options_Infos.Controls.Add(this.Options_Infos_Motherboard);
            this.Options_Infos.Controls.Add(this.Options_Infos_System);
            this.Options_Infos.Location = new System.Drawing.Point(12, 120);
            this.Options_Infos.Name = "Options_Infos";
            this.Options_Infos.Size = new System.Drawing.Size(776, 560);
            this.Options_Infos.TabIndex = 7;
            this.Options_Infos.Visible = false;
            // 
            // Options_Infos_WinReducerBuild
            // 
            this.Options_Infos_WinReducerBuild.Controls.Add(this.Options_Infos_WinReducerBuild_Version);
            this.Options_Infos_WinReducerBuild.Location = new System.Drawing.Point(6, 0);
            this.Options_Infos_WinReducerBuild.Name = "Options_Infos_WinReducerBuild";
            this.Options_Infos_WinReducerBuild.Size = new System.Drawing.Size(764, 70);
            this.Options_Infos_WinReducerBuild.TabIndex = 0;
            this.Options_Infos_WinReducerBuild.Text = "Build";
            // 
            // Options_Infos_WinReducerBuild_Version
            // 
            this.Options_Infos_WinReducerBuild_Version.Location = new System.Drawing.Point(10, 25);
            this.Options_Infos_WinReducerBuild_Version.Name = "Options_Infos_WinReducerBuild_Version";
            this.Options_Infos_WinReducerBuild_Version.Size = new System.Drawing.Size(744, 35);
            this.Options_Infos_WinReducerBuild_Version.TabIndex = 0;
            // 
            // Options_Infos_Motherboard
            // 
            this.Options_Infos_Motherboard.Controls.Add(this.Options_Infos_Motherboard_Manufactured);
            this.Options_Infos_Motherboard.Controls.Add(this.Options_Infos_Motherboard_Manufactured_Text);
            this.Options_Infos_Motherboard.Controls.Add(this.Options_Infos_Motherboard_ProductName);
            this.Options_Infos_Motherboard.Controls.Add(this.Options_Infos_Motherboard_ProductName_Text);
            this.Options_Infos_Motherboard.Controls.Add(this.Options_Infos_Motherboard_BIOS);
            this.Options_Infos_Motherboard.Controls.Add(this.Options_Infos_Motherboard_BIOS_Text);
            this.Options_Infos_Motherboard.Location = new System.Drawing.Point(6, 80);
            this.Options_Infos_Motherboard.Name = "Options_Infos_Motherboard";
            this.Options_Infos_Motherboard.Size = new System.Drawing.Size(764, 130);
            this.Options_Infos_Motherboard.TabIndex = 1;
            this.Options_Infos_Motherboard.Text = "Motherboard";
            // 
            // Options_Infos_Motherboard_Manufactured
            // 
            this.Options_Infos_Motherboard_Manufactured.Location = new System.Drawing.Point(10, 25);
            this.Options_Infos_Motherboard_Manufactured.Name = "Options_Infos_Motherboard_Manufactured";
            this.Options_Infos_Motherboard_Manufactured.Size = new System.Drawing.Size(250, 25);
            this.Options_Infos_Motherboard_Manufactured.TabIndex = 0;
            this.Options_Infos_Motherboard_Manufactured.Text = "Manufacturer";
            // 
            // Options_Infos_Motherboard_Manufactured_Text
            // 
            this.Options_Infos_Motherboard_Manufactured_Text.Location = new System.Drawing.Point(270, 25);
            this.Options_Infos_Motherboard_Manufactured_Text.Name = "Options_Infos_Motherboard_Manufactured_Text";
            this.Options_Infos_Motherboard_Manufactured_Text.Size = new System.Drawing.Size(484, 25);
            this.Options_Infos_Motherboard_Manufactured_Text.TabIndex = 1;
            // 
            // Options_Infos_Motherboard_ProductName
            // 
            this.Options_Infos_Motherboard_ProductName.Location = new System.Drawing.Point(10, 60);
            this.Options_Infos_Motherboard_ProductName.Name = "Options_Infos_Motherboard_ProductName";
            this.Options_Infos_Motherboard_ProductName.Size = new System.Drawing.Size(250, 25);
            this.Options_Infos_Motherboard_ProductName.TabIndex = 2;
            this.Options_Infos_Motherboard_ProductName.Text = "Product name";
            // 
            // Options_Infos_Motherboard_ProductName_Text
            // 
            this.Options_Infos_Motherboard_ProductName_Text.Location = new System.Drawing.Point(270, 60);
            this.Options_Infos_Motherboard_ProductName_Text.Name = "Options_Infos_Motherboard_ProductName_Text";
            this.Options_Infos_Motherboard_ProductName_Text.Size = new System.Drawing.Size(484, 25);
            this.Options_Infos_Motherboard_ProductName_Text.TabIndex = 3;
            // 
            // Options_Infos_Motherboard_BIOS
            // 
            this.Options_Infos_Motherboard_BIOS.Location = new System.Drawing.Point(10, 95);
            this.Options_Infos_Motherboard_BIOS.Name = "Options_Infos_Motherboard_BIOS";
            this.Options_Infos_Motherboard_BIOS.Size = new System.Drawing.Size(250, 25);
            this.Options_Infos_Motherboard_BIOS.TabIndex = 4;
            this.Options_Infos_Motherboard_BIOS.Text = "BIOS";
            // 
            // Options_Infos_Motherboard_BIOS_Text
            // 
            this.Options_Infos_Motherboard_BIOS_Text.Location = new System.Drawing.Point(270, 95);
            this.Options_Infos_Motherboard_BIOS_Text.Name = "Options_Infos_Motherboard_BIOS_Text";
            this.Options_Infos_Motherboard_BIOS_Text.Size = new System.Drawing.Size(484, 25);
            this.Options_Infos_Motherboard_BIOS_Text.TabIndex = 5;
            // 
            // Options_Infos_System
            // 
            this.Options_Infos_System.Controls.Add(this.Options_Infos_System_WindowsEdition);
            this.Options_Infos_System.Controls.Add(this.Options_Infos_System_WindowsEdition_Text);
            this.Options_Infos_System.Controls.Add(this.Options_Infos_System_Processor);
            this.Options_Infos_System.Controls.Add(this.Options_Infos_System_Processor_Text);
            this.Options_Infos_System.Controls.Add(this.Options_Infos_System_RAM);
            this.Options_Infos_System.Controls.Add(this.Options_Infos_System_RAM_Text);
            this.Options_Infos_System.Controls.Add(this.Options_Infos_System_Type);
            this.Options_Infos_System.Controls.Add(this.Options_Infos_System_Type_Text);
            this.Options_Infos_System.Location = new System.Drawing.Point(6, 220);
            this.Options_Infos_System.Name = "Options_Infos_System";
            this.Options_Infos_System.Size = new System.Drawing.Size(764, 165);
            this.Options_Infos_System.TabIndex = 2;
            this.Options_Infos_System.Text = "System";
            // 
            // Options_Infos_System_WindowsEdition
            // 
            this.Options_Infos_System_WindowsEdition.Location = new System.Drawing.Point(10, 25);
            this.Options_Infos_System_WindowsEdition.Name = "Options_Infos_System_WindowsEdition";
            this.Options_Infos_System_WindowsEdition.Size = new System.Drawing.Size(250, 25);
            this.Options_Infos_System_WindowsEdition.TabIndex = 0;
            this.Options_Infos_System_WindowsEdition.Text = "Windows edition";
            // 
            // Options_Infos_System_WindowsEdition_Text
            // 
            this.Options_Infos_System_WindowsEdition_Text.Location = new System.Drawing.Point(270, 25);
            this.Options_Infos_System_WindowsEdition_Text.Name = "Options_Infos_System_WindowsEdition_Text";
            this.Options_Infos_System_WindowsEdition_Text.Size = new System.Drawing.Size(484, 25);
            this.Options_Infos_System_WindowsEdition_Text.TabIndex = 1;
            // 
            // Options_Infos_System_Processor
            // 
            this.Options_Infos_System_Processor.Location = new System.Drawing.Point(10, 60);
            this.Options_Infos_System_Processor.Name = "Options_Infos_System_Processor";
            this.Options_Infos_System_Processor.Size = new System.Drawing.Size(250, 25);
            this.Options_Infos_System_Processor.TabIndex = 2;
            this.Options_Infos_System_Processor.Text = "Processor";
            // 
            // Options_Infos_System_Processor_Text
            // 
            this.Options_Infos_System_Processor_Text.Location = new System.Drawing.Point(270, 60);
            this.Options_Infos_System_Processor_Text.Name = "Options_Infos_System_Processor_Text";
            this.Options_Infos_System_Processor_Text.Size = new System.Drawing.Size(484, 25);
            this.Options_Infos_System_Processor_Text.TabIndex = 3;
            // 
            // Options_Infos_System_RAM
            // 
            this.Options_Infos_System_RAM.Location = new System.Drawing.Point(10, 95);
            this.Options_Infos_System_RAM.Name = "Options_Infos_System_RAM";
            this.Options_Infos_System_RAM.Size = new System.Drawing.Size(250, 25);
            this.Options_Infos_System_RAM.TabIndex = 4;
            this.Options_Infos_System_RAM.Text = "RAM";
            // 
            // Options_Infos_System_RAM_Text
            // 
            this.Options_Infos_System_RAM_Text.Location = new System.Drawing.Point(270, 95);
            this.Options_Infos_System_RAM_Text.Name = "Options_Infos_System_RAM_Text";
            this.Options_Infos_System_RAM_Text.Size = new System.Drawing.Size(484, 25);
            this.Options_Infos_System_RAM_Text.TabIndex = 5;
            // 
            // Options_Infos_System_Type
            // 
            this.Options_Infos_System_Type.Location = new System.Drawing.Point(10, 130);
            this.Options_Infos_System_Type.Name = "Options_Infos_System_Type";
            this.Options_Infos_System_Type.Size = new System.Drawing.Size(250, 25);
            this.Options_Infos_System_Type.TabIndex = 6;
            this.Options_Infos_System_Type.Text = "System type";
            // 
            // Options_Infos_System_Type_Text
            // 
            this.Options_Infos_System_Type_Text.Location = new System.Drawing.Point(270, 130);
            this.Options_Infos_System_Type_Text.Name = "Options_Infos_System_Type_Text";
            this.Options_Infos_System_Type_Text.Size = new System.Drawing.Size(484, 25);
            this.Options_Infos_System_Type_Text.TabIndex = 7;
            // 
            // Options_Themes
            // 
            this.Options_Themes.BackColor = System.Drawing.Color.Transparent;
            this.Options_Themes.Controls.Add(this.groupBox1);
            this.Options_Themes.Controls.Add(this.Options_Themes_Themes);
            this.Options_Themes.Controls.Add(this.Options_Themes_ON);
            this.Options_Themes.Controls.Add(this.Options_Themes_OFF);
            this.Options_Themes.Location = new System.Drawing.Point(12, 120);
            this.Options_Themes.Name = "Options_Themes";
            this.Options_Themes.Size = new System.Drawing.Size(776, 560);
            this.Options_Themes.TabIndex = 8;
            this.Options_Themes.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Options_Themes_ActivateThemes_Check);
            this.groupBox1.Controls.Add(this.Options_Themes_ActivateThemes_Text);
            this.groupBox1.Location = new System.Drawing.Point(6, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(764, 90);
            this.groupBox1.TabIndex = 0;
            // 
            // Options_Themes_ActivateThemes_Check
            // 
            this.Options_Themes_ActivateThemes_Check.Location = new System.Drawing.Point(10, 20);
            this.Options_Themes_ActivateThemes_Check.Name = "Options_Themes_ActivateThemes_Check";
            this.Options_Themes_ActivateThemes_Check.Size = new System.Drawing.Size(86, 60);
            this.Options_Themes_ActivateThemes_Check.TabIndex = 0;
            this.Options_Themes_ActivateThemes_Check.CheckedChanged += new System.EventHandler(this.Options_Themes_ActivateThemes_Check_CheckedChanged);
            this.Options_Themes_ActivateThemes_Check.Paint += new System.Windows.Forms.PaintEventHandler(this.Options_Themes_ActivateThemes_Check_Paint);
            // 
            // Options_Themes_ActivateThemes_Text
            // 
            this.Options_Themes_ActivateThemes_Text.Location = new System.Drawing.Point(102, 38);
            this.Options_Themes_ActivateThemes_Text.Name = "Options_Themes_ActivateThemes_Text";
            this.Options_Themes_ActivateThemes_Text.Size = new System.Drawing.Size(650, 25);
            this.Options_Themes_ActivateThemes_Text.TabIndex = 1;
            this.Options_Themes_ActivateThemes_Text.Text = "Activate themes";
            // 
            // Options_Themes_Themes
            // 
            this.Options_Themes_Themes.Controls.Add(this.Options_Themes_Name);
            this.Options_Themes_Themes.Controls.Add(this.Options_Themes_Choose);
            this.Options_Themes_Themes.Controls.Add(this.Options_Themes_ActivateThemes_FadeIn_Check);
            this.Options_Themes_Themes.Controls.Add(this.Options_Themes_ActivateThemes_FadeIn_Text);
            this.Options_Themes_Themes.Controls.Add(this.Options_Themes_ActivateThemes_FadeOut_Check);
            this.Options_Themes_Themes.Controls.Add(this.Options_Themes_ActivateThemes_FadeOut_Text);
            this.Options_Themes_Themes.Controls.Add(this.Options_Themes_ActivateThemes_IconsBorders_Check);
            this.Options_Themes_Themes.Controls.Add(this.Options_Themes_ActivateThemes_IconsBorders_Text);
            this.Options_Themes_Themes.Controls.Add(this.Options_Themes_ActivateThemes_LauncherText_Check);
            this.Options_Themes_Themes.Controls.Add(this.Options_Themes_ActivateThemes_LauncherText_Text);
            this.Options_Themes_Themes.Controls.Add(this.Options_Themes_Download);
            this.Options_Themes_Themes.Location = new System.Drawing.Point(6, 100);
            this.Options_Themes_Themes.Name = "Options_Themes_Themes";
            this.Options_Themes_Themes.Size = new System.Drawing.Size(764, 380);
            this.Options_Themes_Themes.TabIndex = 1;
            this.Options_Themes_Themes.Text = "Theme";
            this.Options_Themes_Themes.Visible = false;
            // 
            // Options_Themes_Name
            // 
            this.Options_Themes_Name.Location = new System.Drawing.Point(10, 25);
            this.Options_Themes_Name.Name = "Options_Themes_Name";
            this.Options_Themes_Name.Size = new System.Drawing.Size(540, 35);
            this.Options_Themes_Name.TabIndex = 0;
            // 
            // Options_Themes_Choose
            // 
            this.Options_Themes_Choose.Location = new System.Drawing.Point(560, 20);
            this.Options_Themes_Choose.Name = "Options_Themes_Choose";
            this.Options_Themes_Choose.Size = new System.Drawing.Size(194, 40);
            this.Options_Themes_Choose.TabIndex = 1;
            this.Options_Themes_Choose.Text = "Choose a theme";
            this.Options_Themes_Choose.Click += new System.EventHandler(this.Options_Themes_Choose_Click);
            // 
            // Options_Themes_ActivateThemes_FadeIn_Check
            // 
            this.Options_Themes_ActivateThemes_FadeIn_Check.Location = new System.Drawing.Point(10, 70);
            this.Options_Themes_ActivateThemes_FadeIn_Check.Name = "Options_Themes_ActivateThemes_FadeIn_Check";
            this.Options_Themes_ActivateThemes_FadeIn_Check.Size = new System.Drawing.Size(86, 60);
            this.Options_Themes_ActivateThemes_FadeIn_Check.TabIndex = 2;
            this.Options_Themes_ActivateThemes_FadeIn_Check.Visible = false;
            this.Options_Themes_ActivateThemes_FadeIn_Check.CheckedChanged += new System.EventHandler(this.Options_Themes_ActivateThemes_FadeIn_Check_CheckedChanged);
            this.Options_Themes_ActivateThemes_FadeIn_Check.Paint += new System.Windows.Forms.PaintEventHandler(this.Options_Themes_ActivateThemes_FadeIn_Check_Paint);
            // 
            // Options_Themes_ActivateThemes_FadeIn_Text
            // 
            this.Options_Themes_ActivateThemes_FadeIn_Text.Location = new System.Drawing.Point(102, 88);
            this.Options_Themes_ActivateThemes_FadeIn_Text.Name = "Options_Themes_ActivateThemes_FadeIn_Text";
            this.Options_Themes_ActivateThemes_FadeIn_Text.Size = new System.Drawing.Size(640, 25);
            this.Options_Themes_ActivateThemes_FadeIn_Text.TabIndex = 3;
            this.Options_Themes_ActivateThemes_FadeIn_Text.Text = "Fade in";
            this.Options_Themes_ActivateThemes_FadeIn_Text.Visible = false;
            // 
            // Options_Themes_ActivateThemes_FadeOut_Check
            // 
            this.Options_Themes_ActivateThemes_FadeOut_Check.Location = new System.Drawing.Point(10, 136);
            this.Options_Themes_ActivateThemes_FadeOut_Check.Name = "Options_Themes_ActivateThemes_FadeOut_Check";
            this.Options_Themes_ActivateThemes_FadeOut_Check.Size = new System.Drawing.Size(86, 60);
            this.Options_Themes_ActivateThemes_FadeOut_Check.TabIndex = 4;
            this.Options_Themes_ActivateThemes_FadeOut_Check.Visible = false;
            this.Options_Themes_ActivateThemes_FadeOut_Check.CheckedChanged += new System.EventHandler(this.Options_Themes_ActivateThemes_FadeOut_Check_CheckedChanged);
            this.Options_Themes_ActivateThemes_FadeOut_Check.Paint += new System.Windows.Forms.PaintEventHandler(this.Options_Themes_ActivateThemes_FadeOut_Check_Paint);
            // 
            // Options_Themes_ActivateThemes_FadeOut_Text
            // 
            this.Options_Themes_ActivateThemes_FadeOut_Text.Location = new System.Drawing.Point(102, 154);
            this.Options_Themes_ActivateThemes_FadeOut_Text.Name = "Options_Themes_ActivateThemes_FadeOut_Text";
            this.Options_Themes_ActivateThemes_FadeOut_Text.Size = new System.Drawing.Size(640, 25);
            this.Options_Themes_ActivateThemes_FadeOut_Text.TabIndex = 5;
            this.Options_Themes_ActivateThemes_FadeOut_Text.Text = "Fade out";
            this.Options_Themes_ActivateThemes_FadeOut_Text.Visible = false;
            // 
            // Options_Themes_ActivateThemes_IconsBorders_Check
            // 
            this.Options_Themes_ActivateThemes_IconsBorders_Check.Location = new System.Drawing.Point(10, 202);
            this.Options_Themes_ActivateThemes_IconsBorders_Check.Name = "Options_Themes_ActivateThemes_IconsBorders_Check";
            this.Options_Themes_ActivateThemes_IconsBorders_Check.Size = new System.Drawing.Size(86, 60);
            this.Options_Themes_ActivateThemes_IconsBorders_Check.TabIndex = 6;
            this.Options_Themes_ActivateThemes_IconsBorders_Check.Visible = false;
            this.Options_Themes_ActivateThemes_IconsBorders_Check.CheckedChanged += new System.EventHandler(this.Options_Themes_ActivateThemes_IconsBorders_Check_CheckedChanged);
            this.Options_Themes_ActivateThemes_IconsBorders_Check.Paint += new System.Windows.Forms.PaintEventHandler(this.Options_Themes_ActivateThemes_IconsBorders_Check_Paint);
            // 
            // Options_Themes_ActivateThemes_IconsBorders_Text
            // 
            this.Options_Themes_ActivateThemes_IconsBorders_Text.Location = new System.Drawing.Point(102, 220);
            this.Options_Themes_ActivateThemes_IconsBorders_Text.Name = "Options_Themes_ActivateThemes_IconsBorders_Text";
            this.Options_Themes_ActivateThemes_IconsBorders_Text.Size = new System.Drawing.Size(640, 25);
            this.Options_Themes_ActivateThemes_IconsBorders_Text.TabIndex = 7;
            this.Options_Themes_ActivateThemes_IconsBorders_Text.Text = "Icons borders";
            this.Options_Themes_ActivateThemes_IconsBorders_Text.Visible = false;
            // 
            // Options_Themes_ActivateThemes_LauncherText_Check
            // 
            this.Options_Themes_ActivateThemes_LauncherText_Check.Location = new System.Drawing.Point(10, 268);
            this.Options_Themes_ActivateThemes_LauncherText_Check.Name = "Options_Themes_ActivateThemes_LauncherText_Check";
            this.Options_Themes_ActivateThemes_LauncherText_Check.Size = new System.Drawing.Size(86, 60);
            this.Options_Themes_ActivateThemes_LauncherText_Check.TabIndex = 8;
            this.Options_Themes_ActivateThemes_LauncherText_Check.Visible = false;
            this.Options_Themes_ActivateThemes_LauncherText_Check.CheckedChanged += new System.EventHandler(this.Options_Themes_ActivateThemes_LauncherText_Check_CheckedChanged);
            this.Options_Themes_ActivateThemes_LauncherText_Check.Paint += new System.Windows.Forms.PaintEventHandler(this.Options_Themes_ActivateThemes_LauncherText_Check_Paint);
            // 
            // Options_Themes_ActivateThemes_LauncherText_Text
            // 
            this.Options_Themes_ActivateThemes_LauncherText_Text.Location = new System.Drawing.Point(102, 286);
            this.Options_Themes_ActivateThemes_LauncherText_Text.Name = "Options_Themes_ActivateThemes_LauncherText_Text";
            this.Options_Themes_ActivateThemes_LauncherText_Text.Size = new System.Drawing.Size(640, 25);
            this.Options_Themes_ActivateThemes_LauncherText_Text.TabIndex = 9;
            this.Options_Themes_ActivateThemes_LauncherText_Text.Text = "Launcher text";
            this.Options_Themes_ActivateThemes_LauncherText_Text.Visible = false;
            // 
            // Options_Themes_Download
            // 
            this.Options_Themes_Download.Location = new System.Drawing.Point(10, 345);
            this.Options_Themes_Download.Name = "Options_Themes_Download";
            this.Options_Themes_Download.Size = new System.Drawing.Size(400, 20);
            this.Options_Themes_Download.TabIndex = 10;
            this.Options_Themes_Download.Text = "Download themes";
            this.Options_Themes_Download.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Options_Themes_Download_LinkClicked);
            // 
            // Options_Themes_ON
            // 
            this.Options_Themes_ON.Location = new System.Drawing.Point(6, 500);
            this.Options_Themes_ON.Name = "Options_Themes_ON";
            this.Options_Themes_ON.Size = new System.Drawing.Size(100, 15);
            this.Options_Themes_ON.TabIndex = 2;
            this.Options_Themes_ON.Visible = false;
            // 
            // Options_Themes_OFF
            // 
            this.Options_Themes_OFF.Location = new System.Drawing.Point(6, 520);
            this.Options_Themes_OFF.Name = "Options_Themes_OFF";
            this.Options_Themes_OFF.Size = new System.Drawing.Size(100, 15);
            this.Options_Themes_OFF.TabIndex = 3;
            this.Options_Themes_OFF.Visible = false;
            // 
            // Options_Update
            // 
            this.Options_Update.BackColor = System.Drawing.Color.Transparent;
            this.Options_Update.Controls.Add(this.Options_Update_Text);
            this.Options_Update.Location = new System.Drawing.Point(12, 120);
            this.Options_Update.Name = "Options_Update";
            this.Options_Update.Size = new System.Drawing.Size(776, 560);
            this.Options_Update.TabIndex = 9;
            this.Options_Update.Visible = false;
            // 
            // Options_Update_Text
            // 
            this.Options_Update_Text.Controls.Add(this.Options_Update_Searching);
            this.Options_Update_Text.Controls.Add(this.Options_Update_Available);
            this.Options_Update_Text.Controls.Add(this.Options_Update_Unavailable);
            this.Options_Update_Text.Controls.Add(this.Options_Update_Complete);
            this.Options_Update_Text.Controls.Add(this.Options_Update_Download);
            this.Options_Update_Text.Controls.Add(this.Options_Update_Download_Progress);
            this.Options_Update_Text.Controls.Add(this.Updates_Download_Progress);
            this.Options_Update_Text.Location = new System.Drawing.Point(6, 0);
            this.Options_Update_Text.Name = "Options_Update_Text";
            this.Options_Update_Text.Size = new System.Drawing.Size(764, 340);
            this.Options_Update_Text.TabIndex = 0;
            this.Options_Update_Text.Text = "Update";
            // 
            // Options_Update_Searching
            // 
            this.Options_Update_Searching.Location = new System.Drawing.Point(10, 25);
            this.Options_Update_Searching.Name = "Options_Update_Searching";
            this.Options_Update_Searching.Size = new System.Drawing.Size(744, 35);
            this.Options_Update_Searching.TabIndex = 0;
            this.Options_Update_Searching.Text = "Searching for updates ...";
            // 
            // Options_Update_Available
            // 
            this.Options_Update_Available.Location = new System.Drawing.Point(10, 65);
            this.Options_Update_Available.Name = "Options_Update_Available";
            this.Options_Update_Available.Size = new System.Drawing.Size(744, 30);
            this.Options_Update_Available.TabIndex = 1;
            this.Options_Update_Available.Text = "Update available";
            this.Options_Update_Available.Visible = false;
            // 
            // Options_Update_Unavailable
            // 
            this.Options_Update_Unavailable.Location = new System.Drawing.Point(10, 100);
            this.Options_Update_Unavailable.Name = "Options_Update_Unavailable";
            this.Options_Update_Unavailable.Size = new System.Drawing.Size(744, 30);
            this.Options_Update_Unavailable.TabIndex = 2;
            this.Options_Update_Unavailable.Text = "No update available";
            this.Options_Update_Unavailable.Visible = false;
            // 
            // Options_Update_Complete
            // 
            this.Options_Update_Complete.Location = new System.Drawing.Point(10, 135);
            this.Options_Update_Complete.Name = "Options_Update_Complete";
            this.Options_Update_Complete.Size = new System.Drawing.Size(744, 35);
            this.Options_Update_Complete.TabIndex = 3;
            this.Options_Update_Complete.Text = "Update complete";
            this.Options_Update_Complete.Visible = false;
            // 
            // Options_Update_Download
            // 
            this.Options_Update_Download.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Options_Update_Download.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Options_Update_Download.Location = new System.Drawing.Point(332, 175);
            this.Options_Update_Download.Name = "Options_Update_Download";
            this.Options_Update_Download.Size = new System.Drawing.Size(100, 100);
            this.Options_Update_Download.TabIndex = 4;
            this.Options_Update_Download.Text = "Download";
            this.Options_Update_Download.Visible = false;
            this.Options_Update_Download.Click += new System.EventHandler(this.Options_Update_Download_Click);
            // 
            // Options_Update_Download_Progress
            // 
            this.Options_Update_Download_Progress.Location = new System.Drawing.Point(10, 280);
            this.Options_Update_Download_Progress.Name = "Options_Update_Download_Progress";
            this.Options_Update_Download_Progress.Size = new System.Drawing.Size(744, 20);
            this.Options_Update_Download_Progress.TabIndex = 5;
            this.Options_Update_Download_Progress.Text = "Downloading ...";
            this.Options_Update_Download_Progress.Visible = false;
            // 
            // Updates_Download_Progress
            // 
            this.Updates_Download_Progress.Location = new System.Drawing.Point(10, 305);
            this.Updates_Download_Progress.Name = "Updates_Download_Progress";
            this.Updates_Download_Progress.Size = new System.Drawing.Size(744, 23);
            this.Updates_Download_Progress.TabIndex = 6;
            this.Updates_Download_Progress.Visible = false;
            // 
            // Options_Error
            // 
            this.Options_Error.BackColor = System.Drawing.Color.Transparent;
            this.Options_Error.Controls.Add(this.Options_Error_Message);
            this.Options_Error.Controls.Add(this.Options_Error_Close);
            this.Options_Error.Controls.Add(this.Options_Exit);
            this.Options_Error.Location = new System.Drawing.Point(12, 120);
            this.Options_Error.Name = "Options_Error";
            this.Options_Error.Size = new System.Drawing.Size(776, 560);
            this.Options_Error.TabIndex = 10;
            this.Options_Error.Visible = false;
            // 
            // Options_Error_Message
            // 
            this.Options_Error_Message.Controls.Add(this.Options_Error_Message_Text);
            this.Options_Error_Message.Controls.Add(this.Options_Error_Message_Information);
            this.Options_Error_Message.Location = new System.Drawing.Point(6, 0);
            this.Options_Error_Message.Name = "Options_Error_Message";
            this.Options_Error_Message.Size = new System.Drawing.Size(764, 300);
            this.Options_Error_Message.TabIndex = 0;
            // 
            // Options_Error_Message_Text
            // 
            this.Options_Error_Message_Text.Location = new System.Drawing.Point(10, 25);
            this.Options_Error_Message_Text.Name = "Options_Error_Message_Text";
            this.Options_Error_Message_Text.Size = new System.Drawing.Size(744, 40);
            this.Options_Error_Message_Text.TabIndex = 0;
            this.Options_Error_Message_Text.Text = "Error";
            // 
            // Options_Error_Message_Information
            // 
            this.Options_Error_Message_Information.Location = new System.Drawing.Point(10, 70);
            this.Options_Error_Message_Information.Name = "Options_Error_Message_Information";
            this.Options_Error_Message_Information.Size = new System.Drawing.Size(744, 220);
            this.Options_Error_Message_Information.TabIndex = 1;
            // 
            // Options_Error_Close
            // 
            this.Options_Error_Close.Location = new System.Drawing.Point(238, 310);
            this.Options_Error_Close.Name = "Options_Error_Close";
            this.Options_Error_Close.Size = new System.Drawing.Size(140, 40);
            this.Options_Error_Close.TabIndex = 1;
            this.Options_Error_Close.Text = "Close";
            this.Options_Error_Close.Click += new System.EventHandler(this.Options_Error_Close_Click);
            // 
            // Options_Exit
            // 
            this.Options_Exit.Location = new System.Drawing.Point(398, 310);
            this.Options_Exit.Name = "Options_Exit";
            this.Options_Exit.Size = new System.Drawing.Size(140, 40);
            this.Options_Exit.TabIndex = 2;
            this.Options_Exit.Text = "Exit";
            this.Options_Exit.Visible = false;
            this.Options_Exit.Click += new System.EventHandler(this.Options_Exit_Click);
            // 
            // bGW_Updates
            // 
            this.bGW_Updates.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bGW_Updates_DoWork);
            this.bGW_Updates.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bGW_Updates_RunWorkerCompleted);
            // 
            // bGW_Options_Download
            // 
            this.bGW_Options_Download.WorkerReportsProgress = true;
            this.bGW_Options_Download.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bGW_Options_Download_DoWork);
            this.bGW_Options_Download.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bGW_Options_Download_ProgressChanged);
            this.bGW_Options_Download.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bGW_Options_Download_RunWorkerCompleted);
            // 
            // bGW_VIP
            // 
            this.bGW_VIP.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bGW_VIP_DoWork);
            this.bGW_VIP.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bGW_VIP_RunWorkerCompleted);
            // 
            // Form_Options
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 692);
            this.Controls.Add(this.Options_Logo);
            this.Controls.Add(this.Options_Logo_Error);
            this.Controls.Add(this.Options_Text);
            this.Controls.Add(this.Form_Color_Red);
            this.Controls.Add(this.Form_Color_Green);
            this.Controls.Add(this.Form_Color_Blue);
            this.Controls.Add(this.Options_Folders);
            this.Controls.Add(this.Options_Infos);
            this.Controls.Add(this.Options_Themes);
            this.Controls.Add(this.Options_Update);
            this.Controls.Add(this.Options_Error);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Options";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Options_FormClosing);
            this.Load += new System.EventHandler(this.Form_Options_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Options_Logo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Options_Logo_Error)).EndInit();
            this.Options_Folders.ResumeLayout(false);
            this.Options_Folders_Options.ResumeLayout(false);
            this.Options_Folders_ExternalSoft.ResumeLayout(false);
            this.Options_Folders_Folders.ResumeLayout(false);
            this.Options_Infos.ResumeLayout(false);
            this.Options_Infos_WinReducerBuild.ResumeLayout(false);
            this.Options_Infos_Motherboard.ResumeLayout(false);
            this.Options_Infos_System.ResumeLayout(false);
            this.Options_Themes.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.Options_Themes_Themes.ResumeLayout(false);
            this.Options_Update.ResumeLayout(false);
            this.Options_Update_Text.ResumeLayout(false);
            this.Options_Error.ResumeLayout(false);
            this.Options_Error_Message.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
