/*
 * Handles two tool panels on this form: finishing a background update download, and building
 * either an ISO or a WIM output from an extracted folder. Tools_Iso_Click opens the panel, the WIM
 * and ISO checkbox handlers rearrange it, and the folder button fills in the source or output
 * folder. Tools_Iso_Panel_SaveISO_Click validates the inputs, asks for confirmation, stores
 * Folder_ISO and Folder_Extract and starts bGW_ISO; that worker's completion handler clears the
 * open-image record in WinReducer.xml and reports the result. The string field BGW serves as a go
 * flag ("1" proceed, "0" idle). User-facing text comes from the language file at File_Language,
 * found by element name plus the name of the attribute at a fixed position.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;

namespace BelraTro
{
	partial class Form_Tools
	{
	/// <summary>
	/// Selects the panel's source mode. When checked, the folder box holds a picked extracted
	/// folder that must contain sources\install.wim, and the ISO goes to Folder_ISO. When
	/// unchecked, the source is the Extract attribute of WinReducer.xml's Open element, and the
	/// folder box holds the output folder.
	/// </summary>
	private System.Windows.Forms.CheckBox Tools_Iso_Panel_Tools;
	/// <summary>
	/// The reported percentage is ignored. Each report advances the bar by one step of totalCompo
	/// out of a maximum of totalCompo squared, so totalCompo reports fill it. For example,
	/// totalCompo 4 gives maximum 16 and step 4, and the bar is full after 4 reports. Setting the
	/// bounds again on every report leaves the current value in place.
	/// </summary>
	private void bGW_Updates_Dowload_ProgressChanged(object sender, ProgressChangedEventArgs e)
	{
		 Updates_Download_Progress.Minimum = 0;
		 Updates_Download_Progress.Maximum = totalCompo * totalCompo;
		 Updates_Download_Progress.Step = totalCompo;
		 	this.Updates_Download_Progress.PerformStep();
	}

	/// <summary>
	/// The downloaded Updates.wcu is removed whatever the outcome. Error_Code then picks which
	/// language message is shown, and the form closes.
	/// </summary>
	private void bGW_Updates_Dowload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
	{
		if(System.IO.File.Exists(String.Concat(String.Concat("", Folder_Apps), @"\Updates.wcu")))
		{
			System.IO.File.Delete(String.Concat(String.Concat("", Folder_Apps), @"\Updates.wcu"));
		}
		// Error_Code "1" shows the Error text of the Updates entry. "0" shows the Finish text
		// below, and any other value shows no message at all.
		if (this.Error_Code == "1")
		{
			System.Xml.XmlDocument xml_Message = new System.Xml.XmlDocument();
			xml_Message.XmlResolver = null;
			xml_Message.Load(String.Concat(String.Concat("", File_Language), ""));
			System.Xml.XmlNodeList ifMessage = xml_Message.GetElementsByTagName("Updates");
			for (int i = 0; i < ifMessage.Count; i++)
			{
				// The name of the first attribute acts as the key, and its own text is the
				// message; if several Updates elements match, each one shows a box.
				if ( ifMessage.Item(i).Attributes.Item(0).Name == "Error" )
				{
					System.Windows.Forms.MessageBox.Show(string.Concat(string.Concat("", ifMessage.Item(i).Attributes.Item(0).InnerText), ""), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				}
			}
		}
		if (Error_Code == "0")
		{
			System.Xml.XmlDocument xml_Message = new System.Xml.XmlDocument();
			xml_Message.XmlResolver = null;
			xml_Message.Load(String.Concat(String.Concat("", File_Language), ""));
			System.Xml.XmlNodeList ifMessage = xml_Message.GetElementsByTagName("Updates");
			for (int i = 0; i < ifMessage.Count; i++)
			{
				if ( ifMessage.Item(i).Attributes.Item(0).Name == "Finish" )
				{
					System.Windows.Forms.MessageBox.Show(string.Concat(string.Concat("", ifMessage.Item(i).Attributes.Item(0).InnerText), ""), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
				}
			}
		}
		// Both flags are reset before closing, so the next run starts from "0".
		BGW = "0";
		Error_Code = "0";
		this.Close();
	}

	/// <summary>
	/// Opens the ISO panel with its caption from the language file.
	/// </summary>
	private void Tools_Iso_Click(object sender, EventArgs e)
	{
		System.Xml.XmlDocument xml_Language = new System.Xml.XmlDocument();
		xml_Language.XmlResolver = null;
		xml_Language.Load(String.Concat(String.Concat("", File_Language), ""));
		System.Xml.XmlNodeList ifIso = xml_Language.GetElementsByTagName("ISO");
		for (int in_Language = 0; in_Language < ifIso.Count; in_Language++)
		{
			if ( ifIso.Item(in_Language).Attributes.Item(0).Name == "Text" )
			{
				this.Tools_Text.Text = String.Concat(String.Concat("", ifIso.Item(in_Language).Attributes.Item(0).InnerText), "");
			}
		}
		this.Tools_Text.Visible = true;
		// In Tools mode the folder group caption comes from the sixth attribute (index 5) of the
		// Folder entry. The folder box is also cleared, so a previously picked folder has to be
		// chosen again.
		if (this.Tools_Iso_Panel_Tools.Checked == true)
		{
			System.Xml.XmlDocument xml_Folder = new System.Xml.XmlDocument();
			xml_Folder.XmlResolver = null;
			xml_Folder.Load(String.Concat(String.Concat("", File_Language), ""));
			System.Xml.XmlNodeList ifFolder = xml_Folder.GetElementsByTagName("ISO");
			for (int in_Folder = 0; in_Folder < ifFolder.Count; in_Folder++)
			{
				if ( ifFolder.Item(in_Folder).Attributes.Item(0).Name == "Folder" )
				{
					this.Tools_Iso_Panel_Group_Folder.Text = String.Concat(String.Concat("", ifFolder.Item(in_Folder).Attributes.Item(5).InnerText), "");
					this.Tools_Iso_Panel_Group_Folder_Text.Text = "";
				}
			}
		}
		this.Tools_Iso_Panel.BringToFront();
		this.Tools_Iso_Panel.Visible = true;
		// While no folder is set, UEFI and the USB options are unchecked and disabled. The folder
		// button enables UEFI again when efisys.bin exists, and enables the USB group again after
		// a valid pick.
		if (this.Tools_Iso_Panel_Group_Folder_Text.Text == "")
		{
			this.Tools_Iso_Panel_UEFI.Checked = false;
			this.Tools_Iso_Panel_UEFI.Enabled = false;
			this.Tools_Iso_Panel_Group_USB.Enabled = false;
			this.Tools_Iso_Panel_Group_USB.Checked = false;
			this.Tools_Iso_Panel_Group_USB_Choices.Enabled = false;
		}
	}

	/// <summary>
	/// Only reacts when the box becomes checked; unchecking leaves the layout as it is.
	/// </summary>
	private void Tools_Iso_Panel_WIM_CheckedChanged(object sender, EventArgs e)
	{
		if (Tools_Iso_Panel_WIM.Checked == true)
		{
			this.Tools_Iso_Panel_UEFI.Location = new System.Drawing.Point(175, 175);
			this.Tools_Iso_Panel_Group_USB.Location = new System.Drawing.Point(175, 228);
			this.Tools_Iso_Panel_Group_USB.Visible = true;
			this.Tools_Iso_Panel_Group_USB_Choices.Location = new System.Drawing.Point(445, 225);
			this.Tools_Iso_Panel_Group_USB_Choices.Visible = true;
			// Outside Tools mode the Tools_Iso button shifts to x 361 to make room for Tools_Usb.
			// The ISO handler hides Tools_Usb and moves the button back to 422.
			if (Tools_Iso_Panel_Tools.Checked != true)
			{
				this.Tools_Iso.Location = new System.Drawing.Point(361, 12);
				this.Tools_Usb.Visible = true;
			}
			this.Tools_Iso_Panel_Group.Visible = true;
			this.Tools_Iso_Panel_SaveISO.Visible = true;
			if (Tools_Iso_Panel_Tools.Checked == true)
			{
				this.Tools_Iso_Panel_Group_Folder.Visible = true;
				this.Tools_Iso_Panel_Group_Folder_Text.Visible = true;
				this.Tools_Iso_Panel_Group_Folder_Text_Change.Visible = true;
			}
			else
			{
				this.Tools_Iso_Panel_Group_Folder.Visible = false;
				this.Tools_Iso_Panel_Group_Folder_Text.Visible = false;
				this.Tools_Iso_Panel_Group_Folder_Text_Change.Visible = false;
			}
			// WIM output takes no name or label, but it shows the split fields, which SaveISO
			// requires whenever UEFI is checked.
			this.Tools_Iso_Panel_Group_Name.Visible = false;
			this.Tools_Iso_Panel_Group_Name_Text.Visible = false;
			this.Tools_Iso_Panel_Group_Label.Visible = false;
			this.Tools_Iso_Panel_Group_Label_Text.Visible = false;
			this.Tools_Iso_Panel_Group_SplitWim.Visible = true;
			this.Tools_Iso_Panel_Group_SplitWim_Text.Visible = true;
			this.Tools_Iso_Panel_Group_SplitWim_Text_Infos.Visible = true;
			// UEFI is offered only when efisys.bin exists under the source. In Tools mode the
			// source is the folder box; otherwise it is each Open element's fourth attribute in
			// WinReducer.xml.
			if (Tools_Iso_Panel_Tools.Checked == true)
			{
				if (System.IO.File.Exists(String.Concat(String.Concat("", Tools_Iso_Panel_Group_Folder_Text.Text), @"\efi\microsoft\boot\efisys.bin")))
				{
					this.Tools_Iso_Panel_UEFI.Enabled = true;
				}
				else
				{
					this.Tools_Iso_Panel_UEFI.Enabled = false;
				}
			}
			else if (Tools_Iso_Panel_Tools.Checked != true)
			{
				System.Xml.XmlDocument xmlFileWcn = new System.Xml.XmlDocument();
				xmlFileWcn.XmlResolver = null;
				xmlFileWcn.Load("WinReducer.xml");
				System.Xml.XmlNodeList openWim = xmlFileWcn.GetElementsByTagName("Open");
				// Every Open element overwrites Enabled, so the last one decides; with no Open
				// element the state stays unchanged.
				for (int numWim = 0; numWim < openWim.Count; numWim++)
				{
					if (System.IO.File.Exists(String.Concat(String.Concat("", openWim.Item(numWim).Attributes.Item(3).InnerText), @"\efi\microsoft\boot\efisys.bin")))
					{
						this.Tools_Iso_Panel_UEFI.Enabled = true;
					}
					else
					{
						this.Tools_Iso_Panel_UEFI.Enabled = false;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Counterpart of the WIM handler: hides the USB and split fields and shows the folder, name
	/// and label fields that an ISO needs.
	/// </summary>
	private void Tools_Iso_Panel_ISO_CheckedChanged(object sender, EventArgs e)
	{
		if (Tools_Iso_Panel_ISO.Checked == true)
		{
			this.Tools_Iso_Panel_UEFI.Location = new System.Drawing.Point(175, 250);
			this.Tools_Iso_Panel_Group_USB.Visible = false;
			this.Tools_Iso_Panel_Group_USB_Choices.Visible = false;
			if (Tools_Iso_Panel_Tools.Checked != true)
			{
				this.Tools_Iso.Location = new System.Drawing.Point(422, 12);
				this.Tools_Usb.Visible = false;
			}
			this.Tools_Iso_Panel_Group.Visible = true;
			this.Tools_Iso_Panel_SaveISO.Visible = true;
			this.Tools_Iso_Panel_Group_SplitWim.Visible = false;
			this.Tools_Iso_Panel_Group_SplitWim_Text.Visible = false;
			this.Tools_Iso_Panel_Group_SplitWim_Text_Infos.Visible = false;
			this.Tools_Iso_Panel_Group_Folder.Visible = true;
			this.Tools_Iso_Panel_Group_Folder_Text.Visible = true;
			this.Tools_Iso_Panel_Group_Folder_Text_Change.Visible = true;
			this.Tools_Iso_Panel_Group_Name.Visible = true;
			this.Tools_Iso_Panel_Group_Name_Text.Visible = true;
			this.Tools_Iso_Panel_Group_Label.Visible = true;
			this.Tools_Iso_Panel_Group_Label_Text.Visible = true;
			// Unlike the WIM handler, this one also makes UEFI visible in Tools mode, whether or
			// not it is enabled.
			if (Tools_Iso_Panel_Tools.Checked == true)
			{
				if (System.IO.File.Exists(String.Concat(String.Concat("", Tools_Iso_Panel_Group_Folder_Text.Text), @"\efi\microsoft\boot\efisys.bin")))
				{
					this.Tools_Iso_Panel_UEFI.Enabled = true;
					this.Tools_Iso_Panel_UEFI.Visible = true;
				}
				else
				{
					this.Tools_Iso_Panel_UEFI.Enabled = false;
					this.Tools_Iso_Panel_UEFI.Visible = true;
				}
			}
			else if (Tools_Iso_Panel_Tools.Checked != true)
			{
				System.Xml.XmlDocument xmlFileWcn = new System.Xml.XmlDocument();
				xmlFileWcn.XmlResolver = null;
				xmlFileWcn.Load("WinReducer.xml");
				System.Xml.XmlNodeList openWim = xmlFileWcn.GetElementsByTagName("Open");
				for (int numWim = 0; numWim < openWim.Count; numWim++)
				{
					if (System.IO.File.Exists(String.Concat(String.Concat("", openWim.Item(numWim).Attributes.Item(3).InnerText), @"\efi\microsoft\boot\efisys.bin")))
					{
						this.Tools_Iso_Panel_UEFI.Enabled = true;
					}
					else
					{
						this.Tools_Iso_Panel_UEFI.Enabled = false;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Lets the user pick the folder. In Tools mode it is the source and is validated; otherwise it
	/// is the ISO output folder and is taken as is.
	/// </summary>
	private void Tools_Iso_Panel_Group_Folder_Text_Change_Click(object sender, EventArgs e)
	{
		System.Xml.XmlDocument xml_Apps = new System.Xml.XmlDocument();
		xml_Apps.XmlResolver = null;
		xml_Apps.Load(String.Concat(String.Concat("", File_Language), ""));

		System.Windows.Forms.FolderBrowserDialog choose_Folder = new System.Windows.Forms.FolderBrowserDialog();
		// Tools mode starts browsing in Folder_Extract\ExtractedByWinReducer, with a description
		// from the language file. Otherwise browsing starts in Folder_ISO.
		if (Tools_Iso_Panel_Tools.Checked == true)
		{
			System.Xml.XmlNodeList ifMount = xml_Apps.GetElementsByTagName("ISO");
			for (int numMount = 0; numMount < ifMount.Count; numMount++)
			{
				if ( ifMount.Item(numMount).Attributes.Item(0).Name == "Open" )
				{
					choose_Folder.Description = string.Concat(string.Concat("", ifMount.Item(numMount).Attributes.Item(0).InnerText), " ...");
				}
			}
			choose_Folder.SelectedPath = string.Concat(string.Concat("", Folder_Extract), @"\ExtractedByWinReducer");
		}
		else
		{
			choose_Folder.SelectedPath = string.Concat(string.Concat("", Folder_ISO), "");
		}
		if (choose_Folder.ShowDialog() == System.Windows.Forms.DialogResult.OK)
		{
			if (this.Tools_Iso_Panel_Tools.Checked != true)
			{
				Tools_Iso_Panel_Group_Folder_Text.Text = string.Concat(string.Concat("", choose_Folder.SelectedPath), "");
			}
			else
			{
				// A Tools-mode source needs sources\install.wim, and that file must not be
				// read-only. A read-only file shows Error02, looked up by the second attribute,
				// and the folder box is left unchanged. A missing file shows Error01.
				if (System.IO.File.Exists(string.Concat(string.Concat("", choose_Folder.SelectedPath), @"\sources\install.wim")))
				{
					if ((System.IO.File.GetAttributes(string.Concat(string.Concat("", choose_Folder.SelectedPath), @"\Sources\install.wim")) & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly)
					{
						System.Xml.XmlNodeList ifReadOnly = xml_Apps.GetElementsByTagName("OpenFolderISO");
						for (int numReadOnly = 0; numReadOnly < ifReadOnly.Count; numReadOnly++)
						{
							if ( ifReadOnly.Item(numReadOnly).Attributes.Item(1).Name == "Error02" )
							{
								System.Windows.Forms.MessageBox.Show(string.Concat(string.Concat("", ifReadOnly.Item(numReadOnly).Attributes.Item(1).InnerText), ""), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
							}
						}
					}
					else
					{
						Tools_Iso_Panel_Group_Folder_Text.Text = string.Concat(string.Concat("", choose_Folder.SelectedPath), "");
						if (System.IO.File.Exists(String.Concat(String.Concat("", Tools_Iso_Panel_Group_Folder_Text.Text), @"\efi\microsoft\boot\efisys.bin")))
						{
                            Tools_Iso_Panel_UEFI.Enabled = true;
							Tools_Iso_Panel_UEFI.Visible = true;
						}
						else
						{
							Tools_Iso_Panel_UEFI.Enabled = false;
							Tools_Iso_Panel_UEFI.Visible = true;
						}
						// This is the only place shown that enables the USB group again after
						// Tools_Iso_Click disabled it.
						Tools_Iso_Panel_Group_USB.Enabled = true;
					}
				}
				else
				{
					System.Xml.XmlNodeList ifErrorImportIso = xml_Apps.GetElementsByTagName("OpenFolderISO");
					for (int numErrorImportIso = 0; numErrorImportIso < ifErrorImportIso.Count; numErrorImportIso++)
					{
						if ( ifErrorImportIso.Item(numErrorImportIso).Attributes.Item(0).Name == "Error01" )
						{
							System.Windows.Forms.MessageBox.Show(string.Concat(string.Concat("", ifErrorImportIso.Item(numErrorImportIso).Attributes.Item(0).InnerText), ""), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Validates the panel, asks for confirmation and starts bGW_ISO; BGW records whether every
	/// check passed.
	/// </summary>
	private void Tools_Iso_Panel_SaveISO_Click(object sender, EventArgs e)
	{
		// BGW is reset first, so it ends as "1" only when every check below passes.
		BGW = "0";
		System.Windows.Forms.DialogResult decisionDelete = default(System.Windows.Forms.DialogResult);
		System.Windows.Forms.DialogResult decisionCreate = default(System.Windows.Forms.DialogResult);
		if (Tools_Iso_Panel_Group_Folder_Text.Text != "")
		{
			if (Tools_Iso_Panel_ISO.Checked == true)
			{
				// This is the folder the ISO is written to. For example, outside Tools mode, with
				// folder box D:\Out and name Win, the checked file is D:\Out\Win.iso. In Tools
				// mode the same name is looked up in Folder_ISO instead.
				string isoOutputFolder = (Tools_Iso_Panel_Tools.Checked != true) ? Tools_Iso_Panel_Group_Folder_Text.Text : Folder_ISO;
				if (System.IO.File.Exists(string.Concat(string.Concat(string.Concat(string.Concat("", isoOutputFolder), @"\"), Tools_Iso_Panel_Group_Name_Text.Text), ".iso")))
				{
					System.Xml.XmlDocument xml_Error01 = new System.Xml.XmlDocument();
					xml_Error01.XmlResolver = null;
					xml_Error01.Load(String.Concat(String.Concat("", File_Language), ""));
					System.Xml.XmlNodeList ifError01 = xml_Error01.GetElementsByTagName("ISO");
					for (int numError01 = 0; numError01 < ifError01.Count; numError01++)
					{
						if ( ifError01.Item(numError01).Attributes.Item(0).Name == "Error01" )
						{
							// The question joins the second and third attributes of the Error01
							// entry with a blank line. Yes deletes the old ISO and continues; No
							// leaves BGW at "0", so nothing starts.
							decisionDelete = System.Windows.Forms.MessageBox.Show(string.Concat(string.Concat(string.Concat(string.Concat("", ifError01.Item(numError01).Attributes.Item(1).InnerText), "\n\n"), ifError01.Item(numError01).Attributes.Item(2).InnerText), ""), "", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation);
						}
					}
					if (decisionDelete == System.Windows.Forms.DialogResult.Yes)
					{
						System.IO.File.Delete(string.Concat(string.Concat(string.Concat(string.Concat("", isoOutputFolder), @"\"), Tools_Iso_Panel_Group_Name_Text.Text), ".iso"));
						BGW = "1";
					}
				}
				else
				{
					BGW = "1";
				}
			}
			else if (Tools_Iso_Panel_WIM.Checked == true)
			{
				// A WIM with UEFI needs split text: if it is empty, the box turns red and the run
				// is refused. The normal colour comes back on the next attempt that has text.
				// Without UEFI there is no split check.
				if (Tools_Iso_Panel_UEFI.Checked == true && Tools_Iso_Panel_Group_SplitWim_Text.Text != "")
				{
					BGW = "1";
					this.Tools_Iso_Panel_Group_SplitWim_Text.BackColor = System.Drawing.SystemColors.Window;
				}
				else if (Tools_Iso_Panel_UEFI.Checked == true && Tools_Iso_Panel_Group_SplitWim_Text.Text == "")
				{
					BGW = "0";
					this.Tools_Iso_Panel_Group_SplitWim_Text.BackColor = System.Drawing.Color.Red;
				}
				else
				{
					BGW = "1";
				}
			}
			else
			{
				// With neither output type checked nothing starts, and no message is shown.
				BGW = "0";
			}
			if (BGW == "1")
			{
				System.Xml.XmlDocument xml_Save = new System.Xml.XmlDocument();
				xml_Save.XmlResolver = null;
				xml_Save.Load(String.Concat(String.Concat("", File_Language), ""));
				System.Xml.XmlNodeList ifSave = xml_Save.GetElementsByTagName("ISO");
				for (int saveIso = 0; saveIso < ifSave.Count; saveIso++)
				{
					if ( ifSave.Item(saveIso).Attributes.Item(0).Name == "Save" )
					{
						decisionCreate = System.Windows.Forms.MessageBox.Show(string.Concat(string.Concat("", ifSave.Item(saveIso).Attributes.Item(1).InnerText), ""), "", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation);
					}
				}
				if (decisionCreate == System.Windows.Forms.DialogResult.Yes)
				{
					// Controls are locked so the settings cannot change during the run. The
					// completion handler closes the form instead of unlocking them.
					Tools_Updates.Enabled = false;
					Tools_Usb.Enabled = false;
					Tools_PresetEditor.Enabled = false;
					Tools_Iso_Panel_WIM.Enabled = false;
					Tools_Iso_Panel_ISO.Enabled = false;
					Tools_Iso_Panel_Group.Visible = false;
					Tools_Iso_Panel_SaveISO.Enabled = false;
					Tools_Iso_Panel_SaveISO_ProgressBar.Visible = true;
					// Folder_ISO and Folder_Extract are set just before the worker starts. In
					// Tools mode Folder_ISO keeps its value, which matches the output folder used
					// for the existence check above.
					if (Tools_Iso_Panel_Tools.Checked != true)
					{
						Folder_ISO = string.Concat(string.Concat("", Tools_Iso_Panel_Group_Folder_Text.Text), "");
						System.Xml.XmlDocument xmlFileWcn = new System.Xml.XmlDocument();
						xmlFileWcn.XmlResolver = null;
						xmlFileWcn.Load("WinReducer.xml");
						System.Xml.XmlNodeList openWim = xmlFileWcn.GetElementsByTagName("Open");
						for (int numWim = 0; numWim < openWim.Count; numWim++)
						{
							// If WinReducer.xml holds several Open elements, the last one's fourth
							// attribute wins.
							Folder_Extract = string.Concat(string.Concat("", openWim.Item(numWim).Attributes.Item(3).InnerText), "");
						}
					}
					else
					{
						Folder_Extract = string.Concat(string.Concat("", Tools_Iso_Panel_Group_Folder_Text.Text), "");
					}
					this.bGW_ISO.RunWorkerAsync();
				}
				else
				{
					BGW = "0";
				}
			}
		}
		else
		{
			// An empty folder box stops everything. The message here is the first attribute of the
			// Error01 entry, not the second and third used by the overwrite question.
			System.Xml.XmlDocument xml_Error01 = new System.Xml.XmlDocument();
			xml_Error01.XmlResolver = null;
			xml_Error01.Load(String.Concat(String.Concat("", File_Language), ""));
			System.Xml.XmlNodeList ifError01 = xml_Error01.GetElementsByTagName("ISO");
			for (int numError01 = 0; numError01 < ifError01.Count; numError01++)
			{
				if ( ifError01.Item(numError01).Attributes.Item(0).Name == "Error01" )
				{
					System.Windows.Forms.MessageBox.Show(string.Concat(string.Concat("", ifError01.Item(numError01).Attributes.Item(0).InnerText), ""), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				}
			}
		}
	}

	/// <summary>
	/// Same stepping as the update bar: totalCompo reports of step totalCompo fill a maximum of
	/// totalCompo squared.
	/// </summary>
	private void bGW_ISO_ProgressChanged(object sender, ProgressChangedEventArgs e)
	{
		 Tools_Iso_Panel_SaveISO_ProgressBar.Minimum = 0;
		 Tools_Iso_Panel_SaveISO_ProgressBar.Maximum = totalCompo * totalCompo;
		 Tools_Iso_Panel_SaveISO_ProgressBar.Step = totalCompo;
		 		this.Tools_Iso_Panel_SaveISO_ProgressBar.PerformStep();
	}

	/// <summary>
	/// Runs after the build. It clears the open-image record, reports success or failure, ticks
	/// ISOCreated on success and closes the form.
	/// </summary>
	private void bGW_ISO_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
	{
		BGW = "0";
		System.Xml.XmlDocument xmlFileWcn = new System.Xml.XmlDocument();
		xmlFileWcn.XmlResolver = null;
		xmlFileWcn.Load("WinReducer.xml");
		System.Xml.XmlNodeList xmlWim = xmlFileWcn.GetElementsByTagName("Open");
		// For each Open element, Number, Edition, Language and Extract are emptied, each only when
		// the attribute at its expected position has that name. The file is saved after every
		// single change.
		for (int numXml = 0; numXml < xmlWim.Count; numXml++)
		{
			if (xmlWim.Item(numXml).Attributes.Item(0).Name == "Number")
			{
				xmlWim.Item(numXml).Attributes.Item(0).InnerText = "";
				xmlFileWcn.Save("WinReducer.xml");
			}
			if (xmlWim.Item(numXml).Attributes.Item(1).Name == "Edition")
			{
				xmlWim.Item(numXml).Attributes.Item(1).InnerText = "";
				xmlFileWcn.Save("WinReducer.xml");
			}
			if (xmlWim.Item(numXml).Attributes.Item(2).Name == "Language")
			{
				xmlWim.Item(numXml).Attributes.Item(2).InnerText = "";
				xmlFileWcn.Save("WinReducer.xml");
			}
			if (xmlWim.Item(numXml).Attributes.Item(3).Name == "Extract")
			{
				xmlWim.Item(numXml).Attributes.Item(3).InnerText = "";
				xmlFileWcn.Save("WinReducer.xml");
			}
		}
		System.Xml.XmlDocument xml_ISO = new System.Xml.XmlDocument();
		xml_ISO.XmlResolver = null;
		xml_ISO.Load(String.Concat(String.Concat("", File_Language), ""));
		// In image mode, success is reported when the worker ended without an error; the output
		// itself is not checked.
		if (Tools_Iso_Panel_WIM.Checked == true)
		{
			System.Xml.XmlNodeList ifISO = xml_ISO.GetElementsByTagName("ISO");
			for (int in_ISO = 0; in_ISO < ifISO.Count; in_ISO++)
			{
				// On success the body is the second attribute plus " ...", and the title is the
				// first attribute's text.
				if ( e.Error == null && ifISO.Item(in_ISO).Attributes.Item(0).Name == "Congratulations" )
				{
					System.Windows.Forms.MessageBox.Show(string.Concat(string.Concat("", ifISO.Item(in_ISO).Attributes.Item(1).InnerText), " ..."), string.Concat(string.Concat("", ifISO.Item(in_ISO).Attributes.Item(0).InnerText), ""), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
				}
				if ( e.Error != null && ifISO.Item(in_ISO).Attributes.Item(0).Name == "Congratulations_Error" )
				{
					System.Windows.Forms.MessageBox.Show(string.Concat(string.Concat("", ifISO.Item(in_ISO).Attributes.Item(0).InnerText), ""), string.Concat(string.Concat("", ifISO.Item(in_ISO).Attributes.Item(0).InnerText), ""), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				}
			}
			// ISOCreated is ticked only when the worker ended without an error. The form closes
			// either way.
			if (e.Error == null)
			{
				this.ISOCreated.Checked = true;
			}
			this.Close();
		}
		else if (Tools_Iso_Panel_ISO.Checked == true)
		{
			// In ISO mode success is judged by whether Folder_ISO\<name>.iso exists, and e.Error
			// is not consulted. Any older file of that name was deleted before the run, or the run
			// never started, so a file here was written by this run.
			if (System.IO.File.Exists(string.Concat(string.Concat(string.Concat(string.Concat("", Folder_ISO), @"\"), Tools_Iso_Panel_Group_Name_Text.Text), ".iso")))
			{
				System.Xml.XmlNodeList ifISO = xml_ISO.GetElementsByTagName("ISO");
				for (int in_ISO = 0; in_ISO < ifISO.Count; in_ISO++)
				{
					if ( ifISO.Item(in_ISO).Attributes.Item(0).Name == "Congratulations" )
					{
						// This branch takes the body from the third attribute, not the second as
						// the WIM branch does.
						System.Windows.Forms.MessageBox.Show(string.Concat(string.Concat("", ifISO.Item(in_ISO).Attributes.Item(2).InnerText), " ..."), string.Concat(string.Concat("", ifISO.Item(in_ISO).Attributes.Item(0).InnerText), ""), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
					}
				}
				this.ISOCreated.Checked = true;
			}
			else
			{
				System.Xml.XmlNodeList ifISO = xml_ISO.GetElementsByTagName("ISO");
				for (int in_ISO = 0; in_ISO < ifISO.Count; in_ISO++)
				{
					if ( ifISO.Item(in_ISO).Attributes.Item(0).Name == "Congratulations_Error" )
					{
						System.Windows.Forms.MessageBox.Show(string.Concat(string.Concat("", ifISO.Item(in_ISO).Attributes.Item(0).InnerText), ""), string.Concat(string.Concat("", ifISO.Item(in_ISO).Attributes.Item(0).InnerText), ""), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
					}
				}
			}
			this.Close();
		}
	}
	}
}
