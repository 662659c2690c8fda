/*
 * Runs the Tools window's USB-drive preparation, its handoff to the preset editor, and its close
 * checks. The USB button counts ready removable drives. If there are any, it runs a diskpart "list
 * disk" script through cmd.exe and shows the output so the user can enter a disk number and a
 * label. The create button asks for confirmation using strings from the language XML, then runs a
 * select/clean/partition/format/active script on that disk. BGW is "1" while that runs, and
 * FormClosing cancels every close attempt until it is back to "0".
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml;

namespace BelraTro
{
    public partial class Form_Tools : Form
    {
        /// <summary>
        /// Resets every USB panel control, loads the panel caption, and then shows either the
        /// unavailable notice or the disk list with its input fields, depending on how many
        /// removable drives are ready.
        /// </summary>
        private void Tools_Usb_Click(object sender, EventArgs e)
        {
            int Code_Usb;
            int Code_Usb_Detect;
            XmlDocument doc = null;
            XmlNodeList elemList = null;
            DriveInfo[] ALLD = null;
            DriveInfo[] Drives_List = null;
            DriveInfo allDrives = null;
            Boolean test = true;
            StreamWriter cmd = null;
            Process p = null;
            StreamReader Result = null;

            // Reset the Panel
            Tools_Usb_Panel_Available.Visible = false;
            Tools_Usb_Panel_Unavailable.Visible = false;
            Tools_Usb_Panel_List.Visible = false;
            Tools_Usb_Panel_List.Text = "";
            Tools_Usb_Panel_Number.Visible = false;
            Tools_Usb_Panel_Number_Text.Visible = false;
            Tools_Usb_Panel_Number_Text.Text = "";
            Tools_Usb_Panel_Name.Visible = false;
            Tools_Usb_Panel_Name_Text.Visible = false;
            // The label box is pre-filled with a default value, so the user can create a drive
            // without typing a name.
            Tools_Usb_Panel_Name_Text.Text = "WR81";
            Tools_Usb_Panel_Create.Visible = false;

            // Load the Language File
            doc = new XmlDocument();
            doc.Load(@"" + File_Language + @"");
            elemList = doc.GetElementsByTagName("USB");
            for (Code_Usb = 0; Code_Usb < elemList.Count; Code_Usb++)
            {
                // Each USB element is matched on the name of its first attribute, and that
                // attribute's value is the text shown. If several elements match, the last one
                // wins.
                if (elemList.Item(Code_Usb).Attributes.Item(0).Name == "Text")
                {
                    Tools_Text.Text = @"" + elemList.Item(Code_Usb).Attributes.Item(0).InnerText + @"";
                }
            }
            Tools_Text.Visible = true;

            // Recover logical drives and filter them
            Code_Usb = 0;
            ALLD = DriveInfo.GetDrives();
            Drives_List = ALLD;
            // Code_Usb is reused here as a counter. Example: a fixed C:, a ready removable E: and
            // an empty card reader that is not ready give a count of 1.
            for (Code_Usb_Detect = 0; Code_Usb_Detect < Drives_List.Length; Code_Usb_Detect++)
            {
                allDrives = Drives_List[Code_Usb_Detect];
                if (allDrives.IsReady == test && allDrives.DriveType == DriveType.Removable)
                {
                    Code_Usb = Code_Usb + 1;
                }
            }

            // Check count of drives
            if (Code_Usb == 0)
            {
                Tools_Usb_Panel_Unavailable.Visible = true;
            }
            else
            {
                // Create the diskpart list disk command and result file
                cmd = File.CreateText(Folder_Apps + @"\Diskpart.txt");
                cmd.WriteLine(@"list disk");
                cmd.Flush();
                cmd.Close();

                // Creating the result file empty first means the ">>" append below starts from
                // nothing rather than adding to a leftover file.
                cmd = File.CreateText(Folder_Apps + @"\diskpart_result.txt");
                cmd.Flush();
                cmd.Close();

                // Launch diskpart list disk command
                p = new Process();
                p.StartInfo.FileName = "cmd.exe";
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.CreateNoWindow = true;
                // The command runs through cmd.exe /C so the shell handles the ">>" redirection.
                // Both paths are quoted so a Folder_Apps containing spaces still works.
                p.StartInfo.Arguments = "/C diskpart /s \"" + Folder_Apps + @"\" + "Diskpart.txt\"" + " >> \"" + Folder_Apps + @"\" + "diskpart_result.txt\"";
                p.Start();
                // WaitForExit blocks the UI thread until diskpart ends, so the result file is
                // complete before it is read back.
                p.WaitForExit();
                p.Close();
                if (File.Exists(Folder_Apps + @"\Diskpart.txt"))
                {
                    File.Delete(Folder_Apps + @"\Diskpart.txt");
                }

                // Display the result
                Result = new StreamReader(Folder_Apps + @"\" + "diskpart_result.txt");
                Tools_Usb_Panel_List.Text = @"" + Result.ReadToEnd() + @"";
                Result.Close();
                if (File.Exists(Folder_Apps + @"\diskpart_result.txt"))
                {
                    File.Delete(Folder_Apps + @"\diskpart_result.txt");
                }

                // Remove the first 8 lines to beautify display
                Tools_Usb_Panel_List.ReadOnly = false;
                // Runs eight times. Each pass selects from position 0 through the first "\n" and
                // deletes it. If no newline remains, IndexOf returns -1, the length becomes 0, and
                // nothing is removed. ReadOnly is off only for this edit, so the user still cannot
                // type into the list.
                for (Code_Usb_Detect = 1; Code_Usb_Detect < 9; Code_Usb_Detect++)
                {
                    Tools_Usb_Panel_List.SelectionStart = 0;
                    Tools_Usb_Panel_List.SelectionLength = Tools_Usb_Panel_List.Text.IndexOf("\n", 0) + 1;
                    Tools_Usb_Panel_List.SelectedText = "";
                }
                Tools_Usb_Panel_List.ReadOnly = true;

                // Display utility
                Tools_Usb_Panel_List.Visible = true;
                Tools_Usb_Panel_Available.Visible = true;
                Tools_Usb_Panel_Number.Visible = true;
                Tools_Usb_Panel_Number_Text.Visible = true;
                Tools_Usb_Panel_Name.Visible = true;
                Tools_Usb_Panel_Name_Text.Visible = true;
                Tools_Usb_Panel_Create.Visible = true;
            }

            // Display panel
            Tools_Usb_Panel.BringToFront();
            Tools_Usb_Panel.Visible = true;
        }

        /// <summary>
        /// Formats the chosen disk after the user confirms, reading every message from the language
        /// file. BGW stays "1" for the whole handler.
        /// </summary>
        private void Tools_Usb_Panel_Create_Click(object sender, EventArgs e)
        {
            int Code_Usb_Create;
            int Code_Usb_Test;
            int Disk_Index;
            string Volume_Label;
            DialogResult result = DialogResult.None;
            XmlDocument doc = null;
            XmlNodeList elemList = null;
            XmlDocument doc1 = null;
            XmlNodeList elemList1 = null;
            StreamWriter cmd = null;
            Process p = null;

            // Program Cancellation Not Allowed
            BGW = "1";

            // The disk number must parse as a non-negative integer and the label must not be
            // empty. "1" passes; "-1" or "abc" goes to the error message branch.
            if (int.TryParse(Tools_Usb_Panel_Number_Text.Text, out Disk_Index) && Disk_Index >= 0 && Tools_Usb_Panel_Name_Text.Text != "")
            {
                // Load the Language File
                doc = new XmlDocument();
                doc.Load(@"" + File_Language + @"");
                elemList = doc.GetElementsByTagName("USB");
                for (Code_Usb_Test = 0; Code_Usb_Test < elemList.Count; Code_Usb_Test++)
                {
                    // Create a confirmation message
                    if (elemList.Item(Code_Usb_Test).Attributes.Item(0).Name == "Text01")
                    {
                        // The Text01 element supplies the title in attribute 0 and the body in
                        // attributes 1 through 4, joined by blank lines. If no Text01 element
                        // exists, result stays None.
                        result = MessageBox.Show(@"" + elemList.Item(Code_Usb_Test).Attributes.Item(1).InnerText + @"" + "\n\n" + @"" + elemList.Item(Code_Usb_Test).Attributes.Item(2).InnerText + @"" + "\n\n" + @"" + elemList.Item(Code_Usb_Test).Attributes.Item(3).InnerText + @"" + "\n\n" + @"" + elemList.Item(Code_Usb_Test).Attributes.Item(4).InnerText + @"" + "", @"" + elemList.Item(Code_Usb_Test).Attributes.Item(0).InnerText + @"", MessageBoxButtons.YesNo);
                    }
                }
                // Only an explicit Yes continues. No, or a missing Text01 element, leaves the disk
                // untouched.
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    Tools_Updates.Enabled = false;
                    Tools_Iso.Enabled = false;
                    Tools_PresetEditor.Enabled = false;

                    // Keep the label on a single quoted diskpart line
                    Volume_Label = Tools_Usb_Panel_Name_Text.Text.Replace("\"", "").Replace("\r", "").Replace("\n", "");

                    // Create the diskpart command clean format file
                    cmd = File.CreateText(Folder_Apps + @"\Diskpart.txt");
                    // "select disk" must come first so the later commands act on that disk. clean
                    // wipes its partition layout, create partition primary adds one partition, the
                    // quick FAT32 format applies the quoted label, and active marks the partition
                    // active.
                    cmd.WriteLine(@"select disk " + Disk_Index.ToString() + @"");
                    cmd.WriteLine(@"clean");
                    cmd.WriteLine(@"create partition primary");
                    cmd.WriteLine(@"format fs=fat32 label=" + "\"" + @"" + Volume_Label + @"" + "\"" + " quick");
                    cmd.WriteLine(@"active");
                    cmd.Flush();
                    cmd.Close();

                    // Launch diskpart clean format command
                    p = new Process();
                    p.StartInfo.FileName = "cmd.exe";
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.CreateNoWindow = true;
                    // Unlike the listing command, this one has no redirection, so diskpart's
                    // output is not kept.
                    p.StartInfo.Arguments = "/C diskpart /s \"" + Folder_Apps + @"\" + "Diskpart.txt\"";
                    p.Start();
                    p.WaitForExit();
                    p.Close();
                    // The Finish message depends only on the script file still existing after
                    // diskpart returns. Diskpart's exit code is not read.
                    if (File.Exists(Folder_Apps + @"\Diskpart.txt"))
                    {
                        File.Delete(Folder_Apps + @"\Diskpart.txt");
                        // Once the format is done
                        elemList = doc.GetElementsByTagName("USB");
                        for (Code_Usb_Create = 0; Code_Usb_Create < elemList.Count; Code_Usb_Create++)
                        {
                            // Create a confirmation message
                            if (elemList.Item(Code_Usb_Create).Attributes.Item(0).Name == "Finish")
                            {
                                // The finish text comes from attribute 0 of the Finish element and
                                // is shown with an empty title.
                                MessageBox.Show(@"" + elemList.Item(Code_Usb_Create).Attributes.Item(0).InnerText + @"", @"", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                }
            }
            else
            {
                // Load the Language File
                doc1 = new XmlDocument();
                // The invalid-input branch loads its own copy of the language file to find the
                // Error text.
                doc1.Load(@"" + File_Language + @"");
                elemList1 = doc1.GetElementsByTagName("USB");
                for (Code_Usb_Test = 0; Code_Usb_Test < elemList1.Count; Code_Usb_Test++)
                {
                    // Create a error message
                    if (elemList1.Item(Code_Usb_Test).Attributes.Item(0).Name == "Error")
                    {
                        MessageBox.Show(@"" + elemList1.Item(Code_Usb_Test).Attributes.Item(0).InnerText + @"", @"", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

            // Clearing the flag lets FormClosing allow the window to close again.
            BGW = "0";
        }

        /// <summary>
        /// Shows the preset editor panel with its caption taken from the Editor elements of the
        /// language file.
        /// </summary>
        private void Tools_PresetEditor_Click(object sender, EventArgs e)
        {
            XmlDocument doc = null;
            XmlNodeList elemList = null;

            // Load the Language File
            doc = new XmlDocument();
            doc.Load(@"" + File_Language + @"");
            elemList = doc.GetElementsByTagName("Editor");
            for (int Code_Language = 0; Code_Language < elemList.Count; Code_Language++)
            {
                if (elemList.Item(Code_Language).Attributes.Item(0).Name == "Text")
                {
                    Tools_Text.Text = @"" + elemList.Item(Code_Language).Attributes.Item(0).InnerText + @"";
                }
            }
            Tools_Text.Visible = true;

            // Display panel
            Tools_PresetEditor_Panel.BringToFront();
            Tools_PresetEditor_Panel.Visible = true;
        }

        /// <summary>
        /// Creates an empty PresetEditor marker file, then closes the form. The file goes in
        /// Folder_Apps when that directory exists, and otherwise in the current working directory.
        /// </summary>
        private void Tools_PresetEditor_Panel_Launch_Click(object sender, EventArgs e)
        {
            FileStream fc = null;
            FileStream f = null;

            if (System.IO.Directory.Exists(Folder_Apps + @""))
            {
                f = File.Create(Folder_Apps + "\\PresetEditor");
                f.Close();
            }
            else
            {
                fc = File.Create("PresetEditor");
                fc.Close();
            }

            // Close raises FormClosing, so a running format or a No answer to the Remover prompt
            // keeps the form open.
            this.Close();
        }

        /// <summary>
        /// Blocks closing while a format runs. Otherwise it removes Updates.wcu and may ask the
        /// user to confirm.
        /// </summary>
        private void Form_Tools_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult result = DialogResult.None;
            XmlDocument doc = null;
            XmlNodeList elemList = null;

            // A drive is being formatted
            if (BGW == "1")
            {
                // Cancelling here keeps the window open until the create handler sets BGW back to
                // "0".
                e.Cancel = true;
            }
            else
            {
                // The file is deleted before the prompt below, so it is already gone even if the
                // user then cancels the close.
                if (File.Exists(Folder_Apps + @"\Updates.wcu"))
                {
                    File.Delete(Folder_Apps + @"\Updates.wcu");
                }

                // The prompt appears only when NotStandalone is checked and ISOCreated is not.
                if (NotStandalone.Checked == true && !ISOCreated.Checked)
                {
                    // Load the Language File
                    doc = new XmlDocument();
                    doc.Load(@"" + File_Language + @"");
                    elemList = doc.GetElementsByTagName("Remover");
                    for (int Code_Language = 0; Code_Language < elemList.Count; Code_Language++)
                    {
                        // Create a confirmation message
                        if (elemList.Item(Code_Language).Attributes.Item(0).Name == "Cancel")
                        {
                            result = MessageBox.Show(@"" + elemList.Item(Code_Language).Attributes.Item(0).InnerText + @"", @"", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                        }
                    }
                    // Only an explicit No cancels the close. If no Cancel element is found, result
                    // stays None and the form closes.
                    if (result == System.Windows.Forms.DialogResult.No)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// When disposing is true, DisposeManaged runs first, and base.Dispose(true) sits in
        /// finally so it still runs if DisposeManaged throws. When it is false, only the base class
        /// disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeManaged();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
