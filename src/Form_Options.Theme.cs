/*
 * Applies the theme described by Theme.xml in the File_Theme folder to the options form, then
 * opens whichever options panel was requested through a marker file. Marker files named Folders,
 * Infos, Themes or Updates each select a panel, and each is looked for in the working directory or
 * in Folder_Apps. For each marker present, matching XML elements supply the background, the logo
 * and the toggle image paths; for Themes they also supply the theme name and checkbox states, and
 * then the panel is brought to the front. Any missing theme file sets Error_Code to "1", which
 * logs a warning but still shows the requested panel. Every marker file is deleted at the end, so
 * one call consumes a request, and LauncherText runs only when Theme.xml exists.
 */
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Security.Principal;
using System.Runtime.CompilerServices;

namespace BelraTro {
	public partial class Form_Options : Form {
		#region Private
		/// <summary>
		/// Error_Code is a flag shared by every branch below. Any asset that cannot be found sets
		/// it to "1", and nothing sets it back to "0" during the call, so one missing file anywhere
		/// triggers the recovery block at the end.
		/// </summary>
		private void Theme () {
			#region Error Code 0
			// Resetting it at the start keeps a failure from an earlier call from carrying over
			// into this one.
			Error_Code = "0";
			#endregion
			#region Theme
			// Paths are built by plain concatenation with a backslash, so File_Theme is expected
			// to have no trailing separator. When Theme.xml is absent, the whole theming pass is
			// skipped, including LauncherText.
			if (File.Exists (File_Theme + "\\Theme.xml")) {
				#region ReadContent
				XmlDocument themeXml = new XmlDocument ();
				themeXml.Load (File_Theme + "\\Theme.xml");
				#endregion
				#region Error
				// Only the first attribute of each element is checked, here and in every loop
				// below. An element whose first attribute has another name is ignored, and when
				// several elements match, the last one processed wins.
				System.Xml.XmlNodeList errorNodes = themeXml.GetElementsByTagName ("Error");
				for (int i = 0; i < errorNodes.Count; i++) {
					#region Error Logo
					if (errorNodes.Item (i).Attributes.Item (0).Name == "Logo") {
						if (File.Exists (File_Theme + "\\" + errorNodes.Item (i).Attributes.Item (0).InnerText + "")) {
							FileStream File_Stream;
							// The image is decoded from a stream and copied into a new Bitmap
							// because GDI+ needs the source stream for as long as an image made by
							// Image.FromStream exists. The copy lets the stream be closed here, so
							// the theme file is not held open.
							File_Stream = new FileStream (File_Theme + "\\" + errorNodes.Item (i).Attributes.Item (0).InnerText + "" , FileMode.Open, FileAccess.Read);
							using (Image Loaded_Image = Image.FromStream (File_Stream)) {
								Options_Logo_Error.BackgroundImage = new Bitmap (Loaded_Image);
							}
							File_Stream.Flush ();
							File_Stream.Close ();
							File_Stream.Dispose ();
							// Without a qualifier, this sets the form's own layout rather than the
							// logo control's, so the form background is drawn unscaled from the
							// top-left corner.
							BackgroundImageLayout = ImageLayout.None;
						} else {
							Error_Code = "1";
						}
					}
					#endregion
				}
				#endregion
				#region Folders
				// A marker file named Folders, in either the working directory or Folder_Apps, is
				// the request to show the folders panel. The XML is read for this panel only when
				// that request exists.
				if (File.Exists ("Folders") || File.Exists (Folder_Apps + "\\Folders")){
					System.Xml.XmlNodeList Options_Folders_XML = themeXml.GetElementsByTagName ("Folders");
					for (int i = 0; i < Options_Folders_XML.Count; i++) {
						#region Folders Background
						if (Options_Folders_XML.Item (i).Attributes.Item (0).Name == "Background") {
							if (File.Exists (File_Theme + "\\" + Options_Folders_XML.Item (i).Attributes.Item (0).InnerText + "")) {
									// Unlike the logo path, Image.FromFile keeps the file open
									// while the image is in use. Each section that sets a
									// Background replaces the form background, so when several
									// markers are present the later section decides it, and
									// Updates comes last.
									this.BackgroundImage = Image.FromFile (File_Theme + "\\" + Options_Folders_XML.Item (i).Attributes.Item (0).InnerText + "");
							} else {
								Error_Code = "1";
							}
						}
						#endregion
						#region Folders Logo
						if (Options_Folders_XML.Item (i).Attributes.Item (0).Name == "Logo") {
							if (File.Exists(File_Theme + "\\" + Options_Folders_XML.Item (i).Attributes.Item (0).InnerText + "")) {
								FileStream File_Stream;
								File_Stream = new FileStream (File_Theme + "\\" + Options_Folders_XML.Item (i).Attributes.Item (0).InnerText + "" , FileMode.Open, FileAccess.Read);
								using (Image Loaded_Image = Image.FromStream (File_Stream)) {
									Options_Logo.BackgroundImage = new Bitmap (Loaded_Image);
								}
								File_Stream.Flush ();
								File_Stream.Close ();
								File_Stream.Dispose ();
								BackgroundImageLayout = ImageLayout.None;
							} else {
								Error_Code = "1";
							}
						}
						#endregion
						#region Folders On/Off
						if (Options_Folders_XML.Item (i).Attributes.Item (0).Name == "ON") {
							if (File.Exists (File_Theme + "\\" + Options_Folders_XML.Item (i).Attributes.Item (0).InnerText + "")) {
									// The ON and OFF entries store the resolved file path in the
									// control's Text instead of loading an image. Code that later
									// reads Text gets a full path made of File_Theme, a backslash
									// and the attribute value.
									Options_Folders_ON.Text = "" + File_Theme + "\\" + Options_Folders_XML.Item (i).Attributes.Item (0).InnerText + "";
							} else {
								Error_Code = "1";
							}
						}
						if (Options_Folders_XML.Item (i).Attributes.Item (0).Name == "OFF") {
							if (File.Exists (File_Theme + "\\" + Options_Folders_XML.Item (i).Attributes.Item (0).InnerText + "")) {
									Options_Folders_OFF.Text = "" + File_Theme + "\\" + Options_Folders_XML.Item (i).Attributes.Item (0).InnerText + "";
							} else {
								Error_Code = "1";
							}
						}
						#endregion
					}
					// The panel is shown even when no matching elements exist or some assets were
					// missing; those failures only set Error_Code.
					Options_Folders.BringToFront ();
					Options_Folders.Visible = true;
				}
				#endregion
				#region Infos
				if (File.Exists ("Infos") || File.Exists (Folder_Apps + "\\Infos")){
					System.Xml.XmlNodeList Options_Infos_XML = themeXml.GetElementsByTagName ("Infos");
					for (int i = 0; i < Options_Infos_XML.Count; i++) {
						#region Infos Background
						if (Options_Infos_XML.Item (i).Attributes.Item (0).Name == "Background") {
							if (File.Exists (File_Theme + "\\" + Options_Infos_XML.Item (i).Attributes.Item (0).InnerText + "")) {
								this.BackgroundImage = Image.FromFile (File_Theme + "\\" + Options_Infos_XML.Item (i).Attributes.Item (0).InnerText + "");
							} else {
								Error_Code = "1";
							}
						}
						#endregion
						#region Infos Logo
						if (Options_Infos_XML.Item (i).Attributes.Item (0).Name == "Logo") {
							if (File.Exists(File_Theme + "\\" + Options_Infos_XML.Item (i).Attributes.Item (0).InnerText + "")) {
								FileStream File_Stream;
								File_Stream = new FileStream (File_Theme + "\\" + Options_Infos_XML.Item (i).Attributes.Item (0).InnerText + "" , FileMode.Open, FileAccess.Read);
								using (Image Loaded_Image = Image.FromStream (File_Stream)) {
									Options_Logo.BackgroundImage = new Bitmap (Loaded_Image);
								}
								File_Stream.Flush ();
								File_Stream.Close ();
								File_Stream.Dispose ();
								BackgroundImageLayout = ImageLayout.None;
							} else {
								Error_Code = "1";
							}
						}
						#endregion
					}
					Options_Infos.BringToFront ();
					Options_Infos.Visible = true;
				}
				#endregion
				#region Themes
				// Besides the Themes elements, this section fills in the theme name and the option
				// checkboxes from Name, FadeIn, FadeOut and Icons elements found anywhere in the
				// document.
				if (File.Exists ("Themes") || File.Exists (Folder_Apps + "\\Themes")){
					System.Xml.XmlNodeList Options_Themes_Name_XML = themeXml.GetElementsByTagName ("Name");
					// With several Name elements, the last one's text stays. The checkbox and
					// label pairs become visible only if at least one Name element exists.
					for (int i = 0; i < Options_Themes_Name_XML.Count; i++) {
						Options_Themes_Name.Text = "" + Options_Themes_Name_XML.Item (i).InnerText + "";
						Options_Themes_ActivateThemes_FadeIn_Check.Visible = true;
						Options_Themes_ActivateThemes_FadeIn_Text.Visible = true;
						Options_Themes_ActivateThemes_FadeOut_Check.Visible = true;
						Options_Themes_ActivateThemes_FadeOut_Text.Visible = true;
						Options_Themes_ActivateThemes_IconsBorders_Check.Visible = true;
						Options_Themes_ActivateThemes_IconsBorders_Text.Visible = true;
						Options_Themes_ActivateThemes_LauncherText_Check.Visible = true;
						Options_Themes_ActivateThemes_LauncherText_Text.Visible = true;
					}
					System.Xml.XmlNodeList FadeIn = themeXml.GetElementsByTagName ("FadeIn");
					for (int i = 0; i < FadeIn.Count; i++) {
						// The comparison is exact and case-sensitive, so "True" or "1" leaves the
						// box as it was. Nothing here ever unchecks a box, so a check set before
						// this call survives a "false".
						if (FadeIn.Item (i).InnerText == "true") {
							Options_Themes_ActivateThemes_FadeIn_Check.Checked = true;
						}
					}
					System.Xml.XmlNodeList FadeOut = themeXml.GetElementsByTagName ("FadeOut");
					for (int i = 0; i < FadeOut.Count; i++) {
						if (FadeOut.Item (i).InnerText == "true") {
							Options_Themes_ActivateThemes_FadeOut_Check.Checked = true;
						}
					}
					System.Xml.XmlNodeList Icons = themeXml.GetElementsByTagName ("Icons");
					for (int i = 0; i < Icons.Count; i++) {
						#region Icons Text
						// Because only the first attribute is read, an Icons element carrying
						// Text="true" followed by Borders="true" checks only the launcher text
						// box. Each setting needs its own Icons element, or must be that element's
						// first attribute.
						if (Icons.Item (i).Attributes.Item (0).Name == "Text" && Icons.Item (i).Attributes.Item (0).InnerText == "true") {
							Options_Themes_ActivateThemes_LauncherText_Check.Checked = true;
						}
						#endregion
						#region Icons Borders
						if (Icons.Item (i).Attributes.Item (0).Name == "Borders" && Icons.Item (i).Attributes.Item (0).InnerText == "true") {
							Options_Themes_ActivateThemes_IconsBorders_Check.Checked = true;
						}
						#endregion
					}
					System.Xml.XmlNodeList Options_Themes_XML = themeXml.GetElementsByTagName ("Themes");
					for (int i = 0; i < Options_Themes_XML.Count; i++) {
						#region Themes Background
						if (Options_Themes_XML.Item (i).Attributes.Item (0).Name == "Background") {
							if (File.Exists (File_Theme + "\\" + Options_Themes_XML.Item (i).Attributes.Item (0).InnerText + "")) {
								this.BackgroundImage = Image.FromFile (File_Theme + "\\" + Options_Themes_XML.Item (i).Attributes.Item (0).InnerText + "");
							} else {
								Error_Code = "1";
							}
						}
						#endregion
						#region Themes Logo
						if (Options_Themes_XML.Item (i).Attributes.Item (0).Name == "Logo") {
							if (File.Exists(File_Theme + "\\" + Options_Themes_XML.Item (i).Attributes.Item (0).InnerText + "")) {
								FileStream File_Stream;
								File_Stream = new FileStream (File_Theme + "\\" + Options_Themes_XML.Item (i).Attributes.Item (0).InnerText + "" , FileMode.Open, FileAccess.Read);
								using (Image Loaded_Image = Image.FromStream (File_Stream)) {
									Options_Logo.BackgroundImage = new Bitmap (Loaded_Image);
								}
								File_Stream.Flush ();
								File_Stream.Close ();
								File_Stream.Dispose ();
								BackgroundImageLayout = ImageLayout.None;
							} else {
								Error_Code = "1";
							}
						}
						#endregion
						#region Themes On/Off
						if (Options_Themes_XML.Item (i).Attributes.Item (0).Name == "ON") {
							if (File.Exists (File_Theme + "\\" + Options_Themes_XML.Item (i).Attributes.Item (0).InnerText + "")) {
								Options_Themes_ON.Text = "" + File_Theme + "\\" + Options_Themes_XML.Item (i).Attributes.Item (0).InnerText + "";
							} else {
								Error_Code = "1";
							}
						}
						if (Options_Themes_XML.Item (i).Attributes.Item (0).Name == "OFF") {
							if (File.Exists (File_Theme + "\\" + Options_Themes_XML.Item (i).Attributes.Item (0).InnerText + "")) {
								Options_Themes_OFF.Text = "" + File_Theme + "\\" + Options_Themes_XML.Item (i).Attributes.Item (0).InnerText + "";
							} else {
								Error_Code = "1";
							}
						}
						#endregion
					}
					Options_Themes.BringToFront ();
					Options_Themes.Visible = true;
				}
				#endregion
				#region Updates
				if (File.Exists ("Updates") || File.Exists (Folder_Apps + "\\Updates")){
					// The marker is named Updates, but the XML elements read are named Update.
					System.Xml.XmlNodeList Options_Update_XML = themeXml.GetElementsByTagName ("Update");
					for (int i = 0; i < Options_Update_XML.Count; i++) {
						#region Update Background
						if (Options_Update_XML.Item (i).Attributes.Item (0).Name == "Background") {
							if (File.Exists (File_Theme + "\\" + Options_Update_XML.Item (i).Attributes.Item (0).InnerText + "")) {
								this.BackgroundImage = Image.FromFile (File_Theme + "\\" + Options_Update_XML.Item (i).Attributes.Item (0).InnerText + "");
							} else {
								Error_Code = "1";
							}
						}
						#endregion
						#region Update Download
						if (Options_Update_XML.Item (i).Attributes.Item (0).Name == "Download") {
							if (File.Exists (File_Theme + "\\" + Options_Update_XML.Item (i).Attributes.Item (0).InnerText + "")) {
								// The download button's image is loaded with Image.FromFile, like
								// the backgrounds, rather than through the stream copy used for
								// logos.
								Options_Update_Download.BackgroundImage = Image.FromFile (File_Theme + "\\" + Options_Update_XML.Item (i).Attributes.Item (0).InnerText + "");
							} else {
								Error_Code = "1";
							}
						}
						#endregion
						#region Update Logo
						if (Options_Update_XML.Item (i).Attributes.Item (0).Name == "Logo") {
							if (File.Exists(File_Theme + "\\" + Options_Update_XML.Item (i).Attributes.Item (0).InnerText + "")) {
								FileStream File_Stream;
								File_Stream = new FileStream (File_Theme + "\\" + Options_Update_XML.Item (i).Attributes.Item (0).InnerText + "" , FileMode.Open, FileAccess.Read);
								using (Image Loaded_Image = Image.FromStream (File_Stream)) {
									Options_Logo.BackgroundImage = new Bitmap (Loaded_Image);
								}
								File_Stream.Flush ();
								File_Stream.Close ();
								File_Stream.Dispose ();
								BackgroundImageLayout = ImageLayout.None;
							} else {
								Error_Code = "1";
							}
						}
						#endregion
					}
					Options_Update.BringToFront ();
					Options_Update.Visible = true;
				}
				#endregion
				#region LauncherText
				// This runs after all panels are set up, and only on the branch where Theme.xml
				// was loaded.
				LauncherText ();
				#endregion
			} else {
				// A missing Theme.xml is treated like any missing asset, so the recovery block
				// below still runs and shows the requested panel without theming.
				Error_Code = "1";
			}
			#endregion
			#region Incorrect Themes
			if (Error_Code == "1") {
				#region Log
				// File.AppendText creates the log if it does not exist. The relative name resolves
				// against the current working directory, like the bare marker names.
				StreamWriter File_Writer = File.AppendText ("BelraTro.log");
				File_Writer.WriteLine ("WARNING : A problem with your Theme file has been detected");
				File_Writer.Flush ();
				File_Writer.Close ();
				File_Writer.Dispose ();
				#endregion
				#region Remove Folders
				// Each recovery step deletes the Folder_Apps copy first and looks in the working
				// directory only when that copy is absent, then shows the panel. This makes the
				// request visible even when Theme.xml was missing and the themed branch never
				// showed the panel.
				if (File.Exists (Folder_Apps + "\\Folders")) {
					File.Delete (Folder_Apps + "\\Folders");
					Options_Folders.BringToFront ();
					Options_Folders.Visible = true;
				} else if (File.Exists ("Folders")) {
					File.Delete ("Folders");
					Options_Folders.BringToFront ();
					Options_Folders.Visible = true;
				}
				#endregion
				#region Remove Infos
				if (File.Exists (Folder_Apps + "\\Infos")) {
					File.Delete (Folder_Apps + "\\Infos");
					Options_Infos.BringToFront ();
					Options_Infos.Visible = true;
				} else if (File.Exists ("Infos")) {
					File.Delete ("Infos");
					Options_Infos.BringToFront ();
					Options_Infos.Visible = true;
				}
				#endregion
				#region Remove Themes
				if (File.Exists (Folder_Apps + "\\Themes")) {
					File.Delete (Folder_Apps + "\\Themes");
					Options_Themes.BringToFront ();
					Options_Themes.Visible = true;
				} else if (File.Exists ("Themes")) {
					File.Delete ("Themes");
					Options_Themes.BringToFront ();
					Options_Themes.Visible = true;
				}
				#endregion
				#region Remove Updates
				if (File.Exists (Folder_Apps + "\\Updates")) {
					File.Delete (Folder_Apps + "\\Updates");
					Options_Update.BringToFront ();
					Options_Update.Visible = true;
				} else if (File.Exists ("Updates")) {
					File.Delete ("Updates");
					Options_Update.BringToFront ();
					Options_Update.Visible = true;
				}
				#endregion
			}
			#endregion
			#region Remove File
			// This cleanup runs on success and failure alike and checks both locations
			// independently. A marker left in the working directory, after the else-if above
			// removed only the Folder_Apps copy, is still deleted here, so no panel request
			// survives into the next call.
			if (File.Exists (Folder_Apps + "\\Folders")) {
				File.Delete (Folder_Apps + "\\Folders");
			}
			if (File.Exists ("Folders")) {
				File.Delete ("Folders");
			}
			if (File.Exists (Folder_Apps + "\\Infos")) {
				File.Delete (Folder_Apps + "\\Infos");
			}
			if (File.Exists ("Infos")) {
				File.Delete ("Infos");
			}
			if (File.Exists (Folder_Apps + "\\Themes")) {
				File.Delete (Folder_Apps + "\\Themes");
			}
			if (File.Exists ("Themes")) {
				File.Delete ("Themes");
			}
			if (File.Exists (Folder_Apps + "\\Updates")) {
				File.Delete (Folder_Apps + "\\Updates");
			}
			if (File.Exists ("Updates")) {
				File.Delete ("Updates");
			}
			#endregion
		}
		#endregion
	}
}
