/*
 * Handles the options window's error panel, the update check and download, language switching,
 * folder selection and the external-tool website links. Each of these reads or writes the XML
 * settings file in the working directory, the current language file, or both. The string flag BGW
 * is "1" while a background job runs, and FormClosing refuses to close the form then. It also
 * refuses while the folders panel shows any unchecked box. The update path runs in order: Update
 * starts bGW_Updates, its completion handler shows the download button, and bGW_Options_Download
 * later reads the Update.xml that check left behind.
 */
using System;
using System.IO;
using System.Net;
using System.Xml;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;

namespace BelraTro
{
    public partial class Form_Options : Form
    {
        /// <summary>
        /// Runs whenever the form is asked to close, including the Close calls in this class.
        /// Closing is refused in two cases. The first is when the folders panel is showing and at
        /// least one of its fifteen folder or external-tool check boxes is unchecked. The second is
        /// when a background job has set BGW to "1". Setting e.Cancel keeps the window open.
        /// </summary>
        private void Form_Options_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The incomplete-settings check applies only while the folders panel is shown;
            // otherwise only the busy flag is checked.
            if (Options_Folders.Visible == true)
            {
                // A box is checked only after its handler has confirmed the chosen path exists, so
                // a single unset folder or tool blocks the close and shows the error panel
                // instead.
                if (Options_Folders_Home_Check.Checked == false || Options_Folders_Languages_Check.Checked == false || Options_Folders_Presets_Check.Checked == false || Options_Folders_Software_Check.Checked == false || Options_Folders_Themes_Check.Checked == false || Options_Folders_Work_Check.Checked == false || Options_Folders_Extract_Check.Checked == false || Options_Folders_Integrate_Check.Checked == false || Options_Folders_ISO_Check.Checked == false || Options_Folders_Mount_Check.Checked == false || Options_ExternalSoft_Zip_Check.Checked == false || Options_ExternalSoft_ImageX_Check.Checked == false || Options_ExternalSoft_oscdimg_Check.Checked == false || Options_ExternalSoft_Setacl_Check.Checked == false || Options_ExternalSoft_Reshacker_Check.Checked == false)
                {
                    // Cancelling before calling Error keeps the window open so the error panel it
                    // shows can be read.
                    e.Cancel = true;
                    Error();
                }
            }
            else if (BGW == "1")
                e.Cancel = true;
        }

        /// <summary>
        /// Shows the error panel over the other panels, swaps the normal logo for the error logo
        /// and fills the message from the language file. When the language file is missing, the
        /// message is left as it was and only the exit button is shown, so the user still has a way
        /// out.
        /// </summary>
        private void Error()
        {
            XmlNodeList foldersNodes = null;
            XmlNodeList themesNodes = null;
            XmlNodeList updateNodes = null;
            int i;
            int x;
            int y;
            XmlDocument languageXml = null;

            // BringToFront puts the panel above its sibling controls so it covers the panel that
            // triggered the error.
            Options_Error.BringToFront();
            Options_Error.Visible = true;
            Options_Logo_Error.Visible = true;
            Options_Logo.Visible = false;

            // Every message lookup below reads the language file; without it no message text can
            // be chosen.
            if (File.Exists(File_Language + "") == true)
            {
                languageXml = new XmlDocument();
                languageXml.Load(File_Language + "");
                // Always true here, because the panel was made visible just above.
                if (Options_Error.Visible == true)
                {
                    // The panel checks run in the order folders, themes, update, so if more than
                    // one panel is visible the later match overwrites the message. Only the
                    // folders case shows the exit button, since the form refuses to close while
                    // folder settings are incomplete.
                    if (Options_Folders.Visible == true)
                    {
                        Options_Exit.Visible = true;
                        foldersNodes = languageXml.GetElementsByTagName("Folders");
                        // Matches elements named Folders whose first attribute is named Error and
                        // uses that attribute's value; if several elements match, the last one
                        // wins.
                        for (i = 0; i < foldersNodes.Count; i++)
                            if (foldersNodes.Item(i).Attributes.Item(0).Name == "Error")
                                Options_Error_Message_Information.Text = "" + foldersNodes.Item(i).Attributes.Item(0).InnerText + "";
                    }
                    if (Options_Themes.Visible == true)
                    {
                        themesNodes = languageXml.GetElementsByTagName("Themes");
                        for (y = 0; y < themesNodes.Count; y++)
                            if (themesNodes.Item(y).Attributes.Item(0).Name == "Error")
                                Options_Error_Message_Information.Text = "" + themesNodes.Item(y).Attributes.Item(0).InnerText + "";
                    }
                    if (Options_Update.Visible == true)
                    {
                        // Same lookup against the Update element, used when the update check or
                        // the release download fails.
                        updateNodes = languageXml.GetElementsByTagName("Update");
                        for (x = 0; x < updateNodes.Count; x++)
                            if (updateNodes.Item(x).Attributes.Item(0).Name == "Error")
                                Options_Error_Message_Information.Text = "" + updateNodes.Item(x).Attributes.Item(0).InnerText + "";
                    }
                }
            }
            else
                Options_Exit.Visible = true;
        }

