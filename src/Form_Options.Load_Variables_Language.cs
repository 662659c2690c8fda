/*
 * Fills the options window when it opens. It reads folder paths, tool locations, the chosen
 * language and theme, the version and the VIP flag from BelraTro.xml, then takes the window's
 * label text from the chosen language file. Form_Options_Load sets the order: Variables must run
 * before Language, because Language reads File_Language, Folder_Apps and Lifetime_VIP, which
 * Variables sets. Marker files named Folders, Infos, Themes and Updates, in the working directory
 * or in Folder_Apps, decide which sections of the language file are applied. The form stays fully
 * transparent until all of this has run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.DirectoryServices;
using Microsoft.Win32;
using System.Xml;

namespace BelraTro
{
	public partial class Form_Options : System.Windows.Forms.Form
	{
		/// <summary>
		/// Load handler that runs the setup steps in a fixed order. The panel-specific steps come
		/// after Language and Theme, so they see the text and paths already loaded.
		/// </summary>
		private void Form_Options_Load(object sender, EventArgs e)
		{
			// Only a constant true; each comparison with it below is a plain test of the flag
			// being true.
			bool i = true;
			// Zero opacity hides the controls while they are being filled; the last step sets it
			// back to 1.0.
			this.Opacity = 0.0;
			this.Variables();
			this.Language();
			this.Theme();
			// Only the panel that is currently visible gets its extra step, so opening on the
			// update panel never runs the Infos branch, and the reverse.
			if (this.Options_Update.Visible == i)
			{
				this.Update();
			}
			if (this.Options_Infos.Visible == i)
			{
				// Lifetime_VIP is "1" only when Variables found a LifetimeVIP element with the
				// text "true"; otherwise Options_Logo keeps the Enabled state it already had.
				if (this.Lifetime_VIP == "1")
				{
					this.Options_Logo.Enabled = i;
				}
				this.Informations();
			}
			// Language has already read the Themes and Infos markers by this point. Only the
			// copies in the working directory are deleted, so copies under Folder_Apps still count
			// on the next load. The Folders and Updates markers are not touched here.
			if (File.Exists("Themes"))
			{
				File.Delete("Themes");
			}
			if (File.Exists("Infos"))
			{
				File.Delete("Infos");
			}
			this.Opacity = 1.0;
			return;
		}

		/// <summary>
		/// Loads BelraTro.xml into folder paths, tool checkboxes, the language, the theme, the
		/// version and the VIP flag. For each tag the last non-empty valid element wins. A folder
		/// is stored only if the directory exists. A check box is enabled here but never disabled.
		/// When the settings file is absent, only Error_Code is reset, and the theme block still
		/// runs with the current File_Theme.
		/// </summary>
		private void Variables()
		{
			// One node list and one settings document are reused for every tag; xmlNodeList and
			// xmlDocument2 serve only the Theme.xml read at the end.
			XmlNodeList i = null;
			XmlNodeList xmlNodeList = null;
			XmlDocument xmlDocument = null;
			XmlDocument xmlDocument2 = null;
			// Error_Code is reset on every call, even when BelraTro.xml is absent.
			this.Error_Code = "0";
			if (File.Exists("BelraTro.xml"))
			{
				xmlDocument = new XmlDocument();
				xmlDocument.Load("BelraTro.xml");
				// GetElementsByTagName matches elements at any depth, in document order. With two
				// Configuration elements, "C:\A" (exists) then "C:\Missing", Folder_Configuration
				// stays "C:\A" but the box ends unchecked, because the last element decides the
				// check box.
				i = xmlDocument.GetElementsByTagName("Configuration");
				for (int j = 0; j < i.Count; j++)
				{
					if (i.Item(j).InnerText != "")
					{
						if (Directory.Exists("" + i.Item(j).InnerText + ""))
						{
							this.Folder_Configuration = "" + i.Item(j).InnerText + "";
							this.Options_Folders_Home_Check.Enabled = true;
							this.Options_Folders_Home_Check.Checked = true;
						}
						else
						{
							this.Options_Folders_Home_Check.Checked = false;
						}
					}
					else
					{
						this.Options_Folders_Home_Check.Checked = false;
					}
				}
				// Same pattern for each folder tag. A path is kept only if Directory.Exists
				// passes, and an empty or missing path unchecks the box without clearing the
				// stored field.
				i = xmlDocument.GetElementsByTagName("Languages");
				for (int k = 0; k < i.Count; k++)
				{
					if (i.Item(k).InnerText != "")
					{
						if (Directory.Exists("" + i.Item(k).InnerText + ""))
						{
							this.Folder_Languages = "" + i.Item(k).InnerText + "";
							this.Options_Folders_Languages_Check.Enabled = true;
							this.Options_Folders_Languages_Check.Checked = true;
						}
						else
						{
							this.Options_Folders_Languages_Check.Checked = false;
						}
					}
					else
					{
						this.Options_Folders_Languages_Check.Checked = false;
					}
				}
				i = xmlDocument.GetElementsByTagName("Presets");
				for (int l = 0; l < i.Count; l++)
				{
					if (i.Item(l).InnerText != "")
					{
						if (Directory.Exists("" + i.Item(l).InnerText + ""))
						{
							this.Folder_Presets = "" + i.Item(l).InnerText + "";
							this.Options_Folders_Presets_Check.Enabled = true;
							this.Options_Folders_Presets_Check.Checked = true;
						}
						else
						{
							this.Options_Folders_Presets_Check.Checked = false;
						}
					}
					else
					{
						this.Options_Folders_Presets_Check.Checked = false;
					}
				}
				// The Software tag fills Folder_Apps. The _7zip test below and the marker checks
				// in Language depend on it, so this block must stay ahead of them.
				i = xmlDocument.GetElementsByTagName("Software");
				for (int m = 0; m < i.Count; m++)
				{
					if (i.Item(m).InnerText != "")
					{
						if (Directory.Exists("" + i.Item(m).InnerText + ""))
						{
							this.Folder_Apps = "" + i.Item(m).InnerText + "";
							this.Options_Folders_Software_Check.Enabled = true;
							this.Options_Folders_Software_Check.Checked = true;
						}
						else
						{
							this.Options_Folders_Software_Check.Checked = false;
						}
					}
					else
					{
						this.Options_Folders_Software_Check.Checked = false;
					}
				}
				// Folder_Themes must be set before the Theme tag is resolved further down.
				i = xmlDocument.GetElementsByTagName("Themes");
				for (int n = 0; n < i.Count; n++)
				{
					if (i.Item(n).InnerText != "")
					{
						if (Directory.Exists("" + i.Item(n).InnerText + ""))
						{
							this.Folder_Themes = "" + i.Item(n).InnerText + "";
							this.Options_Folders_Themes_Check.Enabled = true;
							this.Options_Folders_Themes_Check.Checked = true;
						}
						else
						{
							this.Options_Folders_Themes_Check.Checked = false;
						}
					}
					else
					{
						this.Options_Folders_Themes_Check.Checked = false;
					}
				}
				i = xmlDocument.GetElementsByTagName("Work");
				for (int num = 0; num < i.Count; num++)
				{
					if (i.Item(num).InnerText != "")
					{
						if (Directory.Exists("" + i.Item(num).InnerText + ""))
						{
							this.Folder_Work = "" + i.Item(num).InnerText + "";
							this.Options_Folders_Work_Check.Enabled = true;
							this.Options_Folders_Work_Check.Checked = true;
						}
						else
						{
							this.Options_Folders_Work_Check.Checked = false;
						}
					}
					else
					{
						this.Options_Folders_Work_Check.Checked = false;
					}
				}
				// The tag name Extraction maps to Folder_Extract.
				i = xmlDocument.GetElementsByTagName("Extraction");
				for (int num2 = 0; num2 < i.Count; num2++)
				{
					if (i.Item(num2).InnerText != "")
					{
						if (Directory.Exists("" + i.Item(num2).InnerText + ""))
						{
							this.Folder_Extract = "" + i.Item(num2).InnerText + "";
							this.Options_Folders_Extract_Check.Enabled = true;
							this.Options_Folders_Extract_Check.Checked = true;
						}
						else
						{
							this.Options_Folders_Extract_Check.Checked = false;
						}
					}
					else
					{
						this.Options_Folders_Extract_Check.Checked = false;
					}
				}
				i = xmlDocument.GetElementsByTagName("Integrate");
				for (int num3 = 0; num3 < i.Count; num3++)
				{
					if (i.Item(num3).InnerText != "")
					{
						if (Directory.Exists("" + i.Item(num3).InnerText + ""))
						{
							this.Folder_Integrate = "" + i.Item(num3).InnerText + "";
							this.Options_Folders_Integrate_Check.Enabled = true;
							this.Options_Folders_Integrate_Check.Checked = true;
						}
						else
						{
							this.Options_Folders_Integrate_Check.Checked = false;
						}
					}
					else
					{
						this.Options_Folders_Integrate_Check.Checked = false;
					}
				}
				i = xmlDocument.GetElementsByTagName("ISO");
				for (int num4 = 0; num4 < i.Count; num4++)
				{
					if (i.Item(num4).InnerText != "")
					{
						if (Directory.Exists("" + i.Item(num4).InnerText + ""))
						{
							this.Folder_ISO = "" + i.Item(num4).InnerText + "";
							this.Options_Folders_ISO_Check.Enabled = true;
							this.Options_Folders_ISO_Check.Checked = true;
						}
						else
						{
							this.Options_Folders_ISO_Check.Checked = false;
						}
					}
					else
					{
						this.Options_Folders_ISO_Check.Checked = false;
					}
				}
				i = xmlDocument.GetElementsByTagName("Mount");
				for (int num5 = 0; num5 < i.Count; num5++)
				{
					if (i.Item(num5).InnerText != "")
					{
						if (Directory.Exists("" + i.Item(num5).InnerText + ""))
						{
							this.Folder_Mount = "" + i.Item(num5).InnerText + "";
							this.Options_Folders_Mount_Check.Enabled = true;
							this.Options_Folders_Mount_Check.Checked = true;
						}
						else
						{
							this.Options_Folders_Mount_Check.Checked = false;
						}
					}
					else
					{
						this.Options_Folders_Mount_Check.Checked = false;
					}
				}
				// 7-Zip counts as present only when the configured file exists and 7z.dll sits in
				// Folder_Apps. If no valid Software tag was read, Folder_Apps keeps whatever it
				// held before. The tool boxes are checked or unchecked here but never enabled.
				i = xmlDocument.GetElementsByTagName("_7zip");
				for (int num6 = 0; num6 < i.Count; num6++)
				{
					if (i.Item(num6).InnerText != "")
					{
						if (File.Exists("" + i.Item(num6).InnerText + "") && File.Exists("" + this.Folder_Apps + "\\7z.dll"))
						{
							this.Options_ExternalSoft_Zip_Check.Checked = true;
						}
						else
						{
							this.Options_ExternalSoft_Zip_Check.Checked = false;
						}
					}
					else
					{
						this.Options_ExternalSoft_Zip_Check.Checked = false;
					}
				}
				// The remaining tool tags only test File.Exists on the stored path, and the path
				// itself is not kept in any field.
				i = xmlDocument.GetElementsByTagName("ImageX");
				for (int num7 = 0; num7 < i.Count; num7++)
				{
					if (i.Item(num7).InnerText != "")
					{
						if (File.Exists("" + i.Item(num7).InnerText + ""))
						{
							this.Options_ExternalSoft_ImageX_Check.Checked = true;
						}
						else
						{
							this.Options_ExternalSoft_ImageX_Check.Checked = false;
						}
					}
					else
					{
						this.Options_ExternalSoft_ImageX_Check.Checked = false;
					}
				}
				i = xmlDocument.GetElementsByTagName("oscdimg");
				for (int num8 = 0; num8 < i.Count; num8++)
				{
					if (i.Item(num8).InnerText != "")
					{
						if (File.Exists("" + i.Item(num8).InnerText + ""))
						{
							this.Options_ExternalSoft_oscdimg_Check.Checked = true;
						}
						else
						{
							this.Options_ExternalSoft_oscdimg_Check.Checked = false;
						}
					}
					else
					{
						this.Options_ExternalSoft_oscdimg_Check.Checked = false;
					}
				}
				i = xmlDocument.GetElementsByTagName("SetACL");
				for (int num9 = 0; num9 < i.Count; num9++)
				{
					if (i.Item(num9).InnerText != "")
					{
						if (File.Exists("" + i.Item(num9).InnerText + ""))
						{
							this.Options_ExternalSoft_Setacl_Check.Checked = true;
						}
						else
						{
							this.Options_ExternalSoft_Setacl_Check.Checked = false;
						}
					}
					else
					{
						this.Options_ExternalSoft_Setacl_Check.Checked = false;
					}
				}
				i = xmlDocument.GetElementsByTagName("ResHacker");
				for (int num10 = 0; num10 < i.Count; num10++)
				{
					if (i.Item(num10).InnerText != "")
					{
						if (File.Exists("" + i.Item(num10).InnerText + ""))
						{
							this.Options_ExternalSoft_Reshacker_Check.Checked = true;
						}
						else
						{
							this.Options_ExternalSoft_Reshacker_Check.Checked = false;
						}
					}
					else
					{
						this.Options_ExternalSoft_Reshacker_Check.Checked = false;
					}
				}
				// The Language value is a bare name joined to Folder_Languages. For example
				// "English" with Folder_Languages "C:\L" gives File_Language "C:\L\English.xml".
				// The text box gets the bare name, which Language may later overwrite with the
				// Folders Language label.
				i = xmlDocument.GetElementsByTagName("Language");
				for (int num11 = 0; num11 < i.Count; num11++)
				{
					if (i.Item(num11).InnerText != "")
					{
						if (File.Exists("" + this.Folder_Languages + "\\" + i.Item(num11).InnerText + ".xml"))
						{
							this.File_Language = "" + this.Folder_Languages + "\\" + i.Item(num11).InnerText + ".xml";
							this.Options_Language_Text.Text = "" + i.Item(num11).InnerText + "";
							this.Options_Language_Check.Enabled = true;
							this.Options_Language_Check.Checked = true;
						}
						else
						{
							this.Options_Language_Check.Checked = false;
						}
					}
					else
					{
						this.Options_Language_Check.Checked = false;
					}
				}
				// Unlike File_Language, File_Theme holds the theme folder, not the file. For
				// example Theme "Dark" with Folder_Themes "C:\T" requires C:\T\Dark\Theme.xml and
				// stores "C:\T\Dark".
				i = xmlDocument.GetElementsByTagName("Theme");
				for (int num12 = 0; num12 < i.Count; num12++)
				{
					if (i.Item(num12).InnerText != "")
					{
						if (File.Exists("" + this.Folder_Themes + "\\" + i.Item(num12).InnerText + "\\Theme.xml"))
						{
							this.File_Theme = "" + this.Folder_Themes + "\\" + i.Item(num12).InnerText + "";
							this.Options_Themes_ActivateThemes_Check.Checked = true;
						}
						else
						{
							this.Options_Themes_ActivateThemes_Check.Checked = false;
						}
					}
					else
					{
						this.Options_Themes_ActivateThemes_Check.Checked = false;
					}
				}
				// Only the exact text "true" checks the startup box, and any other non-empty text
				// unchecks it. An empty Update element checks it, so an empty value behaves like
				// "true".
				i = xmlDocument.GetElementsByTagName("Update");
				for (int num13 = 0; num13 < i.Count; num13++)
				{
					if (i.Item(num13).InnerText != "")
					{
						if (i.Item(num13).InnerText == "true")
						{
							this.Options_Startup_Check.Checked = true;
						}
						else if (i.Item(num13).InnerText == "false")
						{
							this.Options_Startup_Check.Checked = false;
						}
						else
						{
							this.Options_Startup_Check.Checked = false;
						}
					}
					else
					{
						this.Options_Startup_Check.Checked = true;
					}
				}
				// The version text is taken without any check. The label shows it after a fixed
				// prefix, so "1.0" becomes "WinReducer 8.1 - 1.0".
				i = xmlDocument.GetElementsByTagName("Version");
				for (int num14 = 0; num14 < i.Count; num14++)
				{
					if (i.Item(num14).InnerText != "")
					{
						this.File_Version = "" + i.Item(num14).InnerText + "";
						this.Options_Infos_WinReducerBuild_Version.Text = "WinReducer 8.1 - " + i.Item(num14).InnerText + "";
					}
				}
				// The VIP flag is reset to "0" only when BelraTro.xml exists. After that, any
				// LifetimeVIP element reading exactly "true" sets it to "1", and no later element
				// can clear it.
				this.Lifetime_VIP = "0";
				i = xmlDocument.GetElementsByTagName("LifetimeVIP");
				for (int num15 = 0; num15 < i.Count; num15++)
				{
					if (i.Item(num15).InnerText == "true")
					{
						this.Lifetime_VIP = "1";
					}
				}
			}
			// This step runs even when BelraTro.xml is missing, using whatever File_Theme held
			// before.
			if (File.Exists("" + this.File_Theme + "\\Theme.xml"))
			{
				xmlDocument2 = new XmlDocument();
				xmlDocument2.Load("" + this.File_Theme + "\\Theme.xml");
				// The first attribute of each Font element is taken whatever its name, and the
				// last non-empty one wins. An element with no attributes makes Item(0) return
				// null, and the InnerText access then throws.
				xmlNodeList = xmlDocument2.GetElementsByTagName("Font");
				for (int i2 = 0; i2 < xmlNodeList.Count; i2++)
				{
					if (xmlNodeList.Item(i2).Attributes.Item(0).InnerText != "")
					{
						this.File_Font = "" + xmlNodeList.Item(i2).Attributes.Item(0).InnerText + "";
					}
				}
				// Red, green and blue are read by position, attributes 0, 1 and 2, with no empty
				// check, and the last Color element wins. Each Color element needs at least three
				// attributes.
				xmlNodeList = xmlDocument2.GetElementsByTagName("Color");
				for (int i3 = 0; i3 < xmlNodeList.Count; i3++)
				{
					this.Form_Color_Red.Text = "" + xmlNodeList.Item(i3).Attributes.Item(0).InnerText + "";
					this.Form_Color_Green.Text = "" + xmlNodeList.Item(i3).Attributes.Item(1).InnerText + "";
					this.Form_Color_Blue.Text = "" + xmlNodeList.Item(i3).Attributes.Item(2).InnerText + "";
				}
			}
		}

		/// <summary>
		/// If File_Language does not point to an existing file, nothing changes and every label
		/// keeps its current text.
		/// </summary>
		private void Language()
		{
			XmlNodeList i = null;
			XmlDocument xmlDocument = null;
			if (File.Exists("" + this.File_Language + ""))
			{
				xmlDocument = new XmlDocument();
				xmlDocument.Load("" + this.File_Language + "");
				// Version and Name combine: Version "1.2" then Name "X" give "by X (1.2)". A
				// second Name element would wrap the result again. Without a Version element, the
				// label's earlier text goes inside the parentheses.
				i = xmlDocument.GetElementsByTagName("Version");
				for (int j = 0; j < i.Count; j++)
				{
					this.Options_LanguagesInfo_Text.Text = "" + i.Item(j).InnerText + "";
				}
				i = xmlDocument.GetElementsByTagName("Name");
				for (int k = 0; k < i.Count; k++)
				{
					this.Options_LanguagesInfo_Text.Text = "by " + i.Item(k).InnerText + " (" + this.Options_LanguagesInfo_Text.Text + ")";
				}
				i = xmlDocument.GetElementsByTagName("Options");
				for (int l = 0; l < i.Count; l++)
				{
					// Only the first attribute of each element is examined, and it is matched by
					// name.
					if (i.Item(l).Attributes.Item(0).Name == "Title")
					{
						// A VIP user gets a fixed title. If Lifetime_VIP is neither "1" nor "0",
						// for example when BelraTro.xml was absent, the title is left unchanged.
						if (this.Lifetime_VIP == "1")
						{
							this.Text = "LIFETIME VIP Edition";
						}
						else if (this.Lifetime_VIP == "0")
						{
							this.Text = "" + i.Item(l).Attributes.Item(0).InnerText + "";
						}
					}
				}
				i = xmlDocument.GetElementsByTagName("Error");
				for (int m = 0; m < i.Count; m++)
				{
					if (i.Item(m).Attributes.Item(0).Name == "Text")
					{
						this.Options_Error_Message_Text.Text = "" + i.Item(m).Attributes.Item(0).InnerText + "";
					}
				}
				// A Folders marker in either the working directory or Folder_Apps enables this
				// section.
				if (File.Exists("Folders") || File.Exists("" + this.Folder_Apps + "\\Folders"))
				{
					i = xmlDocument.GetElementsByTagName("Folders");
					for (int num = 0; num < i.Count; num++)
					{
						if (i.Item(num).Attributes.Item(0).Name == "Text")
						{
							// Options_Text is shared by the four marker sections. When several
							// markers exist, each later section (Infos, Themes, Updates)
							// overwrites the heading set by the one before it.
							this.Options_Text.Text = "" + i.Item(num).Attributes.Item(0).InnerText + "";
						}
						if (i.Item(num).Attributes.Item(0).Name == "Options")
						{
							this.Options_Folders_Options.Text = "" + i.Item(num).Attributes.Item(0).InnerText + "";
						}
						if (i.Item(num).Attributes.Item(0).Name == "Update")
						{
							this.Options_Startup_Text.Text = "" + i.Item(num).Attributes.Item(0).InnerText + "";
						}
						if (i.Item(num).Attributes.Item(0).Name == "Language")
						{
							// This replaces the bare language name that Variables placed in the
							// same text box.
							this.Options_Language_Text.Text = "" + i.Item(num).Attributes.Item(0).InnerText + "";
						}
						// The ten folder labels are read by position, attributes 0 to 9. Their
						// order in the language file must match these controls, and an element
						// with fewer attributes throws at the first missing one.
						if (i.Item(num).Attributes.Item(0).Name == "Folders")
						{
							this.Options_Folders_Folders.Text = "" + i.Item(num).Attributes.Item(0).InnerText + "";
							this.Options_Folders_Home_Text.Text = "" + i.Item(num).Attributes.Item(1).InnerText + "";
							this.Options_Folders_Languages_Text.Text = "" + i.Item(num).Attributes.Item(2).InnerText + "";
							this.Options_Folders_Presets_Text.Text = "" + i.Item(num).Attributes.Item(3).InnerText + "";
							this.Options_Folders_Software_Text.Text = "" + i.Item(num).Attributes.Item(4).InnerText + "";
							this.Options_Folders_Themes_Text.Text = "" + i.Item(num).Attributes.Item(5).InnerText + "";
							this.Options_Folders_Work_Text.Text = "" + i.Item(num).Attributes.Item(6).InnerText + "";
							this.Options_Folders_Extract_Text.Text = "" + i.Item(num).Attributes.Item(7).InnerText + "";
							this.Options_Folders_ISO_Text.Text = "" + i.Item(num).Attributes.Item(8).InnerText + "";
							this.Options_Folders_Mount_Text.Text = "" + i.Item(num).Attributes.Item(9).InnerText + "";
						}
						// Integrate has its own element and is not part of the ten-attribute
						// Folders entry.
						if (i.Item(num).Attributes.Item(0).Name == "Integrate")
						{
							this.Options_Folders_Integrate_Text.Text = "" + i.Item(num).Attributes.Item(0).InnerText + "";
						}
						if (i.Item(num).Attributes.Item(0).Name == "Software")
						{
							this.Options_Folders_ExternalSoft.Text = "" + i.Item(num).Attributes.Item(0).InnerText + "";
						}
					}
				}
				if (File.Exists("Infos") || File.Exists("" + this.Folder_Apps + "\\Infos"))
				{
					i = xmlDocument.GetElementsByTagName("Infos");
					for (int num2 = 0; num2 < i.Count; num2++)
					{
						if (i.Item(num2).Attributes.Item(0).Name == "Text")
						{
							this.Options_Text.Text = "" + i.Item(num2).Attributes.Item(0).InnerText + "";
						}
						// Motherboard labels are read by position, attributes 0 to 3. System
						// labels, below, use positions 0 to 4 in the same way.
						if (i.Item(num2).Attributes.Item(0).Name == "Motherboard")
						{
							this.Options_Infos_Motherboard.Text = "" + i.Item(num2).Attributes.Item(0).InnerText + "";
							this.Options_Infos_Motherboard_Manufactured.Text = "" + i.Item(num2).Attributes.Item(1).InnerText + "";
							this.Options_Infos_Motherboard_ProductName.Text = "" + i.Item(num2).Attributes.Item(2).InnerText + "";
							this.Options_Infos_Motherboard_BIOS.Text = "" + i.Item(num2).Attributes.Item(3).InnerText + "";
						}
						if (i.Item(num2).Attributes.Item(0).Name == "System")
						{
							this.Options_Infos_System.Text = "" + i.Item(num2).Attributes.Item(0).InnerText + "";
							this.Options_Infos_System_WindowsEdition.Text = "" + i.Item(num2).Attributes.Item(1).InnerText + "";
							this.Options_Infos_System_Processor.Text = "" + i.Item(num2).Attributes.Item(2).InnerText + "";
							this.Options_Infos_System_RAM.Text = "" + i.Item(num2).Attributes.Item(3).InnerText + "";
							this.Options_Infos_System_Type.Text = "" + i.Item(num2).Attributes.Item(4).InnerText + "";
						}
					}
				}
				// This is the Themes element of the language file; the folder path of the same
				// name comes from BelraTro.xml in Variables.
				if (File.Exists("Themes") || File.Exists("" + this.Folder_Apps + "\\Themes"))
				{
					i = xmlDocument.GetElementsByTagName("Themes");
					for (int num3 = 0; num3 < i.Count; num3++)
					{
						if (i.Item(num3).Attributes.Item(0).Name == "Text")
						{
							this.Options_Text.Text = "" + i.Item(num3).Attributes.Item(0).InnerText + "";
						}
						if (i.Item(num3).Attributes.Item(0).Name == "Activate")
						{
							this.Options_Themes_ActivateThemes_Text.Text = "" + i.Item(num3).Attributes.Item(0).InnerText + "";
						}
						if (i.Item(num3).Attributes.Item(0).Name == "Change")
						{
							this.Options_Themes_Choose.Text = "" + i.Item(num3).Attributes.Item(0).InnerText + "";
						}
						if (i.Item(num3).Attributes.Item(0).Name == "FadeIn")
						{
							this.Options_Themes_ActivateThemes_FadeIn_Text.Text = "" + i.Item(num3).Attributes.Item(0).InnerText + "";
						}
						if (i.Item(num3).Attributes.Item(0).Name == "FadeOut")
						{
							this.Options_Themes_ActivateThemes_FadeOut_Text.Text = "" + i.Item(num3).Attributes.Item(0).InnerText + "";
						}
						if (i.Item(num3).Attributes.Item(0).Name == "LauncherText")
						{
							this.Options_Themes_ActivateThemes_LauncherText_Text.Text = "" + i.Item(num3).Attributes.Item(0).InnerText + "";
						}
						if (i.Item(num3).Attributes.Item(0).Name == "IconsBorders")
						{
							this.Options_Themes_ActivateThemes_IconsBorders_Text.Text = "" + i.Item(num3).Attributes.Item(0).InnerText + "";
						}
						// This Download attribute fills the theme download control. The Update
						// section below fills a different control from its own Download attribute.
						if (i.Item(num3).Attributes.Item(0).Name == "Download")
						{
							this.Options_Themes_Download.Text = "" + i.Item(num3).Attributes.Item(0).InnerText + "";
						}
					}
				}
				// The Updates marker is checked like the others, but the load handler does not
				// delete it afterwards.
				if (File.Exists("Updates") || File.Exists("" + this.Folder_Apps + "\\Updates"))
				{
					// This is the Update element of the language file, separate from the Update
					// setting in BelraTro.xml.
					i = xmlDocument.GetElementsByTagName("Update");
					for (int n = 0; n < i.Count; n++)
					{
						if (i.Item(n).Attributes.Item(0).Name == "Text")
						{
							this.Options_Text.Text = "" + i.Item(n).Attributes.Item(0).InnerText + "";
						}
						if (i.Item(n).Attributes.Item(0).Name == "Download")
						{
							this.Options_Update_Download.Text = "" + i.Item(n).Attributes.Item(0).InnerText + "";
						}
						// Attribute names and control names differ here: the Search attribute
						// fills Options_Update_Searching.
						if (i.Item(n).Attributes.Item(0).Name == "Search")
						{
							this.Options_Update_Searching.Text = "" + i.Item(n).Attributes.Item(0).InnerText + "";
						}
						if (i.Item(n).Attributes.Item(0).Name == "Available")
						{
							this.Options_Update_Available.Text = "" + i.Item(n).Attributes.Item(0).InnerText + "";
						}
						if (i.Item(n).Attributes.Item(0).Name == "Unavailable")
						{
							this.Options_Update_Unavailable.Text = "" + i.Item(n).Attributes.Item(0).InnerText + "";
						}
						if (i.Item(n).Attributes.Item(0).Name == "Complete")
						{
							this.Options_Update_Complete.Text = "" + i.Item(n).Attributes.Item(0).InnerText + "";
						}
					}
				}
			}
		}
	}
}
