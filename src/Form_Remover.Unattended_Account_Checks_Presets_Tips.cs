/*
 * Handles events on the remover form's unattended-setup and preset controls. The account handlers
 * enable or disable the user and administrator fields, paint required or clashing text boxes red,
 * and stop the two autologon boxes from both being checked through the user's own clicks. The
 * hover handlers load the language file named by File_Language on every event. Each looks up a tip
 * by a fixed key and writes its title and body into Informations and Informations_Text. Each
 * matching leave handler writes back the default text from the Remover element whose first
 * attribute is named Informations. Nothing is cached between calls, so any load or lookup error
 * comes out of the event that triggered it.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.DirectoryServices;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace BelraTro
{
    public partial class Form_Remover : Form
    {
		/// <summary>
		/// Runs on every edit of the user account box. The password and autologon fields are
		/// enabled only while the name is non-empty and the unattended check is on. With a name
		/// typed but the check off, nothing changes at all. An empty name disables them whatever
		/// the check's state.
		/// </summary>
		private void Remover_Panel_Unattended_UserAccount_Text_TextChanged(object sender, EventArgs e)
		{
			int index;
			XmlNodeList languageNodes;
			XmlDocument languageXml = null;
			languageNodes = null;
			
			if (Remover_Panel_Unattended_UserAccount_Text.Text != "" && Remover_Panel_Unattended_Activated_Check.Checked)
			{
				Remover_Panel_Unattended_UserAccount_Group.Enabled = true;
				Remover_Panel_Unattended_UserPassword.Enabled = true;
				Remover_Panel_Unattended_UserPassword_Text.Enabled = true;
				Remover_Panel_Unattended_User_Autologon.Enabled = true;
				Remover_Panel_Unattended_User_Autologon_Check.Enabled = true;
				
				// The comparison is ordinal and case-sensitive, so "PC1" against "pc1" counts as
				// different and resets the colors. Every text change that leaves the two names
				// equal repeats the red marking and the message box.
				if (Remover_Panel_Unattended_UserAccount_Text.Text == ("" + Remover_Panel_Unattended_ComputerName_Text.Text + ""))
				{
					Remover_Panel_Unattended_ComputerName_Text.BackColor = Color.Red;
					Remover_Panel_Unattended_UserAccount_Text.BackColor = Color.Red;
					// The language file is loaded here only when the names clash, so a plain edit
					// does no file work.
					languageXml = new XmlDocument();
					// With the resolver cleared, Load does not fetch any external DTD or entity
					// the file refers to.
					languageXml.XmlResolver = null;
					// Load throws on a missing or malformed file, and nothing in this handler
					// catches it.
					languageXml.Load("" + File_Language + "");
					languageNodes = languageXml.GetElementsByTagName("Remover");
					index = 0;
					
					while (index < languageNodes.Count)
					{
						// Matches on the first attribute's name and shows that same attribute's
						// value, so the message needs a Remover element whose first attribute is
						// Error01. Each matching element shows its own box. A Remover element with
						// no attributes makes Item(0) null and throws here.
						if (languageNodes.Item(index).Attributes.Item(0).Name == "Error01")
						{
							// The box has an empty caption and a single OK button. The handler
							// neither reads the answer nor undoes the typed text, so the red
							// marking stays until the names differ.
							MessageBox.Show("" + languageNodes.Item(index).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
						}
						
						index = index + 1;
					}
				}
				else
				{
					// Any name that differs from the computer name clears an earlier red marking
					// from both boxes.
					Remover_Panel_Unattended_ComputerName_Text.BackColor = SystemColors.Window;
					Remover_Panel_Unattended_UserAccount_Text.BackColor = SystemColors.Window;
				}
			}
			else if (Remover_Panel_Unattended_UserAccount_Text.Text == "")
			{
				// Disabling keeps the password text and the autologon check as they are, so they
				// come back unchanged when a name is typed again.
				Remover_Panel_Unattended_UserAccount_Group.Enabled = false;
				Remover_Panel_Unattended_UserPassword.Enabled = false;
				Remover_Panel_Unattended_UserPassword_Text.Enabled = false;
				Remover_Panel_Unattended_User_Autologon.Enabled = false;
				Remover_Panel_Unattended_User_Autologon_Check.Enabled = false;
			}
		}
		
		/// <summary>
		/// Toggles the administrator display name, password and autologon controls together with
		/// the checkbox. On enabling, an empty password is marked red at once, because the
		/// password's own TextChanged handler runs only when its text changes.
		/// </summary>
		private void Remover_Panel_Unattended_AdministratorAccount_Check_CheckedChanged(object sender, EventArgs e)
		{
			
			if (Remover_Panel_Unattended_AdministratorAccount_Check.Checked)
			{
				Remover_Panel_Unattended_AdministratorDisplayName.Enabled = true;
				Remover_Panel_Unattended_AdministratorDisplayName_Text.Enabled = true;
				Remover_Panel_Unattended_AdministratorPassword.Enabled = true;
				Remover_Panel_Unattended_AdministratorPassword_Text.Enabled = true;
				Remover_Panel_Unattended_Administrator_Autologon.Enabled = true;
				Remover_Panel_Unattended_Administrator_Autologon_Check.Enabled = true;
				
				if (Remover_Panel_Unattended_AdministratorPassword_Text.Text == "")
				{
					Remover_Panel_Unattended_AdministratorPassword_Text.BackColor = Color.Red;
				}
			}
			else if (Remover_Panel_Unattended_AdministratorAccount_Check.Checked == false)
			{
				Remover_Panel_Unattended_AdministratorDisplayName.Enabled = false;
				Remover_Panel_Unattended_AdministratorDisplayName_Text.Enabled = false;
				Remover_Panel_Unattended_AdministratorPassword.Enabled = false;
				Remover_Panel_Unattended_AdministratorPassword_Text.Enabled = false;
				Remover_Panel_Unattended_Administrator_Autologon.Enabled = false;
				Remover_Panel_Unattended_Administrator_Autologon_Check.Enabled = false;
				Remover_Panel_Unattended_AdministratorPassword_Text.BackColor = SystemColors.Window;
			}
		}
		
		/// <summary>
		/// Marks the administrator password red while it is empty and resets it otherwise. It does
		/// not look at the administrator checkbox, so the color follows the text even when the text
		/// is set from code while the controls are disabled.
		/// </summary>
		private void Remover_Panel_Unattended_AdministratorPassword_Text_TextChanged(object sender, EventArgs e)
		{
			if (Remover_Panel_Unattended_AdministratorPassword_Text.Text != "")
			{
				Remover_Panel_Unattended_AdministratorPassword_Text.BackColor = SystemColors.Window;
			}
			else if (Remover_Panel_Unattended_AdministratorPassword_Text.Text == "")
			{
				Remover_Panel_Unattended_AdministratorPassword_Text.BackColor = Color.Red;
			}
		}
		
		/// <summary>
		/// Keeps the two autologon boxes from both being checked by clicks. Checking this box
		/// clears the user autologon box, but only while that box is enabled. Clearing it raises
		/// the user box's CheckedChanged, which sees Checked false and does nothing, so the two
		/// handlers do not loop.
		/// </summary>
		private void Remover_Panel_Unattended_Administrator_Autologon_Check_CheckedChanged(object sender, EventArgs e)
		{
			
			if (Remover_Panel_Unattended_Administrator_Autologon_Check.Checked && Remover_Panel_Unattended_User_Autologon_Check.Enabled)
			{
				Remover_Panel_Unattended_User_Autologon_Check.Checked = false;
			}
		}
		
		/// <summary>
		/// Mirror of the administrator autologon handler. A disabled administrator autologon box
		/// keeps whatever state it had, so this handler leaves it alone even when it is checked.
		/// </summary>
		private void Remover_Panel_Unattended_User_Autologon_Check_CheckedChanged(object sender, EventArgs e)
		{
			
			if (Remover_Panel_Unattended_User_Autologon_Check.Checked && Remover_Panel_Unattended_Administrator_Autologon_Check.Enabled)
			{
				Remover_Panel_Unattended_Administrator_Autologon_Check.Checked = false;
			}
		}
		
		/// <summary>
		/// Shows the tip for the automatic removing process preset. Tips elements are keyed by the
		/// value of their first attribute; the second and third attributes give the title and the
		/// body. When several elements share a key, the last one wins, because the loop does not
		/// stop on a match.
		/// </summary>
		private void Remover_Presets_AutomaticRemovingProcess_MouseHover(object sender, EventArgs e)
		{
			int index;
			XmlNodeList languageNodes;
			XmlDocument languageXml = null;
			string tipFound = null;
			languageXml = null;
			languageNodes = null;
			// tipFound is a string flag: "0" until a Tips element matches, then "1". It decides
			// whether the default text is shown instead.
			tipFound = "0";
			languageXml = new XmlDocument();
			languageXml.XmlResolver = null;
			languageXml.Load("" + File_Language + "");
			languageNodes = languageXml.GetElementsByTagName("Tips");
			index = 0;
			
			while (index < languageNodes.Count)
			{
				// Every Tips element needs at least one attribute, or Item(0) is null and this
				// test throws. A matching one needs three, or Item(1) or Item(2) is null and
				// InnerText throws.
				if (languageNodes.Item(index).Attributes.Item(0).InnerText == "Automatic Removing Process")
				{
					Informations.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
					Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(2).InnerText + "";
					tipFound = "1";
				}
				
				index = index + 1;
			}
			
			// With no matching tip, this falls back to the default panel text. The leave handlers
			// take the body from the second attribute, but this fallback takes it from the third.
			// So the Informations element must carry at least three attributes.
			if (tipFound == "0")
			{
				languageNodes = languageXml.GetElementsByTagName("Remover");
				index = 0;
				
				while (index < languageNodes.Count)
				{
					// Here the key is the attribute's name, not its value as in the Tips lookup
					// above.
					if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
					{
						Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
						Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(2).InnerText + "";
					}
					
					index = index + 1;
				}
			}
		}
		
		/// <summary>
		/// Restores the default panel text when the pointer leaves. The title is the value of the
		/// Informations attribute and the body is the value of the next attribute. If no Remover
		/// element has Informations as its first attribute, both labels keep the text the hover put
		/// there.
		/// </summary>
		private void Remover_Presets_AutomaticRemovingProcess_MouseLeave(object sender, EventArgs e)
		{
			int index;
			XmlNodeList languageNodes;
			XmlDocument languageXml = null;
			languageXml = null;
			languageNodes = null;
			languageXml = new XmlDocument();
			languageXml.XmlResolver = null;
			languageXml.Load("" + File_Language + "");
			// The document is read again from disk here and not taken from the hover, so the two
			// handlers share no state apart from the label texts.
			languageNodes = languageXml.GetElementsByTagName("Remover");
			index = 0;
			
			while (index < languageNodes.Count)
			{
				if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
				{
					Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
					Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
				}
				
				index = index + 1;
			}
		}
		
		/// <summary>
		/// Hover tip for the ISO preset. Unlike the Tips-based handlers, it searches Remover
		/// elements for one whose first attribute is named AutoRemove_ISO. It uses that attribute's
		/// value as the title and the second attribute's value as the body.
		/// </summary>
		private void Remover_Panel_Presets_AutomaticRemovingProcess_ISO_MouseHover(object sender, EventArgs e)
		{
			int index;
			XmlNodeList languageNodes;
			XmlDocument languageXml = null;
			string tipFound = null;
			languageXml = null;
			languageNodes = null;
			tipFound = "0";
			languageXml = new XmlDocument();
			languageXml.XmlResolver = null;
			languageXml.Load("" + File_Language + "");
			languageNodes = languageXml.GetElementsByTagName("Remover");
			index = 0;
			
			while (index < languageNodes.Count)
			{
				if (languageNodes.Item(index).Attributes.Item(0).Name == "AutoRemove_ISO")
				{
					Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
					Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
					tipFound = "1";
				}
				
				index = index + 1;
			}
			
			// The fallback queries the same Remover tag again and takes the body of the
			// Informations element from its third attribute, as the other hover fallbacks do.
			if (tipFound == "0")
			{
				languageNodes = languageXml.GetElementsByTagName("Remover");
				index = 0;
				
				while (index < languageNodes.Count)
				{
					if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
					{
						Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
						Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(2).InnerText + "";
					}
					
					index = index + 1;
				}
			}
		}
		
		/// <summary>
		/// Each leave handler repeats the same lookup inline. A change to how the default text is
		/// stored in the language file has to be made in every one of them.
		/// </summary>
		private void Remover_Panel_Presets_AutomaticRemovingProcess_ISO_MouseLeave(object sender, EventArgs e)
		{
			int index;
			XmlNodeList languageNodes;
			XmlDocument languageXml = null;
			languageXml = null;
			languageNodes = null;
			languageXml = new XmlDocument();
			languageXml.XmlResolver = null;
			languageXml.Load("" + File_Language + "");
			languageNodes = languageXml.GetElementsByTagName("Remover");
			index = 0;
			
			while (index < languageNodes.Count)
			{
				if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
				{
					Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
					Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
				}
				
				index = index + 1;
			}
		}
		
		/// <summary>
		/// Hover tip for the EXPERT preset, keyed by a Remover attribute named AutoRemove_EXPERT.
		/// If no element has that attribute first, the default title and the third-attribute body
		/// are shown instead.
		/// </summary>
		private void Remover_Panel_Presets_AutomaticRemovingProcess_EXPERT_MouseHover(object sender, EventArgs e)
		{
			int index;
			XmlNodeList languageNodes;
			XmlDocument languageXml = null;
			string tipFound = null;
			languageXml = null;
			languageNodes = null;
			tipFound = "0";
			languageXml = new XmlDocument();
			languageXml.XmlResolver = null;
			languageXml.Load("" + File_Language + "");
			languageNodes = languageXml.GetElementsByTagName("Remover");
			index = 0;
			
			while (index < languageNodes.Count)
			{
				if (languageNodes.Item(index).Attributes.Item(0).Name == "AutoRemove_EXPERT")
				{
					Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
					Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
					tipFound = "1";
				}
				
				index = index + 1;
			}
			
			// Reached only when no Remover element starts with AutoRemove_EXPERT. Any number of
			// matches, one or more, skips it.
			if (tipFound == "0")
			{
				languageNodes = languageXml.GetElementsByTagName("Remover");
				index = 0;
				
				while (index < languageNodes.Count)
				{
					if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
					{
						Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
						Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(2).InnerText + "";
					}
					
					index = index + 1;
				}
			}
		}
		
		/// <summary>
		/// Restores the default text after the pointer leaves the EXPERT preset, using the second
		/// attribute of the Informations element for the body.
		/// </summary>
		private void Remover_Panel_Presets_AutomaticRemovingProcess_EXPERT_MouseLeave(object sender, EventArgs e)
		{
			int index;
			XmlNodeList languageNodes;
			XmlDocument languageXml = null;
			languageXml = null;
			languageNodes = null;
			languageXml = new XmlDocument();
			languageXml.XmlResolver = null;
			languageXml.Load("" + File_Language + "");
			languageNodes = languageXml.GetElementsByTagName("Remover");
			index = 0;
			
			while (index < languageNodes.Count)
			{
				if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
				{
					Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
					Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
				}
				
				index = index + 1;
			}
		}
		
		/// <summary>
		/// Besides the panel tip, this binds a tooltip with a fixed list of files to the
		/// protect-important-files control. The panel lookup then follows the same Tips-key and
		/// fallback rules as the other hover handlers.
		/// </summary>
		private void Remover_Presets_ProtectImportantFiles_MouseHover(object sender, EventArgs e)
		{
			int index;
			ToolTip toolTip = null;
			XmlNodeList languageNodes;
			string tipFound = null;
			XmlDocument languageXml = null;
			languageNodes = null;
			// A new ToolTip is created and bound on every hover. AutoPopDelay keeps it visible for
			// 30000 ms (30 seconds), and InitialDelay and ReshowDelay are 500 ms each.
			toolTip = new ToolTip();
			toolTip.AutoPopDelay = 30000;
			toolTip.InitialDelay = 500;
			toolTip.ReshowDelay = 500;
			// The list is fixed text: ten file paths without a drive letter, separated by
			// newlines. It is not read from the language file, so it stays the same in every
			// language.
			toolTip.SetToolTip(Remover_Panel_Presets_ProtectImportantFiles, "- Program Files\\Internet Explorer\\ieproxy.dll\n- Windows\\System32\\ieframe.dll\n- Windows\\System32\\mshtml.dll\n- Windows\\Fonts\\marlett.ttf\n- Windows\\Fonts\\msgothic.ttc\n- Windows\\System32\\vssapi.dll\n- Windows\\System32\\vsstrace.dll\n- Windows\\System32\\wuapi.dll\n- Windows\\System32\\wmasf.dll\n- Windows\\System32\\WMVCORE.dll");
			tipFound = "0";
			languageXml = new XmlDocument();
			languageXml.XmlResolver = null;
			languageXml.Load("" + File_Language + "");
			languageNodes = languageXml.GetElementsByTagName("Tips");
			index = 0;
			
			while (index < languageNodes.Count)
			{
				// The lookup key for this control is "Protect Important Files", matched exactly
				// against the first attribute's value.
				if (languageNodes.Item(index).Attributes.Item(0).InnerText == "Protect Important Files")
				{
					Informations.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
					Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(2).InnerText + "";
					tipFound = "1";
				}
				
				index = index + 1;
			}
			
			// With no tip found, the tooltip set above still shows. Only the panel labels fall
			// back to the default text.
			if (tipFound == "0")
			{
				languageNodes = languageXml.GetElementsByTagName("Remover");
				index = 0;
				
				while (index < languageNodes.Count)
				{
					if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
					{
						Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
						Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(2).InnerText + "";
					}
					
					index = index + 1;
				}
			}
		}
		
		/// <summary>
		/// Restores the default panel text. Nothing here removes the tooltip bound on hover, so it
		/// stays attached to the control.
		/// </summary>
		private void Remover_Presets_ProtectImportantFiles_MouseLeave(object sender, EventArgs e)
		{
			int index;
			XmlNodeList languageNodes;
			XmlDocument languageXml = null;
			languageXml = null;
			languageNodes = null;
			languageXml = new XmlDocument();
			languageXml.XmlResolver = null;
			languageXml.Load("" + File_Language + "");
			languageNodes = languageXml.GetElementsByTagName("Remover");
			index = 0;
			
			while (index < languageNodes.Count)
			{
				if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
				{
					Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
					Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
				}
				
				index = index + 1;
			}
		}
		
		/// <summary>
		/// The lookup key is the literal "Protect ModernUI Apps", not the wording of the method
		/// name. The language file must carry this exact, case-sensitive text for the tip to
		/// appear.
		/// </summary>
		private void Remover_Presets_ProtectMetroUIApps_MouseHover(object sender, EventArgs e)
		{
			int index;
			XmlNodeList languageNodes;
			XmlDocument languageXml = null;
			string tipFound = null;
			languageXml = null;
			languageNodes = null;
			tipFound = "0";
			languageXml = new XmlDocument();
			languageXml.XmlResolver = null;
			languageXml.Load("" + File_Language + "");
			languageNodes = languageXml.GetElementsByTagName("Tips");
			index = 0;
			
			while (index < languageNodes.Count)
			{
				if (languageNodes.Item(index).Attributes.Item(0).InnerText == "Protect ModernUI Apps")
				{
					Informations.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
					Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(2).InnerText + "";
					tipFound = "1";
				}
				
				index = index + 1;
			}
			
			// When the key is missing from the language file, the user sees the default title with
			// the third-attribute body instead of a tip.
			if (tipFound == "0")
			{
				languageNodes = languageXml.GetElementsByTagName("Remover");
				index = 0;
				
				while (index < languageNodes.Count)
				{
					if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
					{
						Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
						Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(2).InnerText + "";
					}
					
					index = index + 1;
				}
			}
		}
		
		/// <summary>
		/// Restores the default text after the ModernUI apps control, with the same
		/// second-attribute body as the other leave handlers.
		/// </summary>
		private void Remover_Presets_ProtectMetroUIApps_MouseLeave(object sender, EventArgs e)
		{
			int index;
			XmlNodeList languageNodes;
			XmlDocument languageXml = null;
			languageXml = null;
			languageNodes = null;
			languageXml = new XmlDocument();
			languageXml.XmlResolver = null;
			languageXml.Load("" + File_Language + "");
			languageNodes = languageXml.GetElementsByTagName("Remover");
			index = 0;
			
			while (index < languageNodes.Count)
			{
				if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
				{
					Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
					Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
				}
				
				index = index + 1;
			}
		}
		
		/// <summary>
		/// Hover tip for the Office preset, keyed "Protect MS Office". The rules for the last match
		/// winning and for the fallback are the same as in the other Tips lookups.
		/// </summary>
		private void Remover_Presets_ProtectMSOffice_MouseHover(object sender, EventArgs e)
		{
			int index;
			XmlNodeList languageNodes;
			XmlDocument languageXml = null;
			string tipFound = null;
			languageXml = null;
			languageNodes = null;
			tipFound = "0";
			languageXml = new XmlDocument();
			languageXml.XmlResolver = null;
			languageXml.Load("" + File_Language + "");
			languageNodes = languageXml.GetElementsByTagName("Tips");
			index = 0;
			
			while (index < languageNodes.Count)
			{
				// The match is on the attribute's value; its name is not checked, so any attribute
				// placed first serves as the key.
				if (languageNodes.Item(index).Attributes.Item(0).InnerText == "Protect MS Office")
				{
					Informations.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
					Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(2).InnerText + "";
					tipFound = "1";
				}
				
				index = index + 1;
			}
			
			if (tipFound == "0")
			{
				languageNodes = languageXml.GetElementsByTagName("Remover");
				index = 0;
				
				while (index < languageNodes.Count)
				{
					if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
					{
						Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
						Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(2).InnerText + "";
					}
					
					index = index + 1;
				}
			}
		}
		
		/// <summary>
		/// Restores the default text after the Office preset control. If the language file cannot
		/// be loaded, the exception comes out of this leave event as well.
		/// </summary>
		private void Remover_Presets_ProtectMSOffice_MouseLeave(object sender, EventArgs e)
		{
			int index;
			XmlNodeList languageNodes;
			XmlDocument languageXml = null;
			languageXml = null;
			languageNodes = null;
			languageXml = new XmlDocument();
			languageXml.XmlResolver = null;
			languageXml.Load("" + File_Language + "");
			languageNodes = languageXml.GetElementsByTagName("Remover");
			index = 0;
			
			while (index < languageNodes.Count)
			{
				if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
				{
					Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
					Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
				}
				
				index = index + 1;
			}
		}
		
		/// <summary>
		/// Hover tip for the online account preset, keyed "Protect MS Online Account". The body
		/// comes from the third attribute of the matching Tips element.
		/// </summary>
		private void Remover_Panel_Presets_ProtectMSAccount_MouseHover(object sender, EventArgs e)
		{
			int index;
			XmlNodeList languageNodes;
			XmlDocument languageXml = null;
			string tipFound = null;
			languageXml = null;
			languageNodes = null;
			tipFound = "0";
			languageXml = new XmlDocument();
			languageXml.XmlResolver = null;
			languageXml.Load("" + File_Language + "");
			languageNodes = languageXml.GetElementsByTagName("Tips");
			index = 0;
			
			while (index < languageNodes.Count)
			{
				if (languageNodes.Item(index).Attributes.Item(0).InnerText == "Protect MS Online Account")
				{
					Informations.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
					Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(2).InnerText + "";
					tipFound = "1";
				}
				
				index = index + 1;
			}
			
			if (tipFound == "0")
			{
				languageNodes = languageXml.GetElementsByTagName("Remover");
				index = 0;
				
				while (index < languageNodes.Count)
				{
					if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
					{
						Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
						Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(2).InnerText + "";
					}
					
					index = index + 1;
				}
			}
		}
		
		/// <summary>
		/// Restores the default text after the online account control.
		/// </summary>
		private void Remover_Panel_Presets_ProtectMSAccount_MouseLeave(object sender, EventArgs e)
		{
			int index;
			XmlNodeList languageNodes;
			XmlDocument languageXml = null;
			languageXml = null;
			languageNodes = null;
			languageXml = new XmlDocument();
			languageXml.XmlResolver = null;
			languageXml.Load("" + File_Language + "");
			languageNodes = languageXml.GetElementsByTagName("Remover");
			index = 0;
			
			while (index < languageNodes.Count)
			{
				if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
				{
					Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
					Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
				}
				
				index = index + 1;
			}
		}
		
		/// <summary>
		/// Hover tip for the Sysprep preset, keyed "Protect Sysprep". A key that differs only in
		/// case or spacing does not match and leads to the fallback.
		/// </summary>
		private void Remover_Presets_ProtectSysprep_MouseHover(object sender, EventArgs e)
		{
			int index;
			XmlNodeList languageNodes;
			XmlDocument languageXml = null;
			string tipFound = null;
			languageXml = null;
			languageNodes = null;
			tipFound = "0";
			languageXml = new XmlDocument();
			languageXml.XmlResolver = null;
			languageXml.Load("" + File_Language + "");
			languageNodes = languageXml.GetElementsByTagName("Tips");
			index = 0;
			
			while (index < languageNodes.Count)
			{
				if (languageNodes.Item(index).Attributes.Item(0).InnerText == "Protect Sysprep")
				{
					Informations.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
					Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(2).InnerText + "";
					tipFound = "1";
				}
				
				index = index + 1;
			}
			
			// The tip and the fallback never both apply: the flag set in the first loop decides
			// which labels are written.
			if (tipFound == "0")
			{
				languageNodes = languageXml.GetElementsByTagName("Remover");
				index = 0;
				
				while (index < languageNodes.Count)
				{
					if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
					{
						Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
						Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(2).InnerText + "";
					}
					
					index = index + 1;
				}
			}
		}
		
		/// <summary>
		/// Restores the default text after the Sysprep control.
		/// </summary>
		private void Remover_Presets_ProtectSysprep_MouseLeave(object sender, EventArgs e)
		{
			int index;
			XmlNodeList languageNodes;
			XmlDocument languageXml = null;
			languageXml = null;
			languageNodes = null;
			languageXml = new XmlDocument();
			languageXml.XmlResolver = null;
			languageXml.Load("" + File_Language + "");
			languageNodes = languageXml.GetElementsByTagName("Remover");
			index = 0;
			
			while (index < languageNodes.Count)
			{
				if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
				{
					Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
					Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
				}
				
				index = index + 1;
			}
		}
		
		/// <summary>
		/// Hover tip for the VirtualBox preset, keyed "Protect VirtualBox", with the same title and
		/// body positions as the other Tips entries.
		/// </summary>
		private void Remover_Presets_ProtectVirtualBox_MouseHover(object sender, EventArgs e)
		{
			int index;
			XmlNodeList languageNodes;
			XmlDocument languageXml = null;
			string tipFound = null;
			languageXml = null;
			languageNodes = null;
			tipFound = "0";
			languageXml = new XmlDocument();
			languageXml.XmlResolver = null;
			languageXml.Load("" + File_Language + "");
			languageNodes = languageXml.GetElementsByTagName("Tips");
			index = 0;
			
			while (index < languageNodes.Count)
			{
				if (languageNodes.Item(index).Attributes.Item(0).InnerText == "Protect VirtualBox")
				{
					Informations.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
					Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(2).InnerText + "";
					tipFound = "1";
				}
				
				index = index + 1;
			}
			
			if (tipFound == "0")
			{
				languageNodes = languageXml.GetElementsByTagName("Remover");
				index = 0;
				
				while (index < languageNodes.Count)
				{
					if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
					{
						Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
						Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(2).InnerText + "";
					}
					
					index = index + 1;
				}
			}
		}
		
		/// <summary>
		/// Restores the default text after the VirtualBox control.
		/// </summary>
		private void Remover_Presets_ProtectVirtualBox_MouseLeave(object sender, EventArgs e)
		{
			int index;
			XmlNodeList languageNodes;
			XmlDocument languageXml = null;
			languageXml = null;
			languageNodes = null;
			languageXml = new XmlDocument();
			languageXml.XmlResolver = null;
			languageXml.Load("" + File_Language + "");
			languageNodes = languageXml.GetElementsByTagName("Remover");
			index = 0;
			
			while (index < languageNodes.Count)
			{
				if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
				{
					Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
					Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
				}
				
				index = index + 1;
			}
		}
		
		/// <summary>
		/// Hover tip keyed "Protect VMware Player and Workstation", matched exactly against the
		/// first attribute's value of each Tips element.
		/// </summary>
		private void Remover_Presets_WMwarePlayerandWorkstation_MouseHover(object sender, EventArgs e)
		{
			int index;
			XmlNodeList languageNodes;
			XmlDocument languageXml = null;
			string tipFound = null;
			languageXml = null;
			languageNodes = null;
			tipFound = "0";
			languageXml = new XmlDocument();
			languageXml.XmlResolver = null;
			languageXml.Load("" + File_Language + "");
			languageNodes = languageXml.GetElementsByTagName("Tips");
			index = 0;
			
			while (index < languageNodes.Count)
			{
				// As in every Tips lookup, a match sets both labels. Later matches overwrite
				// earlier ones, so the last such element in document order decides the text.
				if (languageNodes.Item(index).Attributes.Item(0).InnerText == "Protect VMware Player and Workstation")
				{
					Informations.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
					Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(2).InnerText + "";
					tipFound = "1";
				}
				
				index = index + 1;
			}
			
			if (tipFound == "0")
			{
				languageNodes = languageXml.GetElementsByTagName("Remover");
				index = 0;
				
				while (index < languageNodes.Count)
				{
					if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
					{
						Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
						Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(2).InnerText + "";
					}
					
					index = index + 1;
				}
			}
		}
		
		/// <summary>
		/// Restores the default text after the VMware preset control. Like every leave handler
		/// here, it overwrites the labels only when the Informations element is found.
		/// </summary>
		private void Remover_Presets_WMwarePlayerandWorkstation_MouseLeave(object sender, EventArgs e)
		{
			int index;
			XmlNodeList languageNodes;
			XmlDocument languageXml = null;
			languageXml = null;
			languageNodes = null;
			languageXml = new XmlDocument();
			languageXml.XmlResolver = null;
			languageXml.Load("" + File_Language + "");
			languageNodes = languageXml.GetElementsByTagName("Remover");
			index = 0;
			
			while (index < languageNodes.Count)
			{
				if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
				{
					Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
					Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
				}
				
				index = index + 1;
			}
		}
	}
}
