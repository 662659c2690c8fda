/*
 * Finishes the Options form's background work and handles its theme settings. When the worker
 * completes, each external tool found in the apps folder has its full path written into the
 * settings file and its checkbox set, and the form is then handed back to the user. The theme
 * handlers either write the chosen theme folder into the settings file, restarting the program, or
 * switch flags inside the active theme's own Theme.xml. The paint handlers draw on/off images over
 * the theme toggles, and an info routine fills the system labels from the registry. Every settings
 * change loads its XML file fresh, edits the matching elements and saves, so no document is kept
 * between calls.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Options : Form
    {
        /// <summary>
        /// Each of the five tool blocks uses its label text as a marker. If the label doesn't yet
        /// read the tool's name, the tool is looked for in Folder_Apps. If found, a "Complete"
        /// message is shown, each settings element with the tool's tag gets the tool's full path,
        /// and the box is checked; if not found, the box is cleared. In both cases the label is
        /// then set to the name, so that block does nothing on a later run of this handler.
        /// </summary>
        private void bGW_VIP_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            XmlNodeList File_Language_XmlNodes;
            XmlDocument File_Language_XmlDocument = new XmlDocument();
            // The language file is loaded once here and reused by all five blocks; File_Language
            // holds its path.
            File_Language_XmlDocument.Load("" + File_Language + "");

            File_Language_XmlNodes = null;

            // A label that reads anything other than the tool name, empty included, means this
            // tool hasn't been recorded yet.
            if (Options_ExternalSoft_Zip_Text.Text != "7zip")
            {
                // The archiver counts as present only when both its executable and its library sit
                // in Folder_Apps; if either is missing, the else branch runs.
                if (File.Exists("" + Folder_Apps + "\\7z.exe") == true && File.Exists("" + Folder_Apps + "\\7z.dll") == true)
                {
                    File_Language_XmlNodes = File_Language_XmlDocument.GetElementsByTagName("Update");

                    for (int i = 0; i < File_Language_XmlNodes.Count; i++)
                    {
                        // Only the first attribute's name is tested, so an Update element whose
                        // "Complete" attribute isn't first is never shown, and each element that
                        // matches shows its own box.
                        if (File_Language_XmlNodes.Item(i).Attributes.Item(0).Name == "Complete")
                        {
                            MessageBox.Show("" + File_Language_XmlNodes.Item(i).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }

                    XmlDocument WinReducer_XmlDocument = new XmlDocument();
                    // The settings file is reloaded here rather than shared with the language
                    // document, since they are different files.
                    WinReducer_XmlDocument.Load("WinReducer.xml");
                    XmlNodeList _7zip_XmlNodes = WinReducer_XmlDocument.GetElementsByTagName("_7zip");

                    for (int i = 0; i < _7zip_XmlNodes.Count; i++)
                    {
                        // Every matching element gets the same absolute path: for example, a
                        // Folder_Apps of C:\Tools gives "C:\Tools\" followed by the executable
                        // name.
                        _7zip_XmlNodes.Item(i).InnerText = "" + Folder_Apps + "\\7z.exe";

                        WinReducer_XmlDocument.Save("WinReducer.xml");
                    }

                    // Writing the tool name into the label is what stops this block from running
                    // again, and the checkbox shows that the tool was found.
                    Options_ExternalSoft_Zip_Text.Text = "7zip";
                    Options_ExternalSoft_Zip_Check.Checked = true;
                }

                else
                {
                    // The label is set even when the tool is missing, so the block won't look for
                    // it again; only the unchecked box records that it wasn't found.
                    Options_ExternalSoft_Zip_Text.Text = "7zip";
                    Options_ExternalSoft_Zip_Check.Checked = false;
                }
            }

            // Same steps as the block above, for a tool that needs only its executable in
            // Folder_Apps.
            if (Options_ExternalSoft_ImageX_Text.Text != "ImageX")
            {
                if (File.Exists("" + Folder_Apps + "\\ImageX.exe") == true)
                {
                    File_Language_XmlNodes = File_Language_XmlDocument.GetElementsByTagName("Update");

                    for (int i = 0; i < File_Language_XmlNodes.Count; i++)
                    {
                        if (File_Language_XmlNodes.Item(i).Attributes.Item(0).Name == "Complete")
                        {
                            MessageBox.Show("" + File_Language_XmlNodes.Item(i).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }

                    XmlDocument WinReducer_XmlDocument = new XmlDocument();
                    WinReducer_XmlDocument.Load("WinReducer.xml");
                    XmlNodeList _7zip_XmlNodes = WinReducer_XmlDocument.GetElementsByTagName("ImageX");

                    for (int i = 0; i < _7zip_XmlNodes.Count; i++)
                    {
                        _7zip_XmlNodes.Item(i).InnerText = "" + Folder_Apps + "\\ImageX.exe";

                        WinReducer_XmlDocument.Save("WinReducer.xml");
                    }

                    Options_ExternalSoft_ImageX_Text.Text = "ImageX";
                    Options_ExternalSoft_ImageX_Check.Checked = true;
                }

                else
                {
                    Options_ExternalSoft_ImageX_Text.Text = "ImageX";
                    Options_ExternalSoft_ImageX_Check.Checked = false;
                }
            }

            // Same pattern: one executable checked, its path stored under the element of the same
            // tag.
            if (Options_ExternalSoft_oscdimg_Text.Text != "oscdimg")
            {
                if (File.Exists("" + Folder_Apps + "\\oscdimg.exe") == true)
                {
                    File_Language_XmlNodes = File_Language_XmlDocument.GetElementsByTagName("Update");

                    for (int i = 0; i < File_Language_XmlNodes.Count; i++)
                    {
                        if (File_Language_XmlNodes.Item(i).Attributes.Item(0).Name == "Complete")
                        {
                            MessageBox.Show("" + File_Language_XmlNodes.Item(i).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }

                    XmlDocument WinReducer_XmlDocument = new XmlDocument();
                    WinReducer_XmlDocument.Load("WinReducer.xml");
                    XmlNodeList _7zip_XmlNodes = WinReducer_XmlDocument.GetElementsByTagName("oscdimg");

                    for (int i = 0; i < _7zip_XmlNodes.Count; i++)
                    {
                        _7zip_XmlNodes.Item(i).InnerText = "" + Folder_Apps + "\\oscdimg.exe";

                        WinReducer_XmlDocument.Save("WinReducer.xml");
                    }

                    Options_ExternalSoft_oscdimg_Text.Text = "oscdimg";
                    Options_ExternalSoft_oscdimg_Check.Checked = true;
                }

                else
                {
                    Options_ExternalSoft_oscdimg_Text.Text = "oscdimg";
                    Options_ExternalSoft_oscdimg_Check.Checked = false;
                }
            }

            // Same pattern; the variable name reused below holds this tool's elements, not the
            // archiver's.
            if (Options_ExternalSoft_Setacl_Text.Text != "SetACL")
            {
                if (File.Exists("" + Folder_Apps + "\\SetACL.exe") == true)
                {
                    File_Language_XmlNodes = File_Language_XmlDocument.GetElementsByTagName("Update");

                    for (int i = 0; i < File_Language_XmlNodes.Count; i++)
                    {
                        if (File_Language_XmlNodes.Item(i).Attributes.Item(0).Name == "Complete")
                        {
                            MessageBox.Show("" + File_Language_XmlNodes.Item(i).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }

                    XmlDocument WinReducer_XmlDocument = new XmlDocument();
                    WinReducer_XmlDocument.Load("WinReducer.xml");
                    XmlNodeList _7zip_XmlNodes = WinReducer_XmlDocument.GetElementsByTagName("SetACL");

                    for (int i = 0; i < _7zip_XmlNodes.Count; i++)
                    {
                        _7zip_XmlNodes.Item(i).InnerText = "" + Folder_Apps + "\\SetACL.exe";

                        WinReducer_XmlDocument.Save("WinReducer.xml");
                    }

                    Options_ExternalSoft_Setacl_Text.Text = "SetACL";
                    Options_ExternalSoft_Setacl_Check.Checked = true;
                }

                else
                {
                    Options_ExternalSoft_Setacl_Text.Text = "SetACL";
                    Options_ExternalSoft_Setacl_Check.Checked = false;
                }
            }

            // Last tool block, using the same marker rule as the others.
            if (Options_ExternalSoft_Reshacker_Text.Text != "ResHacker")
            {
                if (File.Exists("" + Folder_Apps + "\\ResHacker.exe") == true)
                {
                    File_Language_XmlNodes = File_Language_XmlDocument.GetElementsByTagName("Update");

                    for (int i = 0; i < File_Language_XmlNodes.Count; i++)
                    {
                        if (File_Language_XmlNodes.Item(i).Attributes.Item(0).Name == "Complete")
                        {
                            MessageBox.Show("" + File_Language_XmlNodes.Item(i).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }

                    XmlDocument WinReducer_XmlDocument = new XmlDocument();
                    WinReducer_XmlDocument.Load("WinReducer.xml");
                    XmlNodeList _7zip_XmlNodes = WinReducer_XmlDocument.GetElementsByTagName("ResHacker");

                    for (int i = 0; i < _7zip_XmlNodes.Count; i++)
                    {
                        _7zip_XmlNodes.Item(i).InnerText = "" + Folder_Apps + "\\ResHacker.exe";

                        WinReducer_XmlDocument.Save("WinReducer.xml");
                    }

                    Options_ExternalSoft_Reshacker_Text.Text = "ResHacker";
                    Options_ExternalSoft_Reshacker_Check.Checked = true;
                }

                else
                {
                    Options_ExternalSoft_Reshacker_Text.Text = "ResHacker";
                    Options_ExternalSoft_Reshacker_Check.Checked = false;
                }
            }

            // BGW is reset to "0" and the form enabled only after all five blocks, their message
            // boxes and their saves have finished.
            BGW = "0";
            Enabled = true;
        }

        private void Themes()
        {

        }

        /// <summary>
        /// Lets the user pick a theme's Theme.xml, stores that theme's folder name in the settings
        /// file, then relaunches the program so the theme takes effect.
        /// </summary>
        private void Options_Themes_Choose_Click(object sender, EventArgs e)
        {
            OpenFileDialog Themes_Choose = null;


            Themes_Choose = new OpenFileDialog();

            Themes_Choose.InitialDirectory = "" + Folder_Themes + "";

            // Only files named exactly Theme.xml are listed, so the picked path always ends in
            // that name.
            Themes_Choose.Filter = "Theme File|Theme.xml";

            if (Themes_Choose.ShowDialog() == DialogResult.OK)
            {
                // The picked path has to contain Folder_Themes somewhere in it; any other location
                // goes to Error() and nothing is saved.
                if (Themes_Choose.FileName.Contains("" + Folder_Themes + "") == true)
                {
                    XmlDocument WinReducer_XmlDocument = new XmlDocument();
                    WinReducer_XmlDocument.Load("WinReducer.xml");
                    XmlNodeList WinReducer_XmlNodes = WinReducer_XmlDocument.GetElementsByTagName("Theme");

                    for (int i = 0; i < WinReducer_XmlNodes.Count; i++)
                    {
                        Themes_Choose.FileName.Replace("" + Folder_Themes + "", "");

                        // A worked example with Folder_Themes as C:\App\Themes: picking
                        // C:\App\Themes\Dark\Theme.xml leaves "Dark\Theme.xml" here, and the next
                        // line strips "\Theme.xml" to store "Dark".
                        WinReducer_XmlNodes.Item(i).InnerText = "" + Themes_Choose.FileName.Replace("" + Folder_Themes + "\\", "") + "";
                        WinReducer_XmlNodes.Item(i).InnerText = "" + WinReducer_XmlNodes.Item(i).InnerText.Replace("\\Theme.xml", "") + "";

                        WinReducer_XmlDocument.Save("WinReducer.xml");
                    }

                    // The form is hidden before the new instance starts, so the two windows don't
                    // show at the same time.
                    Hide();

                    int TimeToWait = 100;
                    ProcessStartInfo cmd = new ProcessStartInfo();
                    // Both this path and "WinReducer.xml" are relative to the current directory.
                    // That directory must hold BelraTro.exe and the settings file, or the
                    // relaunch and every settings write here fail.
                    cmd.FileName = "" + Directory.GetCurrentDirectory() + "\\BelraTro.exe";
                    Process Launch_WinReducer = Process.Start(cmd);
                    // This waits until the new process's message loop is idle, then gives it up to
                    // TimeToWait, 100 ms, to exit.
                    Launch_WinReducer.WaitForInputIdle();
                    Launch_WinReducer.WaitForExit(TimeToWait);

                    // If the new instance is still running and responding, this process ends at
                    // once; if it hangs, it is killed. If it exited within the wait, neither
                    // branch runs.
                    if (!Launch_WinReducer.HasExited)
                    {
                        if(Launch_WinReducer.Responding)
                        {
                            Environment.Exit(0);
                        }

                        else
                        {
                            Launch_WinReducer.Kill();
                        }
                    }
                }

                else
                {
                    Error();
                }
            }
        }

        /// <summary>
        /// Checking the box only shows the theme panel; unchecking it hides the panel and clears
        /// the stored theme.
        /// </summary>
        private void Options_Themes_ActivateThemes_Check_CheckedChanged(object sender, EventArgs e)
        {
            if (Options_Themes_ActivateThemes_Check.Checked == true)
            {
                Options_Themes_Themes.Visible = true;
            }

            else if (Options_Themes_ActivateThemes_Check.Checked == false)
            {
                Options_Themes_Themes.Visible = false;

                XmlDocument WinReducer_XmlDocument = new XmlDocument();
                WinReducer_XmlDocument.Load("WinReducer.xml");
                XmlNodeList WinReducer_XmlNodes = WinReducer_XmlDocument.GetElementsByTagName("Theme");

                for (int i = 0; i < WinReducer_XmlNodes.Count; i++)
                {
                    // Every Theme element is emptied, so the next start uses no theme folder.
                    WinReducer_XmlNodes.Item(i).InnerText = "";

                    WinReducer_XmlDocument.Save("WinReducer.xml");

                    Folder_Configuration = "" + WinReducer_XmlNodes.Item(i).InnerText + "";
                }

                // A restart happens only when a theme name is on display, that is, when a theme
                // was active. Application.Restart closes the forms and starts a new instance, and
                // Environment.Exit then ends this process straight away.
                if (Options_Themes_Name.Text != "")
                {
                    Application.Restart();
                    Environment.Exit(0);
                }
            }
        }

        /// <summary>
        /// Writes the fade-in flag as "true" or "false" into the active theme's Theme.xml, but only
        /// when a theme name is on display.
        /// </summary>
        private void Options_Themes_ActivateThemes_FadeIn_Check_CheckedChanged(object sender, EventArgs e)
        {
            if (Options_Themes_ActivateThemes_FadeIn_Check.Checked == true && Options_Themes_Name.Text != "")
            {
                XmlDocument WinReducer_XmlDocument = new XmlDocument();
                // File_Theme is the active theme's folder, and its Theme.xml sits directly inside
                // it.
                WinReducer_XmlDocument.Load("" + File_Theme + "\\Theme.xml");
                XmlNodeList WinReducer_XmlNodes = WinReducer_XmlDocument.GetElementsByTagName("FadeIn");

                for (int i = 0; i < WinReducer_XmlNodes.Count; i++)
                {
                    WinReducer_XmlNodes.Item(i).InnerText = "true";

                    WinReducer_XmlDocument.Save("" + File_Theme + "\\Theme.xml");
                }
            }

            // The two ifs test opposite states of the box, so at most one of them writes on each
            // change.
            if (Options_Themes_ActivateThemes_FadeIn_Check.Checked == false && Options_Themes_Name.Text != "")
            {
                XmlDocument WinReducer_XmlDocument = new XmlDocument();
                WinReducer_XmlDocument.Load("" + File_Theme + "\\Theme.xml");
                XmlNodeList WinReducer_XmlNodes = WinReducer_XmlDocument.GetElementsByTagName("FadeIn");

                for (int i = 0; i < WinReducer_XmlNodes.Count; i++)
                {
                    WinReducer_XmlNodes.Item(i).InnerText = "false";

                    WinReducer_XmlDocument.Save("" + File_Theme + "\\Theme.xml");
                }
            }
        }

        /// <summary>
        /// Same as the fade-in handler, applied to the FadeOut elements.
        /// </summary>
        private void Options_Themes_ActivateThemes_FadeOut_Check_CheckedChanged(object sender, EventArgs e)
        {
            if (Options_Themes_ActivateThemes_FadeOut_Check.Checked == true && Options_Themes_Name.Text != "")
            {
                XmlDocument WinReducer_XmlDocument = new XmlDocument();
                WinReducer_XmlDocument.Load("" + File_Theme + "\\Theme.xml");
                XmlNodeList WinReducer_XmlNodes = WinReducer_XmlDocument.GetElementsByTagName("FadeOut");

                for (int i = 0; i < WinReducer_XmlNodes.Count; i++)
                {
                    WinReducer_XmlNodes.Item(i).InnerText = "true";

                    WinReducer_XmlDocument.Save("" + File_Theme + "\\Theme.xml");
                }
            }

            if (Options_Themes_ActivateThemes_FadeOut_Check.Checked == false && Options_Themes_Name.Text != "")
            {
                XmlDocument WinReducer_XmlDocument = new XmlDocument();
                WinReducer_XmlDocument.Load("" + File_Theme + "\\Theme.xml");
                XmlNodeList WinReducer_XmlNodes = WinReducer_XmlDocument.GetElementsByTagName("FadeOut");

                for (int i = 0; i < WinReducer_XmlNodes.Count; i++)
                {
                    WinReducer_XmlNodes.Item(i).InnerText = "false";

                    WinReducer_XmlDocument.Save("" + File_Theme + "\\Theme.xml");
                }
            }
        }

        /// <summary>
        /// Unlike the fade handlers, this one doesn't check Options_Themes_Name, so it writes to
        /// File_Theme's Theme.xml whenever the box changes.
        /// </summary>
        private void Options_Themes_ActivateThemes_IconsBorders_Check_CheckedChanged(object sender, EventArgs e)
        {
            if (Options_Themes_ActivateThemes_IconsBorders_Check.Checked == true)
            {
                XmlDocument WinReducer_XmlDocument = new XmlDocument();
                WinReducer_XmlDocument.Load("" + File_Theme + "\\Theme.xml");
                XmlNodeList WinReducer_XmlNodes = WinReducer_XmlDocument.GetElementsByTagName("Icons");

                for (int i = 0; i < WinReducer_XmlNodes.Count; i++)
                {
                    // Only Icons elements whose first attribute is named "Borders" are changed,
                    // and the value goes into that attribute, not into the element text.
                    if (WinReducer_XmlNodes.Item(i).Attributes.Item(0).Name == "Borders")
                    {
                        WinReducer_XmlNodes.Item(i).Attributes.Item(0).InnerText = "true";

                        WinReducer_XmlDocument.Save("" + File_Theme + "\\Theme.xml");
                    }
                }
            }

            if (Options_Themes_ActivateThemes_IconsBorders_Check.Checked == false)
            {
                XmlDocument WinReducer_XmlDocument = new XmlDocument();
                WinReducer_XmlDocument.Load("" + File_Theme + "\\Theme.xml");
                XmlNodeList WinReducer_XmlNodes = WinReducer_XmlDocument.GetElementsByTagName("Icons");

                for (int i = 0; i < WinReducer_XmlNodes.Count; i++)
                {
                    if (WinReducer_XmlNodes.Item(i).Attributes.Item(0).Name == "Borders")
                    {
                        WinReducer_XmlNodes.Item(i).Attributes.Item(0).InnerText = "false";

                        WinReducer_XmlDocument.Save("" + File_Theme + "\\Theme.xml");
                    }
                }
            }
        }

        /// <summary>
        /// Same as the borders handler, for Icons elements whose first attribute is "Text". An
        /// element whose flag isn't in first position is never touched.
        /// </summary>
        private void Options_Themes_ActivateThemes_LauncherText_Check_CheckedChanged(object sender, EventArgs e)
        {
            if (Options_Themes_ActivateThemes_LauncherText_Check.Checked == true)
            {
                XmlDocument WinReducer_XmlDocument = new XmlDocument();
                WinReducer_XmlDocument.Load("" + File_Theme + "\\Theme.xml");
                XmlNodeList WinReducer_XmlNodes = WinReducer_XmlDocument.GetElementsByTagName("Icons");

                for (int i = 0; i < WinReducer_XmlNodes.Count; i++)
                {
                    if (WinReducer_XmlNodes.Item(i).Attributes.Item(0).Name == "Text")
                    {
                        WinReducer_XmlNodes.Item(i).Attributes.Item(0).InnerText = "true";

                        WinReducer_XmlDocument.Save("" + File_Theme + "\\Theme.xml");
                    }
                }
            }

            if (Options_Themes_ActivateThemes_LauncherText_Check.Checked == false)
            {
                XmlDocument WinReducer_XmlDocument = new XmlDocument();
                WinReducer_XmlDocument.Load("" + File_Theme + "\\Theme.xml");
                XmlNodeList WinReducer_XmlNodes = WinReducer_XmlDocument.GetElementsByTagName("Icons");

                for (int i = 0; i < WinReducer_XmlNodes.Count; i++)
                {
                    if (WinReducer_XmlNodes.Item(i).Attributes.Item(0).Name == "Text")
                    {
                        WinReducer_XmlNodes.Item(i).Attributes.Item(0).InnerText = "false";

                        WinReducer_XmlDocument.Save("" + File_Theme + "\\Theme.xml");
                    }
                }
            }


        }

        /// <summary>
        /// Draws the "on" or "off" image over the toggle. Options_Themes_ON and Options_Themes_OFF
        /// hold the image file paths in their text.
        /// </summary>
        private void Options_Themes_ActivateThemes_Check_Paint(object sender, PaintEventArgs e)
        {
            if (Options_Themes_ActivateThemes_Check.Checked == true)
            {
                if (File.Exists("" + Options_Themes_ON.Text + "") == true)
                {
                    // The image is loaded on every paint and disposed after drawing, so the file
                    // isn't held open between paints. It is always drawn at 86 by 60 from the
                    // top-left corner, whatever the control's size.
                    using (Image Theme_Image = Image.FromFile("" + Options_Themes_ON.Text + "")) e.Graphics.DrawImage(Theme_Image, 0, 0, 86, 60);
                }
            }

            else if (Options_Themes_ActivateThemes_Check.Checked == false)
            {
                if (File.Exists("" + Options_Themes_OFF.Text + "") == true)
                {
                    using (Image Theme_Image = Image.FromFile("" + Options_Themes_OFF.Text + "")) e.Graphics.DrawImage(Theme_Image, 0, 0, 86, 60);
                }
            }
        }

        /// <summary>
        /// Same on/off drawing as above, for the fade-in toggle.
        /// </summary>
        private void Options_Themes_ActivateThemes_FadeIn_Check_Paint(object sender, PaintEventArgs e)
        {
            if (Options_Themes_ActivateThemes_FadeIn_Check.Checked == true)
            {
                if (File.Exists("" + Options_Themes_ON.Text + "") == true)
                {
                    using (Image Theme_Image = Image.FromFile("" + Options_Themes_ON.Text + "")) e.Graphics.DrawImage(Theme_Image, 0, 0, 86, 60);
                }
            }

            else if (Options_Themes_ActivateThemes_FadeIn_Check.Checked == false)
            {
                if (File.Exists("" + Options_Themes_OFF.Text + "") == true)
                {
                    using (Image Theme_Image = Image.FromFile("" + Options_Themes_OFF.Text + "")) e.Graphics.DrawImage(Theme_Image, 0, 0, 86, 60);
                }
            }
        }

        /// <summary>
        /// Same on/off drawing, for the fade-out toggle.
        /// </summary>
        private void Options_Themes_ActivateThemes_FadeOut_Check_Paint(object sender, PaintEventArgs e)
        {
            if (Options_Themes_ActivateThemes_FadeOut_Check.Checked == true)
            {
                if (File.Exists("" + Options_Themes_ON.Text + "") == true)
                {
                    using (Image Theme_Image = Image.FromFile("" + Options_Themes_ON.Text + "")) e.Graphics.DrawImage(Theme_Image, 0, 0, 86, 60);
                }
            }

            else if (Options_Themes_ActivateThemes_FadeOut_Check.Checked == false)
            {
                if (File.Exists("" + Options_Themes_OFF.Text + "") == true)
                {
                    using (Image Theme_Image = Image.FromFile("" + Options_Themes_OFF.Text + "")) e.Graphics.DrawImage(Theme_Image, 0, 0, 86, 60);
                }
            }
        }

        /// <summary>
        /// Same on/off drawing, for the icon borders toggle.
        /// </summary>
        private void Options_Themes_ActivateThemes_IconsBorders_Check_Paint(object sender, PaintEventArgs e)
        {
            if (Options_Themes_ActivateThemes_IconsBorders_Check.Checked == true)
            {
                if (File.Exists("" + Options_Themes_ON.Text + "") == true)
                {
                    using (Image Theme_Image = Image.FromFile("" + Options_Themes_ON.Text + "")) e.Graphics.DrawImage(Theme_Image, 0, 0, 86, 60);
                }
            }

            else if (Options_Themes_ActivateThemes_IconsBorders_Check.Checked == false)
            {
                if (File.Exists("" + Options_Themes_OFF.Text + "") == true)
                {
                    using (Image Theme_Image = Image.FromFile("" + Options_Themes_OFF.Text + "")) e.Graphics.DrawImage(Theme_Image, 0, 0, 86, 60);
                }
            }
        }

        /// <summary>
        /// Same on/off drawing, for the launcher text toggle.
        /// </summary>
        private void Options_Themes_ActivateThemes_LauncherText_Check_Paint(object sender, PaintEventArgs e)
        {
            if (Options_Themes_ActivateThemes_LauncherText_Check.Checked == true)
            {
                if (File.Exists("" + Options_Themes_ON.Text + "") == true)
                {
                    using (Image Theme_Image = Image.FromFile("" + Options_Themes_ON.Text + "")) e.Graphics.DrawImage(Theme_Image, 0, 0, 86, 60);
                }
            }

            else if (Options_Themes_ActivateThemes_LauncherText_Check.Checked == false)
            {
                if (File.Exists("" + Options_Themes_OFF.Text + "") == true)
                {
                    using (Image Theme_Image = Image.FromFile("" + Options_Themes_OFF.Text + "")) e.Graphics.DrawImage(Theme_Image, 0, 0, 86, 60);
                }
            }
        }

        private void Options_Themes_Download_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Starting a process with a URL hands it to the shell, which opens the default
                // browser.
                Process.Start("http://www.themes-portal.example/gui-themes.html");
            }

            catch (Exception Exception)
            {
                string Error = "" + Exception.Message + "";

                XmlDocument File_Language_XmlDocument = new XmlDocument();
                File_Language_XmlDocument.Load("" + File_Language + "");
                XmlNodeList File_Language_XmlNodes = File_Language_XmlDocument.GetElementsByTagName("Update");

                for (int i = 0; i < File_Language_XmlNodes.Count; i++)
                {
                    // On failure, the language file's Update element whose first attribute is
                    // "Error" supplies the text shown.
                    if (File_Language_XmlNodes.Item(i).Attributes.Item(0).Name == "Error")
                    {
                        MessageBox.Show("" + File_Language_XmlNodes.Item(i).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Fills the information labels: a VIP suffix on the version label, then board, BIOS,
        /// Windows edition, processor and bitness, read from the registry.
        /// </summary>
        private void Informations()
        {
            // Lifetime_VIP is a string flag, and only the value "1" adds the suffix to the label's
            // current text.
            if (Lifetime_VIP == "1")
            {
                Options_Infos_WinReducerBuild_Version.Text = "" + Options_Infos_WinReducerBuild_Version.Text + " - Lifetime VIP Edition";
            }

            // Registry.GetValue returns null when the key is missing and the given default "" when
            // the value is missing; joining either with "" yields an empty label rather than an
            // exception.
            Options_Infos_Motherboard_Manufactured_Text.Text =
                "" + Registry.GetValue
                (
                "" + @"HKEY_LOCAL_MACHINE\HARDWARE\DESCRIPTION\System\BIOS" + "",
                "BaseBoardManufacturer",
                "" + "" + ""
                ) + "";

            Options_Infos_Motherboard_ProductName_Text.Text =
                "" + Registry.GetValue
                (
                "" + @"HKEY_LOCAL_MACHINE\HARDWARE\DESCRIPTION\System\BIOS" + "",
                "BaseBoardProduct",
                "" + "" + ""
                ) + "";

            // The label is built as the BIOS version text, a space, then the release date in
            // parentheses; a missing value leaves that part empty.
            Options_Infos_Motherboard_BIOS_Text.Text =
                "" + Registry.GetValue
                (
                "" + @"HKEY_LOCAL_MACHINE\HARDWARE\DESCRIPTION\System\BIOS" + "",
                "BIOSVersion",
                "" + "" + ""
                ) + "" + " (" + "" + Registry.GetValue
                (
                "" + @"HKEY_LOCAL_MACHINE\HARDWARE\DESCRIPTION\System\BIOS" + "",
                "BIOSReleaseDate",
                "" + "" + ""
                ) + "" + ")";

            Options_Infos_System_WindowsEdition_Text.Text =
                "" + Registry.GetValue
                (
                "" + @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion" + "",
                "ProductName",
                "" + "" + ""
                ) + "";

            // Only the first processor entry, subkey 0, is read for the processor name.
            Options_Infos_System_Processor_Text.Text =
                "" + Registry.GetValue
                (
                "" + @"HKEY_LOCAL_MACHINE\HARDWARE\DESCRIPTION\System\CentralProcessor\0" + "",
                "ProcessorNameString",
                "" + "" + ""
                ) + "";

            // PROCESSOR_ARCHITECTURE is read from ControlSet001's environment. "AMD64" shows
            // 64-bit and "x86" shows 32-bit; any other value, ARM64 for example, shows "Unknown".
            if (Registry.GetValue(@"HKEY_LOCAL_MACHINE\SYSTEM\ControlSet001\Control\Session Manager\Environment", "PROCESSOR_ARCHITECTURE", "").ToString() == "AMD64")
            {
                Options_Infos_System_Type_Text.Text = "64-bits Operating System";
            }

            else if (Registry.GetValue(@"HKEY_LOCAL_MACHINE\SYSTEM\ControlSet001\Control\Session Manager\Environment", "PROCESSOR_ARCHITECTURE", "").ToString() == "x86")
            {
                Options_Infos_System_Type_Text.Text = "32-bits Operating System";
            }

            else
            {
                Options_Infos_System_Type_Text.Text = "Unknown";
            }
        }

        /// <summary>
        /// Shows a fixed thank-you message with its own caption, not taken from the language file.
        /// </summary>
        private void Options_Logo_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Donators, Lifetime VIP, Moderators or Translators ...\n\nWithout you the WinReducer Project couldn't be what it is !\n\nSo a BIG THANK YOU for everything you bring to this project, no matter if it's time or money, the most important for me is what it has been created :\n\nA WONDERFUL LITTLE PIECE OF PEACE !\n\nBest Regards\n\nprojectlead01", "Lifetime VIP Edition");
        }
    }
}
