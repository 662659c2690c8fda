/*
 * Handles the Themes and Infos parts of the options form, keeping the active theme in BelraTro.xml
 * and per-theme switches in a Theme.xml file. Picking a Theme.xml inside Folder_Themes writes its
 * folder name into every Theme element of BelraTro.xml, then starts a new BelraTro.exe so the
 * theme is applied at startup. Unticking the activate box clears those elements and restarts when
 * a theme name is shown. The fade, launcher-text and border boxes rewrite true/false values in the
 * Theme.xml under File_Theme, and their Paint handlers draw the on or off picture named in two
 * labels. The Infos tab is filled from registry values.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml;

namespace BelraTro
{
    public partial class Form_Options : Form
    {
        #region [Options / Themes / Theme] ##
        /// <summary>
        /// Stores the folder of the picked Theme.xml as the active theme in BelraTro.xml, then
        /// starts a new instance so the theme loads at startup, and ends this one.
        /// </summary>
        private void Options_Themes_Choose_Click(object sender, EventArgs e)
        {
            #region [Options / Themes / Theme] ##
            OpenFileDialog Open_Theme = null;
            #endregion [Options / Themes / Theme] ##

            #region [System / Exceptions] ##
            Open_Theme = new OpenFileDialog();
            #endregion [System / Exceptions] ##

            #region [Options / Themes / Theme] ##
            // The filter pattern is the exact file name, so the dialog lists only files called
            // Theme.xml, starting in the themes folder.
            Open_Theme.InitialDirectory = "" + Folder_Themes + "";
            Open_Theme.Filter = "Theme File|Theme.xml";
            #endregion [Options / Themes / Theme] ##

            if (Open_Theme.ShowDialog() == DialogResult.OK)
            {
                #region [System / Filters] ##
                // The chosen path only has to contain the Folder_Themes text somewhere. For
                // example, with Folder_Themes as C:\App\Themes, the file
                // C:\App\Themes\Dark\Theme.xml passes, while D:\Other\Theme.xml goes to Error()
                // and nothing is written.
                if (Open_Theme.FileName.Contains("" + Folder_Themes + "") == true)
                #endregion [System / Filters] ##
                {
                    #region [Options / Themes / Theme] ##
                    XmlDocument settingsXml = new XmlDocument();
                        settingsXml.XmlResolver = null;
                        // A relative name, so the settings file is looked up in the process's
                        // current directory, the same folder the restart path below is built from.
                        settingsXml.Load("BelraTro.xml");
                    XmlNodeList themeNodes = settingsXml.GetElementsByTagName("Theme");
                    #endregion [Options / Themes / Theme] ##

                    #region [System / Loops] ##
                    // Every Theme element in the settings file receives the same value. If the
                    // file has no Theme element, nothing is saved, but the restart below still
                    // runs.
                    for (int i = 0; i < themeNodes.Count; i++)
                    #endregion [System / Loops] ##
                    {
                        #region [Options / Themes / Theme] ##
                        Open_Theme.FileName.Replace("" + Folder_Themes + "", "");
                        // First strips the themes folder and its backslash from the full path.
                        // With the example above, C:\App\Themes\Dark\Theme.xml becomes
                        // Dark\Theme.xml.
                        themeNodes.Item(i).InnerText = "" + Open_Theme.FileName .Replace("" + Folder_Themes + "\\", "") + "";
                        // Then removes the trailing \Theme.xml, so the stored value is just the
                        // theme's folder name, Dark in the example.
                        themeNodes.Item(i).InnerText = "" + themeNodes.Item(i).InnerText.Replace("\\Theme.xml", "") + "";
                        // Saving inside the loop writes the whole document once per Theme element,
                        // and the file on disk is current after each pass.
                        settingsXml.Save("BelraTro.xml");
                        #endregion [Options / Themes / Theme] ##
                    }

                    #region [Options / Themes / Theme] ##
                    // The form is hidden before the second instance starts, so it is not on screen
                    // while the new process comes up.
                    this.Hide();
                        int Delay = 100;
                        ProcessStartInfo Restart = new ProcessStartInfo();
                            // The executable is taken from the current directory rather than from
                            // the running assembly's location, so the working directory must be
                            // the program folder.
                            Restart.FileName = "" + System.IO.Directory.GetCurrentDirectory() + "\\BelraTro.exe";
                        Process Launch = Process.Start(Restart);
                    #endregion [Options / Themes / Theme] ##

                    // Blocks until the new process has a message loop waiting for input, then
                    // gives it up to Delay (100 ms) more to see whether it ends on its own.
                    Launch.WaitForInputIdle();
                        Launch.WaitForExit(Delay);

                        #region [Options / Themes / Theme] ##
                        // If the new instance is still running and responding, this process ends
                        // with code 0 and the new one carries on with the saved theme. If it is
                        // not responding, the new instance is killed instead. If it already exited
                        // within 100 ms, neither branch runs.
                        if (!Launch.HasExited)
                        {
                            if (Launch.Responding == true)
                            {
                                Environment.Exit(0);
                            }
                            else
                            {
                                Launch.Kill();
                            }
                        }
                        #endregion [Options / Themes / Theme] ##
                    }
                else
                {
                    Error();
                }
            }
        }
        #endregion [Options / Themes / Theme] ##

        #region [Options / Themes / Activate Themes] ##
        /// <summary>
        /// Ticking the box only shows the theme panel and writes nothing. Unticking clears every
        /// Theme element in BelraTro.xml, and restarts when a theme was in use.
        /// </summary>
        private void Options_Themes_ActivateThemes_Check_CheckedChanged(object sender, EventArgs e)
        {
            #region [Options / Themes / Custom] ##
            int i;
            #endregion [Options / Themes / Custom] ##

            #region [Options / Themes / Activate Themes] ##
            XmlDocument settingsXml = null;
            XmlNodeList themeNodes = null;
            #endregion [Options / Themes / Activate Themes] ##

            #region [Options / Themes / Activate Themes] ##
            // Ticking only reveals the theme panel. No file is touched until a theme is chosen
            // with the button handled above.
            if (Options_Themes_ActivateThemes_Check.Checked)
            #endregion [Options / Themes / Activate Themes] ##
            {
                #region [Options / Themes / Activate Themes] ##
                Options_Themes_Themes.Visible = true;
                #endregion [Options / Themes / Activate Themes] ##
            }
            else if (Options_Themes_ActivateThemes_Check.Checked == false)
            {
                #region [Options / Themes / Activate Themes] ##
                    Options_Themes_Themes.Visible = false;

                    #region [Options / Themes / Theme] ##
                        // Loads the same BelraTro.xml used by the theme picker, from the current
                        // directory, with external resources left unresolved.
                        settingsXml = new XmlDocument();
                        settingsXml.XmlResolver = null;
                        settingsXml.Load("BelraTro.xml");

                    themeNodes = settingsXml.GetElementsByTagName("Theme");
                    #endregion [Options / Themes / Theme] ##

                    #region [System / Loops] ##
                    // Empties every Theme element and saves after each one, so no theme folder
                    // stays recorded as active.
                    for (i = 0; i < themeNodes.Count; i++)
                    #endregion [System / Loops] ##
                {
                    #region [Options / Themes / Theme] ##
                    themeNodes.Item(i).InnerText = "";
                        settingsXml.Save("BelraTro.xml");
                        Folder_Configuration = "" + themeNodes.Item(i).InnerText + "";
                        #endregion [Options / Themes / Theme] ##
                    }

                    #region [Options / Themes / Activate Themes] ##
                    // A restart happens only when a theme name is displayed, meaning a theme was
                    // loaded. With an empty name, the file is updated and the program keeps
                    // running.
                    if (Options_Themes_Name.Text != "")
                    {
                    // Application.Restart launches a new instance and asks this one to close.
                    // Environment.Exit(0) then ends this process at once.
                    Application.Restart();
                    Environment.Exit(0);
                    }
                    #endregion [Options / Themes / Activate Themes] ##                
                #endregion [Options / Themes / Activate Themes] ##
            }
        }
        #endregion [Options / Themes / Activate Themes] ##

        #region [Options / Themes / Fade In / Out] ##
        /// <summary>
        /// Writes the fade-in box's state as "true" or "false" into every FadeIn element of the
        /// current theme's Theme.xml. The two conditions differ only in Checked, so exactly one
        /// branch runs when a theme name is present, and none when it is empty.
        /// </summary>
        private void Options_Themes_ActivateThemes_FadeIn_Check_CheckedChanged(object sender, EventArgs e)
        {
            #region [Options / Themes / Custom] ##
            int i, y;
            #endregion [Options / Themes / Custom] ##

            #region [Options / Themes / Theme] ##
            XmlDocument enableThemeXml = null;
            XmlNodeList enableFadeInNodes = null;
            #endregion [Options / Themes / Theme] ##

            #region [Options / Themes / Theme] ##
            XmlDocument disableThemeXml = null;
            XmlNodeList disableFadeInNodes = null;
            #endregion [Options / Themes / Theme] ##

            #region [Options / Themes / Theme] ##
            if (Options_Themes_ActivateThemes_FadeIn_Check.Checked &&
                Options_Themes_Name.Text != "") /// Mandatory Line: Checking if Theme is valid otherwise all problems come up.
            {
                #region [Options / Themes / Theme] ##
                enableThemeXml = new XmlDocument();
                enableThemeXml.XmlResolver = null;
                // File_Theme holds a folder, and Theme.xml is appended to it, so it must point at
                // the loaded theme's directory.
                enableThemeXml.Load("" + File_Theme + "\\Theme.xml");
                enableFadeInNodes = enableThemeXml.GetElementsByTagName("FadeIn");
                #endregion [Options / Themes / Theme] ##

                #region [System / Loops] ##
                // Each FadeIn element gets the same value and the document is saved after every
                // change. With no FadeIn element, the file stays unchanged.
                for (y = 0; y < enableFadeInNodes.Count; y++)
                #endregion [System / Loops] ##
                {
                    #region [Options / Themes / Activate Themes] ##
                    enableFadeInNodes.Item(y).InnerText = "true";
                    enableThemeXml.Save("" + File_Theme + "\\Theme.xml");
                    #endregion [Options / Themes / Activate Themes] ##
                }
            }

            // The mirror of the branch above: unticking writes "false" under the same theme-name
            // guard.
            if (!Options_Themes_ActivateThemes_FadeIn_Check.Checked &&
                Options_Themes_Name.Text != "") /// Mandatory Line: Checking if Theme is valid otherwise all problems come up.
            {
                #region [Options / Themes / Theme] ##
                disableThemeXml = new XmlDocument();
                disableThemeXml.XmlResolver = null;
                disableThemeXml.Load("" + File_Theme + "\\Theme.xml");
                disableFadeInNodes = disableThemeXml.GetElementsByTagName("FadeIn");
                #endregion [Options / Themes / Theme] ##

                #region [System / Loops] ##
                for (i = 0; i < disableFadeInNodes.Count; i++)
                #endregion [System / Loops] ##
                {
                    #region [Options / Themes / Theme] ##
                    disableFadeInNodes.Item(i).InnerText = "false";
                    disableThemeXml.Save("" + File_Theme + "\\Theme.xml");
                    #endregion [Options / Themes / Theme] ##
                }
            }
            #endregion [Options / Themes / Theme] ##
        }
        /// <summary>
        /// Same pattern as the fade-in handler, applied to the FadeOut elements: "true" when
        /// ticked, "false" when not, and only when a theme name is shown.
        /// </summary>
        private void Options_Themes_ActivateThemes_FadeOut_Check_CheckedChanged(Object sender, EventArgs e)
        {
            #region [Options / Themes / Custom] ##
            int i, y;
            #endregion [Options / Themes / Custom] ##

            #region [Options / Themes / Theme] ##
            XmlDocument enableThemeXml = null;
            XmlNodeList enableFadeOutNodes = null;
            #endregion [Options / Themes / Theme] ##

            #region [Options / Themes / Theme] ##
            XmlDocument disableThemeXml = null;
            XmlNodeList disableFadeOutNodes = null;
            #endregion [Options / Themes / Theme] ##

            #region [Options / Themes / Theme] ##
            if (Options_Themes_ActivateThemes_FadeOut_Check.Checked &&
                Options_Themes_Name.Text != "") /// Mandatory Line: Checking if Theme is valid otherwise all problems come up.
            {
                #region [Options / Themes / Theme] ##
                enableThemeXml = new XmlDocument();
                enableThemeXml.XmlResolver = null;
                enableThemeXml.Load("" + File_Theme + "\\Theme.xml");
                // Reads only FadeOut elements, so FadeIn values in the same file are left as they
                // were.
                enableFadeOutNodes = enableThemeXml.GetElementsByTagName("FadeOut");
                #endregion [Options / Themes / Theme] ##

                #region [System / Loops] ##
                for (y = 0; y < enableFadeOutNodes.Count; y++)
                #endregion [System / Loops] ##
                {
                    #region [Options / Themes / Activate Themes] ##
                    enableFadeOutNodes.Item(y).InnerText = "true";
                    enableThemeXml.Save("" + File_Theme + "\\Theme.xml");
                    #endregion [Options / Themes / Activate Themes] ##
                }
            }

            if (!Options_Themes_ActivateThemes_FadeOut_Check.Checked &&
                Options_Themes_Name.Text != "") /// Mandatory Line: Checking if Theme is valid otherwise all problems come up.
            {
                #region [Options / Themes / Theme] ##
                disableThemeXml = new XmlDocument();
                disableThemeXml.XmlResolver = null;
                disableThemeXml.Load("" + File_Theme + "\\Theme.xml");
                disableFadeOutNodes = disableThemeXml.GetElementsByTagName("FadeOut");
                #endregion [Options / Themes / Theme] ##

                #region [System / Loops] ##
                for (i = 0; i < disableFadeOutNodes.Count; i++)
                #endregion [System / Loops] ##
                {
                    #region [Options / Themes / Theme] ##
                    disableFadeOutNodes.Item(i).InnerText = "false";
                    disableThemeXml.Save("" + File_Theme + "\\Theme.xml");
                    #endregion [Options / Themes / Theme] ##
                }
            }
            #endregion [Options / Themes / Theme] ##
        }
        #endregion [Options / Themes / Fade In / Out] ##

        #region [Options / Themes / Launcher Text] ##
        /// <summary>
        /// Sets the Text switch of the theme's Icons elements to "true" or "false" from the box
        /// state. Unlike the fade handlers, it has no theme-name guard, so Theme.xml must exist
        /// under File_Theme whenever this box changes.
        /// </summary>
        private void Options_Themes_ActivateThemes_LauncherText_Check_CheckedChanged(object sender, EventArgs e)
        {
            #region [Options / Themes / Custom] ##
            int i, y;
            #endregion [Options / Themes / Custom] ##

            #region [Options / Themes / Size] ##
                // Only the second name gets an initial null. Each branch assigns the document and
                // node list it uses before reading them.
                XmlDocument disableThemeXml, enableThemeXml = null;
                XmlNodeList disableIconsNodes, enableIconsNodes = null;
                #endregion [Options / Themes / Size] ##

                #region [Options / Themes / Custom ] ##
            if (Options_Themes_ActivateThemes_LauncherText_Check.Checked)
                #endregion [Options / Themes / Custom] ##
            {
                #region [Options / Themes / Size] ##
                    enableThemeXml = new XmlDocument();
                    enableThemeXml.XmlResolver = null;
                    enableThemeXml.Load("" + File_Theme + "\\Theme.xml");
                    enableIconsNodes = enableThemeXml.GetElementsByTagName("Icons");
                    #endregion [Options / Themes / Size] ##

                    #region [System / Loops] ##
                    for (y = 0; y < enableIconsNodes.Count; y++)
                    #endregion [System / Loops] ##
                {
                        #region [Options / Themes / Size] ##
                        // Only the first attribute of each Icons element is examined, so every
                        // Icons element must carry at least one attribute. An element whose first
                        // attribute is named Text, e.g. <Icons Text="false"/>, gets its value
                        // replaced. Elements whose first attribute has another name are skipped.
                        if (enableIconsNodes.Item(y).Attributes.Item(0).Name == "Text")
                            {
                            #endregion [Options / Themes / Size] ##

                            #region [Options / Themes / Custom] ##
                        enableIconsNodes.Item(y).Attributes.Item(0).InnerText = "true";
                        enableThemeXml.Save("" + File_Theme + "\\Theme.xml");
                        #endregion [Options / Themes / Custom] ##
                    }
                }
            }

            #region [Options / Themes / Custom] ##
            // Tested separately rather than with else. Both tests read the same Checked value, so
            // exactly one branch runs.
            if (Options_Themes_ActivateThemes_LauncherText_Check.Checked == false)
            #endregion [Options / Themes / Custom] ##
            {
                #region [Options / Themes / Size] ##
                disableThemeXml = new XmlDocument();
                    disableThemeXml.XmlResolver = null;
                    disableThemeXml.Load("" + File_Theme + "\\Theme.xml");
                    disableIconsNodes = disableThemeXml.GetElementsByTagName("Icons");
                    #endregion [Options / Themes / Size] ##

                    #region [System / Loops] ##
                    for (i = 0; i < disableIconsNodes.Count; i++)
                    #endregion [System / Loops] ##
                {
                        #region [Options / Themes / Size] ##
                        if (disableIconsNodes.Item(i).Attributes.Item(0).Name == "Text")
                        {
                            #endregion [Options / Themes / Size] ##

                            #region [Options / Themes / Custom] ##
                            // Writes "false" into the Text attribute and saves the file after each
                            // matching element.
                            disableIconsNodes.Item(i).Attributes.Item(0).InnerText = "false";
                        disableThemeXml.Save("" + File_Theme + "\\Theme.xml");
                        #endregion [Options / Themes / Custom] ##
                    }
                }
            }
        }
        #endregion [Options / Themes / Launcher Text] ##

        #region [Options / Themes / Icons Effects] ##
        /// <summary>
        /// Same logic as the launcher-text handler, but for Icons elements whose first attribute is
        /// named Borders. The two handlers can edit different Icons elements of one file without
        /// touching each other's values.
        /// </summary>
        private void Options_Themes_ActivateThemes_IconsBorders_Check_CheckedChanged(object sender, EventArgs e)
        {
            #region [Options / Themes / Custom] ##
            int i, y;
            #endregion [Options / Themes / Custom] ##

            #region [Options / Themes / Size] ##
                XmlDocument disableThemeXml, enableThemeXml = null;
                XmlNodeList disableIconsNodes, enableIconsNodes = null;
                #endregion [Options / Themes / Size] ##

                #region [Options / Themes / Custom ] ##
            if (Options_Themes_ActivateThemes_IconsBorders_Check.Checked)
                #endregion [Options / Themes / Custom] ##
            {
                #region [Options / Themes / Size] ##
                    enableThemeXml = new XmlDocument();
                    enableThemeXml.XmlResolver = null;
                    enableThemeXml.Load("" + File_Theme + "\\Theme.xml");
                    enableIconsNodes = enableThemeXml.GetElementsByTagName("Icons");
                    #endregion [Options / Themes / Size] ##

                    #region [System / Loops] ##
                    for (y = 0; y < enableIconsNodes.Count; y++)
                    #endregion [System / Loops] ##
                {
                        #region [Options / Themes / Size] ##
                        // An Icons element whose first attribute is Text is not matched here, even
                        // if it also has a Borders attribute further along.
                        if (enableIconsNodes.Item(y).Attributes.Item(0).Name == "Borders")
                            {
                            #endregion [Options / Themes / Size] ##

                            #region [Options / Themes / Custom] ##
                        enableIconsNodes.Item(y).Attributes.Item(0).InnerText = "true";
                        enableThemeXml.Save("" + File_Theme + "\\Theme.xml");
                        #endregion [Options / Themes / Custom] ##
                    }
                }
            }

            #region [Options / Themes / Custom] ##
            if (Options_Themes_ActivateThemes_IconsBorders_Check.Checked == false)
            #endregion [Options / Themes / Custom] ##
            {
                #region [Options / Themes / Size] ##
                disableThemeXml = new XmlDocument();
                    disableThemeXml.XmlResolver = null;
                    disableThemeXml.Load("" + File_Theme + "\\Theme.xml");
                    disableIconsNodes = disableThemeXml.GetElementsByTagName("Icons");
                    #endregion [Options / Themes / Size] ##

                    #region [System / Loops] ##
                    for (i = 0; i < disableIconsNodes.Count; i++)
                    #endregion [System / Loops] ##
                {
                        #region [Options / Themes / Size] ##
                        if (disableIconsNodes.Item(i).Attributes.Item(0).Name == "Borders")
                        {
                            #endregion [Options / Themes / Size] ##

                            #region [Options / Themes / Custom] ##
                            disableIconsNodes.Item(i).Attributes.Item(0).InnerText = "false";
                        disableThemeXml.Save("" + File_Theme + "\\Theme.xml");
                        #endregion [Options / Themes / Custom] ##
                    }
                }
            }
        }
        #endregion [Options / Themes / Icons Effects] ##

        #region [Options / Themes / Activate Themes / Paint On / Paint Off] ##
        /// <summary>
        /// Paints the activate box as a picture: the file named in Options_Themes_ON.Text when
        /// ticked, the one in Options_Themes_OFF.Text when not. If the named file is missing,
        /// nothing is drawn by this handler.
        /// </summary>
        private void Options_Themes_ActivateThemes_Check_Paint(object sender, PaintEventArgs e)
        {
            #region [Options / Themes / Activate Themes] ##
            #endregion [Options / Themes / Activate Themes] ##

            #region [Options / Themes / Activate Themes] ##
            if (Options_Themes_ActivateThemes_Check.Checked)
            #endregion [Options / Themes / Activate Themes] ##
            {
                #region [Options / Themes / Activate Themes] ##
                // The labels hold file paths. Checking for the file first means a theme without
                // these pictures draws nothing.
                if (File.Exists("" + Options_Themes_ON.Text + ""))
                    {
                    // The image is disposed right after drawing, so Image.FromFile does not keep
                    // the file locked between repaints. It is always scaled to 86 by 60 pixels at
                    // the top-left corner, whatever the file's own size.
                    using (Image Picture = Image.FromFile("" + Options_Themes_ON.Text + "")) e.Graphics.DrawImage(Picture, 0, 0, 86, 60);
                }
                #endregion [Options / Themes / Activate Themes] ##
            }
            else if (Options_Themes_ActivateThemes_Check.Checked == false)
            {
                #region [Options / Themes / Activate Themes] ##
                if (File.Exists("" + Options_Themes_OFF.Text + ""))
                {
                    using (Image Picture = Image.FromFile("" + Options_Themes_OFF.Text + "")) e.Graphics.DrawImage(Picture, 0, 0, 86, 60);
                }
                #endregion [Options / Themes / Activate Themes] ##            
            }
        }
        #endregion [Options / Themes / Activate Themes / Paint On / Paint Off] ##

        #region [Options / Themes / Fade In / Fade Out / Paint On / Paint Off] ##
        /// <summary>
        /// Draws the on or off picture for the fade-in box, using the same two shared label paths
        /// and the same 86 by 60 size as the activate box.
        /// </summary>
        private void Options_Themes_ActivateThemes_FadeIn_Check_Paint(object sender, PaintEventArgs e)
        {
            #region [Options / Themes / Activate Themes] ##
            #endregion [Options / Themes / Activate Themes] ##

            #region [Options / Themes / Activate Themes] ##
            if (Options_Themes_ActivateThemes_FadeIn_Check.Checked)
            #endregion [Options / Themes / Activate Themes] ##
            {
                #region [Options / Themes / Activate Themes] ##
                if (File.Exists("" + Options_Themes_ON.Text + ""))
                {
                    using (Image Picture = Image.FromFile("" + Options_Themes_ON.Text + "")) e.Graphics.DrawImage(Picture, 0, 0, 86, 60);
                }
                #endregion [Options / Themes / Activate Themes] ##
            }
            else if (Options_Themes_ActivateThemes_FadeIn_Check.Checked == false)
            {
                #region [Options / Themes / Activate Themes] ##
                if (File.Exists("" + Options_Themes_OFF.Text + ""))
                {
                    using (Image Picture = Image.FromFile("" + Options_Themes_OFF.Text + "")) e.Graphics.DrawImage(Picture, 0, 0, 86, 60);
                }
                #endregion [Options / Themes / Activate Themes] ##            
            }
        }
        /// <summary>
        /// Same drawing as the fade-in box, driven by the fade-out box's Checked state.
        /// </summary>
        private void Options_Themes_ActivateThemes_FadeOut_Check_Paint(object sender, PaintEventArgs e)
        {
            #region [Options / Themes / Activate Themes] ##
            #endregion [Options / Themes / Activate Themes] ##

            #region [Options / Themes / Activate Themes] ##
            if (Options_Themes_ActivateThemes_FadeOut_Check.Checked)
            #endregion [Options / Themes / Activate Themes] ##
            {
                #region [Options / Themes / Activate Themes] ##
                if (File.Exists("" + Options_Themes_ON.Text + ""))
                {
                    using (Image Picture = Image.FromFile("" + Options_Themes_ON.Text + "")) e.Graphics.DrawImage(Picture, 0, 0, 86, 60);
                }
                #endregion [Options / Themes / Activate Themes] ##
            }
            else if (Options_Themes_ActivateThemes_FadeOut_Check.Checked == false)
            {
                #region [Options / Themes / Activate Themes] ##
                if (File.Exists("" + Options_Themes_OFF.Text + ""))
                {
                    using (Image Picture = Image.FromFile("" + Options_Themes_OFF.Text + "")) e.Graphics.DrawImage(Picture, 0, 0, 86, 60);
                }
                #endregion [Options / Themes / Activate Themes] ##            
            }
        }
        #endregion [Options / Themes / Fade In / Fade Out / Paint On / Paint Off] ##

        #region [Options / Themes / Icons Effects / Paint On / Paint Off] ##
        /// <summary>
        /// Same on/off drawing for the icon-borders box. All the switch boxes share one pair of
        /// pictures, so changing either label changes every box.
        /// </summary>
        private void Options_Themes_ActivateThemes_IconsBorders_Check_Paint(object sender, PaintEventArgs e)
        {
            #region [Options / Themes / Activate Themes] ##
            #endregion [Options / Themes / Activate Themes] ##

            #region [Options / Themes / Activate Themes] ##
            if (Options_Themes_ActivateThemes_IconsBorders_Check.Checked)
            #endregion [Options / Themes / Activate Themes] ##
            {
                #region [Options / Themes / Activate Themes] ##
                if (File.Exists("" + Options_Themes_ON.Text + ""))
                {
                    using (Image Picture = Image.FromFile("" + Options_Themes_ON.Text + "")) e.Graphics.DrawImage(Picture, 0, 0, 86, 60);
                }
                #endregion [Options / Themes / Activate Themes] ##
            }
            else if (Options_Themes_ActivateThemes_IconsBorders_Check.Checked == false)
            {
                #region [Options / Themes / Activate Themes] ##
                if (File.Exists("" + Options_Themes_OFF.Text + ""))
                {
                    using (Image Picture = Image.FromFile("" + Options_Themes_OFF.Text + "")) e.Graphics.DrawImage(Picture, 0, 0, 86, 60);
                }
                #endregion [Options / Themes / Activate Themes] ##            
            }
        }
        /// <summary>
        /// Same on/off drawing for the launcher-text box, with the same missing-file behaviour:
        /// nothing is drawn.
        /// </summary>
        private void Options_Themes_ActivateThemes_LauncherText_Check_Paint(object sender, PaintEventArgs e)
        {
            #region [Options / Themes / Activate Themes] ##
            #endregion [Options / Themes / Activate Themes] ##

            #region [Options / Themes / Activate Themes] ##
            if (Options_Themes_ActivateThemes_LauncherText_Check.Checked)
            #endregion [Options / Themes / Activate Themes] ##
            {
                #region [Options / Themes / Activate Themes] ##
                if (File.Exists("" + Options_Themes_ON.Text + ""))
                {
                    using (Image Picture = Image.FromFile("" + Options_Themes_ON.Text + "")) e.Graphics.DrawImage(Picture, 0, 0, 86, 60);
                }
                #endregion [Options / Themes / Activate Themes] ##
            }
            else if (Options_Themes_ActivateThemes_LauncherText_Check.Checked == false)
            {
                #region [Options / Themes / Activate Themes] ##
                if (File.Exists("" + Options_Themes_OFF.Text + ""))
                {
                    using (Image Picture = Image.FromFile("" + Options_Themes_OFF.Text + "")) e.Graphics.DrawImage(Picture, 0, 0, 86, 60);
                }
                #endregion [Options / Themes / Activate Themes] ##            
            }
        }
        #endregion [Options / Themes / Icons Effects / Paint On / Paint Off] ##

        #region [Options / Themes / Download] ##
        /// <summary>
        /// Opens the theme download page through the shell. If that fails, it shows a localized
        /// error text taken from the language file instead of the exception text.
        /// </summary>
        private void Options_Themes_Download_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            #region [Informations] ##
            string errorMessage = null;
            #endregion [Informations] ##

            #region [Languages] ##
            int i;

            XmlDocument languageXml = null;
            XmlNodeList updateNodes = null;
            #endregion [Languages] ##

            #region [System / Exceptions] ##
            Exception error = null;
            #endregion [System / Exceptions] ##

            #region [Options / Themes / Download] ##
            try
            {
                // Process.Start with a web address hands it to the shell, which opens it in the
                // default browser.
                System.Diagnostics.Process.Start("http://www.themes-portal.example/gui-themes.html");
            }
            #endregion [Options / Themes / Download] ##

            #region [System / Exceptions] ##
            catch (Exception ex)
            {
                error = ex;
                errorMessage = "" + error.Message + "";

                #region [Languages] ##
                // The message text comes from File_Language, so an error box is only shown if that
                // file loads and holds a matching element.
                languageXml = new XmlDocument();
                languageXml.XmlResolver = null;
                languageXml.Load("" + File_Language + "");
                updateNodes = languageXml.GetElementsByTagName("Update");
                #endregion [Languages] ##

                #region [System / Loops] ##
                for (i = 0; i < updateNodes.Count; i++)
                #endregion [System / Loops] ##
                {
                    #region [Languages] ##
                    // Only the first attribute of each Update element is checked. Every Update
                    // element whose first attribute is named Error shows its value in its own box,
                    // so two such elements give two boxes.
                    if (updateNodes.Item(i).Attributes.Item(0).Name == "Error")
                    {
                        MessageBox.Show("" + updateNodes.Item(i).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    #endregion [Languages] ##
                }
            }
            #endregion [System / Exceptions] ##
        }
        #endregion [Options / Themes / Download] ##

        #region [Options / Infos] ##
        /// <summary>
        /// Fills the Infos tab with hardware and Windows details read from the registry. It also
        /// adds an edition suffix to the version label when Lifetime_VIP is "1".
        /// </summary>
        private void Informations()
        {
            #region [Options / Infos / VIP] ##
            if (Lifetime_VIP == "1")
            {
                // Appends to whatever the label already shows, so each call adds the suffix once
                // more.
                Options_Infos_WinReducerBuild_Version.Text = "" + Options_Infos_WinReducerBuild_Version.Text + " - Lifetime VIP Edition";
            }
            #endregion [Options / Infos / VIP] ##

            #region [Options / Infos / Motherboard] ##
            // Registry.GetValue returns the given default "" when the value is missing, and
            // concatenating with "" turns a null result into an empty string, so the label is
            // blank rather than failing.
            Options_Infos_Motherboard_Manufactured_Text.Text = "" + Registry.GetValue("HKEY_LOCAL_MACHINE\\HARDWARE\\DESCRIPTION\\System\\BIOS", "BaseBoardManufacturer", "") + "";
            Options_Infos_Motherboard_ProductName_Text.Text = "" + Registry.GetValue("HKEY_LOCAL_MACHINE\\HARDWARE\\DESCRIPTION\\System\\BIOS", "BaseBoardProduct", "") + "";
            // Combines two BIOS values into one line, e.g. version "1.20" and date "03/15" give
            // "1.20 (03/15)". When both are missing, the label reads " ()".
            Options_Infos_Motherboard_BIOS_Text.Text = "" + Registry.GetValue("HKEY_LOCAL_MACHINE\\HARDWARE\\DESCRIPTION\\System\\BIOS", "BIOSVersion", "") + " (" + Registry.GetValue("HKEY_LOCAL_MACHINE\\HARDWARE\\DESCRIPTION\\System\\BIOS", "BIOSReleaseDate", "") + ")";
            Options_Infos_System_WindowsEdition_Text.Text = "" + Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion", "ProductName", "") + "";
            Options_Infos_System_Processor_Text.Text = "" + Registry.GetValue("HKEY_LOCAL_MACHINE\\HARDWARE\\DESCRIPTION\\System\\CentralProcessor\\0", "ProcessorNameString", "") + "";
            #endregion [Options / Infos / Motherboard] ##

            #region [Options / Infos / System] ##
            // Reads the architecture stored in ControlSet001. "AMD64" shows the 64-bit text and
            // "x86" the 32-bit text. Any other value, such as "ARM64", falls to "Unknown".
            if (Registry.GetValue("HKEY_LOCAL_MACHINE\\SYSTEM\\ControlSet001\\Control\\Session Manager\\Environment", "PROCESSOR_ARCHITECTURE", "").ToString() == "AMD64")
            {
                Options_Infos_System_Type_Text.Text = "64-bits Operating System";
            }
            else if (Registry.GetValue("HKEY_LOCAL_MACHINE\\SYSTEM\\ControlSet001\\Control\\Session Manager\\Environment", "PROCESSOR_ARCHITECTURE", "").ToString() == "x86")
            {
                Options_Infos_System_Type_Text.Text = "32-bits Operating System";
            }
            else
            {
                Options_Infos_System_Type_Text.Text = "Unknown";
            }
            #endregion [Options / Infos / System] ##
        }
        #endregion [Options / Infos] ##

        #region [Options / Infos / Logo] ##
        /// <summary>
        /// Clicking the logo shows a fixed thank-you message box. It reads no state and changes
        /// nothing.
        /// </summary>
        private void Options_Logo_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Donators, Lifetime VIP, Moderators or Translators ...\n"
                + "\n"
                + "Without you the WinReducer Project couldn't be what it is !\n"
                + "\n"
                + "So a BIG THANK YOU for everything you bring to this project, "
                + "no matter if it's time or money, the most important for me is what it has been created :\n" 
                + "\n"
                + "A WONDERFUL LITTLE PIECE OF PEACE !\n"
                + "\n"
                + "Best Regards\n"
                + "\n"
                + "nightowl77",
                "Lifetime VIP Edition");
        }
        #endregion [Options / Infos / Logo] ##
    }
}
