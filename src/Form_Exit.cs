/*
 * Shows a yes/no exit prompt whose texts, images, colours and font come from settings files, and
 * on yes runs a cleanup before closing. On load, Variables reads paths and flags from BelraTro.xml
 * and the theme's Theme.xml into fields and hidden labels, then Language and Theme apply them, and
 * Theme calls LauncherText, which reads those values back. Yes hides the prompt and starts a
 * BackgroundWorker that deletes working files, unloads registry hives and unmounts images through
 * cmd.exe while advancing the progress bar; its completion handler then blanks parts of
 * BelraTro.xml. Each button leaves an empty "Yes" or "No" marker file, and the closing handler
 * fades the window only when a Yes marker exists.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml;
using System.ComponentModel;
using System.Threading;

namespace BelraTro
{
    public class Form_Exit : Form
    {
        /// <summary>
        /// Filled by Variables and read by every later handler; a field left null becomes empty
        /// text when concatenated into a path, so paths built from it lose their folder part.
        /// </summary>
        private string BGW, Error_Code, Folder_Apps, Folder_Languages, Folder_Themes, Folder_Mount, File_Font, File_Language, File_Theme, Lifetime_VIP;
        /// <summary>
        /// Set to 13 by the worker, matching its 13 ReportProgress calls; the progress handler uses
        /// it both as the step and as the square root of the maximum.
        /// </summary>
        private int totalCompo;

        private Label Exit_Text;
        private Button Exit_Yes;
        private Button Exit_No;
        private PictureBox Exit_Logo;
        /// <summary>
        /// Never shown; these three labels only carry the theme's red, green and blue values as
        /// text from Variables to LauncherText, which parses them.
        /// </summary>
        private Label Form_Color_Blue;
        private Label Form_Color_Green;
        private Label Form_Color_Red;
        /// <summary>
        /// Hidden by the designer and shown only while the cleanup worker runs, in the space left
        /// by the hidden prompt and buttons.
        /// </summary>
        private ProgressBar Updates_Download_Progress;
        /// <summary>
        /// DoWork runs off the UI thread and touches no controls; ProgressChanged and
        /// RunWorkerCompleted run back on the UI thread, so only they update the form.
        /// </summary>
        private BackgroundWorker bGW_Exit;
        private Container components = null;

        // Exit Form.
        public Form_Exit()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Exit_Text = new Label();
            this.Exit_Yes = new Button();
            this.Exit_No = new Button();
            this.Exit_Logo = new PictureBox();
            this.Form_Color_Blue = new Label();
            this.Form_Color_Green = new Label();
            this.Form_Color_Red = new Label();
            this.Updates_Download_Progress = new ProgressBar();
            this.bGW_Exit = new BackgroundWorker();
            ((ISupportInitialize)(this.Exit_Logo)).BeginInit();
            this.SuspendLayout();
            // 
            // Exit_Text
            // 
            this.Exit_Text.BackColor = Color.Transparent;
            this.Exit_Text.Font = new Font("Arial", 18F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.Exit_Text.ForeColor = Color.Black;
            this.Exit_Text.Location = new Point(7, 147);
            this.Exit_Text.Name = "Exit_Text";
            this.Exit_Text.Size = new Size(616, 62);
            this.Exit_Text.TabIndex = 0;
            this.Exit_Text.Text = "Are you sure you want to exit ?";
            this.Exit_Text.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Exit_Yes
            // 
            this.Exit_Yes.BackColor = Color.Transparent;
            this.Exit_Yes.BackgroundImageLayout = ImageLayout.Stretch;
            this.Exit_Yes.Cursor = Cursors.Hand;
            this.Exit_Yes.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.Exit_Yes.FlatAppearance.MouseOverBackColor = Color.LightSkyBlue;
            this.Exit_Yes.FlatStyle = FlatStyle.Flat;
            this.Exit_Yes.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.Exit_Yes.ForeColor = Color.Black;
            this.Exit_Yes.Location = new Point(151, 219);
            this.Exit_Yes.Name = "Exit_Yes";
            this.Exit_Yes.Size = new Size(100, 100);
            this.Exit_Yes.TabIndex = 2;
            this.Exit_Yes.Text = "YES";
            this.Exit_Yes.UseVisualStyleBackColor = false;
            this.Exit_Yes.Click += new EventHandler(this.Exit_Yes_Click);
            // 
            // Exit_No
            // 
            this.Exit_No.BackColor = Color.Transparent;
            this.Exit_No.BackgroundImageLayout = ImageLayout.Stretch;
            this.Exit_No.Cursor = Cursors.Hand;
            this.Exit_No.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.Exit_No.FlatAppearance.MouseOverBackColor = Color.LightSkyBlue;
            this.Exit_No.FlatStyle = FlatStyle.Flat;
            this.Exit_No.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.Exit_No.ForeColor = Color.Black;
            this.Exit_No.Location = new Point(386, 219);
            this.Exit_No.Name = "Exit_No";
            this.Exit_No.Size = new Size(100, 100);
            this.Exit_No.TabIndex = 3;
            this.Exit_No.Text = "NO";
            this.Exit_No.UseVisualStyleBackColor = false;
            this.Exit_No.Click += new EventHandler(this.Exit_No_Click);
            // 
            // Exit_Logo
            // 
            this.Exit_Logo.BackColor = Color.Transparent;
            this.Exit_Logo.BackgroundImageLayout = ImageLayout.Stretch;
            this.Exit_Logo.Location = new Point(255, 12);
            this.Exit_Logo.Name = "Exit_Logo";
            this.Exit_Logo.Size = new Size(130, 130);
            this.Exit_Logo.TabIndex = 4;
            this.Exit_Logo.TabStop = false;
            // 
            // Form_Color_Blue
            // 
            this.Form_Color_Blue.AutoSize = true;
            this.Form_Color_Blue.Enabled = false;
            this.Form_Color_Blue.Font = new Font("Arial", 5F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Form_Color_Blue.ForeColor = Color.White;
            this.Form_Color_Blue.Location = new Point(603, 31);
            this.Form_Color_Blue.Name = "Form_Color_Blue";
            this.Form_Color_Blue.Size = new Size(23, 12);
            this.Form_Color_Blue.TabIndex = 27;
            this.Form_Color_Blue.Text = "0";
            this.Form_Color_Blue.Visible = false;
            // 
            // Form_Color_Green
            // 
            this.Form_Color_Green.AutoSize = true;
            this.Form_Color_Green.Enabled = false;
            this.Form_Color_Green.Font = new Font("Arial", 5F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Form_Color_Green.ForeColor = Color.White;
            this.Form_Color_Green.Location = new Point(597, 20);
            this.Form_Color_Green.Name = "Form_Color_Green";
            this.Form_Color_Green.Size = new Size(30, 12);
            this.Form_Color_Green.TabIndex = 26;
            this.Form_Color_Green.Text = "0";
            this.Form_Color_Green.Visible = false;
            // 
            // Form_Color_Red
            // 
            this.Form_Color_Red.AutoSize = true;
            this.Form_Color_Red.Enabled = false;
            this.Form_Color_Red.Font = new Font("Arial", 5F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Form_Color_Red.ForeColor = Color.White;
            this.Form_Color_Red.Location = new Point(606, 9);
            this.Form_Color_Red.Name = "Form_Color_Red";
            this.Form_Color_Red.Size = new Size(22, 12);
            this.Form_Color_Red.TabIndex = 25;
            this.Form_Color_Red.Text = "0";
            this.Form_Color_Red.Visible = false;
            // 
            // Updates_Download_Progress
            // 
            this.Updates_Download_Progress.ForeColor = Color.Gold;
            this.Updates_Download_Progress.Location = new Point(29, 216);
            this.Updates_Download_Progress.MarqueeAnimationSpeed = 25;
            this.Updates_Download_Progress.Name = "Updates_Download_Progress";
            this.Updates_Download_Progress.Size = new Size(570, 23);
            this.Updates_Download_Progress.Style = ProgressBarStyle.Continuous;
            this.Updates_Download_Progress.TabIndex = 101;
            this.Updates_Download_Progress.Visible = false;
            // 
            // bGW_Exit
            // 
            this.bGW_Exit.WorkerReportsProgress = true;
            this.bGW_Exit.DoWork += new DoWorkEventHandler(this.bGW_Exit_DoWork);
            this.bGW_Exit.ProgressChanged += new ProgressChangedEventHandler(this.bGW_Exit_ProgressChanged);
            this.bGW_Exit.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bGW_Exit_RunWorkerCompleted);
            // 
            // Form_Exit
            // 
            this.AutoScaleDimensions = new SizeF(9F, 19F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImageLayout = ImageLayout.None;
            this.ClientSize = new Size(628, 334);
            this.ControlBox = false;
            this.Controls.Add(this.Form_Color_Blue);
            this.Controls.Add(this.Form_Color_Green);
            this.Controls.Add(this.Form_Color_Red);
            this.Controls.Add(this.Exit_Logo);
            this.Controls.Add(this.Exit_No);
            this.Controls.Add(this.Exit_Yes);
            this.Controls.Add(this.Exit_Text);
            this.Controls.Add(this.Updates_Download_Progress);
            this.DoubleBuffered = true;
            this.Font = new Font("Arial", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(650, 385);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(650, 385);
            this.Name = "Form_Exit";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "WinReducer 8.1";
            this.FormClosing += new FormClosingEventHandler(this.Form_Exit_FormClosing);
            this.Load += new EventHandler(this.Form_Exit_Load);
            ((ISupportInitialize)(this.Exit_Logo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        // Exit Form Load Event
        private void Form_Exit_Load(object sender, EventArgs e)
        {
            // Order matters: Variables fills the paths and VIP flag the next two calls read, and
            // Theme runs after Language so that LauncherText can blank or realign the button texts
            // Language has just set.
            Variables();
            Language();
            Theme();
        }

        // WinReducer8 Settings
        private void Variables()
        {
            // Each loop keeps the last matching element. If BelraTro.xml is missing, every
            // path stays null and the later File.Exists checks fail.
            XmlNodeList xnl_Node = null;
            XmlDocument xml_Reader = null;
            if(File.Exists("BelraTro.xml"))
            {
                xml_Reader = new XmlDocument();
                xml_Reader.Load("BelraTro.xml");

                // Folder_Languages
                xnl_Node = xml_Reader.GetElementsByTagName("Languages");
                for (int i11 = 0; i11 < xnl_Node.Count; ++i11)
                {
                    Folder_Languages = "" + xnl_Node.Item(i11).InnerText + "";
                }
                // Folder_Apps
                xnl_Node = xml_Reader.GetElementsByTagName("Software");
                for (int i11 = 0; i11 < xnl_Node.Count; ++i11)
                {
                    Folder_Apps = "" + xnl_Node.Item(i11).InnerText + "";
                }
                // Folder_Themes
                xnl_Node = xml_Reader.GetElementsByTagName("Themes");
                for (int i11 = 0; i11 < xnl_Node.Count; ++i11)
                {
                    Folder_Themes = "" + xnl_Node.Item(i11).InnerText + "";
                }
                // Folder_Mount
                xnl_Node = xml_Reader.GetElementsByTagName("Mount");
                for (int i11 = 0; i11 < xnl_Node.Count; ++i11)
                {
                    Folder_Mount = "" + xnl_Node.Item(i11).InnerText + "";
                }
                // File_Language
                xnl_Node = xml_Reader.GetElementsByTagName("Language");
                for (int i11 = 0; i11 < xnl_Node.Count; ++i11)
                {
                    // A name is taken only if its file exists; for example Languages "Lang" and
                    // Language "English" give "Lang\English.xml", and a missing file leaves any
                    // earlier value in place.
                    if (xnl_Node.Item(i11).InnerText != "" && File.Exists("" + Folder_Languages + "\\" + xnl_Node.Item(i11).InnerText + ".xml"))
                    {
                        File_Language = "" + Folder_Languages + "\\" + xnl_Node.Item(i11).InnerText + ".xml";
                    }
                }
                // File_Theme
                xnl_Node = xml_Reader.GetElementsByTagName("Theme");
                for (int i11 = 0; i11 < xnl_Node.Count; ++i11)
                {
                    // The theme is a folder, not a file: Themes "Themes" and Theme "Dark" give
                    // "Themes\Dark", which the later code reads Theme.xml and images from.
                    if (xnl_Node.Item(i11).InnerText != "" && Directory.Exists("" + Folder_Themes + "\\" + xnl_Node.Item(i11).InnerText + ""))
                    {
                        File_Theme = "" + Folder_Themes + "\\" + xnl_Node.Item(i11).InnerText + "";
                    }
                }

                // VIP Version.
                xnl_Node = xml_Reader.GetElementsByTagName("LifetimeVIP");
                for (int i11 = 0; i11 < xnl_Node.Count; ++i11)
                {
                    string vip = xnl_Node.Item(i11).InnerText;
                    // Only the exact text "true" gives "1"; any other text gives "0", and with no
                    // LifetimeVIP element the field stays null.
                    if (vip == "true")
                    { Lifetime_VIP = "1"; }
                    else
                    { Lifetime_VIP = "0"; }
                }

            }
            // Load Theme_File Settings
            if (File.Exists("" + File_Theme + "\\Theme.xml"))
            {
                XmlDocument themeXml = new XmlDocument();
                themeXml.Load("" + File_Theme + "\\Theme.xml");
                XmlNodeList themeNodes;

                // File_Font
                themeNodes = themeXml.GetElementsByTagName("Font");
                for (int index = 0; index < themeNodes.Count; ++index)
                {
                    // The Font element's first attribute, whatever its name, is the font family;
                    // an empty value keeps any family set by an earlier Font element.
                    if (themeNodes.Item(index).Attributes.Item(0).InnerText != "")
                    { File_Font = "" + themeNodes.Item(index).Attributes.Item(0).InnerText + ""; }
                }
                // Form Colors
                themeNodes = themeXml.GetElementsByTagName("Color");
                for (int index = 0; index < themeNodes.Count; ++index)
                {
                    // The three colour channels are taken by attribute position, not by name, so
                    // the first three attributes of Color must be red, green and blue in that
                    // order.
                    Form_Color_Red.Text = "" + themeNodes.Item(index).Attributes.Item(0).InnerText + "";
                    Form_Color_Green.Text = "" + themeNodes.Item(index).Attributes.Item(1).InnerText + "";
                    Form_Color_Blue.Text = "" + themeNodes.Item(index).Attributes.Item(2).InnerText + "";
                }
            }
        }

        // Language Settings
        private void Language()
        {
            if (File.Exists("" + File_Language + ""))
            {
                XmlDocument xml_File_Reader = new XmlDocument();
                xml_File_Reader.Load("" + File_Language + "");
                XmlNodeList xnlf_Node = xml_File_Reader.GetElementsByTagName("Exit");

                // Labels
                for (int i11 = 0; i11 < xnlf_Node.Count; ++i11)
                {
                    // Each Exit element carries its key as its first attribute; that attribute's
                    // name picks the target and its value becomes the text.
                    if (xnlf_Node.Item(i11).Attributes.Item(0).Name == "Title")
                    {
                        // When Lifetime_VIP is null, neither branch runs and the title keeps its
                        // designer text.
                        if (Lifetime_VIP == "1")
                        { this.Text = "LIFETIME VIP Edition"; }
                        else if (Lifetime_VIP == "0")
                        { this.Text = "" + xnlf_Node.Item(i11).Attributes.Item(0).InnerText + ""; }
                    }
                    if (xnlf_Node.Item(i11).Attributes.Item(0).Name == "Text")
                    { Exit_Text.Text = "" + xnlf_Node.Item(i11).Attributes.Item(0).InnerText + ""; }
                    // Buttons.
                    if (xnlf_Node.Item(i11).Attributes.Item(0).Name == "Yes")
                    { Exit_Yes.Text = "" + xnlf_Node.Item(i11).Attributes.Item(0).InnerText + ""; }
                    if (xnlf_Node.Item(i11).Attributes.Item(0).Name == "No")
                    { Exit_No.Text = "" + xnlf_Node.Item(i11).Attributes.Item(0).InnerText + ""; }
                }
            }
        }

        // Theme Settings
        private void Theme()
        {
            // Reset on each call; any missing image below sets it to "1", and one warning is
            // logged however many images are missing.
            Error_Code = "0";
            if (File.Exists("" + File_Theme + "\\Theme.xml"))
            {
                XmlDocument xml_File_Reader = new XmlDocument();
                xml_File_Reader.Load("" + File_Theme + "\\Theme.xml");
                XmlNodeList xnlf_Node = xml_File_Reader.GetElementsByTagName("Exit");

                for (int i11 = 0; i11 < xnlf_Node.Count; ++i11)
                {
                    // Image paths in Theme.xml are relative to the theme folder; a missing file
                    // leaves the control's current image and marks the error.
                    if (xnlf_Node.Item(i11).Attributes.Item(0).Name == "Background")
                    {
                        if (File.Exists("" + File_Theme + "\\" + xnlf_Node.Item(i11).Attributes.Item(0).InnerText + ""))
                        { this.BackgroundImage = Image.FromFile("" + File_Theme + "\\" + xnlf_Node.Item(i11).Attributes.Item(0).InnerText + ""); }
                        else
                        { Error_Code = "1"; }
                    }
                    if (xnlf_Node.Item(i11).Attributes.Item(0).Name == "Logo")
                    {
                        if (File.Exists("" + File_Theme + "\\" + xnlf_Node.Item(i11).Attributes.Item(0).InnerText + ""))
                        { Exit_Logo.BackgroundImage = Image.FromFile("" + File_Theme + "\\" + xnlf_Node.Item(i11).Attributes.Item(0).InnerText + ""); }
                        else
                        { Error_Code = "1"; }
                    }
                    if (xnlf_Node.Item(i11).Attributes.Item(0).Name == "Yes")
                    {
                        if (File.Exists("" + File_Theme + "\\" + xnlf_Node.Item(i11).Attributes.Item(0).InnerText + ""))
                        { Exit_Yes.BackgroundImage = Image.FromFile("" + File_Theme + "\\" + xnlf_Node.Item(i11).Attributes.Item(0).InnerText + ""); }
                        else
                        { Error_Code = "1"; }
                    }
                    if (xnlf_Node.Item(i11).Attributes.Item(0).Name == "No")
                    {
                        if (File.Exists("" + File_Theme + "\\" + xnlf_Node.Item(i11).Attributes.Item(0).InnerText + ""))
                        { Exit_No.BackgroundImage = Image.FromFile("" + File_Theme + "\\" + xnlf_Node.Item(i11).Attributes.Item(0).InnerText + ""); }
                        else
                        { Error_Code = "1"; }
                    }
                }

                // Apply Theme Settings.
                LauncherText();
            }

            // Error Manage.
            if(Error_Code == "1")
            {
                // AppendText creates BelraTro.log in the working directory if absent and adds one
                // line per Theme call that found a missing image.
                StreamWriter logger = File.AppendText("BelraTro.log");
                logger.WriteLine("WARNING : A problem with your Theme file has been detected == > Check it in \"Exit\" part, some files are missing");
                logger.Flush();
                logger.Close();
            }

        }

        // Apply Theme Settings.
        private void LauncherText()
        {
            // Load Settings.
            if (File.Exists("" + File_Theme + "\\Theme.xml"))
            {
                // Convert.ToInt16 throws FormatException on non-numeric text. The designer
                // default "0" is left when Theme.xml has no Color element. FromArgb throws
                // ArgumentException outside 0–255.
                Exit_Text.ForeColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                // The prompt uses size 18 and the buttons size 7, all bold, in the family read
                // from the theme's Font element.
                Exit_Text.Font = new Font("" + File_Font + "", 18, FontStyle.Bold);

                Exit_Yes.ForeColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Exit_Yes.Font = new Font("" + File_Font + "", 7, FontStyle.Bold);

                Exit_No.ForeColor = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Exit_No.Font = new Font("" + File_Font + "", 7, FontStyle.Bold);

                XmlDocument xml_File_Reader = new XmlDocument();
                xml_File_Reader.Load("" + File_Theme + "\\Theme.xml");
                XmlNodeList xnlf_Node = xml_File_Reader.GetElementsByTagName("Icons");

                for (int i11 = 0; i11 < xnlf_Node.Count; ++i11)
                {
                    // An Icons element named Text decides the button captions: "true" moves the
                    // language text to the bottom-right corner over the image, while "false" or an
                    // empty value clears it so only the image shows; other values leave the
                    // captions as they are.
                    if (xnlf_Node.Item(i11).Attributes.Item(0).Name == "Text")
                    {
                        if (xnlf_Node.Item(i11).Attributes.Item(0).InnerText == "true")
                        {
                            Exit_Yes.TextAlign = ContentAlignment.BottomRight;
                            Exit_No.TextAlign = ContentAlignment.BottomRight;
                        }
                        else if (xnlf_Node.Item(i11).Attributes.Item(0).InnerText == "false" || xnlf_Node.Item(i11).Attributes.Item(0).InnerText == "")
                        {
                            Exit_Yes.Text = "";
                            Exit_No.Text = "";
                        }

                    }
                    // Borders "true" draws a one-pixel flat border and "false" removes it; any
                    // other value keeps the designer's border size.
                    if (xnlf_Node.Item(i11).Attributes.Item(0).Name == "Borders")
                    {
                        if (xnlf_Node.Item(i11).Attributes.Item(0).InnerText == "true")
                        {
                            Exit_Yes.FlatAppearance.BorderSize = 1;
                            Exit_No.FlatAppearance.BorderSize = 1;
                        }
                        else if (xnlf_Node.Item(i11).Attributes.Item(0).InnerText == "false")
                        {
                            Exit_Yes.FlatAppearance.BorderSize = 0;
                            Exit_No.FlatAppearance.BorderSize = 0;
                        }
                    }
                }
            }
        }

        // Exit YES
        private void Exit_Yes_Click(object sender, EventArgs e)
        {
            // Hiding the buttons also stops a second click while the worker is busy, since
            // RunWorkerAsync throws InvalidOperationException if called again before it finishes.
            Exit_Text.Visible = false;
            Exit_Yes.Visible = false;
            Exit_No.Visible = false;
            Updates_Download_Progress.Visible = true;
            bGW_Exit.RunWorkerAsync();
        }

        // Exit NO
        private void Exit_No_Click(object sender, EventArgs e)
        {
            // With Folder_Apps null, "" + null is "", Directory.Exists returns false, and the
            // marker is written to the working directory instead; File.Create overwrites an
            // existing marker.
            if(Directory.Exists("" + Folder_Apps + ""))
            {
                FileStream fs = File.Create("" + Folder_Apps + "\\No");
                fs.Close();
            }
            else
            {
                FileStream temp_var = File.Create("No");
                temp_var.Close();
            }

            // Close Form.
            Close();
        }

        /////////////////////////
        // Background_Cleanup. //
        /////////////////////////
        private void bGW_Exit_DoWork(object sender, DoWorkEventArgs e)
        {
            // Variables.
            Process app = null;
            // Set to "1" for the duration of the cleanup and back to "0" after the last step; an
            // exception part way leaves it at "1".
            BGW = "1";
            totalCompo = 13;

            // Delete Temp.xml
            if (File.Exists("" + Folder_Apps + "\\Temp.xml"))
            { File.Delete("" + Folder_Apps + "\\Temp.xml"); }

            // Delete AutoUnattend.xml
            if (File.Exists("" + Folder_Apps + "\\AutoUnattend.xml"))
            { File.Delete("" + Folder_Apps + "\\AutoUnattend.xml"); }

            // Delete Boot_Edition.xml
            if (File.Exists("" + Folder_Apps + "\\Boot_Edition.xml"))
            { File.Delete("" + Folder_Apps + "\\Boot_Edition.xml"); }

            // Delete Features.wr81
            if (File.Exists("" + Folder_Apps + "\\Features.wr81"))
            { File.Delete("" + Folder_Apps + "\\Features.wr81"); }

            // Delete ThemePack.
            if (Directory.Exists("" + Folder_Apps + "\\ThemePack"))
            { Directory.Delete("" + Folder_Apps + "\\ThemePack", true); }

            // Delete BelraTro.cmd.
            if (File.Exists("" + Folder_Apps + "\\BelraTro.cmd"))
            { File.Delete("" + Folder_Apps + "\\BelraTro.cmd"); }

            // Delete WinReducerPI.
            if (Directory.Exists("" + Folder_Apps + "\\WinReducerPI"))
            { Directory.Delete("" + Folder_Apps + "\\WinReducerPI", true); }

            // Progress Bar.
            bGW_Exit.ReportProgress(totalCompo);

            // Process.
            app = new Process();
            // One Process object is reused: each step changes Arguments and calls Start again, and
            // WaitForExit keeps the steps strictly sequential. Exit codes are never checked, so a
            // failing command does not stop the ones after it.
            app.StartInfo.FileName = "cmd.exe";
            app.StartInfo.UseShellExecute = false;
            app.StartInfo.CreateNoWindow = true;

            // Kill Regedit.exe Process.
            app.StartInfo.Arguments = "/C TASKKILL /F /IM regedit.exe";
            // The first step ends any running regedit.exe, before the REG UNLOAD commands that
            // follow.
            app.Start();
            app.WaitForExit();
            // Progress Bar.
            bGW_Exit.ReportProgress(totalCompo);

            // Unload All Hives.
            app.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"HKLM\" /S /K /F \"*/TEMP_Windows/*\"') DO REG UNLOAD \"%X\"";
            // REG QUERY lists every HKLM key whose name matches the filter, and FOR passes each
            // listed line to REG UNLOAD; a single % is used because the loop runs through cmd /C
            // rather than a batch file.
            app.Start();
            app.WaitForExit();
            app.StartInfo.Arguments = "/C REG UNLOAD HKLM\\WR8_Default";
            app.Start();
            app.WaitForExit();
            // Progress Bar.
            bGW_Exit.ReportProgress(totalCompo);
            app.StartInfo.Arguments = "/C REG UNLOAD HKLM\\WR8_Software";
            app.Start();
            app.WaitForExit();
            // Progress Bar.
            bGW_Exit.ReportProgress(totalCompo);
            app.StartInfo.Arguments = "/C REG UNLOAD HKLM\\WR8_System";
            app.Start();
            app.WaitForExit();
            // Progress Bar.
            bGW_Exit.ReportProgress(totalCompo);
            // Unmount TEMP_Windows.
            app.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /UNMOUNT \"" + Folder_Mount + "\\TEMP_Windows\"\"";
            // cmd /C strips the first and last quote when the command starts with one, so the
            // outer pair is needed; with Folder_Apps "Apps" and Folder_Mount "Mount" the command
            // becomes /C ""Apps\ImageX.exe" /UNMOUNT "Mount\TEMP_Windows"".
            app.Start();
            app.WaitForExit();
            // Progress Bar.
            bGW_Exit.ReportProgress(totalCompo);

            // Unload Default.
            app.StartInfo.Arguments = "/C REG UNLOAD HKLM\\WR8_Boot_Default";
            app.Start();
            app.WaitForExit();
            // Progress Bar.
            bGW_Exit.ReportProgress(totalCompo);
            app.StartInfo.Arguments = "/C REG UNLOAD HKLM\\WR8_Boot_Software";
            app.Start();
            app.WaitForExit();
            // Progress Bar.
            bGW_Exit.ReportProgress(totalCompo);
            app.StartInfo.Arguments = "/C REG UNLOAD HKLM\\WR8_Boot_System";
            app.Start();
            app.WaitForExit();
            // Progress Bar.
            bGW_Exit.ReportProgress(totalCompo);
            // Unmount TEMP_Boot.
            app.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /UNMOUNT \"" + Folder_Mount + "\\TEMP_Boot\"\"";
            app.Start();
            app.WaitForExit();
            // Progress Bar.
            bGW_Exit.ReportProgress(totalCompo);

            // Clean.
            app.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /CLEANUP\"";
            // Runs after both unmounts and before the RMDIR steps, so the folders are removed only
            // once the image tool has finished with them.
            app.Start();
            app.WaitForExit();
            // Progress Bar.
            bGW_Exit.ReportProgress(totalCompo);
            // RMDIR /S /Q removes the folder tree without prompting; a missing folder only makes
            // this command fail, which is ignored like every other exit code.
            app.StartInfo.Arguments = "/C RMDIR /S /Q \"" + Folder_Mount + "\\TEMP_Windows\"";
            app.Start();
            app.WaitForExit();
            // Progress Bar.
            bGW_Exit.ReportProgress(totalCompo);
            app.StartInfo.Arguments = "/C RMDIR /S /Q \"" + Folder_Mount + "\\TEMP_Boot\"";
            app.Start();
            app.WaitForExit();
            // Progress Bar.
            bGW_Exit.ReportProgress(totalCompo);
            // Close frees the process resources; it does not end anything, since every command has
            // already exited through WaitForExit.
            app.Close();

            // BGW Inactive
            BGW = "0";
        }

        // Progress_Bar.
        private void bGW_Exit_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The reported percentage is ignored and each call advances the bar by one fixed step:
            // the maximum is 13 × 13 = 169 and the step 13, so the thirteen reports fill it
            // exactly.
            Updates_Download_Progress.Minimum = 0;
            Updates_Download_Progress.Maximum = totalCompo * totalCompo;
            Updates_Download_Progress.Step = totalCompo;
            Updates_Download_Progress.PerformStep();
        }

        // BGW_Completed.
        private void bGW_Exit_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On failure the prompt comes back and the bar is reset, so the user can retry or
            // choose No; nothing is written to BelraTro.xml.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
                Updates_Download_Progress.Value = 0;
                Updates_Download_Progress.Visible = false;
                Exit_Text.Visible = true;
                Exit_Yes.Visible = true;
                Exit_No.Visible = true;
                return;
            }
            // XML File Variables.
            XmlDocument xml_File_Reader = null;
            XmlNodeList xnl_Node = null;
            xml_File_Reader = new XmlDocument();
            // When BelraTro.xml is missing, the document stays empty, the lookup finds no Open
            // elements and nothing is saved.
            if (File.Exists("BelraTro.xml"))
            { xml_File_Reader.Load("BelraTro.xml"); }
            xnl_Node = xml_File_Reader.GetElementsByTagName("Open");
            for (int i11 = 0; i11 < xnl_Node.Count; ++i11)
            {
                // The four Open attributes are checked by position and name, Number, Edition,
                // Language and Extract in that order; each match is blanked and the file is saved
                // straight away.
                if (xnl_Node.Item(i11).Attributes.Item(0).Name == "Number")
                {
                    xnl_Node.Item(i11).Attributes.Item(0).InnerText = "";
                    xml_File_Reader.Save("BelraTro.xml");
                }
                if (xnl_Node.Item(i11).Attributes.Item(1).Name == "Edition")
                {
                    xnl_Node.Item(i11).Attributes.Item(1).InnerText = "";
                    xml_File_Reader.Save("BelraTro.xml");
                }
                if (xnl_Node.Item(i11).Attributes.Item(2).Name == "Language")
                {
                    xnl_Node.Item(i11).Attributes.Item(2).InnerText = "";
                    xml_File_Reader.Save("BelraTro.xml");
                }
                if (xnl_Node.Item(i11).Attributes.Item(3).Name == "Extract")
                {
                    xnl_Node.Item(i11).Attributes.Item(3).InnerText = "";
                    xml_File_Reader.Save("BelraTro.xml");
                }
            }

            // Progress Bar.
            Updates_Download_Progress.Value = 100;

            // Exit.
            if (Directory.Exists("" + Folder_Apps + ""))
            {
                // The Yes marker must exist before Close, because the closing handler looks for it
                // to decide whether to fade out.
                FileStream fs = File.Create("" + Folder_Apps + "\\Yes");
                fs.Close();
            }
            else
            {
                FileStream temp_var = File.Create("Yes");
                temp_var.Close();
            }

            // Close Form.
            Close();
        }

        private void Form_Exit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A No marker never triggers the fade; both locations are checked since the marker
            // goes to the working directory when Folder_Apps is absent.
            if (File.Exists("" + Folder_Apps + "\\Yes") || File.Exists("Yes"))
            {
                if (File.Exists("" + File_Theme + "\\Theme.xml"))
                {
                    XmlDocument xml_File_Reader = new XmlDocument();
                    xml_File_Reader.Load("" + File_Theme + "\\Theme.xml");
                    XmlNodeList xnlf_Node = xml_File_Reader.GetElementsByTagName("FadeOut");

                    for (int i11 = 0; i11 < xnlf_Node.Count; ++i11)
                    {
                        string f_fadeout = xnlf_Node.Item(i11).InnerText;
                        if (f_fadeout == "true")
                        {
                            // Opacity drops by 0.01 every 10 ms, about 100 steps or one second, on
                            // the UI thread, which stays blocked until the fade ends; each FadeOut
                            // element holding "true" runs the fade again.
                            for (double f_opa = 1; f_opa > 0; f_opa += -0.01)
                            {
                                this.Opacity = f_opa;
                                this.Refresh();
                                Thread.Sleep(10);
                            }
                        }
                    }
                }
                else
                {
                    // Without a theme folder, the fade runs once for each Theme element in
                    // BelraTro.xml whose text is empty.
                    if (File.Exists("BelraTro.xml"))
                    {
                        XmlDocument xml_Reader = new XmlDocument();
                        xml_Reader.Load("BelraTro.xml");
                        XmlNodeList xnl_Node = xml_Reader.GetElementsByTagName("Theme");

                        for (int i11 = 0; i11 < xnl_Node.Count; ++i11)
                        {
                            if (xnl_Node.Item(i11).InnerText == "")
                            {
                                for (double f_opa = 1; f_opa > 0; f_opa += -0.01)
                                {
                                    this.Opacity = f_opa;
                                    this.Refresh();
                                    Thread.Sleep(10);
                                }
                            }
                        }
                    }
                }
            }
        }


    }
}
