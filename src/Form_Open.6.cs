/*
 * Prepares a Windows installation image for editing and records the editable options in a template
 * XML file. ISO_Mount locks the edition controls and starts bGW_Mount. DoWork then runs a fixed
 * series of cmd.exe commands: it clears hives and mounts left from an earlier run, mounts
 * install.wim for each Open entry in the editions file, stages the sxs folder for the image's
 * bitness and calls Composants. Composants writes Temp.xml through the shared writer_Xml and loads
 * three registry hives from the mounted image. RunWorkerCompleted checks that the mount produced a
 * WinSxS folder: if it did not, it cleans up and exits the process, and if it did, it leaves a
 * hidden Remover marker and closes the form.
 */
using System.Diagnostics;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System;
using System.Drawing;
using System.Text;

namespace BelraTro
{
    public partial class Form_Open : Form
    {

        /// <summary>
        /// Set to "1" when DoWork begins and to "0" when the work ends, on every path through
        /// DoWork and RunWorkerCompleted.
        /// </summary>
        private string BGW;
        private string Folder_Apps;
        private string Folder_Extract;
        private string Folder_Integrate;
        private string Folder_Mount;
        private string File_Language;
        private string File_Version;
        /// <summary>
        /// Opened by Composants and shared by every Composants_* writer, which append to whatever
        /// element is open at the time; it is only valid between the WriteStartDocument and Close
        /// calls in Composants.
        /// </summary>
        private XmlTextWriter writer_Xml;
        /// <summary>
        /// Both the number of ReportProgress calls that DoWork makes and the step added per call,
        /// so the bar fills exactly when the last report arrives.
        /// </summary>
        private int totalCompo;

        private Panel Open;
        private RadioButton Edition_RB_1;
        private RadioButton Edition_RB_10;
        private RadioButton Edition_RB_9;
        private RadioButton Edition_RB_8;
        private RadioButton Edition_RB_7;
        private RadioButton Edition_RB_6;
        private RadioButton Edition_RB_5;
        private RadioButton Edition_RB_4;
        private RadioButton Edition_RB_3;
        private RadioButton Edition_RB_2;
        private ProgressBar Updates_Download_Progress;

        private RadioButton Edition_RB_15;
        private RadioButton Edition_RB_14;
        private RadioButton Edition_RB_13;
        private RadioButton Edition_RB_12;
        private RadioButton Edition_RB_11;
        private RadioButton Edition_RB_20;
        private RadioButton Edition_RB_19;
        private RadioButton Edition_RB_18;
        private RadioButton Edition_RB_17;
        private RadioButton Edition_RB_16;
        private Button Open_Mount;
        private BackgroundWorker bGW_Mount;
        private Label Mount_Language;

