/*
 * Handles the options window's closing gate, error panel, update check and download,
 * startup-update toggle, language switch and folder selection. Many handlers read or rewrite the
 * settings XML in the current directory and copy the chosen values into form fields such as
 * Folder_Apps and File_Language, which other handlers then use to build paths. The string flag BGW
 * is "1" while update work runs, which blocks closing, and Error_Code carries the package worker's
 * outcome to its completed handler. An update check must run before a package download, because
 * the download worker reads the Update.xml that the check leaves in Folder_Apps.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml;


namespace BelraTro
{
    public partial class Form_Options : Form
    {


        /// <summary>
        /// Holds the window open in two cases. While the folders panel is shown, closing is refused
        /// until all fifteen folder and external-tool checkboxes are ticked, and the error panel is
        /// shown instead; a tick means that setting has been resolved. Otherwise closing is refused
        /// while BGW is "1", so update work started by Update or the download button is not cut
        /// off. The BGW test is not reached at all while the folders panel is visible.
        /// </summary>
        private void Form_Options_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Options_Folders.Visible == true)
            {
                // One unticked box among the fifteen is enough to cancel; for example, every box
                // ticked except ISO still keeps the window open and shows the folder error.
                if (Options_Folders_Home_Check.Checked == false || Options_Folders_Languages_Check.Checked == false || Options_Folders_Presets_Check.Checked == false || Options_Folders_Software_Check.Checked == false || Options_Folders_Themes_Check.Checked == false || Options_Folders_Work_Check.Checked == false || Options_Folders_Extract_Check.Checked == false || Options_Folders_Integrate_Check.Checked == false || Options_Folders_ISO_Check.Checked == false || Options_Folders_Mount_Check.Checked == false || Options_ExternalSoft_Zip_Check.Checked == false || Options_ExternalSoft_ImageX_Check.Checked == false || Options_ExternalSoft_oscdimg_Check.Checked == false || Options_ExternalSoft_Setacl_Check.Checked == false || Options_ExternalSoft_Reshacker_Check.Checked == false)
                {
                    e.Cancel = true;
                    Error();
                }
            }
            else if (BGW == "1")
            {
                // The close is cancelled with no message, so a close request during update work
                // does nothing until a completed handler sets BGW back to "0".
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Brings the error panel forward, swaps the normal logo for the error logo, and fills in a
        /// message chosen by which panel is visible. The text comes from the language file: it
        /// looks up elements with the visible panel's tag name and, for each one whose first
        /// attribute is named Error, copies that attribute's value, so when several match the last
        /// one wins. When the language file is missing, the message label keeps its previous text
        /// and only the exit button is shown.
        /// </summary>
        private void Error()
        {
            Options_Error.BringToFront();
            Options_Error.Visible = true;
            Options_Logo_Error.Visible = true;
            Options_Logo.Visible = false;
            // File_Language + "" turns a null path into an empty string, for which File.Exists
            // returns false, so an unset language path leads to the else branch.
            if (System.IO.File.Exists(File_Language + ""))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(File_Language + "");
                XmlNodeList XNL;
                if (Options_Error.Visible == true)
                {
                    if (Options_Folders.Visible == true)
                    {
                        // The exit button is offered for folder errors because the closing gate
                        // will not let the user leave the folders panel while any box is unticked.
                        Options_Exit.Visible = true;
                        XNL = xmlDoc.GetElementsByTagName("Folders");
                        for (int i = 0; i < XNL.Count; i++)
                        {
                            if (XNL.Item(i).Attributes[0].Name == "Error")
                            {
                                Options_Error_Message_Information.Text = "" + XNL.Item(i).Attributes[0].InnerText + "";
                            }
                        }
                    }
                    // The three panel tests are independent ifs, so if more than one panel were
                    // visible the later tag would overwrite the earlier message, with Update last.
                    if (Options_Themes.Visible == true)
                    {
                        XNL = xmlDoc.GetElementsByTagName("Themes");
                        for (int i = 0; i < XNL.Count; i++)
                        {
                            if (XNL.Item(i).Attributes[0].Name == "Error")
                            {
                                Options_Error_Message_Information.Text = "" + XNL.Item(i).Attributes[0].InnerText + "";
                            }
                        }
                    }
                    if (Options_Update.Visible == true)
                    {
                        XNL = xmlDoc.GetElementsByTagName("Update");
                        for (int i = 0; i < XNL.Count; i++)
                        {
                            if (XNL.Item(i).Attributes[0].Name == "Error")
                            {
                                Options_Error_Message_Information.Text = "" + XNL.Item(i).Attributes[0].InnerText + "";
                            }
                        }
                    }
                }
            }
            else
            {
                Options_Exit.Visible = true;
            }
        }

        /// <summary>
        /// Hides the error panel again. When the error came from the update panel, the window is
        /// asked to close; that request still passes through the closing handler, which can cancel
        /// it.
        /// </summary>
        private void Options_Error_Close_Click(object sender, EventArgs e)
        {
            Options_Error.SendToBack();
            Options_Error.Visible = false;
            if (Options_Update.Visible == true)
            {
                Close();
            }
        }

        /// <summary>
        /// Appends a failure line, a timestamped session-closed marker and a blank separator line
        /// to the log file in the current working directory, then ends the whole process with exit
        /// code 0. AppendText creates the log file if it does not exist yet.
        /// </summary>
        private void Options_Exit_Click(object sender, EventArgs e)
        {
            StreamWriter SW = null;
            SW = System.IO.File.AppendText("BelraTro.log");
            SW.WriteLine("ERROR : Some Configuration errors are not solved and prevent to start WinReducer correctly");
            // The timestamp uses DateTime's default string form, so its layout follows the current
            // culture.
            DateTime dt = DateTime.Now;
            SW.WriteLine("***** " + dt + " - SESSION CLOSED *****");
            SW.WriteLine("");
            SW.Flush();
            SW.Close();
            if (SW != null)
            {
                SW.Dispose();
            }
            // The process is ended directly rather than through Close, whose handler would cancel
            // while any folder box is still unticked.
            Environment.Exit(0);
        }

        /// <summary>
        /// Starts an update check. BGW is raised first so the window cannot be closed mid-check. An
        /// Update.xml left in Folder_Apps by an earlier run is deleted before the worker starts,
        /// because the completed handler treats the file's presence as proof that the download just
        /// succeeded; a stale copy would be read as fresh data. Calling this while the worker is
        /// still busy makes RunWorkerAsync throw InvalidOperationException.
        /// </summary>
        private void Update()
        {
            BGW = "1";
            if (File.Exists(Folder_Apps + "\\Update.xml"))
            {
                File.Delete(Folder_Apps + "\\Update.xml");
            }
            bGW_Updates.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on a worker thread and only downloads the update description into
        /// Folder_Apps\Update.xml, touching no controls. A failed download is caught, so the worker
        /// finishes normally and the completed handler judges the outcome only by whether the file
        /// exists.
        /// </summary>
        private void bGW_Updates_DoWork(object sender, DoWorkEventArgs e)
        {
            Exception ex = null;
            WebClient webClient = null;
            string EM = null;
            // Clearing Error_Code here means a "1" left by an earlier package download does not
            // carry over into this check.
            Error_Code = "0";
            webClient = new WebClient();
            try
            {
                webClient.DownloadFile("http://www.updates.example/files/update_81.xml", Folder_Apps + "\\Update.xml");
            }
            catch (Exception exception)
            {
                ex = exception;
                EM = "" + ex.Message + "";
            }
        }

        /// <summary>
        /// Runs back on the UI thread. BGW is cleared first so closing is allowed again whatever
        /// the outcome. The file must have an Update root element with at least one child; the text
        /// of that first child is the offered version, compared as a plain string with
        /// File_Version.
        /// </summary>
        private void bGW_Updates_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            XmlDocument xmlDoc = null;
            XmlNode Root = null;
            BGW = "0";
            // On success the file is left in place, because the package download worker reads it
            // again later and deletes it itself.
            if (File.Exists(Folder_Apps + "\\Update.xml"))
            {
                xmlDoc = new XmlDocument();
                // Clearing XmlResolver stops Load from fetching any external DTD or entity the
                // downloaded file refers to.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(Folder_Apps + "\\Update.xml");
                Root = xmlDoc.SelectSingleNode("Update");
                // For example, an offered version of 2.1 against a current 2.0 leads into the next
                // test; an offered 2.0 against a current 2.0 goes to the else branch and shows the
                // unavailable label.
                if (Root.ChildNodes[0].InnerText != "" + File_Version + "")
                {
                    // The text none means no update is offered; in that case nothing on the panel
                    // changes.
                    if (Root.ChildNodes[0].InnerText != "none")
                    {
                        // The version is appended to the label's current text, so an offered 2.1
                        // gives the label's own wording followed by "  :  2.1", and the download
                        // button is shown next to it.
                        Options_Update_Available.Text = "" + Options_Update_Available.Text + "  :  " + Root.ChildNodes[0].InnerText + "";
                        Options_Update_Available.Visible = true;
                        Options_Update_Complete.Visible = false;
                        Options_Update_Download_Progress.Visible = false;
                        Options_Update_Searching.Visible = false;
                        Options_Update_Unavailable.Visible = false;
                        Options_Update_Download.Visible = true;
                    }
                }
                else
                {
                    Options_Update_Available.Visible = false;
                    Options_Update_Complete.Visible = false;
                    Options_Update_Download_Progress.Visible = false;
                    Options_Update_Searching.Visible = false;
                    Options_Update_Unavailable.Visible = true;
                }
            }
            else
            {
                if (File.Exists(Folder_Apps + "\\Update.xml"))
                {
                    File.Delete(Folder_Apps + "\\Update.xml");
                }
                // No file arrived, so the error panel is shown with the message for whichever
                // panel is visible, and the update text is hidden behind it.
                Error();
                Options_Update_Text.Visible = false;
            }
        }

        /// <summary>
        /// Begins installing an offered update. When Lifetime_VIP is "1" the package is fetched in
        /// the background by bGW_Options_Download; any other value opens the download web page
        /// through the shell and closes the window instead.
        /// </summary>
        private void Options_Update_Download_Click(object sender, EventArgs e)
        {
            BGW = "1";
            Options_Update_Download_Progress.Visible = true;
            Updates_Download_Progress.Visible = true;
            if (Lifetime_VIP == "1")
            {
                bGW_Options_Download.RunWorkerAsync();
            }
            else
            {
                Exception ex = null;
                string EM = null;
                try
                {
                    System.Diagnostics.Process.Start("http://www.updates.example/download.html");
                    // BGW must return to "0" before Close, otherwise the closing handler would
                    // cancel the close because update work still seems to be running.
                    BGW = "0";
                    Close();
                }
                catch (Exception exception)
                {
                    // If the page cannot be opened, the Update error text from the language file
                    // is shown in a message box once for every matching element, so several
                    // matches give several boxes in a row.
                    ex = exception;
                    EM = "" + ex.Message + "";
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(File_Language + "");
                    XmlNodeList XNL;
                    XNL = xmlDoc.GetElementsByTagName("Update");
                    for (int i = 0; i < XNL.Count; i++)
                    {
                        if (XNL.Item(i).Attributes[0].Name == "Error")
                        {
                            MessageBox.Show("" + XNL.Item(i).Attributes[0].InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread and depends on Update.xml still being in Folder_Apps from the
        /// earlier check; without it the result is Error_Code "1". The package is saved under a
        /// relative name, so it lands in the current working directory, not in Folder_Apps.
        /// Update.xml is deleted both after the download and when anything throws, so a new check
        /// is needed before another download.
        /// </summary>
        private void bGW_Options_Download_DoWork(object sender, DoWorkEventArgs e)
        {

            WebClient webClient = null;
            XmlDocument xmlDoc = null;
            XmlNode Root = null;
            Exception ex = null;
            string EM = null;
            Error_Code = "0";
            webClient = new WebClient();
            if (File.Exists(Folder_Apps + "\\Update.xml"))
            {
                // Reports 50 percent once the description file is found; the progress handler then
                // sets up the bar's range on the UI thread.
                bGW_Options_Download.ReportProgress(50);
                try
                {                   
                    xmlDoc = new XmlDocument();
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(Folder_Apps + "\\Update.xml");
                    Root = xmlDoc.SelectSingleNode("Update");
                    // With a version of none nothing is downloaded and Error_Code stays "0", so
                    // the completed handler still reports completion.
                    if (Root.ChildNodes[0].InnerText != "none")
                    {
                        // The version text goes straight into the file name; for example, a
                        // version of 2.1 gives a name ending in " - 2.1.zip".
                        string PackageName = "BelraTro - " + Root.ChildNodes[0].InnerText + ".zip";
                        // A version containing a character not allowed in file names, such as a
                        // backslash or a colon, would let the downloaded text shape the save path,
                        // so it is refused with Error_Code "1" and no download takes place.
                        if (PackageName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                        {
                            Error_Code = "1";
                        }
                        else
                        {
                            webClient.DownloadFile("http://www.updates.example/files/package_81.zip", PackageName);
                        }
                    }
                    if (File.Exists(Folder_Apps + "\\Update.xml"))
                    {
                        File.Delete(Folder_Apps + "\\Update.xml");
                    }
                }
                catch (Exception exception)
                {
                    // Any failure, from parsing the description to the download itself, deletes
                    // the description file and sets Error_Code "1"; a missing Update root also
                    // ends up here as an exception.
                    ex = exception;
                    if (File.Exists(Folder_Apps + "\\Update.xml"))
                    {
                        File.Delete(Folder_Apps + "\\Update.xml");
                    }
                    EM = "" + ex.Message + "";
                    Error_Code = "1";
                }
            }
            else
            {
                Error_Code = "1";
            }
        }

        /// <summary>
        /// Runs on the UI thread for each ReportProgress call and sets the bar to a 0 to 100 range
        /// with steps of 25.
        /// </summary>
        private void bGW_Options_Download_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            Updates_Download_Progress.Minimum = 0;
            Updates_Download_Progress.Maximum = 100;
            Updates_Download_Progress.Step = 25;
        }

        /// <summary>
        /// Reads the Error_Code set by the worker. On "0" the progress widgets and download button
        /// are hidden, the complete label is shown and the window is asked to close. On any other
        /// value the error panel appears and the update text, bar and download button are hidden,
        /// so the download cannot be started again from this panel. BGW is cleared at the end in
        /// both cases.
        /// </summary>
        private void bGW_Options_Download_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (Error_Code == "0")
            {
                Options_Update_Download_Progress.Visible = false;
                Updates_Download_Progress.Visible = false;
                Options_Update_Download.Visible = false;
                Options_Update_Complete.Visible = true;
                this.Close();
            }
            else
            {
                Error();
                Options_Update_Text.Visible = false;
                Updates_Download_Progress.Visible = false;
                Options_Update_Download.Visible = false;
            }
            BGW = "0";
        }

        /// <summary>
        /// Stores the checkbox state as the text true or false in every Update element of the
        /// settings file in the current directory. The file is saved inside the loop, once per
        /// matching element, and with no Update element nothing is written. CheckedChanged also
        /// fires when Checked is set from code, so any code that sets the box also rewrites the
        /// file.
        /// </summary>
        private void Options_Startup_Check_CheckedChanged(object sender, EventArgs e)
        {
            if (Options_Startup_Check.Checked == true)
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load("WinReducer.xml");
                XmlNodeList XNL;
                XNL = xmlDoc.GetElementsByTagName("Update");
                for (int i = 0; i < XNL.Count; i++)
                {
                    XNL.Item(i).InnerText = "true";
                    xmlDoc.Save("WinReducer.xml");
                }
            }
            if (Options_Startup_Check.Checked == false)
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load("WinReducer.xml");
                XmlNodeList XNL;
                XNL = xmlDoc.GetElementsByTagName("Update");
                for (int i = 0; i < XNL.Count; i++)
                {
                    XNL.Item(i).InnerText = "false";
                    xmlDoc.Save("WinReducer.xml");
                }
            }
        }

        /// <summary>
        /// Lets the user switch language while the language box is unticked and the languages
        /// folder exists; without that folder the error panel is shown instead. A picked file that
        /// differs from the current language is copied into the languages folder, overwriting a
        /// file with the same name, recorded in the settings file, and the application restarts so
        /// the new texts load from the start.
        /// </summary>
        private void Options_Language_Text_Click(object sender, EventArgs e)
        {
            if (Directory.Exists("" + Folder_Languages + ""))
            {
                if (Options_Language_Check.Checked == false)
                {
                    OpenFileDialog ofd = null;
                    ofd = new OpenFileDialog();
                    ofd.InitialDirectory = "" + Folder_Languages + "";
                    // The filter has an empty description and the pattern *.xml, so only XML files
                    // are listed in the dialog.
                    ofd.Filter = "|*.xml";
                    if (ofd.ShowDialog() == DialogResult.OK)
                    {
                        // The comparison is an exact, case-sensitive match of full path strings,
                        // so the same file reached by a differently written path counts as a new
                        // choice.
                        if (ofd.FileName != "" + File_Language + "")
                        {
                            Exception ex = null;
                            string EM = null;
                            try
                            {
                                // Copying a file that already sits in the languages folder onto
                                // itself throws; the catch takes any copy error, and the switch
                                // carries on with the settings update.
                                System.IO.File.Copy("" + ofd.FileName + "", "" + Folder_Languages + "\\" + ofd.SafeFileName + "", true);
                            }
                            catch (Exception exception)
                            {
                                ex = exception;
                                EM = "" + ex.Message + "";
                            }
                            XmlDocument xmlDoc = new XmlDocument();
                            xmlDoc.Load("WinReducer.xml");
                            XmlNodeList XNL;
                            XNL = xmlDoc.GetElementsByTagName("Language");
                            for (int i = 0; i < XNL.Count; i++)
                            {
                                // Replace drops every ".xml" in the name, so de.xml becomes de;
                                // File_Language is then rebuilt as the folder, a backslash, that
                                // name and .xml.
                                XNL.Item(i).InnerText = "" + ofd.SafeFileName.Replace(".xml", "") + "";
                                xmlDoc.Save("WinReducer.xml");
                                File_Language = "" + Folder_Languages + "\\" + XNL.Item(i).InnerText + ".xml";
                                Options_Language_Text.Text = "" + XNL.Item(i).InnerText + "";
                            }
                            // The info label is built from the new file's Name and Version
                            // elements: for Name X and Version 1.2 it becomes five spaces, then
                            // "by X (1.2)", because the version step adds two spaces in front of
                            // the three already there.
                            XmlDocument xmlDoc2 = new XmlDocument();
                            xmlDoc2.Load(File_Language + "");
                            XNL = xmlDoc2.GetElementsByTagName("Name");
                            for (int i = 0; i < XNL.Count; i++)
                            {
                                Options_LanguagesInfo_Text.Text = "   by " + XNL.Item(i).InnerText + "";
                            }
                            XNL = xmlDoc2.GetElementsByTagName("Version");
                            for (int i = 0; i < XNL.Count; i++)
                            {
                                Options_LanguagesInfo_Text.Text = "  " + Options_LanguagesInfo_Text.Text + " (" + XNL.Item(i).InnerText + ")";
                            }
                            Options_Language_Check.Enabled = true;
                            Options_Language_Check.Checked = true;
                            // Application.Restart starts a new instance and Environment.Exit then
                            // ends this one at once, so nothing after this point in the handler
                            // runs.
                            Application.Restart();
                            Environment.Exit(0);
                        }
                        else if (System.IO.File.Exists("" + File_Language + ""))
                        {
                            // Picking the language already in use shows the second attribute of
                            // the Folders error element from that language file in an information
                            // box.
                            XmlDocument xmlDoc = new XmlDocument();
                            xmlDoc.Load(File_Language + "");
                            XmlNodeList XNL;
                            XNL = xmlDoc.GetElementsByTagName("Folders");
                            for (int i = 0; i < XNL.Count; i++)
                            {
                                if (XNL.Item(i).Attributes[0].Name == "Error")
                                {
                                    MessageBox.Show("" + XNL.Item(i).Attributes[1].InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                        }
                        else
                        {
                            // This English text is used only when the current language file is
                            // missing, so no translated message can be read.
                            MessageBox.Show("The \"" + ofd.SafeFileName + "\" language is already in use, you need to choose another language !", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            else
            {
                Error();
            }
        }

        /// <summary>
        /// Each folder handler below follows the same pattern. It runs only while its box is
        /// unticked, so a ticked setting cannot be changed here. The browser starts at the current
        /// working directory. The chosen path is written into every Configuration element of the
        /// settings file, saved once per element, and copied into Folder_Configuration; with no
        /// such element the field keeps its old value. The box is ticked, which satisfies the
        /// closing gate for this folder, only when the directory exists.
        /// </summary>
        private void Options_Folders_Home_Text_Click(object sender, EventArgs e)
        {
            if (Options_Folders_Home_Check.Checked == false)
            {
                FolderBrowserDialog folderBrowserDialog = null;
                XmlDocument xmlDoc = null;
                XmlNodeList XNL = null;
                folderBrowserDialog = new FolderBrowserDialog();
                folderBrowserDialog.SelectedPath = Directory.GetCurrentDirectory();
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    xmlDoc = new XmlDocument();
                    xmlDoc.Load("WinReducer.xml");
                    XNL = xmlDoc.GetElementsByTagName("Configuration");
                    for (int i = 0; i < XNL.Count; i++)
                    {
                        XNL.Item(i).InnerText = "" + folderBrowserDialog.SelectedPath + "";
                        xmlDoc.Save("WinReducer.xml");
                        Folder_Configuration = "" + XNL.Item(i).InnerText + "";
                    }
                    // The existence test reads the field, so with no Configuration element in the
                    // settings file it tests the previous path, not the one just picked.
                    if (Directory.Exists(Folder_Configuration+""))
                    {
                        Options_Folders_Home_Check.Checked = true;
                        Options_Folders_Home_Check.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern using the Languages element and Folder_Languages; the language switch needs
        /// this folder to exist before it opens its file dialog.
        /// </summary>
        private void Options_Folders_Languages_Text_Click(object sender, EventArgs e)
        {
            if (Options_Folders_Languages_Check.Checked == false)
            {
                FolderBrowserDialog folderBrowserDialog = null;
                XmlDocument xmlDoc = null;
                XmlNodeList XNL = null;
                folderBrowserDialog = new FolderBrowserDialog();
                folderBrowserDialog.SelectedPath = Directory.GetCurrentDirectory();
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    xmlDoc = new XmlDocument();
                    xmlDoc.Load("WinReducer.xml");
                    XNL = xmlDoc.GetElementsByTagName("Languages");
                    for (int i = 0; i < XNL.Count; i++)
                    {
                        XNL.Item(i).InnerText = "" + folderBrowserDialog.SelectedPath + "";
                        xmlDoc.Save("WinReducer.xml");
                        Folder_Languages = "" + XNL.Item(i).InnerText + "";
                    }
                    if (Directory.Exists(Folder_Languages + ""))
                    {
                        Options_Folders_Languages_Check.Checked = true;
                        Options_Folders_Languages_Check.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern using the Presets element and Folder_Presets.
        /// </summary>
        private void Options_Folders_Presets_Text_Click(object sender, EventArgs e)
        {
            if (Options_Folders_Presets_Check.Checked == false)
            {
                FolderBrowserDialog folderBrowserDialog = null;
                XmlDocument xmlDoc = null;
                XmlNodeList XNL = null;
                folderBrowserDialog = new FolderBrowserDialog();
                folderBrowserDialog.SelectedPath = Directory.GetCurrentDirectory();
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    xmlDoc = new XmlDocument();
                    xmlDoc.Load("WinReducer.xml");
                    XNL = xmlDoc.GetElementsByTagName("Presets");
                    for (int i = 0; i < XNL.Count; i++)
                    {
                        XNL.Item(i).InnerText = "" + folderBrowserDialog.SelectedPath + "";
                        xmlDoc.Save("WinReducer.xml");
                        Folder_Presets = "" + XNL.Item(i).InnerText + "";
                    }
                    if (Directory.Exists(Folder_Presets+""))
                    {
                        Options_Folders_Presets_Check.Checked = true;
                        Options_Folders_Presets_Check.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the Software element but stores the path in Folder_Apps, the folder where the
        /// update check saves Update.xml; changing it between a check and a package download leaves
        /// the download worker without that file, giving Error_Code "1".
        /// </summary>
        private void Options_Folders_Software_Text_Click(object sender, EventArgs e)
        {
            if (Options_Folders_Software_Check.Checked == false)
            {
                FolderBrowserDialog folderBrowserDialog = null;
                XmlDocument xmlDoc = null;
                XmlNodeList XNL = null;
                folderBrowserDialog = new FolderBrowserDialog();
                folderBrowserDialog.SelectedPath = Directory.GetCurrentDirectory();
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    xmlDoc = new XmlDocument();
                    xmlDoc.Load("WinReducer.xml");
                    XNL = xmlDoc.GetElementsByTagName("Software");
                    for (int i = 0; i < XNL.Count; i++)
                    {
                        XNL.Item(i).InnerText = "" + folderBrowserDialog.SelectedPath + "";
                        xmlDoc.Save("WinReducer.xml");
                        Folder_Apps = "" + XNL.Item(i).InnerText + "";
                    }
                    if (Directory.Exists(Folder_Apps + ""))
                    {
                        Options_Folders_Software_Check.Checked = true;
                        Options_Folders_Software_Check.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern using the settings file's Themes element and Folder_Themes; this is
        /// separate from the Themes element of the language file that Error reads.
        /// </summary>
        private void Options_Folders_Themes_Text_Click(object sender, EventArgs e)
        {
            if (Options_Folders_Themes_Check.Checked == false)
            {
                FolderBrowserDialog folderBrowserDialog = null;
                XmlDocument xmlDoc = null;
                XmlNodeList XNL = null;
                folderBrowserDialog = new FolderBrowserDialog();
                folderBrowserDialog.SelectedPath = Directory.GetCurrentDirectory();
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    xmlDoc = new XmlDocument();
                    xmlDoc.Load("WinReducer.xml");
                    XNL = xmlDoc.GetElementsByTagName("Themes");
                    for (int i = 0; i < XNL.Count; i++)
                    {
                        XNL.Item(i).InnerText = "" + folderBrowserDialog.SelectedPath + "";
                        xmlDoc.Save("WinReducer.xml");
                        Folder_Themes = "" + XNL.Item(i).InnerText + "";
                    }
                    if (Directory.Exists(Folder_Themes + ""))
                    {
                        Options_Folders_Themes_Check.Checked = true;
                        Options_Folders_Themes_Check.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern using the Work element and Folder_Work.
        /// </summary>
        private void Options_Folders_Work_Text_Click(object sender, EventArgs e)
        {
            if (Options_Folders_Work_Check.Checked == false)
            {
                FolderBrowserDialog folderBrowserDialog = null;
                XmlDocument xmlDoc = null;
                XmlNodeList XNL = null;
                folderBrowserDialog = new FolderBrowserDialog();
                folderBrowserDialog.SelectedPath = Directory.GetCurrentDirectory();
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    xmlDoc = new XmlDocument();
                    xmlDoc.Load("WinReducer.xml");
                    XNL = xmlDoc.GetElementsByTagName("Work");
                    for (int i = 0; i < XNL.Count; i++)
                    {
                        XNL.Item(i).InnerText = "" + folderBrowserDialog.SelectedPath + "";
                        xmlDoc.Save("WinReducer.xml");
                        Folder_Work = "" + XNL.Item(i).InnerText + "";
                    }
                    if (Directory.Exists(Folder_Work + ""))
                    {
                        Options_Folders_Work_Check.Checked = true;
                        Options_Folders_Work_Check.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern, with the settings element named Extraction and the field Folder_Extract.
        /// </summary>
        private void Options_Folders_Extract_Text_Click(object sender, EventArgs e)
        {
            if (Options_Folders_Extract_Check.Checked == false)
            {
                FolderBrowserDialog folderBrowserDialog = null;
                XmlDocument xmlDoc = null;
                XmlNodeList XNL = null;
                folderBrowserDialog = new FolderBrowserDialog();
                folderBrowserDialog.SelectedPath = Directory.GetCurrentDirectory();
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    xmlDoc = new XmlDocument();
                    xmlDoc.Load("WinReducer.xml");
                    XNL = xmlDoc.GetElementsByTagName("Extraction");
                    for (int i = 0; i < XNL.Count; i++)
                    {
                        XNL.Item(i).InnerText = "" + folderBrowserDialog.SelectedPath + "";
                        xmlDoc.Save("WinReducer.xml");
                        Folder_Extract = "" + XNL.Item(i).InnerText + "";
                    }
                    if (Directory.Exists(Folder_Extract + ""))
                    {
                        Options_Folders_Extract_Check.Checked = true;
                        Options_Folders_Extract_Check.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Besides saving the path, builds the folder layout under it once it exists: DRIVERS,
        /// SOFTWARE and UPDATES, each with x64 and x86 subfolders, plus THEMES.
        /// </summary>
        private void Options_Folders_Integrate_Text_Click(object sender, EventArgs e)
        {
            if (Options_Folders_Integrate_Check.Checked == false)
            {
                FolderBrowserDialog folderBrowserDialog = null;
                XmlDocument xmlDoc = null;
                XmlNodeList XNL = null;
                folderBrowserDialog = new FolderBrowserDialog();
                folderBrowserDialog.SelectedPath = Directory.GetCurrentDirectory();
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    xmlDoc = new XmlDocument();
                    xmlDoc.Load("WinReducer.xml");
                    XNL = xmlDoc.GetElementsByTagName("Integrate");
                    for (int i = 0; i < XNL.Count; i++)
                    {
                        XNL.Item(i).InnerText = "" + folderBrowserDialog.SelectedPath + "";
                        xmlDoc.Save("WinReducer.xml");
                        Folder_Integrate = "" + XNL.Item(i).InnerText + "";
                    }
                    if (Directory.Exists(Folder_Integrate + ""))
                    {
                        Options_Folders_Integrate_Check.Checked = true;
                        Options_Folders_Integrate_Check.Enabled = true;
                        if (Directory.Exists(Folder_Integrate + "") == false)
                        {
                            Directory.CreateDirectory(Folder_Integrate + "");
                        }
                        // Each folder is created only when it is missing, so picking a folder that
                        // already has this layout leaves its contents as they are; CreateDirectory
                        // also creates any missing parent folders.
                        if (Directory.Exists(Folder_Integrate + "\\DRIVERS") == false)
                        {
                            Directory.CreateDirectory(Folder_Integrate + "\\DRIVERS");
                        }
                        if (Directory.Exists(Folder_Integrate + "\\DRIVERS\\x64") == false)
                        {
                            Directory.CreateDirectory(Folder_Integrate + "\\DRIVERS\\x64");
                        }
                        if (Directory.Exists(Folder_Integrate + "\\DRIVERS\\x86") == false)
                        {
                            Directory.CreateDirectory(Folder_Integrate + "\\DRIVERS\\x86");
                        }
                        if (Directory.Exists(Folder_Integrate + "\\SOFTWARE") == false)
                        {
                            Directory.CreateDirectory(Folder_Integrate + "\\SOFTWARE");
                        }
                        if (Directory.Exists(Folder_Integrate + "\\SOFTWARE\\x64") == false)
                        {
                            Directory.CreateDirectory(Folder_Integrate + "\\SOFTWARE\\x64");
                        }
                        if (Directory.Exists(Folder_Integrate + "\\SOFTWARE\\x86") == false)
                        {
                            Directory.CreateDirectory(Folder_Integrate + "\\SOFTWARE\\x86");
                        }
                        if (Directory.Exists(Folder_Integrate + "\\THEMES") == false)
                        {
                            Directory.CreateDirectory(Folder_Integrate + "\\THEMES");
                        }
                        if (Directory.Exists(Folder_Integrate + "\\UPDATES") == false)
                        {
                            Directory.CreateDirectory(Folder_Integrate + "\\UPDATES");
                        }
                        if (Directory.Exists(Folder_Integrate + "\\UPDATES\\x64") == false)
                        {
                            Directory.CreateDirectory(Folder_Integrate + "\\UPDATES\\x64");
                        }
                        if (Directory.Exists(Folder_Integrate + "\\UPDATES\\x86") == false)
                        {
                            Directory.CreateDirectory(Folder_Integrate + "\\UPDATES\\x86");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern using the ISO element and Folder_ISO.
        /// </summary>
        private void Options_Folders_ISO_Text_Click(object sender, EventArgs e)
        {
            if (Options_Folders_ISO_Check.Checked == false)
            {
                FolderBrowserDialog folderBrowserDialog = null;
                XmlDocument xmlDoc = null;
                XmlNodeList XNL = null;
                folderBrowserDialog = new FolderBrowserDialog();
                folderBrowserDialog.SelectedPath = Directory.GetCurrentDirectory();
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    xmlDoc = new XmlDocument();
                    xmlDoc.Load("WinReducer.xml");
                    XNL = xmlDoc.GetElementsByTagName("ISO");
                    for (int i = 0; i < XNL.Count; i++)
                    {
                        XNL.Item(i).InnerText = "" + folderBrowserDialog.SelectedPath + "";
                        xmlDoc.Save("WinReducer.xml");
                        Folder_ISO = "" + XNL.Item(i).InnerText + "";
                    }
                    if (Directory.Exists(Folder_ISO + ""))
                    {
                        Options_Folders_ISO_Check.Checked = true;
                        Options_Folders_ISO_Check.Enabled = true;
                    }
                }
            }
        }
    }
}
