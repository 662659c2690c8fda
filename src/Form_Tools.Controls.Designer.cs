using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Tools
    {
        private void InitializeComponent()
        {
            this.Form_Color_Blue = new Label();
            this.Form_Color_Green = new Label();
            this.Form_Color_Red = new Label();
            this.Tools_Text = new Label();
            this.Tools_Updates = new Button();
            this.Tools_Iso = new Button();
            this.Tools_Usb = new Button();
            this.Tools_Updates_Panel = new Panel();
            this.Tools_Iso_Panel = new Panel();
            this.Tools_Usb_Panel = new Panel();
            this.Tools_Updates_Panel_x64 = new RadioButton();
            this.Tools_Updates_Panel_x86 = new RadioButton();
            this.Tools_Updates_Panel_Folder_Text = new Label();
            this.Tools_Updates_Panel_Folder = new Button();
            this.Tools_Updates_Panel_Update_Check = new Button();
            this.Tools_Updates_Panel_Groupbox = new GroupBox();
            this.Tools_Updates_Panel_Groupbox_Updates = new TreeView();
            this.Tools_Updates_Panel_Groupbox_Informations = new GroupBox();
            this.Tools_Updates_Panel_Groupbox_Informations_Link = new Label();
            this.Tools_Updates_Panel_Groupbox_Informations_Report = new Label();
            this.Tools_Updates_Panel_Groupbox_Informations_Report_Text = new Label();
            this.Tools_Updates_Panel_Update_Download = new Button();
            this.Tools_Updates_Panel_Groupbox_Informations_Size_Text = new Label();
            this.Tools_Updates_Panel_Groupbox_Informations_Size = new Label();
            this.Tools_Updates_Panel_Groupbox_Informations_Date_Text = new Label();
            this.Tools_Updates_Panel_Groupbox_Informations_Date = new Label();
            this.Tools_Updates_Panel_Groupbox_Informations_Name_Text = new Label();
            this.Tools_Updates_Panel_Groupbox_Informations_Name = new Label();
            this.Tools_Updates_Panel_Groupbox_Informations_Link_Text = new LinkLabel();
            this.bGW_Updates_Dowload = new BackgroundWorker();
            this.Updates_Download_Progress = new ProgressBar();
            this.Tools_Updates_Panel_Deprecated = new CheckBox();
            this.Tools_Updates_Panel_Download_Text = new Label();
            this.Tools_Iso_Panel_ISO = new RadioButton();
            this.Tools_Iso_Panel_WIM = new RadioButton();
            this.Tools_Iso_Panel_Group = new GroupBox();
            this.Tools_Iso_Panel_SaveISO = new Button();
            this.Tools_Iso_Panel_Group_Label_Text = new TextBox();
            this.Tools_Iso_Panel_Group_Name_Text = new TextBox();
            this.Tools_Iso_Panel_Group_Label = new Label();
            this.Tools_Iso_Panel_Group_Name = new Label();
            this.Tools_Iso_Panel_Group_Folder_Text_Change = new Button();
            this.Tools_Iso_Panel_Group_Folder_Text = new TextBox();
            this.Tools_Iso_Panel_Group_Folder = new Label();
            this.Tools_Iso_Panel_Group_SplitWim_Text = new TextBox();
            this.Tools_Iso_Panel_Group_SplitWim = new Label();
            this.Tools_Iso_Panel_Group_SplitWim_Text_Infos = new Label();
            this.Tools_Iso_Panel_SaveISO_ProgressBar = new ProgressBar();
            this.bGW_ISO = new BackgroundWorker();
            this.Tools_Iso_Panel_Tools = new CheckBox();
            this.Tools_Usb_Panel_Unavailable = new Label();
            this.Tools_Usb_Panel_List = new RichTextBox();
            this.Tools_Usb_Panel_Available = new Label();
            this.Tools_Usb_Panel_Name_Text = new TextBox();
            this.Tools_Usb_Panel_Name = new Label();
            this.Tools_Usb_Panel_Number_Text = new TextBox();
            this.Tools_Usb_Panel_Number = new Label();
            this.Tools_Usb_Panel_Create = new Button();
            this.NotStandalone = new CheckBox();
            this.ISOCreated = new CheckBox();
            this.Tools_PresetEditor = new Button();
            this.Tools_PresetEditor_Panel_Launch = new Button();
            this.Tools_PresetEditor_Panel = new Panel();
            this.Tools_Iso_Panel_UEFI = new CheckBox();
            this.Tools_Iso_Panel_Group_USB_Choices = new ComboBox();
            this.Tools_Iso_Panel_Group_USB = new CheckBox();
            this.Updates_Download_Download = new Label();
            this.Tools_Updates_Panel_Groupbox_Updates_Links = new TabControl();
            this.Tools_Updates_Panel_Groupbox_Updates_Links_Updates = new TabPage();
            this.Tools_Updates_Panel_Groupbox_Updates_Links_Links = new TabPage();
            this.Tools_Updates_Panel_Groupbox_Links = new TreeView();
            this.Tools_Updates_Panel.SuspendLayout();
            this.Tools_Iso_Panel.SuspendLayout();
            this.Tools_Usb_Panel.SuspendLayout();
            this.Tools_Updates_Panel_Groupbox.SuspendLayout();
            this.Tools_Updates_Panel_Groupbox_Informations.SuspendLayout();
            this.Tools_Iso_Panel_Group.SuspendLayout();
            this.Tools_PresetEditor_Panel.SuspendLayout();
            this.Tools_Updates_Panel_Groupbox_Updates_Links.SuspendLayout();
            this.Tools_Updates_Panel_Groupbox_Updates_Links_Updates.SuspendLayout();
            this.Tools_Updates_Panel_Groupbox_Updates_Links_Links.SuspendLayout();
            this.SuspendLayout();
            // 
            // Tools_Updates
            // 
            this.Tools_Updates.BackgroundImageLayout = ImageLayout.Stretch;
            this.Tools_Updates.FlatStyle = FlatStyle.Flat;
            this.Tools_Updates.Location = new Point(263, 12);
            this.Tools_Updates.Name = "Tools_Updates";
            this.Tools_Updates.Size = new Size(100, 100);
            this.Tools_Updates.TabIndex = 0;
            this.Tools_Updates.Text = "Updates";
            this.Tools_Updates.Visible = false;
            this.Tools_Updates.Click += new EventHandler(this.Tools_Updates_Click);
            // 
            // Tools_Iso
            // 
            this.Tools_Iso.BackgroundImageLayout = ImageLayout.Stretch;
            this.Tools_Iso.FlatStyle = FlatStyle.Flat;
            this.Tools_Iso.Location = new Point(369, 12);
            this.Tools_Iso.Name = "Tools_Iso";
            this.Tools_Iso.Size = new Size(100, 100);
            this.Tools_Iso.TabIndex = 1;
            this.Tools_Iso.Text = "ISO / WIM";
            this.Tools_Iso.Visible = false;
            this.Tools_Iso.Click += new EventHandler(this.Tools_Iso_Click);
            // 
            // Tools_Usb
            // 
            this.Tools_Usb.BackgroundImageLayout = ImageLayout.Stretch;
            this.Tools_Usb.FlatStyle = FlatStyle.Flat;
            this.Tools_Usb.Location = new Point(475, 12);
            this.Tools_Usb.Name = "Tools_Usb";
            this.Tools_Usb.Size = new Size(100, 100);
            this.Tools_Usb.TabIndex = 2;
            this.Tools_Usb.Text = "USB";
            this.Tools_Usb.Visible = false;
            this.Tools_Usb.Click += new EventHandler(this.Tools_Usb_Click);
            // 
            // Tools_PresetEditor
            // 
            this.Tools_PresetEditor.BackgroundImageLayout = ImageLayout.Stretch;
            this.Tools_PresetEditor.FlatStyle = FlatStyle.Flat;
            this.Tools_PresetEditor.Location = new Point(581, 12);
            this.Tools_PresetEditor.Name = "Tools_PresetEditor";
            this.Tools_PresetEditor.Size = new Size(100, 100);
            this.Tools_PresetEditor.TabIndex = 3;
            this.Tools_PresetEditor.Text = "Preset Editor";
            this.Tools_PresetEditor.Visible = false;
            this.Tools_PresetEditor.Click += new EventHandler(this.Tools_PresetEditor_Click);
            // 
            // Tools_Text
            // 
            this.Tools_Text.BackColor = Color.Transparent;
            this.Tools_Text.Location = new Point(12, 118);
            this.Tools_Text.Name = "Tools_Text";
            this.Tools_Text.Size = new Size(920, 36);
            this.Tools_Text.TabIndex = 4;
            this.Tools_Text.Text = "Tools";
            this.Tools_Text.TextAlign = ContentAlignment.MiddleCenter;
            this.Tools_Text.Visible = false;
            // 
            // Tools_Updates_Panel
            // 
            this.Tools_Updates_Panel.Controls.Add(this.Tools_Updates_Panel_x86);
            this.Tools_Updates_Panel.Controls.Add(this.Tools_Updates_Panel_x64);
            this.Tools_Updates_Panel.Controls.Add(this.Tools_Updates_Panel_Folder);
            this.Tools_Updates_Panel.Controls.Add(this.Tools_Updates_Panel_Folder_Text);
            this.Tools_Updates_Panel.Controls.Add(this.Tools_Updates_Panel_Update_Check);
            this.Tools_Updates_Panel.Controls.Add(this.Tools_Updates_Panel_Groupbox);
            this.Tools_Updates_Panel.BackColor = Color.Transparent;
            this.Tools_Updates_Panel.Location = new Point(12, 160);
            this.Tools_Updates_Panel.Name = "Tools_Updates_Panel";
            this.Tools_Updates_Panel.Size = new Size(920, 428);
            this.Tools_Updates_Panel.TabIndex = 5;
            this.Tools_Updates_Panel.Visible = false;
            // 
            // Tools_Updates_Panel_x86
            // 
            this.Tools_Updates_Panel_x86.Location = new Point(8, 10);
            this.Tools_Updates_Panel_x86.Name = "Tools_Updates_Panel_x86";
            this.Tools_Updates_Panel_x86.Size = new Size(80, 24);
            this.Tools_Updates_Panel_x86.TabIndex = 0;
            this.Tools_Updates_Panel_x86.Text = "x86";
            this.Tools_Updates_Panel_x86.CheckedChanged += new EventHandler(this.Tools_Updates_Panel_x86_CheckedChanged);
            // 
            // Tools_Updates_Panel_x64
            // 
            this.Tools_Updates_Panel_x64.Location = new Point(94, 10);
            this.Tools_Updates_Panel_x64.Name = "Tools_Updates_Panel_x64";
            this.Tools_Updates_Panel_x64.Size = new Size(80, 24);
            this.Tools_Updates_Panel_x64.TabIndex = 1;
            this.Tools_Updates_Panel_x64.Text = "x64";
            this.Tools_Updates_Panel_x64.CheckedChanged += new EventHandler(this.Tools_Updates_Panel_x64_CheckedChanged);
            // 
            // Tools_Updates_Panel_Folder
            // 
            this.Tools_Updates_Panel_Folder.Location = new Point(180, 8);
            this.Tools_Updates_Panel_Folder.Name = "Tools_Updates_Panel_Folder";
            this.Tools_Updates_Panel_Folder.Size = new Size(140, 28);
            this.Tools_Updates_Panel_Folder.TabIndex = 2;
            this.Tools_Updates_Panel_Folder.Text = "Folder";
            this.Tools_Updates_Panel_Folder.Click += new EventHandler(this.Tools_Updates_Panel_Folder_Click);
            // 
            // Tools_Updates_Panel_Folder_Text
            // 
            this.Tools_Updates_Panel_Folder_Text.Location = new Point(326, 12);
            this.Tools_Updates_Panel_Folder_Text.Name = "Tools_Updates_Panel_Folder_Text";
            this.Tools_Updates_Panel_Folder_Text.Size = new Size(380, 20);
            this.Tools_Updates_Panel_Folder_Text.TabIndex = 3;
            this.Tools_Updates_Panel_Folder_Text.Text = "";
            // 
            // Tools_Updates_Panel_Update_Check
            // 
            this.Tools_Updates_Panel_Update_Check.Enabled = false;
            this.Tools_Updates_Panel_Update_Check.Location = new Point(712, 8);
            this.Tools_Updates_Panel_Update_Check.Name = "Tools_Updates_Panel_Update_Check";
            this.Tools_Updates_Panel_Update_Check.Size = new Size(200, 28);
            this.Tools_Updates_Panel_Update_Check.TabIndex = 4;
            this.Tools_Updates_Panel_Update_Check.Text = "Catalog";
            this.Tools_Updates_Panel_Update_Check.Visible = false;
            this.Tools_Updates_Panel_Update_Check.Click += new EventHandler(this.Tools_Updates_Panel_Update_Check_Click);
            // 
            // Tools_Updates_Panel_Groupbox
            // 
            this.Tools_Updates_Panel_Groupbox.Controls.Add(this.Tools_Updates_Panel_Groupbox_Updates_Links);
            this.Tools_Updates_Panel_Groupbox.Controls.Add(this.Tools_Updates_Panel_Groupbox_Informations);
            this.Tools_Updates_Panel_Groupbox.Controls.Add(this.Tools_Updates_Panel_Update_Download);
            this.Tools_Updates_Panel_Groupbox.Controls.Add(this.Tools_Updates_Panel_Deprecated);
            this.Tools_Updates_Panel_Groupbox.Controls.Add(this.Tools_Updates_Panel_Download_Text);
            this.Tools_Updates_Panel_Groupbox.Controls.Add(this.Updates_Download_Progress);
            this.Tools_Updates_Panel_Groupbox.Controls.Add(this.Updates_Download_Download);
            this.Tools_Updates_Panel_Groupbox.Location = new Point(8, 42);
            this.Tools_Updates_Panel_Groupbox.Name = "Tools_Updates_Panel_Groupbox";
            this.Tools_Updates_Panel_Groupbox.Size = new Size(904, 380);
            this.Tools_Updates_Panel_Groupbox.TabIndex = 5;
            this.Tools_Updates_Panel_Groupbox.Text = "";
            this.Tools_Updates_Panel_Groupbox.Visible = false;
            // 
            // Tools_Updates_Panel_Groupbox_Updates_Links
            // 
            this.Tools_Updates_Panel_Groupbox_Updates_Links.Controls.Add(this.Tools_Updates_Panel_Groupbox_Updates_Links_Updates);
            this.Tools_Updates_Panel_Groupbox_Updates_Links.Controls.Add(this.Tools_Updates_Panel_Groupbox_Updates_Links_Links);
            this.Tools_Updates_Panel_Groupbox_Updates_Links.Location = new Point(6, 20);
            this.Tools_Updates_Panel_Groupbox_Updates_Links.Name = "Tools_Updates_Panel_Groupbox_Updates_Links";
            this.Tools_Updates_Panel_Groupbox_Updates_Links.Size = new Size(440, 312);
            this.Tools_Updates_Panel_Groupbox_Updates_Links.TabIndex = 0;
            this.Tools_Updates_Panel_Groupbox_Updates_Links.SelectedIndexChanged += new EventHandler(this.Tools_Updates_Panel_Groupbox_Updates_Links_SelectedIndexChanged);
            // 
            // Tools_Updates_Panel_Groupbox_Updates_Links_Updates
            // 
            this.Tools_Updates_Panel_Groupbox_Updates_Links_Updates.Controls.Add(this.Tools_Updates_Panel_Groupbox_Updates);
            this.Tools_Updates_Panel_Groupbox_Updates_Links_Updates.Location = new Point(4, 24);
            this.Tools_Updates_Panel_Groupbox_Updates_Links_Updates.Name = "Tools_Updates_Panel_Groupbox_Updates_Links_Updates";
            this.Tools_Updates_Panel_Groupbox_Updates_Links_Updates.Size = new Size(432, 284);
            this.Tools_Updates_Panel_Groupbox_Updates_Links_Updates.TabIndex = 0;
            this.Tools_Updates_Panel_Groupbox_Updates_Links_Updates.Text = "Updates";
            // 
            // Tools_Updates_Panel_Groupbox_Updates
            // 
            this.Tools_Updates_Panel_Groupbox_Updates.CheckBoxes = true;
            this.Tools_Updates_Panel_Groupbox_Updates.Location = new Point(3, 3);
            this.Tools_Updates_Panel_Groupbox_Updates.Name = "Tools_Updates_Panel_Groupbox_Updates";
            this.Tools_Updates_Panel_Groupbox_Updates.ShowNodeToolTips = true;
            this.Tools_Updates_Panel_Groupbox_Updates.Size = new Size(426, 278);
            this.Tools_Updates_Panel_Groupbox_Updates.TabIndex = 0;
            this.Tools_Updates_Panel_Groupbox_Updates.AfterCheck += new TreeViewEventHandler(this.Tools_Updates_Panel_Groupbox_Updates_AfterCheck);
            this.Tools_Updates_Panel_Groupbox_Updates.NodeMouseHover += new TreeNodeMouseHoverEventHandler(this.Tools_Updates_Panel_Groupbox_Updates_NodeMouseHover);
            // 
            // Tools_Updates_Panel_Groupbox_Updates_Links_Links
            // 
            this.Tools_Updates_Panel_Groupbox_Updates_Links_Links.Controls.Add(this.Tools_Updates_Panel_Groupbox_Links);
            this.Tools_Updates_Panel_Groupbox_Updates_Links_Links.Location = new Point(4, 24);
            this.Tools_Updates_Panel_Groupbox_Updates_Links_Links.Name = "Tools_Updates_Panel_Groupbox_Updates_Links_Links";
            this.Tools_Updates_Panel_Groupbox_Updates_Links_Links.Size = new Size(432, 284);
            this.Tools_Updates_Panel_Groupbox_Updates_Links_Links.TabIndex = 1;
            this.Tools_Updates_Panel_Groupbox_Updates_Links_Links.Text = "Links";
            // 
            // Tools_Updates_Panel_Groupbox_Links
            // 
            this.Tools_Updates_Panel_Groupbox_Links.Location = new Point(3, 3);
            this.Tools_Updates_Panel_Groupbox_Links.Name = "Tools_Updates_Panel_Groupbox_Links";
            this.Tools_Updates_Panel_Groupbox_Links.ShowNodeToolTips = true;
            this.Tools_Updates_Panel_Groupbox_Links.Size = new Size(426, 278);
            this.Tools_Updates_Panel_Groupbox_Links.TabIndex = 0;
            this.Tools_Updates_Panel_Groupbox_Links.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.Tools_Updates_Panel_Groupbox_Links_NodeMouseClick);
            this.Tools_Updates_Panel_Groupbox_Links.NodeMouseHover += new TreeNodeMouseHoverEventHandler(this.Tools_Updates_Panel_Groupbox_Links_NodeMouseHover);
            // 
            // Tools_Updates_Panel_Groupbox_Informations
            // 
            this.Tools_Updates_Panel_Groupbox_Informations.Controls.Add(this.Tools_Updates_Panel_Groupbox_Informations_Report);
            this.Tools_Updates_Panel_Groupbox_Informations.Controls.Add(this.Tools_Updates_Panel_Groupbox_Informations_Report_Text);
            this.Tools_Updates_Panel_Groupbox_Informations.Controls.Add(this.Tools_Updates_Panel_Groupbox_Informations_Name);
            this.Tools_Updates_Panel_Groupbox_Informations.Controls.Add(this.Tools_Updates_Panel_Groupbox_Informations_Name_Text);
            this.Tools_Updates_Panel_Groupbox_Informations.Controls.Add(this.Tools_Updates_Panel_Groupbox_Informations_Date);
            this.Tools_Updates_Panel_Groupbox_Informations.Controls.Add(this.Tools_Updates_Panel_Groupbox_Informations_Date_Text);
            this.Tools_Updates_Panel_Groupbox_Informations.Controls.Add(this.Tools_Updates_Panel_Groupbox_Informations_Size);
            this.Tools_Updates_Panel_Groupbox_Informations.Controls.Add(this.Tools_Updates_Panel_Groupbox_Informations_Size_Text);
            this.Tools_Updates_Panel_Groupbox_Informations.Controls.Add(this.Tools_Updates_Panel_Groupbox_Informations_Link);
            this.Tools_Updates_Panel_Groupbox_Informations.Controls.Add(this.Tools_Updates_Panel_Groupbox_Informations_Link_Text);
            this.Tools_Updates_Panel_Groupbox_Informations.Location = new Point(452, 20);
            this.Tools_Updates_Panel_Groupbox_Informations.Name = "Tools_Updates_Panel_Groupbox_Informations";
            this.Tools_Updates_Panel_Groupbox_Informations.Size = new Size(446, 252);
            this.Tools_Updates_Panel_Groupbox_Informations.TabIndex = 1;
            this.Tools_Updates_Panel_Groupbox_Informations.Text = "Informations";
            // 
            // Tools_Updates_Panel_Groupbox_Informations_Report
            // 
            this.Tools_Updates_Panel_Groupbox_Informations_Report.Location = new Point(8, 24);
            this.Tools_Updates_Panel_Groupbox_Informations_Report.Name = "Tools_Updates_Panel_Groupbox_Informations_Report";
            this.Tools_Updates_Panel_Groupbox_Informations_Report.Size = new Size(110, 20);
            this.Tools_Updates_Panel_Groupbox_Informations_Report.TabIndex = 0;
            this.Tools_Updates_Panel_Groupbox_Informations_Report.Text = "Report";
            // 
            // Tools_Updates_Panel_Groupbox_Informations_Report_Text
            // 
            this.Tools_Updates_Panel_Groupbox_Informations_Report_Text.Location = new Point(120, 24);
            this.Tools_Updates_Panel_Groupbox_Informations_Report_Text.Name = "Tools_Updates_Panel_Groupbox_Informations_Report_Text";
            this.Tools_Updates_Panel_Groupbox_Informations_Report_Text.Size = new Size(318, 20);
            this.Tools_Updates_Panel_Groupbox_Informations_Report_Text.TabIndex = 1;
            this.Tools_Updates_Panel_Groupbox_Informations_Report_Text.Text = "";
            // 
            // Tools_Updates_Panel_Groupbox_Informations_Name
            // 
            this.Tools_Updates_Panel_Groupbox_Informations_Name.Location = new Point(8, 54);
            this.Tools_Updates_Panel_Groupbox_Informations_Name.Name = "Tools_Updates_Panel_Groupbox_Informations_Name";
            this.Tools_Updates_Panel_Groupbox_Informations_Name.Size = new Size(110, 20);
            this.Tools_Updates_Panel_Groupbox_Informations_Name.TabIndex = 2;
            this.Tools_Updates_Panel_Groupbox_Informations_Name.Text = "Name";
            // 
            // Tools_Updates_Panel_Groupbox_Informations_Name_Text
            // 
            this.Tools_Updates_Panel_Groupbox_Informations_Name_Text.Location = new Point(120, 54);
            this.Tools_Updates_Panel_Groupbox_Informations_Name_Text.Name = "Tools_Updates_Panel_Groupbox_Informations_Name_Text";
            this.Tools_Updates_Panel_Groupbox_Informations_Name_Text.Size = new Size(318, 20);
            this.Tools_Updates_Panel_Groupbox_Informations_Name_Text.TabIndex = 3;
            this.Tools_Updates_Panel_Groupbox_Informations_Name_Text.Text = "";
            // 
            // Tools_Updates_Panel_Groupbox_Informations_Date
            // 
            this.Tools_Updates_Panel_Groupbox_Informations_Date.Location = new Point(8, 84);
            this.Tools_Updates_Panel_Groupbox_Informations_Date.Name = "Tools_Updates_Panel_Groupbox_Informations_Date";
            this.Tools_Updates_Panel_Groupbox_Informations_Date.Size = new Size(110, 20);
            this.Tools_Updates_Panel_Groupbox_Informations_Date.TabIndex = 4;
            this.Tools_Updates_Panel_Groupbox_Informations_Date.Text = "Date";
            // 
            // Tools_Updates_Panel_Groupbox_Informations_Date_Text
            // 
            this.Tools_Updates_Panel_Groupbox_Informations_Date_Text.Location = new Point(120, 84);
            this.Tools_Updates_Panel_Groupbox_Informations_Date_Text.Name = "Tools_Updates_Panel_Groupbox_Informations_Date_Text";
            this.Tools_Updates_Panel_Groupbox_Informations_Date_Text.Size = new Size(318, 20);
            this.Tools_Updates_Panel_Groupbox_Informations_Date_Text.TabIndex = 5;
            this.Tools_Updates_Panel_Groupbox_Informations_Date_Text.Text = "";
            // 
            // Tools_Updates_Panel_Groupbox_Informations_Size
            // 
            this.Tools_Updates_Panel_Groupbox_Informations_Size.Location = new Point(8, 114);
            this.Tools_Updates_Panel_Groupbox_Informations_Size.Name = "Tools_Updates_Panel_Groupbox_Informations_Size";
            this.Tools_Updates_Panel_Groupbox_Informations_Size.Size = new Size(110, 20);
            this.Tools_Updates_Panel_Groupbox_Informations_Size.TabIndex = 6;
            this.Tools_Updates_Panel_Groupbox_Informations_Size.Text = "Size";
            // 
            // Tools_Updates_Panel_Groupbox_Informations_Size_Text
            // 
            this.Tools_Updates_Panel_Groupbox_Informations_Size_Text.Location = new Point(120, 114);
            this.Tools_Updates_Panel_Groupbox_Informations_Size_Text.Name = "Tools_Updates_Panel_Groupbox_Informations_Size_Text";
            this.Tools_Updates_Panel_Groupbox_Informations_Size_Text.Size = new Size(318, 20);
            this.Tools_Updates_Panel_Groupbox_Informations_Size_Text.TabIndex = 7;
            this.Tools_Updates_Panel_Groupbox_Informations_Size_Text.Text = "";
            // 
            // Tools_Updates_Panel_Groupbox_Informations_Link
            // 
            this.Tools_Updates_Panel_Groupbox_Informations_Link.Location = new Point(8, 144);
            this.Tools_Updates_Panel_Groupbox_Informations_Link.Name = "Tools_Updates_Panel_Groupbox_Informations_Link";
            this.Tools_Updates_Panel_Groupbox_Informations_Link.Size = new Size(110, 20);
            this.Tools_Updates_Panel_Groupbox_Informations_Link.TabIndex = 8;
            this.Tools_Updates_Panel_Groupbox_Informations_Link.Text = "Link";
            // 
            // Tools_Updates_Panel_Groupbox_Informations_Link_Text
            // 
            this.Tools_Updates_Panel_Groupbox_Informations_Link_Text.Location = new Point(120, 144);
            this.Tools_Updates_Panel_Groupbox_Informations_Link_Text.Name = "Tools_Updates_Panel_Groupbox_Informations_Link_Text";
            this.Tools_Updates_Panel_Groupbox_Informations_Link_Text.Size = new Size(318, 96);
            this.Tools_Updates_Panel_Groupbox_Informations_Link_Text.TabIndex = 9;
            this.Tools_Updates_Panel_Groupbox_Informations_Link_Text.Text = "";
            this.Tools_Updates_Panel_Groupbox_Informations_Link_Text.LinkClicked += new LinkLabelLinkClickedEventHandler(this.Tools_Updates_Panel_Groupbox_Informations_Link_Text_LinkClicked);
            // 
            // Tools_Updates_Panel_Update_Download
            // 
            this.Tools_Updates_Panel_Update_Download.Location = new Point(452, 280);
            this.Tools_Updates_Panel_Update_Download.Name = "Tools_Updates_Panel_Update_Download";
            this.Tools_Updates_Panel_Update_Download.Size = new Size(220, 40);
            this.Tools_Updates_Panel_Update_Download.TabIndex = 2;
            this.Tools_Updates_Panel_Update_Download.Text = "Download";
            this.Tools_Updates_Panel_Update_Download.Click += new EventHandler(this.Tools_Updates_Panel_Update_Download_Click);
            // 
            // Tools_Updates_Panel_Deprecated
            // 
            this.Tools_Updates_Panel_Deprecated.Location = new Point(452, 330);
            this.Tools_Updates_Panel_Deprecated.Name = "Tools_Updates_Panel_Deprecated";
            this.Tools_Updates_Panel_Deprecated.Size = new Size(446, 24);
            this.Tools_Updates_Panel_Deprecated.TabIndex = 3;
            this.Tools_Updates_Panel_Deprecated.Text = "Deprecated";
            // 
            // Tools_Updates_Panel_Download_Text
            // 
            this.Tools_Updates_Panel_Download_Text.Location = new Point(6, 150);
            this.Tools_Updates_Panel_Download_Text.Name = "Tools_Updates_Panel_Download_Text";
            this.Tools_Updates_Panel_Download_Text.Size = new Size(892, 24);
            this.Tools_Updates_Panel_Download_Text.TabIndex = 4;
            this.Tools_Updates_Panel_Download_Text.Text = "";
            this.Tools_Updates_Panel_Download_Text.TextAlign = ContentAlignment.MiddleCenter;
            this.Tools_Updates_Panel_Download_Text.Visible = false;
            // 
            // Updates_Download_Progress
            // 
            this.Updates_Download_Progress.Location = new Point(6, 180);
            this.Updates_Download_Progress.Name = "Updates_Download_Progress";
            this.Updates_Download_Progress.Size = new Size(892, 23);
            this.Updates_Download_Progress.TabIndex = 5;
            this.Updates_Download_Progress.Visible = false;
            // 
            // Updates_Download_Download
            // 
            this.Updates_Download_Download.Location = new Point(6, 210);
            this.Updates_Download_Download.Name = "Updates_Download_Download";
            this.Updates_Download_Download.Size = new Size(892, 24);
            this.Updates_Download_Download.TabIndex = 6;
            this.Updates_Download_Download.Text = "";
            this.Updates_Download_Download.Visible = false;
            // 
            // Tools_Iso_Panel
            // 
            this.Tools_Iso_Panel.Controls.Add(this.Tools_Iso_Panel_WIM);
            this.Tools_Iso_Panel.Controls.Add(this.Tools_Iso_Panel_ISO);
            this.Tools_Iso_Panel.Controls.Add(this.Tools_Iso_Panel_UEFI);
            this.Tools_Iso_Panel.Controls.Add(this.Tools_Iso_Panel_Tools);
            this.Tools_Iso_Panel.Controls.Add(this.Tools_Iso_Panel_Group);
            this.Tools_Iso_Panel.Controls.Add(this.Tools_Iso_Panel_SaveISO);
            this.Tools_Iso_Panel.Controls.Add(this.Tools_Iso_Panel_SaveISO_ProgressBar);
            this.Tools_Iso_Panel.BackColor = Color.Transparent;
            this.Tools_Iso_Panel.Location = new Point(12, 160);
            this.Tools_Iso_Panel.Name = "Tools_Iso_Panel";
            this.Tools_Iso_Panel.Size = new Size(920, 428);
            this.Tools_Iso_Panel.TabIndex = 6;
            this.Tools_Iso_Panel.Visible = false;
            // 
            // Tools_Iso_Panel_WIM
            // 
            this.Tools_Iso_Panel_WIM.Location = new Point(8, 10);
            this.Tools_Iso_Panel_WIM.Name = "Tools_Iso_Panel_WIM";
            this.Tools_Iso_Panel_WIM.Size = new Size(200, 24);
            this.Tools_Iso_Panel_WIM.TabIndex = 0;
            this.Tools_Iso_Panel_WIM.Text = "WIM";
            this.Tools_Iso_Panel_WIM.CheckedChanged += new EventHandler(this.Tools_Iso_Panel_WIM_CheckedChanged);
            // 
            // Tools_Iso_Panel_ISO
            // 
            this.Tools_Iso_Panel_ISO.Location = new Point(214, 10);
            this.Tools_Iso_Panel_ISO.Name = "Tools_Iso_Panel_ISO";
            this.Tools_Iso_Panel_ISO.Size = new Size(200, 24);
            this.Tools_Iso_Panel_ISO.TabIndex = 1;
            this.Tools_Iso_Panel_ISO.Text = "ISO";
            this.Tools_Iso_Panel_ISO.CheckedChanged += new EventHandler(this.Tools_Iso_Panel_ISO_CheckedChanged);
            // 
            // Tools_Iso_Panel_UEFI
            // 
            this.Tools_Iso_Panel_UEFI.Location = new Point(420, 10);
            this.Tools_Iso_Panel_UEFI.Name = "Tools_Iso_Panel_UEFI";
            this.Tools_Iso_Panel_UEFI.Size = new Size(200, 24);
            this.Tools_Iso_Panel_UEFI.TabIndex = 2;
            this.Tools_Iso_Panel_UEFI.Text = "UEFI";
            this.Tools_Iso_Panel_UEFI.CheckedChanged += new EventHandler(this.Tools_Iso_Panel_UEFI_CheckedChanged);
            // 
            // Tools_Iso_Panel_Tools
            // 
            this.Tools_Iso_Panel_Tools.Location = new Point(626, 10);
            this.Tools_Iso_Panel_Tools.Name = "Tools_Iso_Panel_Tools";
            this.Tools_Iso_Panel_Tools.Size = new Size(100, 24);
            this.Tools_Iso_Panel_Tools.TabIndex = 3;
            this.Tools_Iso_Panel_Tools.Text = "Tools";
            this.Tools_Iso_Panel_Tools.Visible = false;
            // 
            // Tools_Iso_Panel_Group
            // 
            this.Tools_Iso_Panel_Group.Controls.Add(this.Tools_Iso_Panel_Group_Folder);
            this.Tools_Iso_Panel_Group.Controls.Add(this.Tools_Iso_Panel_Group_Folder_Text);
            this.Tools_Iso_Panel_Group.Controls.Add(this.Tools_Iso_Panel_Group_Folder_Text_Change);
            this.Tools_Iso_Panel_Group.Controls.Add(this.Tools_Iso_Panel_Group_Name);
            this.Tools_Iso_Panel_Group.Controls.Add(this.Tools_Iso_Panel_Group_Name_Text);
            this.Tools_Iso_Panel_Group.Controls.Add(this.Tools_Iso_Panel_Group_Label);
            this.Tools_Iso_Panel_Group.Controls.Add(this.Tools_Iso_Panel_Group_Label_Text);
            this.Tools_Iso_Panel_Group.Controls.Add(this.Tools_Iso_Panel_Group_SplitWim);
            this.Tools_Iso_Panel_Group.Controls.Add(this.Tools_Iso_Panel_Group_SplitWim_Text);
            this.Tools_Iso_Panel_Group.Controls.Add(this.Tools_Iso_Panel_Group_SplitWim_Text_Infos);
            this.Tools_Iso_Panel_Group.Controls.Add(this.Tools_Iso_Panel_Group_USB);
            this.Tools_Iso_Panel_Group.Controls.Add(this.Tools_Iso_Panel_Group_USB_Choices);
            this.Tools_Iso_Panel_Group.Location = new Point(8, 42);
            this.Tools_Iso_Panel_Group.Name = "Tools_Iso_Panel_Group";
            this.Tools_Iso_Panel_Group.Size = new Size(904, 236);
            this.Tools_Iso_Panel_Group.TabIndex = 4;
            this.Tools_Iso_Panel_Group.Text = "";
            this.Tools_Iso_Panel_Group.Visible = false;
            // 
            // Tools_Iso_Panel_Group_Folder
            // 
            this.Tools_Iso_Panel_Group_Folder.Location = new Point(8, 26);
            this.Tools_Iso_Panel_Group_Folder.Name = "Tools_Iso_Panel_Group_Folder";
            this.Tools_Iso_Panel_Group_Folder.Size = new Size(200, 20);
            this.Tools_Iso_Panel_Group_Folder.TabIndex = 0;
            this.Tools_Iso_Panel_Group_Folder.Text = "Folder";
            // 
            // Tools_Iso_Panel_Group_Folder_Text
            // 
            this.Tools_Iso_Panel_Group_Folder_Text.Location = new Point(214, 23);
            this.Tools_Iso_Panel_Group_Folder_Text.Name = "Tools_Iso_Panel_Group_Folder_Text";
            this.Tools_Iso_Panel_Group_Folder_Text.Size = new Size(560, 23);
            this.Tools_Iso_Panel_Group_Folder_Text.TabIndex = 1;
            // 
            // Tools_Iso_Panel_Group_Folder_Text_Change
            // 
            this.Tools_Iso_Panel_Group_Folder_Text_Change.Location = new Point(780, 21);
            this.Tools_Iso_Panel_Group_Folder_Text_Change.Name = "Tools_Iso_Panel_Group_Folder_Text_Change";
            this.Tools_Iso_Panel_Group_Folder_Text_Change.Size = new Size(116, 27);
            this.Tools_Iso_Panel_Group_Folder_Text_Change.TabIndex = 2;
            this.Tools_Iso_Panel_Group_Folder_Text_Change.Text = "Change";
            this.Tools_Iso_Panel_Group_Folder_Text_Change.Click += new EventHandler(this.Tools_Iso_Panel_Group_Folder_Text_Change_Click);
            // 
            // Tools_Iso_Panel_Group_Name
            // 
            this.Tools_Iso_Panel_Group_Name.Location = new Point(8, 62);
            this.Tools_Iso_Panel_Group_Name.Name = "Tools_Iso_Panel_Group_Name";
            this.Tools_Iso_Panel_Group_Name.Size = new Size(200, 20);
            this.Tools_Iso_Panel_Group_Name.TabIndex = 3;
            this.Tools_Iso_Panel_Group_Name.Text = "Name";
            // 
            // Tools_Iso_Panel_Group_Name_Text
            // 
            this.Tools_Iso_Panel_Group_Name_Text.Location = new Point(214, 59);
            this.Tools_Iso_Panel_Group_Name_Text.Name = "Tools_Iso_Panel_Group_Name_Text";
            this.Tools_Iso_Panel_Group_Name_Text.Size = new Size(300, 23);
            this.Tools_Iso_Panel_Group_Name_Text.TabIndex = 4;
            // 
            // Tools_Iso_Panel_Group_Label
            // 
            this.Tools_Iso_Panel_Group_Label.Location = new Point(8, 98);
            this.Tools_Iso_Panel_Group_Label.Name = "Tools_Iso_Panel_Group_Label";
            this.Tools_Iso_Panel_Group_Label.Size = new Size(200, 20);
            this.Tools_Iso_Panel_Group_Label.TabIndex = 5;
            this.Tools_Iso_Panel_Group_Label.Text = "Label";
            // 
            // Tools_Iso_Panel_Group_Label_Text
            // 
            this.Tools_Iso_Panel_Group_Label_Text.Location = new Point(214, 95);
            this.Tools_Iso_Panel_Group_Label_Text.Name = "Tools_Iso_Panel_Group_Label_Text";
            this.Tools_Iso_Panel_Group_Label_Text.Size = new Size(300, 23);
            this.Tools_Iso_Panel_Group_Label_Text.TabIndex = 6;
            // 
            // Tools_Iso_Panel_Group_SplitWim
            // 
            this.Tools_Iso_Panel_Group_SplitWim.Location = new Point(8, 134);
            this.Tools_Iso_Panel_Group_SplitWim.Name = "Tools_Iso_Panel_Group_SplitWim";
            this.Tools_Iso_Panel_Group_SplitWim.Size = new Size(200, 20);
            this.Tools_Iso_Panel_Group_SplitWim.TabIndex = 7;
            this.Tools_Iso_Panel_Group_SplitWim.Text = "Split WIM";
            // 
            // Tools_Iso_Panel_Group_SplitWim_Text
            // 
            this.Tools_Iso_Panel_Group_SplitWim_Text.Location = new Point(214, 131);
            this.Tools_Iso_Panel_Group_SplitWim_Text.Name = "Tools_Iso_Panel_Group_SplitWim_Text";
            this.Tools_Iso_Panel_Group_SplitWim_Text.Size = new Size(100, 23);
            this.Tools_Iso_Panel_Group_SplitWim_Text.TabIndex = 8;
            // 
            // Tools_Iso_Panel_Group_SplitWim_Text_Infos
            // 
            this.Tools_Iso_Panel_Group_SplitWim_Text_Infos.Location = new Point(320, 134);
            this.Tools_Iso_Panel_Group_SplitWim_Text_Infos.Name = "Tools_Iso_Panel_Group_SplitWim_Text_Infos";
            this.Tools_Iso_Panel_Group_SplitWim_Text_Infos.Size = new Size(576, 20);
            this.Tools_Iso_Panel_Group_SplitWim_Text_Infos.TabIndex = 9;
            this.Tools_Iso_Panel_Group_SplitWim_Text_Infos.Text = "MB";
            // 
            // Tools_Iso_Panel_Group_USB
            // 
            this.Tools_Iso_Panel_Group_USB.Location = new Point(8, 170);
            this.Tools_Iso_Panel_Group_USB.Name = "Tools_Iso_Panel_Group_USB";
            this.Tools_Iso_Panel_Group_USB.Size = new Size(200, 24);
            this.Tools_Iso_Panel_Group_USB.TabIndex = 10;
            this.Tools_Iso_Panel_Group_USB.Text = "USB";
            this.Tools_Iso_Panel_Group_USB.CheckedChanged += new EventHandler(this.Tools_Iso_Panel_Group_USB_CheckedChanged);
            // 
            // Tools_Iso_Panel_Group_USB_Choices
            // 
            this.Tools_Iso_Panel_Group_USB_Choices.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Tools_Iso_Panel_Group_USB_Choices.Enabled = false;
            this.Tools_Iso_Panel_Group_USB_Choices.Location = new Point(214, 170);
            this.Tools_Iso_Panel_Group_USB_Choices.Name = "Tools_Iso_Panel_Group_USB_Choices";
            this.Tools_Iso_Panel_Group_USB_Choices.Size = new Size(100, 24);
            this.Tools_Iso_Panel_Group_USB_Choices.TabIndex = 11;
            this.Tools_Iso_Panel_Group_USB_Choices.MouseMove += new MouseEventHandler(this.Tools_Iso_Panel_Group_USB_Choices_MouseMove);
            this.Tools_Iso_Panel_Group_USB_Choices.SelectedIndexChanged += new EventHandler(this.Tools_Iso_Panel_Group_USB_Choices_SelectedIndexChanged);
            // 
            // Tools_Iso_Panel_SaveISO
            // 
            this.Tools_Iso_Panel_SaveISO.BackgroundImageLayout = ImageLayout.Stretch;
            this.Tools_Iso_Panel_SaveISO.FlatStyle = FlatStyle.Flat;
            this.Tools_Iso_Panel_SaveISO.Location = new Point(8, 286);
            this.Tools_Iso_Panel_SaveISO.Name = "Tools_Iso_Panel_SaveISO";
            this.Tools_Iso_Panel_SaveISO.Size = new Size(100, 100);
            this.Tools_Iso_Panel_SaveISO.TabIndex = 5;
            this.Tools_Iso_Panel_SaveISO.Text = "Save";
            this.Tools_Iso_Panel_SaveISO.Visible = false;
            this.Tools_Iso_Panel_SaveISO.Click += new EventHandler(this.Tools_Iso_Panel_SaveISO_Click);
            // 
            // Tools_Iso_Panel_SaveISO_ProgressBar
            // 
            this.Tools_Iso_Panel_SaveISO_ProgressBar.Location = new Point(114, 324);
            this.Tools_Iso_Panel_SaveISO_ProgressBar.Name = "Tools_Iso_Panel_SaveISO_ProgressBar";
            this.Tools_Iso_Panel_SaveISO_ProgressBar.Size = new Size(798, 23);
            this.Tools_Iso_Panel_SaveISO_ProgressBar.TabIndex = 6;
            this.Tools_Iso_Panel_SaveISO_ProgressBar.Visible = false;
            // 
            // Tools_Usb_Panel
            // 
            this.Tools_Usb_Panel.Controls.Add(this.Tools_Usb_Panel_Available);
            this.Tools_Usb_Panel.Controls.Add(this.Tools_Usb_Panel_Unavailable);
            this.Tools_Usb_Panel.Controls.Add(this.Tools_Usb_Panel_List);
            this.Tools_Usb_Panel.Controls.Add(this.Tools_Usb_Panel_Number);
            this.Tools_Usb_Panel.Controls.Add(this.Tools_Usb_Panel_Number_Text);
            this.Tools_Usb_Panel.Controls.Add(this.Tools_Usb_Panel_Name);
            this.Tools_Usb_Panel.Controls.Add(this.Tools_Usb_Panel_Name_Text);
            this.Tools_Usb_Panel.Controls.Add(this.Tools_Usb_Panel_Create);
            this.Tools_Usb_Panel.BackColor = Color.Transparent;
            this.Tools_Usb_Panel.Location = new Point(12, 160);
            this.Tools_Usb_Panel.Name = "Tools_Usb_Panel";
            this.Tools_Usb_Panel.Size = new Size(920, 428);
            this.Tools_Usb_Panel.TabIndex = 7;
            this.Tools_Usb_Panel.Visible = false;
            // 
            // Tools_Usb_Panel_Available
            // 
            this.Tools_Usb_Panel_Available.Location = new Point(8, 8);
            this.Tools_Usb_Panel_Available.Name = "Tools_Usb_Panel_Available";
            this.Tools_Usb_Panel_Available.Size = new Size(904, 30);
            this.Tools_Usb_Panel_Available.TabIndex = 0;
            this.Tools_Usb_Panel_Available.Text = "Available";
            this.Tools_Usb_Panel_Available.Visible = false;
            // 
            // Tools_Usb_Panel_Unavailable
            // 
            this.Tools_Usb_Panel_Unavailable.Location = new Point(8, 8);
            this.Tools_Usb_Panel_Unavailable.Name = "Tools_Usb_Panel_Unavailable";
            this.Tools_Usb_Panel_Unavailable.Size = new Size(904, 30);
            this.Tools_Usb_Panel_Unavailable.TabIndex = 1;
            this.Tools_Usb_Panel_Unavailable.Text = "Unavailable";
            this.Tools_Usb_Panel_Unavailable.Visible = false;
            // 
            // Tools_Usb_Panel_List
            // 
            this.Tools_Usb_Panel_List.Location = new Point(8, 44);
            this.Tools_Usb_Panel_List.Name = "Tools_Usb_Panel_List";
            this.Tools_Usb_Panel_List.ReadOnly = true;
            this.Tools_Usb_Panel_List.Size = new Size(904, 300);
            this.Tools_Usb_Panel_List.TabIndex = 2;
            this.Tools_Usb_Panel_List.Text = "";
            this.Tools_Usb_Panel_List.Visible = false;
            // 
            // Tools_Usb_Panel_Number
            // 
            this.Tools_Usb_Panel_Number.Location = new Point(8, 356);
            this.Tools_Usb_Panel_Number.Name = "Tools_Usb_Panel_Number";
            this.Tools_Usb_Panel_Number.Size = new Size(150, 20);
            this.Tools_Usb_Panel_Number.TabIndex = 3;
            this.Tools_Usb_Panel_Number.Text = "Number";
            this.Tools_Usb_Panel_Number.Visible = false;
            // 
            // Tools_Usb_Panel_Number_Text
            // 
            this.Tools_Usb_Panel_Number_Text.Location = new Point(164, 353);
            this.Tools_Usb_Panel_Number_Text.Name = "Tools_Usb_Panel_Number_Text";
            this.Tools_Usb_Panel_Number_Text.Size = new Size(60, 23);
            this.Tools_Usb_Panel_Number_Text.TabIndex = 4;
            this.Tools_Usb_Panel_Number_Text.Visible = false;
            // 
            // Tools_Usb_Panel_Name
            // 
            this.Tools_Usb_Panel_Name.Location = new Point(240, 356);
            this.Tools_Usb_Panel_Name.Name = "Tools_Usb_Panel_Name";
            this.Tools_Usb_Panel_Name.Size = new Size(150, 20);
            this.Tools_Usb_Panel_Name.TabIndex = 5;
            this.Tools_Usb_Panel_Name.Text = "Name";
            this.Tools_Usb_Panel_Name.Visible = false;
            // 
            // Tools_Usb_Panel_Name_Text
            // 
            this.Tools_Usb_Panel_Name_Text.Location = new Point(396, 353);
            this.Tools_Usb_Panel_Name_Text.Name = "Tools_Usb_Panel_Name_Text";
            this.Tools_Usb_Panel_Name_Text.Size = new Size(150, 23);
            this.Tools_Usb_Panel_Name_Text.TabIndex = 6;
            this.Tools_Usb_Panel_Name_Text.Visible = false;
            // 
            // Tools_Usb_Panel_Create
            // 
            this.Tools_Usb_Panel_Create.Location = new Point(560, 350);
            this.Tools_Usb_Panel_Create.Name = "Tools_Usb_Panel_Create";
            this.Tools_Usb_Panel_Create.Size = new Size(200, 30);
            this.Tools_Usb_Panel_Create.TabIndex = 7;
            this.Tools_Usb_Panel_Create.Text = "Create";
            this.Tools_Usb_Panel_Create.Visible = false;
            this.Tools_Usb_Panel_Create.Click += new EventHandler(this.Tools_Usb_Panel_Create_Click);
            // 
            // Tools_PresetEditor_Panel
            // 
            this.Tools_PresetEditor_Panel.Controls.Add(this.Tools_PresetEditor_Panel_Launch);
            this.Tools_PresetEditor_Panel.BackColor = Color.Transparent;
            this.Tools_PresetEditor_Panel.Location = new Point(12, 160);
            this.Tools_PresetEditor_Panel.Name = "Tools_PresetEditor_Panel";
            this.Tools_PresetEditor_Panel.Size = new Size(920, 428);
            this.Tools_PresetEditor_Panel.TabIndex = 8;
            this.Tools_PresetEditor_Panel.Visible = false;
            // 
            // Tools_PresetEditor_Panel_Launch
            // 
            this.Tools_PresetEditor_Panel_Launch.Location = new Point(360, 180);
            this.Tools_PresetEditor_Panel_Launch.Name = "Tools_PresetEditor_Panel_Launch";
            this.Tools_PresetEditor_Panel_Launch.Size = new Size(200, 60);
            this.Tools_PresetEditor_Panel_Launch.TabIndex = 0;
            this.Tools_PresetEditor_Panel_Launch.Text = "Launch";
            this.Tools_PresetEditor_Panel_Launch.Click += new EventHandler(this.Tools_PresetEditor_Panel_Launch_Click);
            // 
            // NotStandalone
            // 
            this.NotStandalone.Location = new Point(12, 12);
            this.NotStandalone.Name = "NotStandalone";
            this.NotStandalone.Size = new Size(100, 20);
            this.NotStandalone.TabIndex = 9;
            this.NotStandalone.Text = "NotStandalone";
            this.NotStandalone.Visible = false;
            // 
            // ISOCreated
            // 
            this.ISOCreated.Location = new Point(12, 36);
            this.ISOCreated.Name = "ISOCreated";
            this.ISOCreated.Size = new Size(100, 20);
            this.ISOCreated.TabIndex = 10;
            this.ISOCreated.Text = "ISOCreated";
            this.ISOCreated.Visible = false;
            // 
            // Form_Color_Red
            // 
            this.Form_Color_Red.Location = new Point(900, 12);
            this.Form_Color_Red.Name = "Form_Color_Red";
            this.Form_Color_Red.Size = new Size(30, 13);
            this.Form_Color_Red.TabIndex = 11;
            this.Form_Color_Red.Text = "0";
            this.Form_Color_Red.Visible = false;
            // 
            // Form_Color_Green
            // 
            this.Form_Color_Green.Location = new Point(900, 28);
            this.Form_Color_Green.Name = "Form_Color_Green";
            this.Form_Color_Green.Size = new Size(30, 13);
            this.Form_Color_Green.TabIndex = 12;
            this.Form_Color_Green.Text = "0";
            this.Form_Color_Green.Visible = false;
            // 
            // Form_Color_Blue
            // 
            this.Form_Color_Blue.Location = new Point(900, 44);
            this.Form_Color_Blue.Name = "Form_Color_Blue";
            this.Form_Color_Blue.Size = new Size(30, 13);
            this.Form_Color_Blue.TabIndex = 13;
            this.Form_Color_Blue.Text = "0";
            this.Form_Color_Blue.Visible = false;
            // 
            // bGW_Updates_Dowload
            // 
            this.bGW_Updates_Dowload.WorkerReportsProgress = true;
            this.bGW_Updates_Dowload.DoWork += new DoWorkEventHandler(this.bGW_Updates_Dowload_DoWork);
            this.bGW_Updates_Dowload.ProgressChanged += new ProgressChangedEventHandler(this.bGW_Updates_Dowload_ProgressChanged);
            this.bGW_Updates_Dowload.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bGW_Updates_Dowload_RunWorkerCompleted);
            // 
            // bGW_ISO
            // 
            this.bGW_ISO.WorkerReportsProgress = true;
            this.bGW_ISO.DoWork += new DoWorkEventHandler(this.bGW_ISO_DoWork);
            this.bGW_ISO.ProgressChanged += new ProgressChangedEventHandler(this.bGW_ISO_ProgressChanged);
            this.bGW_ISO.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bGW_ISO_RunWorkerCompleted);
            // 
            // Form_Tools
            // 
            this.ClientSize = new Size(944, 600);
            this.Controls.Add(this.Tools_Updates);
            this.Controls.Add(this.Tools_Iso);
            this.Controls.Add(this.Tools_Usb);
            this.Controls.Add(this.Tools_PresetEditor);
            this.Controls.Add(this.Tools_Text);
            this.Controls.Add(this.Tools_Updates_Panel);
            this.Controls.Add(this.Tools_Iso_Panel);
            this.Controls.Add(this.Tools_Usb_Panel);
            this.Controls.Add(this.Tools_PresetEditor_Panel);
            this.Controls.Add(this.NotStandalone);
            this.Controls.Add(this.ISOCreated);
            this.Controls.Add(this.Form_Color_Red);
            this.Controls.Add(this.Form_Color_Green);
            this.Controls.Add(this.Form_Color_Blue);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "Form_Tools";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Tools";
            this.FormClosing += new FormClosingEventHandler(this.Form_Tools_FormClosing);
            this.Load += new EventHandler(this.Form_Tools_Load);
            this.Tools_Updates_Panel.ResumeLayout(false);
            this.Tools_Updates_Panel.PerformLayout();
            this.Tools_Iso_Panel.ResumeLayout(false);
            this.Tools_Iso_Panel.PerformLayout();
            this.Tools_Usb_Panel.ResumeLayout(false);
            this.Tools_Usb_Panel.PerformLayout();
            this.Tools_Updates_Panel_Groupbox.ResumeLayout(false);
            this.Tools_Updates_Panel_Groupbox.PerformLayout();
            this.Tools_Updates_Panel_Groupbox_Informations.ResumeLayout(false);
            this.Tools_Updates_Panel_Groupbox_Informations.PerformLayout();
            this.Tools_Iso_Panel_Group.ResumeLayout(false);
            this.Tools_Iso_Panel_Group.PerformLayout();
            this.Tools_PresetEditor_Panel.ResumeLayout(false);
            this.Tools_PresetEditor_Panel.PerformLayout();
            this.Tools_Updates_Panel_Groupbox_Updates_Links.ResumeLayout(false);
            this.Tools_Updates_Panel_Groupbox_Updates_Links_Updates.ResumeLayout(false);
            this.Tools_Updates_Panel_Groupbox_Updates_Links_Links.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
