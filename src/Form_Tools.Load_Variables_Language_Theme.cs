/*
 * Sets up the tools window at load time from BelraTro.xml, a language file, a theme folder and a
 * set of marker files. Variables reads paths, the language and theme choices, the version and the
 * VIP flag, plus the theme's font and color; Language and Theme then use those fields to fill
 * control texts and images. Marker files named Tools, ToolsUpdates, ToolsISO and ToolsUSB, looked
 * for in the working directory and in Folder_Apps, decide which sections get texts and images and
 * which buttons and panels are shown. Theme deletes each marker it finds, so the three calls must
 * run in the order Variables, Language, Theme, and a marker takes effect for one load only.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace BelraTro
{
	public partial class Form_Tools : Form
	{
		void Form_Tools_Load(object sender, System.EventArgs e)
		{		
			Variables();
			Language();
			// Theme runs last because it deletes the marker files that Language also tests. The
			// title assignment right after this replaces any Title text that Language set from the
			// language file.
			Theme();
			// Title
			if(Lifetime_VIP == "1")
				Text = "LIFETIME VIP Edition";
			else
				Text = "WinReducer 8.1 - " + File_Version + "";
		}

		/// <summary>
		/// Reads BelraTro.xml from the working directory. Each loop keeps the text of the last
		/// element with that tag. A tag that is missing leaves its field unchanged.
		/// </summary>
		void Variables()
		{
			XmlNodeList nodes = null;
			XmlDocument Variables = null;
			
			nodes = null;
			XmlNodeList themeNodes = null;
			XmlDocument themeXml = null;
			themeNodes = null;
			
			// When BelraTro.xml is absent every field keeps its prior value, and the theme block
			// below still runs with whatever File_Theme already held.
			if(File.Exists("BelraTro.xml"))
			{
				Variables = new XmlDocument();
				Variables.Load("BelraTro.xml");
				
				// Path
				nodes = Variables.GetElementsByTagName("Configuration");
				for (int i=0; i < nodes.Count; i++)
				{
					Folder_Configuration = "" + nodes.Item(i).InnerText + "";
				}

				// GetElementsByTagName matches whole, case-sensitive names, so Languages here and
				// Language further down are separate elements.
				nodes = Variables.GetElementsByTagName("Languages");
				for (int i=0; i < nodes.Count; i++)
				{
					Folder_Languages = "" + nodes.Item(i).InnerText + "";
				}
				
				nodes = Variables.GetElementsByTagName("Presets");
				for (int i=0; i < nodes.Count; i++)
				{
					Folder_Presets = "" + nodes.Item(i).InnerText + "";
				}
				
				nodes = Variables.GetElementsByTagName("Software");
				for (int i=0; i < nodes.Count; i++)
				{
					Folder_Apps = "" + nodes.Item(i).InnerText + "";
				}
				
				nodes = Variables.GetElementsByTagName("Themes");
				for (int i=0; i < nodes.Count; i++)
				{
					Folder_Themes = "" + nodes.Item(i).InnerText + "";
				}

				nodes = Variables.GetElementsByTagName("Work");
				for (int i=0; i < nodes.Count; i++)
				{
					Folder_Work = "" + nodes.Item(i).InnerText + "";
				}
				
				nodes = Variables.GetElementsByTagName("Extraction");
				for (int i=0; i < nodes.Count; i++)
				{
					Folder_Extract = "" + nodes.Item(i).InnerText + "";
				}

				nodes = Variables.GetElementsByTagName("Integrate");
				for (int i=0; i < nodes.Count; i++)
				{
					Folder_Integrate = "" + nodes.Item(i).InnerText + "";
				}
				
				nodes = Variables.GetElementsByTagName("ISO");
				for (int i=0; i < nodes.Count; i++)
				{
					Folder_ISO = "" + nodes.Item(i).InnerText + "";
				}

				nodes = Variables.GetElementsByTagName("Mount");
				for (int i=0; i < nodes.Count; i++)
				{
					Folder_Mount = "" + nodes.Item(i).InnerText + "";
				}

				// Language
				nodes = Variables.GetElementsByTagName("Language");
				// The language path is built from the folder read above, e.g. Folder_Languages
				// "Languages" and text "English" give "Languages\English.xml". Without a Languages
				// element the prior Folder_Languages is used.
				for (int i=0; i < nodes.Count; i++)
				{
					File_Language = "" + Folder_Languages + @"\" + nodes.Item(i).InnerText + ".xml";
				}

				// Theme
				nodes = Variables.GetElementsByTagName("Theme");
				// File_Theme names a folder and gets no extension: Folder_Themes "Themes" and text
				// "Dark" give "Themes\Dark", and Theme.xml and every theme image are read from
				// inside it.
				for (int i=0; i < nodes.Count; i++)
				{
					File_Theme = "" + Folder_Themes + @"\" + nodes.Item(i).InnerText + "";
				}

				// Version
				nodes = Variables.GetElementsByTagName("Version");
				for (int i=0; i < nodes.Count; i++)
				{
					File_Version = "" + nodes.Item(i).InnerText + "";
				}
				
				nodes = Variables.GetElementsByTagName("LifetimeVIP");
				for (int i=0; i < nodes.Count; i++)
				{
					// Only the exact text "true" yields "1"; "True", "yes" or an empty element
					// give "0". The load handler tests this value to pick the title.
					if(nodes.Item(i).InnerText == "true")
					{
						Lifetime_VIP = "1";
					}
					else
					{
						Lifetime_VIP = "0";
					}
				}
			}

			if(File.Exists("" + File_Theme + @"\Theme.xml"))
			{
				themeXml = new XmlDocument();
				themeXml.Load("" + File_Theme + @"\Theme.xml");

				themeNodes = themeXml.GetElementsByTagName("Font");
				for (int i=0; i < themeNodes.Count; i++)
				{
					// The font is taken from the first attribute by position, whatever its name,
					// so each Font element needs at least one attribute; an empty value leaves
					// File_Font unchanged.
					if(themeNodes.Item(i).Attributes.Item(0).InnerText != "")
						File_Font = "" + themeNodes.Item(i).Attributes.Item(0).InnerText + "";
				}

				// Machine
				themeNodes = themeXml.GetElementsByTagName("Color");
				for (int i=0; i < themeNodes.Count; i++)
				{
					// Red, green and blue come from the first, second and third attributes by
					// position, so their order in Theme.xml matters and each Color element needs
					// three attributes; the text goes into the boxes unchecked.
					Form_Color_Red.Text = "" + themeNodes.Item(i).Attributes.Item(0).InnerText + "";
					Form_Color_Green.Text = "" + themeNodes.Item(i).Attributes.Item(1).InnerText + "";
					Form_Color_Blue.Text = "" + themeNodes.Item(i).Attributes.Item(2).InnerText + "";
				}
			}
		}

		/// <summary>
		/// Fills control texts from the file named by File_Language; if that file is missing, every
		/// text keeps its designed value.
		/// </summary>
		void Language()
		{
			XmlNodeList nodes = null;
			XmlDocument languageXml = null;
			nodes = null;
			
			if(File.Exists("" + File_Language + @""))
			{
				languageXml = new XmlDocument();
				languageXml.Load("" + File_Language + @"");
				
				nodes = languageXml.GetElementsByTagName("Tools");
				for (int i=0; i < nodes.Count; i++)
				{
					// Only the first attribute is examined: its name picks the target and its
					// value is the text. Any further attributes are read by position.
					if(nodes.Item(i).Attributes.Item(0).Name == "Title")
						Text = "" + nodes.Item(i).Attributes.Item(0).InnerText + "";
				}
				
				// Updates
				if((File.Exists("ToolsUpdates") || File.Exists("" + Folder_Apps + @"\ToolsUpdates")) || (File.Exists("Tools") || File.Exists("" + Folder_Apps + @"\Tools")))
				{
					// This section runs when the ToolsUpdates marker or the Tools marker exists in
					// either place; the markers are still present here because Theme deletes them
					// afterwards.
					nodes = languageXml.GetElementsByTagName("Updates");
					for (int i=0; i < nodes.Count; i++)
					{
						// Tools_Text gets this section's Text unless the Tools marker exists in
						// both places. Example: Tools only in the working directory makes the
						// second test false, so the text is applied. With several sections active,
						// USB is handled last among the three that set it, so its Text wins.
						if(!File.Exists("Tools") || !File.Exists("" + Folder_Apps + @"\Tools"))
						{
							if(nodes.Item(i).Attributes.Item(0).Name == "Text")
								Tools_Text.Text = "" + nodes.Item(i).Attributes.Item(0).InnerText + "";
						}
						
						if(nodes.Item(i).Attributes.Item(0).Name == "Name")
							Tools_Updates.Text = "" + nodes.Item(i).Attributes.Item(0).InnerText + "";
								
						if(nodes.Item(i).Attributes.Item(0).Name == "Folder")
							Tools_Updates_Panel_Folder.Text = "" + nodes.Item(i).Attributes.Item(0).InnerText + "";

						if(nodes.Item(i).Attributes.Item(0).Name == "Catalog")
							Tools_Updates_Panel_Update_Check.Text = "" + nodes.Item(i).Attributes.Item(0).InnerText + "";
						
						if(nodes.Item(i).Attributes.Item(0).Name == "Report")
						{
							// A Report element carries five attributes read by position: the first
							// is both selector and report label, the next four fill the name,
							// date, size and link labels.
							Tools_Updates_Panel_Groupbox_Informations_Report.Text = "" + nodes.Item(i).Attributes.Item(0).InnerText + "";
							Tools_Updates_Panel_Groupbox_Informations_Name.Text = "" + nodes.Item(i).Attributes.Item(1).InnerText + "";
							Tools_Updates_Panel_Groupbox_Informations_Date.Text = "" + nodes.Item(i).Attributes.Item(2).InnerText + "";
							Tools_Updates_Panel_Groupbox_Informations_Size.Text = "" + nodes.Item(i).Attributes.Item(3).InnerText + "";
							Tools_Updates_Panel_Groupbox_Informations_Link.Text = "" + nodes.Item(i).Attributes.Item(4).InnerText + "";
						}
						
						if(nodes.Item(i).Attributes.Item(0).Name == "Download")
							Tools_Updates_Panel_Update_Download.Text = "" + nodes.Item(i).Attributes.Item(0).InnerText + "";
						
						if(nodes.Item(i).Attributes.Item(0).Name == "Deprecated")
							Tools_Updates_Panel_Deprecated.Text = "" + nodes.Item(i).Attributes.Item(0).InnerText + "";
					}
				}
				// ISO
				if((File.Exists("ToolsISO") || File.Exists("" + Folder_Apps + @"\ToolsISO")) || (File.Exists("Tools") || File.Exists("" + Folder_Apps + @"\Tools")))
				{
					nodes = languageXml.GetElementsByTagName("ISO");
					for (int i=0; i < nodes.Count; i++)
					{
						if(!File.Exists("Tools") || !File.Exists("" + Folder_Apps + @"\Tools"))
						{
							if(nodes.Item(i).Attributes.Item(0).Name == "Text")
								Tools_Text.Text = "" + nodes.Item(i).Attributes.Item(0).InnerText + "";
						}
						
						if(nodes.Item(i).Attributes.Item(0).Name == "Name")
							Tools_Iso.Text = "" + nodes.Item(i).Attributes.Item(0).InnerText + "";
						
						if(nodes.Item(i).Attributes.Item(0).Name == "Wim")
						{
							// A Wim element labels the WIM control with its first attribute and
							// the ISO control with its second.
							Tools_Iso_Panel_WIM.Text = "" + nodes.Item(i).Attributes.Item(0).InnerText + "";
							Tools_Iso_Panel_ISO.Text = "" + nodes.Item(i).Attributes.Item(1).InnerText + "";
						}
						
						if(nodes.Item(i).Attributes.Item(0).Name == "Folder")
						{
							// A Folder element needs five attributes in this order: folder, name,
							// label, split option and split info text.
							Tools_Iso_Panel_Group_Folder.Text = "" + nodes.Item(i).Attributes.Item(0).InnerText + "";
							Tools_Iso_Panel_Group_Name.Text = "" + nodes.Item(i).Attributes.Item(1).InnerText + "";
							Tools_Iso_Panel_Group_Label.Text = "" + nodes.Item(i).Attributes.Item(2).InnerText + "";
							Tools_Iso_Panel_Group_SplitWim.Text = "" + nodes.Item(i).Attributes.Item(3).InnerText + "";
							Tools_Iso_Panel_Group_SplitWim_Text_Infos.Text = "" + nodes.Item(i).Attributes.Item(4).InnerText + "";
						}
						
						if(nodes.Item(i).Attributes.Item(0).Name == "Save")
							Tools_Iso_Panel_SaveISO.Text = "" + nodes.Item(i).Attributes.Item(0).InnerText + "";
					}
				}
				// USB
				if((File.Exists("ToolsUSB") || File.Exists("" + Folder_Apps + @"\ToolsUSB")) || (File.Exists("Tools") || File.Exists("" + Folder_Apps + @"\Tools")))
				{
					nodes = languageXml.GetElementsByTagName("USB");
					for (int i=0; i < nodes.Count; i++)
					{
						if(!File.Exists("Tools") || !File.Exists("" + Folder_Apps + @"\Tools"))
						{
							if(nodes.Item(i).Attributes.Item(0).Name == "Text")
								Tools_Text.Text = "" + nodes.Item(i).Attributes.Item(0).InnerText + "";
						}
						
						if(nodes.Item(i).Attributes.Item(0).Name == "Name")
							Tools_Usb.Text = "" + nodes.Item(i).Attributes.Item(0).InnerText + "";
						
						if(nodes.Item(i).Attributes.Item(0).Name == "Available")
							Tools_Usb_Panel_Available.Text = "" + nodes.Item(i).Attributes.Item(0).InnerText + "";

						if(nodes.Item(i).Attributes.Item(0).Name == "Unavailable")
							Tools_Usb_Panel_Unavailable.Text = "" + nodes.Item(i).Attributes.Item(0).InnerText + "";
						
						if(nodes.Item(i).Attributes.Item(0).Name == "Number")
						{
							Tools_Usb_Panel_Number.Text = "" + nodes.Item(i).Attributes.Item(0).InnerText + "";
							Tools_Usb_Panel_Name.Text = "" + nodes.Item(i).Attributes.Item(1).InnerText + "";
						}
						
						if(nodes.Item(i).Attributes.Item(0).Name == "Create")
							Tools_Usb_Panel_Create.Text = "" + nodes.Item(i).Attributes.Item(0).InnerText + "";
					}
				}
				// Editor
				if((File.Exists("Tools") || File.Exists("" + Folder_Apps + @"\Tools")))
				{
					// Editor texts load only with the Tools marker, the same condition under which
					// Theme shows the Editor button.
					nodes = languageXml.GetElementsByTagName("Editor");
					for (int i=0; i < nodes.Count; i++)
					{
						if(nodes.Item(i).Attributes.Item(0).Name == "Name")
							Tools_PresetEditor.Text = "" + nodes.Item(i).Attributes.Item(0).InnerText + "";
				
						if(nodes.Item(i).Attributes.Item(0).Name == "Launch")
							Tools_PresetEditor_Panel_Launch.Text = "" + nodes.Item(i).Attributes.Item(0).InnerText + "";
					}
				}
			}
		}
		
		/// <summary>
		/// Applies theme images, writes one log warning if any are missing, then consumes the
		/// marker files to choose which buttons and panels are shown.
		/// </summary>
		void Theme()
		{
			XmlNodeList nodes = null;
			XmlDocument themeXml = null;
			nodes = null;
			
			// Reset on every call, so the warning below reflects only images missing in this call.
			Error_Code = "0";
			
			if(File.Exists("" + File_Theme + @"\Theme.xml"))
			{
				themeXml = new XmlDocument();
				themeXml.Load("" + File_Theme + @"\Theme.xml");
				
				// Updates
				if((File.Exists("ToolsUpdates") || File.Exists("" + Folder_Apps + @"\ToolsUpdates")) || (File.Exists("Tools") || File.Exists("" + Folder_Apps + @"\Tools")))
				{
					// Sections are gated by the same marker tests as in Language, so a section
					// gets images only when it also got texts.
					nodes = themeXml.GetElementsByTagName("Updates");
					for (int i=0; i < nodes.Count; i++)
					{
						// Image names are relative to the theme folder: Background "bg.png" with
						// File_Theme "Themes\Dark" loads "Themes\Dark\bg.png". Every active
						// section can set the whole form's background, so among Updates, ISO, USB
						// and Editor the last active one with a Background wins.
						if(nodes.Item(i).Attributes.Item(0).Name == "Background")
						{
							// Checking existence first turns a missing image into Error_Code "1"
							// instead of an exception. Image.FromFile keeps the file locked while
							// the image is in use.
							if(File.Exists("" + File_Theme + @"\" + nodes.Item(i).Attributes.Item(0).InnerText + ""))
								BackgroundImage = Image.FromFile("" + File_Theme + @"\" + nodes.Item(i).Attributes.Item(0).InnerText + "");
							else
								Error_Code = "1";
						}
						
						if(nodes.Item(i).Attributes.Item(0).Name == "Logo")
						{
							if(File.Exists("" + File_Theme + @"\" + nodes.Item(i).Attributes.Item(0).InnerText + ""))
								Tools_Updates.BackgroundImage = Image.FromFile("" + File_Theme + @"\" + nodes.Item(i).Attributes.Item(0).InnerText + "");
							else
								Error_Code = "1";
						}
					}
				}
				// ISO
				if((File.Exists("ToolsISO") || File.Exists("" + Folder_Apps + @"\ToolsISO")) || (File.Exists("Tools") || File.Exists("" + Folder_Apps + @"\Tools")))
				{
					nodes = themeXml.GetElementsByTagName("ISO");
					for (int i=0; i < nodes.Count; i++)
					{
						if(nodes.Item(i).Attributes.Item(0).Name == "Background")
						{
							if(File.Exists("" + File_Theme + @"\" + nodes.Item(i).Attributes.Item(0).InnerText + ""))
								BackgroundImage = Image.FromFile("" + File_Theme + @"\" + nodes.Item(i).Attributes.Item(0).InnerText + "");
							else
								Error_Code = "1";
						}
						
						if(nodes.Item(i).Attributes.Item(0).Name == "Logo")
						{
							if(File.Exists("" + File_Theme + @"\" + nodes.Item(i).Attributes.Item(0).InnerText + ""))
								Tools_Iso.BackgroundImage = Image.FromFile("" + File_Theme + @"\" + nodes.Item(i).Attributes.Item(0).InnerText + "");
							else
								Error_Code = "1";
						}
						
						// The Save image applies only to the ISO save button; no other section
						// reads a Save entry.
						if(nodes.Item(i).Attributes.Item(0).Name == "Save")
						{
							if(File.Exists("" + File_Theme + @"\" + nodes.Item(i).Attributes.Item(0).InnerText + ""))
								Tools_Iso_Panel_SaveISO.BackgroundImage = Image.FromFile("" + File_Theme + @"\" + nodes.Item(i).Attributes.Item(0).InnerText + "");
							else
								Error_Code = "1";
						}
					}
				}
				// USB
				if((File.Exists("ToolsUSB") || File.Exists("" + Folder_Apps + @"\ToolsUSB")) || (File.Exists("Tools") || File.Exists("" + Folder_Apps + @"\Tools")))
				{
					nodes = themeXml.GetElementsByTagName("USB");
					for (int i=0; i < nodes.Count; i++)
					{
						if(nodes.Item(i).Attributes.Item(0).Name == "Background")
						{
							if(File.Exists("" + File_Theme + @"\" + nodes.Item(i).Attributes.Item(0).InnerText + ""))
								BackgroundImage = Image.FromFile("" + File_Theme + @"\" + nodes.Item(i).Attributes.Item(0).InnerText + "");
							else
								Error_Code = "1";
						}
						
						if(nodes.Item(i).Attributes.Item(0).Name == "Logo")
						{
							if(File.Exists("" + File_Theme + @"\" + nodes.Item(i).Attributes.Item(0).InnerText + ""))
								Tools_Usb.BackgroundImage = Image.FromFile("" + File_Theme + @"\" + nodes.Item(i).Attributes.Item(0).InnerText + "");
							else
								Error_Code = "1";
						}
					}
				}
				// Editor
				if((File.Exists("Tools") || File.Exists("" + Folder_Apps + @"\Tools")))
				{
					nodes = themeXml.GetElementsByTagName("Editor");
					for (int i=0; i < nodes.Count; i++)
					{
						if(nodes.Item(i).Attributes.Item(0).Name == "Background")
						{
							if(File.Exists("" + File_Theme + @"\" + nodes.Item(i).Attributes.Item(0).InnerText + ""))
								BackgroundImage = Image.FromFile("" + File_Theme + @"\" + nodes.Item(i).Attributes.Item(0).InnerText + "");
							else
								Error_Code = "1";
						}
						
						if(nodes.Item(i).Attributes.Item(0).Name == "Logo")
						{
							if(File.Exists("" + File_Theme + @"\" + nodes.Item(i).Attributes.Item(0).InnerText + ""))
								Tools_PresetEditor.BackgroundImage = Image.FromFile("" + File_Theme + @"\" + nodes.Item(i).Attributes.Item(0).InnerText + "");
							else
								Error_Code = "1";
						}
					}
				}

				// LauncherText is reached only when Theme.xml exists.
				LauncherText();
			}
			
			// Any number of missing images produces one log line, which is appended to
			// BelraTro.log in the working directory.
			if(Error_Code == "1")
			{
				using(StreamWriter logWriterReportProblem = File.AppendText("BelraTro.log"))
				{
					logWriterReportProblem.WriteLine("WARNING : A problem with your Theme file has been detected == > Check it in \"Tools\" part, some files are missing");
					logWriterReportProblem.Flush();
					logWriterReportProblem.Close();
				}
			}
							
			// Not Standalone
			if(File.Exists("" + Folder_Apps + @"\ToolsUpdates"))
			{
				// Deleting the marker makes it single-use: the next load without a new marker
				// shows no section panel.
				File.Delete("" + Folder_Apps + @"\ToolsUpdates");
				// Title Stuff
				Point Tools_Updates_Location = new Point(422, 12);
				// Each single-section button is moved to (422, 12). Blocks run in the order
				// Updates, ISO, USB, so with several such markers the buttons share that spot and
				// the USB panel, brought to front last, ends on top.
				Tools_Updates.Location = Tools_Updates_Location;
				Tools_Updates.Visible = true;
				Tools_Text.Visible = true;
				// Show Update Panel
				Tools_Updates_Panel.BringToFront();
				Tools_Updates_Panel.Visible = true;
				NotStandalone.Checked = true;
				}
				// Not Standalone
				if(File.Exists("ToolsUpdates"))
				{
					// The working-directory copy is checked on its own; if the marker sits in both
					// places both blocks run with the same result.
					File.Delete("ToolsUpdates");
					// Title Stuff
					Point Tools_Updates_Location = new Point(422, 12);
					Tools_Updates.Location = Tools_Updates_Location;
					Tools_Updates.Visible = true;
					Tools_Text.Visible = true;
					// Show Update Panel
					Tools_Updates_Panel.BringToFront();
					Tools_Updates_Panel.Visible = true;
					NotStandalone.Checked = true;
				}
			// Not Standalone
			if(File.Exists("" + Folder_Apps + @"\ToolsISO"))
			{
				File.Delete("" + Folder_Apps + @"\ToolsISO");
				// Title Stuff
				Point Tools_Iso_Location = new Point(422, 12);
				Tools_Iso.Location = Tools_Iso_Location;
				Tools_Iso.Visible = true;
				Tools_Text.Visible = true;
				// Variable
				Tools_Iso_Panel_Group_Folder_Text.Text = "" + Folder_ISO + "";
				Tools_Iso_Panel_Group_Name_Text.Text = "BelraTro";
				Tools_Iso_Panel_Group_Label_Text.Text = "WR81";
				// Show Iso settings Panel
				Tools_Iso_Panel.BringToFront();
				Tools_Iso_Panel.Visible = true;
				NotStandalone.Checked = true;
            }
			// Not Standalone
			if(File.Exists("ToolsISO"))
			{
				File.Delete("ToolsISO");
				// Title Stuff
				Point Tools_Iso_Location = new Point(422, 12);
				Tools_Iso.Location = Tools_Iso_Location;
				Tools_Iso.Visible = true;
				Tools_Text.Visible = true;
				// Variable
				Tools_Iso_Panel_Group_Folder_Text.Text = "" + Folder_ISO + "";
				Tools_Iso_Panel_Group_Name_Text.Text = "BelraTro";
				Tools_Iso_Panel_Group_Label_Text.Text = "WR81";
				// Show Iso settings Panel
				Tools_Iso_Panel.BringToFront();
				Tools_Iso_Panel.Visible = true;
				NotStandalone.Checked = true;
			}

			// Not Standalone
			if(File.Exists("" + Folder_Apps + @"\ToolsUSB"))
			{
				File.Delete("" + Folder_Apps + @"\ToolsUSB");
				// Title Stuff
				Point Tools_Usb_Location = new Point(422, 12);
				Tools_Usb.Location = Tools_Usb_Location;
				Tools_Usb.Visible = true;
				Tools_Text.Visible = true;
				// Show Usb Panel
				Tools_Usb_Panel.BringToFront();
				Tools_Usb_Panel.Visible = true;
				NotStandalone.Checked = true;
			}
				// Not Standalone
				if(File.Exists("ToolsUSB"))
				{
					File.Delete("ToolsUSB");
					// Title Stuff
					Point Tools_Usb_Location = new Point(422, 12);
					Tools_Usb.Location = Tools_Usb_Location;
					Tools_Usb.Visible = true;
					Tools_Text.Visible = true;
					// Show Usb Panel
					Tools_Usb_Panel.BringToFront();
					Tools_Usb_Panel.Visible = true;
					NotStandalone.Checked = true;
				}
			
			// Not Standalone
			if(File.Exists("Tools") || File.Exists("" + Folder_Apps + @"\Tools"))
			{
				// The Tools marker shows all four section buttons at their designed positions and
				// brings no panel forward. Unlike the ISO marker it leaves the folder box as it
				// was and checks Tools_Iso_Panel_Tools rather than NotStandalone.
				if(File.Exists("" + Folder_Apps + @"\Tools"))
				{
					File.Delete("" + Folder_Apps + @"\Tools");
					// Show Buttons
					Tools_Updates.Visible = true;
					Tools_Iso.Visible = true;
					// Variable
					Tools_Iso_Panel_Group_Name_Text.Text = "BelraTro";
					Tools_Iso_Panel_Group_Label_Text.Text = "WR81";
					Tools_Usb.Visible = true;
					Tools_PresetEditor.Visible = true;
					Tools_Iso_Panel_Tools.Checked = true;
				}
				if(File.Exists("Tools"))
				{
					// As with the other markers, both copies are deleted when present, and running
					// both blocks sets the same values twice.
					File.Delete("Tools");
					// Show Buttons
					Tools_Updates.Visible = true;
					Tools_Iso.Visible = true;
					// Variable
					Tools_Iso_Panel_Group_Name_Text.Text = "BelraTro";
					Tools_Iso_Panel_Group_Label_Text.Text = "WR81";
					Tools_Usb.Visible = true;
					Tools_PresetEditor.Visible = true;
					Tools_Iso_Panel_Tools.Checked = true;
				}
			}
		}
	}
}
