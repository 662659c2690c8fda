/*
 * Runs the USB and preset-editor pages of the tools window, taking every caption and prompt from
 * the language XML at File_Language by matching the name of a node's first attribute. The USB page
 * counts ready removable drives, then runs diskpart through cmd.exe with a temporary script in
 * Folder_Apps, first to list disks and then to clean, partition and FAT32-format the disk number
 * the user types. BGW is "1" while that format runs, and the FormClosing handler refuses to close
 * the window in that state. Launching the preset editor writes a hidden empty marker file and
 * closes the form.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using System.Xml;


namespace BelraTro
{
	public partial class Form_Tools : Form
	{
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // On an explicit dispose the components are released first, and the finally makes sure
            // the base form is disposed even if DisposeComponents throws.
            if (disposing)
            {
                try
                {
                    DisposeComponents();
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

		private void Tools_Usb_Click(object sender, EventArgs e)
		{
			checked
			{
				XmlDocument xmlDocument = null;
				XmlNodeList elementsByTagName = null;
				DriveInfo[] drives = null;
				StreamWriter streamWriter = null;
				Process process = null;
				StreamReader streamReader = null;
				int num = 0;
				// Every USB control is hidden and cleared first, so a second click starts from the
				// same state. Only the panel itself stays visible, and the name box is refilled
				// with its default label.
				Tools_Usb_Panel.BringToFront();
				Tools_Usb_Panel.Visible = true;
				Tools_Usb_Panel_Available.Visible = false;
				Tools_Usb_Panel_Unavailable.Visible = false;
				Tools_Usb_Panel_List.Visible = false;
				Tools_Usb_Panel_List.Text = "";
				Tools_Usb_Panel_Number.Visible = false;
				Tools_Usb_Panel_Number_Text.Visible = false;
				Tools_Usb_Panel_Number_Text.Text = "";
				Tools_Usb_Panel_Name.Visible = false;
				Tools_Usb_Panel_Name_Text.Visible = false;
				Tools_Usb_Panel_Name_Text.Text = "WR81";
				Tools_Usb_Panel_Create.Visible = false;
				xmlDocument = new XmlDocument();
				xmlDocument.Load("" + File_Language + "");
				elementsByTagName = xmlDocument.GetElementsByTagName("USB");
				int num3 = 0;
				// The do/while scans the "USB" nodes until the index passes Count. Each node whose
				// first attribute is named "Text" overwrites the caption, so the last one wins.
				// The drive work then runs once inside the exit branch.
				do
				{
					if (num3 >= elementsByTagName.Count)
					{
						Tools_Text.Visible = true;
						drives = DriveInfo.GetDrives();
						for (int i = 0; i < drives.Length; i++)
						{
							DriveInfo driveInfo2 = drives[i];
							// Only drives that are both ready and removable are counted. Empty
							// card readers report not ready and are skipped.
							if (driveInfo2.IsReady && driveInfo2.DriveType == DriveType.Removable)
							{
								num++;
							}
						}
						if (num == 0)
						{
							Tools_Usb_Panel_Unavailable.Visible = true;
							break;
						}
						// The diskpart script holds just "list disk". The result file is created
						// empty beforehand because the command line appends to it with >>.
						streamWriter = File.CreateText(string.Concat(new string[]
						{
							"",
							Folder_Apps,
							"\\Diskpart.txt"
						}));
						streamWriter.WriteLine("list disk");
						streamWriter.Flush();
						streamWriter.Close();
						streamWriter = File.CreateText("" + Folder_Apps + "\\diskpart_result.txt");
						streamWriter.Flush();
						streamWriter.Close();
						process = new Process();
						process.StartInfo.FileName = "cmd.exe";
						process.StartInfo.UseShellExecute = false;
						process.StartInfo.CreateNoWindow = true;
						process.StartInfo.Arguments = "/C diskpart /s \"" + Folder_Apps + "\\Diskpart.txt\" >> \"" + Folder_Apps + "\\diskpart_result.txt\"";
						process.Start();
						// WaitForExit blocks the UI thread until diskpart finishes, so the result
						// file is complete before it is read.
						process.WaitForExit();
						process.Close();
						if (File.Exists("" + Folder_Apps + "\\Diskpart.txt"))
						{
							File.Delete("" + Folder_Apps + "\\Diskpart.txt");
						}
						streamReader = new StreamReader("" + Folder_Apps + "\\diskpart_result.txt");
						Tools_Usb_Panel_List.Text = "" + streamReader.ReadToEnd() + "";
						streamReader.Close();
						if (File.Exists("" + Folder_Apps + "\\diskpart_result.txt"))
						{
							File.Delete("" + Folder_Apps + "\\diskpart_result.txt");
						}
						// The list box is made editable while its leading lines are cut through
						// SelectedText, then locked again.
						Tools_Usb_Panel_List.ReadOnly = false;
						// The loop body runs eight times (num5 takes 2 through 9), each time
						// removing text up to and including the first "\n". If no newline is left,
						// IndexOf returns -1, the length becomes 0 and nothing is removed.
						int num4 = 1;
						int num5;
						do
						{
							num5 = num4 + 1;
							Tools_Usb_Panel_List.SelectionStart = 0;
							Tools_Usb_Panel_List.SelectionLength = Tools_Usb_Panel_List.Text.IndexOf("\n", 0) + 1;
							Tools_Usb_Panel_List.SelectedText = "";
							num4 = num5;
						}
						while (num5 < 9);
						Tools_Usb_Panel_List.ReadOnly = true;
						Tools_Usb_Panel_List.Visible = true;
						Tools_Usb_Panel_Available.Visible = true;
						Tools_Usb_Panel_Number.Visible = true;
						Tools_Usb_Panel_Number_Text.Visible = true;
						Tools_Usb_Panel_Name.Visible = true;
						Tools_Usb_Panel_Name_Text.Visible = true;
						Tools_Usb_Panel_Create.Visible = true;
						break;
					}
					if (elementsByTagName.Item(num3).Attributes.Item(0).Name == "Text")
					{
						Tools_Text.Text = "" + elementsByTagName.Item(num3).Attributes.Item(0).InnerText + "";
					}
					num3++;
				}
				while (true);
			}
		}

		private void Tools_Usb_Panel_Create_Click(object sender, EventArgs e)
		{
			checked
			{
				XmlDocument xmlDocument = null;
				XmlNodeList elementsByTagName = null;
				Process process = null;
				StreamWriter streamWriter = null;
				XmlDocument xmlDocument2 = null;
				XmlNodeList elementsByTagName2 = null;
				DialogResult dialogResult = default(DialogResult);
				int diskNumber;
				// BGW = "1" makes FormClosing cancel any close until it is reset to "0" at the end
				// of this handler.
				BGW = "1";
				// Both fields must be non-empty and the trimmed number must parse as a
				// non-negative int. For example, " 2 " gives diskNumber 2, but "-1" or "abc" falls
				// through to the error message.
				if (Tools_Usb_Panel_Number_Text.Text != "" && Tools_Usb_Panel_Name_Text.Text != "" && int.TryParse(Tools_Usb_Panel_Number_Text.Text.Trim(), out diskNumber) && diskNumber >= 0)
				{
					// Quotes, CR and LF are stripped so the label stays inside the quoted label=
					// argument and on a single script line.
					string label = Tools_Usb_Panel_Name_Text.Text.Replace("\"", "").Replace("\r", "").Replace("\n", "");
					xmlDocument = new XmlDocument();
					xmlDocument.Load("" + File_Language + "");
					elementsByTagName = xmlDocument.GetElementsByTagName("USB");
					// The "Text01" node supplies the title in attribute 0 and the four body
					// paragraphs in attributes 1–4. If no such node exists, dialogResult stays
					// None and nothing is formatted.
					for (int num = 0; num < elementsByTagName.Count; num++)
					{
						if (elementsByTagName.Item(num).Attributes.Item(0).Name == "Text01")
						{
							dialogResult = MessageBox.Show("" + elementsByTagName.Item(num).Attributes.Item(1).InnerText + "\n\n" + elementsByTagName.Item(num).Attributes.Item(2).InnerText + "\n\n" + elementsByTagName.Item(num).Attributes.Item(3).InnerText + "\n\n" + elementsByTagName.Item(num).Attributes.Item(4).InnerText + "", "" + elementsByTagName.Item(num).Attributes.Item(0).InnerText + "", MessageBoxButtons.YesNo);
						}
					}
					if (dialogResult == DialogResult.Yes)
					{
						// These buttons are disabled here and are not re-enabled by this handler.
						Tools_Updates.Enabled = false;
						Tools_Iso.Enabled = false;
						Tools_PresetEditor.Enabled = false;
						streamWriter = File.CreateText("" + Folder_Apps + "\\Diskpart.txt");
						// The script selects the typed disk, cleans it, creates one primary
						// partition, quick-formats it as FAT32 with the label, and marks it
						// active.
						streamWriter.WriteLine("select disk " + diskNumber + "");
						streamWriter.WriteLine("clean");
						streamWriter.WriteLine("create partition primary");
						streamWriter.WriteLine(string.Concat(new string[]
						{
							"format fs=fat32 label=\"",
							label,
							"\" quick"
						}));
						streamWriter.WriteLine("active");
						streamWriter.Flush();
						streamWriter.Close();
						process = new Process();
						process.StartInfo.FileName = "cmd.exe";
						process.StartInfo.UseShellExecute = false;
						process.StartInfo.CreateNoWindow = true;
						process.StartInfo.Arguments = "/C diskpart /s \"" + Folder_Apps + "\\Diskpart.txt\"";
						process.Start();
						process.WaitForExit();
						// ExitCode is read before Close, because Close releases the process handle
						// and the code can no longer be read afterwards.
						int exitCode = process.ExitCode;
						process.Close();
						if (File.Exists("" + Folder_Apps + "\\Diskpart.txt"))
						{
							File.Delete("" + Folder_Apps + "\\Diskpart.txt");
							elementsByTagName = xmlDocument.GetElementsByTagName("USB");
							for (int num4 = 0; num4 < elementsByTagName.Count; num4++)
							{
								// The success message is shown only when diskpart returned 0 and
								// the script file was still present to delete.
								if (exitCode == 0 && elementsByTagName.Item(num4).Attributes.Item(0).Name == "Finish")
								{
									MessageBox.Show("" + elementsByTagName.Item(num4).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
								}
							}
						}
					}
				}
				else
				{
					xmlDocument2 = new XmlDocument();
					xmlDocument2.Load("" + File_Language + "");
					elementsByTagName2 = xmlDocument2.GetElementsByTagName("USB");
					for (int num6 = 0; num6 < elementsByTagName2.Count; num6++)
					{
						// Each "Error" node's first attribute text is shown as a separate error
						// box.
						if (elementsByTagName2.Item(num6).Attributes.Item(0).Name == "Error")
						{
							MessageBox.Show("" + elementsByTagName2.Item(num6).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
					}
				}
				BGW = "0";
			}
		}

		private void Tools_PresetEditor_Click(object sender, EventArgs e)
		{
			checked
			{
				XmlDocument xmlDocument = null;
				XmlNodeList elementsByTagName = null;
				xmlDocument = new XmlDocument();
				xmlDocument.Load("" + File_Language + "");
				elementsByTagName = xmlDocument.GetElementsByTagName("Editor");
				int num = 0;
				do
				{
					// Same scan as on the USB page, but over "Editor" nodes. The last "Text" node
					// wins, and the panel is shown after the loop.
					if (num >= elementsByTagName.Count)
					{
						break;
					}
					if (elementsByTagName.Item(num).Attributes.Item(0).Name == "Text")
					{
						Tools_Text.Text = "" + elementsByTagName.Item(num).Attributes.Item(0).InnerText + "";
					}
					num++;
				}
				while (true);
				Tools_Text.Visible = true;
				Tools_PresetEditor_Panel.BringToFront();
				Tools_PresetEditor_Panel.Visible = true;
			}
		}

		private void Tools_PresetEditor_Panel_Launch_Click(object sender, EventArgs e)
		{
			FileStream fileStream = null;
			FileStream fileStream2 = null;
			// The marker file goes into Folder_Apps when that folder exists, otherwise into the
			// current working directory. Either way it is empty and marked hidden.
			if (Directory.Exists(Folder_Apps + ""))
			{
				fileStream2 = File.Create(string.Concat(new string[]
				{
					"",
					Folder_Apps,
					"\\PresetEditor"
				}));
				fileStream2.Close();
				File.SetAttributes(string.Concat(new string[]
				{
					"",
					Folder_Apps,
					"\\PresetEditor"
				}), FileAttributes.Hidden);
			}
			else
			{
				fileStream = File.Create("PresetEditor");
				fileStream.Close();
				File.SetAttributes("PresetEditor", FileAttributes.Hidden);
			}
			// Close raises FormClosing, so the BGW check and the standalone prompt still apply.
			Close();
		}

		private void Form_Tools_FormClosing(object sender, FormClosingEventArgs e)
		{
			checked
			{
				XmlDocument xmlDocument = null;
				XmlNodeList elementsByTagName = null;
				DialogResult dialogResult = default(DialogResult);
				// A running format (BGW "1") blocks closing outright, without any prompt.
				if (BGW == "1")
				{
					e.Cancel = true;
				}
				else
				{
					// The leftover Updates.wcu in Folder_Apps is removed on every close that gets
					// past the BGW check.
					if (File.Exists("" + Folder_Apps + "\\Updates.wcu"))
					{
						File.Delete("" + Folder_Apps + "\\Updates.wcu");
					}
					// The prompt appears only when NotStandalone is checked and ISOCreated is not.
					// Answering No cancels the close. Yes, or no "Cancel" node at all (result
					// None), lets the form close.
					if (NotStandalone.Checked && !ISOCreated.Checked)
					{
						xmlDocument = new XmlDocument();
						xmlDocument.Load("" + File_Language + "");
						elementsByTagName = xmlDocument.GetElementsByTagName("Remover");
						int num = 0;
						do
						{
							if (num >= elementsByTagName.Count)
							{
								if (dialogResult == DialogResult.Yes)
								{
									break;
								}
								if (dialogResult == DialogResult.No)
								{
									e.Cancel = true;
								}
								break;
							}
							if (elementsByTagName.Item(num).Attributes.Item(0).Name == "Cancel")
							{
								dialogResult = MessageBox.Show("" + elementsByTagName.Item(num).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
							}
							num++;
						}
						while (true);
					}
				}
			}
		}
	}
}
