/*
 * Sets up and runs a progress window while a background worker applies removals. Load reads the
 * folder paths, version and flags from the main configuration XML in the working directory, then
 * reads the chosen theme's font and color. The language and theme files then fill in label texts,
 * images and styling, and the worker starts last. These steps share state through fields and
 * through the Text of some controls, so Variables must run before Language, Theme and
 * LauncherText. On closing, the user is asked to confirm a cancel while BGW is "1"; a hidden
 * marker file records the outcome for other code to find.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.DirectoryServices;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        private void Form_Remover_Apply_Load(object sender, EventArgs e)

        {

            // Marks the worker as running; FormClosing reads this flag to choose between the
            // cancel prompt and the normal-finish marker.
            BGW = "1";
            // Must come first: the later steps read File_Language, File_Theme, File_Font and the
            // color text boxes that it fills.
            Variables();
            Language();
            Theme();
            LauncherText();
  
            // Text

            if (Lifetime_VIP == "1")
            {
                // The edition suffix appears only when the configuration's LifetimeVIP element was
                // exactly "true"; any other text, or no element at all, gives the plain title.
                Text = "WinReducer 8.1 - " + File_Version + " - LIFETIME VIP Edition";
            }
            else
            {
                Text = "WinReducer 8.1 - " + File_Version + "";
            }

            // Process

            bGW_RemoverApply.RunWorkerAsync();
      
        }

        // Variables

        private void Variables()
            
        {
            // Each loop below keeps the InnerText of the last element with that tag, so if there
            // are duplicates the later one wins. An absent tag leaves its field unchanged.
            XmlNodeList tags = null;
            XmlDocument xmlDoc = null;
            tags = null;
            if ((File.Exists("WinReducer.xml") == true))
            {
                xmlDoc = new XmlDocument();
                // With a null resolver, external entities and DTDs referenced by the file are not
                // fetched while it is loaded.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load("WinReducer.xml");
                tags = xmlDoc.GetElementsByTagName("Configuration");
                for (int i = 0; i < tags.Count; i++)
                {
                    Folder_Configuration = "" + tags.Item(i).InnerText + "";
                }
                tags = xmlDoc.GetElementsByTagName("Languages");
                for (int i = 0; i < tags.Count; i++)
                {
                    Folder_Languages = "" + tags.Item(i).InnerText + "";
                }
                tags = xmlDoc.GetElementsByTagName("Presets");
                for (int i = 0; i < tags.Count; i++)
                {
                    Folder_Presets = "" + tags.Item(i).InnerText + "";
                }
                tags = xmlDoc.GetElementsByTagName("Software");
                for (int i = 0; i < tags.Count; i++)
                {
                    Folder_Apps = "" + tags.Item(i).InnerText + "";
                }
                tags = xmlDoc.GetElementsByTagName("Themes");
                for (int i = 0; i < tags.Count; i++)
                {
                    Folder_Themes = "" + tags.Item(i).InnerText + "";
                }
                tags = xmlDoc.GetElementsByTagName("Work");
                for (int i = 0; i < tags.Count; i++)
                {
                    Folder_Work = "" + tags.Item(i).InnerText + "";
                }
                tags = xmlDoc.GetElementsByTagName("Extraction");
                for (int i = 0; i < tags.Count; i++)
                {
                    Folder_Extract = "" + tags.Item(i).InnerText + "";
                }
                tags = xmlDoc.GetElementsByTagName("Integrate");
                for (int i = 0; i < tags.Count; i++)
                {
                    Folder_Integrate = "" + tags.Item(i).InnerText + "";
                }
                tags = xmlDoc.GetElementsByTagName("ISO");
                for (int i = 0; i < tags.Count; i++)
                {
                    Folder_ISO = "" + tags.Item(i).InnerText + "";
                }
                tags = xmlDoc.GetElementsByTagName("Mount");
                for (int i = 0; i < tags.Count; i++)
                {
                    Folder_Mount = "" + tags.Item(i).InnerText + "";
                }
                // Runs after the Languages loop, so Folder_Languages is already set whatever order
                // the elements appear in the file. For example, Languages "Lang" and Language
                // "English" give Lang\English.xml.
                tags = xmlDoc.GetElementsByTagName("Language");
                for (int i = 0; i < tags.Count; i++)
                {
                    File_Language = "" + Folder_Languages + "\\" + tags.Item(i).InnerText + ".xml";
                }
                tags = xmlDoc.GetElementsByTagName("Theme");
                for (int i = 0; i < tags.Count; i++)
                {
                    // File_Theme is a folder, not a file; Theme.xml and the image files are looked
                    // up inside it.
                    File_Theme = "" + Folder_Themes + "\\" + tags.Item(i).InnerText + "";
                }
                tags = xmlDoc.GetElementsByTagName("Version");
                for (int i = 0; i < tags.Count; i++)
                {
                    File_Version = "" + tags.Item(i).InnerText + "";
                }
                tags = xmlDoc.GetElementsByTagName("LifetimeVIP");
                for (int i = 0; i < tags.Count; i++)
                {
                    // The comparison is case-sensitive: "True" sets "0".
                    if ((tags.Item(i).InnerText == "true"))
                    {
                        Lifetime_VIP = "1";
                    }
                    else
                    {
                        Lifetime_VIP = "0";
                    }
                }
                // When any Open element exists, its fourth attribute replaces the Folder_Extract
                // value read from Extraction above. An Open element with fewer than four
                // attributes makes Item(3) return null and the access throw.
                tags = xmlDoc.GetElementsByTagName("Open");
                for (int i = 0; i < tags.Count; i++)
                {
                    Folder_Extract = "" + tags.Item(i).Attributes.Item(3).InnerText + "";
                }
                tags = xmlDoc.GetElementsByTagName("Open");
                for (int i = 0; i < tags.Count; i++)
                {
                    // The third attribute of the last Open element becomes Language_Extract.
                    Language_Extract = "" + tags.Item(i).Attributes.Item(2).InnerText + "";
                }
            }
            if ((File.Exists("" + File_Theme + "\\Theme.xml") == true))
            {
                xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load("" + File_Theme + "\\Theme.xml");
                tags = xmlDoc.GetElementsByTagName("Font");
                for (int i = 0; i < tags.Count; i++)
                {
                    // An empty font attribute is skipped, so File_Font keeps whatever value it
                    // had.
                    if ((tags.Item(i).Attributes.Item(0).InnerText != ""))
                    {
                        File_Font = "" + tags.Item(i).Attributes.Item(0).InnerText + "";
                    }
                }
                tags = xmlDoc.GetElementsByTagName("Color");
                for (int i = 0; i < tags.Count; i++)
                {
                    // The three color components are kept as text in these controls; LauncherText
                    // later parses them back into numbers.
                    Form_Color_Red.Text = "" + tags.Item(i).Attributes.Item(0).InnerText + "";
                    Form_Color_Green.Text = "" + tags.Item(i).Attributes.Item(1).InnerText + "";
                    Form_Color_Blue.Text = "" + tags.Item(i).Attributes.Item(2).InnerText + "";
                }
            }
        }
 
        // Language

        private void Language()

        {
            XmlNodeList tags = null;
            XmlDocument xmlDoc = null;
            tags = null;
            // Without the language file, every label keeps its designer text.
            if ((File.Exists("" + File_Language + "") == true))
            {
                xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load("" + File_Language + "");
                tags = xmlDoc.GetElementsByTagName("Remover");
                for (int i = 0; i < tags.Count; i++)
                {
                    // Remover elements are told apart by the name of their first attribute. The
                    // Optimization element must carry four attributes in order: heading, then
                    // default, good and optimal captions.
                    if ((tags.Item(i).Attributes.Item(0).Name == "Optimization"))
                    {
                        Speed.Text = "" + tags.Item(i).Attributes.Item(0).InnerText + "";
                        Speed_Default.Text = "" + tags.Item(i).Attributes.Item(1).InnerText + "";
                        Speed_Good.Text = "" + tags.Item(i).Attributes.Item(2).InnerText + "";
                        Speed_Optimal.Text = "" + tags.Item(i).Attributes.Item(3).InnerText + "";
                    }
                    if ((tags.Item(i).Attributes.Item(0).Name == "OnTop"))
                    {
                        Options_AlwaysOnTop_Text.Text = "" + tags.Item(i).Attributes.Item(0).InnerText + "";
                    }
                    if ((tags.Item(i).Attributes.Item(0).Name == "FeaturesCleanup"))
                    {
                        Features_Cleanup_Text.Text = "" + tags.Item(i).Attributes.Item(0).InnerText + "";
                    }
                }
            }
        }
 
        // Theme

        private void Theme()

        {
            XmlNodeList tags = null;
            XmlDocument xmlDoc = null;
            tags = null;
            // Reset on each call, then set to "1" if any image the theme names is missing. The
            // missing image is skipped and the others still load.
            Error_Code = "0";
            if ((File.Exists("" + File_Theme + "\\Theme.xml") == true))
            {
                xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load("" + File_Theme + "\\Theme.xml");
                tags = xmlDoc.GetElementsByTagName("Removing");
                for (int i = 0; i < tags.Count; i++)
                {
                    if ((tags.Item(i).Attributes.Item(0).Name == "Background"))
                    {
                        if ((File.Exists("" + File_Theme + "\\" + tags.Item(i).Attributes.Item(0).InnerText + "") == true))
                        {
                            // Image paths are relative to the theme folder. For example, a theme
                            // folder Themes\Dark and a value bg.png give Themes\Dark\bg.png.
                            BackgroundImage = Image.FromFile("" + File_Theme + "\\" + tags.Item(i).Attributes.Item(0).InnerText + "");
                        }
                        else
                        {
                            Error_Code = "1";
                        }
                    }
                    if ((tags.Item(i).Attributes.Item(0).Name == "Logo"))
                    {
                        if ((File.Exists("" + File_Theme + "\\" + tags.Item(i).Attributes.Item(0).InnerText + "") == true))
                        {
                            Options_UpDown.BackgroundImage = Image.FromFile("" + File_Theme + "\\" + tags.Item(i).Attributes.Item(0).InnerText + "");
                        }
                        else
                        {
                            Error_Code = "1";
                        }
                    }
                    if ((tags.Item(i).Attributes.Item(0).Name == "ON"))
                    {
                        if ((File.Exists("" + File_Theme + "\\" + tags.Item(i).Attributes.Item(0).InnerText + "") == true))
                        {
                            // Only the full path is stored in this control's Text. The checkbox
                            // Paint handler loads the image from it on every repaint.
                            Options_Folders_ON.Text = "" + File_Theme + "\\" + tags.Item(i).Attributes.Item(0).InnerText + "";
                        }
                        else
                        {
                            Error_Code = "1";
                        }
                    }
                    if ((tags.Item(i).Attributes.Item(0).Name == "OFF"))
                    {
                        if ((File.Exists("" + File_Theme + "\\" + tags.Item(i).Attributes.Item(0).InnerText + "") == true))
                        {
                            Options_Folders_OFF.Text = "" + File_Theme + "\\" + tags.Item(i).Attributes.Item(0).InnerText + "";
                        }
                        else
                        {
                            Error_Code = "1";
                        }
                    }
                }
            }
        }
 
        // Launcher Text
 
        private void LauncherText()

        {
            // Styling depends on the same Theme.xml check that Variables used, so the font and
            // color fields are only read when that file was found.
            if ((File.Exists("" + File_Theme + "\\Theme.xml") == true))
            {
                Remover_Apply_Text.Font = new Font("" + File_Font + "", 10f);
                Color form_Color;
                // Convert.ToInt16 throws on text that is not a number. Color.FromArgb throws
                // ArgumentException if any component falls outside 0–255. For example, "30",
                // "144", "255" give a medium blue.
                form_Color = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Remover_Apply_Text.ForeColor = form_Color;
                Remover_Apply_Text_Number.Font = new Font("" + File_Font + "", 12f, FontStyle.Bold);
                Color form_Color_1;
                form_Color_1 = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Remover_Apply_Text_Number.ForeColor = form_Color_1;
                // These font sizes match the designer roles: the progress text is 10pt, the count
                // is 12pt bold, and the option headings are 8pt bold underlined.
                Options_AlwaysOnTop_Text.Font = new Font("" + File_Font + "", 8f, FontStyle.Bold | FontStyle.Underline);
                Color form_Color_2;
                form_Color_2 = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Options_AlwaysOnTop_Text.ForeColor = form_Color_2;
                Speed.Font = new Font("" + File_Font + "", 8f, FontStyle.Bold | FontStyle.Underline);
                Color form_Color_3;
                form_Color_3 = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Speed.ForeColor = form_Color_3;
                Speed_Default.Font = new Font("" + File_Font + "", 8f);
                Color form_Color_4;
                form_Color_4 = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Speed_Default.ForeColor = form_Color_4;
                Speed_Good.Font = new Font("" + File_Font + "", 8f);
                Color form_Color_5;
                form_Color_5 = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Speed_Good.ForeColor = form_Color_5;
                Speed_Optimal.Font = new Font("" + File_Font + "", 8f);
                Color form_Color_6;
                form_Color_6 = Color.FromArgb(Convert.ToInt16("" + Form_Color_Red.Text + ""), Convert.ToInt16("" + Form_Color_Green.Text + ""), Convert.ToInt16("" + Form_Color_Blue.Text + ""));
                Speed_Optimal.ForeColor = form_Color_6;
            }
        }
 
        // Check ON

        private void Options_AlwaysOnTop_Check_Paint(object sender, PaintEventArgs e)

        {
            bool Always_On_Top_Check = true;

            // Replaces the checkbox's look with the ON or OFF image, scaled to 40×28 at the
            // top-left corner. If the path stored by Theme() no longer exists, nothing is drawn.
            if (Options_AlwaysOnTop_Check.Checked == Always_On_Top_Check)
            {
                if ((File.Exists("" + Options_Folders_ON.Text + "") == true))
                {
                    e.Graphics.DrawImage(Image.FromFile("" + Options_Folders_ON.Text + ""), 0, 0, 40, 28);
                }
            }
            else if (!Options_AlwaysOnTop_Check.Checked)
            {
                if ((File.Exists("" + Options_Folders_OFF.Text + "") == true))
                {
                    e.Graphics.DrawImage(Image.FromFile("" + Options_Folders_OFF.Text + ""), 0, 0, 40, 28);
                }
            }
        }

        // Check TRUE/FALSE

        private void Options_AlwaysOnTop_Check_CheckedChanged(object sender, EventArgs e)

        {
            bool Always_On_Top_Check = true;

            // Keeps the window's always-on-top state equal to the checkbox on every toggle.
            if (Options_AlwaysOnTop_Check.Checked == Always_On_Top_Check)
            {
                TopMost = true;
            }
            else if (!Options_AlwaysOnTop_Check.Checked == Always_On_Top_Check)
            {
                TopMost = false;
            }
        }

        // UpDown Click

        private void Options_UpDown_Click(object sender, EventArgs e)
        {
            // Toggles between the expanded 650×250 layout and the collapsed 650×150 layout.
            // Setting both MaximumSize and MinimumSize fixes the size. The progress labels are
            // hidden only while collapsed. Any other size matches neither branch, so a click does
            // nothing.
            if ((MaximumSize == new Size(650, 250)))
            {
                Remover_Apply_Text_Number.Visible = false;
                Remover_Apply_Text.Visible = false;
                MaximumSize = new Size(650, 150);
                MinimumSize = new Size(650, 150);
            }
            else if ((MaximumSize == new Size(650, 150)))
            {
                Remover_Apply_Text_Number.Visible = true;
                Remover_Apply_Text.Visible = true;
                MaximumSize = new Size(650, 250);
                MinimumSize = new Size(650, 250);
            }
        }
        
        // UpDown Check

        private void UpDown_Check_CheckedChanged(object sender, EventArgs e)
        {
        }
        
        // Form Closing

        private void Form_Remover_Apply_FormClosing(object sender, FormClosingEventArgs e)

        {
            // Starts as DialogResult.None. If the language file has no Remover element whose first
            // attribute is Cancel, no prompt is shown and neither branch below runs, so the window
            // closes without writing a marker.
            DialogResult Result = default(DialogResult);

            if ((BGW == "1"))
            {
                XmlDocument xmlDoc = null;
                XmlNodeList tags = null;
                xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load("" + File_Language + "");
                tags = xmlDoc.GetElementsByTagName("Remover");
                for (int i = 0; i < tags.Count; i++)
                {
                    if ((tags.Item(i).Attributes.Item(0).Name == "Cancel"))
                    {
                        // The prompt text comes from the language file, so wording changes need no
                        // code change.
                        Result = MessageBox.Show("" + tags.Item(i).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                    }
                }
                if ((Result == DialogResult.Yes))
                {
                    string Error = null;
                    Exception General_Exception = null;
                    Error = null;
                    // A failure to kill the process is caught and kept, so the cancel marker below
                    // is still written.
                    try
                    {
                        Remove_Process.Kill();
                    }
                    catch (Exception ex)
                    {
                        General_Exception = ex;
                        Error = "" + General_Exception.Message + "";
                    }
                    // Markers go in Folder_Apps when that folder exists; otherwise they go in the
                    // working directory. File.Create truncates an existing marker, and the stream
                    // is closed before its attributes are changed.
                    if ((Directory.Exists("" + Folder_Apps + "") == true))
                    {
                        FileStream FS_Remover_Canceled0 = File.Create("" + Folder_Apps + "\\Remover_Apply_Cancel");
                        FS_Remover_Canceled0.Close();
                        File.SetAttributes("" + Folder_Apps + "\\Remover_Apply_Cancel", FileAttributes.Hidden);
                    }
                    else
                    {
                        FileStream FS_Remover_Canceled1 = File.Create("Remover_Apply_Cancel");
                        FS_Remover_Canceled1.Close();
                        File.SetAttributes("Remover_Apply_Cancel", FileAttributes.Hidden);
                    }
                }
                else if ((Result == DialogResult.No))
                {
                    // Answering No cancels the close and leaves the worker running.
                    e.Cancel = true;
                }
            }
            else
            {
                // When BGW is no longer "1", the close is not questioned and the ToolsISO marker
                // is written instead.
                if ((Directory.Exists("" + Folder_Apps + "") == true))
                {
                    FileStream FS_ToolsISO0 = File.Create("" + Folder_Apps + "\\ToolsISO");
                    FS_ToolsISO0.Close();
                    File.SetAttributes("" + Folder_Apps + "\\ToolsISO", FileAttributes.Hidden);
                }
                else
                {
                    FileStream FS_ToolsISO1 = File.Create("ToolsISO");
                    FS_ToolsISO1.Close();
                    File.SetAttributes("ToolsISO", FileAttributes.Hidden);
                }
            }
        }
    }
}