        /// <summary>
        /// Runs on the UI thread: it freezes the twenty edition choices so they can't change while
        /// the image is mounted, then hands the long work to bGW_Mount. RunWorkerAsync throws
        /// InvalidOperationException if the worker is already busy.
        /// </summary>
        private void ISO_Mount()
        {
            // Disable Controls/Options from ISO Selection
            Open_Mount.Visible = false;
            Edition_RB_1.Enabled = false;
            Edition_RB_2.Enabled = false;
            Edition_RB_3.Enabled = false;
            Edition_RB_4.Enabled = false;
            Edition_RB_5.Enabled = false;
            Edition_RB_6.Enabled = false;
            Edition_RB_7.Enabled = false;
            Edition_RB_8.Enabled = false;
            Edition_RB_9.Enabled = false;
            Edition_RB_10.Enabled = false;
            Edition_RB_11.Enabled = false;
            Edition_RB_12.Enabled = false;
            Edition_RB_13.Enabled = false;
            Edition_RB_14.Enabled = false;
            Edition_RB_15.Enabled = false;
            Edition_RB_16.Enabled = false;
            Edition_RB_17.Enabled = false;
            Edition_RB_18.Enabled = false;
            Edition_RB_19.Enabled = false;
            Edition_RB_20.Enabled = false;
            // Continuous style is needed because the bar advances in fixed steps from
            // bGW_Mount_ProgressChanged, not as a marquee.
            Updates_Download_Progress.Style = ProgressBarStyle.Continuous;
            Updates_Download_Progress.Visible = true;
            // Execute Disk Mounting Scheme via Background Worker
            bGW_Mount.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on a worker thread, so it touches no controls directly; progress goes through
        /// ReportProgress and the label update in Composants goes through Invoke. Every command
        /// reuses one Process whose StartInfo keeps the cmd.exe settings, and only Arguments
        /// changes. Each Start is followed by WaitForExit, so the steps run strictly in order. Exit
        /// codes are never read, so a step that fails, such as unloading a hive that isn't loaded,
        /// lets the sequence go on.
        /// </summary>
        private void bGW_Mount_DoWork(object sender, DoWorkEventArgs e)
        {
            // Declare "Process" and BackgroundWorker Global Run Attributes
            Process PR_Image = null;
            // Stays "1" if Composants rethrows; RunWorkerCompleted then sets it back to "0".
            BGW = "1";
            // Fixed at 19 because DoWork makes exactly 19 ReportProgress calls: 16 during cleanup
            // and folder creation, then one each after the mount loop, the sxs staging and
            // Composants.
            totalCompo = 19;
            PR_Image = new Process();
            PR_Image.StartInfo.FileName = "cmd.exe";
            // UseShellExecute must be false for CreateNoWindow to take effect, so each cmd.exe
            // runs without a console window.
            PR_Image.StartInfo.UseShellExecute = false;
            PR_Image.StartInfo.CreateNoWindow = true;
            // ReportProgress throws unless the worker's WorkerReportsProgress is true.
            bGW_Mount.ReportProgress(totalCompo);
            // Unload All Possible Locked Handles and Delete Backup TEMP_Installer (if any)
            PR_Image.StartInfo.Arguments = "/C takeown /f \"" + Directory.GetCurrentDirectory() + "\" & icacls \"" + Directory.GetCurrentDirectory() + "\" /grant *S-1-5-32-544:F /T";
            PR_Image.Start(); PR_Image.WaitForExit(); bGW_Mount.ReportProgress(totalCompo);
            // Registry Editor is ended before the hives are unloaded, so an open editor is not
            // still viewing them.
            PR_Image.StartInfo.Arguments = "/C TASKKILL /F /IM regedit.exe";
            PR_Image.Start(); PR_Image.WaitForExit(); bGW_Mount.ReportProgress(totalCompo);
            // Unloads each HKLM key that REG QUERY returns for the TEMP_Windows name pattern; the
            // doubled inner quoting keeps the pattern and each key path as one argument.
            PR_Image.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"HKLM\" /S /K /F \"*/TEMP_Windows/*\"') DO REG UNLOAD \"%X\"";
            PR_Image.Start(); PR_Image.WaitForExit(); bGW_Mount.ReportProgress(totalCompo);
            // These three unloads match the WR8_Default, WR8_Software and WR8_System hives that
            // Composants loads, so a run that stopped before unloading does not block the next REG
            // LOAD.
            PR_Image.StartInfo.Arguments = "/C REG UNLOAD HKLM\\WR8_Default";
            PR_Image.Start(); PR_Image.WaitForExit(); bGW_Mount.ReportProgress(totalCompo);
            PR_Image.StartInfo.Arguments = "/C REG UNLOAD HKLM\\WR8_Software";
            PR_Image.Start(); PR_Image.WaitForExit(); bGW_Mount.ReportProgress(totalCompo);
            PR_Image.StartInfo.Arguments = "/C REG UNLOAD HKLM\\WR8_System";
            PR_Image.Start(); PR_Image.WaitForExit(); bGW_Mount.ReportProgress(totalCompo);
            // Unmounts TEMP_Windows only after its hives are unloaded, because files in a mounted
            // image stay in use while their hives are loaded. Without /COMMIT, ImageX discards any
            // changes.
            PR_Image.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /UNMOUNT \"" + Folder_Mount + "\\TEMP_Windows\"\"";
            PR_Image.Start(); PR_Image.WaitForExit(); bGW_Mount.ReportProgress(totalCompo);
            // The same cleanup, hives first and then unmount, is repeated for a boot image mounted
            // under TEMP_Boot.
            PR_Image.StartInfo.Arguments = "/C REG UNLOAD HKLM\\WR8_Boot_Default";
            PR_Image.Start(); PR_Image.WaitForExit(); bGW_Mount.ReportProgress(totalCompo);
            PR_Image.StartInfo.Arguments = "/C REG UNLOAD HKLM\\WR8_Boot_Software";
            PR_Image.Start(); PR_Image.WaitForExit(); bGW_Mount.ReportProgress(totalCompo);
            PR_Image.StartInfo.Arguments = "/C REG UNLOAD HKLM\\WR8_Boot_System";
            PR_Image.Start(); PR_Image.WaitForExit(); bGW_Mount.ReportProgress(totalCompo);
            // The outer pair of quotes around the whole command is needed because cmd /C strips
            // the first and last quote when the line starts with a quoted program path.
            PR_Image.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /UNMOUNT \"" + Folder_Mount + "\\TEMP_Boot\"\"";
            PR_Image.Start(); PR_Image.WaitForExit(); bGW_Mount.ReportProgress(totalCompo);
            // Clears stale mount records that the unmounts above could not remove.
            PR_Image.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /CLEANUP\"";
            PR_Image.Start(); PR_Image.WaitForExit(); bGW_Mount.ReportProgress(totalCompo);
            // Removing both folders means the mount below always starts with an empty
            // TEMP_Windows; RMDIR errors on missing folders are ignored like any other failed
            // step.
            PR_Image.StartInfo.Arguments = "/C RMDIR /S /Q \"" + Folder_Mount + "\\TEMP_Windows\"";
            PR_Image.Start(); PR_Image.WaitForExit(); bGW_Mount.ReportProgress(totalCompo);
            PR_Image.StartInfo.Arguments = "/C RMDIR /S /Q \"" + Folder_Mount + "\\TEMP_Boot\"";
            PR_Image.Start(); PR_Image.WaitForExit(); bGW_Mount.ReportProgress(totalCompo);
            // Create Work Folders
            PR_Image.StartInfo.Arguments = "/C MKDIR \"" + Folder_Mount + "\\TEMP_Windows\"";
            PR_Image.Start(); PR_Image.WaitForExit(); bGW_Mount.ReportProgress(totalCompo);
            // The same Process object is started again below after this Close, so StartInfo is
            // still used afterward.
            PR_Image.Close();
            // Load WinReducer XML and Extract Editions from XML Attributes
            XmlDocument xml_WinReducer = new XmlDocument();
            xml_WinReducer.XmlResolver = null;
            // Loaded by a relative path from the current directory; the null XmlResolver stops
            // external entities and DTDs from being fetched.
            xml_WinReducer.Load("WinReducer.xml");
            XmlNodeList xml_InnerWinReducer;
            xml_InnerWinReducer = xml_WinReducer.GetElementsByTagName("Open");
            // Each Open element triggers one read-write mount of install.wim, using its first
            // attribute as the image index, and every mount targets the same TEMP_Windows folder.
            // With zero Open elements nothing is mounted, and RunWorkerCompleted then finds no
            // WinSxS.
            for (int x = 0; x < xml_InnerWinReducer.Count; x++)
            {
                // Mount Windows 8.1 Installer using ImageX
                PR_Image.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /MOUNTRW \"" + Folder_Extract + "\\Sources\\install.wim\" " + xml_InnerWinReducer.Item(x).Attributes.Item(0).InnerText + " \"" + Folder_Mount + "\\TEMP_Windows\"\"";
                PR_Image.Start(); PR_Image.WaitForExit(); PR_Image.Close();
            }
            bGW_Mount.ReportProgress(totalCompo);
            // Pre-Integrate .NET Framework 3.5 Folders and Files (if existant and unpacked as "Sources\sxs")
            if (Directory.Exists(Folder_Extract + "\\sources\\sxs"))
            {
                // Both architecture folders are created whenever sxs exists, so the GetFiles calls
                // below never hit a missing directory.
                if (!Directory.Exists(Folder_Integrate + "\\UPDATES\\Framework35\\x64")) { Directory.CreateDirectory(Folder_Integrate + "\\UPDATES\\Framework35\\x64"); }
                if (!Directory.Exists(Folder_Integrate + "\\UPDATES\\Framework35\\x86")) { Directory.CreateDirectory(Folder_Integrate + "\\UPDATES\\Framework35\\x86"); }
                // A SysWOW64 folder in the mounted image marks it as 64-bit, so the payload goes
                // to x64; without it the payload goes to x86.
                if (Directory.Exists(Folder_Mount + "\\TEMP_Windows\\Windows\\SysWOW64"))
                {
                    // Copies only when the target holds fewer than two files in total, counted
                    // recursively, so a folder already filled on an earlier run is not copied
                    // again. A folder holding only one stray file is still refilled.
                    if (Directory.GetFiles(Folder_Integrate + "\\UPDATES\\Framework35\\x64", "*.*", SearchOption.AllDirectories).Length < 2)
                    {
                        // /S /E copy subfolders including empty ones, /I treats the destination as
                        // a folder, and /H includes hidden and system files.
                        PR_Image.StartInfo.Arguments = "/C XCOPY \"" + Folder_Extract + "\\sources\\sxs\" \"" + Folder_Integrate + "\\UPDATES\\Framework35\\x64\" /S /E /I /H";
                        PR_Image.Start(); PR_Image.WaitForExit(); PR_Image.Close();
                    }
                }
                else if (!Directory.Exists(Folder_Mount + "\\TEMP_Windows\\Windows\\SysWOW64"))
                {
                    // The x86 branch uses the same two-file rule as the x64 branch.
                    if (Directory.GetFiles(Folder_Integrate + "\\UPDATES\\Framework35\\x86", "*.*", SearchOption.AllDirectories).Length < 2)
                    {
                        PR_Image.StartInfo.Arguments = "/C XCOPY \"" + Folder_Extract + "\\sources\\sxs\" \"" + Folder_Integrate + "\\UPDATES\\Framework35\\x86\" /S /E /I /H";
                        PR_Image.Start(); PR_Image.WaitForExit(); PR_Image.Close();
                    }
                }
            }
            // Reported even when no sxs folder exists, so the count of reports stays at 19.
            bGW_Mount.ReportProgress(totalCompo);
            // Modify XML Storage Template with Adding Installer Editions and Changes to Make
            Composants();
            bGW_Mount.ReportProgress(totalCompo);
            // Reached only when Composants returned normally.
            BGW = "0";
        }

        /// <summary>
        /// Runs on the UI thread once per ReportProgress call. Resetting Minimum and Maximum each
        /// time does not reset Value, so the bar keeps its accumulated steps.
        /// </summary>
        private void bGW_Mount_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            Updates_Download_Progress.Minimum = 0;
            // With totalCompo at 19, Maximum is 361 and each step adds 19, so the 19th report
            // brings Value to exactly 361.
            Updates_Download_Progress.Maximum = totalCompo * totalCompo;
            Updates_Download_Progress.Step = totalCompo;
            // PerformStep ignores the percentage in e and always adds Step.
            Updates_Download_Progress.PerformStep();
        }

