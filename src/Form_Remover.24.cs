/*
 * Switches off entries in the working XML list of removal choices when they belong to a protection
 * preset that is checked on the form, and warns when the important-files preset is on while
 * certain entries are still selected. Protect_Process loads Temp.xml from Folder_Apps and walks
 * every Element node once for each checked preset, rewriting the third attribute (and for some
 * entries the fourth) of matching entries and saving after each change. It ends by marking the
 * chosen keyboard and language entries "DEFAULT". The checkbox handler loads the same file, clears
 * two font entries, raises the shared Error_Code string to "1" when listed features, network items
 * or services are still selected, and then shows a message whose text comes from the File_Language
 * XML file. Both methods read attributes by position: the first holds the group, the second the
 * entry name, the third the selection state and the fourth a second value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Resources;
using System.Net.NetworkInformation;
using System.DirectoryServices;
using System.DirectoryServices.ActiveDirectory;


namespace BelraTro
{
	public partial class Form_Remover : Form
	{
		// Functions
		private void Protect_Process()
		{
			// StatusTrue is only compared with checkbox states, so each test behaves exactly like
			// reading Checked directly.
			bool StatusTrue = true;
			XmlNodeList XMLList_Remover;
            XmlDocument XMLDoc_Remover = null;
            
			XMLList_Remover = null;
            
			XMLDoc_Remover = new XmlDocument();
			// The file is read fresh from disk on every call, so whatever earlier code saved into
			// Temp.xml is what gets edited; Load throws if the file is missing or is not
			// well-formed XML.
			XMLDoc_Remover.Load(Folder_Apps + @"\Temp.xml");
			// GetElementsByTagName collects every element named Element at any depth, in document
			// order; nothing is added or removed below, so Count stays the same through all the
			// passes.
			XMLList_Remover = XMLDoc_Remover.GetElementsByTagName("Element");
			// Each preset block is independent: any number may be checked, and each makes its own
			// full pass over the list. Where two presets touch the same entry, such as Work
			// Folders here and in the account block, the later pass writes the same "false" again,
			// so the result does not depend on which presets are checked together.
			if (Remover_Panel_Presets_ProtectMetroUIApps_Check.Checked == StatusTrue)
			{
				for (int i = 0; i < XMLList_Remover.Count; i++)
				{
					// Attributes are read by position, so every Element needs at least three, in
					// group, name, state order; if one is missing, Item returns null and reading
					// InnerText throws.
					if (XMLList_Remover.Item(i).Attributes.Item(0).InnerText == "Remove - Accessories" && XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "Webcam Experience")
					{
						// Writing "false" into the third attribute deselects the entry. The Save
						// right after writes the whole document back to the same path, so the file
						// on disk matches memory after every single change.
						XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
						XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
					}
					// The inner tests are not chained with else, but an entry has only one name,
					// so at most one of them can match for a given element.
					if (XMLList_Remover.Item(i).Attributes.Item(0).InnerText == "Remove - Drivers")
					{
						if (XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "Support - HD-Audio")
						{
							XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
							XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
						}
						if (XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "USB Audio")
						{
							XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
							XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
						}
						if (XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "USB Video")
						{
							XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
							XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
						}
					}
					if (XMLList_Remover.Item(i).Attributes.Item(0).InnerText == "Remove - Modern UI Apps")
					{
						if (XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "Immersive Control Panel")
						{
							XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
							XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
						}
						if (XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "Windows Java Script")
						{
							XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
							XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
						}
						if (XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "Windows Visual C++ Runtime")
						{
							XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
							XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
						}
					}
					if (XMLList_Remover.Item(i).Attributes.Item(0).InnerText == "Tweaks" && XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "System - Disable User Account Control (UAC)" )
					{
						XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
						XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
					}
					// Service entries also get their fourth attribute emptied, resetting the
					// second value along with the flag; these elements therefore need at least
					// four attributes.
					if (XMLList_Remover.Item(i).Attributes.Item(0).InnerText == "Services")
					{
						if (XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "App Readiness Service")
						{
							XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
							XMLList_Remover.Item(i).Attributes.Item(3).InnerText = "";
							XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
						}
						if (XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "Internet Connection Sharing (ICS) Service")
						{
							XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
							XMLList_Remover.Item(i).Attributes.Item(3).InnerText = "";
							XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
						}
						if (XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "Windows Firewall Service")
						{
							XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
							XMLList_Remover.Item(i).Attributes.Item(3).InnerText = "";
							XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
						}
						if (XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "Windows Update Service")
						{
							XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
							XMLList_Remover.Item(i).Attributes.Item(3).InnerText = "";
							XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
						}
						if (XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "Windows Store Service")
						{
							XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
							XMLList_Remover.Item(i).Attributes.Item(3).InnerText = "";
							XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
						}
					}
					if (XMLList_Remover.Item(i).Attributes.Item(0).InnerText == "Features" && XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "Work Folders")
					{
						XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
						XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
					}
					if (XMLList_Remover.Item(i).Attributes.Item(0).InnerText == "Remove - Network" && XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "OneDrive")
					{
						XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
						XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
					}
					// Work Folders Service is matched with its own group test, apart from the
					// Services block above, and only its third attribute changes, so its fourth
					// value is left as it was.
					if (XMLList_Remover.Item(i).Attributes.Item(0).InnerText == "Services" && XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "Work Folders Service")
					{
						XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
						XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
					}
				}
			}
			// Only font-related entries are touched here: the font-folder control panel file entry
			// and two entries in the font group.
			if (Remover_Panel_Presets_ProtectMSOffice_Check.Checked == StatusTrue)
			{
				for (int i = 0; i < XMLList_Remover.Count; i++)
				{
					if (XMLList_Remover.Item(i).Attributes.Item(0).InnerText == "Remove - Control Panels" && XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "Control Panel - Font Folder (Files)")
					{
						XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
						XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
					}
					if (XMLList_Remover.Item(i).Attributes.Item(0).InnerText == "Remove - Fonts")
					{
						if (XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "Static Cache for Windows Fonts")
						{
							XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
							XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
						}
						if (XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "Meiryo")
						{
							XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
							XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
						}
					}
				}
			}
			// Clears the same three entries as the last three tests of the first preset block, so
			// checking both leaves identical values.
			if (Remover_Panel_Presets_ProtectMSAccount_Check.Checked == StatusTrue)
			{
				for (int i = 0; i < XMLList_Remover.Count; i++)
				{
					if (XMLList_Remover.Item(i).Attributes.Item(0).InnerText == "Features" && XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "Work Folders")
					{
						XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
						XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
					}
					if (XMLList_Remover.Item(i).Attributes.Item(0).InnerText == "Remove - Network" && XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "OneDrive")
					{
						XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
						XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
					}
					if (XMLList_Remover.Item(i).Attributes.Item(0).InnerText == "Services" && XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "Work Folders Service")
					{
						XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
						XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
					}
				}
			}
			// Clears the DVD playback entry, the codec entries and the Windows Media Center entry,
			// all within the multimedia group.
			if (Remover_Panel_Presets_ProtectWindowsMediaCenter_Check.Checked == StatusTrue)
			{
				for (int i = 0; i < XMLList_Remover.Count; i++)
				{
					if (XMLList_Remover.Item(i).Attributes.Item(0).InnerText == "Remove - Multimedia")
					{
						if (XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "DVD-Video Playback")
						{
							XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
							XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
						}
						if (XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "Codec - Indeo5")
						{
							XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
							XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
						}
						if (XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "Codec - MP3")
						{
							XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
							XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
						}
						if (XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "Codec - MP4")
						{
							XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
							XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
						}
						if (XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "Codec - MPEG2")
						{
							XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
							XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
						}
						if (XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "Codec - MPEG4")
						{
							XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
							XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
						}
						if (XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "Codec - WMA")
						{
							XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
							XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
						}
						if (XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "Codec - WMV")
						{
							XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
							XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
						}
						if (XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "Windows Media Center")
						{
							XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
							XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
						}
					}
				}
			}
			// Repeats the codec and DVD entries of the block above without its Windows Media
			// Center entry, and adds the Windows Media Player feature from the Features group.
			if (Remover_Panel_Presets_ProtectWindowsMediaPlayer_Check.Checked == StatusTrue)
			{
				for (int i = 0; i < XMLList_Remover.Count; i++)
				{
					if (XMLList_Remover.Item(i).Attributes.Item(0).InnerText == "Features" && XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "Windows Media Player")
					{
						XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
						XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
					}
					if (XMLList_Remover.Item(i).Attributes.Item(0).InnerText == "Remove - Multimedia")
					{
						if (XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "DVD-Video Playback")
						{
							XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
							XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
						}
						if (XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "Codec - Indeo5")
						{
							XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
							XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
						}
						if (XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "Codec - MP3")
						{
							XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
							XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
						}
						if (XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "Codec - MP4")
						{
							XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
							XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
						}
						if (XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "Codec - MPEG2")
						{
							XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
							XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
						}
						if (XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "Codec - MPEG4")
						{
							XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
							XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
						}
						if (XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "Codec - WMA")
						{
							XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
							XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
						}
						if (XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "Codec - WMV")
						{
							XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
							XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
						}
					}
				}
			}
			if (Remover_Panel_Presets_ProtectWindowsSearch_Check.Checked == StatusTrue)
			{
				for (int i = 0; i < XMLList_Remover.Count; i++)
				{
					if (XMLList_Remover.Item(i).Attributes.Item(0).InnerText == "Features" && XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "Windows Search")
					{
						XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
						// Unlike the other entries, Windows Search gets "enable" written into its
						// fourth attribute together with "false" in the third.
						XMLList_Remover.Item(i).Attributes.Item(3).InnerText = "enable";
						XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
					}
					if (XMLList_Remover.Item(i).Attributes.Item(0).InnerText == "Remove - Control Panels")
					{
						if (XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "Control Panel - Indexing Options")
						{
							XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
							XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
						}
						if (XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "Control Panel - Indexing Options (Files)")
						{
							XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
							XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
						}
					}
					// The indexing service is handled like the other services: flag set to "false"
					// and fourth attribute emptied.
					if (XMLList_Remover.Item(i).Attributes.Item(0).InnerText == "Services" && XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "Windows Indexing Service")
					{
						XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
						XMLList_Remover.Item(i).Attributes.Item(3).InnerText = "";
						XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
					}
				}
			}
			// Windows Update Service is also cleared by the first preset block; with both checked,
			// the second pass writes the same two values again.
			if (Remover_Panel_Presets_ProtectWindowsUpdate_Check.Checked == StatusTrue)
			{
				for (int i = 0; i < XMLList_Remover.Count; i++)
				{
					if (XMLList_Remover.Item(i).Attributes.Item(0).InnerText == "Services")
					{
						if (XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "Background Intelligent Transfer Service")
						{
							XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
							XMLList_Remover.Item(i).Attributes.Item(3).InnerText = "";
							XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
						}
						if (XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "COM+ Event System Service")
						{
							XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
							XMLList_Remover.Item(i).Attributes.Item(3).InnerText = "";
							XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
						}
						if (XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "COM+ System Application Service")
						{
							XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
							XMLList_Remover.Item(i).Attributes.Item(3).InnerText = "";
							XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
						}
						if (XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "System Event Notification Service")
						{
							XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
							XMLList_Remover.Item(i).Attributes.Item(3).InnerText = "";
							XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
						}
						if (XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "Windows Update Service")
						{
							XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
							XMLList_Remover.Item(i).Attributes.Item(3).InnerText = "";
							XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
						}
					}
				}
			}
			// This last pass runs whatever the preset checkboxes say, so the keyboard and language
			// entries are marked on every call.
			for (int i = 0; i < XMLList_Remover.Count; i++)
			{
				// Adding "" to the control text turns a null Text into an empty string before the
				// comparison. The match is exact and case-sensitive against the entry's second
				// attribute.
				if (XMLList_Remover.Item(i).Attributes.Item(0).InnerText == "Remove - Keyboards" && XMLList_Remover.Item(i).Attributes.Item(1).InnerText == Remover_Panel_Unattended_Keyboard_Check.Text + "")
				{
					// Matching entries get "DEFAULT" in the third attribute rather than "false".
					// If several entries share the name, each one is marked.
					XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "DEFAULT";
					XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
				}
				if (XMLList_Remover.Item(i).Attributes.Item(0).InnerText == "Remove - Languages" && XMLList_Remover.Item(i).Attributes.Item(1).InnerText == Remover_Panel_Unattended_Language_Check.Text + "")
				{
					XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "DEFAULT";
					XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
				}
			}
		}

        /// <summary>
        /// Fires on every change of the checkbox, whether it is being checked or unchecked, but the
        /// checks below run only when both this box and ProtectStart are checked; otherwise the
        /// file is loaded and nothing else happens.
        /// </summary>
        private void Remover_Panel_Presets_ProtectImportantFiles_Check_CheckedChanged(Object sender, EventArgs e)
		{
			bool StatusTrue = true;
			XmlNodeList XMLList_Remover;
			XmlNodeList XMLList_Panel;
            XmlDocument XMLDoc_Remover = null;
			XmlDocument XMLDoc_Panel = null;
			
			XMLList_Remover = null;
			XMLList_Panel = null;
			
			// A - Check, and show for what protect may be needed
			Error_Code = "0";
			// Error_Code is set to "0" just before this, so only the checks below can raise it to
			// "1". One hit is enough, and later hits simply write "1" again.
			XMLDoc_Remover = new XmlDocument();
			XMLDoc_Remover.Load(Folder_Apps + @"\Temp.xml");
			XMLList_Remover = XMLDoc_Remover.GetElementsByTagName("Element");
			// Both conditions must hold. For example, with ProtectStart unchecked, nothing is
			// cleared and no message appears, even when this box becomes checked.
			if(Remover_Panel_Presets_ProtectStart.Checked == StatusTrue && Remover_Panel_Presets_ProtectImportantFiles_Check.Checked == StatusTrue)
			{
				for(int i = 0; i < XMLList_Remover.Count; i++)
				{
					if(XMLList_Remover.Item(i).Attributes.Item(0).InnerText == "Features")
					{
						// An entry counts as selected when its third attribute is exactly "true"
						// or "OK"; any other text, such as "false", skips it.
						if(XMLList_Remover.Item(i).Attributes.Item(2).InnerText == "true" || XMLList_Remover.Item(i).Attributes.Item(2).InnerText == "OK")
						{
							// Feature entries raise the flag only when their fourth attribute is
							// the text "remove", so a selected feature with another value there is
							// not reported.
							if(XMLList_Remover.Item(i).Attributes.Item(3).InnerText == "remove")
							{
								if(XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "Internet Explorer 11")
								{
									Error_Code = "1";
								}
								if(XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "Windows Media Player")
								{
									Error_Code = "1";
								}
							}
						}
					}
					// These two font entries are set to "false" and saved whatever their earlier
					// state, and they never set Error_Code, so they alone do not make the message
					// appear.
					if(XMLList_Remover.Item(i).Attributes.Item(0).InnerText == "Remove - Fonts")
					{
						if(XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "Marlett")
						{
							XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
							XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
						}
						if(XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "MS Gothic")
						{
							XMLList_Remover.Item(i).Attributes.Item(2).InnerText = "false";
							XMLDoc_Remover.Save(Folder_Apps + @"\Temp.xml");
						}
					}
					// Network entries are checked only on the selection state; the fourth
					// attribute plays no part here.
					if(XMLList_Remover.Item(i).Attributes.Item(0).InnerText == "Remove - Network")
					{
						if(XMLList_Remover.Item(i).Attributes.Item(2).InnerText == "true" || XMLList_Remover.Item(i).Attributes.Item(2).InnerText == "OK")
						{
							if(XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "Internet Explorer (Engine)")
							{
								Error_Code = "1";
							}
						}
					}
					if(XMLList_Remover.Item(i).Attributes.Item(0).InnerText == "Services")
					{
						if(XMLList_Remover.Item(i).Attributes.Item(2).InnerText == "true" || XMLList_Remover.Item(i).Attributes.Item(2).InnerText == "OK")
						{
							// Services raise the flag only when the fourth attribute is the text
							// "5". The comparison is on strings, so a value such as "05" does not
							// match.
							if(XMLList_Remover.Item(i).Attributes.Item(3).InnerText == "5")
							{
								if(XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "Volume Shadow Copy Service")
								{
									Error_Code = "1";
								}
								if(XMLList_Remover.Item(i).Attributes.Item(1).InnerText == "Windows Update Service")
								{
									Error_Code = "1";
								}
							}
						}
					}
				}
				// The message is built only when at least one check above set the flag; otherwise
				// the language file is not read.
				if(Error_Code == "1")
				{
					XMLDoc_Panel = new XmlDocument();
					// The path comes from File_Language; adding "" keeps the argument a string
					// even when the field is null.
					XMLDoc_Panel.Load(File_Language + "");
					// Every element named Remover is scanned, so more than one match produces one
					// message box per match.
					XMLList_Panel = XMLDoc_Panel.GetElementsByTagName("Remover");
					for(int i = 0; i < XMLList_Panel.Count; i++)
			    	{
						// The match is on the attribute's name, not its value. The element whose
						// first attribute is named Error02 supplies the text: its first
						// attribute's value comes before the fixed list of items and its second
						// attribute's value comes after it.
						if(XMLList_Panel.Item(i).Attributes.Item(0).Name == "Error02")
						{
							// The caption is the text of the important-files preset label, and the
							// Error icon is used with a single OK button.
							MessageBox.Show("" + XMLList_Panel.Item(i).Attributes.Item(0).InnerText + "\n\n* \"Features - Internet Explorer 11\"\n* \"Features - Windows Media Player\"\n* \"Fonts - Marlett\"\n* \"Fonts - MS Gothic\"\n* \"Remove - Network - Internet Explorer (Engine)\"\n* \"Services - Volume Shadow Copy Service\"\n* \"Services - Windows Update Service\"\n\n" + XMLList_Panel.Item(i).Attributes.Item(1).InnerText + "" , "" + Remover_Panel_Presets_ProtectImportantFiles.Text + "", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
				}
				// Error_Code ends as "" after the check, so later readers see neither "0" nor "1".
				// When the outer condition fails, it keeps the "0" set at the start instead.
				Error_Code = "";
			}
		}
	}
}