        /// <summary>
        /// Dismisses the error panel. When the update panel is open the form is also closed, and
        /// that close still passes through FormClosing, where it can be refused.
        /// </summary>
        private void Options_Error_Close_Click(object sender, EventArgs e)
        {
            Options_Error.SendToBack();
            Options_Error.Visible = false;
            if (Options_Update.Visible == true)
                Close();
        }

        /// <summary>
        /// Leaves the program when configuration errors can't be fixed. It appends an error note
        /// and a timestamped session-closed line to the log in the working directory, then ends the
        /// process.
        /// </summary>
        private void Options_Exit_Click(object sender, EventArgs e)
        {
            StreamWriter LogWrite = null;
            // AppendText creates the log file if it doesn't exist and otherwise writes at its end.
            LogWrite = File.AppendText("BelraTro.log");
            LogWrite.WriteLine("ERROR : Some Configuration errors are not solved and prevent to start WinReducer correctly");
            DateTime Time = DateTime.Now;
            // DateTime.Now is turned into text by the default conversion, so the timestamp follows
            // the machine's culture settings.
            LogWrite.WriteLine("***** " + Time + " - SESSION CLOSED *****");
            LogWrite.WriteLine("");
            LogWrite.Flush();
            LogWrite.Close();
            LogWrite.Dispose();
            // Ends the process directly instead of going through Close, so the FormClosing checks
            // that keep the form open don't apply.
            Environment.Exit(0);
        }

        /// <summary>
        /// Starts the update check. BGW is raised first so the form can't be closed while the
        /// download runs.
        /// </summary>
        private void Update()
        {
            BGW = "1";
            // Any old Update.xml is removed so the completion handler's File.Exists test reflects
            // only this check. If the new download fails, no file remains and the error path is
            // taken.
            if (File.Exists(Folder_Apps + "\\Update.xml") == true)
                File.Delete(Folder_Apps + "\\Update.xml");
            // RunWorkerAsync throws if the worker is still busy, so this must not be called again
            // before the previous check has completed.
            bGW_Updates.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on a worker thread and downloads the version file into the software folder.
        /// Failures are caught and kept local. The outcome is signalled only by whether Update.xml
        /// exists afterwards, which bGW_Updates_RunWorkerCompleted tests.
        /// </summary>
        private void bGW_Updates_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            WebClient client = null;
            String errorMessage = null;
            Exception ex = null;

            Error_Code = "0";

            client = new WebClient();
            // DownloadFile blocks this worker thread, not the UI thread, until the file is written
            // or an exception is thrown.
            try { client.DownloadFile("http://www.tool-site.example/uploads/update_81.xml", Folder_Apps + "\\Update.xml"); }
            catch(Exception UpdateError)
            {
                ex = UpdateError;
                errorMessage = "" + ex.Message + "";
            }
        }

        /// <summary>
        /// Runs on the UI thread after the check. It clears BGW so the form can close again, reads
        /// the version in Update.xml and chooses which update labels to show. Update.xml is left on
        /// disk because bGW_Options_Download_DoWork reads it again.
        /// </summary>
        private void bGW_Updates_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            XmlDocument Update_XML = null;
            XmlNode updateNode = null;

            // Cleared first, so the form can still close even if reading the file below throws.
            BGW = "0";

