/*
 * Builds the remover window's starting state from XML settings. Form_Remover_Load first calls
 * Variables, which fills the folder, language, theme, version and VIP fields from BelraTro.xml in
 * the working directory, and font and colour settings from the theme folder's Theme.xml. If a
 * PresetEditor marker file exists, Load switches the form into a reduced editing mode, applies the
 * Editor texts from the language file and deletes the marker, so a later load without it skips
 * this mode. Load then calls Language, Theme, LauncherText and the list steps between BeginUpdate
 * and EndUpdate, and sets the title.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace BelraTro
{
	public partial class Form_Remover : Form
	{
		private void Form_Remover_Load(object sender, EventArgs e)
		{
			// Must run first, because Folder_Apps and File_Language used just below are only set
			// by it.
			this.Variables();
			// The marker is looked for both under the apps folder and in the working directory,
			// and either one triggers editing mode.
			if (File.Exists(this.Folder_Apps + "\\PresetEditor") || File.Exists("PresetEditor"))
			{
				Point point = new Point(205, 3);
				this.Logo.Location = point;
				this.Form_PresetEditorActivated.Checked = true;
				if (File.Exists(this.File_Language + ""))
				{
					XmlDocument xmlDocument = new XmlDocument();
					xmlDocument.XmlResolver = null;
					xmlDocument.Load(this.File_Language + "");
					XmlNodeList elementsByTagName = xmlDocument.GetElementsByTagName("Editor");
					int num = 0;
					while (num < elementsByTagName.Count)
					{
						// Each Editor element is matched by the name of its first attribute.
						// "Text" replaces the edition label, and "Message1" shows a dialog joining
						// the first two attribute values with a blank line.
						if (elementsByTagName.Item(num).Attributes.Item(0).Name == "Text")
						{
							this.Remover_WindowsEdition.Text = elementsByTagName.Item(num).Attributes.Item(0).InnerText + "";
						}
						if (elementsByTagName.Item(num).Attributes.Item(0).Name == "Message1")
						{
							MessageBox.Show(elementsByTagName.Item(num).Attributes.Item(0).InnerText + "\n\n" + elementsByTagName.Item(num).Attributes.Item(1).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
						num++;
					}
				}
				// In editing mode these controls are locked or hidden, and the choices list is
				// reset to its first entry.
				this.Remover_Panel_Features_Framework35.Enabled = false;
				this.Remover_Panel_Features_Framework35_Choices.Enabled = false;
				this.Remover_Panel_Features_Framework35_Choices.SelectedIndex = 0;
				this.Remover_Panel_System_Updates_Tool.Visible = false;
				this.Logo_APPLY.Visible = false;
				// The markers are deleted only after the mode has been applied, so they take
				// effect for this load alone.
				if (File.Exists(this.Folder_Apps + "\\PresetEditor"))
				{
					File.Delete(this.Folder_Apps + "\\PresetEditor");
				}
				if (File.Exists("PresetEditor"))
				{
					File.Delete("PresetEditor");
				}
			}
			this.Language();
			this.Theme();
			this.LauncherText();
			// Suspends redrawing of Remover while items are transferred, populated and counted,
			// and EndUpdate below must always pair with it.
			this.Remover.BeginUpdate();
			this.WCCF_Transfer_XML();
			this.Remover_Populated();
			// Checked before Remover_Count runs, so the count sees this state.
			this.Remover_Panel_Presets_ProtectStart.Checked = true;
			this.Remover_Count();
			this.Remover.EndUpdate();
			// Lifetime_VIP becomes "1" only when the LifetimeVIP text is exactly "true". For
			// File_Version "2", the title is "WinReducer 8.1 - 2 - LIFETIME VIP Edition".
			if (this.Lifetime_VIP == "1")
			{
				base.Text = "WinReducer 8.1 - " + this.File_Version + " - LIFETIME VIP Edition";
				return;
			}
			base.Text = "WinReducer 8.1 - " + this.File_Version + "";
		}

		/// <summary>
		/// For each tag, the loop overwrites the field for every matching element, so the last one
		/// in document order wins. A tag that is absent leaves its field unchanged.
		/// </summary>
		private void Variables()
		{
			XmlDocument xmlDocument = null;
			XmlNodeList xmlNodeList = null;
			// If BelraTro.xml is missing, no folder or file field is set here. The theme check
			// below still runs against whatever File_Theme already holds.
			if (File.Exists("BelraTro.xml"))
			{
				xmlDocument = new XmlDocument();
				xmlDocument.XmlResolver = null;
				xmlDocument.Load("BelraTro.xml");
				xmlNodeList = xmlDocument.GetElementsByTagName("Configuration");
				int num = 0;
				while (num < xmlNodeList.Count)
				{
					this.Folder_Configuration = xmlNodeList.Item(num).InnerText + "";
					num++;
				}
				xmlNodeList = xmlDocument.GetElementsByTagName("Languages");
				int num2 = 0;
				while (num2 < xmlNodeList.Count)
				{
					this.Folder_Languages = xmlNodeList.Item(num2).InnerText + "";
					num2++;
				}
				xmlNodeList = xmlDocument.GetElementsByTagName("Presets");
				int num3 = 0;
				while (num3 < xmlNodeList.Count)
				{
					this.Folder_Presets = xmlNodeList.Item(num3).InnerText + "";
					num3++;
				}
				xmlNodeList = xmlDocument.GetElementsByTagName("Software");
				int num4 = 0;
				while (num4 < xmlNodeList.Count)
				{
					this.Folder_Apps = xmlNodeList.Item(num4).InnerText + "";
					num4++;
				}
				xmlNodeList = xmlDocument.GetElementsByTagName("Themes");
				int num5 = 0;
				while (num5 < xmlNodeList.Count)
				{
					this.Folder_Themes = xmlNodeList.Item(num5).InnerText + "";
					num5++;
				}
				xmlNodeList = xmlDocument.GetElementsByTagName("Work");
				int num6 = 0;
				while (num6 < xmlNodeList.Count)
				{
					this.Folder_Work = xmlNodeList.Item(num6).InnerText + "";
					num6++;
				}
				xmlNodeList = xmlDocument.GetElementsByTagName("Extraction");
				int num7 = 0;
				while (num7 < xmlNodeList.Count)
				{
					this.Folder_Extract = xmlNodeList.Item(num7).InnerText + "";
					num7++;
				}
				xmlNodeList = xmlDocument.GetElementsByTagName("Integrate");
				int num8 = 0;
				while (num8 < xmlNodeList.Count)
				{
					this.Folder_Integrate = xmlNodeList.Item(num8).InnerText + "";
					num8++;
				}
				xmlNodeList = xmlDocument.GetElementsByTagName("ISO");
				int num9 = 0;
				while (num9 < xmlNodeList.Count)
				{
					this.Folder_ISO = xmlNodeList.Item(num9).InnerText + "";
					num9++;
				}
				xmlNodeList = xmlDocument.GetElementsByTagName("Mount");
				int num10 = 0;
				while (num10 < xmlNodeList.Count)
				{
					this.Folder_Mount = xmlNodeList.Item(num10).InnerText + "";
					num10++;
				}
				xmlNodeList = xmlDocument.GetElementsByTagName("Language");
				int num11 = 0;
				while (num11 < xmlNodeList.Count)
				{
					// Depends on Folder_Languages having been read above. For example, Languages
					// "Lang" and Language "English" give "Lang\English.xml".
					this.File_Language = this.Folder_Languages + "\\" + xmlNodeList.Item(num11).InnerText + ".xml";
					num11++;
				}
				xmlNodeList = xmlDocument.GetElementsByTagName("Theme");
				int num12 = 0;
				while (num12 < xmlNodeList.Count)
				{
					// No extension is added, because the result is treated as a folder that holds
					// Theme.xml.
					this.File_Theme = this.Folder_Themes + "\\" + xmlNodeList.Item(num12).InnerText + "";
					num12++;
				}
				xmlNodeList = xmlDocument.GetElementsByTagName("Version");
				int num13 = 0;
				while (num13 < xmlNodeList.Count)
				{
					this.File_Version = xmlNodeList.Item(num13).InnerText + "";
					num13++;
				}
				xmlNodeList = xmlDocument.GetElementsByTagName("LifetimeVIP");
				int num14 = 0;
				while (num14 < xmlNodeList.Count)
				{
					// The comparison is case-sensitive, so "True" yields "0".
					if (xmlNodeList.Item(num14).InnerText == "true")
					{
						this.Lifetime_VIP = "1";
					}
					else
					{
						this.Lifetime_VIP = "0";
					}
					num14++;
				}
				xmlNodeList = xmlDocument.GetElementsByTagName("Open");
				int num15 = 0;
				while (num15 < xmlNodeList.Count)
				{
					// The Edition attribute must be second. The suffix is x64 when the mounted
					// image has Windows\SysWOW64 under Folder_Mount's TEMP_Windows, and x86
					// otherwise.
					if (xmlNodeList.Item(num15).Attributes.Item(1).Name == "Edition")
					{
						if (Directory.Exists(this.Folder_Mount + "\\TEMP_Windows\\Windows\\SysWOW64"))
						{
							this.Remover_WindowsEdition.Text = xmlNodeList.Item(num15).Attributes.Item(1).InnerText + " (x64)";
						}
						else if (!Directory.Exists(this.Folder_Mount + "\\TEMP_Windows\\Windows\\SysWOW64"))
						{
							this.Remover_WindowsEdition.Text = xmlNodeList.Item(num15).Attributes.Item(1).InnerText + " (x86)";
						}
					}
					// A fourth attribute named Extract overrides the Folder_Extract value read
					// from the Extraction tag above.
					if (xmlNodeList.Item(num15).Attributes.Item(3).Name == "Extract")
					{
						this.Folder_Extract = xmlNodeList.Item(num15).Attributes.Item(3).InnerText + "";
					}
					num15++;
				}
			}
			if (File.Exists(this.File_Theme + "\\Theme.xml"))
			{
				XmlDocument xmlDocument2 = new XmlDocument();
				xmlDocument2.XmlResolver = null;
				xmlDocument2.Load(this.File_Theme + "\\Theme.xml");
				xmlNodeList = xmlDocument2.GetElementsByTagName("Font");
				int num16 = 0;
				while (num16 < xmlNodeList.Count)
				{
					// An empty font value keeps the previous File_Font.
					if (xmlNodeList.Item(num16).Attributes.Item(0).InnerText != "")
					{
						this.File_Font = xmlNodeList.Item(num16).Attributes.Item(0).InnerText + "";
					}
					num16++;
				}
				xmlNodeList = xmlDocument2.GetElementsByTagName("Color");
				int num17 = 0;
				while (num17 < xmlNodeList.Count)
				{
					// The first three attributes are copied as text into the red, green and blue
					// boxes in that order, and the last Color element wins.
					this.Form_Color_Red.Text = xmlNodeList.Item(num17).Attributes.Item(0).InnerText + "";
					this.Form_Color_Green.Text = xmlNodeList.Item(num17).Attributes.Item(1).InnerText + "";
					this.Form_Color_Blue.Text = xmlNodeList.Item(num17).Attributes.Item(2).InnerText + "";
					num17++;
				}
			}
		}
	}
}
