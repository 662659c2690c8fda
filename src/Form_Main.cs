/*
 * Runs the main launcher window. On load it refuses to start from a path containing a space or
 * when cmd's ver output lacks 6.3.; otherwise it creates or version-stamps BelraTro.xml, reads
 * folder, language, theme and update settings from it, and applies texts, images, fonts and
 * colours. The Home and Options buttons expand panels of sub-buttons by switching the window
 * between 400x180 and 400x260. Each sub-button writes an empty marker file into Folder_Apps, or
 * into the working directory when that folder is missing, then opens a modal child form and shows
 * itself again afterwards; marker files found after a dialog decide what happens next. A
 * BackgroundWorker downloads an update descriptor and flags a newer version in hidden labels,
 * while session lines and configuration problems are appended to BelraTro.log in the working
 * directory.
 */
namespace BelraTro
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml;

    public class Form_Main : Form
    {
        /// <summary>
        /// Shutdown guard. It is set to "1" at the start of Form_Main_Load and back to "0" only by
        /// the two exit handlers, just before Application.Exit. While it is "1",
        /// Form_Main_FormClosing cancels every close request, so the window can only be left
        /// through the exit confirmation.
        /// </summary>
        private string BGW;
        /// <summary>
        /// Shared "0"/"1" problem flag. Variables, Theme and the update worker each reset it to "0"
        /// and set "1" on a problem; Variables and Theme act on it at their end. Because each of
        /// them resets it, a value only means something right after the method that set it.
        /// </summary>
        private string Error_Code;
        /// <summary>
        /// The Folder_* fields hold absolute paths that Variables reads from the Folders section of
        /// BelraTro.xml. A field is assigned only when the directory exists and its path has no
        /// space; otherwise it keeps its earlier value, which is null on the first run.
        /// </summary>
        private string Folder_Configuration;
        /// <summary>
        /// Filled from the Software element, not from an element named Apps. Besides locating the
        /// tool executables and Update.xml, it is where marker files for child forms are written;
        /// when this directory does not exist, the handlers fall back to the working directory.
        /// </summary>
        private string Folder_Apps;
        private string Folder_Languages;
        private string Folder_Presets;
        private string Folder_Themes;
        private string Folder_Work;
        private string Folder_Integrate;
        private string Folder_Extract;
        private string Folder_ISO;
        private string Folder_Mount;
        /// <summary>
        /// Font family name from the first attribute of Theme.xml's Font element; LauncherText
        /// builds every button font from it.
        /// </summary>
        private string File_Font;
        /// <summary>
        /// Full path of the language file, built as Folder_Languages\&lt;Language&gt;.xml; Language
        /// and LauncherText load their texts from it.
        /// </summary>
        private string File_Language;
        /// <summary>
        /// Path of the selected theme folder, not of a file: Theme.xml and the images it names are
        /// looked up inside it.
        /// </summary>
        private string File_Theme;
        /// <summary>
        /// Version text read from BelraTro.xml, which Config_Xml overwrites with its own version
        /// string on each start; the update check compares the downloaded version with it.
        /// </summary>
        private string File_Version;
        /// <summary>
        /// Set to "1" when a LifetimeVIP element in BelraTro.xml reads true, else "0"; the
        /// generated configuration has no such element, so in that case it stays null.
        /// </summary>
        private string Lifetime_VIP;
        private CheckBox test;
        private Button Home;
        private Button Options;
        private Panel Options_Launcher;
        private Button Options_Launcher_Theme;
        private Button Options_Launcher_Update;
        private Button Options_Launcher_Folders;
        private Button Exit;
        private Panel Home_Launcher;
        private Button Home_Launcher_OpenFolder;
        private Button Home_Launcher_OpenISO;
        private Button Options_Launcher_Info;
        private Panel Exit_Launcher;
        private Button Exit_Launcher_Ok;
        /// <summary>
        /// Hidden label whose text is "0" or "1" as set by the update check; Update shows it only
        /// when the Update setting is true.
        /// </summary>
        private Label Update_Options;
        private Label Update_Options_Update;
        private BackgroundWorker bGW_Updates;
        /// <summary>
        /// The three hidden Form_Color labels store the theme's red, green and blue values as text;
        /// Variables fills them from Theme.xml's Color element and LauncherText parses them for
        /// each button's ForeColor.
        /// </summary>
        private Label Form_Color_Blue;
        private Label Form_Color_Green;
        private Label Form_Color_Red;
        private Button Home_Launcher_OpenTools;
        /// <summary>
        /// Hidden checkbox used as a flag: Remover_Process checks it after any of its child forms
        /// has been shown, and while it is checked that method disables Home and Options and
        /// collapses the window.
        /// </summary>
        private CheckBox Mounted;
        private CheckBox Theme_Changed;
        /// <summary>
        /// Set to null in the constructor; Dispose skips it while it is null.
        /// </summary>
        private Container components;

        /// <summary>
        /// BelraTro.xml is created in the working directory only when it is absent. An existing
        /// file is never rewritten here, except for its Version element. The folder paths are
        /// absolute and are fixed at first start: a working directory of C:\WR81 gives
        /// C:\WR81\HOME\LANGUAGES. If the program folder is moved later, the file keeps the old
        /// paths.
        /// </summary>
        private void Config_Xml()
        {
            string str;
            int num2;
            XmlTextWriter writer = null;
            XmlDocument document = null;
            XmlNodeList list = null;
            // Version string that is written into a new file and stamped over every Version
            // element on each call; Variables then copies it into File_Version.
            str = "v1.00 (RC1)";
            // The relative name resolves against the current working directory, as do the other
            // BelraTro.xml and BelraTro.log paths in this form, so this check and the Load at the
            // end of the method see the same file.
            if (!File.Exists("BelraTro.xml"))
            {
                writer = new XmlTextWriter("BelraTro.xml", Encoding.UTF8);
                writer.Formatting = Formatting.Indented;
                writer.WriteStartDocument();
                // The XML comment is fixed text; nothing in this form reads it back.
                writer.WriteComment("Configuration File generated for WinReducer 8.1 created by Velterix from www.toolsite.example");
                writer.WriteStartElement("Config");
                writer.WriteStartElement("Date");
                // DateTime.Now is formatted with the current culture, so the Date text depends on
                // the machine's regional settings; nothing in this form reads it.
                writer.WriteString("" + DateTime.Now + "");
                writer.WriteEndElement();
                writer.WriteStartElement("Language");
                writer.WriteString("English");
                writer.WriteEndElement();
                writer.WriteStartElement("Theme");
                writer.WriteString("Default");
                writer.WriteEndElement();
                // A value of true makes Update start the background download on every launch; any
                // other text skips the check.
                writer.WriteStartElement("Update");
                writer.WriteString("true");
                writer.WriteEndElement();
                writer.WriteStartElement("Version");
                writer.WriteString("" + str + "");
                writer.WriteEndElement();
                // Variables finds each child by tag name with GetElementsByTagName, so their order
                // does not matter, but the names must stay as written here. Each path is the
                // working directory plus a fixed suffix.
                writer.WriteStartElement("Folders");
                writer.WriteStartElement("Configuration");
                writer.WriteString("" + Directory.GetCurrentDirectory() + "\\HOME");
                writer.WriteEndElement();
                writer.WriteStartElement("Languages");
                writer.WriteString("" + Directory.GetCurrentDirectory() + "\\HOME\\LANGUAGES");
                writer.WriteEndElement();
                writer.WriteStartElement("Presets");
                writer.WriteString("" + Directory.GetCurrentDirectory() + "\\HOME\\PRESETS");
                writer.WriteEndElement();
                writer.WriteStartElement("Software");
                writer.WriteString("" + Directory.GetCurrentDirectory() + "\\HOME\\SOFTWARE");
                writer.WriteEndElement();
                writer.WriteStartElement("Themes");
                writer.WriteString("" + Directory.GetCurrentDirectory() + "\\HOME\\THEMES");
                writer.WriteEndElement();
                writer.WriteStartElement("Work");
                writer.WriteString("" + Directory.GetCurrentDirectory() + "\\WORK");
                writer.WriteEndElement();
                writer.WriteStartElement("Extraction");
                writer.WriteString("" + Directory.GetCurrentDirectory() + "\\WORK\\EXTRACT");
                writer.WriteEndElement();
                writer.WriteStartElement("Integrate");
                writer.WriteString("" + Directory.GetCurrentDirectory() + "\\WORK\\INTEGRATE");
                writer.WriteEndElement();
                writer.WriteStartElement("ISO");
                writer.WriteString("" + Directory.GetCurrentDirectory() + "\\WORK\\ISO");
                writer.WriteEndElement();
                writer.WriteStartElement("Mount");
                writer.WriteString("" + Directory.GetCurrentDirectory() + "\\WORK\\MOUNT");
                writer.WriteEndElement();
                writer.WriteEndElement();
                // Each tool entry is written empty. Variables treats empty text as a missing tool,
                // so on the first start with a fresh file all five checks log an error, Error_Code
                // becomes "1" and the Options page opens.
                writer.WriteStartElement("Softs");
                writer.WriteStartElement("_7zip");
                writer.WriteString("");
                writer.WriteEndElement();
                writer.WriteStartElement("ImageX");
                writer.WriteString("");
                writer.WriteEndElement();
                writer.WriteStartElement("oscdimg");
                writer.WriteString("");
                writer.WriteEndElement();
                writer.WriteStartElement("SetACL");
                writer.WriteString("");
                writer.WriteEndElement();
                writer.WriteStartElement("ResHacker");
                writer.WriteString("");
                writer.WriteEndElement();
                writer.WriteEndElement();
                // The Open element and its four empty attributes are only written; nothing in this
                // form reads them.
                writer.WriteStartElement("Windows");
                writer.WriteStartElement("Open");
                writer.WriteAttributeString("Number", "");
                writer.WriteAttributeString("Edition", "");
                writer.WriteAttributeString("Language", "");
                writer.WriteAttributeString("Extract", "");
                writer.WriteEndElement();
                writer.WriteEndElement();
                // WriteEndDocument closes any elements still open; Close releases the file before
                // XmlDocument.Load reopens it at the end of this method.
                writer.WriteEndDocument();
                writer.Flush();
                writer.Close();
                // The directory tree mirrors the paths just written, plus DRIVERS, SOFTWARE,
                // THEMES and UPDATES folders, some with x64 and x86 below them, under INTEGRATE.
                // Directory.CreateDirectory also creates missing parents, so the order of these
                // checks does not matter. The tree is only built in the same call that creates the
                // XML.
                if (!Directory.Exists("" + Directory.GetCurrentDirectory() + "\\HOME"))
                {
                    Directory.CreateDirectory("" + Directory.GetCurrentDirectory() + "\\HOME");
                }
                if (!Directory.Exists("" + Directory.GetCurrentDirectory() + "\\HOME\\LANGUAGES"))
                {
                    Directory.CreateDirectory("" + Directory.GetCurrentDirectory() + "\\HOME\\LANGUAGES");
                }
                if (!Directory.Exists("" + Directory.GetCurrentDirectory() + "\\HOME\\PRESETS"))
                {
                    Directory.CreateDirectory("" + Directory.GetCurrentDirectory() + "\\HOME\\PRESETS");
                }
                if (!Directory.Exists("" + Directory.GetCurrentDirectory() + "\\HOME\\SOFTWARE"))
                {
                    Directory.CreateDirectory("" + Directory.GetCurrentDirectory() + "\\HOME\\SOFTWARE");
                }
                if (!Directory.Exists("" + Directory.GetCurrentDirectory() + "\\HOME\\THEMES"))
                {
                    Directory.CreateDirectory("" + Directory.GetCurrentDirectory() + "\\HOME\\THEMES");
                }
                if (!Directory.Exists("" + Directory.GetCurrentDirectory() + "\\WORK"))
                {
                    Directory.CreateDirectory("" + Directory.GetCurrentDirectory() + "\\WORK");
                }
                if (!Directory.Exists("" + Directory.GetCurrentDirectory() + "\\WORK\\INTEGRATE"))
                {
                    Directory.CreateDirectory("" + Directory.GetCurrentDirectory() + "\\WORK\\INTEGRATE");
                }
                if (!Directory.Exists("" + Directory.GetCurrentDirectory() + "\\WORK\\INTEGRATE\\DRIVERS"))
                {
                    Directory.CreateDirectory("" + Directory.GetCurrentDirectory() + "\\WORK\\INTEGRATE\\DRIVERS");
                }
                if (!Directory.Exists("" + Directory.GetCurrentDirectory() + "\\WORK\\INTEGRATE\\DRIVERS\\x64"))
                {
                    Directory.CreateDirectory("" + Directory.GetCurrentDirectory() + "\\WORK\\INTEGRATE\\DRIVERS\\x64");
                }
                if (!Directory.Exists("" + Directory.GetCurrentDirectory() + "\\WORK\\INTEGRATE\\DRIVERS\\x86"))
                {
                    Directory.CreateDirectory("" + Directory.GetCurrentDirectory() + "\\WORK\\INTEGRATE\\DRIVERS\\x86");
                }
                if (!Directory.Exists("" + Directory.GetCurrentDirectory() + "\\WORK\\INTEGRATE\\SOFTWARE"))
                {
                    Directory.CreateDirectory("" + Directory.GetCurrentDirectory() + "\\WORK\\INTEGRATE\\SOFTWARE");
                }
                if (!Directory.Exists("" + Directory.GetCurrentDirectory() + "\\WORK\\INTEGRATE\\SOFTWARE\\x64"))
                {
                    Directory.CreateDirectory("" + Directory.GetCurrentDirectory() + "\\WORK\\INTEGRATE\\SOFTWARE\\x64");
                }
                if (!Directory.Exists("" + Directory.GetCurrentDirectory() + "\\WORK\\INTEGRATE\\SOFTWARE\\x86"))
                {
                    Directory.CreateDirectory("" + Directory.GetCurrentDirectory() + "\\WORK\\INTEGRATE\\SOFTWARE\\x86");
                }
                if (!Directory.Exists("" + Directory.GetCurrentDirectory() + "\\WORK\\INTEGRATE\\THEMES"))
                {
                    Directory.CreateDirectory("" + Directory.GetCurrentDirectory() + "\\WORK\\INTEGRATE\\THEMES");
                }
                if (!Directory.Exists("" + Directory.GetCurrentDirectory() + "\\WORK\\INTEGRATE\\UPDATES"))
                {
                    Directory.CreateDirectory("" + Directory.GetCurrentDirectory() + "\\WORK\\INTEGRATE\\UPDATES");
                }
                if (!Directory.Exists("" + Directory.GetCurrentDirectory() + "\\WORK\\INTEGRATE\\UPDATES\\x64"))
                {
                    Directory.CreateDirectory("" + Directory.GetCurrentDirectory() + "\\WORK\\INTEGRATE\\UPDATES\\x64");
                }
                if (!Directory.Exists("" + Directory.GetCurrentDirectory() + "\\WORK\\INTEGRATE\\UPDATES\\x86"))
                {
                    Directory.CreateDirectory("" + Directory.GetCurrentDirectory() + "\\WORK\\INTEGRATE\\UPDATES\\x86");
                }
                if (!Directory.Exists("" + Directory.GetCurrentDirectory() + "\\WORK\\EXTRACT"))
                {
                    Directory.CreateDirectory("" + Directory.GetCurrentDirectory() + "\\WORK\\EXTRACT");
                }
                if (!Directory.Exists("" + Directory.GetCurrentDirectory() + "\\WORK\\ISO"))
                {
                    Directory.CreateDirectory("" + Directory.GetCurrentDirectory() + "\\WORK\\ISO");
                }
                if (!Directory.Exists("" + Directory.GetCurrentDirectory() + "\\WORK\\MOUNT"))
                {
                    Directory.CreateDirectory("" + Directory.GetCurrentDirectory() + "\\WORK\\MOUNT");
                }
            }
            // This part runs whether or not the file was just created, so after start an existing
            // configuration carries the version string held in str.
            document = new XmlDocument();
            document.Load("BelraTro.xml");
            list = document.GetElementsByTagName("Version");
            // Save is called once per Version element inside the loop; with the single Version
            // element of the generated file, the file is written once.
            for (num2 = 0; num2 < list.Count; num2++)
            {
                list.Item(num2).InnerText = "" + str + "";
                document.Save("BelraTro.xml");
            }
        }

        public Form_Main()
        {
            // Load is subscribed before InitializeComponent, so Form_Main_Load, which does all
            // configuration and checks, runs when the form is first shown rather than in the
            // constructor.
            this.Load += new EventHandler(this.Form_Main_Load);
            this.components = null;
            this.InitializeComponent();
        }

        /// <summary>
        /// The exit dialog's answer is read from marker files named No and Yes, looked for in
        /// Folder_Apps and in the working directory after ShowDialog returns. No deletes its marker
        /// and shows the window again; Yes deletes its marker, logs the session close, clears BGW
        /// and exits. If both exist, No is handled first and the window shown, then Yes still
        /// exits.
        /// </summary>
        private void Exit_Click(object sender, EventArgs e)
        {
            StreamWriter writer = null;
            // Hidden first so that only the exit dialog is on screen while it is open.
            this.Hide();
            Form_Exit exit = new Form_Exit();
            exit.ShowDialog(this);
            if (File.Exists("" + Folder_Apps + "\\No") || File.Exists("No"))
            {
                if (Directory.Exists("" + Folder_Apps + ""))
                {
                    // The delete targets Folder_Apps whenever that directory exists, matching
                    // where the handlers in this form create their own markers.
                    File.Delete("" + Folder_Apps + "\\No");
                }
                else
                {
                    File.Delete("No");
                }
                base.Show();
            }
            if (File.Exists("" + Folder_Apps + "\\Yes") || File.Exists("Yes"))
            {
                if (Directory.Exists("" + Folder_Apps + ""))
                {
                    File.Delete("" + Folder_Apps + "\\Yes");
                }
                else
                {
                    File.Delete("Yes");
                }
                // File.AppendText creates BelraTro.log if needed and appends the close line after
                // whatever earlier methods logged this session.
                writer = File.AppendText("BelraTro.log");
                writer.WriteLine("***** " + DateTime.Now + " - SESSION CLOSED *****");
                writer.WriteLine("");
                writer.Flush();
                writer.Close();
                if (writer != null)
                {
                    writer = null;
                }
                // BGW must be "0" before Application.Exit; otherwise Form_Main_FormClosing would
                // cancel the close.
                this.BGW = "0";
                Application.Exit();
            }
        }

        /// <summary>
        /// Same flow as Exit_Click, reached from the OK button in Exit_Launcher, except that the
        /// form is also disabled during the dialog and enabled again when the No marker is found.
        /// </summary>
        private void Exit_Launcher_Ok_Click(object sender, EventArgs e)
        {
            StreamWriter writer = null;
            this.Hide();
            this.Enabled = false;
            Form_Exit exit = new Form_Exit();
            exit.ShowDialog(this);
            if (File.Exists("" + Folder_Apps + "\\No") || File.Exists("No"))
            {
                if (Directory.Exists("" + Folder_Apps + ""))
                {
                    File.Delete("" + Folder_Apps + "\\No");
                }
                else
                {
                    File.Delete("No");
                }
                base.Show();
                this.Enabled = true;
            }
            if (File.Exists("" + Folder_Apps + "\\Yes") || File.Exists("Yes"))
            {
                if (Directory.Exists("" + Folder_Apps + ""))
                {
                    File.Delete("" + Folder_Apps + "\\Yes");
                }
                else
                {
                    File.Delete("Yes");
                }
                writer = File.AppendText("BelraTro.log");
                writer.WriteLine("***** " + DateTime.Now + " - SESSION CLOSED *****");
                writer.WriteLine("");
                writer.Flush();
                writer.Close();
                if (writer != null)
                {
                    writer = null;
                }
                this.BGW = "0";
                Application.Exit();
            }
        }

        private void Form_Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close while BGW is "1" is cancelled. With ControlBox off and BGW cleared only in
            // the exit handlers, closing goes through the exit dialog; Environment.Exit in
            // Form_Main_Load ends the process directly instead of closing the form.
            if (this.BGW == "1")
            {
                e.Cancel = true;
            }
        }

        private void Form_Main_Load(object sender, EventArgs e)
        {
            Process process;
            StreamWriter writer;
            StreamReader reader;
            XmlDocument document;
            XmlNodeList list;
            int num2;
            double num6;
            int num3;
            double num5;
            StreamWriter writer2 = null;
            process = null;
            // Set first so the form cannot be closed while startup runs.
            this.BGW = "1";
            // A leftover file named Windows81 without extension is removed; the version probe
            // below writes Windows81.txt instead.
            if (File.Exists("" + Directory.GetCurrentDirectory() + "\\Windows81"))
            {
                File.Delete("" + Directory.GetCurrentDirectory() + "\\Windows81");
            }
            // Any space anywhere in the working directory path aborts, for example C:\My Tools\R.
            // Variables applies the same no-space rule to every configured folder.
            if (Directory.GetCurrentDirectory().Contains(" "))
            {
                writer2 = File.AppendText("BelraTro.log");
                writer2.WriteLine("***** " + DateTime.Now + " - SESSION OPENED *****");
                writer2.WriteLine("CRITICAL ERROR : Your WinReducer 8.1 Folder path uses spaces ==> choose another Folder path without spaces");
                writer2.WriteLine("***** " + DateTime.Now + " - SESSION CLOSED *****");
                writer2.Flush();
                writer2.Close();
                if (writer2 != null)
                {
                    writer2 = null;
                }
                MessageBox.Show("Your WinReducer 8.1 Folder path uses spaces !" + "\n" + "\nCheck your \"BelraTro.log\" file ...", "CRITICAL ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Environment.Exit ends the process at once with exit code 0, so nothing after
                // this in the method runs.
                Environment.Exit(0);
            }
            else
            {
                // The OS version is learned by running cmd's ver command in a hidden window with
                // its output redirected to Windows81.txt in the working directory. WaitForExit
                // makes sure the file is complete before it is read.
                process = new Process();
                process.StartInfo.FileName = "cmd.exe";
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.CreateNoWindow = true;
                process.StartInfo.Arguments = "/C ver > \"" + Directory.GetCurrentDirectory() + "\\Windows81.txt\"";
                process.Start();
                process.WaitForExit();
                process.Close();
                // If the probe file was not produced, neither branch runs: no configuration is
                // loaded and the window keeps its designer size, texts and full opacity.
                if (File.Exists("" + Directory.GetCurrentDirectory() + "\\Windows81.txt"))
                {
                    reader = File.OpenText("" + Directory.GetCurrentDirectory() + "\\Windows81.txt");
                    // A plain substring test on the whole ver output: any output containing 6.3.
                    // passes, while an output reporting 10.0 does not.
                    if (("" + reader.ReadToEnd() + "").Contains("6.3."))
                    {
                        // The reader is closed before the delete because an open handle would keep
                        // the file from being removed.
                        reader.Close();
                        if (File.Exists("" + Directory.GetCurrentDirectory() + "\\Windows81.txt"))
                        {
                            File.Delete("" + Directory.GetCurrentDirectory() + "\\Windows81.txt");
                        }
                        // Opacity 0 keeps the window invisible while configuration, language and
                        // theme are applied, and while Variables may open the Options dialog.
                        base.Opacity = 0.0;
                        // 400x180 is the collapsed launcher with only the three main buttons.
                        // Home_Click, Options_Click and Remover_Process compare Size with this
                        // exact value and with 400x260; MinimumSize and MaximumSize equal to Size
                        // pin it so the user cannot resize.
                        this.Size = new Size(400, 180);
                        base.MinimumSize = new Size(400, 180);
                        base.MaximumSize = new Size(400, 180);
                        base.FormBorderStyle = FormBorderStyle.Fixed3D;
                        base.StartPosition = FormStartPosition.CenterScreen;
                        // The order of these calls matters. Config_Xml guarantees that
                        // BelraTro.xml exists and carries the current version. Variables reads
                        // that file and fills the folder, language, theme, font and colour fields.
                        // Language and Theme depend on those fields, and Update needs Folder_Apps
                        // for Update.xml.
                        this.Config_Xml();
                        this.Variables();
                        this.Language();
                        this.Theme();
                        this.Update();
                        // Fade-in happens when Theme.xml has a FadeIn element reading true.
                        // Opacity rises from 0 by 0.01 every 10 ms with a Refresh each step, about
                        // 100 steps and so at least a second, all on the UI thread, so input waits
                        // until it ends. Each FadeIn element reading true repeats the fade.
                        if (File.Exists("" + this.File_Theme + "\\Theme.xml"))
                        {
                            document = new XmlDocument();
                            document.Load("" + this.File_Theme + "\\Theme.xml");
                            list = document.GetElementsByTagName("FadeIn");
                            num3 = 0;
                            while ((num3 < list.Count))
                            {
                                if (list.Item(num3).InnerText == "true")
                                {
                                    num5 = 0.0;
                                    while ((num5 < 1.0))
                                    {
                                        base.Opacity = num5;
                                        this.Refresh();
                                        Thread.Sleep(10);
                                        num5 += 0.01;
                                    }
                                }
                                num3++;
                            }
                        }
                        else if (File.Exists("BelraTro.xml"))
                        {
                            document = new XmlDocument();
                            document.Load("BelraTro.xml");
                            list = document.GetElementsByTagName("Theme");
                            num2 = 0;
                            while ((num2 < list.Count))
                            {
                                if (list.Item(num2).InnerText == "")
                                {
                                    num6 = 0.0;
                                    while ((num6 < 1.0))
                                    {
                                        base.Opacity = num6;
                                        this.Refresh();
                                        Thread.Sleep(10);
                                        num6 += 0.01;
                                    }
                                }
                                num2++;
                            }
                        }
                        // This branch always ends fully opaque: after a fade the accumulated 0.01
                        // steps stop just below or at 1.0, and without a fade the window would
                        // otherwise stay at 0.
                        base.Opacity = 1.0;
                    }
                    else
                    {
                        // The ver output lacks 6.3.: the probe file is removed, the
                        // incompatibility is logged between session open and close lines, and the
                        // process exits.
                        reader.Close();
                        if (File.Exists("" + Directory.GetCurrentDirectory() + "\\Windows81.txt"))
                        {
                            File.Delete("" + Directory.GetCurrentDirectory() + "\\Windows81.txt");
                        }
                        writer = File.AppendText("BelraTro.log");
                        writer.WriteLine("***** " + DateTime.Now + " - SESSION OPENED *****");
                        writer.WriteLine("CRITICAL ERROR : Your Operating System is not compatible with WinReducer 8.1 ==> you need Windows 8.1 (x32 or x64)");
                        writer.WriteLine("***** " + DateTime.Now + " - SESSION CLOSED *****");
                        writer.Flush();
                        writer.Close();
                        if (writer != null)
                        {
                            writer = null;
                        }
                        MessageBox.Show(" Your Operating System is not compatible with WinReducer 8.1 !" + "\n" + "\nCheck the \"BelraTro.log\" file ...", "CRITICAL ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        Environment.Exit(0);
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                // components is disposed only when disposing is true; base.Dispose runs in finally
                // so the form's own resources are released even if that call throws.
                if (disposing && (this.components != null))
                {
                    this.components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Builds the fixed layout: three 115x115 main buttons (0x73) in a row at x 9, 133 and 257;
        /// three panels of 65x65 sub-buttons (0x41) that start hidden and disabled; hidden labels
        /// for update status and the three colour values; and the hidden Mounted and Theme_Changed
        /// checkboxes. The designer height of 335 is replaced by the 400x180 set in Form_Main_Load,
        /// and FormClosing and the worker's events are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.Home = new Button();
            this.Exit = new Button();
            this.Options = new Button();
            this.Options_Launcher = new Panel();
            this.Update_Options_Update = new Label();
            this.Options_Launcher_Info = new Button();
            this.Options_Launcher_Theme = new Button();
            this.Options_Launcher_Update = new Button();
            this.Options_Launcher_Folders = new Button();
            this.Home_Launcher = new Panel();
            this.Home_Launcher_OpenTools = new Button();
            this.Home_Launcher_OpenFolder = new Button();
            this.Home_Launcher_OpenISO = new Button();
            this.Exit_Launcher = new Panel();
            this.Exit_Launcher_Ok = new Button();
            this.Update_Options = new Label();
            this.bGW_Updates = new BackgroundWorker();
            this.Form_Color_Blue = new Label();
            this.Form_Color_Green = new Label();
            this.Form_Color_Red = new Label();
            this.Mounted = new CheckBox();
            this.Theme_Changed = new CheckBox();
            this.Options_Launcher.SuspendLayout();
            this.Home_Launcher.SuspendLayout();
            this.Exit_Launcher.SuspendLayout();
            base.SuspendLayout();
            this.Home.BackColor = Color.Transparent;
            this.Home.BackgroundImageLayout = ImageLayout.Zoom;
            this.Home.Cursor = Cursors.Hand;
            this.Home.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.Home.FlatAppearance.MouseOverBackColor = Color.LightSkyBlue;
            this.Home.FlatStyle = FlatStyle.Flat;
            this.Home.Font = new Font("Arial Black", 7f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Home.ForeColor = Color.Black;
            this.Home.Location = new Point(9, 7);
            this.Home.Name = "Home";
            this.Home.Size = new Size(0x73, 0x73);
            this.Home.TabIndex = 1;
            this.Home.Text = "START";
            this.Home.UseVisualStyleBackColor = false;
            this.Home.Click += new EventHandler(this.Home_Click);
            this.Exit.BackColor = Color.Transparent;
            this.Exit.BackgroundImageLayout = ImageLayout.Zoom;
            this.Exit.Cursor = Cursors.Hand;
            this.Exit.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.Exit.FlatAppearance.MouseOverBackColor = Color.LightSkyBlue;
            this.Exit.FlatStyle = FlatStyle.Flat;
            this.Exit.Font = new Font("Arial Black", 7f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Exit.ForeColor = Color.Black;
            this.Exit.Location = new Point(0x101, 7);
            this.Exit.Name = "Exit";
            this.Exit.Size = new Size(0x73, 0x73);
            this.Exit.TabIndex = 3;
            this.Exit.Text = "EXIT";
            this.Exit.UseVisualStyleBackColor = false;
            this.Exit.Click += new EventHandler(this.Exit_Click);
            this.Options.BackColor = Color.Transparent;
            this.Options.BackgroundImageLayout = ImageLayout.Zoom;
            this.Options.Cursor = Cursors.Hand;
            this.Options.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.Options.FlatAppearance.MouseOverBackColor = Color.LightSkyBlue;
            this.Options.FlatStyle = FlatStyle.Flat;
            this.Options.Font = new Font("Arial Black", 7f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Options.ForeColor = Color.Black;
            this.Options.Location = new Point(0x85, 7);
            this.Options.Name = "Options";
            this.Options.Size = new Size(0x73, 0x73);
            this.Options.TabIndex = 2;
            this.Options.Text = "OPTIONS";
            this.Options.UseVisualStyleBackColor = false;
            this.Options.Click += new EventHandler(this.Options_Click);
            this.Options_Launcher.BackColor = Color.Transparent;
            this.Options_Launcher.BackgroundImageLayout = ImageLayout.Stretch;
            this.Options_Launcher.Controls.Add(this.Update_Options_Update);
            this.Options_Launcher.Controls.Add(this.Options_Launcher_Info);
            this.Options_Launcher.Controls.Add(this.Options_Launcher_Theme);
            this.Options_Launcher.Controls.Add(this.Options_Launcher_Update);
            this.Options_Launcher.Controls.Add(this.Options_Launcher_Folders);
            this.Options_Launcher.Enabled = false;
            this.Options_Launcher.Location = new Point(0x2e, 0xd5);
            this.Options_Launcher.Name = "Options_Launcher";
            this.Options_Launcher.Size = new Size(0x127, 0x4b);
            this.Options_Launcher.TabIndex = 4;
            this.Options_Launcher.Visible = false;
            this.Update_Options_Update.AutoSize = true;
            this.Update_Options_Update.BackColor = Color.Transparent;
            this.Update_Options_Update.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Update_Options_Update.ForeColor = Color.Black;
            this.Update_Options_Update.Location = new Point(0x3a, 4);
            this.Update_Options_Update.Name = "Update_Options_Update";
            this.Update_Options_Update.Size = new Size(0x10, 0x10);
            this.Update_Options_Update.TabIndex = 8;
            this.Update_Options_Update.Text = "0";
            this.Update_Options_Update.Visible = false;
            this.Options_Launcher_Info.BackColor = Color.Transparent;
            this.Options_Launcher_Info.BackgroundImageLayout = ImageLayout.Zoom;
            this.Options_Launcher_Info.Cursor = Cursors.Hand;
            this.Options_Launcher_Info.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.Options_Launcher_Info.FlatAppearance.MouseOverBackColor = Color.LightSkyBlue;
            this.Options_Launcher_Info.FlatStyle = FlatStyle.Flat;
            this.Options_Launcher_Info.Font = new Font("Arial", 6f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Options_Launcher_Info.ForeColor = Color.Black;
            this.Options_Launcher_Info.Location = new Point(0xde, 4);
            this.Options_Launcher_Info.Name = "Options_Launcher_Info";
            this.Options_Launcher_Info.Size = new Size(0x41, 0x41);
            this.Options_Launcher_Info.TabIndex = 4;
            this.Options_Launcher_Info.Text = "Info";
            this.Options_Launcher_Info.UseVisualStyleBackColor = false;
            this.Options_Launcher_Info.Click += new EventHandler(this.Options_Launcher_Info_Click);
            this.Options_Launcher_Theme.BackColor = Color.Transparent;
            this.Options_Launcher_Theme.BackgroundImageLayout = ImageLayout.Zoom;
            this.Options_Launcher_Theme.Cursor = Cursors.Hand;
            this.Options_Launcher_Theme.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.Options_Launcher_Theme.FlatAppearance.MouseOverBackColor = Color.LightSkyBlue;
            this.Options_Launcher_Theme.FlatStyle = FlatStyle.Flat;
            this.Options_Launcher_Theme.Font = new Font("Arial", 6f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Options_Launcher_Theme.ForeColor = Color.Black;
            this.Options_Launcher_Theme.Location = new Point(0x97, 4);
            this.Options_Launcher_Theme.Name = "Options_Launcher_Theme";
            this.Options_Launcher_Theme.Size = new Size(0x41, 0x41);
            this.Options_Launcher_Theme.TabIndex = 3;
            this.Options_Launcher_Theme.Text = "Theme";
            this.Options_Launcher_Theme.UseVisualStyleBackColor = false;
            this.Options_Launcher_Theme.Click += new EventHandler(this.Options_Launcher_Theme_Click);
            this.Options_Launcher_Update.BackColor = Color.Transparent;
            this.Options_Launcher_Update.BackgroundImageLayout = ImageLayout.Zoom;
            this.Options_Launcher_Update.Cursor = Cursors.Hand;
            this.Options_Launcher_Update.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.Options_Launcher_Update.FlatAppearance.MouseOverBackColor = Color.LightSkyBlue;
            this.Options_Launcher_Update.FlatStyle = FlatStyle.Flat;
            this.Options_Launcher_Update.Font = new Font("Arial", 6f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Options_Launcher_Update.ForeColor = Color.Black;
            this.Options_Launcher_Update.Location = new Point(9, 4);
            this.Options_Launcher_Update.Name = "Options_Launcher_Update";
            this.Options_Launcher_Update.Size = new Size(0x41, 0x41);
            this.Options_Launcher_Update.TabIndex = 1;
            this.Options_Launcher_Update.Text = "Update";
            this.Options_Launcher_Update.UseVisualStyleBackColor = false;
            this.Options_Launcher_Update.Click += new EventHandler(this.Options_Launcher_Update_Click);
            this.Options_Launcher_Folders.BackColor = Color.Transparent;
            this.Options_Launcher_Folders.BackgroundImageLayout = ImageLayout.Zoom;
            this.Options_Launcher_Folders.Cursor = Cursors.Hand;
            this.Options_Launcher_Folders.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.Options_Launcher_Folders.FlatAppearance.MouseOverBackColor = Color.LightSkyBlue;
            this.Options_Launcher_Folders.FlatStyle = FlatStyle.Flat;
            this.Options_Launcher_Folders.Font = new Font("Arial", 6f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Options_Launcher_Folders.ForeColor = Color.Black;
            this.Options_Launcher_Folders.Location = new Point(80, 4);
            this.Options_Launcher_Folders.Name = "Options_Launcher_Folders";
            this.Options_Launcher_Folders.Size = new Size(0x41, 0x41);
            this.Options_Launcher_Folders.TabIndex = 2;
            this.Options_Launcher_Folders.Text = "Config";
            this.Options_Launcher_Folders.UseVisualStyleBackColor = false;
            this.Options_Launcher_Folders.Click += new EventHandler(this.Options_Launcher_Folders_Click);
            this.Home_Launcher.BackColor = Color.Transparent;
            this.Home_Launcher.BackgroundImageLayout = ImageLayout.Stretch;
            this.Home_Launcher.Controls.Add(this.Home_Launcher_OpenTools);
            this.Home_Launcher.Controls.Add(this.Home_Launcher_OpenFolder);
            this.Home_Launcher.Controls.Add(this.Home_Launcher_OpenISO);
            this.Home_Launcher.Enabled = false;
            this.Home_Launcher.Location = new Point(15, 0x80);
            this.Home_Launcher.Name = "Home_Launcher";
            this.Home_Launcher.Size = new Size(0xdf, 0x4b);
            this.Home_Launcher.TabIndex = 5;
            this.Home_Launcher.Visible = false;
            this.Home_Launcher_OpenTools.BackColor = Color.Transparent;
            this.Home_Launcher_OpenTools.BackgroundImageLayout = ImageLayout.Zoom;
            this.Home_Launcher_OpenTools.Cursor = Cursors.Hand;
            this.Home_Launcher_OpenTools.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.Home_Launcher_OpenTools.FlatAppearance.MouseOverBackColor = Color.LightSkyBlue;
            this.Home_Launcher_OpenTools.FlatStyle = FlatStyle.Flat;
            this.Home_Launcher_OpenTools.Font = new Font("Arial", 6f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Home_Launcher_OpenTools.ForeColor = Color.Black;
            this.Home_Launcher_OpenTools.Location = new Point(150, 5);
            this.Home_Launcher_OpenTools.Name = "Home_Launcher_OpenTools";
            this.Home_Launcher_OpenTools.Size = new Size(0x41, 0x41);
            this.Home_Launcher_OpenTools.TabIndex = 3;
            this.Home_Launcher_OpenTools.Text = "Tools";
            this.Home_Launcher_OpenTools.UseVisualStyleBackColor = false;
            this.Home_Launcher_OpenTools.Click += new EventHandler(this.Home_Launcher_OpenTools_Click);
            this.Home_Launcher_OpenFolder.BackColor = Color.Transparent;
            this.Home_Launcher_OpenFolder.BackgroundImageLayout = ImageLayout.Zoom;
            this.Home_Launcher_OpenFolder.Cursor = Cursors.Hand;
            this.Home_Launcher_OpenFolder.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.Home_Launcher_OpenFolder.FlatAppearance.MouseOverBackColor = Color.LightSkyBlue;
            this.Home_Launcher_OpenFolder.FlatStyle = FlatStyle.Flat;
            this.Home_Launcher_OpenFolder.Font = new Font("Arial", 6f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Home_Launcher_OpenFolder.ForeColor = Color.Black;
            this.Home_Launcher_OpenFolder.Location = new Point(8, 5);
            this.Home_Launcher_OpenFolder.Name = "Home_Launcher_OpenFolder";
            this.Home_Launcher_OpenFolder.Size = new Size(0x41, 0x41);
            this.Home_Launcher_OpenFolder.TabIndex = 1;
            this.Home_Launcher_OpenFolder.Text = "Folder";
            this.Home_Launcher_OpenFolder.UseVisualStyleBackColor = false;
            this.Home_Launcher_OpenFolder.Click += new EventHandler(this.Home_Launcher_OpenFolder_Click);
            this.Home_Launcher_OpenISO.BackColor = Color.Transparent;
            this.Home_Launcher_OpenISO.BackgroundImageLayout = ImageLayout.Zoom;
            this.Home_Launcher_OpenISO.Cursor = Cursors.Hand;
            this.Home_Launcher_OpenISO.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.Home_Launcher_OpenISO.FlatAppearance.MouseOverBackColor = Color.LightSkyBlue;
            this.Home_Launcher_OpenISO.FlatStyle = FlatStyle.Flat;
            this.Home_Launcher_OpenISO.Font = new Font("Arial", 6f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Home_Launcher_OpenISO.ForeColor = Color.Black;
            this.Home_Launcher_OpenISO.Location = new Point(0x4f, 5);
            this.Home_Launcher_OpenISO.Name = "Home_Launcher_OpenISO";
            this.Home_Launcher_OpenISO.Size = new Size(0x41, 0x41);
            this.Home_Launcher_OpenISO.TabIndex = 2;
            this.Home_Launcher_OpenISO.Text = "ISO";
            this.Home_Launcher_OpenISO.UseVisualStyleBackColor = false;
            this.Home_Launcher_OpenISO.Click += new EventHandler(this.Home_Launcher_OpenISO_Click);
            this.Exit_Launcher.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Exit_Launcher.BackColor = Color.Transparent;
            this.Exit_Launcher.BackgroundImageLayout = ImageLayout.Stretch;
            this.Exit_Launcher.Controls.Add(this.Exit_Launcher_Ok);
            this.Exit_Launcher.Enabled = false;
            this.Exit_Launcher.Location = new Point(0x12e, 0x80);
            this.Exit_Launcher.Name = "Exit_Launcher";
            this.Exit_Launcher.Size = new Size(0x4b, 0x4b);
            this.Exit_Launcher.TabIndex = 6;
            this.Exit_Launcher.Visible = false;
            this.Exit_Launcher_Ok.BackColor = Color.Transparent;
            this.Exit_Launcher_Ok.BackgroundImageLayout = ImageLayout.Zoom;
            this.Exit_Launcher_Ok.Cursor = Cursors.Hand;
            this.Exit_Launcher_Ok.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.Exit_Launcher_Ok.FlatAppearance.MouseOverBackColor = Color.LightSkyBlue;
            this.Exit_Launcher_Ok.FlatStyle = FlatStyle.Flat;
            this.Exit_Launcher_Ok.Font = new Font("Arial", 6f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Exit_Launcher_Ok.ForeColor = Color.Black;
            this.Exit_Launcher_Ok.Location = new Point(5, 5);
            this.Exit_Launcher_Ok.Name = "Exit_Launcher_Ok";
            this.Exit_Launcher_Ok.Size = new Size(0x41, 0x41);
            this.Exit_Launcher_Ok.TabIndex = 1;
            this.Exit_Launcher_Ok.Text = "OK";
            this.Exit_Launcher_Ok.UseVisualStyleBackColor = false;
            this.Exit_Launcher_Ok.Click += new EventHandler(this.Exit_Launcher_Ok_Click);
            this.Update_Options.AutoSize = true;
            this.Update_Options.BackColor = Color.Transparent;
            this.Update_Options.ForeColor = Color.Black;
            this.Update_Options.Location = new Point(230, 7);
            this.Update_Options.Name = "Update_Options";
            this.Update_Options.Size = new Size(0x12, 0x13);
            this.Update_Options.TabIndex = 7;
            this.Update_Options.Text = "0";
            this.Update_Options.Visible = false;
            this.bGW_Updates.DoWork += new DoWorkEventHandler(this.bGW_Updates_DoWork);
            this.bGW_Updates.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bGW_Updates_RunWorkerCompleted);
            this.Form_Color_Blue.AutoSize = true;
            this.Form_Color_Blue.Enabled = false;
            this.Form_Color_Blue.Font = new Font("Arial", 5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Form_Color_Blue.ForeColor = Color.Black;
            this.Form_Color_Blue.Location = new Point(0x165, 280);
            this.Form_Color_Blue.Name = "Form_Color_Blue";
            this.Form_Color_Blue.Size = new Size(0x17, 12);
            this.Form_Color_Blue.TabIndex = 0x1b;
            this.Form_Color_Blue.Text = "0";
            this.Form_Color_Blue.Visible = false;
            this.Form_Color_Green.AutoSize = true;
            this.Form_Color_Green.Enabled = false;
            this.Form_Color_Green.Font = new Font("Arial", 5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Form_Color_Green.ForeColor = Color.Black;
            this.Form_Color_Green.Location = new Point(0x15f, 0x10d);
            this.Form_Color_Green.Name = "Form_Color_Green";
            this.Form_Color_Green.Size = new Size(30, 12);
            this.Form_Color_Green.TabIndex = 0x1a;
            this.Form_Color_Green.Text = "0";
            this.Form_Color_Green.Visible = false;
            this.Form_Color_Red.AutoSize = true;
            this.Form_Color_Red.Enabled = false;
            this.Form_Color_Red.Font = new Font("Arial", 5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Form_Color_Red.ForeColor = Color.Black;
            this.Form_Color_Red.Location = new Point(360, 0x102);
            this.Form_Color_Red.Name = "Form_Color_Red";
            this.Form_Color_Red.Size = new Size(0x16, 12);
            this.Form_Color_Red.TabIndex = 0x19;
            this.Form_Color_Red.Text = "0";
            this.Form_Color_Red.Visible = false;
            this.Mounted.AutoSize = true;
            this.Mounted.BackgroundImageLayout = ImageLayout.None;
            this.Mounted.Location = new Point(9, 0x108);
            this.Mounted.Name = "Mounted";
            this.Mounted.Size = new Size(0x12, 0x11);
            this.Mounted.TabIndex = 0x1c;
            this.Mounted.UseVisualStyleBackColor = true;
            this.Mounted.Visible = false;
            this.Theme_Changed.AutoSize = true;
            this.Theme_Changed.BackgroundImageLayout = ImageLayout.None;
            this.Theme_Changed.Location = new Point(9, 0xf1);
            this.Theme_Changed.Name = "Theme_Changed";
            this.Theme_Changed.Size = new Size(0x12, 0x11);
            this.Theme_Changed.TabIndex = 0x1d;
            this.Theme_Changed.UseVisualStyleBackColor = true;
            this.Theme_Changed.Visible = false;
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackgroundImageLayout = ImageLayout.None;
            this.ClientSize = new Size(0x17e, 0x120);
            this.ControlBox = false;
            base.Controls.Add(this.Theme_Changed);
            base.Controls.Add(this.Mounted);
            base.Controls.Add(this.Form_Color_Blue);
            base.Controls.Add(this.Form_Color_Green);
            base.Controls.Add(this.Form_Color_Red);
            base.Controls.Add(this.Update_Options);
            base.Controls.Add(this.Exit);
            base.Controls.Add(this.Exit_Launcher);
            base.Controls.Add(this.Options);
            base.Controls.Add(this.Home_Launcher);
            base.Controls.Add(this.Home);
            base.Controls.Add(this.Options_Launcher);
            this.DoubleBuffered = true;
            this.Font = new Font("Arial", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.Margin = new Padding(4);
            base.MaximizeBox = false;
            base.MaximumSize = new Size(400, 0x14f);
            base.MinimizeBox = false;
            base.MinimumSize = new Size(400, 0x14f);
            base.Name = "Form_Main";
            this.ShowIcon = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Welcome in WinReducer 8.1";
            base.FormClosing += new FormClosingEventHandler(this.Form_Main_FormClosing);
            this.Options_Launcher.ResumeLayout(false);
            this.Options_Launcher.PerformLayout();
            this.Home_Launcher.ResumeLayout(false);
            this.Exit_Launcher.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Sets control texts from the language file's Launcher elements. The name of an element's
        /// first attribute selects a group, and attribute positions then select controls: in a Home
        /// group, attribute 0 is the Home button, 1 Folder, 2 ISO and 3 Tools. Names after the
        /// first are not checked. An element with fewer attributes than its group needs, or with
        /// none, throws NullReferenceException, because Attributes.Item returns null past the end.
        /// </summary>
        private void Language()
        {
            int num;
            XmlNodeList list;
            XmlDocument document = null;
            list = null;
            // A missing language file leaves every text as it is, including any texts already
            // cleared by LauncherText.
            if (File.Exists("" + this.File_Language + ""))
            {
                document = new XmlDocument();
                document.Load("" + this.File_Language + "");
                list = document.GetElementsByTagName("Launcher");
                for (num = 0; (num < list.Count); num += 1)
                {
                    // A Title group sets the window caption from its single attribute.
                    if (list.Item(num).Attributes.Item(0).Name == "Title")
                    {
                        this.Text = "" + list.Item(num).Attributes.Item(0).InnerText + "";
                    }
                    if (list.Item(num).Attributes.Item(0).Name == "Home")
                    {
                        this.Home.Text = "" + list.Item(num).Attributes.Item(0).InnerText + "";
                        this.Home_Launcher_OpenFolder.Text = "" + list.Item(num).Attributes.Item(1).InnerText + "";
                        this.Home_Launcher_OpenISO.Text = "" + list.Item(num).Attributes.Item(2).InnerText + "";
                        this.Home_Launcher_OpenTools.Text = "" + list.Item(num).Attributes.Item(3).InnerText + "";
                    }
                    // An Options group needs five attributes, in the order Options, Update,
                    // Config, Theme, Info.
                    if (list.Item(num).Attributes.Item(0).Name == "Options")
                    {
                        this.Options.Text = "" + list.Item(num).Attributes.Item(0).InnerText + "";
                        this.Options_Launcher_Update.Text = "" + list.Item(num).Attributes.Item(1).InnerText + "";
                        this.Options_Launcher_Folders.Text = "" + list.Item(num).Attributes.Item(2).InnerText + "";
                        this.Options_Launcher_Theme.Text = "" + list.Item(num).Attributes.Item(3).InnerText + "";
                        this.Options_Launcher_Info.Text = "" + list.Item(num).Attributes.Item(4).InnerText + "";
                    }
                    // An Exit group uses attribute 0 for the Exit button and attribute 1 for the
                    // OK button in Exit_Launcher.
                    if (list.Item(num).Attributes.Item(0).Name == "Exit")
                    {
                        this.Exit.Text = "" + list.Item(num).Attributes.Item(0).InnerText + "";
                        this.Exit_Launcher_Ok.Text = "" + list.Item(num).Attributes.Item(1).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Loads the background and button images named in Theme.xml's Launcher elements, resolving
        /// each attribute value as a file name inside File_Theme. Groups are chosen by the first
        /// attribute's name: Background, Home with four images, Option with five (Option, not
        /// Options as in the language file) and Exit with one. A missing image sets Error_Code to
        /// "1" while the rest still load, and the warning is logged once at the end.
        /// </summary>
        private void Theme()
        {
            int num;
            XmlNodeList list;
            StreamWriter writer;
            FileStream stream;
            XmlDocument document = null;
            list = null;
            stream = null;
            writer = null;
            // Reset so the warning below reflects only this theme load, not the folder checks
            // Variables ran just before.
            this.Error_Code = "0";
            if (File.Exists("" + this.File_Theme + "\\Theme.xml"))
            {
                document = new XmlDocument();
                document.Load("" + this.File_Theme + "\\Theme.xml");
                list = document.GetElementsByTagName("Launcher");
                for (num = 0; (num < list.Count); num += 1)
                {
                    if (list.Item(num).Attributes.Item(0).Name == "Background")
                    {
                        if (File.Exists("" + this.File_Theme + "\\" + list.Item(num).Attributes.Item(0).InnerText + ""))
                        {
                            // Each image is read through a FileStream and copied into a new
                            // Bitmap; the copy keeps no link to the stream, so the stream can be
                            // closed and the image file is not held open while the theme is in
                            // use.
                            stream = new FileStream("" + this.File_Theme + "\\" + list.Item(num).Attributes.Item(0).InnerText + "", FileMode.Open, FileAccess.Read);
                            using (Image image = Image.FromStream(stream)) this.BackgroundImage = new Bitmap(image);
                            stream.Flush();
                            stream.Close();
                            this.BackgroundImageLayout = ImageLayout.None;
                        }
                        else
                        {
                            this.Error_Code = "1";
                        }
                    }
                    if (list.Item(num).Attributes.Item(0).Name == "Home")
                    {
                        if (File.Exists("" + this.File_Theme + "\\" + list.Item(num).Attributes.Item(0).InnerText + ""))
                        {
                            stream = new FileStream("" + this.File_Theme + "\\" + list.Item(num).Attributes.Item(0).InnerText + "", FileMode.Open, FileAccess.Read);
                            using (Image image = Image.FromStream(stream)) this.Home.BackgroundImage = new Bitmap(image);
                            stream.Flush();
                            stream.Close();
                            this.BackgroundImageLayout = ImageLayout.None;
                        }
                        else
                        {
                            this.Error_Code = "1";
                        }
                        if (File.Exists("" + this.File_Theme + "\\" + list.Item(num).Attributes.Item(1).InnerText + ""))
                        {
                            stream = new FileStream("" + this.File_Theme + "\\" + list.Item(num).Attributes.Item(1).InnerText + "", FileMode.Open, FileAccess.Read);
                            using (Image image = Image.FromStream(stream)) this.Home_Launcher_OpenFolder.BackgroundImage = new Bitmap(image);
                            stream.Flush();
                            stream.Close();
                            this.BackgroundImageLayout = ImageLayout.None;
                        }
                        else
                        {
                            this.Error_Code = "1";
                        }
                        if (File.Exists("" + this.File_Theme + "\\" + list.Item(num).Attributes.Item(2).InnerText + ""))
                        {
                            stream = new FileStream("" + this.File_Theme + "\\" + list.Item(num).Attributes.Item(2).InnerText + "", FileMode.Open, FileAccess.Read);
                            using (Image image = Image.FromStream(stream)) this.Home_Launcher_OpenISO.BackgroundImage = new Bitmap(image);
                            stream.Flush();
                            stream.Close();
                            this.BackgroundImageLayout = ImageLayout.None;
                        }
                        else
                        {
                            this.Error_Code = "1";
                        }
                        if (File.Exists("" + this.File_Theme + "\\" + list.Item(num).Attributes.Item(3).InnerText + ""))
                        {
                            stream = new FileStream("" + this.File_Theme + "\\" + list.Item(num).Attributes.Item(3).InnerText + "", FileMode.Open, FileAccess.Read);
                            using (Image image = Image.FromStream(stream)) this.Home_Launcher_OpenTools.BackgroundImage = new Bitmap(image);
                            stream.Flush();
                            stream.Close();
                            this.BackgroundImageLayout = ImageLayout.None;
                        }
                        else
                        {
                            this.Error_Code = "1";
                        }
                    }
                    if (list.Item(num).Attributes.Item(0).Name == "Option")
                    {
                        if (File.Exists("" + this.File_Theme + "\\" + list.Item(num).Attributes.Item(0).InnerText + ""))
                        {
                            stream = new FileStream("" + this.File_Theme + "\\" + list.Item(num).Attributes.Item(0).InnerText + "", FileMode.Open, FileAccess.Read);
                            using (Image image = Image.FromStream(stream)) this.Options.BackgroundImage = new Bitmap(image);
                            stream.Flush();
                            stream.Close();
                            this.BackgroundImageLayout = ImageLayout.None;
                        }
                        else
                        {
                            this.Error_Code = "1";
                        }
                        if (File.Exists("" + this.File_Theme + "\\" + list.Item(num).Attributes.Item(1).InnerText + ""))
                        {
                            stream = new FileStream("" + this.File_Theme + "\\" + list.Item(num).Attributes.Item(1).InnerText + "", FileMode.Open, FileAccess.Read);
                            using (Image image = Image.FromStream(stream)) this.Options_Launcher_Update.BackgroundImage = new Bitmap(image);
                            stream.Flush();
                            stream.Close();
                            this.BackgroundImageLayout = ImageLayout.None;
                        }
                        else
                        {
                            this.Error_Code = "1";
                        }
                        if (File.Exists("" + this.File_Theme + "\\" + list.Item(num).Attributes.Item(2).InnerText + ""))
                        {
                            stream = new FileStream("" + this.File_Theme + "\\" + list.Item(num).Attributes.Item(2).InnerText + "", FileMode.Open, FileAccess.Read);
                            using (Image image = Image.FromStream(stream)) this.Options_Launcher_Folders.BackgroundImage = new Bitmap(image);
                            stream.Flush();
                            stream.Close();
                            this.BackgroundImageLayout = ImageLayout.None;
                        }
                        else
                        {
                            this.Error_Code = "1";
                        }
                        if (File.Exists("" + this.File_Theme + "\\" + list.Item(num).Attributes.Item(3).InnerText + ""))
                        {
                            stream = new FileStream("" + this.File_Theme + "\\" + list.Item(num).Attributes.Item(3).InnerText + "", FileMode.Open, FileAccess.Read);
                            using (Image image = Image.FromStream(stream)) this.Options_Launcher_Theme.BackgroundImage = new Bitmap(image);
                            stream.Flush();
                            stream.Close();
                            this.BackgroundImageLayout = ImageLayout.None;
                        }
                        else
                        {
                            this.Error_Code = "1";
                        }
                        if (File.Exists("" + this.File_Theme + "\\" + list.Item(num).Attributes.Item(4).InnerText + ""))
                        {
                            stream = new FileStream("" + this.File_Theme + "\\" + list.Item(num).Attributes.Item(4).InnerText + "", FileMode.Open, FileAccess.Read);
                            using (Image image = Image.FromStream(stream)) this.Options_Launcher_Info.BackgroundImage = new Bitmap(image);
                            stream.Flush();
                            stream.Close();
                            this.BackgroundImageLayout = ImageLayout.None;
                        }
                        else
                        {
                            this.Error_Code = "1";
                        }
                    }
                    if (list.Item(num).Attributes.Item(0).Name == "Exit")
                    {
                        if (File.Exists("" + this.File_Theme + "\\" + list.Item(num).Attributes.Item(0).InnerText + ""))
                        {
                            stream = new FileStream("" + this.File_Theme + "\\" + list.Item(num).Attributes.Item(0).InnerText + "", FileMode.Open, FileAccess.Read);
                            using (Image image = Image.FromStream(stream)) this.Exit.BackgroundImage = new Bitmap(image);
                            stream.Flush();
                            stream.Close();
                            this.BackgroundImageLayout = ImageLayout.None;
                        }
                        else
                        {
                            this.Error_Code = "1";
                        }
                    }
                }
                // Fonts, colours, text alignment and borders from the same Theme.xml are applied
                // after the images, and only when Theme.xml exists.
                this.LauncherText();
            }
            // Appends after the SESSION OPENED line that Variables wrote; no message box is shown
            // for a theme problem.
            if (this.Error_Code == "1")
            {
                writer = File.AppendText("BelraTro.log");
                writer.WriteLine("WARNING : A problem with your Theme file has been detected == > Check it in \"Launcher\" part, some files are missing");
                writer.Flush();
                writer.Close();
                if (writer != null)
                {
                    writer = null;
                }
            }
        }

        /// <summary>
        /// Applies theme typography: the three main buttons get File_Font at 7 pt bold, sub-buttons
        /// 5 pt regular, and each gets a ForeColor built from the hidden colour labels. Theme.xml's
        /// Icons elements then decide text placement and border width, and the Font element is
        /// checked against the font actually created. Nothing changes when Theme.xml is missing.
        /// </summary>
        private void LauncherText()
        {
            XmlNodeList list;
            int num3;
            XmlNodeList list2;
            int num;
            XmlDocument document = null;
            XmlDocument document2 = null;
            list2 = null;
            document = null;
            list = null;
            document2 = null;
            list2 = null;
            if (File.Exists("" + this.File_Theme + "\\Theme.xml"))
            {
                this.Home.Font = new Font("" + this.File_Font + "", 7f, FontStyle.Bold);
                // Each colour comes from a hidden label: the text is parsed as Int16 and then cast
                // to byte, which keeps only the low 8 bits. For example, 300 becomes 44 and -1
                // becomes 255. Text that is not a number throws FormatException. The designer
                // default "0" for each label remains when Theme.xml has no Color element, which
                // keeps the designer's black. A value above 32767 throws OverflowException.
                this.Home.ForeColor = Color.FromArgb((byte)Convert.ToInt16("" + this.Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + this.Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + this.Form_Color_Blue.Text + ""));
                this.Home_Launcher_OpenFolder.Font = new Font("" + this.File_Font + "", 5f, FontStyle.Regular);
                this.Home_Launcher_OpenFolder.ForeColor = Color.FromArgb((byte)Convert.ToInt16("" + this.Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + this.Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + this.Form_Color_Blue.Text + ""));
                this.Home_Launcher_OpenISO.Font = new Font("" + this.File_Font + "", 5f, FontStyle.Regular);
                this.Home_Launcher_OpenISO.ForeColor = Color.FromArgb((byte)Convert.ToInt16("" + this.Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + this.Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + this.Form_Color_Blue.Text + ""));
                this.Home_Launcher_OpenTools.ForeColor = Color.FromArgb((byte)Convert.ToInt16("" + this.Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + this.Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + this.Form_Color_Blue.Text + ""));
                this.Home_Launcher_OpenTools.Font = new Font("" + this.File_Font + "", 5f, FontStyle.Regular);
                this.Options.Font = new Font("" + this.File_Font + "", 7f, FontStyle.Bold);
                this.Options.ForeColor = Color.FromArgb((byte)Convert.ToInt16("" + this.Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + this.Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + this.Form_Color_Blue.Text + ""));
                this.Options_Launcher_Update.Font = new Font("" + this.File_Font + "", 5f, FontStyle.Regular);
                this.Options_Launcher_Update.ForeColor = Color.FromArgb((byte)Convert.ToInt16("" + this.Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + this.Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + this.Form_Color_Blue.Text + ""));
                this.Options_Launcher_Folders.Font = new Font("" + this.File_Font + "", 5f, FontStyle.Regular);
                this.Options_Launcher_Folders.ForeColor = Color.FromArgb((byte)Convert.ToInt16("" + this.Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + this.Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + this.Form_Color_Blue.Text + ""));
                this.Options_Launcher_Theme.Font = new Font("" + this.File_Font + "", 5f, FontStyle.Regular);
                this.Options_Launcher_Theme.ForeColor = Color.FromArgb((byte)Convert.ToInt16("" + this.Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + this.Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + this.Form_Color_Blue.Text + ""));
                this.Options_Launcher_Info.Font = new Font("" + this.File_Font + "", 5f, FontStyle.Regular);
                this.Options_Launcher_Info.ForeColor = Color.FromArgb((byte)Convert.ToInt16("" + this.Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + this.Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + this.Form_Color_Blue.Text + ""));
                this.Update_Options.ForeColor = Color.FromArgb((byte)Convert.ToInt16("" + this.Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + this.Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + this.Form_Color_Blue.Text + ""));
                this.Update_Options.Font = new Font("" + this.File_Font + "", 10f);
                this.Update_Options_Update.ForeColor = Color.FromArgb((byte)Convert.ToInt16("" + this.Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + this.Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + this.Form_Color_Blue.Text + ""));
                this.Update_Options_Update.Font = new Font("" + this.File_Font + "", 8f);
                this.Exit.Font = new Font("" + this.File_Font + "", 7f, FontStyle.Bold);
                this.Exit.ForeColor = Color.FromArgb((byte)Convert.ToInt16("" + this.Form_Color_Red.Text + ""), (byte)Convert.ToInt16("" + this.Form_Color_Green.Text + ""), (byte)Convert.ToInt16("" + this.Form_Color_Blue.Text + ""));
                // Theme.xml is loaded again here, separately from Theme, so LauncherText can also
                // run on its own after the theme dialog.
                document2 = new XmlDocument();
                document2.Load("" + this.File_Theme + "\\Theme.xml");
                list = document2.GetElementsByTagName("Icons");
                for (num = 0; (num < list.Count); num += 1)
                {
                    // Text true moves labels to the bottom of each button, below the icon; false
                    // or an empty value clears every text, leaving images only. Any other value
                    // changes nothing.
                    if (list.Item(num).Attributes.Item(0).Name == "Text")
                    {
                        if (list.Item(num).Attributes.Item(0).InnerText == "true")
                        {
                            this.Home.TextAlign = ContentAlignment.BottomCenter;
                            this.Home_Launcher_OpenFolder.TextAlign = ContentAlignment.BottomRight;
                            this.Home_Launcher_OpenISO.TextAlign = ContentAlignment.BottomRight;
                            this.Home_Launcher_OpenTools.TextAlign = ContentAlignment.BottomRight;
                            this.Options.TextAlign = ContentAlignment.BottomCenter;
                            this.Options_Launcher_Update.TextAlign = ContentAlignment.BottomRight;
                            this.Options_Launcher_Folders.TextAlign = ContentAlignment.BottomRight;
                            this.Options_Launcher_Theme.TextAlign = ContentAlignment.BottomRight;
                            this.Options_Launcher_Info.TextAlign = ContentAlignment.BottomRight;
                            this.Exit.TextAlign = ContentAlignment.BottomCenter;
                        }
                        else if ((list.Item(num).Attributes.Item(0).InnerText == "false") || (list.Item(num).Attributes.Item(0).InnerText == ""))
                        {
                            this.Home.Text = "";
                            this.Home_Launcher_OpenFolder.Text = "";
                            this.Home_Launcher_OpenISO.Text = "";
                            this.Home_Launcher_OpenTools.Text = "";
                            this.Options.Text = "";
                            this.Options_Launcher_Update.Text = "";
                            this.Options_Launcher_Folders.Text = "";
                            this.Options_Launcher_Theme.Text = "";
                            this.Options_Launcher_Info.Text = "";
                            this.Exit.Text = "";
                        }
                    }
                    // Borders true gives each button a 1 pixel flat border and false removes it;
                    // any other value keeps the current border size.
                    if (list.Item(num).Attributes.Item(0).Name == "Borders")
                    {
                        if (list.Item(num).Attributes.Item(0).InnerText == "true")
                        {
                            this.Home.FlatAppearance.BorderSize = 1;
                            this.Home_Launcher_OpenFolder.FlatAppearance.BorderSize = 1;
                            this.Home_Launcher_OpenISO.FlatAppearance.BorderSize = 1;
                            this.Home_Launcher_OpenTools.FlatAppearance.BorderSize = 1;
                            this.Options.FlatAppearance.BorderSize = 1;
                            this.Options_Launcher_Update.FlatAppearance.BorderSize = 1;
                            this.Options_Launcher_Folders.FlatAppearance.BorderSize = 1;
                            this.Options_Launcher_Theme.FlatAppearance.BorderSize = 1;
                            this.Options_Launcher_Info.FlatAppearance.BorderSize = 1;
                            this.Exit.FlatAppearance.BorderSize = 1;
                        }
                        else if (list.Item(num).Attributes.Item(0).InnerText == "false")
                        {
                            this.Home.FlatAppearance.BorderSize = 0;
                            this.Home_Launcher_OpenFolder.FlatAppearance.BorderSize = 0;
                            this.Home_Launcher_OpenISO.FlatAppearance.BorderSize = 0;
                            this.Home_Launcher_OpenTools.FlatAppearance.BorderSize = 0;
                            this.Options.FlatAppearance.BorderSize = 0;
                            this.Options_Launcher_Update.FlatAppearance.BorderSize = 0;
                            this.Options_Launcher_Folders.FlatAppearance.BorderSize = 0;
                            this.Options_Launcher_Theme.FlatAppearance.BorderSize = 0;
                            this.Options_Launcher_Info.FlatAppearance.BorderSize = 0;
                            this.Exit.FlatAppearance.BorderSize = 0;
                        }
                    }
                }
                // If the requested font family is not installed, the Font constructor falls back
                // to another family, so Home.Font.Name differs from the name in Theme.xml. That
                // mismatch shows the Error01 message from the language file, whose attribute 0 is
                // the caption and attribute 1 the text, once per matching Launcher element.
                list = document2.GetElementsByTagName("Font");
                for (num3 = 0; (num3 < list.Count); num3 += 1)
                {
                    if ((this.Home.Font.Name.ToString() != ("" + list.Item(num3).Attributes.Item(0).InnerText + "")))
                    {
                        document = new XmlDocument();
                        document.Load("" + this.File_Language + "");
                        list2 = document.GetElementsByTagName("Launcher");
                        for (num = 0; (num < list2.Count); num += 1)
                        {
                            if (list2.Item(num).Attributes.Item(0).Name == "Error01")
                            {
                                MessageBox.Show("" + list2.Item(num).Attributes.Item(1).InnerText + "", "" + list2.Item(num).Attributes.Item(0).InnerText + "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Toggles Home_Launcher. When it is hidden and the window is collapsed at 400x180, the
        /// other panels are hidden and the window grows to 400x260; when another panel already
        /// holds the expanded window, the panels are swapped without resizing. Clicking while
        /// Home_Launcher shows at 400x260 hides it and collapses; at any other size that click
        /// changes nothing.
        /// </summary>
        private void Home_Click(object sender, EventArgs e)
        {
            if (!this.Home_Launcher.Visible)
            {
                if ((this.Size == new Size(400, 180)))
                {
                    this.Options_Launcher.Visible = false;
                    this.Exit_Launcher.Visible = false;
                    // Enabled is set together with Visible because the designer starts every panel
                    // disabled; the hide branch below sets it back to false.
                    this.Home_Launcher.Enabled = true;
                    this.Home_Launcher.Visible = true;
                    this.Size = new Size(400, 260);
                    base.MinimumSize = new Size(400, 260);
                    base.MaximumSize = new Size(400, 260);
                }
                else
                {
                    this.Options_Launcher.Visible = false;
                    this.Exit_Launcher.Visible = false;
                    this.Home_Launcher.Enabled = true;
                    this.Home_Launcher.Visible = true;
                }
            }
            else if (this.Home_Launcher.Visible == true)
            {
                if ((this.Size == new Size(400, 260)))
                {
                    this.Home_Launcher.Enabled = false;
                    this.Home_Launcher.Visible = false;
                    this.Size = new Size(400, 180);
                    base.MinimumSize = new Size(400, 180);
                    base.MaximumSize = new Size(400, 180);
                }
            }
        }

        /// <summary>
        /// Opens Form_Open after writing an empty OpenFolder marker into Folder_Apps, or into the
        /// working directory when that folder is missing; the marker is the only thing this handler
        /// passes to the dialog. The main window is hidden and disabled meanwhile, and
        /// Remover_Process then acts on any markers left behind before the window is enabled and
        /// shown.
        /// </summary>
        private void Home_Launcher_OpenFolder_Click(object sender, EventArgs e)
        {
            Form_Open open;
            FileStream stream2;
            FileStream stream = null;
            stream2 = null;
            open = null;
            this.Hide();
            this.Enabled = false;
            if (Directory.Exists("" + this.Folder_Apps + ""))
            {
                stream = File.Create("" + this.Folder_Apps + "\\OpenFolder");
                stream.Close();
            }
            else
            {
                stream2 = File.Create("OpenFolder");
                stream2.Close();
            }
            open = new Form_Open();
            // ShowDialog blocks until Form_Open closes, so Remover_Process only sees markers that
            // exist once the dialog is done.
            open.ShowDialog(this);
            this.Remover_Process();
            this.Enabled = true;
            base.Show();
        }

        /// <summary>
        /// Same flow as the Folder button, with an OpenISO marker.
        /// </summary>
        private void Home_Launcher_OpenISO_Click(object sender, EventArgs e)
        {
            Form_Open open;
            FileStream stream2;
            FileStream stream = null;
            stream2 = null;
            open = null;
            this.Hide();
            this.Enabled = false;
            if (Directory.Exists("" + this.Folder_Apps + ""))
            {
                stream = File.Create("" + this.Folder_Apps + "\\OpenISO");
                stream.Close();
            }
            else
            {
                stream2 = File.Create("OpenISO");
                stream2.Close();
            }
            open = new Form_Open();
            open.ShowDialog(this);
            this.Remover_Process();
            this.Enabled = true;
            base.Show();
        }

        /// <summary>
        /// Writes a Tools marker and shows Form_Tools modally, then looks for a PresetEditor marker
        /// in both locations. When one is there, Module1.ComposantsForEditor runs and Form_Remover
        /// is shown modally without an owner; both PresetEditor markers are deleted afterwards.
        /// Remover_Process is not called from this handler.
        /// </summary>
        private void Home_Launcher_OpenTools_Click(object sender, EventArgs e)
        {
            Form_Tools tools;
            Form_Remover remover;
            FileStream stream2;
            FileStream stream = null;
            stream2 = null;
            tools = null;
            remover = null;
            this.Hide();
            this.Enabled = false;
            if (Directory.Exists("" + this.Folder_Apps + ""))
            {
                stream = File.Create("" + this.Folder_Apps + "\\Tools");
                stream.Close();
            }
            else
            {
                stream2 = File.Create("Tools");
                stream2.Close();
            }
            tools = new Form_Tools();
            tools.ShowDialog(this);
            if (File.Exists("" + this.Folder_Apps + "\\PresetEditor") || File.Exists("PresetEditor"))
            {
                WinReducer.Module1.ComposantsForEditor();
                remover = new Form_Remover();
                remover.ShowDialog();
                // Both locations are checked and cleaned independently, unlike the exit handlers,
                // so a marker in either place is removed.
                if (File.Exists("" + this.Folder_Apps + "\\PresetEditor"))
                {
                    File.Delete("" + this.Folder_Apps + "\\PresetEditor");
                }
                if (File.Exists("PresetEditor"))
                {
                    File.Delete("PresetEditor");
                }
            }
            this.Enabled = true;
            base.Show();
        }

        /// <summary>
        /// Same toggle as Home_Click, for Options_Launcher.
        /// </summary>
        private void Options_Click(object sender, EventArgs e)
        {
            if (!this.Options_Launcher.Visible)
            {
                if ((this.Size == new Size(400, 180)))
                {
                    this.Home_Launcher.Visible = false;
                    this.Exit_Launcher.Visible = false;
                    this.Options_Launcher.Enabled = true;
                    this.Options_Launcher.Visible = true;
                    // The panel is moved to (46, 128) each time it opens, because at its designer
                    // position (46, 213) most of the 75-pixel-high panel would fall outside a
                    // 400x260 window; 128 is the row Home_Launcher and Exit_Launcher use.
                    this.Options_Launcher.Location = new Point(0x2e, 0x80);
                    this.Size = new Size(400, 260);
                    base.MinimumSize = new Size(400, 260);
                    base.MaximumSize = new Size(400, 260);
                }
                else
                {
                    this.Home_Launcher.Visible = false;
                    this.Exit_Launcher.Visible = false;
                    this.Options_Launcher.Enabled = true;
                    this.Options_Launcher.Visible = true;
                    this.Options_Launcher.Location = new Point(0x2e, 0x80);
                }
            }
            else if (this.Options_Launcher.Visible == true)
            {
                if ((this.Size == new Size(400, 260)))
                {
                    this.Options_Launcher.Enabled = false;
                    this.Options_Launcher.Visible = false;
                    this.Size = new Size(400, 180);
                    base.MinimumSize = new Size(400, 180);
                    base.MaximumSize = new Size(400, 180);
                }
            }
        }

        /// <summary>
        /// Writes a Folders marker, shows Form_Options, then calls Update so the update check
        /// follows the Update setting currently in BelraTro.xml. Variables is not re-run, so
        /// changed folder paths only take effect at the next start.
        /// </summary>
        private void Options_Launcher_Folders_Click(object sender, EventArgs e)
        {
            Form_Options options;
            FileStream stream2;
            FileStream stream = null;
            options = null;
            stream2 = null;
            this.Hide();
            this.Enabled = false;
            if (Directory.Exists("" + this.Folder_Apps + ""))
            {
                stream = File.Create("" + this.Folder_Apps + "\\Folders");
                stream.Close();
            }
            else
            {
                stream2 = File.Create("Folders");
                stream2.Close();
            }
            options = new Form_Options();
            options.ShowDialog(this);
            this.Enabled = true;
            base.Show();
            this.Update();
        }

        /// <summary>
        /// Same pattern with an Infos marker; nothing is refreshed afterwards.
        /// </summary>
        private void Options_Launcher_Info_Click(object sender, EventArgs e)
        {
            Form_Options options;
            FileStream stream2;
            FileStream stream = null;
            stream2 = null;
            options = null;
            this.Hide();
            this.Enabled = false;
            if (Directory.Exists("" + this.Folder_Apps + ""))
            {
                stream = File.Create("" + this.Folder_Apps + "\\Infos");
                stream.Close();
            }
            else
            {
                stream2 = File.Create("Infos");
                stream2.Close();
            }
            options = new Form_Options();
            options.ShowDialog(this);
            this.Enabled = true;
            base.Show();
        }

        /// <summary>
        /// Writes a Themes marker and shows Form_Options. Language runs before LauncherText so that
        /// LauncherText's choice, including blanking all texts when Icons Text is false, is the one
        /// that stays. Theme and Variables are not re-run, so File_Theme, File_Font, the colour
        /// labels and the images keep their start-up values.
        /// </summary>
        private void Options_Launcher_Theme_Click(object sender, EventArgs e)
        {
            Form_Options options;
            FileStream stream2;
            FileStream stream = null;
            stream2 = null;
            options = null;
            this.Hide();
            this.Enabled = false;
            if (Directory.Exists("" + this.Folder_Apps + ""))
            {
                stream = File.Create("" + this.Folder_Apps + "\\Themes");
                stream.Close();
            }
            else
            {
                stream2 = File.Create("Themes");
                stream2.Close();
            }
            options = new Form_Options();
            options.ShowDialog(this);
            this.Enabled = true;
            base.Show();
            this.Language();
            this.LauncherText();
            this.Update();
        }

        /// <summary>
        /// Writes an Updates marker and shows Form_Options, then hides both update labels and calls
        /// Update, which shows them again and restarts the check only when the Update setting is
        /// still true.
        /// </summary>
        private void Options_Launcher_Update_Click(object sender, EventArgs e)
        {
            Form_Options options;
            FileStream stream2;
            FileStream stream = null;
            stream2 = null;
            options = null;
            this.Hide();
            this.Enabled = false;
            if (Directory.Exists("" + this.Folder_Apps + ""))
            {
                stream = File.Create("" + this.Folder_Apps + "\\Updates");
                stream.Close();
            }
            else
            {
                stream2 = File.Create("Updates");
                stream2.Close();
            }
            options = new Form_Options();
            options.ShowDialog(this);
            this.Enabled = true;
            base.Show();
            this.Update_Options.Visible = false;
            this.Update_Options_Update.Visible = false;
            this.Update();
        }

        /// <summary>
        /// Acts on marker files left after a child dialog. Remover and Remover_Apply are each
        /// looked for in Folder_Apps, then in the working directory, deleted, and answered with
        /// Form_Remover or Form_Remover_Apply, in that order. ToolsISO opens Form_Tools but is not
        /// deleted here. Any of the three sets Mounted, which locks the launcher down to the Exit
        /// button in the collapsed window.
        /// </summary>
        private void Remover_Process()
        {
            Form_Remover remover;
            Form_Remover_Apply applyremover;
            Form_Remover_Apply applyremover2;
            Form_Tools tools;
            Form_Tools tools2;
            remover = null;
            Form_Remover remover2 = null;
            applyremover2 = null;
            applyremover = null;
            tools = null;
            Form_Tools tools3 = null;
            if (File.Exists("" + this.Folder_Apps + "\\Remover"))
            {
                // The marker is deleted before the form is shown, so a later call does not open
                // Form_Remover again for the same marker.
                File.Delete("" + this.Folder_Apps + "\\Remover");
                remover = new Form_Remover();
                remover.ShowDialog(this);
                this.Mounted.Checked = true;
            }
            else if (File.Exists("Remover"))
            {
                File.Delete("Remover");
                remover2 = new Form_Remover();
                remover2.ShowDialog(this);
                this.Mounted.Checked = true;
            }
            if (File.Exists("" + this.Folder_Apps + "\\Remover_Apply"))
            {
                File.Delete("" + this.Folder_Apps + "\\Remover_Apply");
                applyremover2 = new Form_Remover_Apply();
                applyremover2.ShowDialog(this);
                this.Mounted.Checked = true;
            }
            else if (File.Exists("Remover_Apply"))
            {
                File.Delete("Remover_Apply");
                applyremover = new Form_Remover_Apply();
                applyremover.ShowDialog(this);
                this.Mounted.Checked = true;
            }
            if (File.Exists("" + this.Folder_Apps + "\\ToolsISO"))
            {
                tools3 = new Form_Tools();
                tools3.ShowDialog(this);
                this.Mounted.Checked = true;
            }
            else if (File.Exists("ToolsISO"))
            {
                tools2 = new Form_Tools();
                tools2.ShowDialog(this);
                this.Mounted.Checked = true;
            }
            // The checkbox is tested rather than a local flag, so once it is checked, every later
            // call collapses and locks the window again.
            if (this.Mounted.Checked == true)
            {
                this.Home.Enabled = false;
                this.Options.Enabled = false;
                this.Home_Launcher.Visible = false;
                this.Options_Launcher.Visible = false;
                this.Exit_Launcher.Visible = false;
                this.Size = new Size(400, 180);
                base.MinimumSize = new Size(400, 180);
                base.MaximumSize = new Size(400, 180);
                base.FormBorderStyle = FormBorderStyle.Fixed3D;
                base.StartPosition = FormStartPosition.CenterScreen;
            }
        }

        /// <summary>
        /// Declared new, so this.Update() inside this form runs this check and not Control.Update,
        /// which repaints; a call through a Control reference would still reach the repaint. It
        /// hides the status labels, deletes any stale Update.xml and, for an Update element reading
        /// true, starts bGW_Updates and shows the labels, which keep their last text until the
        /// worker finishes.
        /// </summary>
        private new void Update()
        {
            int num2;
            XmlNodeList list;
            XmlDocument document = null;
            list = null;
            this.Update_Options.Visible = false;
            this.Update_Options_Update.Visible = false;
            if (File.Exists("" + this.Folder_Apps + "\\Update.xml"))
            {
                // A stale Update.xml is removed so RunWorkerCompleted only sees a file downloaded
                // by this check.
                File.Delete("" + this.Folder_Apps + "\\Update.xml");
            }
            document = new XmlDocument();
            document.Load("BelraTro.xml");
            list = document.GetElementsByTagName("Update");
            for (num2 = 0; (num2 < list.Count); num2++)
            {
                // The non-empty test is covered by the equality test; only the exact text true
                // starts the check, so True or TRUE do not.
                if ((list.Item(num2).InnerText != "") && (list.Item(num2).InnerText == "true"))
                {
                    // IsBusy prevents RunWorkerAsync from throwing InvalidOperationException when
                    // a check started earlier, for example before an Options dialog was opened, is
                    // still running.
                    if (!this.bGW_Updates.IsBusy)
                    {
                        this.bGW_Updates.RunWorkerAsync();
                    }
                    this.Update_Options.Visible = true;
                    this.Update_Options_Update.Visible = true;
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread and touches no controls: WebClient downloads the update
        /// descriptor from a fixed HTTP address to Folder_Apps\Update.xml. Any failure, such as no
        /// network or a missing folder, is caught and sets Error_Code to "1", so a failed check
        /// simply leaves no file for RunWorkerCompleted.
        /// </summary>
        private void bGW_Updates_DoWork(object sender, DoWorkEventArgs e)
        {
            Exception exception;
            WebClient client;
            string str = null;
            exception = null;
            this.Error_Code = "0";
            client = new WebClient();
            try
            {
                client.DownloadFile("http://www.toolsite.example/uploads/update_81.xml", "" + this.Folder_Apps + "\\Update.xml");
            }
            catch (Exception exception2)
            {
                exception = exception2;
                str = "" + exception.Message + "";
                this.Error_Code = "1";
            }
        }

        /// <summary>
        /// Runs on the UI thread once the download ends, so it may set label texts. The root
        /// element must be named Update, and its first child node carries the latest version: text
        /// different from File_Version and not none sets both labels to "1", equal text sets "0",
        /// and none leaves them unchanged. For example, File_Version v1.00 (RC1) against a
        /// downloaded v1.01 gives "1".
        /// </summary>
        private void bGW_Updates_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            XmlNode node;
            XmlDocument document = null;
            node = null;
            if (File.Exists("" + this.Folder_Apps + "\\Update.xml"))
            {
                document = new XmlDocument();
                document.Load("" + this.Folder_Apps + "\\Update.xml");
                // A root element with another name makes SelectSingleNode return null, and the
                // next line then throws NullReferenceException.
                node = document.SelectSingleNode("Update");
                if (node.ChildNodes[0].InnerText != ("" + this.File_Version + ""))
                {
                    if (node.ChildNodes[0].InnerText != "none")
                    {
                        this.Update_Options.Text = "1";
                        this.Update_Options_Update.Text = "1";
                    }
                }
                else
                {
                    this.Update_Options.Text = "0";
                    this.Update_Options_Update.Text = "0";
                }
            }
            // The file is deleted after reading, so the next check starts without it, as Update
            // also ensures.
            if (File.Exists("" + this.Folder_Apps + "\\Update.xml"))
            {
                File.Delete("" + this.Folder_Apps + "\\Update.xml");
            }
        }

        /// <summary>
        /// Reads BelraTro.xml into the form's fields and checks each value, writing every problem
        /// to BelraTro.log. It then reads the font and colours from Theme.xml and moves a fresh
        /// English.xml into place; if any error was found it shows a message and opens Form_Options
        /// modally after writing a Folders marker. It finishes by making sure the INTEGRATE tree
        /// exists.
        /// </summary>
        private void Variables()
        {
            XmlNodeList list;
            StreamWriter writer = null;
            XmlDocument document = null;
            list = null;
            XmlNodeList list2;
            int num;
            XmlDocument document2;
            XmlDocument document3 = null;
            list2 = null;
            document2 = null;
            Form_Options options = null;
            FileStream stream = null;
            options = null;
            // This one writer stays open until the error handling near the end; every ERROR and
            // WARNING line of this method goes through it.
            writer = File.AppendText("BelraTro.log");
            writer.WriteLine("***** " + DateTime.Now + " - SESSION OPENED *****");
            this.Error_Code = "0";
            // Everything below the file check assumes BelraTro.xml is in the working
            // directory.
            if (File.Exists("BelraTro.xml"))
            {
                document = new XmlDocument();
                document.Load("BelraTro.xml");
                list = document.GetElementsByTagName("Configuration");
                for (num = 0; (num < list.Count); num += 1)
                {
                    // The same three-way rule holds for every folder element: empty text logs that
                    // the path does not exist, an existing path without spaces is stored, anything
                    // else logs an incorrect path. Each failure sets Error_Code but leaves the
                    // field as it was; with several elements of one name, the last valid one wins.
                    if (list.Item(num).InnerText != "")
                    {
                        // Example: C:\WR81\HOME passes when the directory exists; C:\WR 81\HOME
                        // fails even if it exists, because of the space.
                        if (Directory.Exists("" + list.Item(num).InnerText + "") && !list.Item(num).InnerText.Contains(" "))
                        {
                            this.Folder_Configuration = "" + list.Item(num).InnerText + "";
                        }
                        else
                        {
                            writer.WriteLine("ERROR : \"Configuration\" Folder path is not correct (use spaces, do not exist, ...) ==> Check your \"Options - Configuration\" page");
                            this.Error_Code = "1";
                        }
                    }
                    else
                    {
                        writer.WriteLine("ERROR : \"Configuration\" Folder Path doesn't exist ==> Check your \"Options - Configuration\" page");
                        this.Error_Code = "1";
                    }
                }
                list = document.GetElementsByTagName("Languages");
                for (num = 0; (num < list.Count); num += 1)
                {
                    if (list.Item(num).InnerText != "")
                    {
                        if (Directory.Exists("" + list.Item(num).InnerText + "") && !list.Item(num).InnerText.Contains(" "))
                        {
                            this.Folder_Languages = "" + list.Item(num).InnerText + "";
                        }
                        else
                        {
                            writer.WriteLine("ERROR : \"Languages\" Folder path is not correct (use spaces, do not exist, ...) ==> Check your \"Options - Configuration\" page");
                            this.Error_Code = "1";
                        }
                    }
                    else
                    {
                        writer.WriteLine("ERROR : \"Languages\" Folder Path doesn't exist ==> Check your \"Options - Configuration\" page");
                        this.Error_Code = "1";
                    }
                }
                list = document.GetElementsByTagName("Presets");
                for (num = 0; (num < list.Count); num += 1)
                {
                    if (list.Item(num).InnerText != "")
                    {
                        if (Directory.Exists("" + list.Item(num).InnerText + "") && !list.Item(num).InnerText.Contains(" "))
                        {
                            this.Folder_Presets = "" + list.Item(num).InnerText + "";
                        }
                        else
                        {
                            writer.WriteLine("ERROR : \"Presets\" Folder path is not correct (use spaces, do not exist, ...) ==> Check your \"Options - Configuration\" page");
                            this.Error_Code = "1";
                        }
                    }
                    else
                    {
                        writer.WriteLine("ERROR : \"Presets\" Folder Path doesn't exist ==> Check your \"Options - Configuration\" page");
                        this.Error_Code = "1";
                    }
                }
                // The Software element fills Folder_Apps, which the tool checks, the marker files
                // and the update download all depend on.
                list = document.GetElementsByTagName("Software");
                for (num = 0; (num < list.Count); num += 1)
                {
                    if (list.Item(num).InnerText != "")
                    {
                        if (Directory.Exists("" + list.Item(num).InnerText + "") && !list.Item(num).InnerText.Contains(" "))
                        {
                            this.Folder_Apps = "" + list.Item(num).InnerText + "";
                        }
                        else
                        {
                            writer.WriteLine("ERROR : \"Software\" Folder path is not correct (use spaces, do not exist, ...) ==> Check your \"Options - Configuration\" page");
                            this.Error_Code = "1";
                        }
                    }
                    else
                    {
                        writer.WriteLine("ERROR : \"Software\" Folder Path doesn't exist ==> Check your \"Options - Configuration\" page");
                        this.Error_Code = "1";
                    }
                }
                list = document.GetElementsByTagName("Themes");
                for (num = 0; (num < list.Count); num += 1)
                {
                    if (list.Item(num).InnerText != "")
                    {
                        if (Directory.Exists("" + list.Item(num).InnerText + "") && !list.Item(num).InnerText.Contains(" "))
                        {
                            this.Folder_Themes = "" + list.Item(num).InnerText + "";
                        }
                        else
                        {
                            writer.WriteLine("ERROR : \"Themes\" Folder path is not correct (use spaces, do not exist, ...) ==> Check your \"Options - Configuration\" page");
                            this.Error_Code = "1";
                        }
                    }
                    else
                    {
                        writer.WriteLine("ERROR : \"Themes\" Folder Path doesn't exist ==> Check your \"Options - Configuration\" page");
                        this.Error_Code = "1";
                    }
                }
                list = document.GetElementsByTagName("Work");
                for (num = 0; (num < list.Count); num += 1)
                {
                    if (list.Item(num).InnerText != "")
                    {
                        if (Directory.Exists("" + list.Item(num).InnerText + "") && !list.Item(num).InnerText.Contains(" "))
                        {
                            this.Folder_Work = "" + list.Item(num).InnerText + "";
                        }
                        else
                        {
                            writer.WriteLine("ERROR : \"Work\" Folder path is not correct (use spaces, do not exist, ...) ==> Check your \"Options - Configuration\" page");
                            this.Error_Code = "1";
                        }
                    }
                    else
                    {
                        writer.WriteLine("ERROR : \"Work\" Folder Path doesn't exist ==> Check your \"Options - Configuration\" page");
                        this.Error_Code = "1";
                    }
                }
                list = document.GetElementsByTagName("Extraction");
                for (num = 0; (num < list.Count); num += 1)
                {
                    if (list.Item(num).InnerText != "")
                    {
                        if (Directory.Exists("" + list.Item(num).InnerText + "") && !list.Item(num).InnerText.Contains(" "))
                        {
                            this.Folder_Extract = "" + list.Item(num).InnerText + "";
                        }
                        else
                        {
                            writer.WriteLine("ERROR : \"Extraction\" Folder path is not correct (use spaces, do not exist, ...) ==> Check your \"Options - Configuration\" page");
                            this.Error_Code = "1";
                        }
                    }
                    else
                    {
                        writer.WriteLine("ERROR : \"Extraction\" Folder Path doesn't exist ==> Check your \"Options - Configuration\" page");
                        this.Error_Code = "1";
                    }
                }
                list = document.GetElementsByTagName("Integrate");
                for (num = 0; (num < list.Count); num += 1)
                {
                    if (list.Item(num).InnerText != "")
                    {
                        if (Directory.Exists("" + list.Item(num).InnerText + "") && !list.Item(num).InnerText.Contains(" "))
                        {
                            this.Folder_Integrate = "" + list.Item(num).InnerText + "";
                        }
                        else
                        {
                            writer.WriteLine("ERROR : \"INTEGRATE\" Folder path is not correct (use spaces, do not exist, ...) ==> Check your \"Options - Configuration\" page");
                            this.Error_Code = "1";
                        }
                    }
                    else
                    {
                        writer.WriteLine("ERROR : \"INTEGRATE\" Folder Path doesn't exist ==> Check your \"Options - Configuration\" page");
                        this.Error_Code = "1";
                    }
                }
                list = document.GetElementsByTagName("ISO");
                for (num = 0; (num < list.Count); num += 1)
                {
                    if (list.Item(num).InnerText != "")
                    {
                        if (Directory.Exists("" + list.Item(num).InnerText + "") && !list.Item(num).InnerText.Contains(" "))
                        {
                            this.Folder_ISO = "" + list.Item(num).InnerText + "";
                        }
                        else
                        {
                            writer.WriteLine("ERROR : \"ISO\" Folder path is not correct (use spaces, do not exist, ...) ==> Check your \"Options - Configuration\" page");
                            this.Error_Code = "1";
                        }
                    }
                    else
                    {
                        writer.WriteLine("ERROR : \"ISO\" Folder Path doesn't exist ==> Check your \"Options - Configuration\" page");
                        this.Error_Code = "1";
                    }
                }
                list = document.GetElementsByTagName("Mount");
                for (num = 0; (num < list.Count); num += 1)
                {
                    if (list.Item(num).InnerText != "")
                    {
                        if (Directory.Exists("" + list.Item(num).InnerText + "") && !list.Item(num).InnerText.Contains(" "))
                        {
                            this.Folder_Mount = "" + list.Item(num).InnerText + "";
                        }
                        else
                        {
                            writer.WriteLine("ERROR : \"Mount\" Folder path is not correct (use spaces, do not exist, ...) ==> Check your \"Options - Configuration\" page");
                            this.Error_Code = "1";
                        }
                    }
                    else
                    {
                        writer.WriteLine("ERROR : \"Mount\" Folder Path doesn't exist ==> Check your \"Options - Configuration\" page");
                        this.Error_Code = "1";
                    }
                }
                // Must come after the Languages block, since the path is Folder_Languages plus the
                // name plus .xml: English with C:\WR81\HOME\LANGUAGES gives
                // C:\WR81\HOME\LANGUAGES\English.xml.
                list = document.GetElementsByTagName("Language");
                for (num = 0; (num < list.Count); num += 1)
                {
                    if (list.Item(num).InnerText != "")
                    {
                        if (File.Exists("" + this.Folder_Languages + "\\" + list.Item(num).InnerText + ".xml"))
                        {
                            this.File_Language = "" + this.Folder_Languages + "\\" + list.Item(num).InnerText + ".xml";
                        }
                        else
                        {
                            writer.WriteLine("ERROR : \"Language Configuration File\" doesn't exist ==> Check your \"Options - Configuration\" page");
                            this.Error_Code = "1";
                        }
                    }
                    else
                    {
                        writer.WriteLine("ERROR : \"Language Configuration File\" doesn't exist ==> Check your \"Options - Configuration\" page");
                        this.Error_Code = "1";
                    }
                }
                // File_Theme is set to the theme folder only when it contains Theme.xml. An empty
                // Theme only writes a warning and leaves Error_Code alone, so running without a
                // theme does not open the Options page, while a named theme without Theme.xml
                // does.
                list = document.GetElementsByTagName("Theme");
                for (num = 0; (num < list.Count); num += 1)
                {
                    if (list.Item(num).InnerText != "")
                    {
                        if (File.Exists("" + this.Folder_Themes + "\\" + list.Item(num).InnerText + "\\Theme.xml"))
                        {
                            this.File_Theme = "" + this.Folder_Themes + "\\" + list.Item(num).InnerText + "";
                        }
                        else
                        {
                            writer.WriteLine("WARNING : \"Theme Configuration File\" doesn't exist ==> Check your \"Options - Theme\" page");
                            this.Error_Code = "1";
                        }
                    }
                    else
                    {
                        writer.WriteLine("WARNING : No \"Theme\" has been selected ==> Performance Mode has been activated");
                    }
                }
                list = document.GetElementsByTagName("Version");
                for (num = 0; (num < list.Count); num += 1)
                {
                    if (list.Item(num).InnerText != "")
                    {
                        this.File_Version = "" + list.Item(num).InnerText + "";
                    }
                    else
                    {
                        writer.WriteLine("ERROR : \"Winreducer Version\" has not been correctly detected");
                        this.Error_Code = "1";
                    }
                }
                // Any LifetimeVIP text other than true gives "0"; without the element the field is
                // not touched.
                list = document.GetElementsByTagName("LifetimeVIP");
                for (num = 0; (num < list.Count); num += 1)
                {
                    if (list.Item(num).InnerText == "true")
                    {
                        this.Lifetime_VIP = "1";
                    }
                    else
                    {
                        this.Lifetime_VIP = "0";
                    }
                }
                // For each tool element only whether its text is empty matters; the text is not
                // used as a path. The files are looked for under fixed names in Folder_Apps, and
                // this first entry needs both its .exe and its .dll.
                list = document.GetElementsByTagName("_7zip");
                for (num = 0; (num < list.Count); num += 1)
                {
                    if ((list.Item(num).InnerText == "") || (!File.Exists("" + this.Folder_Apps + "\\7z.exe") || !File.Exists("" + this.Folder_Apps + "\\7z.dll")))
                    {
                        writer.WriteLine("ERROR : \"7z.exe\" and/or \"7z.dll\" files don't exist ==> Check your \"Options - Configuration\" page");
                        this.Error_Code = "1";
                    }
                }
                list = document.GetElementsByTagName("ImageX");
                for (num = 0; (num < list.Count); num += 1)
                {
                    if ((list.Item(num).InnerText == "") || !File.Exists("" + this.Folder_Apps + "\\ImageX.exe"))
                    {
                        writer.WriteLine("ERROR : \"ImageX.exe\" file doesn't exist ==> Check your \"ImageX - Configuration\" page");
                        this.Error_Code = "1";
                    }
                }
                list = document.GetElementsByTagName("oscdimg");
                for (num = 0; (num < list.Count); num += 1)
                {
                    if ((list.Item(num).InnerText == "") || !File.Exists("" + this.Folder_Apps + "\\oscdimg.exe"))
                    {
                        writer.WriteLine("ERROR : \"oscdimg.exe\" file doesn't exist ==> Check your \"Options - Configuration\" page");
                        this.Error_Code = "1";
                    }
                }
                list = document.GetElementsByTagName("SetACL");
                for (num = 0; (num < list.Count); num += 1)
                {
                    if ((list.Item(num).InnerText == "") || !File.Exists("" + this.Folder_Apps + "\\SetACL.exe"))
                    {
                        writer.WriteLine("ERROR : \"SetACL.exe\" file doesn't exist ==> Check your \"Options - Configuration\" page");
                        this.Error_Code = "1";
                    }
                }
                list = document.GetElementsByTagName("ResHacker");
                for (num = 0; (num < list.Count); num += 1)
                {
                    if ((list.Item(num).InnerText == "") || !File.Exists("" + this.Folder_Apps + "\\ResHacker.exe"))
                    {
                        writer.WriteLine("ERROR : \"ResHacker.exe\" file doesn't exist ==> Check your \"Options - Configuration\" page");
                        this.Error_Code = "1";
                    }
                }
            }
            else
            {
                // Without BelraTro.xml nothing is read: the fields keep their values, the error is
                // logged and Config_Xml writes a fresh file, which is read at the next start.
                writer.WriteLine("ERROR : Configuration file \"BelraTro.xml\" couldn't be found ==> A new file has been created and \"Options\" page has been opened");
                this.Error_Code = "1";
                this.Config_Xml();
            }
            // Theme.xml is read again for typography: a non-empty first attribute of a Font
            // element becomes File_Font, and the first three attributes of each Color element
            // become the red, green and blue label texts, in that order. A Color element with
            // fewer than three attributes throws NullReferenceException.
            if (File.Exists("" + this.File_Theme + "\\Theme.xml"))
            {
                document3 = new XmlDocument();
                document3.Load("" + this.File_Theme + "\\Theme.xml");
                list2 = document3.GetElementsByTagName("Font");
                for (num = 0; (num < list2.Count); num += 1)
                {
                    if (list2.Item(num).Attributes.Item(0).InnerText != "")
                    {
                        this.File_Font = "" + list2.Item(num).Attributes.Item(0).InnerText + "";
                    }
                }
                list2 = document3.GetElementsByTagName("Color");
                for (num = 0; (num < list2.Count); num += 1)
                {
                    this.Form_Color_Red.Text = "" + list2.Item(num).Attributes.Item(0).InnerText + "";
                    this.Form_Color_Green.Text = "" + list2.Item(num).Attributes.Item(1).InnerText + "";
                    this.Form_Color_Blue.Text = "" + list2.Item(num).Attributes.Item(2).InnerText + "";
                }
            }
            // An English.xml in the working directory replaces the one in Folder_Languages, and
            // the Language setting is forced to English. File_Language was already computed
            // earlier in this method, so the switch is picked up at the next start.
            if (File.Exists("" + Directory.GetCurrentDirectory() + "\\English.xml"))
            {
                if (File.Exists("" + this.Folder_Languages + "\\English.xml"))
                {
                    File.Delete("" + this.Folder_Languages + "\\English.xml");
                }
                File.Move("" + Directory.GetCurrentDirectory() + "\\English.xml", "" + this.Folder_Languages + "\\English.xml");
                document2 = new XmlDocument();
                document2.Load("BelraTro.xml");
                list2 = document2.GetElementsByTagName("Language");
                for (num = 0; (num < list2.Count); num += 1)
                {
                    list2.Item(num).InnerText = "English";
                    // Save runs once per Language element, as in Config_Xml's version stamping.
                    document2.Save("BelraTro.xml");
                }
            }
            // On any error the log is closed first, so it holds every line before the user is told
            // to read it. A Folders marker is then created in the working directory only, not in
            // Folder_Apps, and Form_Options opens modally while the main window is still at
            // opacity 0. The fields are not re-read after the dialog.
            if (this.Error_Code == "1")
            {
                writer.WriteLine("CRITICAL : Check your WinReducer 8.1 Configuration ! == > \"Options\" page will be opened to help you solved this");
                writer.Flush();
                writer.Close();
                if (writer != null)
                {
                    writer = null;
                }
                MessageBox.Show("Check your WinReducer 8.1 Configuration !" + "\n" + "\n1) \"Options\" page will be automatically opened" + "\n" + "\n2) You must read the \"BelraTro.log\" file", "Configuration Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                stream = File.Create("Folders");
                stream.Close();
                this.Enabled = false;
                options = new Form_Options();
                options.ShowDialog(this);
                this.Enabled = true;
            }
            else
            {
                writer.Flush();
                writer.Close();
                if (writer != null)
                {
                    writer = null;
                }
            }
            // The INTEGRATE tree is ensured under the configured Folder_Integrate, which may
            // differ from the one Config_Xml created under the working directory; CreateDirectory
            // also creates missing parents.
            if (!Directory.Exists("" + this.Folder_Integrate + ""))
            {
                Directory.CreateDirectory("" + this.Folder_Integrate + "");
            }
            if (!Directory.Exists("" + this.Folder_Integrate + "\\DRIVERS"))
            {
                Directory.CreateDirectory("" + this.Folder_Integrate + "\\DRIVERS");
            }
            if (!Directory.Exists("" + this.Folder_Integrate + "\\DRIVERS\\x64"))
            {
                Directory.CreateDirectory("" + this.Folder_Integrate + "\\DRIVERS\\x64");
            }
            if (!Directory.Exists("" + this.Folder_Integrate + "\\DRIVERS\\x86"))
            {
                Directory.CreateDirectory("" + this.Folder_Integrate + "\\DRIVERS\\x86");
            }
            if (!Directory.Exists("" + this.Folder_Integrate + "\\SOFTWARE"))
            {
                Directory.CreateDirectory("" + this.Folder_Integrate + "\\SOFTWARE");
            }
            if (!Directory.Exists("" + this.Folder_Integrate + "\\SOFTWARE\\x64"))
            {
                Directory.CreateDirectory("" + this.Folder_Integrate + "\\SOFTWARE\\x64");
            }
            if (!Directory.Exists("" + this.Folder_Integrate + "\\SOFTWARE\\x86"))
            {
                Directory.CreateDirectory("" + this.Folder_Integrate + "\\SOFTWARE\\x86");
            }
            if (!Directory.Exists("" + this.Folder_Integrate + "\\THEMES"))
            {
                Directory.CreateDirectory("" + this.Folder_Integrate + "\\THEMES");
            }
            if (!Directory.Exists("" + this.Folder_Integrate + "\\UPDATES"))
            {
                Directory.CreateDirectory("" + this.Folder_Integrate + "\\UPDATES");
            }
            if (!Directory.Exists("" + this.Folder_Integrate + "\\UPDATES\\x64"))
            {
                Directory.CreateDirectory("" + this.Folder_Integrate + "\\UPDATES\\x64");
            }
            if (!Directory.Exists("" + this.Folder_Integrate + "\\UPDATES\\x86"))
            {
                Directory.CreateDirectory("" + this.Folder_Integrate + "\\UPDATES\\x86");
            }
        }
    }
}