            if (File.Exists(Folder_Apps + "\\Update.xml") == true)
            {
                Update_XML = new XmlDocument();
                // With no resolver, loading fetches no external DTD or entity that the file may
                // reference.
                Update_XML.XmlResolver = null;
                Update_XML.Load(Folder_Apps + "\\Update.xml");
                // A bare name selects the root element only when it is named Update; its first
                // child holds the published version string.
                updateNode = Update_XML.SelectSingleNode("Update");
                // A version that differs from File_Version means a new release, unless it is the
                // literal "none". In that case no label changes, and the searching label stays as
                // it was.
                if (updateNode.ChildNodes[0].InnerText != "" + File_Version + "")
                {
                    if (updateNode.ChildNodes[0].InnerText != "none")
                    {
                        // Appends the version to the label's current text, e.g. "Available" with
                        // version 2.1 becomes "Available  :  2.1".
                        Options_Update_Available.Text = "" + Options_Update_Available.Text + "  :  " + updateNode.ChildNodes[0].InnerText + "";
                        Options_Update_Available.Visible = true;
                        Options_Update_Complete.Visible = false;
                        Options_Update_Download_Progress.Visible = false;
                        Options_Update_Searching.Visible = false;
                        Options_Update_Unavailable.Visible = false;
                        // Showing the download button lets the user go on to
                        // Options_Update_Download_Click.
                        Options_Update_Download.Visible = true;
                    }
                }
                else
                {
                    // An equal version means the installed release is current, so only the
                    // unavailable label stays visible.
                    Options_Update_Available.Visible = false;
                    Options_Update_Complete.Visible = false;
                    Options_Update_Download_Progress.Visible = false;
                    Options_Update_Searching.Visible = false;
                    Options_Update_Unavailable.Visible = true;
                }
            }
            else
            {
                if (File.Exists(Folder_Apps + "\\Update.xml") == true)
                    File.Delete(Folder_Apps + "\\Update.xml");
                // With no version file the download failed, so the update error message is shown
                // and the update text is hidden.
                Error();
                Options_Update_Text.Visible = false;
            }
        }

        /// <summary>
        /// Handles the download button. Lifetime_VIP set to "1" downloads the release in the
        /// background. Any other value opens the download web page in the default browser and
        /// closes the options form.
        /// </summary>
        private void Options_Update_Download_Click(object sender, EventArgs e)
        {
            int i;
            XmlNodeList Update = null;
            XmlDocument LanguageErrorDownloadXml = null;
            Exception ex = null;
            String Error_Text = null;

            // BGW stays "1" while the download worker runs, which keeps FormClosing from closing
            // the window midway.
            BGW = "1";
            Options_Update_Download_Progress.Visible = true;
            Updates_Download_Progress.Visible = true;
            // Lifetime_VIP is a string flag compared with "1"; anything else, including null,
            // takes the browser path.
            if (Lifetime_VIP == "1")
                bGW_Options_Download.RunWorkerAsync();
            else
            {
                try
                {
                    // Process.Start hands the address to the shell, which opens it in the default
                    // browser.
                    Process.Start("http://www.tool-site.example/download.html");
                    // BGW must be cleared before Close, otherwise FormClosing would see "1" and
                    // cancel the close.
                    BGW = "0";
                    Close();
                }
                catch(Exception ErrorOpenUrl)
                {
                    ex = ErrorOpenUrl;
                    Error_Text = "" + ex.Message + "";
                    // If the browser can't be started, the Update element's Error text from the
                    // language file is shown in a message box and the form stays open.
                    LanguageErrorDownloadXml = new XmlDocument();
                    LanguageErrorDownloadXml.Load(File_Language + "");
                    Update = LanguageErrorDownloadXml.GetElementsByTagName("Update");
                    for (i = 0; i < Update.Count; i++)
                        if (Update.Item(i).Attributes.Item(0).Name == "Error")
                            MessageBox.Show("" + Update.Item(i).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Worker for the release download. It needs the Update.xml left by the update check,
        /// reports 50 per cent once it finds that file, downloads the release archive under a name
        /// built from the version, and removes Update.xml afterwards. Error_Code is the only result
        /// the completion handler sees: "0" for success, and "1" for any failure or a missing
        /// Update.xml.
        /// </summary>
        private void bGW_Options_Download_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            XmlNode updateNode = null;
            XmlDocument Update_XML = null;
            Exception ex = null;
            WebClient client = null;
            String errorMessage = null;
            String Release_File = null;

            // Reset at the start so a failure left from an earlier run isn't reported again.
            Error_Code = "0";

            client = new WebClient();

            if (File.Exists(Folder_Apps + "\\Update.xml") == true)
            {
                // ReportProgress raises bGW_Options_Download_ProgressChanged on the UI thread; it
                // throws unless progress reporting is enabled on the worker.
                bGW_Options_Download.ReportProgress(50);
                try
                {
                    Update_XML = new XmlDocument();
                    Update_XML.XmlResolver = null;
                    Update_XML.Load(Folder_Apps + "\\Update.xml");
                    updateNode = Update_XML.SelectSingleNode("Update");

                    // When the version is "none", nothing is downloaded, yet Error_Code stays "0"
                    // and the run counts as a success.
                    if (updateNode.ChildNodes[0].InnerText != "none")
                    {
                        // For version 2.1 the local name is "BelraTro - 2.1.zip". This is a
                        // relative path, so the archive lands in the working directory, not in the
                        // software folder.
                        Release_File = "BelraTro - " + updateNode.ChildNodes[0].InnerText + ".zip";
                        // A version containing characters not allowed in file names, such as a
                        // backslash, is rejected by throwing. Control then goes to the catch
                        // below, which sets Error_Code to "1".
                        if (Release_File.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                            throw new InvalidDataException("Invalid release version in Update.xml");
                        client.DownloadFile("http://www.tool-site.example/uploads/release_81.zip", Release_File);
                    }

                    // Update.xml is removed after use here and in the catch below, so a later
                    // download needs a fresh update check first.
                    if (File.Exists(Folder_Apps + "\\Update.xml") == true)
                        File.Delete(Folder_Apps + "\\Update.xml");
                }
                catch(Exception DownloadError)
                {
                    ex = DownloadError;
                    // The version file is removed on failure too, so a failed download also forces
                    // a fresh check next time.
                    if (File.Exists(Folder_Apps + "\\Update.xml") == true)
                        File.Delete(Folder_Apps + "\\Update.xml");
                    errorMessage = "" + ex.Message + "";
                    Error_Code = "1";
                }
            }
            else
                Error_Code = "1";
        }

        /// <summary>
        /// Sets the progress bar's range to 0 to 100 and its step to 25 each time the worker
        /// reports progress.
        /// </summary>
        private void bGW_Options_Download_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            Updates_Download_Progress.Minimum = 0;
            Updates_Download_Progress.Maximum = 100;
            Updates_Download_Progress.Step = 25;
        }

        /// <summary>
        /// Runs on the UI thread when the download worker ends. On success it shows the completed
        /// label and closes the form. On failure it shows the update error through Error and hides
        /// the download controls, so the download can't be retried from this panel. BGW is cleared
        /// last in both cases.
        /// </summary>
        private void bGW_Options_Download_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Error_Code is written by the worker and read here on the UI thread once the worker
            // has finished.
            if (Error_Code == "0")
            {
                Options_Update_Download_Progress.Visible = false;
                Updates_Download_Progress.Visible = false;
                Options_Update_Download.Visible = false;
                Options_Update_Complete.Visible = true;
                Close();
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
        /// Stores the startup update choice. Each Update element in the settings file gets "true"
        /// when the box is checked and "false" when it isn't. The two ifs exclude each other, so
        /// exactly one runs per change. The file is saved after every element, so with several
        /// Update elements it is written several times.
        /// </summary>
        private void Options_Startup_Check_CheckedChanged(object sender, EventArgs e)
        {
            int i;
            int x;
            XmlDocument disableSettingsXml = null;
            XmlDocument enableSettingsXml = null;
            XmlNodeList disableUpdateNodes = null;
            XmlNodeList enableUpdateNodes = null;

            if (Options_Startup_Check.Checked == true)
            {
                enableSettingsXml = new XmlDocument();
                // The settings file is opened by relative name, so it is looked up in the working
                // directory.
                enableSettingsXml.Load("BelraTro.xml");
                enableUpdateNodes = enableSettingsXml.GetElementsByTagName("Update");
                for (x = 0; x < enableUpdateNodes.Count; x++)
                {
                    enableUpdateNodes.Item(x).InnerText = "true";
                    enableSettingsXml.Save("BelraTro.xml");
                }
            }
            if (Options_Startup_Check.Checked == false)
            {
                disableSettingsXml = new XmlDocument();
                disableSettingsXml.Load("BelraTro.xml");
                disableUpdateNodes = disableSettingsXml.GetElementsByTagName("Update");
                for (i = 0; i < disableUpdateNodes.Count; i++)
                {
                    disableUpdateNodes.Item(i).InnerText = "false";
                    disableSettingsXml.Save("BelraTro.xml");
                }
            }
        }

        /// <summary>
        /// Lets the user switch language, but only when the languages folder exists and the
        /// language box is unchecked. A newly chosen file is copied into the languages folder and
        /// recorded in the settings file. It is then loaded to fill the author and version label,
        /// and the program restarts so every form reads the new texts. Picking the file already in
        /// use shows a message instead, and a missing languages folder shows the error panel.
        /// </summary>
        private void Options_Language_Text_Click(object sender, EventArgs e)
        {
            OpenFileDialog LanguageOpenFileDialog = null;
            int i;
            int x;
            int t;
            int w;
            String errorMessage = null;
            XmlNodeList languageNodes = null;
            XmlNodeList nameNodes = null;
            XmlNodeList versionNodes = null;
            XmlNodeList foldersNodes = null;
            Exception ex = null;
            XmlDocument LanguageTestError = null;
            XmlDocument settingsXml = null;
            XmlDocument LanguageXml = null;

            if (Directory.Exists(Folder_Languages + "") == true)
            {
                if (Options_Language_Check.Checked == false)
                {
                    LanguageOpenFileDialog = new OpenFileDialog();
                    LanguageOpenFileDialog.InitialDirectory = Folder_Languages + "";
                    // The filter has an empty description and the pattern *.xml, so only XML files
                    // are listed.
                    LanguageOpenFileDialog.Filter = "|*.xml";
                    if (LanguageOpenFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // Comparing the full path with File_Language separates a new choice from
                        // the current language file.
                        if (LanguageOpenFileDialog.FileName != File_Language + "")
                        {
                            // Overwrites any file of the same name. Copy failures are caught and
                            // ignored, so the settings are still updated and the program still
                            // restarts.
                            try { File.Copy(LanguageOpenFileDialog.FileName + "", Folder_Languages + "\\" + LanguageOpenFileDialog.SafeFileName + "", true); }
                            catch(Exception CopyError)
                            {
                                ex = CopyError;
                                errorMessage = "" + ex.Message + "";
                            }

                            settingsXml = new XmlDocument();
                            settingsXml.Load("BelraTro.xml");
                            languageNodes = settingsXml.GetElementsByTagName("Language");
                            for (i = 0; i < languageNodes.Count; i++)
                            {
                                // Replace strips every ".xml" in the name, e.g. "French.xml"
                                // becomes "French", and File_Language then becomes the languages
                                // folder plus "\French.xml".
                                languageNodes.Item(i).InnerText = "" + LanguageOpenFileDialog.SafeFileName.Replace(".xml", "") + "";
                                settingsXml.Save("BelraTro.xml");

                                // File_Language is rebuilt from the stored name, so it points into
                                // the languages folder even when the user picked a file elsewhere.
                                File_Language = "" + Folder_Languages + "\\" + languageNodes.Item(i).InnerText + ".xml";
                                Options_Language_Text.Text = "" + languageNodes.Item(i).InnerText + "";
                            }

                            LanguageXml = new XmlDocument();
                            LanguageXml.Load(File_Language + "");
                            nameNodes = LanguageXml.GetElementsByTagName("Name");
                            // The label is built in two passes. With Name "X" and Version "1.2",
                            // the first gives "   by X" and the second wraps it as "     by X
                            // (1.2)". With several Name elements the last wins, and with several
                            // Version elements each one appends another bracketed version.
                            for (x = 0; x < nameNodes.Count; x++)
                                Options_LanguagesInfo_Text.Text = "   by " + nameNodes.Item(x).InnerText + "";
                            versionNodes = LanguageXml.GetElementsByTagName("Version");
                            for (w = 0; w < versionNodes.Count; w++)
                                Options_LanguagesInfo_Text.Text = "  " + Options_LanguagesInfo_Text.Text + " (" + versionNodes.Item(w).InnerText + ")";

                            // Checking the box also means further clicks on the language text do
                            // nothing until the box is unchecked.
                            Options_Language_Check.Enabled = true;
                            Options_Language_Check.Checked = true;

                            // Restart launches a fresh instance, and the exit that follows ends
                            // this one immediately, so the new language is read at startup.
                            Application.Restart();
                            Environment.Exit(0);
                        }
                        else if (File.Exists(File_Language + "") == true)
                        {
                            // The chosen file is the current language file. The second attribute
                            // of the Folders element whose first attribute is Error is shown as an
                            // information message.
                            LanguageTestError = new XmlDocument();
                            LanguageTestError.Load(File_Language + "");
                            foldersNodes = LanguageTestError.GetElementsByTagName("Folders");
                            for (t = 0; t < foldersNodes.Count; t++)
                                if (foldersNodes.Item(t).Attributes.Item(0).Name == "Error")
                                    MessageBox.Show("" + foldersNodes.Item(t).Attributes.Item(1).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                            MessageBox.Show("The \"" + LanguageOpenFileDialog.SafeFileName + "\" language is already in use, you need to choose another language !", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            else
                Error();
        }

        /// <summary>
        /// Picks the home folder, but only while its box is unchecked. It writes the chosen path
        /// into each Configuration element of the settings file and into Folder_Configuration. It
        /// marks the box checked only if that folder exists, which is one of the conditions
        /// FormClosing needs before the form may close. The other folder handlers below follow the
        /// same steps, each with its own element and field.
        /// </summary>
        private void Options_Folders_Home_Text_Click(object sender, EventArgs e)
        {
            int i;
            XmlNodeList Configuration = null;
            XmlDocument ConfigurationXML = null;
            FolderBrowserDialog HomeFolder = null;

            if (Options_Folders_Home_Check.Checked == false)
            {
                HomeFolder = new FolderBrowserDialog();
                // The dialog opens at the working directory, not at the folder's current setting.
                HomeFolder.SelectedPath = Directory.GetCurrentDirectory();
                if (HomeFolder.ShowDialog() == DialogResult.OK)
                {
                    ConfigurationXML = new XmlDocument();
                    ConfigurationXML.Load("BelraTro.xml");
                    Configuration = ConfigurationXML.GetElementsByTagName("Configuration");
                    for (i = 0; i < Configuration.Count; i++)
                    {
                        Configuration.Item(i).InnerText = "" + HomeFolder.SelectedPath + "";
                        ConfigurationXML.Save("BelraTro.xml");
                        Folder_Configuration = "" + Configuration.Item(i).InnerText + "";
                    }
                    // When the folder doesn't exist, the path is still saved but the box stays
                    // unchecked, so the form still refuses to close.
                    if (Directory.Exists(Folder_Configuration + "") == true)
                    {
                        Options_Folders_Home_Check.Checked = true;
                        Options_Folders_Home_Check.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same steps for the languages folder. GetElementsByTagName matches names exactly, so the
        /// Languages element is changed while the Language element holding the chosen language name
        /// is not.
        /// </summary>
        private void Options_Folders_Languages_Text_Click(object sender, EventArgs e)
        {
            int i;
            XmlNodeList Languages = null;
            XmlDocument LanguagesXML = null;
            FolderBrowserDialog LanguagesFolder = null;

            if (Options_Folders_Languages_Check.Checked == false)
            {
                LanguagesFolder = new FolderBrowserDialog();
                LanguagesFolder.SelectedPath = Directory.GetCurrentDirectory();
                if (LanguagesFolder.ShowDialog() == DialogResult.OK)
                {
                    LanguagesXML = new XmlDocument();
                    LanguagesXML.Load("BelraTro.xml");
                    Languages = LanguagesXML.GetElementsByTagName("Languages");
                    for (i = 0; i < Languages.Count; i++)
                    {
                        Languages.Item(i).InnerText = "" + LanguagesFolder.SelectedPath + "";
                        LanguagesXML.Save("BelraTro.xml");
                        Folder_Languages = "" + Languages.Item(i).InnerText + "";
                    }
                    if (Directory.Exists(Folder_Languages + "") == true)
                    {
                        Options_Folders_Languages_Check.Checked = true;
                        Options_Folders_Languages_Check.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same steps for the presets folder, stored in the Presets element and Folder_Presets.
        /// </summary>
        private void Options_Folders_Presets_Text_Click(object sender, EventArgs e)
        {
            int i;
            XmlNodeList Presets = null;
            XmlDocument PresetsXML = null;
            FolderBrowserDialog PresetsFolder  = null;

            if (Options_Folders_Presets_Check.Checked == false)
            {
                PresetsFolder = new FolderBrowserDialog();
                PresetsFolder.SelectedPath = Directory.GetCurrentDirectory();
                if (PresetsFolder.ShowDialog() == DialogResult.OK)
                {
                    PresetsXML = new XmlDocument();
                    PresetsXML.Load("BelraTro.xml");
                    Presets = PresetsXML.GetElementsByTagName("Presets");
                    for (i = 0; i < Presets.Count; i++)
                    {
                        Presets.Item(i).InnerText = "" + PresetsFolder.SelectedPath + "";
                        PresetsXML.Save("BelraTro.xml");
                        Folder_Presets = "" + Presets.Item(i).InnerText + "";
                    }
                    if (Directory.Exists(Folder_Presets + "") == true)
                    {
                        Options_Folders_Presets_Check.Checked = true;
                        Options_Folders_Presets_Check.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same steps for the software folder, stored in Folder_Apps. That folder also receives
        /// Update.xml during update checks, so changing it moves where the update code looks.
        /// </summary>
        private void Options_Folders_Software_Text_Click(object sender, EventArgs e)
        {
            int i;
            XmlNodeList Software = null;
            XmlDocument SoftwareXML = null;
            FolderBrowserDialog SoftwareFolder = null;

            if (Options_Folders_Software_Check.Checked == false)
            {
                SoftwareFolder = new FolderBrowserDialog();
                SoftwareFolder.SelectedPath = Directory.GetCurrentDirectory();
                if (SoftwareFolder.ShowDialog() == DialogResult.OK)
                {
                    SoftwareXML = new XmlDocument();
                    SoftwareXML.Load("BelraTro.xml");
                    Software = SoftwareXML.GetElementsByTagName("Software");
                    for (i = 0; i < Software.Count; i++)
                    {
                        Software.Item(i).InnerText = "" + SoftwareFolder.SelectedPath + "";
                        SoftwareXML.Save("BelraTro.xml");
                        Folder_Apps = "" + Software.Item(i).InnerText + "";
                    }
                    if (Directory.Exists(Folder_Apps + "") == true)
                    {
                        Options_Folders_Software_Check.Checked = true;
                        Options_Folders_Software_Check.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same steps for the themes folder, stored in the Themes element and Folder_Themes.
        /// </summary>
        private void Options_Folders_Themes_Text_Click(object sender, EventArgs e)
        {
            int i;
            XmlNodeList Themes = null;
            XmlDocument ThemesXML = null;
            FolderBrowserDialog ThemesFolder = null;

            if (Options_Folders_Themes_Check.Checked == false)
            {
                ThemesFolder = new FolderBrowserDialog();
                ThemesFolder.SelectedPath = Directory.GetCurrentDirectory();
                if (ThemesFolder.ShowDialog() == DialogResult.OK)
                {
                    ThemesXML = new XmlDocument();
                    ThemesXML.Load("BelraTro.xml");
                    Themes = ThemesXML.GetElementsByTagName("Themes");
                    for (i = 0; i < Themes.Count; i++)
                    {
                        Themes.Item(i).InnerText = "" + ThemesFolder.SelectedPath + "";
                        ThemesXML.Save("BelraTro.xml");
                        Folder_Themes = "" + Themes.Item(i).InnerText + "";
                    }
                    if (Directory.Exists(Folder_Themes + "") == true)
                    {
                        Options_Folders_Themes_Check.Checked = true;
                        Options_Folders_Themes_Check.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same steps for the work folder, stored in the Work element and Folder_Work.
        /// </summary>
        private void Options_Folders_Work_Text_Click(object sender, EventArgs e)
        {
            int i;
            XmlNodeList Work = null;
            XmlDocument WorkXML = null;
            FolderBrowserDialog WorkFolder = null;

            if (Options_Folders_Work_Check.Checked == false)
            {
                WorkFolder = new FolderBrowserDialog();
                WorkFolder.SelectedPath = Directory.GetCurrentDirectory();
                if (WorkFolder.ShowDialog() == DialogResult.OK)
                {
                    WorkXML = new XmlDocument();
                    WorkXML.Load("BelraTro.xml");
                    Work = WorkXML.GetElementsByTagName("Work");
                    for (i = 0; i < Work.Count; i++)
                    {
                        Work.Item(i).InnerText = "" + WorkFolder.SelectedPath + "";
                        WorkXML.Save("BelraTro.xml");
                        Folder_Work = "" + Work.Item(i).InnerText + "";
                    }
                    if (Directory.Exists(Folder_Work + "") == true)
                    {
                        Options_Folders_Work_Check.Checked = true;
                        Options_Folders_Work_Check.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same steps for the extraction folder; note that the settings element is named
        /// Extraction, while the field is Folder_Extract.
        /// </summary>
        private void Options_Folders_Extract_Text_Click(object sender, EventArgs e)
        {
            int i;
            XmlNodeList Extract = null;
            XmlDocument ExtractXML = null;
            FolderBrowserDialog ExtractFolder = null;

            if (Options_Folders_Extract_Check.Checked == false)
            {
                ExtractFolder = new FolderBrowserDialog();
                ExtractFolder.SelectedPath = Directory.GetCurrentDirectory();
                if (ExtractFolder.ShowDialog() == DialogResult.OK)
                {
                    ExtractXML = new XmlDocument();
                    ExtractXML.Load("BelraTro.xml");
                    Extract = ExtractXML.GetElementsByTagName("Extraction");
                    for (i = 0; i < Extract.Count; i++)
                    {
                        Extract.Item(i).InnerText = "" + ExtractFolder.SelectedPath + "";
                        ExtractXML.Save("BelraTro.xml");
                        Folder_Extract = "" + Extract.Item(i).InnerText + "";
                    }
                    if (Directory.Exists(Folder_Extract + "") == true)
                    {
                        Options_Folders_Extract_Check.Checked = true;
                        Options_Folders_Extract_Check.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same steps for the integration folder, followed by building its subfolder tree once the
        /// root is confirmed.
        /// </summary>
        private void Options_Folders_Integrate_Text_Click(object sender, EventArgs e)
        {
            int i;
            XmlNodeList Integrate = null;
            XmlDocument IntegrateXML = null;
            FolderBrowserDialog IntegrateFolder = null;

            if (Options_Folders_Integrate_Check.Checked == false)
            {
                IntegrateFolder = new FolderBrowserDialog();
                IntegrateFolder.SelectedPath = Directory.GetCurrentDirectory();
                if (IntegrateFolder.ShowDialog() == DialogResult.OK)
                {
                    IntegrateXML = new XmlDocument();
                    IntegrateXML.Load("BelraTro.xml");
                    Integrate = IntegrateXML.GetElementsByTagName("Integrate");
                    for (i = 0; i < Integrate.Count; i++)
                    {
                        Integrate.Item(i).InnerText = "" + IntegrateFolder.SelectedPath + "";
                        IntegrateXML.Save("BelraTro.xml");
                        Folder_Integrate = "" + Integrate.Item(i).InnerText + "";
                    }
                    if (Directory.Exists(Folder_Integrate + "") == true)
                    {
                        Options_Folders_Integrate_Check.Checked = true;
                        Options_Folders_Integrate_Check.Enabled = true;
                        // Creates DRIVERS, SOFTWARE and UPDATES, each with x64 and x86 folders,
                        // plus THEMES. Folders that already exist are left as they are, so picking
                        // an already prepared folder changes nothing on disk.
                        if (Directory.Exists(Folder_Integrate + "") == false)
                            Directory.CreateDirectory(Folder_Integrate + "");
                        if (Directory.Exists(Folder_Integrate + "\\DRIVERS") == false)
                            Directory.CreateDirectory(Folder_Integrate + "\\DRIVERS");
                        if (Directory.Exists(Folder_Integrate + "\\DRIVERS\\x64") == false)
                            Directory.CreateDirectory(Folder_Integrate + "\\DRIVERS\\x64");
                        if (Directory.Exists(Folder_Integrate + "\\DRIVERS\\x86") == false)
                            Directory.CreateDirectory(Folder_Integrate + "\\DRIVERS\\x86");
                        if (Directory.Exists(Folder_Integrate + "\\SOFTWARE") == false)
                            Directory.CreateDirectory(Folder_Integrate + "\\SOFTWARE");
                        if (Directory.Exists(Folder_Integrate + "\\SOFTWARE\\x64") == false)
                            Directory.CreateDirectory(Folder_Integrate + "\\SOFTWARE\\x64");
                        if (Directory.Exists(Folder_Integrate + "\\SOFTWARE\\x86") == false)
                            Directory.CreateDirectory(Folder_Integrate + "\\SOFTWARE\\x86");
                        if (Directory.Exists(Folder_Integrate + "\\THEMES") == false)
                            Directory.CreateDirectory(Folder_Integrate + "\\THEMES");
                        if (Directory.Exists(Folder_Integrate + "\\UPDATES") == false)
                            Directory.CreateDirectory(Folder_Integrate + "\\UPDATES");
                        if (Directory.Exists(Folder_Integrate + "\\UPDATES\\x64") == false)
                            Directory.CreateDirectory(Folder_Integrate + "\\UPDATES\\x64");
                        if (Directory.Exists(Folder_Integrate + "\\UPDATES\\x86") == false)
                            Directory.CreateDirectory(Folder_Integrate + "\\UPDATES\\x86");
                    }
                }
            }
        }

        /// <summary>
        /// Same steps for the ISO folder, stored in the ISO element and Folder_ISO.
        /// </summary>
        private void Options_Folders_ISO_Text_Click(object sender, EventArgs e)
        {
            int i;
            XmlNodeList ISO = null;
            XmlDocument ISOXML = null;
            FolderBrowserDialog ISOFolder = null;

            if (Options_Folders_ISO_Check.Checked == false)
            {
                ISOFolder = new FolderBrowserDialog();
                ISOFolder.SelectedPath = Directory.GetCurrentDirectory();
                if (ISOFolder.ShowDialog() == DialogResult.OK)
                {
                    ISOXML = new XmlDocument();
                    ISOXML.Load("BelraTro.xml");
                    ISO = ISOXML.GetElementsByTagName("ISO");
                    for (i = 0; i < ISO.Count; i++)
                    {
                        ISO.Item(i).InnerText = "" + ISOFolder.SelectedPath + "";
                        ISOXML.Save("BelraTro.xml");
                        Folder_ISO = "" + ISO.Item(i).InnerText + "";
                    }
                    if (Directory.Exists(Folder_ISO + "") == true)
                    {
                        Options_Folders_ISO_Check.Checked = true;
                        Options_Folders_ISO_Check.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the archiver's web page in the default browser. If the shell can't start it, the
        /// Error attribute of the Update element in the language file is shown, the same text the
        /// update panel uses. The other tool links below handle failure the same way.
        /// </summary>
        private void Options_ExternalSoft_Zip_Website_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Exception error = null; string errorMessage = null; XmlDocument languageXml = null; XmlNodeList updateNodes = null;
            try
            {
                Process.Start("http://www.7-zip.org/");
            }
            catch (Exception ex)
            {
                error = ex; errorMessage = "" + error.Message + "";

                // The language file is read only when an error occurs; the first attribute of each
                // Update element is checked for the name Error.
                languageXml = new XmlDocument(); languageXml.Load("" + File_Language + ""); updateNodes = languageXml.GetElementsByTagName("Update");
                for (int i = 0; i < updateNodes.Count; i++)
                {
                    if (updateNodes.Item(i).Attributes.Item(0).Name == "Error")
                    {
                        MessageBox.Show("" + updateNodes.Item(i).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Link for the ImageX tool; the oscdimg link below opens the same page.
        /// </summary>
        private void Options_ExternalSoft_ImageX_Website_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Exception error = null; string errorMessage = null; XmlDocument languageXml = null; XmlNodeList updateNodes = null;
            try
            {
                Process.Start("http://www.msfn.org/board/topic/156869-get-waik-tools-wo-downloading-the-huge-isos/");
            }
            catch (Exception ex)
            {
                error = ex; errorMessage = "" + error.Message + "";

                languageXml = new XmlDocument(); languageXml.Load("" + File_Language + ""); updateNodes = languageXml.GetElementsByTagName("Update");
                for (int i = 0; i < updateNodes.Count; i++)
                {
                    if (updateNodes.Item(i).Attributes.Item(0).Name == "Error")
                    {
                        MessageBox.Show("" + updateNodes.Item(i).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Link for oscdimg, opening the same page as the ImageX link.
        /// </summary>
        private void Options_ExternalSoft_oscdimg_Website_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Exception error = null; string errorMessage = null; XmlDocument languageXml = null; XmlNodeList updateNodes = null;
            try
            {
                Process.Start("http://www.msfn.org/board/topic/156869-get-waik-tools-wo-downloading-the-huge-isos/");
            }
            catch (Exception ex)
            {
                error = ex; errorMessage = "" + error.Message + "";

                languageXml = new XmlDocument(); languageXml.Load("" + File_Language + ""); updateNodes = languageXml.GetElementsByTagName("Update");
                for (int i = 0; i < updateNodes.Count; i++)
                {
                    if (updateNodes.Item(i).Attributes.Item(0).Name == "Error")
                    {
                        MessageBox.Show("" + updateNodes.Item(i).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Link for the Setacl tool's download page, with the same error handling.
        /// </summary>
        private void Options_ExternalSoft_Setacl_Website_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Exception error = null; string errorMessage = null; XmlDocument languageXml = null; XmlNodeList updateNodes = null;
            try
            {
                Process.Start("http://helgeklein.com/download/");
            }
            catch (Exception ex)
            {
                error = ex; errorMessage = "" + error.Message + "";

                languageXml = new XmlDocument(); languageXml.Load("" + File_Language + ""); updateNodes = languageXml.GetElementsByTagName("Update");
                for (int i = 0; i < updateNodes.Count; i++)
                {
                    if (updateNodes.Item(i).Attributes.Item(0).Name == "Error")
                    {
                        MessageBox.Show("" + updateNodes.Item(i).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Link for the Reshacker tool's page, with the same error handling.
        /// </summary>
        private void Options_ExternalSoft_Reshacker_Website_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Exception error = null; string errorMessage = null; XmlDocument languageXml = null; XmlNodeList updateNodes = null;
            try
            {
                Process.Start("http://www.angusj.com/resourcehacker/");
            }
            catch (Exception ex)
            {
                error = ex; errorMessage = "" + error.Message + "";

                languageXml = new XmlDocument(); languageXml.Load("" + File_Language + ""); updateNodes = languageXml.GetElementsByTagName("Update");
                for (int i = 0; i < updateNodes.Count; i++)
                {
                    if (updateNodes.Item(i).Attributes.Item(0).Name == "Error")
                    {
                        MessageBox.Show("" + updateNodes.Item(i).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
    }
}