        /// <summary>
        /// Runs on the UI thread after DoWork ends, whether it returned or threw.
        /// </summary>
        private void bGW_Mount_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The template could not be completed; its message was already shown by Composants
            if (e.Error != null)
            {
                // Closing the form skips the WinSxS check and leaves the mount and any loaded
                // hives in place for the cleanup at the start of the next run.
                BGW = "0";
                Close();
                return;
            }
            // Check if there was a Fatal Error While Mounting the Installer for Editions or No Editions to Integrate
            if (!Directory.Exists(Folder_Mount + "\\TEMP_Windows\\Windows\\WinSxS"))
            {
                // Load Language XML and Extract Remover from XML Attributes
                XmlDocument xml_Language = new XmlDocument();
                xml_Language.XmlResolver = null;
                // The language file path comes from File_Language; the empty strings around it
                // don't change the value.
                xml_Language.Load("" + File_Language + "");
                XmlNodeList xml_InnerLanguage;
                // Looks for an OpenFolderISO element whose first attribute is named Error01 and
                // shows the text of its sixth attribute, index 5. An element with fewer than six
                // attributes would throw here.
                xml_InnerLanguage = xml_Language.GetElementsByTagName("OpenFolderISO");
                for (int x = 0; x < xml_InnerLanguage.Count; x++)
                {
                    // Error Cancel
                    if (xml_InnerLanguage.Item(x).Attributes.Item(0).Name == "Error01")
                    {
                        // MessageBox.Show blocks, so the cleanup below waits until the user closes
                        // the message.
                        MessageBox.Show("" + xml_InnerLanguage.Item(x).Attributes.Item(5).InnerText + "", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                // Delete XML Storage Template
                if (File.Exists(Folder_Apps + "\\Temp.xml"))
                {
                    // Removes the template so a failed mount leaves no Temp.xml behind.
                    File.Delete(Folder_Apps + "\\Temp.xml");
                }
                // Delete TEMP_Windows Folder
                if (Directory.Exists(Folder_Mount + "\\TEMP_Windows"))
                {
                    // Deletes recursively. It does not unmount first, so it relies on the earlier
                    // mount having failed.
                    Directory.Delete(Folder_Mount + "\\TEMP_Windows", true);
                }
                // Environment.Exit ends the process right away, so the form's normal Close
                // handling does not run on this path.
                BGW = "0";
                // Kill Application
                Environment.Exit(0);
            }
            else
            {
                // Create Remover Garbage File
                if (Directory.Exists("" + Folder_Apps + ""))
                {
                    // The marker is empty and created in Folder_Apps when that folder exists,
                    // otherwise in the current directory; its presence is the only signal left by
                    // a successful mount.
                    FileStream remover_ApplicationPath = File.Create(Folder_Apps + "\\Remover");
                    remover_ApplicationPath.Close();
                    // Hide File
                    File.SetAttributes(Folder_Apps + "\\Remover", FileAttributes.Hidden);
                }
                else
                {
                    // A relative name, so the marker lands in whatever the current directory is at
                    // this moment.
                    FileStream remover = File.Create("Remover");
                    remover.Close();
                    // Hide File
                    File.SetAttributes("Remover", FileAttributes.Hidden);
                }
                // Close Application
                Close();
            }
        }

        /// <summary>
        /// Builds Temp.xml from fixed component lists and loads the mounted image's hives, in an
        /// order the writers rely on: the document and the Components element are opened first,
        /// fifteen writers append entries, the hives are loaded, four more writers run, and the two
        /// open elements are closed. Any exception in the try block, from a writer, the XML files
        /// or a process start, is shown to the user and rethrown to the BackgroundWorker.
        /// </summary>
        private void Composants()
        {
            try
            {
                // Declare Global Run Attributes
                Process PR_Registry = null;
                // Load WinReducer XML and Extract Editions from XML Attributes
                XmlDocument xml_WinReducer = new XmlDocument();
                xml_WinReducer.XmlResolver = null;
                // The editions file is read a second time here, separately from the mount loop in
                // DoWork.
                xml_WinReducer.Load("WinReducer.xml");
                XmlNodeList xml_selectListWinReducer;
                xml_selectListWinReducer = xml_WinReducer.GetElementsByTagName("Open");
                // Each Open element's third attribute, index 2, is written to Mount_Language in
                // turn, so only the last one stays on screen.
                for (int i = 0; i < xml_selectListWinReducer.Count; i++)
                {
                    // Show Edition Language
                    string language = "" + xml_selectListWinReducer.Item(i).Attributes.Item(2).InnerText + "";
                    // DoWork runs off the UI thread, so the label must be set through Invoke,
                    // which waits until the UI thread has applied it. The language variable is
                    // declared inside the loop, so each lambda captures its own value.
                    Mount_Language.Invoke(new MethodInvoker(() => Mount_Language.Text = language));
                }
                // Create XML Storage Template with Only Editions to Integrate
                writer_Xml = new XmlTextWriter("" + Folder_Apps + "\\Temp.xml", Encoding.UTF8);
                writer_Xml.Formatting = Formatting.Indented;
                writer_Xml.WriteStartDocument();
                writer_Xml.WriteComment("File generated with a WinReducer Software created by Velterix from www.site.example");
                writer_Xml.WriteStartElement("Packages");
                // The first child element holds the fixed text 8.1, and the next holds
                // File_Version.
                writer_Xml.WriteStartElement("WinReducer"); writer_Xml.WriteString("8.1"); writer_Xml.WriteEndElement();
                writer_Xml.WriteStartElement("Version"); writer_Xml.WriteString("" + File_Version + ""); writer_Xml.WriteEndElement();
                // DateTime.Now is converted with the current culture's default format, so the text
                // differs between systems.
                writer_Xml.WriteStartElement("Date"); writer_Xml.WriteString("" + DateTime.Now + ""); writer_Xml.WriteEndElement();
                // Stays open until the first WriteEndElement at the end of the try block; every
                // Element written by the Composants_* methods becomes its child.
                writer_Xml.WriteStartElement("Components");
                // Add Components
                Composants_Appearance();
                Composants_Features();
                Composants_InternetExplorer();
                Composants_Remove_Accessories();
                Composants_Remove_Cpls();
                Composants_Remove_Drivers();
                Composants_Remove_Fonts();
                Composants_Remove_Keyboards();
                Composants_Remove_Languages();
                Composants_Remove_ModernUIApps();
                Composants_Remove_Multimedia();
                Composants_Remove_Network();
                Composants_Remove_Themes();
                Composants_Remove_Tweaks();
                Composants_Remove_Optimizations();
                // Extract Registries and Load Keys in RAM for Further Modifications
                PR_Registry = new Process();
                PR_Registry.StartInfo.FileName = "cmd.exe";
                PR_Registry.StartInfo.UseShellExecute = false;
                PR_Registry.StartInfo.CreateNoWindow = true;
                // REG LOAD fails if the key name is already in use; the unloads at the start of
                // DoWork free these three names first. Exit codes are not checked here either.
                PR_Registry.StartInfo.Arguments = "/C REG LOAD HKLM\\WR8_Default \"" + Folder_Mount + "\\TEMP_Windows\\Users\\Default\\NTUSER.DAT\"";
                PR_Registry.Start(); PR_Registry.WaitForExit();
                PR_Registry.StartInfo.Arguments = "/C REG LOAD HKLM\\WR8_Software \"" + Folder_Mount + "\\TEMP_Windows\\Windows\\System32\\config\\SOFTWARE\"";
                PR_Registry.Start(); PR_Registry.WaitForExit();
                PR_Registry.StartInfo.Arguments = "/C REG LOAD HKLM\\WR8_System \"" + Folder_Mount + "\\TEMP_Windows\\Windows\\System32\\config\\SYSTEM\"";
                // The hives stay loaded after Composants returns; nothing in this code unloads
                // them before the next run's cleanup.
                PR_Registry.Start(); PR_Registry.WaitForExit(); PR_Registry.Close();
                // These four writers run while WR8_Default, WR8_Software and WR8_System are
                // loaded.
                Composants_Services();
                Composants_System();
                Composants_Unattended();
                Composants_Presets();
                // The first close ends Components; the second ends Packages. Flush and Close then
                // finish the file. If an exception occurs first, the writer is not closed.
                writer_Xml.WriteEndElement();
                writer_Xml.WriteEndElement(); writer_Xml.WriteEndDocument(); writer_Xml.Flush(); writer_Xml.Close();
                // End of executing and generating XML Storage Template with Only Editions to Integrate
            }
            catch (Exception)
            {
                // Load Language XML and Extract Remover from XML Attributes
                XmlDocument xml_Language = new XmlDocument();
                xml_Language.XmlResolver = null;
                // The message text comes from the language file, like the error in
                // RunWorkerCompleted.
                xml_Language.Load("" + File_Language + "");
                XmlNodeList xml_InnerLanguage;
                // Looks for a Remover element whose first attribute is named Cancel and shows that
                // same attribute's text. If the language file itself fails to load, that new
                // exception replaces the original.
                xml_InnerLanguage = xml_Language.GetElementsByTagName("Remover");
                for (int x = 0; x < xml_InnerLanguage.Count; x++)
                {
                    // Error Cancel
                    if (xml_InnerLanguage.Item(x).Attributes.Item(0).Name == "Cancel")
                    {
                        // Shown from the worker thread without an owner window, so the box is not
                        // tied to the form.
                        MessageBox.Show("" + xml_InnerLanguage.Item(x).Attributes.Item(0).InnerText + "", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                // Pass the error on; RunWorkerCompleted closes the application
                throw;
            }
        }
         
        /// <summary>
        /// Appends one Element per Appearance option inside the open Components element. Every
        /// entry has Category set to Appearance and Selected set to "false", so nothing starts
        /// chosen. Every entry has an empty Value, except the last two, which use Position and
        /// Size.
        /// </summary>
        private void Composants_Appearance()
        {
            // Appearance
            writer_Xml.WriteStartElement("Element"); writer_Xml.WriteAttributeString("Category", "Appearance");
            // Each entry is opened, given its attributes and closed in one line; attributes must
            // be written before anything else is added to the element.
            writer_Xml.WriteAttributeString("Name", "Activate Desktop Context Menu"); writer_Xml.WriteAttributeString("Selected", "false"); writer_Xml.WriteAttributeString("Value", ""); writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element"); writer_Xml.WriteAttributeString("Category", "Appearance");
            writer_Xml.WriteAttributeString("Name", "Safe Mode"); writer_Xml.WriteAttributeString("Selected", "false"); writer_Xml.WriteAttributeString("Value", ""); writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element"); writer_Xml.WriteAttributeString("Category", "Appearance");
            writer_Xml.WriteAttributeString("Name", "Hibernate"); writer_Xml.WriteAttributeString("Selected", "false"); writer_Xml.WriteAttributeString("Value", ""); writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element"); writer_Xml.WriteAttributeString("Category", "Appearance");
            writer_Xml.WriteAttributeString("Name", "Logout"); writer_Xml.WriteAttributeString("Selected", "false"); writer_Xml.WriteAttributeString("Value", ""); writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element"); writer_Xml.WriteAttributeString("Category", "Appearance");
            writer_Xml.WriteAttributeString("Name", "Restart"); writer_Xml.WriteAttributeString("Selected", "false"); writer_Xml.WriteAttributeString("Value", ""); writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element"); writer_Xml.WriteAttributeString("Category", "Appearance");
            writer_Xml.WriteAttributeString("Name", "Shutdown"); writer_Xml.WriteAttributeString("Selected", "false"); writer_Xml.WriteAttributeString("Value", ""); writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element"); writer_Xml.WriteAttributeString("Category", "Appearance");
            writer_Xml.WriteAttributeString("Name", "Shutdown (Hybrid)"); writer_Xml.WriteAttributeString("Selected", "false"); writer_Xml.WriteAttributeString("Value", ""); writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element"); writer_Xml.WriteAttributeString("Category", "Appearance");
            writer_Xml.WriteAttributeString("Name", "Activate Theme Support"); writer_Xml.WriteAttributeString("Selected", "false"); writer_Xml.WriteAttributeString("Value", ""); writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element"); writer_Xml.WriteAttributeString("Category", "Appearance");
            writer_Xml.WriteAttributeString("Name", "WinReducer Theme Pack"); writer_Xml.WriteAttributeString("Selected", "false"); writer_Xml.WriteAttributeString("Value", ""); writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element"); writer_Xml.WriteAttributeString("Category", "Appearance");
            writer_Xml.WriteAttributeString("Name", "Background - Setup Screen"); writer_Xml.WriteAttributeString("Selected", "false"); writer_Xml.WriteAttributeString("Value", ""); writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element"); writer_Xml.WriteAttributeString("Category", "Appearance");
            writer_Xml.WriteAttributeString("Name", "Background - Setup Screen Window"); writer_Xml.WriteAttributeString("Selected", "false"); writer_Xml.WriteAttributeString("Value", ""); writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element"); writer_Xml.WriteAttributeString("Category", "Appearance");
            writer_Xml.WriteAttributeString("Name", "Background - Lockscreen"); writer_Xml.WriteAttributeString("Selected", "false"); writer_Xml.WriteAttributeString("Value", ""); writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element"); writer_Xml.WriteAttributeString("Category", "Appearance");
            writer_Xml.WriteAttributeString("Name", "Background - Logo (System CPL)"); writer_Xml.WriteAttributeString("Selected", "false"); writer_Xml.WriteAttributeString("Value", ""); writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element"); writer_Xml.WriteAttributeString("Category", "Appearance");
            writer_Xml.WriteAttributeString("Name", "Background - Picture Password"); writer_Xml.WriteAttributeString("Selected", "false"); writer_Xml.WriteAttributeString("Value", ""); writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element"); writer_Xml.WriteAttributeString("Category", "Appearance");
            writer_Xml.WriteAttributeString("Name", "Background - Desktop Wallpaper"); writer_Xml.WriteAttributeString("Selected", "false"); writer_Xml.WriteAttributeString("Value", ""); writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element"); writer_Xml.WriteAttributeString("Category", "Appearance");
            writer_Xml.WriteAttributeString("Name", "Cursor - Arrow"); writer_Xml.WriteAttributeString("Selected", "false"); writer_Xml.WriteAttributeString("Value", ""); writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element"); writer_Xml.WriteAttributeString("Category", "Appearance");
            writer_Xml.WriteAttributeString("Name", "Cursor - Busy"); writer_Xml.WriteAttributeString("Selected", "false"); writer_Xml.WriteAttributeString("Value", ""); writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element"); writer_Xml.WriteAttributeString("Category", "Appearance");
            writer_Xml.WriteAttributeString("Name", "Cursor - Cross"); writer_Xml.WriteAttributeString("Selected", "false"); writer_Xml.WriteAttributeString("Value", ""); writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element"); writer_Xml.WriteAttributeString("Category", "Appearance");
            writer_Xml.WriteAttributeString("Name", "Cursor - Help"); writer_Xml.WriteAttributeString("Selected", "false"); writer_Xml.WriteAttributeString("Value", ""); writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element"); writer_Xml.WriteAttributeString("Category", "Appearance");
            writer_Xml.WriteAttributeString("Name", "Cursor - Link"); writer_Xml.WriteAttributeString("Selected", "false"); writer_Xml.WriteAttributeString("Value", ""); writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element"); writer_Xml.WriteAttributeString("Category", "Appearance");
            writer_Xml.WriteAttributeString("Name", "Cursor - Move"); writer_Xml.WriteAttributeString("Selected", "false"); writer_Xml.WriteAttributeString("Value", ""); writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element"); writer_Xml.WriteAttributeString("Category", "Appearance");
            writer_Xml.WriteAttributeString("Name", "Cursor - Pen"); writer_Xml.WriteAttributeString("Selected", "false"); writer_Xml.WriteAttributeString("Value", ""); writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element"); writer_Xml.WriteAttributeString("Category", "Appearance");
            writer_Xml.WriteAttributeString("Name", "Cursor - Resize Diagonal 1"); writer_Xml.WriteAttributeString("Selected", "false"); writer_Xml.WriteAttributeString("Value", ""); writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element"); writer_Xml.WriteAttributeString("Category", "Appearance");
            writer_Xml.WriteAttributeString("Name", "Cursor - Resize Diagonal 2"); writer_Xml.WriteAttributeString("Selected", "false"); writer_Xml.WriteAttributeString("Value", ""); writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element"); writer_Xml.WriteAttributeString("Category", "Appearance");
            writer_Xml.WriteAttributeString("Name", "Cursor - Resize Horizontal"); writer_Xml.WriteAttributeString("Selected", "false"); writer_Xml.WriteAttributeString("Value", ""); writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element"); writer_Xml.WriteAttributeString("Category", "Appearance");
            writer_Xml.WriteAttributeString("Name", "Cursor - Resize Vertical"); writer_Xml.WriteAttributeString("Selected", "false"); writer_Xml.WriteAttributeString("Value", ""); writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element"); writer_Xml.WriteAttributeString("Category", "Appearance");
            writer_Xml.WriteAttributeString("Name", "Cursor - Text"); writer_Xml.WriteAttributeString("Selected", "false"); writer_Xml.WriteAttributeString("Value", ""); writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element"); writer_Xml.WriteAttributeString("Category", "Appearance");
            writer_Xml.WriteAttributeString("Name", "Cursor - Unavailable"); writer_Xml.WriteAttributeString("Selected", "false"); writer_Xml.WriteAttributeString("Value", ""); writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element"); writer_Xml.WriteAttributeString("Category", "Appearance");
            writer_Xml.WriteAttributeString("Name", "Cursor - Up"); writer_Xml.WriteAttributeString("Selected", "false"); writer_Xml.WriteAttributeString("Value", ""); writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element"); writer_Xml.WriteAttributeString("Category", "Appearance");
            writer_Xml.WriteAttributeString("Name", "Cursor - Working"); writer_Xml.WriteAttributeString("Selected", "false"); writer_Xml.WriteAttributeString("Value", ""); writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element"); writer_Xml.WriteAttributeString("Category", "Appearance");
            writer_Xml.WriteAttributeString("Name", "Imageres.dll"); writer_Xml.WriteAttributeString("Selected", "false"); writer_Xml.WriteAttributeString("Value", ""); writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element"); writer_Xml.WriteAttributeString("Category", "Appearance");
            writer_Xml.WriteAttributeString("Name", "Shell32.dll"); writer_Xml.WriteAttributeString("Selected", "false"); writer_Xml.WriteAttributeString("Value", ""); writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element"); writer_Xml.WriteAttributeString("Category", "Appearance");
            writer_Xml.WriteAttributeString("Name", "Modern UI Background"); writer_Xml.WriteAttributeString("Selected", "false"); writer_Xml.WriteAttributeString("Value", ""); writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element"); writer_Xml.WriteAttributeString("Category", "Appearance");
            writer_Xml.WriteAttributeString("Name", "Modern UI Color (Accent)"); writer_Xml.WriteAttributeString("Selected", "false"); writer_Xml.WriteAttributeString("Value", ""); writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element"); writer_Xml.WriteAttributeString("Category", "Appearance");
            writer_Xml.WriteAttributeString("Name", "Modern UI Color (Background)"); writer_Xml.WriteAttributeString("Selected", "false"); writer_Xml.WriteAttributeString("Value", ""); writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element"); writer_Xml.WriteAttributeString("Category", "Appearance");
            writer_Xml.WriteAttributeString("Name", "Modern UI Color (Login)"); writer_Xml.WriteAttributeString("Selected", "false"); writer_Xml.WriteAttributeString("Value", ""); writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element"); writer_Xml.WriteAttributeString("Category", "Appearance");
            // Windows Theme is the last entry of the visual group.
            writer_Xml.WriteAttributeString("Name", "Windows Theme"); writer_Xml.WriteAttributeString("Selected", "false"); writer_Xml.WriteAttributeString("Value", ""); writer_Xml.WriteEndElement();
            // System
            writer_Xml.WriteStartElement("Element"); writer_Xml.WriteAttributeString("Category", "Appearance");
            // Entries in the System group still use Category Appearance, so anything that reads
            // the file by category sees them with the group above.
            writer_Xml.WriteAttributeString("Name", "Activate Various Customizations"); writer_Xml.WriteAttributeString("Selected", "false"); writer_Xml.WriteAttributeString("Value", ""); writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element"); writer_Xml.WriteAttributeString("Category", "Appearance");
            writer_Xml.WriteAttributeString("Name", "Control Panel View"); writer_Xml.WriteAttributeString("Selected", "false"); writer_Xml.WriteAttributeString("Value", ""); writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element"); writer_Xml.WriteAttributeString("Category", "Appearance");
            writer_Xml.WriteAttributeString("Name", "Mouse - Sensitivity"); writer_Xml.WriteAttributeString("Selected", "false"); writer_Xml.WriteAttributeString("Value", ""); writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element"); writer_Xml.WriteAttributeString("Category", "Appearance");
            writer_Xml.WriteAttributeString("Name", "Open Files Click"); writer_Xml.WriteAttributeString("Selected", "false"); writer_Xml.WriteAttributeString("Value", ""); writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element"); writer_Xml.WriteAttributeString("Category", "Appearance");
            // Taskbar Position carries a Position attribute in place of Value.
            writer_Xml.WriteAttributeString("Name", "Taskbar Position"); writer_Xml.WriteAttributeString("Selected", "false"); writer_Xml.WriteAttributeString("Position", ""); writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element"); writer_Xml.WriteAttributeString("Category", "Appearance");
            // Taskbar Size carries a Size attribute in place of Value.
            writer_Xml.WriteAttributeString("Name", "Taskbar Size"); writer_Xml.WriteAttributeString("Selected", "false"); writer_Xml.WriteAttributeString("Size", ""); writer_Xml.WriteEndElement();
        }
    }
}
