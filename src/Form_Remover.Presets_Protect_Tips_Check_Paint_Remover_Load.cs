/*
 * Drives the preset panel of the remover form. Hover and leave handlers fill the two information
 * labels from a language XML file, and paint handlers draw an on or off image over each toggle
 * box. Two CheckedChanged handlers chain three boxes so a child box is usable only while its
 * parent is checked, a link handler starts a process for a web address, and the load handler
 * imports a preset file. Every text lookup reloads the file named by File_Language, matches
 * elements by tag name and by the name or value of their first attribute, and then reads further
 * attributes by position. The load handler stages the chosen preset as a hidden temporary copy in
 * Folder_Apps, runs ClearSettings then Load_Process, and deletes the copy afterwards.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
namespace BelraTro
{
	public partial class Form_Remover : Form
	{
		/// <summary>
		/// Shows the tip keyed by a fixed label text when the pointer rests on the activation-GUI
		/// option. The other hover handlers below repeat this scheme, each with its own key.
		/// </summary>
		private void Remover_Presets_ProtectWindowsActivationGUI_MouseHover(object sender, EventArgs e)
		{
			XmlNodeList languageNodes = null;
			int i;
			XmlDocument document;
			string tipFound = null;
			document = null;
			languageNodes = null;
			// tipFound is a string flag that stays "0" until a Tips element matches. Its only use
			// is to decide whether the fallback below runs.
			tipFound = "0";
			document = new XmlDocument();
				// The language file is read from disk on every hover, so edits to it show up
				// without a restart. There is no try block, so a missing or malformed file raises
				// out of this event. Concatenating with empty strings turns a null File_Language
				// into an empty path instead of passing null.
				document.Load(("" + File_Language) + "");
			languageNodes = document.GetElementsByTagName("Tips");
			// The loop does not stop at the first hit, so if several Tips elements share the key,
			// the last one in document order sets the labels. Attributes are read by position, so
			// a Tips element must list its key first, then the title, then the body text.
			for (i = 0; i < languageNodes.Count; i++)
			{
				if (languageNodes.Item(i).Attributes.Item(0).InnerText == "Protect Windows Activation GUI")
				{
					Informations.Text = ("" + languageNodes.Item(i).Attributes.Item(1).InnerText) + "";
					Informations_Text.Text = ("" + languageNodes.Item(i).Attributes.Item(2).InnerText) + "";
					tipFound = "1";
				}
			}
			// Runs only when no tip exists for this key. It restores the generic text from the
			// Remover element whose first attribute is named Informations, taking that element's
			// first and third attribute values.
			if (tipFound == "0")
			{
				languageNodes = document.GetElementsByTagName("Remover");
				for (i = 0; i < languageNodes.Count; i++)
				{
					if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
					{
						Informations.Text = ("" + languageNodes.Item(i).Attributes.Item(0).InnerText) + "";
						Informations_Text.Text = ("" + languageNodes.Item(i).Attributes.Item(2).InnerText) + "";
					}
				}
			}
		}
		/// <summary>
		/// Restores the generic information text when the pointer leaves, taking the body from the
		/// second attribute of the Informations element. No state is kept between hover and leave,
		/// so each event rereads the file on its own.
		/// </summary>
		private void Remover_Presets_ProtectWindowsActivationGUI_MouseLeave(object sender, EventArgs e)
		{
			int i;
			XmlNodeList languageNodes = null;
			XmlDocument document = null;
			languageNodes = null;
			document = new XmlDocument();
				document.Load(("" + File_Language) + "");
			languageNodes = document.GetElementsByTagName("Remover");
			for (i = 0; i < languageNodes.Count; i++)
			{
				if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
				{
					Informations.Text = ("" + languageNodes.Item(i).Attributes.Item(0).InnerText) + "";
					Informations_Text.Text = ("" + languageNodes.Item(i).Attributes.Item(1).InnerText) + "";
				}
			}
		}
		/// <summary>
		/// Same lookup as the activation-GUI hover, keyed on the media-center label text.
		/// </summary>
		private void Remover_Panel_Presets_ProtectWindowsMediaCenter_MouseHover(object sender, EventArgs e)
		{
			XmlNodeList languageNodes = null;
			int i;
			XmlDocument document;
			string tipFound = null;
			document = null;
			languageNodes = null;
			tipFound = "0";
			document = new XmlDocument();
				document.Load(("" + File_Language) + "");
			languageNodes = document.GetElementsByTagName("Tips");
			for (i = 0; i < languageNodes.Count; i++)
			{
				// The key must equal the first attribute value exactly, including case and
				// spacing, or the generic fallback text is shown.
				if (languageNodes.Item(i).Attributes.Item(0).InnerText == "Protect Windows Media Center")
				{
					Informations.Text = ("" + languageNodes.Item(i).Attributes.Item(1).InnerText) + "";
					Informations_Text.Text = ("" + languageNodes.Item(i).Attributes.Item(2).InnerText) + "";
					tipFound = "1";
				}
			}
			if (tipFound == "0")
			{
				languageNodes = document.GetElementsByTagName("Remover");
				for (i = 0; i < languageNodes.Count; i++)
				{
					if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
					{
						Informations.Text = ("" + languageNodes.Item(i).Attributes.Item(0).InnerText) + "";
						Informations_Text.Text = ("" + languageNodes.Item(i).Attributes.Item(2).InnerText) + "";
					}
				}
			}
		}
		/// <summary>
		/// Identical to the other leave handlers and independent of which hover ran before it.
		/// </summary>
		private void Remover_Panel_Presets_ProtectWindowsMediaCenter_MouseLeave(object sender, EventArgs e)
		{
			int i;
			XmlNodeList languageNodes = null;
			XmlDocument document = null;
			languageNodes = null;
			document = new XmlDocument();
				document.Load(("" + File_Language) + "");
			languageNodes = document.GetElementsByTagName("Remover");
			for (i = 0; i < languageNodes.Count; i++)
			{
				if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
				{
					Informations.Text = ("" + languageNodes.Item(i).Attributes.Item(0).InnerText) + "";
					Informations_Text.Text = ("" + languageNodes.Item(i).Attributes.Item(1).InnerText) + "";
				}
			}
		}
		/// <summary>
		/// Same hover lookup, keyed on the media-player label text.
		/// </summary>
		private void Remover_Panel_Presets_ProtectWindowsMediaPlayer_MouseHover(object sender, EventArgs e)
		{
			XmlNodeList languageNodes = null;
			int i;
			XmlDocument document;
			string tipFound = null;
			document = null;
			languageNodes = null;
			tipFound = "0";
			document = new XmlDocument();
				document.Load(("" + File_Language) + "");
			languageNodes = document.GetElementsByTagName("Tips");
			for (i = 0; i < languageNodes.Count; i++)
			{
				if (languageNodes.Item(i).Attributes.Item(0).InnerText == "Protect Windows Media Player")
				{
					Informations.Text = ("" + languageNodes.Item(i).Attributes.Item(1).InnerText) + "";
					Informations_Text.Text = ("" + languageNodes.Item(i).Attributes.Item(2).InnerText) + "";
					tipFound = "1";
				}
			}
			if (tipFound == "0")
			{
				languageNodes = document.GetElementsByTagName("Remover");
				for (i = 0; i < languageNodes.Count; i++)
				{
					if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
					{
						Informations.Text = ("" + languageNodes.Item(i).Attributes.Item(0).InnerText) + "";
						Informations_Text.Text = ("" + languageNodes.Item(i).Attributes.Item(2).InnerText) + "";
					}
				}
			}
		}
		/// <summary>
		/// Same restore as the other leave handlers.
		/// </summary>
		private void Remover_Panel_Presets_ProtectWindowsMediaPlayer_MouseLeave(object sender, EventArgs e)
		{
			int i;
			XmlNodeList languageNodes = null;
			XmlDocument document = null;
			languageNodes = null;
			document = new XmlDocument();
				document.Load(("" + File_Language) + "");
			languageNodes = document.GetElementsByTagName("Remover");
			for (i = 0; i < languageNodes.Count; i++)
			{
				if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
				{
					Informations.Text = ("" + languageNodes.Item(i).Attributes.Item(0).InnerText) + "";
					Informations_Text.Text = ("" + languageNodes.Item(i).Attributes.Item(1).InnerText) + "";
				}
			}
		}
		/// <summary>
		/// Same hover lookup, keyed on the search label text; a language file without this Tips
		/// entry falls back to the generic text.
		/// </summary>
		private void Remover_Presets_ProtectWindowsSearch_MouseHover(object sender, EventArgs e)
		{
			XmlNodeList languageNodes = null;
			int i;
			XmlDocument document;
			string tipFound = null;
			document = null;
			languageNodes = null;
			tipFound = "0";
			document = new XmlDocument();
				document.Load(("" + File_Language) + "");
			languageNodes = document.GetElementsByTagName("Tips");
			for (i = 0; i < languageNodes.Count; i++)
			{
				if (languageNodes.Item(i).Attributes.Item(0).InnerText == "Protect Windows Search")
				{
					Informations.Text = ("" + languageNodes.Item(i).Attributes.Item(1).InnerText) + "";
					Informations_Text.Text = ("" + languageNodes.Item(i).Attributes.Item(2).InnerText) + "";
					tipFound = "1";
				}
			}
			if (tipFound == "0")
			{
				languageNodes = document.GetElementsByTagName("Remover");
				for (i = 0; i < languageNodes.Count; i++)
				{
					if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
					{
						Informations.Text = ("" + languageNodes.Item(i).Attributes.Item(0).InnerText) + "";
						Informations_Text.Text = ("" + languageNodes.Item(i).Attributes.Item(2).InnerText) + "";
					}
				}
			}
		}
		/// <summary>
		/// Same restore as the other leave handlers.
		/// </summary>
		private void Remover_Presets_ProtectWindowsSearch_MouseLeave(object sender, EventArgs e)
		{
			int i;
			XmlNodeList languageNodes = null;
			XmlDocument document = null;
			languageNodes = null;
			document = new XmlDocument();
				document.Load(("" + File_Language) + "");
			languageNodes = document.GetElementsByTagName("Remover");
			for (i = 0; i < languageNodes.Count; i++)
			{
				if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
				{
					Informations.Text = ("" + languageNodes.Item(i).Attributes.Item(0).InnerText) + "";
					Informations_Text.Text = ("" + languageNodes.Item(i).Attributes.Item(1).InnerText) + "";
				}
			}
		}
		/// <summary>
		/// Same hover lookup, keyed on the update label text.
		/// </summary>
		private void Remover_Panel_Presets_ProtectWindowsUpdate_MouseHover(object sender, EventArgs e)
		{
			XmlNodeList languageNodes = null;
			int i;
			XmlDocument document;
			string tipFound = null;
			document = null;
			languageNodes = null;
			tipFound = "0";
			document = new XmlDocument();
				document.Load(("" + File_Language) + "");
			languageNodes = document.GetElementsByTagName("Tips");
			for (i = 0; i < languageNodes.Count; i++)
			{
				if (languageNodes.Item(i).Attributes.Item(0).InnerText == "Protect Windows Update")
				{
					Informations.Text = ("" + languageNodes.Item(i).Attributes.Item(1).InnerText) + "";
					Informations_Text.Text = ("" + languageNodes.Item(i).Attributes.Item(2).InnerText) + "";
					tipFound = "1";
				}
			}
			if (tipFound == "0")
			{
				languageNodes = document.GetElementsByTagName("Remover");
				for (i = 0; i < languageNodes.Count; i++)
				{
					if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
					{
						Informations.Text = ("" + languageNodes.Item(i).Attributes.Item(0).InnerText) + "";
						Informations_Text.Text = ("" + languageNodes.Item(i).Attributes.Item(2).InnerText) + "";
					}
				}
			}
		}
		/// <summary>
		/// Same restore as the other leave handlers.
		/// </summary>
		private void Remover_Panel_Presets_ProtectWindowsUpdate_MouseLeave(object sender, EventArgs e)
		{
			int i;
			XmlNodeList languageNodes = null;
			XmlDocument document = null;
			languageNodes = null;
			document = new XmlDocument();
				document.Load(("" + File_Language) + "");
			languageNodes = document.GetElementsByTagName("Remover");
			for (i = 0; i < languageNodes.Count; i++)
			{
				if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
				{
					Informations.Text = ("" + languageNodes.Item(i).Attributes.Item(0).InnerText) + "";
					Informations_Text.Text = ("" + languageNodes.Item(i).Attributes.Item(1).InnerText) + "";
				}
			}
		}
		/// <summary>
		/// Owner-draws the toggle. The image file named by Options_Folders_ON or
		/// Options_Folders_OFF is loaded on each paint and stretched into a 50 by 35 rectangle at
		/// the control's top-left corner. If the file for the current state is absent, nothing is
		/// drawn over the control.
		/// </summary>
		private void Remover_Presets_AutomaticRemovingProcess_Check_Paint(object sender, PaintEventArgs e)
		{
			if (Remover_Panel_Presets_AutomaticRemovingProcess_Check.Checked)
			{
				if (File.Exists("" + Options_Folders_ON.Text + ""))
				{
					// Disposing right after drawing releases the hold Image.FromFile keeps on the
					// file, so the image is not left locked between paints.
					using (Image image = Image.FromFile("" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(image, 0, 0, 50, 35);
				}
			}
			else
			{
				if (Remover_Panel_Presets_AutomaticRemovingProcess_Check.Checked == false)
				{
					if (File.Exists("" + Options_Folders_OFF.Text + ""))
					{
						using (Image image = Image.FromFile("" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(image, 0, 0, 50, 35);
					}
				}
			}
		}
		/// <summary>
		/// Same on/off drawing for the ISO sub-option box. The image follows only Checked, not
		/// Enabled, so a disabled box still shows its last state.
		/// </summary>
		private void Remover_Panel_Presets_AutomaticRemovingProcess_ISO_Check_Paint(object sender, PaintEventArgs e)
		{
			if (Remover_Panel_Presets_AutomaticRemovingProcess_ISO_Check.Checked)
			{
				if (File.Exists("" + Options_Folders_ON.Text + ""))
				{
					using (Image image = Image.FromFile("" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(image, 0, 0, 50, 35);
				}
			}
			else
			{
				if (Remover_Panel_Presets_AutomaticRemovingProcess_ISO_Check.Checked == false)
				{
					if (File.Exists("" + Options_Folders_OFF.Text + ""))
					{
						using (Image image = Image.FromFile("" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(image, 0, 0, 50, 35);
					}
				}
			}
		}
		/// <summary>
		/// Same drawing for the EXPERT box, which the chain handlers may disable and clear.
		/// </summary>
		private void Remover_Panel_Presets_AutomaticRemovingProcess_EXPERT_Check_Paint(object sender, PaintEventArgs e)
		{
			if (Remover_Panel_Presets_AutomaticRemovingProcess_EXPERT_Check.Checked)
			{
				if (File.Exists("" + Options_Folders_ON.Text + ""))
				{
					using (Image image = Image.FromFile("" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(image, 0, 0, 50, 35);
				}
			}
			else
			{
				if (Remover_Panel_Presets_AutomaticRemovingProcess_EXPERT_Check.Checked == false)
				{
					if (File.Exists("" + Options_Folders_OFF.Text + ""))
					{
						using (Image image = Image.FromFile("" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(image, 0, 0, 50, 35);
					}
				}
			}
		}

        /// <summary>
        /// Parent of the three-level chain. If the master is enabled and checked, the ISO label and
        /// box become enabled, but EXPERT stays as it is until ISO itself is checked. If the master
        /// is unchecked, ISO and EXPERT are disabled and cleared. A master that is checked while
        /// disabled matches neither branch, so nothing changes.
        /// </summary>
        private void Remover_Panel_Presets_AutomaticRemovingProcess_Check_CheckedChanged(Object sender, EventArgs e)
		{
			
			// A - Enable ...
			if(Remover_Panel_Presets_AutomaticRemovingProcess_Check.Enabled && Remover_Panel_Presets_AutomaticRemovingProcess_Check.Checked)
			{
				Remover_Panel_Presets_AutomaticRemovingProcess_ISO.Enabled = true;
				Remover_Panel_Presets_AutomaticRemovingProcess_ISO_Check.Enabled = true;
			}
			// B - .. or disable
			else if(!Remover_Panel_Presets_AutomaticRemovingProcess_Check.Checked)
			{
				Remover_Panel_Presets_AutomaticRemovingProcess_ISO.Enabled = false;
				Remover_Panel_Presets_AutomaticRemovingProcess_ISO_Check.Enabled = false;
				// Clearing a checked ISO raises its CheckedChanged, whose clearing branch also
				// disables EXPERT. The explicit EXPERT lines below cover the case where ISO was
				// already unchecked and no event fires.
				Remover_Panel_Presets_AutomaticRemovingProcess_ISO_Check.Checked = false;
				Remover_Panel_Presets_AutomaticRemovingProcess_EXPERT.Enabled = false;
				Remover_Panel_Presets_AutomaticRemovingProcess_EXPERT_Check.Enabled = false;
				Remover_Panel_Presets_AutomaticRemovingProcess_EXPERT_Check.Checked = false;
			}
		}

	    // Events
        /// <summary>
        /// EXPERT depends on ISO, and ISO on the master box. EXPERT is enabled only when ISO is
        /// enabled and checked and the master box is checked too. Unchecking ISO disables and
        /// clears EXPERT, while a checked ISO with the master box off changes nothing.
        /// </summary>
        void Remover_Panel_Presets_AutomaticRemovingProcess_ISO_Check_CheckedChanged(Object sender, EventArgs e)
		{
			
			// A - Enable ...
			if(Remover_Panel_Presets_AutomaticRemovingProcess_ISO_Check.Enabled && Remover_Panel_Presets_AutomaticRemovingProcess_ISO_Check.Checked)
			{
				if(Remover_Panel_Presets_AutomaticRemovingProcess_Check.Checked)
				{
					Remover_Panel_Presets_AutomaticRemovingProcess_EXPERT.Enabled = true;
					Remover_Panel_Presets_AutomaticRemovingProcess_EXPERT_Check.Enabled = true;
				}
			}
			// B - .. or disable
			else if(!Remover_Panel_Presets_AutomaticRemovingProcess_ISO_Check.Checked)
			{
				// Runs both when the user unchecks ISO and when the master handler clears it, so
				// this is the path by which EXPERT is reset in either case.
				Remover_Panel_Presets_AutomaticRemovingProcess_EXPERT.Enabled = false;
				Remover_Panel_Presets_AutomaticRemovingProcess_EXPERT_Check.Enabled = false;
				Remover_Panel_Presets_AutomaticRemovingProcess_EXPERT_Check.Checked = false;
			}
		}
		/// <summary>
		/// Same two-image drawing. The paint handlers that follow differ only in which CheckBox's
		/// Checked value picks the image.
		/// </summary>
		private void Remover_Presets_ProtectImportantFiles_Check_Paint(object sender, PaintEventArgs e)
		{
			if (Remover_Panel_Presets_ProtectImportantFiles_Check.Checked)
			{
				if (File.Exists("" + Options_Folders_ON.Text + ""))
				{
					using (Image image = Image.FromFile("" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(image, 0, 0, 50, 35);
				}
			}
			else
			{
				if (Remover_Panel_Presets_ProtectImportantFiles_Check.Checked == false)
				{
					if (File.Exists("" + Options_Folders_OFF.Text + ""))
					{
						using (Image image = Image.FromFile("" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(image, 0, 0, 50, 35);
					}
				}
			}
		}
		/// <summary>
		/// Same on/off drawing for another protect option.
		/// </summary>
		private void Remover_Presets_ProtectMetroUIApps_Check_Paint(object sender, PaintEventArgs e)
		{
			if (Remover_Panel_Presets_ProtectMetroUIApps_Check.Checked)
			{
				if (File.Exists("" + Options_Folders_ON.Text + ""))
				{
					using (Image image = Image.FromFile("" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(image, 0, 0, 50, 35);
				}
			}
			else
			{
				if (Remover_Panel_Presets_ProtectMetroUIApps_Check.Checked == false)
				{
					if (File.Exists("" + Options_Folders_OFF.Text + ""))
					{
						using (Image image = Image.FromFile("" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(image, 0, 0, 50, 35);
					}
				}
			}
		}
		/// <summary>
		/// Same on/off drawing; a missing image file leaves the box undecorated.
		/// </summary>
		private void Remover_Presets_ProtectMSOffice_Check_Paint(object sender, PaintEventArgs e)
		{
			if (Remover_Panel_Presets_ProtectMSOffice_Check.Checked)
			{
				if (File.Exists("" + Options_Folders_ON.Text + ""))
				{
					using (Image image = Image.FromFile("" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(image, 0, 0, 50, 35);
				}
			}
			else
			{
				if (Remover_Panel_Presets_ProtectMSOffice_Check.Checked == false)
				{
					if (File.Exists("" + Options_Folders_OFF.Text + ""))
					{
						using (Image image = Image.FromFile("" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(image, 0, 0, 50, 35);
					}
				}
			}
		}
		/// <summary>
		/// Same on/off drawing for the account protect option.
		/// </summary>
		private void Remover_Panel_Presets_ProtectMSAccount_Check_Paint(object sender, PaintEventArgs e)
		{
			if (Remover_Panel_Presets_ProtectMSAccount_Check.Checked)
			{
				if (File.Exists("" + Options_Folders_ON.Text + ""))
				{
					using (Image image = Image.FromFile("" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(image, 0, 0, 50, 35);
				}
			}
			else
			{
				if (Remover_Panel_Presets_ProtectMSAccount_Check.Checked == false)
				{
					if (File.Exists("" + Options_Folders_OFF.Text + ""))
					{
						using (Image image = Image.FromFile("" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(image, 0, 0, 50, 35);
					}
				}
			}
		}
		/// <summary>
		/// Same on/off drawing for the sysprep protect option.
		/// </summary>
		private void Remover_Presets_ProtectSysprep_Check_Paint(object sender, PaintEventArgs e)
		{
			if (Remover_Panel_Presets_ProtectSysprep_Check.Checked)
			{
				if (File.Exists("" + Options_Folders_ON.Text + ""))
				{
					using (Image image = Image.FromFile("" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(image, 0, 0, 50, 35);
				}
			}
			else
			{
				if (Remover_Panel_Presets_ProtectSysprep_Check.Checked == false)
				{
					if (File.Exists("" + Options_Folders_OFF.Text + ""))
					{
						using (Image image = Image.FromFile("" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(image, 0, 0, 50, 35);
					}
				}
			}
		}
		/// <summary>
		/// Same on/off drawing for a virtual machine option.
		/// </summary>
		private void Remover_Presets_ProtectVirtualBox_Check_Paint(object sender, PaintEventArgs e)
		{
			if (Remover_Panel_Presets_ProtectVirtualBox_Check.Checked)
			{
				if (File.Exists("" + Options_Folders_ON.Text + ""))
				{
					using (Image image = Image.FromFile("" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(image, 0, 0, 50, 35);
				}
			}
			else
			{
				if (Remover_Panel_Presets_ProtectVirtualBox_Check.Checked == false)
				{
					if (File.Exists("" + Options_Folders_OFF.Text + ""))
					{
						using (Image image = Image.FromFile("" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(image, 0, 0, 50, 35);
					}
				}
			}
		}
		/// <summary>
		/// The two paths are read from the Text of Options_Folders_ON and Options_Folders_OFF at
		/// paint time, so changing those texts changes the artwork on the next repaint.
		/// </summary>
		private void Remover_Presets_WMwarePlayerandWorkstation_Check_Paint(object sender, PaintEventArgs e)
		{
			if (Remover_Panel_Presets_WMwarePlayerandWorkstation_Check.Checked)
			{
				if (File.Exists("" + Options_Folders_ON.Text + ""))
				{
					using (Image image = Image.FromFile("" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(image, 0, 0, 50, 35);
				}
			}
			else
			{
				if (Remover_Panel_Presets_WMwarePlayerandWorkstation_Check.Checked == false)
				{
					if (File.Exists("" + Options_Folders_OFF.Text + ""))
					{
						using (Image image = Image.FromFile("" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(image, 0, 0, 50, 35);
					}
				}
			}
		}
		/// <summary>
		/// Same on/off drawing for the activation-GUI box whose hover text is handled above.
		/// </summary>
		private void Remover_Presets_ProtectWindowsActivationGUI_Check_Paint(object sender, PaintEventArgs e)
		{
			if (Remover_Panel_Presets_ProtectWindowsActivationGUI_Check.Checked)
			{
				if (File.Exists("" + Options_Folders_ON.Text + ""))
				{
					using (Image image = Image.FromFile("" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(image, 0, 0, 50, 35);
				}
			}
			else
			{
				if (Remover_Panel_Presets_ProtectWindowsActivationGUI_Check.Checked == false)
				{
					if (File.Exists("" + Options_Folders_OFF.Text + ""))
					{
						using (Image image = Image.FromFile("" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(image, 0, 0, 50, 35);
					}
				}
			}
		}
		/// <summary>
		/// Same on/off drawing for the media-center box.
		/// </summary>
		private void Remover_Panel_Presets_ProtectWindowsMediaCenter_Check_Paint(object sender, PaintEventArgs e)
		{
			if (Remover_Panel_Presets_ProtectWindowsMediaCenter_Check.Checked)
			{
				if (File.Exists("" + Options_Folders_ON.Text + ""))
				{
					using (Image image = Image.FromFile("" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(image, 0, 0, 50, 35);
				}
			}
			else
			{
				if (Remover_Panel_Presets_ProtectWindowsMediaCenter_Check.Checked == false)
				{
					if (File.Exists("" + Options_Folders_OFF.Text + ""))
					{
						using (Image image = Image.FromFile("" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(image, 0, 0, 50, 35);
					}
				}
			}
		}
		/// <summary>
		/// Same on/off drawing for the media-player box.
		/// </summary>
		private void Remover_Panel_Presets_ProtectWindowsMediaPlayer_Check_Paint(object sender, PaintEventArgs e)
		{
			if (Remover_Panel_Presets_ProtectWindowsMediaPlayer_Check.Checked)
			{
				if (File.Exists("" + Options_Folders_ON.Text + ""))
				{
					using (Image image = Image.FromFile("" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(image, 0, 0, 50, 35);
				}
			}
			else
			{
				if (Remover_Panel_Presets_ProtectWindowsMediaPlayer_Check.Checked == false)
				{
					if (File.Exists("" + Options_Folders_OFF.Text + ""))
					{
						using (Image image = Image.FromFile("" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(image, 0, 0, 50, 35);
					}
				}
			}
		}
		/// <summary>
		/// Same on/off drawing for the search box.
		/// </summary>
		private void Remover_Presets_ProtectWindowsSearch_Check_Paint(object sender, PaintEventArgs e)
		{
			if (Remover_Panel_Presets_ProtectWindowsSearch_Check.Checked)
			{
				if (File.Exists("" + Options_Folders_ON.Text + ""))
				{
					using (Image image = Image.FromFile("" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(image, 0, 0, 50, 35);
				}
			}
			else
			{
				if (Remover_Panel_Presets_ProtectWindowsSearch_Check.Checked == false)
				{
					if (File.Exists("" + Options_Folders_OFF.Text + ""))
					{
						using (Image image = Image.FromFile("" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(image, 0, 0, 50, 35);
					}
				}
			}
		}
		/// <summary>
		/// Same on/off drawing for the update box.
		/// </summary>
		private void Remover_Panel_Presets_ProtectWindowsUpdate_Check_Paint(object sender, PaintEventArgs e)
		{
			if (Remover_Panel_Presets_ProtectWindowsUpdate_Check.Checked)
			{
				if (File.Exists("" + Options_Folders_ON.Text + ""))
				{
					using (Image image = Image.FromFile("" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(image, 0, 0, 50, 35);
				}
			}
			else
			{
				if (Remover_Panel_Presets_ProtectWindowsUpdate_Check.Checked == false)
				{
					if (File.Exists("" + Options_Folders_OFF.Text + ""))
					{
						using (Image image = Image.FromFile("" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(image, 0, 0, 50, 35);
					}
				}
			}
		}
		/// <summary>
		/// Starts a process for a fixed web address. The locals declared at the top are used only
		/// by the catch block.
		/// </summary>
		private void Remover_Panel_Presets_DataBaseInformations_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			int i;
			XmlNodeList languageNodes;
			XmlDocument document;
			Exception exception;
			string errorMessage = null;
			exception = null;
			document = null;
			languageNodes = null;
			try
			{
				// Any exception from starting the process is caught, so a failed launch never
				// escapes the click handler.
				Process.Start("http://www.component-database.example/database-81.html");
			}
			catch(Exception ex)
			{
				// If the browser cannot be started, the user sees the localized "Error" text from
				// the Update section. The exception message is kept in errorMessage but never shown.
				exception=ex;
				errorMessage = ("" + exception.Message) + "";
				document = new XmlDocument();
					document.Load(("" + File_Language) + "");
				languageNodes = document.GetElementsByTagName("Update");
				for (i = 0; i < languageNodes.Count; i++)
				{
					if (languageNodes.Item(i).Attributes.Item(0).Name == "Error")
					{
						// One box is shown for each matching Update element, so duplicates in the
						// language file repeat the message. If no element matches, the failure
						// passes without any message.
						MessageBox.Show(("" + languageNodes.Item(i).Attributes.Item(0).InnerText) + "", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
			}
		}
		/// <summary>
		/// Imports a preset. It clears any leftover temporary copy, shows a notice, and lets the
		/// user pick a .wccf file from Folder_Presets. It then checks the file's version element,
		/// and only on a match copies the file to the hidden temporary file and runs the reset and
		/// load.
		/// </summary>
		private void Remover_Load_Click(object sender, EventArgs e)
		{
			XmlNodeList languageNodes = null;
			OpenFileDialog openDialog;
			int i;
			XmlDocument document = null;
			languageNodes = null;
			openDialog = null;
			// File.Copy is called later without overwrite, so a stale LOADED_Temp.wccf from an
			// earlier run would make it throw. That is why any existing copy is removed first.
			if (File.Exists("" + Folder_Apps + "\\LOADED_Temp.wccf"))
			{
				File.Delete("" + Folder_Apps + "\\LOADED_Temp.wccf");
			}
			document = new XmlDocument();
				document.Load(("" + File_Language) + "");
			languageNodes = document.GetElementsByTagName("Remover");
			for (i = 0; i < languageNodes.Count; i++)
			{
				if (languageNodes.Item(i).Attributes.Item(0).Name == "Loading1")
				{
					// The leading spaces pad the message text. The notice appears before the
					// dialog, once for each matching Loading1 element.
					MessageBox.Show(("    " + languageNodes.Item(i).Attributes.Item(2).InnerText) + "", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
			openDialog = new OpenFileDialog();
			openDialog.InitialDirectory = "" + Folder_Presets + "";
			// The filter lists only files ending in .wccf and the dialog opens in Folder_Presets,
			// but the user can still browse elsewhere.
			openDialog.Filter = "WCCF|*.wccf";
			languageNodes = document.GetElementsByTagName("Remover");
			for (i = 0; i < languageNodes.Count; i++)
			{
				if (languageNodes.Item(i).Attributes.Item(0).Name == "Load")
				{
					// The dialog title comes from the second attribute of the Load element. The
					// same element later supplies the success text from its fourth attribute and
					// the version error from its fifth.
					openDialog.Title = ("" + languageNodes.Item(i).Attributes.Item(1).InnerText) + "";
				}
			}
			if (openDialog.ShowDialog() == DialogResult.OK)
			{
				Remover_Loaded_Saved.Visible = true;
				// The label is shown as soon as a file is chosen, before parsing, so it names the
				// file even if loading then fails. Replace removes every ".wccf" in the name, so
				// "Lite.wccf" gives "Lite" and "a.wccf.wccf" gives "a".
				Remover_Loaded_Saved.Text = ("" + openDialog.SafeFileName.Replace(".wccf", "")) + "";
				XmlDocument presetXml = null;
				XmlNodeList versionNodes = null;
				int index;
				presetXml = new XmlDocument();
				// With no resolver, external DTDs and entities referenced by the preset are not
				// fetched while parsing.
				presetXml.XmlResolver = null;
				try
				{
					presetXml.Load(("" + openDialog.FileName) + "");
				}
				catch (XmlException ex)
				{
					// Only XmlException is caught, so a malformed preset shows the parser message
					// and returns, while file-access errors are not caught here. Returning skips
					// the final cleanup, but the temporary file was deleted above and has not been
					// recreated yet.
					MessageBox.Show(@"" + "    " + ex.Message + "", "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					return;
				}
				versionNodes = presetXml.GetElementsByTagName("WinReducer");
				// Each version element is judged on its own. With none, nothing is loaded and no
				// message appears, and any value other than 8.1 shows the version error. A second
				// element equal to 8.1 reaches File.Copy while the first copy still exists, and
				// that copy throws.
				for (index = 0; index < versionNodes.Count; index++)
				{
					// The comparison is exact on InnerText, so surrounding whitespace or a value
					// such as "8.10" counts as a mismatch.
					if (versionNodes.Item(index).InnerText == "8.1")
					{
						File.Copy("" + openDialog.FileName + "", "" + Folder_Apps + "\\LOADED_Temp.wccf");
						// The copy is marked hidden inside Folder_Apps. ClearSettings runs before
						// Load_Process, and both run while this temporary copy exists.
						File.SetAttributes("" + Folder_Apps + "\\LOADED_Temp.wccf", FileAttributes.Hidden);
						ClearSettings();
						Load_Process();
						languageNodes = document.GetElementsByTagName("Remover");
						for (i = 0; i < languageNodes.Count; i++)
						{
							if (languageNodes.Item(i).Attributes.Item(0).Name == "Load")
							{
								// Success text from the fourth attribute of the Load element,
								// shown after Load_Process returns.
								MessageBox.Show(("    " + languageNodes.Item(i).Attributes.Item(3).InnerText) + "", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							}
						}
					}
					else
					{
						// Reloads the language file into its own document and shows the fifth
						// attribute of the Load element as a version error.
						XmlDocument document1 = null;
						XmlNodeList element1 = null;
						int i1;
						document1 = new XmlDocument();
							document1.Load(("" + File_Language) + "");
						element1 = document1.GetElementsByTagName("Remover");
						for (i1 = 0; i1 < element1.Count; i1++)
						{
							if (element1.Item(i1).Attributes.Item(0).Name == "Load")
							{
								MessageBox.Show(("    " + element1.Item(i1).Attributes.Item(4).InnerText) + "", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							}
						}
					}
				}
			}
			// This cleanup runs whether the dialog was cancelled, the version mismatched or the
			// load succeeded, so the temporary copy exists only while ClearSettings and
			// Load_Process run. File.Delete removes it even though it is hidden.
			if (File.Exists("" + Folder_Apps + "\\LOADED_Temp.wccf"))
			{
				File.Delete("" + Folder_Apps + "\\LOADED_Temp.wccf");
			}
		}
	}
}
