/*
 * Builds a working copy of a Windows install image and writes a component list for it, all from a
 * BackgroundWorker that ISO_Mount starts. The worker first releases whatever an earlier run left
 * behind: registry hives loaded under HKLM, ImageX mounts, and the mount folders. It then mounts
 * each image index listed in BelraTro.xml read-write into Folder_Mount\TEMP_Windows, copies
 * sources\sxs into a folder for the image's architecture, and calls Composants to write Temp.xml
 * through the shared writer_Xml field. Each of the seventeen ReportProgress calls moves the
 * progress bar one step, and the BGW field holds "1" while the worker is busy. On completion the
 * form either exits the application, when no WinSxS folder appeared in the mount, or leaves an
 * empty Remover file and closes.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace BelraTro
{
    public partial class Form_Open : Form
    {
        /// <summary>
        /// Locks the edition choice and then starts the mount worker. All twenty Edition_RB radio
        /// buttons are disabled and Open_Mount is hidden before RunWorkerAsync, so the selection
        /// cannot change while bGW_Mount_DoWork runs. Nothing in this class turns them back on,
        /// because every exit path closes the form or the application. Calling this while bGW_Mount
        /// is still busy makes RunWorkerAsync throw InvalidOperationException.
        /// </summary>
        private void ISO_Mount()
        {
            this.Open_Mount.Visible = false;
            this.Edition_RB_1.Enabled = false;
            this.Edition_RB_2.Enabled = false;
            this.Edition_RB_3.Enabled = false;
            this.Edition_RB_4.Enabled = false;
            this.Edition_RB_5.Enabled = false;
            this.Edition_RB_6.Enabled = false;
            this.Edition_RB_7.Enabled = false;
            this.Edition_RB_8.Enabled = false;
            this.Edition_RB_9.Enabled = false;
            this.Edition_RB_10.Enabled = false;
            this.Edition_RB_11.Enabled = false;
            this.Edition_RB_12.Enabled = false;
            this.Edition_RB_13.Enabled = false;
            this.Edition_RB_14.Enabled = false;
            this.Edition_RB_15.Enabled = false;
            this.Edition_RB_16.Enabled = false;
            this.Edition_RB_17.Enabled = false;
            this.Edition_RB_18.Enabled = false;
            this.Edition_RB_19.Enabled = false;
            this.Edition_RB_20.Enabled = false;
            // No Minimum or Maximum is set here, because bGW_Mount_ProgressChanged sets the range
            // again on every report.
            this.Updates_Download_Progress.Style = ProgressBarStyle.Continuous;
            this.Updates_Download_Progress.Visible = true;
            this.bGW_Mount.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the worker thread and is strictly sequential. It performs cleanup commands,
        /// mounts the image, copies sxs, and then calls Composants, reporting one progress step
        /// after each stage. BGW is "1" from the start until the last line. An exception thrown
        /// outside Composants, for example from loading BelraTro.xml, ends the method early and
        /// leaves BGW at "1".
        /// </summary>
        private void bGW_Mount_DoWork(object sender, DoWorkEventArgs e)
        {
            Process process = null;
            this.BGW = "1";
            // 17 is both the step size and the number of steps: this method makes exactly
            // seventeen ReportProgress calls, and the handler sets Maximum to 17 × 17 = 289. After
            // the seventeenth step the bar therefore reads 289 of 289. Adding or removing a
            // ReportProgress call without changing this value leaves the bar short of full or
            // clamped at Maximum early.
            this.totalCompo = 17;
            // A single Process running cmd.exe /C is reused for every command, with only Arguments
            // changing between runs. WaitForExit makes each command finish before the next one
            // starts, so the order of the lines below is the order of execution. Exit codes are
            // never read, so a command that fails, such as unloading a hive that is not loaded,
            // does not stop the sequence.
            process = new Process();
            process.StartInfo.FileName = "cmd.exe";
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.CreateNoWindow = true;
            // Any running regedit.exe is force-ended before the hive unloads that follow.
            process.StartInfo.Arguments = "/C TASKKILL /F /IM regedit.exe";
            process.Start();
            process.WaitForExit();
            this.bGW_Mount.ReportProgress(this.totalCompo);
            // FOR /F runs REG QUERY over HKLM for keys matching the TEMP_Windows pattern and
            // passes each returned line to REG UNLOAD. When nothing matches, the loop body never
            // runs and this step does nothing.
            process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"HKLM\" /S /K /F \"*/TEMP_Windows/*\"') DO REG UNLOAD \"%X\"";
            process.Start();
            process.WaitForExit();
            this.bGW_Mount.ReportProgress(this.totalCompo);
            // These three WR8_ names are the ones Composants uses when it loads NTUSER.DAT,
            // SOFTWARE and SYSTEM from the mounted image. A new run therefore starts by releasing
            // hives of those names. They are unloaded before the ImageX unmount of TEMP_Windows
            // below, because the hive files live inside that mount folder.
            process.StartInfo.Arguments = "/C REG UNLOAD HKLM\\WR8_Default";
            process.Start();
            process.WaitForExit();
            this.bGW_Mount.ReportProgress(this.totalCompo);
            process.StartInfo.Arguments = "/C REG UNLOAD HKLM\\WR8_Software";
            process.Start();
            process.WaitForExit();
            this.bGW_Mount.ReportProgress(this.totalCompo);
            process.StartInfo.Arguments = "/C REG UNLOAD HKLM\\WR8_System";
            process.Start();
            process.WaitForExit();
            this.bGW_Mount.ReportProgress(this.totalCompo);
            // The whole command is wrapped in one extra pair of quotes because cmd /C strips the
            // first and last quote when the line begins with one. This keeps the quoted ImageX
            // path and the quoted mount path intact. No /COMMIT switch is passed, so the unmount
            // does not write changes back into the image.
            process.StartInfo.Arguments = "/C \"\"" + this.Folder_Apps + "\\ImageX.exe\" /UNMOUNT \"" + this.Folder_Mount + "\\TEMP_Windows\"\"";
            process.Start();
            process.WaitForExit();
            this.bGW_Mount.ReportProgress(this.totalCompo);
            // The boot set follows the same rule as the Windows set: the three WR8_Boot_ hives are
            // released before TEMP_Boot is unmounted.
            process.StartInfo.Arguments = "/C REG UNLOAD HKLM\\WR8_Boot_Default";
            process.Start();
            process.WaitForExit();
            this.bGW_Mount.ReportProgress(this.totalCompo);
            process.StartInfo.Arguments = "/C REG UNLOAD HKLM\\WR8_Boot_Software";
            process.Start();
            process.WaitForExit();
            this.bGW_Mount.ReportProgress(this.totalCompo);
            process.StartInfo.Arguments = "/C REG UNLOAD HKLM\\WR8_Boot_System";
            process.Start();
            process.WaitForExit();
            this.bGW_Mount.ReportProgress(this.totalCompo);
            process.StartInfo.Arguments = "/C \"\"" + this.Folder_Apps + "\\ImageX.exe\" /UNMOUNT \"" + this.Folder_Mount + "\\TEMP_Boot\"\"";
            process.Start();
            process.WaitForExit();
            this.bGW_Mount.ReportProgress(this.totalCompo);
            // /CLEANUP runs only after both unmounts have been attempted. Both mount folders are
            // then deleted.
            process.StartInfo.Arguments = "/C \"\"" + this.Folder_Apps + "\\ImageX.exe\" /CLEANUP\"";
            process.Start();
            process.WaitForExit();
            this.bGW_Mount.ReportProgress(this.totalCompo);
            process.StartInfo.Arguments = "/C RMDIR /S /Q \"" + this.Folder_Mount + "\\TEMP_Windows\"";
            process.Start();
            process.WaitForExit();
            this.bGW_Mount.ReportProgress(this.totalCompo);
            process.StartInfo.Arguments = "/C RMDIR /S /Q \"" + this.Folder_Mount + "\\TEMP_Boot\"";
            process.Start();
            process.WaitForExit();
            this.bGW_Mount.ReportProgress(this.totalCompo);
            // Only TEMP_Windows is re-created, since it is the one mount target used further down.
            // TEMP_Boot stays deleted.
            process.StartInfo.Arguments = "/C MKDIR \"" + this.Folder_Mount + "\\TEMP_Windows\"";
            process.Start();
            process.WaitForExit();
            this.bGW_Mount.ReportProgress(this.totalCompo);
            // Close releases the process resources. The same object is started again below with
            // new Arguments.
            process.Close();
            // BelraTro.xml is resolved against the current working directory, not against
            // Folder_Apps. If the file is missing or malformed, Load throws here, outside any try
            // block.
            XmlDocument xmlDocument1 = new XmlDocument();
            xmlDocument1.Load("BelraTro.xml");
            // Each "Open" element in BelraTro.xml supplies the image index as its first
            // attribute. Every element mounts into the same TEMP_Windows folder. If there are
            // none, nothing is mounted, and bGW_Mount_RunWorkerCompleted then reports the missing
            // WinSxS folder.
            XmlNodeList elementsByTagName = xmlDocument1.GetElementsByTagName("Open");
            int index2 = 0;
            while (index2 < elementsByTagName.Count)
            {
                // Each element produces one command. For example, with a first attribute of 3 the
                // line is: cmd /C ""<Apps>\ImageX.exe" /MOUNTRW "<Extract>\Sources\install.wim" 3
                // "<Mount>\TEMP_Windows"". The index text is inserted without quotes, so it must
                // be a single token.
                process.StartInfo.Arguments = "/C \"\"" + this.Folder_Apps + "\\ImageX.exe\" /MOUNTRW \"" + this.Folder_Extract + "\\Sources\\install.wim\" " + elementsByTagName.Item(index2).Attributes.Item(0).InnerText + " \"" + this.Folder_Mount + "\\TEMP_Windows\"\"";
                process.Start();
                process.WaitForExit();
                process.Close();
                checked { ++index2; }
            }
            this.bGW_Mount.ReportProgress(this.totalCompo);
            // The sxs copy happens only when the extracted image has a sources\sxs folder. In that
            // case the Framework35 x64 and x86 target folders are both created if missing. The
            // architecture is then read from the mounted image: a Windows\SysWOW64 folder selects
            // x64, and its absence selects x86.
            if (Directory.Exists(this.Folder_Extract + "\\sources\\sxs"))
            {
                if (!Directory.Exists(this.Folder_Integrate + "\\UPDATES\\Framework35\\x64"))
                    Directory.CreateDirectory(this.Folder_Integrate + "\\UPDATES\\Framework35\\x64");
                if (!Directory.Exists(this.Folder_Integrate + "\\UPDATES\\Framework35\\x86"))
                    Directory.CreateDirectory(this.Folder_Integrate + "\\UPDATES\\Framework35\\x86");
                if (Directory.Exists(this.Folder_Mount + "\\TEMP_Windows\\Windows\\SysWOW64"))
                {
                    // A target that already holds two or more files, counted recursively, is
                    // treated as filled and is not copied again. With zero or one file, XCOPY /S
                    // /E /I /H copies the whole sxs tree, including empty folders and hidden
                    // files, and /I makes XCOPY treat the target as a folder without asking.
                    if (Directory.GetFiles(this.Folder_Integrate + "\\UPDATES\\Framework35\\x64", "*.*", SearchOption.AllDirectories).Length < 2)
                    {
                        process.StartInfo.Arguments = "/C XCOPY \"" + this.Folder_Extract + "\\sources\\sxs\" \"" + this.Folder_Integrate + "\\UPDATES\\Framework35\\x64\" /S /E /I /H";
                        process.Start();
                        process.WaitForExit();
                        process.Close();
                    }
                }
                else if (!Directory.Exists(this.Folder_Mount + "\\TEMP_Windows\\Windows\\SysWOW64") && Directory.GetFiles(this.Folder_Integrate + "\\UPDATES\\Framework35\\x86", "*.*", SearchOption.AllDirectories).Length < 2)
                {
                    process.StartInfo.Arguments = "/C XCOPY \"" + this.Folder_Extract + "\\sources\\sxs\" \"" + this.Folder_Integrate + "\\UPDATES\\Framework35\\x86\" /S /E /I /H";
                    process.Start();
                    process.WaitForExit();
                    process.Close();
                }
            }
            this.bGW_Mount.ReportProgress(this.totalCompo);
            // Composants runs on this worker thread and reaches the UI through Invoke. It catches
            // exceptions from its own main body, so in that case control returns here, the last
            // step is still reported, and BGW goes back to "0".
            this.Composants();
            this.bGW_Mount.ReportProgress(this.totalCompo);
            this.BGW = "0";
        }

        /// <summary>
        /// Runs on the UI thread once for each ReportProgress call. Minimum, Maximum and Step are
        /// reset every time from totalCompo, and the reported value in e.ProgressPercentage is
        /// never read. Each call therefore advances the bar by exactly 17 on a 0 to 289 scale.
        /// </summary>
        private void bGW_Mount_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.Updates_Download_Progress.Minimum = 0;
            this.Updates_Download_Progress.Maximum = this.totalCompo * this.totalCompo;
            this.Updates_Download_Progress.Step = this.totalCompo;
            this.Updates_Download_Progress.PerformStep();
        }

        /// <summary>
        /// Judges success from the file system, not from e: the test is whether a WinSxS folder
        /// exists under the mounted Windows folder. When that folder is missing, each OpenFolderISO
        /// element in the language file whose fourth attribute is named Error06 shows the text of
        /// its sixth attribute in an error box. After all such boxes the application exits.
        /// </summary>
        private void bGW_Mount_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            XmlNodeList xmlNodeList;
            XmlDocument xmlDocument = null;
            xmlNodeList = null;
            if (!Directory.Exists(this.Folder_Mount + "\\TEMP_Windows\\Windows\\WinSxS"))
            {
                xmlDocument = new XmlDocument();
                xmlDocument.Load(this.File_Language + "");
                xmlNodeList = xmlDocument.GetElementsByTagName("OpenFolderISO");
                int index2 = 0;
                while (index2 < xmlNodeList.Count)
                {
                    if (xmlNodeList.Item(index2).Attributes.Item(3).Name == "Error06")
                        MessageBox.Show(xmlNodeList.Item(index2).Attributes.Item(5).InnerText + "", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    checked { ++index2; }
                }
                Application.Exit();
            }
            else
            {
                // On success an empty file named Remover is created, in Folder_Apps when that
                // folder exists and otherwise in the working directory. File.Create replaces any
                // existing file of that name, and the stream is closed at once so no handle stays
                // open. The form then closes.
                if (Directory.Exists(this.Folder_Apps + ""))
                {
                    FileStream fileStream3 = File.Create(this.Folder_Apps + "\\Remover");
                    fileStream3.Close();
                }
                else
                {
                    FileStream fileStream3 = File.Create("Remover");
                    fileStream3.Close();
                }
                this.Close();
            }
        }

        /// <summary>
        /// Writes the component list to Folder_Apps\Temp.xml. The list is a Packages root holding
        /// three header elements (a fixed version string, File_Version and the current time) and a
        /// Components element that the Composants_* methods fill in the order they are called.
        /// Three hives from the mounted image are loaded between the first fifteen writers and the
        /// last four. Everything runs on the worker thread, so UI changes go through Invoke.
        /// </summary>
        private void Composants()
        {
            // checked makes the index increments throw OverflowException on overflow, and the
            // catch below handles that like any other failure.
            checked
            {
                try
                {
                    XmlDocument xmlDocument1 = new XmlDocument();
                    xmlDocument1.Load("BelraTro.xml");
                    XmlNodeList elementsByTagName1 = xmlDocument1.GetElementsByTagName("Open");
                    int index1 = 0;
                    while (index1 < elementsByTagName1.Count)
                    {
                        // Mount_Language is set once for each Open element, so with several
                        // elements the label ends up showing the third attribute of the last one.
                        // The value is copied into a local declared inside the loop, so each
                        // delegate sees its own element's text.
                        string mountLanguage = elementsByTagName1.Item(index1).Attributes.Item(2).InnerText + "";
                        this.Invoke((MethodInvoker)delegate { this.Mount_Language.Text = mountLanguage; });
                        ++index1;
                    }
                    // writer_Xml is a form field shared with every Composants_* method. Each of
                    // them writes Element entries wherever the writer currently is, so they must
                    // run while Components, opened below, is the open element. The file is created
                    // fresh on each run and replaces any earlier Temp.xml.
                    this.writer_Xml = new XmlTextWriter(this.Folder_Apps + "\\Temp.xml", Encoding.UTF8);
                    this.writer_Xml.Formatting = Formatting.Indented;
                    this.writer_Xml.WriteStartDocument();
                    // A fixed XML comment is written after the declaration and before the Packages
                    // root.
                    this.writer_Xml.WriteComment("File generated by WinReducer 8.1 created by Soldatix2050 from www.product-site.example");
                    this.writer_Xml.WriteStartElement("Packages");
                    this.writer_Xml.WriteStartElement("WinReducer");
                    this.writer_Xml.WriteString("8.1");
                    this.writer_Xml.WriteEndElement();
                    this.writer_Xml.WriteStartElement("Version");
                    this.writer_Xml.WriteString(this.File_Version + "");
                    this.writer_Xml.WriteEndElement();
                    this.writer_Xml.WriteStartElement("Date");
                    // Concatenating with "" formats DateTime.Now with the current culture, so the
                    // layout of the Date text depends on the machine's regional settings.
                    this.writer_Xml.WriteString(string.Concat("", DateTime.Now));
                    this.writer_Xml.WriteEndElement();
                    this.writer_Xml.WriteStartElement("Components");
                    // The Element entries appear in Temp.xml in the same order as these calls.
                    this.Composants_Appearance();
                    this.Composants_Features();
                    this.Composants_InternetExplorer();
                    this.Composants_Remove_Accessories();
                    this.Composants_Remove_Cpls();
                    this.Composants_Remove_Drivers();
                    this.Composants_Remove_Fonts();
                    this.Composants_Remove_Keyboards();
                    this.Composants_Remove_Languages();
                    this.Composants_Remove_ModernUIApps();
                    this.Composants_Remove_Multimedia();
                    this.Composants_Remove_Network();
                    this.Composants_Remove_Themes();
                    this.Composants_Remove_Tweaks();
                    this.Composants_Remove_Optimizations();
                    // The default user profile, SOFTWARE and SYSTEM hives of the mounted image are
                    // loaded under HKLM as WR8_Default, WR8_Software and WR8_System. These loads
                    // happen only after the first fifteen writers and before Composants_Services
                    // and the three calls after it. This method does not unload the hives;
                    // bGW_Mount_DoWork unloads hives with these names at the start of a run.
                    Process process1 = new Process();
                    process1.StartInfo.FileName = "cmd.exe";
                    process1.StartInfo.UseShellExecute = false;
                    process1.StartInfo.CreateNoWindow = true;
                    process1.StartInfo.Arguments = "/C REG LOAD HKLM\\WR8_Default \"" + this.Folder_Mount + "\\TEMP_Windows\\Users\\Default\\NTUSER.DAT\"";
                    process1.Start();
                    process1.WaitForExit();
                    process1.StartInfo.Arguments = "/C REG LOAD HKLM\\WR8_Software \"" + this.Folder_Mount + "\\TEMP_Windows\\Windows\\System32\\config\\SOFTWARE\"";
                    process1.Start();
                    process1.WaitForExit();
                    process1.StartInfo.Arguments = "/C REG LOAD HKLM\\WR8_System \"" + this.Folder_Mount + "\\TEMP_Windows\\Windows\\System32\\config\\SYSTEM\"";
                    process1.Start();
                    process1.WaitForExit();
                    process1.Close();
                    this.Composants_Services();
                    this.Composants_System();
                    this.Composants_Unattended();
                    this.Composants_Presets();
                    // The two end calls close Components and then Packages. Flush and Close must
                    // both run for Temp.xml to be complete on disk.
                    this.writer_Xml.WriteEndElement();
                    this.writer_Xml.WriteEndElement();
                    this.writer_Xml.WriteEndDocument();
                    this.writer_Xml.Flush();
                    this.writer_Xml.Close();
                }
                catch (Exception)
                {
                    // Any exception from the list writing lands here. The language file is
                    // searched for Remover elements whose first attribute is named Cancel, and
                    // that attribute's text is shown in a message box. The form is then closed
                    // through Invoke, because this code runs on the worker thread.
                    XmlDocument xmlDocument1 = new XmlDocument();
                    xmlDocument1.Load(this.File_Language + "");
                    XmlNodeList elementsByTagName1 = xmlDocument1.GetElementsByTagName("Remover");
                    int index1 = 0;
                    while (index1 < elementsByTagName1.Count)
                    {
                        if (elementsByTagName1.Item(index1).Attributes.Item(0).Name == "Cancel")
                            MessageBox.Show(elementsByTagName1.Item(index1).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        ++index1;
                    }
                    this.Invoke((MethodInvoker)delegate { this.Close(); });
                }
            }
        }

        /// <summary>
        /// Writes the 43 Appearance entries into the open Components element. Each entry is an
        /// empty Element with Category, Name, Selected and one more attribute, for example
        /// &lt;Element Category="Appearance" Name="Hibernate" Selected="false" Value="" /&gt;.
        /// Every entry gets Selected="false". Forty-one entries carry an empty Value, while the
        /// last two use Position and Size instead. The method needs writer_Xml to be open inside
        /// Components, which Composants arranges before calling it.
        /// </summary>
        private void Composants_Appearance()
        {
            // The first seven entries cover the desktop context menu, Safe Mode and the five power
            // and session actions. Shutdown and Shutdown (Hybrid) are separate entries, so a
            // reader matching on Name must use the full text, including the parentheses.
            this.writer_Xml.WriteStartElement("Element");
            this.writer_Xml.WriteAttributeString("Category", "Appearance");
            this.writer_Xml.WriteAttributeString("Name", "Activate Desktop Context Menu");
            this.writer_Xml.WriteAttributeString("Selected", "false");
            this.writer_Xml.WriteAttributeString("Value", "");
            this.writer_Xml.WriteEndElement();
            this.writer_Xml.WriteStartElement("Element");
            this.writer_Xml.WriteAttributeString("Category", "Appearance");
            this.writer_Xml.WriteAttributeString("Name", "Safe Mode");
            this.writer_Xml.WriteAttributeString("Selected", "false");
            this.writer_Xml.WriteAttributeString("Value", "");
            this.writer_Xml.WriteEndElement();
            this.writer_Xml.WriteStartElement("Element");
            this.writer_Xml.WriteAttributeString("Category", "Appearance");
            this.writer_Xml.WriteAttributeString("Name", "Hibernate");
            this.writer_Xml.WriteAttributeString("Selected", "false");
            this.writer_Xml.WriteAttributeString("Value", "");
            this.writer_Xml.WriteEndElement();
            this.writer_Xml.WriteStartElement("Element");
            this.writer_Xml.WriteAttributeString("Category", "Appearance");
            this.writer_Xml.WriteAttributeString("Name", "Logout");
            this.writer_Xml.WriteAttributeString("Selected", "false");
            this.writer_Xml.WriteAttributeString("Value", "");
            this.writer_Xml.WriteEndElement();
            this.writer_Xml.WriteStartElement("Element");
            this.writer_Xml.WriteAttributeString("Category", "Appearance");
            this.writer_Xml.WriteAttributeString("Name", "Restart");
            this.writer_Xml.WriteAttributeString("Selected", "false");
            this.writer_Xml.WriteAttributeString("Value", "");
            this.writer_Xml.WriteEndElement();
            this.writer_Xml.WriteStartElement("Element");
            this.writer_Xml.WriteAttributeString("Category", "Appearance");
            this.writer_Xml.WriteAttributeString("Name", "Shutdown");
            this.writer_Xml.WriteAttributeString("Selected", "false");
            this.writer_Xml.WriteAttributeString("Value", "");
            this.writer_Xml.WriteEndElement();
            this.writer_Xml.WriteStartElement("Element");
            this.writer_Xml.WriteAttributeString("Category", "Appearance");
            this.writer_Xml.WriteAttributeString("Name", "Shutdown (Hybrid)");
            this.writer_Xml.WriteAttributeString("Selected", "false");
            this.writer_Xml.WriteAttributeString("Value", "");
            this.writer_Xml.WriteEndElement();
            this.writer_Xml.WriteStartElement("Element");
            this.writer_Xml.WriteAttributeString("Category", "Appearance");
            this.writer_Xml.WriteAttributeString("Name", "Activate Theme Support");
            this.writer_Xml.WriteAttributeString("Selected", "false");
            this.writer_Xml.WriteAttributeString("Value", "");
            this.writer_Xml.WriteEndElement();
            // The theme pack entry sits between theme support and the backgrounds. Its Name holds
            // a product name verbatim, so renaming it changes the key that anything reading this
            // file must match.
            this.writer_Xml.WriteStartElement("Element");
            this.writer_Xml.WriteAttributeString("Category", "Appearance");
            this.writer_Xml.WriteAttributeString("Name", "WinReducer Theme Pack");
            this.writer_Xml.WriteAttributeString("Selected", "false");
            this.writer_Xml.WriteAttributeString("Value", "");
            this.writer_Xml.WriteEndElement();
            // Six background entries follow, each named "Background - " plus a target. The spaces
            // around the dash are part of the name.
            this.writer_Xml.WriteStartElement("Element");
            this.writer_Xml.WriteAttributeString("Category", "Appearance");
            this.writer_Xml.WriteAttributeString("Name", "Background - Boot");
            this.writer_Xml.WriteAttributeString("Selected", "false");
            this.writer_Xml.WriteAttributeString("Value", "");
            this.writer_Xml.WriteEndElement();
            this.writer_Xml.WriteStartElement("Element");
            this.writer_Xml.WriteAttributeString("Category", "Appearance");
            this.writer_Xml.WriteAttributeString("Name", "Background - Boot Window");
            this.writer_Xml.WriteAttributeString("Selected", "false");
            this.writer_Xml.WriteAttributeString("Value", "");
            this.writer_Xml.WriteEndElement();
            this.writer_Xml.WriteStartElement("Element");
            this.writer_Xml.WriteAttributeString("Category", "Appearance");
            this.writer_Xml.WriteAttributeString("Name", "Background - Lockscreen");
            this.writer_Xml.WriteAttributeString("Selected", "false");
            this.writer_Xml.WriteAttributeString("Value", "");
            this.writer_Xml.WriteEndElement();
            this.writer_Xml.WriteStartElement("Element");
            this.writer_Xml.WriteAttributeString("Category", "Appearance");
            this.writer_Xml.WriteAttributeString("Name", "Background - Logo");
            this.writer_Xml.WriteAttributeString("Selected", "false");
            this.writer_Xml.WriteAttributeString("Value", "");
            this.writer_Xml.WriteEndElement();
            this.writer_Xml.WriteStartElement("Element");
            this.writer_Xml.WriteAttributeString("Category", "Appearance");
            this.writer_Xml.WriteAttributeString("Name", "Background - Picture Password");
            this.writer_Xml.WriteAttributeString("Selected", "false");
            this.writer_Xml.WriteAttributeString("Value", "");
            this.writer_Xml.WriteEndElement();
            this.writer_Xml.WriteStartElement("Element");
            this.writer_Xml.WriteAttributeString("Category", "Appearance");
            this.writer_Xml.WriteAttributeString("Name", "Background - Wallpaper");
            this.writer_Xml.WriteAttributeString("Selected", "false");
            this.writer_Xml.WriteAttributeString("Value", "");
            this.writer_Xml.WriteEndElement();
            // Fifteen cursor entries follow, one for each pointer role. The two diagonal resize
            // entries differ only in the trailing 1 or 2.
            this.writer_Xml.WriteStartElement("Element");
            this.writer_Xml.WriteAttributeString("Category", "Appearance");
            this.writer_Xml.WriteAttributeString("Name", "Cursor - Arrow");
            this.writer_Xml.WriteAttributeString("Selected", "false");
            this.writer_Xml.WriteAttributeString("Value", "");
            this.writer_Xml.WriteEndElement();
            this.writer_Xml.WriteStartElement("Element");
            this.writer_Xml.WriteAttributeString("Category", "Appearance");
            this.writer_Xml.WriteAttributeString("Name", "Cursor - Busy");
            this.writer_Xml.WriteAttributeString("Selected", "false");
            this.writer_Xml.WriteAttributeString("Value", "");
            this.writer_Xml.WriteEndElement();
            this.writer_Xml.WriteStartElement("Element");
            this.writer_Xml.WriteAttributeString("Category", "Appearance");
            this.writer_Xml.WriteAttributeString("Name", "Cursor - Cross");
            this.writer_Xml.WriteAttributeString("Selected", "false");
            this.writer_Xml.WriteAttributeString("Value", "");
            this.writer_Xml.WriteEndElement();
            this.writer_Xml.WriteStartElement("Element");
            this.writer_Xml.WriteAttributeString("Category", "Appearance");
            this.writer_Xml.WriteAttributeString("Name", "Cursor - Help");
            this.writer_Xml.WriteAttributeString("Selected", "false");
            this.writer_Xml.WriteAttributeString("Value", "");
            this.writer_Xml.WriteEndElement();
            this.writer_Xml.WriteStartElement("Element");
            this.writer_Xml.WriteAttributeString("Category", "Appearance");
            this.writer_Xml.WriteAttributeString("Name", "Cursor - Link");
            this.writer_Xml.WriteAttributeString("Selected", "false");
            this.writer_Xml.WriteAttributeString("Value", "");
            this.writer_Xml.WriteEndElement();
            this.writer_Xml.WriteStartElement("Element");
            this.writer_Xml.WriteAttributeString("Category", "Appearance");
            this.writer_Xml.WriteAttributeString("Name", "Cursor - Move");
            this.writer_Xml.WriteAttributeString("Selected", "false");
            this.writer_Xml.WriteAttributeString("Value", "");
            this.writer_Xml.WriteEndElement();
            this.writer_Xml.WriteStartElement("Element");
            this.writer_Xml.WriteAttributeString("Category", "Appearance");
            this.writer_Xml.WriteAttributeString("Name", "Cursor - Pen");
            this.writer_Xml.WriteAttributeString("Selected", "false");
            this.writer_Xml.WriteAttributeString("Value", "");
            this.writer_Xml.WriteEndElement();
            this.writer_Xml.WriteStartElement("Element");
            this.writer_Xml.WriteAttributeString("Category", "Appearance");
            this.writer_Xml.WriteAttributeString("Name", "Cursor - Resize Diagonal 1");
            this.writer_Xml.WriteAttributeString("Selected", "false");
            this.writer_Xml.WriteAttributeString("Value", "");
            this.writer_Xml.WriteEndElement();
            this.writer_Xml.WriteStartElement("Element");
            this.writer_Xml.WriteAttributeString("Category", "Appearance");
            this.writer_Xml.WriteAttributeString("Name", "Cursor - Resize Diagonal 2");
            this.writer_Xml.WriteAttributeString("Selected", "false");
            this.writer_Xml.WriteAttributeString("Value", "");
            this.writer_Xml.WriteEndElement();
            this.writer_Xml.WriteStartElement("Element");
            this.writer_Xml.WriteAttributeString("Category", "Appearance");
            this.writer_Xml.WriteAttributeString("Name", "Cursor - Resize Horizontal");
            this.writer_Xml.WriteAttributeString("Selected", "false");
            this.writer_Xml.WriteAttributeString("Value", "");
            this.writer_Xml.WriteEndElement();
            this.writer_Xml.WriteStartElement("Element");
            this.writer_Xml.WriteAttributeString("Category", "Appearance");
            this.writer_Xml.WriteAttributeString("Name", "Cursor - Resize Vertical");
            this.writer_Xml.WriteAttributeString("Selected", "false");
            this.writer_Xml.WriteAttributeString("Value", "");
            this.writer_Xml.WriteEndElement();
            this.writer_Xml.WriteStartElement("Element");
            this.writer_Xml.WriteAttributeString("Category", "Appearance");
            this.writer_Xml.WriteAttributeString("Name", "Cursor - Text");
            this.writer_Xml.WriteAttributeString("Selected", "false");
            this.writer_Xml.WriteAttributeString("Value", "");
            this.writer_Xml.WriteEndElement();
            this.writer_Xml.WriteStartElement("Element");
            this.writer_Xml.WriteAttributeString("Category", "Appearance");
            this.writer_Xml.WriteAttributeString("Name", "Cursor - Unavailable");
            this.writer_Xml.WriteAttributeString("Selected", "false");
            this.writer_Xml.WriteAttributeString("Value", "");
            this.writer_Xml.WriteEndElement();
            this.writer_Xml.WriteStartElement("Element");
            this.writer_Xml.WriteAttributeString("Category", "Appearance");
            this.writer_Xml.WriteAttributeString("Name", "Cursor - Up");
            this.writer_Xml.WriteAttributeString("Selected", "false");
            this.writer_Xml.WriteAttributeString("Value", "");
            this.writer_Xml.WriteEndElement();
            this.writer_Xml.WriteStartElement("Element");
            this.writer_Xml.WriteAttributeString("Category", "Appearance");
            this.writer_Xml.WriteAttributeString("Name", "Cursor - Working");
            this.writer_Xml.WriteAttributeString("Selected", "false");
            this.writer_Xml.WriteAttributeString("Value", "");
            this.writer_Xml.WriteEndElement();
            // Two entries are named after DLL files rather than settings, and the .dll extension
            // is part of the Name text.
            this.writer_Xml.WriteStartElement("Element");
            this.writer_Xml.WriteAttributeString("Category", "Appearance");
            this.writer_Xml.WriteAttributeString("Name", "Imageres.dll");
            this.writer_Xml.WriteAttributeString("Selected", "false");
            this.writer_Xml.WriteAttributeString("Value", "");
            this.writer_Xml.WriteEndElement();
            this.writer_Xml.WriteStartElement("Element");
            this.writer_Xml.WriteAttributeString("Category", "Appearance");
            this.writer_Xml.WriteAttributeString("Name", "Shell32.dll");
            this.writer_Xml.WriteAttributeString("Selected", "false");
            this.writer_Xml.WriteAttributeString("Value", "");
            this.writer_Xml.WriteEndElement();
            // Four Modern UI entries follow: one background and three colours, the colours told
            // apart only by the word in parentheses.
            this.writer_Xml.WriteStartElement("Element");
            this.writer_Xml.WriteAttributeString("Category", "Appearance");
            this.writer_Xml.WriteAttributeString("Name", "Modern UI Background");
            this.writer_Xml.WriteAttributeString("Selected", "false");
            this.writer_Xml.WriteAttributeString("Value", "");
            this.writer_Xml.WriteEndElement();
            this.writer_Xml.WriteStartElement("Element");
            this.writer_Xml.WriteAttributeString("Category", "Appearance");
            this.writer_Xml.WriteAttributeString("Name", "Modern UI Color (Accent)");
            this.writer_Xml.WriteAttributeString("Selected", "false");
            this.writer_Xml.WriteAttributeString("Value", "");
            this.writer_Xml.WriteEndElement();
            this.writer_Xml.WriteStartElement("Element");
            this.writer_Xml.WriteAttributeString("Category", "Appearance");
            this.writer_Xml.WriteAttributeString("Name", "Modern UI Color (Background)");
            this.writer_Xml.WriteAttributeString("Selected", "false");
            this.writer_Xml.WriteAttributeString("Value", "");
            this.writer_Xml.WriteEndElement();
            this.writer_Xml.WriteStartElement("Element");
            this.writer_Xml.WriteAttributeString("Category", "Appearance");
            this.writer_Xml.WriteAttributeString("Name", "Modern UI Color (Login)");
            this.writer_Xml.WriteAttributeString("Selected", "false");
            this.writer_Xml.WriteAttributeString("Value", "");
            this.writer_Xml.WriteEndElement();
            this.writer_Xml.WriteStartElement("Element");
            this.writer_Xml.WriteAttributeString("Category", "Appearance");
            this.writer_Xml.WriteAttributeString("Name", "Windows Theme");
            this.writer_Xml.WriteAttributeString("Selected", "false");
            this.writer_Xml.WriteAttributeString("Value", "");
            this.writer_Xml.WriteEndElement();
            // The remaining entries are general customisations. They still use the Appearance
            // category and the same empty Value.
            this.writer_Xml.WriteStartElement("Element");
            this.writer_Xml.WriteAttributeString("Category", "Appearance");
            this.writer_Xml.WriteAttributeString("Name", "Activate Various Customizations");
            this.writer_Xml.WriteAttributeString("Selected", "false");
            this.writer_Xml.WriteAttributeString("Value", "");
            this.writer_Xml.WriteEndElement();
            this.writer_Xml.WriteStartElement("Element");
            this.writer_Xml.WriteAttributeString("Category", "Appearance");
            this.writer_Xml.WriteAttributeString("Name", "Control Panel View");
            this.writer_Xml.WriteAttributeString("Selected", "false");
            this.writer_Xml.WriteAttributeString("Value", "");
            this.writer_Xml.WriteEndElement();
            this.writer_Xml.WriteStartElement("Element");
            this.writer_Xml.WriteAttributeString("Category", "Appearance");
            this.writer_Xml.WriteAttributeString("Name", "Mouse - Sensitivity");
            this.writer_Xml.WriteAttributeString("Selected", "false");
            this.writer_Xml.WriteAttributeString("Value", "");
            this.writer_Xml.WriteEndElement();
            this.writer_Xml.WriteStartElement("Element");
            this.writer_Xml.WriteAttributeString("Category", "Appearance");
            this.writer_Xml.WriteAttributeString("Name", "Open Files Click");
            this.writer_Xml.WriteAttributeString("Selected", "false");
            this.writer_Xml.WriteAttributeString("Value", "");
            this.writer_Xml.WriteEndElement();
            // From here on the fourth attribute changes name. Taskbar Position stores its setting
            // in Position, and Taskbar Size below stores it in Size, so a reader that looks for
            // Value finds none on these two entries.
            this.writer_Xml.WriteStartElement("Element");
            this.writer_Xml.WriteAttributeString("Category", "Appearance");
            this.writer_Xml.WriteAttributeString("Name", "Taskbar Position");
            this.writer_Xml.WriteAttributeString("Selected", "false");
            this.writer_Xml.WriteAttributeString("Position", "");
            this.writer_Xml.WriteEndElement();
            this.writer_Xml.WriteStartElement("Element");
            this.writer_Xml.WriteAttributeString("Category", "Appearance");
            this.writer_Xml.WriteAttributeString("Name", "Taskbar Size");
            this.writer_Xml.WriteAttributeString("Selected", "false");
            this.writer_Xml.WriteAttributeString("Size", "");
            this.writer_Xml.WriteEndElement();
        }
    }
}
