using System;
using System.Drawing;
using System.ComponentModel;
using System.DirectoryServices;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds every control and wires its handlers; debuggers step over this method.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            Remover_Apply_Text = new Label();
            Updates_Download_Progress = new ProgressBar();
            Form_Color_Blue = new Label();
            Form_Color_Green = new Label();
            Form_Color_Red = new Label();
            bGW_RemoverApply = new BackgroundWorker();
            Remover_Apply_Text_Number = new Label();
            Options_AlwaysOnTop_Check = new CheckBox();
            Options_AlwaysOnTop_Text = new Label();
            Options_UpDown = new PictureBox();
            Options_Folders_OFF = new Label();
            Options_Folders_ON = new Label();
            ProtectWindowsSearch = new CheckBox();
            ProtectVMware = new CheckBox();
            ProtectVirtualBox = new CheckBox();
            ProtectSysprep = new CheckBox();
            ProtectWindowsActivationGUI = new CheckBox();
            ProtectImportantFiles = new CheckBox();
            ProtectMSOffice = new CheckBox();
            ProtectMetroUIApps = new CheckBox();
            ActivateThemeSupport = new CheckBox();
            ActivateBootMount = new CheckBox();
            ActivateDesktopContextMenu = new CheckBox();
            Removed_SnippingTool = new CheckBox();
            ActivateVariousCustomizations = new CheckBox();
            Features_Cleanup_Text = new TextBox();
            ProtectWindowsFeaturesandNetFramework = new CheckBox();
            Removed_StickyNotes = new CheckBox();
            Speed = new Label();
            Speed_Default = new RadioButton();
            Speed_Good = new RadioButton();
            Speed_Optimal = new RadioButton();
            DEBUG = new CheckBox();
            ((System.ComponentModel.ISupportInitialize)Options_UpDown).BeginInit();
            SuspendLayout();
            // 
            // Remover_Apply_Text
            // 
            Remover_Apply_Text.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            Remover_Apply_Text.BackColor = Color.Transparent;
            Remover_Apply_Text.Font = new Font("Arial", 10.0f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            Remover_Apply_Text.ForeColor = Color.Black;
            Remover_Apply_Text.Location = new Point(12, 68);
            Remover_Apply_Text.Name = "Remover_Apply_Text";
            Remover_Apply_Text.Size = new Size(604, 25);
            Remover_Apply_Text.TabIndex = 36;
            Remover_Apply_Text.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Updates_Download_Progress
            // 
            Updates_Download_Progress.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            Updates_Download_Progress.ForeColor = Color.Gold;
            Updates_Download_Progress.Location = new Point(12, 113);
            Updates_Download_Progress.MarqueeAnimationSpeed = 25;
            Updates_Download_Progress.Name = "Updates_Download_Progress";
            Updates_Download_Progress.Size = new Size(604, 23);
            Updates_Download_Progress.Style = ProgressBarStyle.Continuous;
            Updates_Download_Progress.TabIndex = 37;
            // 
            // Form_Color_Blue
            // 
            Form_Color_Blue.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            Form_Color_Blue.AutoSize = true;
            Form_Color_Blue.Enabled = false;
            Form_Color_Blue.Font = new Font("Arial", 5.0f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            Form_Color_Blue.ForeColor = Color.Black;
            Form_Color_Blue.Location = new Point(593, 178);
            Form_Color_Blue.Name = "Form_Color_Blue";
            Form_Color_Blue.Size = new Size(23, 12);
            Form_Color_Blue.TabIndex = 40;
            Form_Color_Blue.Text = "0";
            Form_Color_Blue.Visible = false;
            // 
            // Form_Color_Green
            // 
            Form_Color_Green.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            Form_Color_Green.AutoSize = true;
            Form_Color_Green.Enabled = false;
            Form_Color_Green.Font = new Font("Arial", 5.0f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            Form_Color_Green.ForeColor = Color.Black;
            Form_Color_Green.Location = new Point(587, 167);
            Form_Color_Green.Name = "Form_Color_Green";
            Form_Color_Green.Size = new Size(30, 12);
            Form_Color_Green.TabIndex = 39;
            Form_Color_Green.Text = "0";
            Form_Color_Green.Visible = false;
            // 
            // Form_Color_Red
            // 
            Form_Color_Red.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            Form_Color_Red.AutoSize = true;
            Form_Color_Red.Enabled = false;
            Form_Color_Red.Font = new Font("Arial", 5.0f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            Form_Color_Red.ForeColor = Color.Black;
            Form_Color_Red.Location = new Point(596, 156);
            Form_Color_Red.Name = "Form_Color_Red";
            Form_Color_Red.Size = new Size(22, 12);
            Form_Color_Red.TabIndex = 38;
            Form_Color_Red.Text = "0";
            Form_Color_Red.Visible = false;
            // 
            // bGW_RemoverApply
            // 
            bGW_RemoverApply.WorkerReportsProgress = true;
            bGW_RemoverApply.DoWork += new DoWorkEventHandler(bGW_RemoverApply_DoWork);
            bGW_RemoverApply.ProgressChanged += new ProgressChangedEventHandler(bGW_RemoverApply_ProgressChanged);
            bGW_RemoverApply.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bGW_RemoverApply_RunWorkerCompleted);
            // 
            // Remover_Apply_Text_Number
            // 
            Remover_Apply_Text_Number.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            Remover_Apply_Text_Number.BackColor = Color.Transparent;
            Remover_Apply_Text_Number.Font = new Font("Arial", 10.0f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            Remover_Apply_Text_Number.ForeColor = Color.Black;
            Remover_Apply_Text_Number.Location = new Point(12, 23);
            Remover_Apply_Text_Number.Name = "Remover_Apply_Text_Number";
            Remover_Apply_Text_Number.Size = new Size(604, 25);
            Remover_Apply_Text_Number.TabIndex = 41;
            Remover_Apply_Text_Number.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Options_AlwaysOnTop_Check
            // 
            Options_AlwaysOnTop_Check.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            Options_AlwaysOnTop_Check.BackColor = Color.Transparent;
            Options_AlwaysOnTop_Check.BackgroundImageLayout = ImageLayout.Stretch;
            Options_AlwaysOnTop_Check.CheckAlign = ContentAlignment.MiddleCenter;
            Options_AlwaysOnTop_Check.Cursor = Cursors.Hand;
            Options_AlwaysOnTop_Check.Font = new Font("Arial", 10.0f, FontStyle.Bold, GraphicsUnit.Point, System.Convert.ToByte(0));
            Options_AlwaysOnTop_Check.ForeColor = Color.White;
            Options_AlwaysOnTop_Check.Location = new Point(12, 155);
            Options_AlwaysOnTop_Check.Name = "Options_AlwaysOnTop_Check";
            Options_AlwaysOnTop_Check.Size = new Size(50, 35);
            Options_AlwaysOnTop_Check.TabIndex = 44;
            Options_AlwaysOnTop_Check.TextAlign = ContentAlignment.MiddleCenter;
            Options_AlwaysOnTop_Check.UseVisualStyleBackColor = false;
            Options_AlwaysOnTop_Check.CheckedChanged += new EventHandler(Options_AlwaysOnTop_Check_CheckedChanged);
            Options_AlwaysOnTop_Check.Paint += new PaintEventHandler(Options_AlwaysOnTop_Check_Paint);
            // 
            // Options_AlwaysOnTop_Text
            // 
            Options_AlwaysOnTop_Text.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            Options_AlwaysOnTop_Text.AutoSize = true;
            Options_AlwaysOnTop_Text.BackColor = Color.Transparent;
            Options_AlwaysOnTop_Text.Cursor = Cursors.Hand;
            Options_AlwaysOnTop_Text.Font = new Font("Arial", 10.0f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            Options_AlwaysOnTop_Text.Location = new Point(68, 162);
            Options_AlwaysOnTop_Text.Name = "Options_AlwaysOnTop_Text";
            Options_AlwaysOnTop_Text.Size = new Size(99, 19);
            Options_AlwaysOnTop_Text.TabIndex = 45;
            Options_AlwaysOnTop_Text.Text = "Show on top";
            // 
            // Options_UpDown
            // 
            Options_UpDown.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            Options_UpDown.BackColor = Color.Transparent;
            Options_UpDown.BackgroundImageLayout = ImageLayout.Stretch;
            Options_UpDown.Cursor = Cursors.Hand;
            Options_UpDown.Location = new Point(580, 156);
            Options_UpDown.Name = "Options_UpDown";
            Options_UpDown.Size = new Size(36, 36);
            Options_UpDown.TabIndex = 46;
            Options_UpDown.TabStop = false;
            Options_UpDown.Click += new EventHandler(Options_UpDown_Click);
            // 
            // Options_Folders_OFF
            // 
            Options_Folders_OFF.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            Options_Folders_OFF.AutoSize = true;
            Options_Folders_OFF.Enabled = false;
            Options_Folders_OFF.Font = new Font("Arial", 5.0f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            Options_Folders_OFF.Location = new Point(557, 178);
            Options_Folders_OFF.Name = "Options_Folders_OFF";
            Options_Folders_OFF.Size = new Size(24, 12);
            Options_Folders_OFF.TabIndex = 114;
            Options_Folders_OFF.Text = "OFF";
            Options_Folders_OFF.Visible = false;
            // 
            // Options_Folders_ON
            // 
            Options_Folders_ON.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            Options_Folders_ON.AutoSize = true;
            Options_Folders_ON.Enabled = false;
            Options_Folders_ON.Font = new Font("Arial", 5.0f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            Options_Folders_ON.Location = new Point(557, 152);
            Options_Folders_ON.Name = "Options_Folders_ON";
            Options_Folders_ON.Size = new Size(19, 12);
            Options_Folders_ON.TabIndex = 113;
            Options_Folders_ON.Text = "ON";
            Options_Folders_ON.Visible = false;
            // 
            // ProtectWindowsSearch
            // 
            ProtectWindowsSearch.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            ProtectWindowsSearch.AutoSize = true;
            ProtectWindowsSearch.BackColor = Color.Transparent;
            ProtectWindowsSearch.BackgroundImageLayout = ImageLayout.None;
            ProtectWindowsSearch.Cursor = Cursors.Hand;
            ProtectWindowsSearch.Font = new Font("Arial", 5.0f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            ProtectWindowsSearch.ForeColor = Color.Black;
            ProtectWindowsSearch.ImageAlign = ContentAlignment.MiddleLeft;
            ProtectWindowsSearch.Location = new Point(410, 181);
            ProtectWindowsSearch.Name = "ProtectWindowsSearch";
            ProtectWindowsSearch.Size = new Size(129, 17);
            ProtectWindowsSearch.TabIndex = 115;
            ProtectWindowsSearch.Text = "Protect Windows Search";
            ProtectWindowsSearch.TextAlign = ContentAlignment.MiddleCenter;
            ProtectWindowsSearch.UseVisualStyleBackColor = false;
            ProtectWindowsSearch.Visible = false;
            // 
            // ProtectVMware
            // 
            ProtectVMware.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            ProtectVMware.AutoSize = true;
            ProtectVMware.BackColor = Color.Transparent;
            ProtectVMware.BackgroundImageLayout = ImageLayout.None;
            ProtectVMware.Cursor = Cursors.Hand;
            ProtectVMware.Font = new Font("Arial", 5.0f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            ProtectVMware.ForeColor = Color.Black;
            ProtectVMware.ImageAlign = ContentAlignment.MiddleLeft;
            ProtectVMware.Location = new Point(410, 142);
            ProtectVMware.Name = "ProtectVMware";
            ProtectVMware.Size = new Size(92, 17);
            ProtectVMware.TabIndex = 116;
            ProtectVMware.Text = "Protect VMware";
            ProtectVMware.TextAlign = ContentAlignment.MiddleCenter;
            ProtectVMware.UseVisualStyleBackColor = false;
            ProtectVMware.Visible = false;
            // 
            // ProtectVirtualBox
            // 
            ProtectVirtualBox.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            ProtectVirtualBox.AutoSize = true;
            ProtectVirtualBox.BackColor = Color.Transparent;
            ProtectVirtualBox.BackgroundImageLayout = ImageLayout.None;
            ProtectVirtualBox.Cursor = Cursors.Hand;
            ProtectVirtualBox.Font = new Font("Arial", 5.0f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            ProtectVirtualBox.ForeColor = Color.Black;
            ProtectVirtualBox.ImageAlign = ContentAlignment.MiddleLeft;
            ProtectVirtualBox.Location = new Point(302, 181);
            ProtectVirtualBox.Name = "ProtectVirtualBox";
            ProtectVirtualBox.Size = new Size(102, 17);
            ProtectVirtualBox.TabIndex = 117;
            ProtectVirtualBox.Text = "Protect VirtualBox";
            ProtectVirtualBox.TextAlign = ContentAlignment.MiddleCenter;
            ProtectVirtualBox.UseVisualStyleBackColor = false;
            ProtectVirtualBox.Visible = false;
            // 
            // ProtectSysprep
            // 
            ProtectSysprep.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            ProtectSysprep.AutoSize = true;
            ProtectSysprep.BackColor = Color.Transparent;
            ProtectSysprep.BackgroundImageLayout = ImageLayout.None;
            ProtectSysprep.Cursor = Cursors.Hand;
            ProtectSysprep.Font = new Font("Arial", 5.0f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            ProtectSysprep.ForeColor = Color.Black;
            ProtectSysprep.ImageAlign = ContentAlignment.MiddleLeft;
            ProtectSysprep.Location = new Point(302, 161);
            ProtectSysprep.Name = "ProtectSysprep";
            ProtectSysprep.Size = new Size(95, 17);
            ProtectSysprep.TabIndex = 118;
            ProtectSysprep.Text = "Protect Sysprep";
            ProtectSysprep.TextAlign = ContentAlignment.MiddleCenter;
            ProtectSysprep.UseVisualStyleBackColor = false;
            ProtectSysprep.Visible = false;
            // 
            // ProtectWindowsActivationGUI
            // 
            ProtectWindowsActivationGUI.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            ProtectWindowsActivationGUI.AutoSize = true;
            ProtectWindowsActivationGUI.BackColor = Color.Transparent;
            ProtectWindowsActivationGUI.BackgroundImageLayout = ImageLayout.None;
            ProtectWindowsActivationGUI.Cursor = Cursors.Hand;
            ProtectWindowsActivationGUI.Font = new Font("Arial", 5.0f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            ProtectWindowsActivationGUI.ForeColor = Color.Black;
            ProtectWindowsActivationGUI.ImageAlign = ContentAlignment.MiddleLeft;
            ProtectWindowsActivationGUI.Location = new Point(410, 161);
            ProtectWindowsActivationGUI.Name = "ProtectWindowsActivationGUI";
            ProtectWindowsActivationGUI.Size = new Size(162, 17);
            ProtectWindowsActivationGUI.TabIndex = 119;
            ProtectWindowsActivationGUI.Text = "Protect Windows Activation GUI";
            ProtectWindowsActivationGUI.TextAlign = ContentAlignment.MiddleCenter;
            ProtectWindowsActivationGUI.UseVisualStyleBackColor = false;
            ProtectWindowsActivationGUI.Visible = false;
            // 
            // ProtectImportantFiles
            // 
            ProtectImportantFiles.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            ProtectImportantFiles.AutoSize = true;
            ProtectImportantFiles.BackColor = Color.Transparent;
            ProtectImportantFiles.BackgroundImageLayout = ImageLayout.None;
            ProtectImportantFiles.Cursor = Cursors.Hand;
            ProtectImportantFiles.Font = new Font("Arial", 5.0f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            ProtectImportantFiles.ForeColor = Color.Black;
            ProtectImportantFiles.ImageAlign = ContentAlignment.MiddleLeft;
            ProtectImportantFiles.Location = new Point(173, 161);
            ProtectImportantFiles.Name = "ProtectImportantFiles";
            ProtectImportantFiles.Size = new Size(123, 17);
            ProtectImportantFiles.TabIndex = 120;
            ProtectImportantFiles.Text = "Protect Important Files";
            ProtectImportantFiles.TextAlign = ContentAlignment.MiddleCenter;
            ProtectImportantFiles.UseVisualStyleBackColor = false;
            ProtectImportantFiles.Visible = false;
            // 
            // ProtectMSOffice
            // 
            ProtectMSOffice.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            ProtectMSOffice.AutoSize = true;
            ProtectMSOffice.BackColor = Color.Transparent;
            ProtectMSOffice.BackgroundImageLayout = ImageLayout.None;
            ProtectMSOffice.Cursor = Cursors.Hand;
            ProtectMSOffice.Font = new Font("Arial", 5.0f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            ProtectMSOffice.ForeColor = Color.Black;
            ProtectMSOffice.ImageAlign = ContentAlignment.MiddleLeft;
            ProtectMSOffice.Location = new Point(301, 142);
            ProtectMSOffice.Name = "ProtectMSOffice";
            ProtectMSOffice.Size = new Size(103, 17);
            ProtectMSOffice.TabIndex = 121;
            ProtectMSOffice.Text = "Protect MS Office";
            ProtectMSOffice.TextAlign = ContentAlignment.MiddleCenter;
            ProtectMSOffice.UseVisualStyleBackColor = false;
            ProtectMSOffice.Visible = false;
            // 
            // ProtectMetroUIApps
            // 
            ProtectMetroUIApps.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            ProtectMetroUIApps.AutoSize = true;
            ProtectMetroUIApps.BackColor = Color.Transparent;
            ProtectMetroUIApps.BackgroundImageLayout = ImageLayout.None;
            ProtectMetroUIApps.Cursor = Cursors.Hand;
            ProtectMetroUIApps.Font = new Font("Arial", 5.0f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            ProtectMetroUIApps.ForeColor = Color.Black;
            ProtectMetroUIApps.ImageAlign = ContentAlignment.MiddleLeft;
            ProtectMetroUIApps.Location = new Point(173, 181);
            ProtectMetroUIApps.Name = "ProtectMetroUIApps";
            ProtectMetroUIApps.Size = new Size(117, 17);
            ProtectMetroUIApps.TabIndex = 122;
            ProtectMetroUIApps.Text = "Protect MetroUI Apps";
            ProtectMetroUIApps.TextAlign = ContentAlignment.MiddleCenter;
            ProtectMetroUIApps.UseVisualStyleBackColor = false;
            ProtectMetroUIApps.Visible = false;
            // 
            // ActivateThemeSupport
            // 
            ActivateThemeSupport.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            ActivateThemeSupport.AutoSize = true;
            ActivateThemeSupport.BackColor = Color.Transparent;
            ActivateThemeSupport.BackgroundImageLayout = ImageLayout.None;
            ActivateThemeSupport.Cursor = Cursors.Hand;
            ActivateThemeSupport.Font = new Font("Arial", 5.0f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            ActivateThemeSupport.ForeColor = Color.Black;
            ActivateThemeSupport.ImageAlign = ContentAlignment.MiddleLeft;
            ActivateThemeSupport.Location = new Point(12, 58);
            ActivateThemeSupport.Name = "ActivateThemeSupport";
            ActivateThemeSupport.Size = new Size(128, 17);
            ActivateThemeSupport.TabIndex = 135;
            ActivateThemeSupport.Text = "Activate Theme Support";
            ActivateThemeSupport.TextAlign = ContentAlignment.MiddleCenter;
            ActivateThemeSupport.UseVisualStyleBackColor = false;
            ActivateThemeSupport.Visible = false;
            // 
            // ActivateBootMount
            // 
            ActivateBootMount.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            ActivateBootMount.AutoSize = true;
            ActivateBootMount.BackColor = Color.Transparent;
            ActivateBootMount.BackgroundImageLayout = ImageLayout.None;
            ActivateBootMount.Cursor = Cursors.Hand;
            ActivateBootMount.Font = new Font("Arial", 5.0f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            ActivateBootMount.ForeColor = Color.Black;
            ActivateBootMount.ImageAlign = ContentAlignment.MiddleLeft;
            ActivateBootMount.Location = new Point(12, 35);
            ActivateBootMount.Name = "ActivateBootMount";
            ActivateBootMount.Size = new Size(112, 17);
            ActivateBootMount.TabIndex = 136;
            ActivateBootMount.Text = "Activate Boot Mount";
            ActivateBootMount.TextAlign = ContentAlignment.MiddleCenter;
            ActivateBootMount.UseVisualStyleBackColor = false;
            ActivateBootMount.Visible = false;
            // 
            // ActivateDesktopContextMenu
            // 
            ActivateDesktopContextMenu.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            ActivateDesktopContextMenu.AutoSize = true;
            ActivateDesktopContextMenu.BackColor = Color.Transparent;
            ActivateDesktopContextMenu.BackgroundImageLayout = ImageLayout.None;
            ActivateDesktopContextMenu.Cursor = Cursors.Hand;
            ActivateDesktopContextMenu.Font = new Font("Arial", 5.0f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            ActivateDesktopContextMenu.ForeColor = Color.Black;
            ActivateDesktopContextMenu.ImageAlign = ContentAlignment.MiddleLeft;
            ActivateDesktopContextMenu.Location = new Point(12, 12);
            ActivateDesktopContextMenu.Name = "ActivateDesktopContextMenu";
            ActivateDesktopContextMenu.Size = new Size(161, 17);
            ActivateDesktopContextMenu.TabIndex = 137;
            ActivateDesktopContextMenu.Text = "Activate Desktop Context Menu";
            ActivateDesktopContextMenu.TextAlign = ContentAlignment.MiddleCenter;
            ActivateDesktopContextMenu.UseVisualStyleBackColor = false;
            ActivateDesktopContextMenu.Visible = false;
            // 
            // Removed_SnippingTool
            // 
            Removed_SnippingTool.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            Removed_SnippingTool.AutoSize = true;
            Removed_SnippingTool.BackColor = Color.Transparent;
            Removed_SnippingTool.BackgroundImageLayout = ImageLayout.None;
            Removed_SnippingTool.Cursor = Cursors.Hand;
            Removed_SnippingTool.Font = new Font("Arial", 5.0f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            Removed_SnippingTool.ForeColor = Color.Black;
            Removed_SnippingTool.ImageAlign = ContentAlignment.MiddleLeft;
            Removed_SnippingTool.Location = new Point(450, 12);
            Removed_SnippingTool.Name = "Removed_SnippingTool";
            Removed_SnippingTool.Size = new Size(122, 17);
            Removed_SnippingTool.TabIndex = 138;
            Removed_SnippingTool.Text = "Removed SnippingTool";
            Removed_SnippingTool.TextAlign = ContentAlignment.MiddleCenter;
            Removed_SnippingTool.UseVisualStyleBackColor = false;
            Removed_SnippingTool.Visible = false;
            // 
            // ActivateVariousCustomizations
            // 
            ActivateVariousCustomizations.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            ActivateVariousCustomizations.AutoSize = true;
            ActivateVariousCustomizations.BackColor = Color.Transparent;
            ActivateVariousCustomizations.BackgroundImageLayout = ImageLayout.None;
            ActivateVariousCustomizations.Cursor = Cursors.Hand;
            ActivateVariousCustomizations.Font = new Font("Arial", 5.0f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            ActivateVariousCustomizations.ForeColor = Color.Black;
            ActivateVariousCustomizations.ImageAlign = ContentAlignment.MiddleLeft;
            ActivateVariousCustomizations.Location = new Point(12, 81);
            ActivateVariousCustomizations.Name = "ActivateVariousCustomizations";
            ActivateVariousCustomizations.Size = new Size(162, 17);
            ActivateVariousCustomizations.TabIndex = 139;
            ActivateVariousCustomizations.Text = "Activate Various Customizations";
            ActivateVariousCustomizations.TextAlign = ContentAlignment.MiddleCenter;
            ActivateVariousCustomizations.UseVisualStyleBackColor = false;
            ActivateVariousCustomizations.Visible = false;
            // 
            // Features_Cleanup_Text
            // 
            Features_Cleanup_Text.Location = new Point(578, 4);
            Features_Cleanup_Text.Name = "Features_Cleanup_Text";
            Features_Cleanup_Text.Size = new Size(38, 27);
            Features_Cleanup_Text.TabIndex = 140;
            Features_Cleanup_Text.Visible = false;
            // 
            // ProtectWindowsFeaturesandNetFramework
            // 
            ProtectWindowsFeaturesandNetFramework.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            ProtectWindowsFeaturesandNetFramework.AutoSize = true;
            ProtectWindowsFeaturesandNetFramework.BackColor = Color.Transparent;
            ProtectWindowsFeaturesandNetFramework.BackgroundImageLayout = ImageLayout.None;
            ProtectWindowsFeaturesandNetFramework.Checked = true;
            ProtectWindowsFeaturesandNetFramework.CheckState = CheckState.Checked;
            ProtectWindowsFeaturesandNetFramework.Cursor = Cursors.Hand;
            ProtectWindowsFeaturesandNetFramework.Font = new Font("Arial", 5.0f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            ProtectWindowsFeaturesandNetFramework.ForeColor = Color.Black;
            ProtectWindowsFeaturesandNetFramework.ImageAlign = ContentAlignment.MiddleLeft;
            ProtectWindowsFeaturesandNetFramework.Location = new Point(410, 90);
            ProtectWindowsFeaturesandNetFramework.Name = "ProtectWindowsFeaturesandNetFramework";
            ProtectWindowsFeaturesandNetFramework.Size = new Size(222, 17);
            ProtectWindowsFeaturesandNetFramework.TabIndex = 141;
            ProtectWindowsFeaturesandNetFramework.Text = "Protect Windows Features and Net Framework";
            ProtectWindowsFeaturesandNetFramework.TextAlign = ContentAlignment.MiddleCenter;
            ProtectWindowsFeaturesandNetFramework.UseVisualStyleBackColor = false;
            ProtectWindowsFeaturesandNetFramework.Visible = false;
            // 
            // Removed_StickyNotes
            // 
            Removed_StickyNotes.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            Removed_StickyNotes.AutoSize = true;
            Removed_StickyNotes.BackColor = Color.Transparent;
            Removed_StickyNotes.BackgroundImageLayout = ImageLayout.None;
            Removed_StickyNotes.Cursor = Cursors.Hand;
            Removed_StickyNotes.Font = new Font("Arial", 5.0f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            Removed_StickyNotes.ForeColor = Color.Black;
            Removed_StickyNotes.ImageAlign = ContentAlignment.MiddleLeft;
            Removed_StickyNotes.Location = new Point(450, 35);
            Removed_StickyNotes.Name = "Removed_StickyNotes";
            Removed_StickyNotes.Size = new Size(123, 17);
            Removed_StickyNotes.TabIndex = 142;
            Removed_StickyNotes.Text = "Removed StickyNotes";
            Removed_StickyNotes.TextAlign = ContentAlignment.MiddleCenter;
            Removed_StickyNotes.UseVisualStyleBackColor = false;
            Removed_StickyNotes.Visible = false;
            // 
            // Speed
            // 
            Speed.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            Speed.AutoSize = true;
            Speed.BackColor = Color.Transparent;
            Speed.Location = new Point(190, 162);
            Speed.Name = "Speed";
            Speed.Size = new Size(50, 19);
            Speed.TabIndex = 143;
            Speed.Text = "Speed";
            // 
            // Speed_Default
            // 
            Speed_Default.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            Speed_Default.AutoSize = true;
            Speed_Default.BackColor = Color.Transparent;
            Speed_Default.Cursor = Cursors.Hand;
            Speed_Default.Location = new Point(250, 160);
            Speed_Default.Name = "Speed_Default";
            Speed_Default.Size = new Size(78, 23);
            Speed_Default.TabIndex = 144;
            Speed_Default.Text = "Default";
            Speed_Default.UseVisualStyleBackColor = false;
            Speed_Default.MouseEnter += new EventHandler(Speed_Default_MouseEnter);
            // 
            // Speed_Good
            // 
            Speed_Good.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            Speed_Good.AutoSize = true;
            Speed_Good.BackColor = Color.Transparent;
            Speed_Good.Cursor = Cursors.Hand;
            Speed_Good.Location = new Point(335, 160);
            Speed_Good.Name = "Speed_Good";
            Speed_Good.Size = new Size(62, 23);
            Speed_Good.TabIndex = 145;
            Speed_Good.Text = "Good";
            Speed_Good.UseVisualStyleBackColor = false;
            Speed_Good.MouseEnter += new EventHandler(Speed_Good_MouseEnter);
            // 
            // Speed_Optimal
            // 
            Speed_Optimal.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            Speed_Optimal.AutoSize = true;
            Speed_Optimal.BackColor = Color.Transparent;
            Speed_Optimal.Cursor = Cursors.Hand;
            Speed_Optimal.Location = new Point(405, 160);
            Speed_Optimal.Name = "Speed_Optimal";
            Speed_Optimal.Size = new Size(80, 23);
            Speed_Optimal.TabIndex = 146;
            Speed_Optimal.Text = "Optimal";
            Speed_Optimal.UseVisualStyleBackColor = false;
            Speed_Optimal.MouseEnter += new EventHandler(Speed_Optimal_MouseEnter);
            // 
            // DEBUG
            // 
            DEBUG.AutoSize = true;
            DEBUG.Location = new Point(450, 58);
            DEBUG.Name = "DEBUG";
            DEBUG.Size = new Size(76, 23);
            DEBUG.TabIndex = 147;
            DEBUG.Text = "DEBUG";
            DEBUG.Visible = false;
            // 
            // Form_Remover_Apply
            // 
            AutoScaleDimensions = new SizeF(9.0f, 19.0f);
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImageLayout = ImageLayout.None;
            ClientSize = new Size(628, 199);
            Controls.Add(DEBUG);
            Controls.Add(Speed_Optimal);
            Controls.Add(Speed_Good);
            Controls.Add(Speed_Default);
            Controls.Add(Speed);
            Controls.Add(Removed_StickyNotes);
            Controls.Add(ProtectWindowsFeaturesandNetFramework);
            Controls.Add(Features_Cleanup_Text);
            Controls.Add(ActivateVariousCustomizations);
            Controls.Add(Removed_SnippingTool);
            Controls.Add(ActivateDesktopContextMenu);
            Controls.Add(ActivateBootMount);
            Controls.Add(ActivateThemeSupport);
            Controls.Add(ProtectMetroUIApps);
            Controls.Add(ProtectMSOffice);
            Controls.Add(ProtectImportantFiles);
            Controls.Add(ProtectWindowsActivationGUI);
            Controls.Add(ProtectSysprep);
            Controls.Add(ProtectVirtualBox);
            Controls.Add(ProtectVMware);
            Controls.Add(ProtectWindowsSearch);
            Controls.Add(Options_Folders_OFF);
            Controls.Add(Options_Folders_ON);
            Controls.Add(Options_UpDown);
            Controls.Add(Options_AlwaysOnTop_Text);
            Controls.Add(Options_AlwaysOnTop_Check);
            Controls.Add(Form_Color_Blue);
            Controls.Add(Form_Color_Green);
            Controls.Add(Form_Color_Red);
            Controls.Add(Updates_Download_Progress);
            Controls.Add(Remover_Apply_Text_Number);
            Controls.Add(Remover_Apply_Text);
            DoubleBuffered = true;
            Font = new Font("Arial", 10.0f, FontStyle.Regular, GraphicsUnit.Point, System.Convert.ToByte(0));
            FormBorderStyle = FormBorderStyle.Fixed3D;
            Margin = new Padding(4);
            MaximizeBox = false;
            MaximumSize = new Size(650, 250);
            MinimumSize = new Size(650, 150);
            Name = "Form_Remover_Apply";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "WinReducer 8.1";
            FormClosing += new FormClosingEventHandler(Form_Remover_Apply_FormClosing);
            Load += new EventHandler(Form_Remover_Apply_Load);
            ((System.ComponentModel.ISupportInitialize)Options_UpDown).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
