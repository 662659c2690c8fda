/*
 * Drives the ISO/WIM tool panel of the tools form, including an optional USB drive list and a UEFI
 * toggle. All user-facing text is looked up by tag and attribute position in the language XML at
 * File_Language. The WIM/ISO radio handlers and the folder picker set up the panel. The save
 * button validates input and starts bGW_ISO. Its DoWork runs a chain of cmd.exe commands: unload
 * hives, commit the mount with ImageX, export and replace install.wim, optionally split it into
 * .swm parts, copy config files next to the media, and build the ISO with oscdimg.
 * RunWorkerCompleted then clears the Open entries in BelraTro.xml and closes the form. State is
 * passed through form fields (BGW, Error_Code, totalCompo, Folder_ISO, Folder_Extract), so the
 * save handler must set the folders before the worker starts.
 */
namespace BelraTro
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Security;
    using System.Windows.Forms;
    using System.Xml;

    public partial class Form_Tools : Form
    {
        /// <summary>
        /// Removes the characters cmd.exe treats as quoting, chaining, redirection, escape or
        /// variable markers from text that is pasted into command lines. For example, a&amp;b"c
        /// becomes abc. Null or empty input is returned unchanged.
        /// </summary>
        private static string StripCommandChars(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            char[] forbidden = { '"', '&', '|', '<', '>', '^', '%' };
            string result = value;
            foreach (char c in forbidden)
            {
                result = result.Replace(c.ToString(), "");
            }
            return result;
        }

        /// <summary>
        /// Each report advances the bar by totalCompo, and Maximum is totalCompo squared, so the
        /// bar fills after exactly totalCompo reports. For example, with totalCompo 4 the Maximum
        /// is 16 and four steps of 4 reach it.
        /// </summary>
        private void bGW_Updates_Dowload_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            this.Updates_Download_Progress.Minimum = 0;
            this.Updates_Download_Progress.Maximum = this.totalCompo * this.totalCompo;
            this.Updates_Download_Progress.Step = this.totalCompo;
            this.Updates_Download_Progress.PerformStep();
        }

        private void bGW_Updates_Dowload_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            XmlDocument xmlDocument = null;
            XmlDocument xmlDocument2 = null;
            XmlNodeList xmlNodeList = null;
            XmlNodeList xmlNodeList2 = null;
            // Removes the downloaded Updates.wcu before the result message, whichever way the
            // download went.
            if (File.Exists("" + Folder_Apps + "\\Updates.wcu"))
            {
                File.Delete("" + Folder_Apps + "\\Updates.wcu");
            }
            // Error_Code "1" shows the Error text of the Updates entry and "0" shows its Finish
            // text. Any other value shows nothing, but the form still resets both flags and
            // closes.
            if (Error_Code == "1")
            {
                xmlDocument = new XmlDocument();
                xmlDocument.Load("" + File_Language + "");
                xmlNodeList2 = xmlDocument.GetElementsByTagName("Updates");
                for (int i = 0; i < xmlNodeList2.Count; i++)
                {
                    if (xmlNodeList2.Item(i).Attributes.Item(0).Name == "Error")
                    {
                        MessageBox.Show("" + xmlNodeList2.Item(i).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
            if (Error_Code == "0")
            {
                xmlDocument2 = new XmlDocument();
                xmlDocument2.Load("" + File_Language + "");
                xmlNodeList = xmlDocument2.GetElementsByTagName("Updates");
                for (int j = 0; j < xmlNodeList.Count; j++)
                {
                    if (xmlNodeList.Item(j).Attributes.Item(0).Name == "Finish")
                    {
                        MessageBox.Show("" + xmlNodeList.Item(j).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            BGW = "0";
            Error_Code = "0";
            base.Close();
        }

        private void Tools_Iso_Click(object sender, EventArgs e)
        {
            XmlDocument xmlDocument = null;
            XmlDocument xmlDocument2 = null;
            XmlNodeList xmlNodeList = null;
            XmlNodeList xmlNodeList2 = null;
            xmlDocument = new XmlDocument();
            xmlDocument.Load("" + File_Language + "");
            // Every ISO element whose first attribute is named Text overwrites the caption, so the
            // last match wins. If there is no match, the caption keeps its previous value.
            xmlNodeList2 = xmlDocument.GetElementsByTagName("ISO");
            for (int i = 0; i < xmlNodeList2.Count; i++)
            {
                if (xmlNodeList2.Item(i).Attributes.Item(0).Name == "Text")
                {
                    Tools_Text.Text = "" + xmlNodeList2.Item(i).Attributes.Item(0).InnerText + "";
                }
            }
            Tools_Text.Visible = true;
            // In Tools mode the folder group is captioned from the sixth attribute of the Folder
            // entry. The folder box is emptied, so a stale path cannot be reused.
            if (Tools_Iso_Panel_Tools.Checked)
            {
                xmlDocument2 = new XmlDocument();
                xmlDocument2.Load("" + File_Language + "");
                xmlNodeList = xmlDocument2.GetElementsByTagName("ISO");
                for (int j = 0; j < xmlNodeList.Count; j++)
                {
                    if (xmlNodeList.Item(j).Attributes.Item(0).Name == "Folder")
                    {
                        Tools_Iso_Panel_Group_Folder.Text = "" + xmlNodeList.Item(j).Attributes.Item(5).InnerText + "";
                        Tools_Iso_Panel_Group_Folder_Text.Text = "";
                    }
                }
            }
            Tools_Iso_Panel.BringToFront();
            Tools_Iso_Panel.Visible = true;
        }

        private void Tools_Iso_Panel_WIM_CheckedChanged(object sender, EventArgs e)
        {
            // Only the newly checked radio button does work, so the unchecking event of the other
            // option is ignored. WIM output has no ISO name or label, so those fields are hidden
            // and the split-size fields are shown. The folder picker is shown only in Tools mode.
            if (Tools_Iso_Panel_WIM.Checked)
            {
                Tools_Iso_Panel_Group.Visible = true;
                Tools_Iso_Panel_SaveISO.Visible = true;
                if (Tools_Iso_Panel_Tools.Checked)
                {
                    Tools_Iso_Panel_Group_Folder.Visible = true;
                    Tools_Iso_Panel_Group_Folder_Text.Visible = true;
                    Tools_Iso_Panel_Group_Folder_Text_Change.Visible = true;
                }
                else
                {
                    Tools_Iso_Panel_Group_Folder.Visible = false;
                    Tools_Iso_Panel_Group_Folder_Text.Visible = false;
                    Tools_Iso_Panel_Group_Folder_Text_Change.Visible = false;
                }
                Tools_Iso_Panel_Group_Name.Visible = false;
                Tools_Iso_Panel_Group_Name_Text.Visible = false;
                Tools_Iso_Panel_Group_Label.Visible = false;
                Tools_Iso_Panel_Group_Label_Text.Visible = false;
                Tools_Iso_Panel_Group_SplitWim.Visible = true;
                Tools_Iso_Panel_Group_SplitWim_Text.Visible = true;
                Tools_Iso_Panel_Group_SplitWim_Text_Infos.Visible = true;
            }
        }

        private void Tools_Iso_Panel_ISO_CheckedChanged(object sender, EventArgs e)
        {
            // ISO output needs the folder, name and label but no split size, so the split-size
            // fields are hidden.
            if (Tools_Iso_Panel_ISO.Checked)
            {
                Tools_Iso_Panel_Group.Visible = true;
                Tools_Iso_Panel_SaveISO.Visible = true;
                Tools_Iso_Panel_Group_SplitWim.Visible = false;
                Tools_Iso_Panel_Group_SplitWim_Text.Visible = false;
                Tools_Iso_Panel_Group_SplitWim_Text_Infos.Visible = false;
                Tools_Iso_Panel_Group_Folder.Visible = true;
                Tools_Iso_Panel_Group_Folder_Text.Visible = true;
                Tools_Iso_Panel_Group_Folder_Text_Change.Visible = true;
                Tools_Iso_Panel_Group_Name.Visible = true;
                Tools_Iso_Panel_Group_Name_Text.Visible = true;
                Tools_Iso_Panel_Group_Label.Visible = true;
                Tools_Iso_Panel_Group_Label_Text.Visible = true;
            }
        }

        private void Tools_Iso_Panel_Group_Folder_Text_Change_Click(object sender, EventArgs e)
        {
            XmlDocument xmlDocument = null;
            XmlNodeList xmlNodeList = null;
            FolderBrowserDialog OpenFolderISOFileDialog = null;
            xmlDocument = new XmlDocument();
            xmlDocument.Load("" + File_Language + "");
            OpenFolderISOFileDialog = new FolderBrowserDialog();
            // In Tools mode the dialog gets the localized Open description and starts at
            // Folder_Extract. Otherwise it starts at Folder_ISO with no description.
            if (Tools_Iso_Panel_Tools.Checked)
            {
                xmlNodeList = xmlDocument.GetElementsByTagName("ISO");
                for (int i = 0; i < xmlNodeList.Count; i++)
                {
                    if (xmlNodeList.Item(i).Attributes.Item(0).Name == "Open")
                    {
                        OpenFolderISOFileDialog.Description = "" + xmlNodeList.Item(i).Attributes.Item(0).InnerText + " ...";
                    }
                }
                OpenFolderISOFileDialog.SelectedPath = "" + Folder_Extract + "";
            }
            else
            {
                OpenFolderISOFileDialog.SelectedPath = "" + Folder_ISO + "";
            }
            if (OpenFolderISOFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Outside Tools mode any chosen folder is accepted as the output folder.
                if (!Tools_Iso_Panel_Tools.Checked)
                {
                    Tools_Iso_Panel_Group_Folder_Text.Text = "" + OpenFolderISOFileDialog.SelectedPath + "";
                }
                else
                {
                    // In Tools mode the folder must already contain sources\install.wim and that
                    // file must not be read-only, because the worker deletes and replaces it. A
                    // missing file shows Error01 and a read-only file shows Error02. In both cases
                    // the folder box keeps its old text.
                    if (File.Exists($"{OpenFolderISOFileDialog.SelectedPath}\\sources\\install.wim"))
                    {
                        if ((File.GetAttributes($@"{OpenFolderISOFileDialog.SelectedPath}\sources\install.wim") & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                        {
                            xmlNodeList = xmlDocument.GetElementsByTagName("OpenFolderISO");
                            for (int i = 0; i < xmlNodeList.Count; i++)
                            {
                                // The Error02 text is matched and read at the second attribute,
                                // not the first as in the Error01 branch.
                                if (xmlNodeList.Item(i).Attributes.Item(1).Name == "Error02")
                                {
                                    MessageBox.Show("" + xmlNodeList.Item(i).Attributes.Item(1).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                            }
                        }
                        else
                        {
                            Tools_Iso_Panel_Group_Folder_Text.Text = "" + OpenFolderISOFileDialog.SelectedPath + "";
                        }
                    }
                    else
                    {
                        xmlNodeList = xmlDocument.GetElementsByTagName("OpenFolderISO");
                        for (int i = 0; i < xmlNodeList.Count; i++)
                        {
                            if (xmlNodeList.Item(i).Attributes.Item(0).Name == "Error01")
                            {
                                MessageBox.Show("" + xmlNodeList.Item(i).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                    }
                }
            }
        }

        private void Tools_Iso_Panel_SaveISO_Click(object sender, EventArgs e)
        {
            // Both answers start as DialogResult.None. If the language file has no matching entry,
            // no dialog is shown and the Yes checks below fail, so nothing is deleted and the
            // build does not start.
            DialogResult saveAnswer = new DialogResult();
            DialogResult overwriteAnswer = new DialogResult();
            XmlDocument xmlDocument = null;
            XmlDocument xmlDocument3 = null;
            XmlDocument xmlDocument4 = null;
            XmlDocument xmlDocument5 = null;
            XmlNodeList xmlNodeList = null;
            XmlNodeList xmlNodeList3 = null;
            XmlNodeList xmlNodeList4 = null;
            XmlNodeList xmlNodeList5 = null;
            BGW = "0";
            // An empty folder box skips all validation and only shows the Error01 text from the
            // first attribute.
            if (Tools_Iso_Panel_Group_Folder_Text.Text != "")
            {
                if (Tools_Iso_Panel_ISO.Checked)
                {
                    // An ISO with the same name in the output folder must be deleted before the
                    // build can proceed. If the user says no, BGW stays "0". Outside Tools mode the
                    // output folder is the chosen folder.
                    string Folder_Output = Tools_Iso_Panel_Tools.Checked ? Folder_ISO : Tools_Iso_Panel_Group_Folder_Text.Text;
                    if (File.Exists("" + Folder_Output + "\\" + Tools_Iso_Panel_Group_Name_Text.Text + ".iso"))
                    {
                        xmlDocument = new XmlDocument();
                        xmlDocument.Load("" + File_Language + "");
                        xmlNodeList = xmlDocument.GetElementsByTagName("ISO");
                        for (int i = 0; i < xmlNodeList.Count; i++)
                        {
                            if (xmlNodeList.Item(i).Attributes.Item(0).Name == "Error01")
                            {
                                // The message joins the second and third attributes of the entry
                                // with a blank line between them.
                                overwriteAnswer = MessageBox.Show("" + xmlNodeList.Item(i).Attributes.Item(1).InnerText + "\n\n" + xmlNodeList.Item(i).Attributes.Item(2).InnerText + "", "", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                            }
                        }
                        if (overwriteAnswer == DialogResult.Yes)
                        {
                            File.Delete("" + Folder_Output + "\\" + Tools_Iso_Panel_Group_Name_Text.Text + ".iso");
                            BGW = "1";
                        }
                    }
                    else
                    {
                        BGW = "1";
                    }
                }
                else if (Tools_Iso_Panel_WIM.Checked)
                {
                    // A standalone WIM must be split, so a split size is required. An empty size
                    // turns the box red and blocks the build. A filled size restores the normal
                    // window colour. When NotStandalone is checked, the split size is optional.
                    if (!NotStandalone.Checked && Tools_Iso_Panel_Group_SplitWim_Text.Text != "")
                    {
                        BGW = "1";
                        Color Back = SystemColors.Window;
                        Tools_Iso_Panel_Group_SplitWim_Text.BackColor = Back;
                    }
                    else if (!NotStandalone.Checked && Tools_Iso_Panel_Group_SplitWim_Text.Text == "")
                    {
                        BGW = "0";
                        Color Back = Color.Red;
                        Tools_Iso_Panel_Group_SplitWim_Text.BackColor = Back;
                    }
                    else if (NotStandalone.Checked)
                    {
                        BGW = "1";
                    }
                }
                else
                {
                    // With neither output option chosen, the build is not started.
                    BGW = "0";
                }
                if (BGW == "1")
                {
                    xmlDocument3 = new XmlDocument();
                    xmlDocument3.Load("" + File_Language + "");
                    xmlNodeList3 = xmlDocument3.GetElementsByTagName("ISO");
                    for (int i = 0; i < xmlNodeList3.Count; i++)
                    {
                        if (xmlNodeList3.Item(i).Attributes.Item(0).Name == "Save")
                        {
                            saveAnswer = MessageBox.Show("" + xmlNodeList3.Item(i).Attributes.Item(1).InnerText + "", "", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                        }
                    }
                    // All tool buttons and both output options are disabled while the worker runs.
                    // This keeps the shared fields and the media folder from changing under it.
                    // They are not re-enabled here, because completion closes the form.
                    if (saveAnswer == DialogResult.Yes)
                    {
                        Tools_Updates.Enabled = false;
                        Tools_Usb.Enabled = false;
                        Tools_PresetEditor.Enabled = false;
                        Tools_Iso_Panel_WIM.Enabled = false;
                        Tools_Iso_Panel_ISO.Enabled = false;
                        Tools_Iso_Panel_Group.Visible = false;
                        Tools_Iso_Panel_SaveISO.Enabled = false;
                        Tools_Iso_Panel_SaveISO_ProgressBar.Visible = true;
                        // Outside Tools mode the chosen folder is the ISO output folder, and the
                        // extracted media folder comes from the fourth attribute of the Open
                        // entries in BelraTro.xml. In Tools mode the chosen folder is the
                        // media folder itself.
                        if (!Tools_Iso_Panel_Tools.Checked)
                        {
                            Folder_ISO = "" + Tools_Iso_Panel_Group_Folder_Text.Text + "";
                            xmlDocument4 = new XmlDocument();
                            xmlDocument4.Load("BelraTro.xml");
                            xmlNodeList4 = xmlDocument4.GetElementsByTagName("Open");
                            for (int i = 0; i < xmlNodeList4.Count; i++)
                            {
                                // The assignment runs for every Open entry, so Folder_Extract ends
                                // up with the Extract value of the last one.
                                Folder_Extract = "" + xmlNodeList4.Item(i).Attributes.Item(3).InnerText + "";
                            }
                        }
                        else
                        {
                            Folder_Extract = "" + Tools_Iso_Panel_Group_Folder_Text.Text + "";
                        }
                        // RunWorkerAsync returns at once. BGW is reset straight away and does not
                        // track whether the worker is running.
                        bGW_ISO.RunWorkerAsync();
                        BGW = "0";
                    }
                    else
                    {
                        BGW = "0";
                    }
                }
            }
            else
            {
                xmlDocument5 = new XmlDocument();
                xmlDocument5.Load("" + File_Language + "");
                xmlNodeList5 = xmlDocument5.GetElementsByTagName("ISO");
                for (int i = 0; i < xmlNodeList5.Count; i++)
                {
                    if (xmlNodeList5.Item(i).Attributes.Item(0).Name == "Error01")
                    {
                        MessageBox.Show("" + xmlNodeList5.Item(i).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
        }

        private void bGW_ISO_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            XmlNodeList xmlNodeList = null;
            XmlNodeList xmlNodeList2 = null;
            XmlNodeList xmlNodeList3 = null;
            XmlDocument xmlDocument = null;
            XmlDocument xmlDocument2 = null;
            // totalCompo must equal the number of ReportProgress calls on the chosen path. Tools
            // mode makes 3 calls. The full path makes 13: six after the hive and unmount steps,
            // four around the export and cleanup, and three shared at the end. With 13 the bar
            // maximum is 169 and 13 steps of 13 fill it.
            totalCompo = 3;
            // One ProcessStartInfo and one Process are reused for every command. Only Arguments
            // changes, and each command is awaited before the next one starts, so the steps run
            // strictly in order.
            ProcessStartInfo processStartInfo = new ProcessStartInfo
            {
                FileName = "cmd.exe",
                UseShellExecute = false,
                CreateNoWindow = true
            };
            Process process = new Process();
            if (!Tools_Iso_Panel_Tools.Checked)
            {
                totalCompo = 13;
                // regedit is killed first, presumably so no open editor holds the loaded hives
                // that the next commands unload.
                processStartInfo.Arguments = "/C TASKKILL /F /IM regedit.exe";
                process.StartInfo = processStartInfo;
                process.Start();
                process.WaitForExit();
                bGW_ISO.ReportProgress(totalCompo);
                // FOR /F runs REG QUERY to find every HKLM key whose name matches the TEMP_Windows
                // pattern, then passes each key path to REG UNLOAD. A single % is used because
                // this runs on a cmd /C command line, not in a batch file.
                processStartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"HKLM\" /S /K /F \"*/TEMP_Windows/*\"') DO REG UNLOAD \"%X\"";
                process.StartInfo = processStartInfo;
                process.Start();
                process.WaitForExit();
                bGW_ISO.ReportProgress(totalCompo);
                processStartInfo.Arguments = "/C REG UNLOAD HKLM\\WR8_Default";
                process.StartInfo = processStartInfo;
                process.Start();
                process.WaitForExit();
                bGW_ISO.ReportProgress(totalCompo);
                processStartInfo.Arguments = "/C REG UNLOAD HKLM\\WR8_Software";
                process.StartInfo = processStartInfo;
                process.Start();
                process.WaitForExit();
                bGW_ISO.ReportProgress(totalCompo);
                processStartInfo.Arguments = "/C REG UNLOAD HKLM\\WR8_System";
                process.StartInfo = processStartInfo;
                process.Start();
                process.WaitForExit();
                bGW_ISO.ReportProgress(totalCompo);
                // The hives must be unloaded before the image is unmounted with /COMMIT. The whole
                // command is wrapped in an extra pair of quotes because cmd /C strips the first
                // and last quote when the line starts with one. Without them the quoted ImageX
                // path would be broken.
                processStartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /UNMOUNT /COMMIT \"" + Folder_Mount + "\\TEMP_Windows\"\"";
                process.StartInfo = processStartInfo;
                process.Start();
                process.WaitForExit();
                bGW_ISO.ReportProgress(totalCompo);

                // Error_Code is borrowed here as a flag. It is set to "1" when Temp.xml has an
                // enabled Optimizations element named ISO - Windows - Delete Unneeded Editions,
                // where enabled means true or OK.
                Error_Code = "";
                bool exported = true;
                XmlDocument xmlDocument6 = new XmlDocument();
                xmlDocument6.Load("" + Folder_Apps + "\\Temp.xml");
                xmlNodeList = xmlDocument6.GetElementsByTagName("Element");
                for (int i = 0; i < xmlNodeList.Count; i++)
                {
                    if (xmlNodeList.Item(i).Attributes.Item(0).InnerText == "Optimizations" && xmlNodeList.Item(i).Attributes.Item(1).InnerText == "ISO - Windows - Delete Unneeded Editions")
                    {
                        if (xmlNodeList.Item(i).Attributes.Item(2).InnerText == "true" || xmlNodeList.Item(i).Attributes.Item(2).InnerText == "OK")
                        {
                            Error_Code = "1";
                        }
                    }
                }

                if (Error_Code == "1")
                {
                    xmlDocument = new XmlDocument();
                    xmlDocument.Load("BelraTro.xml");
                    xmlNodeList2 = xmlDocument.GetElementsByTagName("Open");
                    for (int i = 0; i < xmlNodeList2.Count; i++)
                    {
                        // With the flag set, only the image index named by the first attribute of
                        // each Open entry is exported. That value has its special characters
                        // removed before it goes into the command. Every Open entry exports into
                        // the same TEMP_install.wim. A nonzero ImageX exit code from any run marks
                        // the export as failed.
                        processStartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /EXPORT \"" + Folder_Extract + "\\sources\\install.wim\" " + StripCommandChars(xmlNodeList2.Item(i).Attributes.Item(0).InnerText) + " \"" + Folder_Extract + "\\sources\\TEMP_install.wim\" /COMPRESS maximum\"";
                        process.StartInfo = processStartInfo;
                        process.Start();
                        process.WaitForExit();
                        if (process.ExitCode != 0)
                        {
                            exported = false;
                        }
                    }
                }
                else
                {
                    xmlDocument2 = new XmlDocument();
                    xmlDocument2.Load("BelraTro.xml");
                    xmlNodeList3 = xmlDocument2.GetElementsByTagName("Open");
                    for (int i = 0; i < xmlNodeList3.Count; i++)
                    {
                        // Without the flag, * exports every image of install.wim. This runs once
                        // per Open entry, and the entry's values are not used.
                        processStartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /EXPORT \"" + Folder_Extract + "\\sources\\install.wim\" * \"" + Folder_Extract + "\\sources\\TEMP_install.wim\" /COMPRESS maximum\"";
                        process.StartInfo = processStartInfo;
                        process.Start();
                        process.WaitForExit();
                        if (process.ExitCode != 0)
                        {
                            exported = false;
                        }
                    }
                }
                // The flag is cleared so that Error_Code does not keep this meaning after the
                // step.
                Error_Code = "";

                bGW_ISO.ReportProgress(totalCompo);
                // When the export succeeded, the exported TEMP_install.wim takes the place of the
                // original, under the original name.
                if (exported && File.Exists("" + Folder_Extract + "\\sources\\TEMP_install.wim"))
                {
                    File.Delete("" + Folder_Extract + "\\sources\\install.wim");
                    File.Move("" + Folder_Extract + "\\sources\\TEMP_install.wim", "" + Folder_Extract + "\\sources\\install.wim");
                }
                bGW_ISO.ReportProgress(totalCompo);
                bGW_ISO.ReportProgress(totalCompo);
                // The mount folder is removed only after the commit and export, since the
                // committed changes are already written to install.wim.
                processStartInfo.Arguments = "/C RMDIR /S /Q \"" + Folder_Mount + "\\TEMP_Windows\"";
                process.StartInfo = processStartInfo;
                process.Start();
                process.WaitForExit();
                bGW_ISO.ReportProgress(totalCompo);
            }
            bGW_ISO.ReportProgress(totalCompo);
            // Splitting first moves install.wim to the media root, because the .swm parts are
            // written into sources under the install name. ImageX then splits it at the size given
            // in the split box, and the moved copy is deleted. A standalone WIM always splits, and
            // its size was checked as non-empty before the worker started. With NotStandalone,
            // splitting happens only when a size was typed.
            if (Tools_Iso_Panel_WIM.Checked && !NotStandalone.Checked)
            {
                processStartInfo.Arguments = "/C MOVE \"" + Folder_Extract + "\\sources\\install.wim\" \"" + Folder_Extract + "\\install.wim\"";
                process.StartInfo = processStartInfo;
                process.Start();
                process.WaitForExit();
                processStartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /SPLIT \"" + Folder_Extract + "\\install.wim\" \"" + Folder_Extract + "\\sources\\install.swm\" " + StripCommandChars(Tools_Iso_Panel_Group_SplitWim_Text.Text) + "\"";
                process.StartInfo = processStartInfo;
                process.Start();
                process.WaitForExit();
                processStartInfo.Arguments = "/C DEL /F \"" + Folder_Extract + "\\install.wim\"";
                process.StartInfo = processStartInfo;
                process.Start();
                process.WaitForExit();
            }
            else if (Tools_Iso_Panel_WIM.Checked && NotStandalone.Checked && Tools_Iso_Panel_Group_SplitWim_Text.Text != "")
            {
                processStartInfo.Arguments = "/C MOVE \"" + Folder_Extract + "\\sources\\install.wim\" \"" + Folder_Extract + "\\install.wim\"";
                process.StartInfo = processStartInfo;
                process.Start();
                process.WaitForExit();
                processStartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /SPLIT \"" + Folder_Extract + "\\install.wim\" \"" + Folder_Extract + "\\sources\\install.swm\" " + StripCommandChars(Tools_Iso_Panel_Group_SplitWim_Text.Text) + "\"";
                process.StartInfo = processStartInfo;
                process.Start();
                process.WaitForExit();
                processStartInfo.Arguments = "/C DEL /F \"" + Folder_Extract + "\\install.wim\"";
                process.StartInfo = processStartInfo;
                process.Start();
                process.WaitForExit();
            }
            bGW_ISO.ReportProgress(totalCompo);

            // The build settings in Temp.xml are kept in the media folder as BelraTro.wccf. Any
            // AutoUnattend.xml is copied to the media root. Both sources are then removed from
            // Folder_Apps.
            if (File.Exists("" + Folder_Apps + "\\Temp.xml"))
            {
                File.Copy("" + Folder_Apps + "\\Temp.xml", "" + Folder_Extract + "\\BelraTro.wccf", true);
                if (File.Exists("" + Folder_Apps + "\\Temp.xml"))
                {
                    File.Delete("" + Folder_Apps + "\\Temp.xml");
                }
            }
            if (File.Exists("" + Folder_Apps + "\\AutoUnattend.xml"))
            {
                File.Copy("" + Folder_Apps + "\\AutoUnattend.xml", "" + Folder_Extract + "\\AutoUnattend.xml", true);
                if (File.Exists("" + Folder_Apps + "\\AutoUnattend.xml"))
                {
                    File.Delete("" + Folder_Apps + "\\AutoUnattend.xml");
                }
            }
            if (Tools_Iso_Panel_ISO.Checked)
            {
                // oscdimg builds the ISO from the media folder. It uses boot\etfsboot.com as the
                // BIOS boot sector, a UDF file system (-u2), includes hidden files (-h), ignores
                // the size limit (-m) and sets the volume label (-l). The label and file name have
                // special characters removed. The ISO is written to Folder_ISO.
                processStartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\oscdimg.exe\" -b\"" + Folder_Extract + "\\boot\\etfsboot.com\" -u2 -h -m -l\"" + StripCommandChars(Tools_Iso_Panel_Group_Label_Text.Text) + "\" \"" + Folder_Extract + "\" \"" + Folder_ISO + "\\" + StripCommandChars(Tools_Iso_Panel_Group_Name_Text.Text) + ".iso\"\"";
                process.StartInfo = processStartInfo;
                process.Start();
                process.WaitForExit();
            }

            process.Close();
            // This final report is the last of the totalCompo steps, so the bar reaches its
            // maximum.
            bGW_ISO.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Same squared-maximum scheme as the updates bar. Because totalCompo is set at the start
        /// of DoWork, the first report already uses the right maximum.
        /// </summary>
        private void bGW_ISO_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            Tools_Iso_Panel_SaveISO_ProgressBar.Minimum = 0;
            Tools_Iso_Panel_SaveISO_ProgressBar.Maximum = totalCompo * totalCompo;
            Tools_Iso_Panel_SaveISO_ProgressBar.Step = totalCompo;
            Tools_Iso_Panel_SaveISO_ProgressBar.PerformStep();
        }

        /// <summary>
        /// Clears the Number, Edition, Language and Extract values of the Open entries in
        /// BelraTro.xml so the next session starts without a selected image. The file is saved
        /// after each cleared value. Then it shows the success text for the chosen output, marks
        /// ISOCreated and closes the form.
        /// </summary>
        private void bGW_ISO_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            XmlDocument xmlDocument = null;
            XmlNodeList xmlNodeList = null;
            XmlDocument xmlDocument2 = null;
            XmlDocument xmlDocument3 = null;
            XmlNodeList xmlNodeList2 = null;
            XmlNodeList xmlNodeList3 = null;
            // When DoWork threw, its message is shown and the form closes without clearing the
            // Open entries in BelraTro.xml.
            if (e.Error != null)
            {
                MessageBox.Show("" + e.Error.Message + "", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                base.Close();
                return;
            }
            xmlDocument = new XmlDocument();
            xmlDocument.Load("BelraTro.xml");
            xmlNodeList = xmlDocument.GetElementsByTagName("Open");
            for (int i = 0; i < xmlNodeList.Count; i++)
            {
                // Each check tests the attribute at a fixed position by name, so an Open entry
                // whose attributes are in a different order is left untouched.
                if (xmlNodeList.Item(i).Attributes.Item(0).Name == "Number")
                {
                    xmlNodeList.Item(i).Attributes.Item(0).InnerText = "";
                    xmlDocument.Save("BelraTro.xml");
                }
                if (xmlNodeList.Item(i).Attributes.Item(1).Name == "Edition")
                {
                    xmlNodeList.Item(i).Attributes.Item(1).InnerText = "";
                    xmlDocument.Save("BelraTro.xml");
                }
                if (xmlNodeList.Item(i).Attributes.Item(2).Name == "Language")
                {
                    xmlNodeList.Item(i).Attributes.Item(2).InnerText = "";
                    xmlDocument.Save("BelraTro.xml");
                }
                if (xmlNodeList.Item(i).Attributes.Item(3).Name == "Extract")
                {
                    xmlNodeList.Item(i).Attributes.Item(3).InnerText = "";
                    xmlDocument.Save("BelraTro.xml");
                }
            }
            if (Tools_Iso_Panel_WIM.Checked)
            {
                xmlDocument3 = new XmlDocument();
                xmlDocument3.Load("" + File_Language + "");
                xmlNodeList3 = xmlDocument3.GetElementsByTagName("ISO");
                for (int i = 0; i < xmlNodeList3.Count; i++)
                {
                    if (xmlNodeList3.Item(i).Attributes.Item(0).Name == "Congratulations")
                    {
                        // Both success messages use the first attribute of the Congratulations
                        // entry as the caption. The WIM text comes from the second attribute and
                        // the ISO text from the third.
                        MessageBox.Show("" + xmlNodeList3.Item(i).Attributes.Item(1).InnerText + " ...", "" + xmlNodeList3.Item(i).Attributes.Item(0).InnerText + "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                ISOCreated.Checked = true;
                base.Close();
            }
            else if (Tools_Iso_Panel_ISO.Checked)
            {
                xmlDocument2 = new XmlDocument();
                xmlDocument2.Load("" + File_Language + "");
                xmlNodeList2 = xmlDocument2.GetElementsByTagName("ISO");
                for (int i = 0; i < xmlNodeList2.Count; i++)
                {
                    if (xmlNodeList2.Item(i).Attributes.Item(0).Name == "Congratulations")
                    {
                        MessageBox.Show("" + xmlNodeList2.Item(i).Attributes.Item(2).InnerText + " ...", "" + xmlNodeList2.Item(i).Attributes.Item(0).InnerText + "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                ISOCreated.Checked = true;
                base.Close();
            }
        }

	private void Tools_Iso_Panel_Group_USB_CheckedChanged(object sender, EventArgs e)
	{
		// Checking the box warns, using the third and fourth attributes of UsbTransfert, when no
		// drive has been chosen yet. It then rebuilds the list from scratch.
		if (this.Tools_Iso_Panel_Group_USB.Checked == true)
		{
			System.Xml.XmlDocument languageXml = new System.Xml.XmlDocument();
			languageXml.XmlResolver = null;
			languageXml.Load(String.Concat(String.Concat("", File_Language), ""));
			if (this.Tools_Iso_Panel_Group_USB_Choices.Text == "")
			{
				System.Xml.XmlNodeList usbTextNodes = languageXml.GetElementsByTagName("ISO");
				for (int index = 0; index < usbTextNodes.Count; index++)
				{
					if ( usbTextNodes.Item(index).Attributes.Item(0).Name == "UsbTransfert" )
					{
						System.Windows.Forms.MessageBox.Show(string.Concat(string.Concat(string.Concat(string.Concat("", usbTextNodes.Item(index).Attributes.Item(2).InnerText), "\n\n"), usbTextNodes.Item(index).Attributes.Item(3).InnerText), ""), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
					}
				}
			}
	
			// Error_Code is borrowed as a found-a-drive flag and is reset to "0" once the list is
			// built.
			Error_Code = "0";
			this.Tools_Iso_Panel_Group_USB_Choices.Items.Clear();
			foreach (System.IO.DriveInfo drive in System.IO.DriveInfo.GetDrives())
			{
				// IsReady is tested before DriveFormat, so the format is only read from drives
				// that are ready. Only removable FAT32 drives are listed, and each is listed by
				// its root name, such as E:\.
				if (drive.IsReady == true && drive.DriveType == System.IO.DriveType.Removable && drive.DriveFormat == "FAT32")
				{
					this.Tools_Iso_Panel_Group_USB_Choices.Items.Add(string.Concat(string.Concat("", drive.Name), ""));
					Error_Code = "1";
				}
			}
			if (Error_Code == "0")
			{
				System.Xml.XmlDocument noDriveLanguageXml = new System.Xml.XmlDocument();
				noDriveLanguageXml.XmlResolver = null;
				noDriveLanguageXml.Load(String.Concat(String.Concat("", File_Language), ""));
				System.Xml.XmlNodeList usbTextNodes = noDriveLanguageXml.GetElementsByTagName("ISO");
				for (int index = 0; index < usbTextNodes.Count; index++)
				{
					if ( usbTextNodes.Item(index).Attributes.Item(0).Name == "UsbTransfert" )
					{
						System.Windows.Forms.MessageBox.Show(string.Concat(string.Concat("", usbTextNodes.Item(index).Attributes.Item(4).InnerText), ""), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
					}
				}
				// With no suitable drive, the fifth-attribute message is shown. Unchecking the box
				// here raises this handler again, which takes the else branch and clears the
				// selection.
				this.Tools_Iso_Panel_Group_USB.Checked = false;
				this.Tools_Iso_Panel_Group_USB_Choices.Enabled = false;
			}
			else
			{
				// Selecting the first drive raises SelectedIndexChanged, so that drive is checked
				// for an existing image right away.
				this.Tools_Iso_Panel_Group_USB_Choices.SelectedIndex = 0;
				this.Tools_Iso_Panel_Group_USB_Choices.Enabled = true;
			}
			Error_Code = "0";
		}
		else if (this.Tools_Iso_Panel_Group_USB.Checked != true)
		{
			this.Tools_Iso_Panel_Group_USB_Choices.SelectedIndex = -1;
			this.Tools_Iso_Panel_Group_USB_Choices.Enabled = false;
		}
	}

	private void Tools_Iso_Panel_Group_USB_Choices_SelectedIndexChanged(object sender, EventArgs e)
	{
		System.Xml.XmlDocument languageXml = new System.Xml.XmlDocument();
		languageXml.XmlResolver = null;
		languageXml.Load(String.Concat(String.Concat("", File_Language), ""));
		// The drive name already ends in a backslash, so E:\ becomes E:\sources\install.wim. If
		// that file exists, the second-attribute warning is shown. When the selection is cleared
		// the text is empty, and the test looks for sources\install.wim relative to the current
		// directory.
		if (System.IO.File.Exists(String.Concat(String.Concat("", Tools_Iso_Panel_Group_USB_Choices.Text), @"sources\install.wim")))
		{
			System.Xml.XmlNodeList usbTextNodes = languageXml.GetElementsByTagName("ISO");
			for (int index = 0; index < usbTextNodes.Count; index++)
			{
				if ( usbTextNodes.Item(index).Attributes.Item(0).Name == "UsbTransfert" )
				{
					System.Windows.Forms.MessageBox.Show(string.Concat(string.Concat("", usbTextNodes.Item(index).Attributes.Item(1).InnerText), ""), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				}
			}
		}
	}

	private void Tools_Iso_Panel_Group_USB_Choices_MouseMove(object sender, MouseEventArgs e)
	{
	}

	private void Tools_Iso_Panel_UEFI_CheckedChanged(object sender, EventArgs e)
	{
		if (Tools_Iso_Panel_UEFI.Checked == true)
		{
			// Checking UEFI forces a split size of 4000 and appends _UEFI to the ISO name unless
			// the name already contains it. For example, Win10 becomes Win10_UEFI.
			this.Tools_Iso_Panel_Group_SplitWim_Text.Text = "4000";
			if (!Tools_Iso_Panel_Group_Name_Text.Text.Contains("_UEFI"))
			{
				Tools_Iso_Panel_Group_Name_Text.Text = string.Concat(string.Concat("", Tools_Iso_Panel_Group_Name_Text.Text), "_UEFI");
			}
		}
		else if (Tools_Iso_Panel_UEFI.Checked != true)
		{
			// Unchecking UEFI clears the split size and removes every _UEFI in the name, including
			// any the user typed.
			this.Tools_Iso_Panel_Group_SplitWim_Text.Text = "";
			if (Tools_Iso_Panel_Group_Name_Text.Text.Contains("_UEFI"))
			{
				Tools_Iso_Panel_Group_Name_Text.Text = string.Concat(string.Concat("", Tools_Iso_Panel_Group_Name_Text.Text.Replace("_UEFI", "")), "");
			}
		}
	}
    }
}
