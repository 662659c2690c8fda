/*
 * Lets the user choose a Windows install source, either an already-extracted folder or an ISO
 * file, and calls ISO_Edition once a folder holding sources\install.wim is ready.
 * Mount_Detect.Text picks the flow. "Folder" asks for a folder and checks it on the spot. "ISO"
 * works in a fixed subfolder under Mount_Extract.Text and asks a Yes/No/Cancel question; on Yes it
 * extracts the chosen ISO with 7z.exe on the bGW_ExtractISO background worker. Open_File and
 * Open_Open_Click run almost the same flow, but Open_File closes the form on most failures and the
 * click handler leaves it open. Before extracting, DoWork unloads leftover registry hives and
 * unmounts the TEMP_Windows and TEMP_Boot images; RunWorkerCompleted then re-checks the folder.
 * All user text comes from OpenFolderISO elements in the language XML, matched by the name of
 * their first attribute.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;

namespace BelraTro
{
    public partial class Form_Open : Form
    {
        /// <summary>
        /// Reloads the language file on every call; XmlDocument.Load throws if File_Language is
        /// missing or malformed, and nothing here catches that. The Folder and ISO blocks are
        /// separate ifs, so when Mount_Detect.Text is neither value only the TopMost toggle at the
        /// end runs.
        /// </summary>
        private void Open_File()
        {
            XmlDocument languageXml = null;
            XmlNodeList openFolderIsoNodes = null;

            languageXml = new XmlDocument();
            languageXml.Load("" + File_Language + "");

            if (Mount_Detect.Text == "Folder")
            {
                FolderBrowserDialog extractFolderDialog = new FolderBrowserDialog();
                // The dialog starts in the same fixed subfolder name that the ISO flow appends to
                // Mount_Extract.Text.
                extractFolderDialog.SelectedPath = "" + Folder_Extract + "\\ExtractedByWinReducer";
                if (extractFolderDialog.ShowDialog() == DialogResult.OK)
                {
                    // Folder_Extract is a shared field and is overwritten only on OK; the file
                    // checks below, DoWork and RunWorkerCompleted all read it.
                    Folder_Extract = "" + extractFolderDialog.SelectedPath + "";
                    // A folder is accepted only when sources\install.wim exists under it;
                    // install.esd is looked for only to pick a different message.
                    if (File.Exists("" + Folder_Extract + "\\sources\\install.wim"))
                    {
                        // The AND keeps just the ReadOnly bit. For example, ReadOnly|Archive &
                        // ReadOnly equals ReadOnly, so the file is rejected; Archive alone gives 0
                        // and is accepted.
                        if ((File.GetAttributes("" + Folder_Extract + "\\sources\\install.wim") & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                        {
                            // Each message lookup scans every OpenFolderISO element and compares
                            // its first attribute's name. If no element matches, no message
                            // appears but the form still closes; if several match, one box is
                            // shown per match. The text here is the second attribute of the
                            // Error01 element.
                            openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
                            for (Int32 u = 0; u < openFolderIsoNodes.Count; u++)
                            {
                                if (openFolderIsoNodes.Item(u).Attributes.Item(0).Name == "Error01")
                                {
                                    MessageBox.Show("" + openFolderIsoNodes.Item(u).Attributes.Item(1).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            // A read-only install.wim ends this form.
                            this.Close();
                        }
                        else
                        {
                            // The open button is hidden before ISO_Edition runs. Opacity is set to
                            // 1 afterwards so the form is fully visible whatever opacity it had
                            // before.
                            Open_Open.Visible = false;
                            ISO_Edition();
                            this.Show();
                            this.Opacity = 1;
                        }
                    }
                    else
                    {
                        // Without install.wim, an install.esd gets the Error07 text and any other
                        // content gets the Error01 text; both paths close the form.
                        if (File.Exists("" + Folder_Extract + "\\sources\\install.esd"))
                        {
                            openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
                            for (Int32 u = 0; u < openFolderIsoNodes.Count; u++)
                            {
                                if (openFolderIsoNodes.Item(u).Attributes.Item(0).Name == "Error07")
                                {
                                    MessageBox.Show("" + openFolderIsoNodes.Item(u).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            this.Close();
                        }
                        else
                        {
                            openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
                            for (Int32 u = 0; u < openFolderIsoNodes.Count; u++)
                            {
                                if (openFolderIsoNodes.Item(u).Attributes.Item(0).Name == "Error01")
                                {
                                    MessageBox.Show("" + openFolderIsoNodes.Item(u).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            this.Close();
                        }
                    }
                }
                else
                {
                    // Cancelling the folder dialog closes the form.
                    this.Close();
                }
            }

            if (Mount_Detect.Text == "ISO")
            {
                DialogResult Response;
                Int32 Files_Count = 0;

                ExtractISO_Check.Checked = false;
                // The work folder is always the fixed subfolder under Mount_Extract.Text,
                // replacing whatever Folder_Extract held.
                Folder_Extract = "" + Mount_Extract.Text + "\\ExtractedByWinReducer";

                // An existing folder has its files counted recursively so that a populated folder
                // can be emptied before a new extraction. A missing folder is created instead,
                // leaving Files_Count at 0. Both branches check ExtractISO_Check, so the prompt
                // block below runs on either path.
                if (Directory.Exists("" + Folder_Extract + ""))
                {
                    ExtractISO_Check.Checked = true;
                    Files_Count = Directory.GetFiles("" + Folder_Extract + "", "*.*", SearchOption.AllDirectories).Length;
                }
                else
                {
                    // Folder_Create swallows exceptions, so a failed create is not reported at
                    // this point.
                    Folder_Create("" + Folder_Extract + "");

                    ExtractISO_Check.Checked = true;
                }

                if (ExtractISO_Check.Checked == true)
                {
                    openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
                    for (Int32 u = 0; u < openFolderIsoNodes.Count; u++)
                    {
                        if (openFolderIsoNodes.Item(u).Attributes.Item(0).Name == "Error01")
                        {
                            // The Yes/No/Cancel prompt text is the third attribute of the Error01
                            // element.
                            Response = MessageBox.Show("" + openFolderIsoNodes.Item(u).Attributes.Item(2).InnerText + "", "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);
                            // Yes means: choose an ISO, empty the work folder if needed and
                            // extract in the background.
                            if (Response == DialogResult.Yes)
                            {
                                OpenFileDialog Dialog = new OpenFileDialog();
                                Dialog.InitialDirectory = "" + Folder_ISO + "";
                                Dialog.Filter = "ISO|*.iso";
                                if (Dialog.ShowDialog() == DialogResult.OK)
                                {
                                    ISO_Name = "" + Dialog.FileName + "";

                                    // The folder is wiped only when it holds more than one file. A
                                    // freshly created folder has 0 files and a folder with a
                                    // single file has 1; both are reused as they are.
                                    if (Files_Count > 1)
                                    {
                                        // Deleting and then recreating leaves an empty work
                                        // folder; both helpers swallow errors, so a locked file
                                        // can leave old content behind.
                                        Folder_Delete("" + Folder_Extract + "");
                                        Folder_Create("" + Folder_Extract + "");
                                    }
                                    Open_Open.Visible = false;
                                    Updates_Download_Progress.Visible = true;

                                    openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
                                    for (Int32 w = 0; w < openFolderIsoNodes.Count; w++)
                                    {
                                        if (openFolderIsoNodes.Item(w).Attributes.Item(0).Name == "Wait")
                                        {
                                            // The label shows the Wait element's text with " ..."
                                            // appended.
                                            ExtractISO_Text.Text = "" + openFolderIsoNodes.Item(w).Attributes.Item(0).InnerText + " ...";
                                        }
                                    }

                                    ExtractISO_Text.Visible = true;
                                    // The form is shown before the worker starts, so the progress
                                    // bar and wait text are visible while 7z runs.
                                    this.Show();
                                    this.Opacity = 1;

                                    // RunWorkerAsync returns at once, and DoWork reads ISO_Name
                                    // and Folder_Extract as set above. BackgroundWorker throws
                                    // InvalidOperationException if an extraction is already
                                    // running.
                                    bGW_ExtractISO.RunWorkerAsync();
                                }
                                else
                                {
                                    // Cancelling the ISO picker closes the form.
                                    this.Close();
                                }
                            }
                            else if (Response == DialogResult.No)
                            {
                                // No means: reuse whatever is already in the work folder. If
                                // install.wim is present, the flag is cleared and the edition step
                                // runs.
                                if (File.Exists("" + Folder_Extract + "\\sources\\install.wim"))
                                {
                                    Open_Open.Visible = false;
                                    ExtractISO_Check.Checked = false;
                                    this.Hide();
                                    ISO_Edition();
                                    this.Show();
                                    this.Opacity = 1;
                                }
                                else
                                {
                                    // An install.esd gets the Error07 text; a folder with neither
                                    // file gets the Error08 text. Both paths close the form.
                                    if (File.Exists("" + Folder_Extract + "\\sources\\install.esd"))
                                    {
                                        openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
                                        for (Int32 w = 0; w < openFolderIsoNodes.Count; w++)
                                        {
                                            if (openFolderIsoNodes.Item(w).Attributes.Item(0).Name == "Error07")
                                            {
                                                MessageBox.Show("" + openFolderIsoNodes.Item(w).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                        }
                                        this.Close();
                                    }
                                    else
                                    {
                                        openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
                                        for (Int32 w = 0; w < openFolderIsoNodes.Count; w++)
                                        {
                                            if (openFolderIsoNodes.Item(w).Attributes.Item(0).Name == "Error08")
                                            {
                                                MessageBox.Show("" + openFolderIsoNodes.Item(w).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                        }
                                        this.Close();
                                    }
                                }
                            }
                            else if (Response == DialogResult.Cancel)
                            {
                                // Cancel hides the progress bar and closes the form.
                                Updates_Download_Progress.Visible = false;
                                this.Close();
                            }
                        }
                    }
                }
            }
            // Setting TopMost to true and then false brings the form to the front without leaving
            // it pinned above other windows.
            this.TopMost = true;
            this.TopMost = false;
        }

        /// <summary>
        /// Button version of Open_File. The folder dialog starts at Folder_Extract itself rather
        /// than the fixed subfolder. Failure paths show their message but keep the form open, no
        /// Opacity is set, and cancelling a dialog simply returns.
        /// </summary>
        private void Open_Open_Click(object sender, EventArgs e)
        {
            // Starts as DialogResult.None, so none of the three result checks below match until
            // the prompt assigns a value.
            DialogResult Response = new DialogResult();
            XmlDocument languageXml = null;
            XmlNodeList openFolderIsoNodes = null;

            languageXml = new XmlDocument();
            languageXml.Load("" + File_Language + "");

            if (Mount_Detect.Text == "Folder")
            {
                FolderBrowserDialog extractFolderDialog = new FolderBrowserDialog();
                extractFolderDialog.SelectedPath = "" + Folder_Extract + "";
                if (extractFolderDialog.ShowDialog() == DialogResult.OK)
                {
                    Folder_Extract = "" + extractFolderDialog.SelectedPath + "";
                    if (File.Exists("" + Folder_Extract + "\\sources\\install.wim"))
                    {
                        // A read-only install.wim shows the Error01 text from the second attribute
                        // and leaves the form as it is.
                        if ((File.GetAttributes("" + Folder_Extract + "\\sources\\install.wim") & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                        {
                            openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
                            for (Int32 u = 0; u < openFolderIsoNodes.Count; u++)
                            {
                                if (openFolderIsoNodes.Item(u).Attributes.Item(0).Name == "Error01")
                                {
                                    MessageBox.Show("" + openFolderIsoNodes.Item(u).Attributes.Item(1).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }

                        }
                        else
                        {
                            Open_Open.Visible = false;
                            // The form is hidden while ISO_Edition runs and shown again
                            // afterwards.
                            this.Hide();
                            ISO_Edition();
                            this.Show();
                        }
                    }
                    else
                    {
                        if (File.Exists("" + Folder_Extract + "\\sources\\install.esd"))
                        {
                            openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
                            for (Int32 u = 0; u < openFolderIsoNodes.Count; u++)
                            {
                                if (openFolderIsoNodes.Item(u).Attributes.Item(0).Name == "Error07")
                                {
                                    MessageBox.Show("" + openFolderIsoNodes.Item(u).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                        else
                        {
                            openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
                            for (Int32 u = 0; u < openFolderIsoNodes.Count; u++)
                            {
                                if (openFolderIsoNodes.Item(u).Attributes.Item(0).Name == "Error01")
                                {
                                    MessageBox.Show("" + openFolderIsoNodes.Item(u).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                    }
                }
            }

            if (Mount_Detect.Text == "ISO")
            {
                Int32 Files_Count = 0;

                ExtractISO_Check.Checked = false;
                // The same fixed work subfolder is used as in Open_File, under Mount_Extract.Text.
                Folder_Extract = "" + Mount_Extract.Text + "\\ExtractedByWinReducer";

                if (Directory.Exists("" + Folder_Extract + ""))
                {
                    ExtractISO_Check.Checked = true;
                    // Files_Count decides below whether the folder is wiped before extracting; it
                    // stays 0 when the folder was just created.
                    Files_Count = Directory.GetFiles("" + Folder_Extract + "", "*.*", SearchOption.AllDirectories).Length;
                }
                else
                {
                    Folder_Create("" + Folder_Extract + "");

                    ExtractISO_Check.Checked = true;
                }

                if (ExtractISO_Check.Checked == true)
                {
                    MessageBox.Show("0");
                    openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
                    for (Int32 u = 0; u < openFolderIsoNodes.Count; u++)
                    {
                        if (openFolderIsoNodes.Item(u).Attributes.Item(0).Name == "Error01")
                        {
                            Response = MessageBox.Show("" + openFolderIsoNodes.Item(u).Attributes.Item(2).InnerText + "", "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Error);

                            if (Response == DialogResult.Yes)
                            {
                                OpenFileDialog Dialog = new OpenFileDialog();
                                Dialog.InitialDirectory = "" + Folder_ISO + "";
                                Dialog.Filter = "ISO|*.iso";
                                // If the ISO picker is cancelled nothing changes: the button stays
                                // visible and no extraction starts.
                                if (Dialog.ShowDialog() == DialogResult.OK)
                                {
                                    ISO_Name = "" + Dialog.FileName + "";

                                    // More than one existing file triggers the wipe; 0 or 1 file
                                    // leaves the folder as it is.
                                    if (Files_Count > 1)
                                    {
                                        Folder_Delete("" + Folder_Extract + "");
                                        Folder_Create("" + Folder_Extract + "");
                                    }
                                    Open_Open.Visible = false;
                                    Updates_Download_Progress.Visible = true;

                                    openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
                                    for (Int32 w = 0; w < openFolderIsoNodes.Count; w++)
                                    {
                                        if (openFolderIsoNodes.Item(w).Attributes.Item(0).Name == "Wait")
                                        {
                                            ExtractISO_Text.Text = "" + openFolderIsoNodes.Item(w).Attributes.Item(0).InnerText + " ...";
                                        }
                                    }

                                    ExtractISO_Text.Visible = true;
                                    // The form is not re-shown here because this handler runs from
                                    // a click on a form that is already visible.
                                    bGW_ExtractISO.RunWorkerAsync();
                                }
                            }
                            // Response holds a single value, so at most one of the Yes, No and
                            // Cancel blocks runs.
                            if (Response == DialogResult.No)
                            {
                                MessageBox.Show("1");
                                // Reusing a folder that already has install.wim leads straight to
                                // the edition step.
                                if (File.Exists("" + Folder_Extract + "\\sources\\install.wim"))
                                {
                                    MessageBox.Show("2");
                                    Open_Open.Visible = false;
                                    ExtractISO_Check.Checked = false;
                                    this.Hide();
                                    ISO_Edition();
                                    this.Show();
                                }
                                else
                                {
                                    // An install.esd gets the Error07 text, and the form stays
                                    // open.
                                    if (File.Exists("" + Folder_Extract + "\\sources\\install.esd"))
                                    {
                                        MessageBox.Show("3");
                                        openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
                                        for (Int32 w = 0; w < openFolderIsoNodes.Count; w++)
                                        {
                                            if (openFolderIsoNodes.Item(w).Attributes.Item(0).Name == "Error07")
                                            {
                                                MessageBox.Show("" + openFolderIsoNodes.Item(w).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (File.Exists("" + Folder_Extract + "\\sources\\install.wim") == false)
                                        {
                                            MessageBox.Show("4");
                                            openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
                                            for (Int32 w = 0; w < openFolderIsoNodes.Count; w++)
                                            {
                                                if (openFolderIsoNodes.Item(w).Attributes.Item(0).Name == "Error01")
                                                {
                                                    MessageBox.Show("" + openFolderIsoNodes.Item(w).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Cancel restores the open button and hides the progress bar, so the
                            // user can try again.
                            if (Response == DialogResult.Cancel)
                            {
                                Open_Open.Visible = true;
                                Updates_Download_Progress.Visible = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on a worker thread and touches no controls. It reports progress through
        /// ReportProgress, and BGW holds "1" while it runs. If an exception escapes, the reset of
        /// BGW to "0" at the end is skipped and the exception is passed to RunWorkerCompleted in
        /// e.Error.
        /// </summary>
        private void bGW_ExtractISO_DoWork(object sender, DoWorkEventArgs e)
        {
            Process cmdProcess = null;

            BGW = "1";

            // One Process object serves every cmd.exe step: Arguments is changed and Start is
            // called again. WaitForExit makes each step finish before the next one begins.
            cmdProcess = new Process();
            cmdProcess.StartInfo.FileName = "cmd.exe";
            cmdProcess.StartInfo.UseShellExecute = false;
            cmdProcess.StartInfo.CreateNoWindow = true;

            // Cleanup runs only if a TEMP_Windows or TEMP_Boot folder is left under Folder_Mount;
            // otherwise extraction starts directly.
            if (Directory.Exists("" + Folder_Mount + "\\TEMP_Windows") || Directory.Exists("" + Folder_Mount + "\\TEMP_Boot"))
            {
                // Any running regedit.exe is ended before the hives are unloaded.
                cmdProcess.StartInfo.Arguments = "/C TASKKILL /F /IM regedit.exe";
                cmdProcess.Start();
                cmdProcess.WaitForExit();
                // Every step reports the same field, totalCompo, and nothing in this method
                // changes it, so ProgressChanged gets the same value each time.
                bGW_ExtractISO.ReportProgress(totalCompo);

                // FOR /F runs REG QUERY over HKLM for keys matching the pattern and calls REG
                // UNLOAD on each output line. %X uses a single percent sign because it runs
                // through cmd /C, not from a batch file.
                cmdProcess.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"HKLM\" /S /K /F \"*/TEMP_Windows/*\"') DO REG UNLOAD \"%X\"";
                cmdProcess.Start();
                cmdProcess.WaitForExit();
                bGW_ExtractISO.ReportProgress(totalCompo);

                // The fixed hive names are unloaded next. REG UNLOAD fails when a hive is not
                // loaded, but exit codes are never read, so the sequence goes on.
                cmdProcess.StartInfo.Arguments = "/C REG UNLOAD HKLM\\WR8_Default";
                cmdProcess.Start();
                cmdProcess.WaitForExit();
                bGW_ExtractISO.ReportProgress(totalCompo);

                cmdProcess.StartInfo.Arguments = "/C REG UNLOAD HKLM\\WR8_Software";
                cmdProcess.Start();
                cmdProcess.WaitForExit();
                bGW_ExtractISO.ReportProgress(totalCompo);

                cmdProcess.StartInfo.Arguments = "/C REG UNLOAD HKLM\\WR8_System";
                cmdProcess.Start();
                cmdProcess.WaitForExit();
                bGW_ExtractISO.ReportProgress(totalCompo);

                // The Windows image is unmounted only after its hives are unloaded, and the boot
                // image follows the same order below.
                Tool_Run("ImageX.exe", "/UNMOUNT \"" + Folder_Mount + "\\TEMP_Windows\"");
                bGW_ExtractISO.ReportProgress(totalCompo);

                cmdProcess.StartInfo.Arguments = "/C REG UNLOAD HKLM\\WR8_Boot_Default";
                cmdProcess.Start();
                cmdProcess.WaitForExit();
                bGW_ExtractISO.ReportProgress(totalCompo);

                cmdProcess.StartInfo.Arguments = "/C REG UNLOAD HKLM\\WR8_Boot_Software";
                cmdProcess.Start();
                cmdProcess.WaitForExit();
                bGW_ExtractISO.ReportProgress(totalCompo);

                cmdProcess.StartInfo.Arguments = "/C REG UNLOAD HKLM\\WR8_Boot_System";
                cmdProcess.Start();
                cmdProcess.WaitForExit();
                bGW_ExtractISO.ReportProgress(totalCompo);

                // This is the boot image unmount, after its three hives were unloaded above.
                Tool_Run("ImageX.exe", "/UNMOUNT \"" + Folder_Mount + "\\TEMP_Boot\"");
                bGW_ExtractISO.ReportProgress(totalCompo);

                // ImageX /CLEANUP runs after both unmounts, and only then are the two mount
                // folders deleted.
                Tool_Run("ImageX.exe", "/CLEANUP");
                bGW_ExtractISO.ReportProgress(totalCompo);

                // Folder_Delete clears file attributes first and swallows errors, so a folder
                // still in use may be left behind.
                Folder_Delete("" + Folder_Mount + "\\TEMP_Windows");
                bGW_ExtractISO.ReportProgress(totalCompo);

                Folder_Delete("" + Folder_Mount + "\\TEMP_Boot");
                bGW_ExtractISO.ReportProgress(totalCompo);
            }
            // 7z "x" extracts with full paths into Folder_Extract. The path follows -o with no
            // space, and -r recurses. This runs whether or not cleanup ran, and Tool_Run ignores
            // the exit code, so a failed extraction shows up only as missing files in
            // RunWorkerCompleted.
            Tool_Run("7z.exe", "x \"" + ISO_Name + "\" -o\"" + Folder_Extract + "\" -r");

            // If no cleanup ran, cmdProcess was never started. Close is still called to release it.
            cmdProcess.Close();

            // Reached only when no exception escaped the steps above.
            BGW = "0";
        }

        /// <summary>
        /// Runs on the UI thread after DoWork ends. The outcome is judged by what is on disk in
        /// Folder_Extract, not by any result from the worker.
        /// </summary>
        private void bGW_ExtractISO_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            XmlDocument languageXml = null;
            XmlNodeList openFolderIsoNodes = null;

            languageXml = new XmlDocument();
            languageXml.Load("" + File_Language + "");

            // An extracted install.wim hides the wait text and leads to the edition step, with the
            // form hidden while ISO_Edition runs.
            if (File.Exists("" + Folder_Extract + "\\sources\\install.wim"))
            {
                ExtractISO_Text.Visible = false;
                this.Hide();
                ISO_Edition();
                this.Show();
            }
            else
            {
                // Otherwise an install.esd gets the Error07 text and anything else the Error01
                // text; the form stays open in both cases.
                if (File.Exists("" + Folder_Extract + "\\sources\\install.esd"))
                {
                    openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
                    for (Int32 u = 0; u < openFolderIsoNodes.Count; u++)
                    {
                        if (openFolderIsoNodes.Item(u).Attributes.Item(0).Name == "Error07")
                        {
                            MessageBox.Show("" + openFolderIsoNodes.Item(u).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else
                {
                    openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");
                    for (Int32 u = 0; u < openFolderIsoNodes.Count; u++)
                    {
                        if (openFolderIsoNodes.Item(u).Attributes.Item(0).Name == "Error01")
                        {
                            MessageBox.Show("" + openFolderIsoNodes.Item(u).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs a program from Folder_Apps, for example Folder_Apps\7z.exe, with no window and
        /// blocks until it exits, so on DoWork's thread each tool finishes before the next step. A
        /// Win32Exception from Start, such as a missing executable, is swallowed, and the exit code
        /// is never read.
        /// </summary>
        private void Tool_Run(String Tool, String Arguments)
        {
            Process Processo = new Process();
            Processo.StartInfo.FileName = "" + Folder_Apps + "\\" + Tool + "";
            Processo.StartInfo.Arguments = Arguments;
            Processo.StartInfo.UseShellExecute = false;
            Processo.StartInfo.CreateNoWindow = true;

            try
            {
                Processo.Start();
                Processo.WaitForExit();
            }
            catch (Win32Exception)
            {
            }

            // Close releases the Process resources; it also runs when Start failed.
            Processo.Close();
        }

        /// <summary>
        /// CreateDirectory also creates missing parent folders and does nothing when the folder
        /// already exists; any exception is swallowed, so callers get no failure signal.
        /// </summary>
        private void Folder_Create(String Folder)
        {
            try
            {
                Directory.CreateDirectory(Folder);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Every file's attributes are reset to Normal first because a recursive Directory.Delete
        /// fails on read-only files. A missing folder makes GetFiles throw, and that is swallowed,
        /// so deleting a folder that is not there does nothing. A locked file stops the delete
        /// partway, and that is swallowed too.
        /// </summary>
        private void Folder_Delete(String Folder)
        {
            try
            {
                foreach (String File_Name in Directory.GetFiles(Folder, "*", SearchOption.AllDirectories))
                {
                    File.SetAttributes(File_Name, FileAttributes.Normal);
                }
                Directory.Delete(Folder, true);
            }
            catch (Exception)
            {
            }
        }
    }
}
