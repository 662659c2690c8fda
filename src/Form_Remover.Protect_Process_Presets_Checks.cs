/*
 * Keeps chosen Windows components out of a removal selection stored in Folder_Apps\Temp.xml, where
 * each Element node holds, by attribute position, a category, an item name, a selection state and
 * sometimes a fourth value such as a service start value or a feature action. Protect_Process
 * resets the state of protected items for each ticked preset and marks the chosen unattended
 * keyboard and language as "DEFAULT". Each CheckedChanged handler, when
 * Remover_Panel_Presets_ProtectStart is also checked, scans the same file for protected items
 * still selected and shows the Error02 text from the language file. The handlers share the form
 * field Error_Code as a scan flag and never write the file.
 */
namespace BelraTro {
	using System;
	using System.Windows.Forms;
	using System.Xml;
	using System.Media;
	using System.Security.Principal;
	
	public partial class Form_Remover : System.Windows.Forms.Form {
		
		/// <summary>
		/// Applies the ticked presets to Temp.xml in place. Attributes are read by position, not by
		/// name, so a row that lacks the position being read makes Item return null and the
		/// InnerText access throw a NullReferenceException. Example: with the Modern UI preset
		/// ticked, a row ("Services", "Windows Update Service", "true", "5") ends as ("Services",
		/// "Windows Update Service", "false", ""). Every match saves the whole document at once, so
		/// if a later step throws, the changes made before it are already on disk.
		/// </summary>
		private void Protect_Process() {
			XmlDocument tempXml = null;
			XmlNodeList tempElements;
			tempElements = null;
			// Load the file into a XML document.
			tempXml = new XmlDocument();
			// With no resolver set, the loader does not fetch any external DTD or entity that
			// Temp.xml refers to.
			tempXml.XmlResolver = null;
			// Load throws if the file is missing or not well formed; nothing in this method
			// catches that, so the exception reaches the caller and no preset is applied.
			tempXml.Load(Folder_Apps + @"\Temp.xml");
			// Get the element list from Plugin.
			tempElements = tempXml.GetElementsByTagName("Element");

			// ProtectMetroUIApps
			if (Remover_Panel_Presets_ProtectMetroUIApps_Check.Checked) {
				// Each preset block makes its own full pass over the same node list; only
				// attribute values change, never the set of elements, so the count and indexes
				// stay valid across all the passes.
				for (int i = 0; (i < tempElements.Count); i = (i + 1)) {
					// The category is tested first, then the item name; for these three Modern UI
					// app rows only the state is reset, and the fourth attribute is left as it
					// was.
					if ((tempElements.Item(i).Attributes.Item(0).InnerText == "Remove - Modern UI Apps")) {
						if ((tempElements.Item(i).Attributes.Item(1).InnerText == "Immersive Control Panel")) {
							tempElements.Item(i).Attributes.Item(2).InnerText = ("false");
							tempXml.Save((Folder_Apps + @"\Temp.xml"));
						}
						if ((tempElements.Item(i).Attributes.Item(1).InnerText == "Windows Java Script")) {
							tempElements.Item(i).Attributes.Item(2).InnerText = ("false");
							tempXml.Save((Folder_Apps + @"\Temp.xml"));
						}
						if ((tempElements.Item(i).Attributes.Item(1).InnerText == "Windows Visual C++ Runtime")) {
							tempElements.Item(i).Attributes.Item(2).InnerText = ("false");
							tempXml.Save((Folder_Apps + @"\Temp.xml"));
						}
					}
					// The && means the name is read only for Tweaks rows; like the app rows, the
					// UAC tweak keeps its fourth attribute.
					if (((tempElements.Item(i).Attributes.Item(0).InnerText == "Tweaks") 
								&& (tempElements.Item(i).Attributes.Item(1).InnerText == "System - Disable User Account Control (UAC)"))) {
						tempElements.Item(i).Attributes.Item(2).InnerText = ("false");
						tempXml.Save((Folder_Apps + @"\Temp.xml"));
					}
					// Services rows also get their fourth attribute emptied. The handlers warn
					// only when that position holds "5", so a row reset here no longer triggers
					// their warning, even if its state is later set back to "true".
					if ((tempElements.Item(i).Attributes.Item(0).InnerText == "Services")) {
						if ((tempElements.Item(i).Attributes.Item(1).InnerText == "App Readiness Service")) {
							tempElements.Item(i).Attributes.Item(2).InnerText = ("false");
							tempElements.Item(i).Attributes.Item(3).InnerText = ("");
							tempXml.Save((Folder_Apps + @"\Temp.xml"));
						}
						if ((tempElements.Item(i).Attributes.Item(1).InnerText == "Internet Connection Sharing (ICS) Service")) {
							tempElements.Item(i).Attributes.Item(2).InnerText = ("false");
							tempElements.Item(i).Attributes.Item(3).InnerText = ("");
							tempXml.Save((Folder_Apps + @"\Temp.xml"));
						}
						if ((tempElements.Item(i).Attributes.Item(1).InnerText == "Windows Firewall Service")) {
							tempElements.Item(i).Attributes.Item(2).InnerText = ("false");
							tempElements.Item(i).Attributes.Item(3).InnerText = ("");
							tempXml.Save((Folder_Apps + @"\Temp.xml"));
						}
						if ((tempElements.Item(i).Attributes.Item(1).InnerText == "Windows Update Service")) {
							tempElements.Item(i).Attributes.Item(2).InnerText = ("false");
							tempElements.Item(i).Attributes.Item(3).InnerText = ("");
							tempXml.Save((Folder_Apps + @"\Temp.xml"));
						}
						if ((tempElements.Item(i).Attributes.Item(1).InnerText == "Windows Store Service")) {
							tempElements.Item(i).Attributes.Item(2).InnerText = ("false");
							tempElements.Item(i).Attributes.Item(3).InnerText = ("");
							tempXml.Save((Folder_Apps + @"\Temp.xml"));
						}
					}
				}
			}

			// ProtectMSOffice
			if (Remover_Panel_Presets_ProtectMSOffice_Check.Checked) {
				// Only the static font cache row is reset here. The MS Office handler also warns
				// about a selected Tablet PC (Engine) row, which this block leaves unchanged.
				for (int i = 0; (i < tempElements.Count); i = (i + 1)) {
					if (((tempElements.Item(i).Attributes.Item(0).InnerText == "Remove - Fonts") 
								&& (tempElements.Item(i).Attributes.Item(1).InnerText == "Static Cache for Windows Fonts"))) {
						tempElements.Item(i).Attributes.Item(2).InnerText = ("false");
						tempXml.Save((Folder_Apps + @"\Temp.xml"));
					}
				}
			}

			// ProtectWindowsSearch
			if (Remover_Panel_Presets_ProtectWindowsSearch_Check.Checked) {
				// Resets the Windows Search feature, both Indexing Options control panel rows and
				// the indexing service. Unlike the service row, the feature row keeps its fourth
				// attribute, so a "remove" action stored there stays in place.
				for (int i = 0; (i < tempElements.Count); i = (i + 1)) {
					if (((tempElements.Item(i).Attributes.Item(0).InnerText == "Features") 
								&& (tempElements.Item(i).Attributes.Item(1).InnerText == "Windows Search"))) {
						tempElements.Item(i).Attributes.Item(2).InnerText = ("false");
						tempXml.Save((Folder_Apps + @"\Temp.xml"));
					}
					if ((tempElements.Item(i).Attributes.Item(0).InnerText == "Remove - Control Panels")) {
						if ((tempElements.Item(i).Attributes.Item(1).InnerText == "Control Panel - Indexing Options")) {
							tempElements.Item(i).Attributes.Item(2).InnerText = ("false");
							tempXml.Save((Folder_Apps + @"\Temp.xml"));
						}
						if ((tempElements.Item(i).Attributes.Item(1).InnerText == "Control Panel - Indexing Options (Files)")) {
							tempElements.Item(i).Attributes.Item(2).InnerText = ("false");
							tempXml.Save((Folder_Apps + @"\Temp.xml"));
						}
					}
					if (((tempElements.Item(i).Attributes.Item(0).InnerText == "Services") 
								&& (tempElements.Item(i).Attributes.Item(1).InnerText == "Windows Indexing Service"))) {
						tempElements.Item(i).Attributes.Item(2).InnerText = ("false");
						tempElements.Item(i).Attributes.Item(3).InnerText = ("");
						tempXml.Save((Folder_Apps + @"\Temp.xml"));
					}
				}
			}

			// Custom - Unattended Install [Language - Keyboard]
			for (int i = 0; (i < tempElements.Count); i = (i + 1)) {
				// This pass runs on every call, whatever presets are ticked. The keyboard row
				// whose name equals the text of the unattended keyboard control gets state
				// "DEFAULT" rather than "false". Wrapping Text in empty strings leaves the text
				// unchanged, and a null becomes empty. If no row carries that exact name, nothing
				// is written for it.
				if (((tempElements.Item(i).Attributes.Item(0).InnerText == "Remove - Keyboards") 
							&& (tempElements.Item(i).Attributes.Item(1).InnerText == (("" + Remover_Panel_Unattended_Keyboard_Check.Text) 
								+ "")))) {
					tempElements.Item(i).Attributes.Item(2).InnerText = ("DEFAULT");
					tempXml.Save((Folder_Apps + @"\Temp.xml"));
				}
				// The language test runs independently of the keyboard test in the same pass.
				// Because the two categories differ, a single row can satisfy at most one of them.
				if (((tempElements.Item(i).Attributes.Item(0).InnerText == "Remove - Languages") 
							&& (tempElements.Item(i).Attributes.Item(1).InnerText == (("" + Remover_Panel_Unattended_Language_Check.Text) 
								+ "")))) {
					tempElements.Item(i).Attributes.Item(2).InnerText = ("DEFAULT");
					tempXml.Save((Folder_Apps + @"\Temp.xml"));
				}
			}
		}
		
		/// <summary>
		/// Warns when the important-files preset is on and Temp.xml still selects a component this
		/// preset guards. A row counts as selected when its state is "true" or "OK". Feature rows
		/// also need the action "remove", and service rows need the value "5". Temp.xml is loaded
		/// before the guard is tested, so the file must exist on every toggle, including
		/// unchecking. Nothing is written back, and the checkbox stays as the user set it.
		/// </summary>
		private void Remover_Panel_Presets_ProtectImportantFiles_Check_CheckedChanged(object sender, System.EventArgs e) {
			XmlDocument tempXml = null;
			XmlDocument Xml_Language = null;
			XmlNodeList tempElements;
			XmlNodeList Xml_Language_List;
			tempElements = null;
			Xml_Language = null;
			Xml_Language_List = null;
			// Error_Code is a form field used here as the hit flag. It is "0" before the scan and
			// becomes "1" once any row matches; a later row that does not match leaves it at "1".
			Error_Code = "0";
			tempXml = new XmlDocument();
			tempXml.XmlResolver = null;
			tempXml.Load((Folder_Apps + @"\Temp.xml"));
			tempElements = tempXml.GetElementsByTagName("Element");
			// Unchecking this box, or having ProtectStart off, skips the scan and the message
			// entirely, and Error_Code is left at "0".
			if ((Remover_Panel_Presets_ProtectStart.Checked 
						&& Remover_Panel_Presets_ProtectImportantFiles_Check.Checked)) {
				for (int i = 0; (i < tempElements.Count); i = (i + 1)) {
					if ((tempElements.Item(i).Attributes.Item(0).InnerText == "Features")) {
						// Example: ("Features", "Windows Media Player", "OK", "remove") raises the
						// flag. The same row with state "false", or with any action other than
						// "remove", does not.
						if (((tempElements.Item(i).Attributes.Item(2).InnerText == "true") 
									|| (tempElements.Item(i).Attributes.Item(2).InnerText == "OK"))) {
							if ((tempElements.Item(i).Attributes.Item(3).InnerText == "remove")) {
								if ((tempElements.Item(i).Attributes.Item(1).InnerText == "Internet Explorer 11")) {
									Error_Code = "1";
								}
								if ((tempElements.Item(i).Attributes.Item(1).InnerText == "Windows Media Player")) {
									Error_Code = "1";
								}
							}
						}
					}
					// The Internet Explorer engine row under Remove - Network is checked on its
					// selected state alone, with no test on the fourth attribute.
					if ((tempElements.Item(i).Attributes.Item(0).InnerText == "Remove - Network")) {
						if (((tempElements.Item(i).Attributes.Item(2).InnerText == "true") 
									|| (tempElements.Item(i).Attributes.Item(2).InnerText == "OK"))) {
							if ((tempElements.Item(i).Attributes.Item(1).InnerText == "Internet Explorer (Engine)")) {
								Error_Code = "1";
							}
						}
					}
					if ((tempElements.Item(i).Attributes.Item(0).InnerText == "Services")) {
						if (((tempElements.Item(i).Attributes.Item(2).InnerText == "true") 
									|| (tempElements.Item(i).Attributes.Item(2).InnerText == "OK"))) {
							// Service rows must hold "5" in the fourth position as well. A row
							// that Protect_Process has already reset carries "" there and is
							// skipped.
							if ((tempElements.Item(i).Attributes.Item(3).InnerText == "5")) {
								if ((tempElements.Item(i).Attributes.Item(1).InnerText == "Volume Shadow Copy Service")) {
									Error_Code = "1";
								}
								if ((tempElements.Item(i).Attributes.Item(1).InnerText == "Windows Update Service")) {
									Error_Code = "1";
								}
							}
						}
					}
				}
				// The warning text comes from File_Language. Each Remover element whose first
				// attribute is named Error02 shows a box with that attribute's text, a blank line,
				// then the second attribute's text, using an empty caption and the Hand icon.
				// Several such elements give several boxes; if there are none, no box appears even
				// though a conflict was found.
				if ((Error_Code == "1")) {
					Xml_Language = new XmlDocument();
					Xml_Language.XmlResolver = null;
					Xml_Language.Load((("" + File_Language) 
								+ ""));
					Xml_Language_List = Xml_Language.GetElementsByTagName("Remover");
					for (int i = 0; (i < Xml_Language_List.Count); i = (i + 1)) {
						if ((Xml_Language_List.Item(i).Attributes.Item(0).Name == "Error02")) {
							System.Windows.Forms.MessageBox.Show((((("" + Xml_Language_List.Item(i).Attributes.Item(0).InnerText) 
											+ "\n\n") 
											+ Xml_Language_List.Item(i).Attributes.Item(1).InnerText) 
											+ ""), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
						}
					}
				}
				// Error_Code is cleared once the scan and any warning are done. The next handler
				// sets its own "0" before scanning.
				Error_Code = "";
			}
		}
		
		/// <summary>
		/// Runs the same scan for the Modern UI preset. It checks three Modern UI app rows, the
		/// Internet Explorer engine, the UAC tweak, and four services at value "5". Most of these
		/// rows are ones Protect_Process resets for this preset. The Internet Explorer engine row
		/// is only warned about, and App Readiness Service is reset there but not checked here.
		/// </summary>
		private void Remover_Panel_Presets_ProtectMetroUIApps_Check_CheckedChanged(object sender, System.EventArgs e) {
			XmlDocument tempXml = null;
			XmlDocument Xml_Language = null;
			XmlNodeList tempElements;
			XmlNodeList Xml_Language_List;
			tempElements = null;
			Xml_Language = null;
			Xml_Language_List = null;
			Error_Code = "0";
			tempXml = new XmlDocument();
			tempXml.XmlResolver = null;
			tempXml.Load((Folder_Apps + @"\Temp.xml"));
			// Each handler loads a fresh copy from disk, so it sees whatever Protect_Process last
			// saved, not any in-memory state.
			tempElements = tempXml.GetElementsByTagName("Element");
			if ((Remover_Panel_Presets_ProtectStart.Checked 
						&& Remover_Panel_Presets_ProtectMetroUIApps_Check.Checked)) {
				for (int i = 0; (i < tempElements.Count); i = (i + 1)) {
					if ((tempElements.Item(i).Attributes.Item(0).InnerText == "Remove - Modern UI Apps")) {
						if (((tempElements.Item(i).Attributes.Item(2).InnerText == "true") 
									|| (tempElements.Item(i).Attributes.Item(2).InnerText == "OK"))) {
							if ((tempElements.Item(i).Attributes.Item(1).InnerText == "Immersive Control Panel")) {
								Error_Code = "1";
							}
							if ((tempElements.Item(i).Attributes.Item(1).InnerText == "Windows Java Script")) {
								Error_Code = "1";
							}
							if ((tempElements.Item(i).Attributes.Item(1).InnerText == "Windows Visual C++ Runtime")) {
								Error_Code = "1";
							}
						}
					}
					if ((tempElements.Item(i).Attributes.Item(0).InnerText == "Remove - Network")) {
						if (((tempElements.Item(i).Attributes.Item(2).InnerText == "true") 
									|| (tempElements.Item(i).Attributes.Item(2).InnerText == "OK"))) {
							if ((tempElements.Item(i).Attributes.Item(1).InnerText == "Internet Explorer (Engine)")) {
								Error_Code = "1";
							}
						}
					}
					// A Tweaks row counts on its state alone, "true" or "OK"; no fourth value is
					// checked.
					if ((tempElements.Item(i).Attributes.Item(0).InnerText == "Tweaks")) {
						if (((tempElements.Item(i).Attributes.Item(2).InnerText == "true") 
									|| (tempElements.Item(i).Attributes.Item(2).InnerText == "OK"))) {
							if ((tempElements.Item(i).Attributes.Item(1).InnerText == "System - Disable User Account Control (UAC)")) {
								Error_Code = "1";
							}
						}
					}
					if ((tempElements.Item(i).Attributes.Item(0).InnerText == "Services")) {
						if (((tempElements.Item(i).Attributes.Item(2).InnerText == "true") 
									|| (tempElements.Item(i).Attributes.Item(2).InnerText == "OK"))) {
							// Example: ("Services", "Windows Firewall Service", "true", "5") sets
							// the flag, while ("Services", "Windows Firewall Service", "true", "")
							// does not.
							if ((tempElements.Item(i).Attributes.Item(3).InnerText == "5")) {
								if ((tempElements.Item(i).Attributes.Item(1).InnerText == "Internet Connection Sharing (ICS) Service")) {
									Error_Code = "1";
								}
								if ((tempElements.Item(i).Attributes.Item(1).InnerText == "Windows Firewall Service")) {
									Error_Code = "1";
								}
								if ((tempElements.Item(i).Attributes.Item(1).InnerText == "Windows Update Service")) {
									Error_Code = "1";
								}
								if ((tempElements.Item(i).Attributes.Item(1).InnerText == "Windows Store Service")) {
									Error_Code = "1";
								}
							}
						}
					}
				}
				if ((Error_Code == "1")) {
					Xml_Language = new XmlDocument();
					Xml_Language.XmlResolver = null;
					Xml_Language.Load((("" + File_Language) 
								+ ""));
					Xml_Language_List = Xml_Language.GetElementsByTagName("Remover");
					for (int i = 0; (i < Xml_Language_List.Count); i = (i + 1)) {
						if ((Xml_Language_List.Item(i).Attributes.Item(0).Name == "Error02")) {
							System.Windows.Forms.MessageBox.Show((((("" + Xml_Language_List.Item(i).Attributes.Item(0).InnerText) 
											+ "\n\n") 
											+ Xml_Language_List.Item(i).Attributes.Item(1).InnerText) 
											+ ""), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
						}
					}
				}
				Error_Code = "";
			}
		}
		
		/// <summary>
		/// For the MS Office preset, a selected Tablet PC (Engine) accessory row or a selected
		/// static font cache row is enough to warn. Both are checked on their state alone.
		/// </summary>
		private void Remover_Panel_Presets_ProtectMSOffice_Check_CheckedChanged(object sender, System.EventArgs e) {
			XmlDocument tempXml = null;
			XmlDocument Xml_Language = null;
			XmlNodeList tempElements;
			XmlNodeList Xml_Language_List;
			tempElements = null;
			Xml_Language = null;
			Xml_Language_List = null;
			Error_Code = "0";
			tempXml = new XmlDocument();
			tempXml.XmlResolver = null;
			tempXml.Load((Folder_Apps + @"\Temp.xml"));
			tempElements = tempXml.GetElementsByTagName("Element");
			if ((Remover_Panel_Presets_ProtectStart.Checked 
						&& Remover_Panel_Presets_ProtectMSOffice_Check.Checked)) {
				for (int i = 0; (i < tempElements.Count); i = (i + 1)) {
					if ((tempElements.Item(i).Attributes.Item(0).InnerText == "Remove - Accessories")) {
						if (((tempElements.Item(i).Attributes.Item(2).InnerText == "true") 
									|| (tempElements.Item(i).Attributes.Item(2).InnerText == "OK"))) {
							if ((tempElements.Item(i).Attributes.Item(1).InnerText == "Tablet PC (Engine)")) {
								Error_Code = "1";
							}
						}
					}
					if ((tempElements.Item(i).Attributes.Item(0).InnerText == "Remove - Fonts")) {
						if (((tempElements.Item(i).Attributes.Item(2).InnerText == "true") 
									|| (tempElements.Item(i).Attributes.Item(2).InnerText == "OK"))) {
							if ((tempElements.Item(i).Attributes.Item(1).InnerText == "Static Cache for Windows Fonts")) {
								Error_Code = "1";
							}
						}
					}
				}
				if ((Error_Code == "1")) {
					Xml_Language = new XmlDocument();
					Xml_Language.XmlResolver = null;
					Xml_Language.Load((("" + File_Language) 
								+ ""));
					Xml_Language_List = Xml_Language.GetElementsByTagName("Remover");
					for (int i = 0; (i < Xml_Language_List.Count); i = (i + 1)) {
						if ((Xml_Language_List.Item(i).Attributes.Item(0).Name == "Error02")) {
							System.Windows.Forms.MessageBox.Show((((("" + Xml_Language_List.Item(i).Attributes.Item(0).InnerText) 
											+ "\n\n") 
											+ Xml_Language_List.Item(i).Attributes.Item(1).InnerText) 
											+ ""), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
						}
					}
				}
				Error_Code = "";
			}
		}
		
		/// <summary>
		/// For the Sysprep preset, only a selected Tablet PC (Engine) row triggers the warning.
		/// Protect_Process does not read this checkbox, so toggling it changes nothing in Temp.xml
		/// and can only produce the message.
		/// </summary>
		private void Remover_Panel_Presets_ProtectSysprep_Check_CheckedChanged(object sender, System.EventArgs e) {
			XmlDocument tempXml = null;
			XmlDocument Xml_Language = null;
			XmlNodeList tempElements;
			XmlNodeList Xml_Language_List;
			tempElements = null;
			Xml_Language = null;
			Xml_Language_List = null;
			Error_Code = "0";
			tempXml = new XmlDocument();
			tempXml.XmlResolver = null;
			tempXml.Load((Folder_Apps + @"\Temp.xml"));
			tempElements = tempXml.GetElementsByTagName("Element");
			if ((Remover_Panel_Presets_ProtectStart.Checked 
						&& Remover_Panel_Presets_ProtectSysprep_Check.Checked)) {
				for (int i = 0; (i < tempElements.Count); i = (i + 1)) {
					if ((tempElements.Item(i).Attributes.Item(0).InnerText == "Remove - Accessories")) {
						if (((tempElements.Item(i).Attributes.Item(2).InnerText == "true") 
									|| (tempElements.Item(i).Attributes.Item(2).InnerText == "OK"))) {
							if ((tempElements.Item(i).Attributes.Item(1).InnerText == "Tablet PC (Engine)")) {
								Error_Code = "1";
							}
						}
					}
				}
				if ((Error_Code == "1")) {
					Xml_Language = new XmlDocument();
					Xml_Language.XmlResolver = null;
					Xml_Language.Load((("" + File_Language) 
								+ ""));
					Xml_Language_List = Xml_Language.GetElementsByTagName("Remover");
					for (int i = 0; (i < Xml_Language_List.Count); i = (i + 1)) {
						if ((Xml_Language_List.Item(i).Attributes.Item(0).Name == "Error02")) {
							System.Windows.Forms.MessageBox.Show((((("" + Xml_Language_List.Item(i).Attributes.Item(0).InnerText) 
											+ "\n\n") 
											+ Xml_Language_List.Item(i).Attributes.Item(1).InnerText) 
											+ ""), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
						}
					}
				}
				Error_Code = "";
			}
		}
		
		/// <summary>
		/// For the VirtualBox preset, the scan flags the Intel and the virtual Ethernet driver rows
		/// when either is selected. Protect_Process does not read this checkbox.
		/// </summary>
		private void Remover_Panel_Presets_ProtectVirtualBox_Check_CheckedChanged(object sender, System.EventArgs e) {
			XmlDocument tempXml = null;
			XmlDocument Xml_Language = null;
			XmlNodeList tempElements;
			XmlNodeList Xml_Language_List;
			tempElements = null;
			Xml_Language = null;
			Xml_Language_List = null;
			Error_Code = "0";
			tempXml = new XmlDocument();
			tempXml.XmlResolver = null;
			tempXml.Load((Folder_Apps + @"\Temp.xml"));
			tempElements = tempXml.GetElementsByTagName("Element");
			if ((Remover_Panel_Presets_ProtectStart.Checked 
						&& Remover_Panel_Presets_ProtectVirtualBox_Check.Checked)) {
				for (int i = 0; (i < tempElements.Count); i = (i + 1)) {
					if ((tempElements.Item(i).Attributes.Item(0).InnerText == "Remove - Drivers")) {
						if (((tempElements.Item(i).Attributes.Item(2).InnerText == "true") 
									|| (tempElements.Item(i).Attributes.Item(2).InnerText == "OK"))) {
							if ((tempElements.Item(i).Attributes.Item(1).InnerText == "Network - Ethernet - Intel")) {
								Error_Code = "1";
							}
							if ((tempElements.Item(i).Attributes.Item(1).InnerText == "Network - Ethernet - Virtual")) {
								Error_Code = "1";
							}
						}
					}
				}
				if ((Error_Code == "1")) {
					Xml_Language = new XmlDocument();
					Xml_Language.XmlResolver = null;
					Xml_Language.Load((("" + File_Language) 
								+ ""));
					Xml_Language_List = Xml_Language.GetElementsByTagName("Remover");
					for (int i = 0; (i < Xml_Language_List.Count); i = (i + 1)) {
						if ((Xml_Language_List.Item(i).Attributes.Item(0).Name == "Error02")) {
							System.Windows.Forms.MessageBox.Show((((("" + Xml_Language_List.Item(i).Attributes.Item(0).InnerText) 
											+ "\n\n") 
											+ Xml_Language_List.Item(i).Attributes.Item(1).InnerText) 
											+ ""), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
						}
					}
				}
				Error_Code = "";
			}
		}
		
		/// <summary>
		/// Checks the same two Ethernet driver rows as the VirtualBox handler, plus the LSI SAS
		/// storage controller. Any one of them selected is enough, and the message is still shown
		/// only once per matching language element.
		/// </summary>
		private void Remover_Panel_Presets_WMwarePlayerandWorkstation_Check_CheckedChanged(object sender, System.EventArgs e) {
			XmlDocument tempXml = null;
			XmlDocument Xml_Language = null;
			XmlNodeList tempElements;
			XmlNodeList Xml_Language_List;
			tempElements = null;
			Xml_Language = null;
			Xml_Language_List = null;
			Error_Code = "0";
			tempXml = new XmlDocument();
			tempXml.XmlResolver = null;
			tempXml.Load((Folder_Apps + @"\Temp.xml"));
			tempElements = tempXml.GetElementsByTagName("Element");
			if ((Remover_Panel_Presets_ProtectStart.Checked 
						&& Remover_Panel_Presets_WMwarePlayerandWorkstation_Check.Checked)) {
				for (int i = 0; (i < tempElements.Count); i = (i + 1)) {
					if ((tempElements.Item(i).Attributes.Item(0).InnerText == "Remove - Drivers")) {
						if (((tempElements.Item(i).Attributes.Item(2).InnerText == "true") 
									|| (tempElements.Item(i).Attributes.Item(2).InnerText == "OK"))) {
							if ((tempElements.Item(i).Attributes.Item(1).InnerText == "Network - Ethernet - Intel")) {
								Error_Code = "1";
							}
							if ((tempElements.Item(i).Attributes.Item(1).InnerText == "Network - Ethernet - Virtual")) {
								Error_Code = "1";
							}
							if ((tempElements.Item(i).Attributes.Item(1).InnerText == "Storage - LSI SAS Controller")) {
								Error_Code = "1";
							}
						}
					}
				}
				if ((Error_Code == "1")) {
					Xml_Language = new XmlDocument();
					Xml_Language.XmlResolver = null;
					Xml_Language.Load((("" + File_Language) 
								+ ""));
					Xml_Language_List = Xml_Language.GetElementsByTagName("Remover");
					for (int i = 0; (i < Xml_Language_List.Count); i = (i + 1)) {
						if ((Xml_Language_List.Item(i).Attributes.Item(0).Name == "Error02")) {
							System.Windows.Forms.MessageBox.Show((((("" + Xml_Language_List.Item(i).Attributes.Item(0).InnerText) 
											+ "\n\n") 
											+ Xml_Language_List.Item(i).Attributes.Item(1).InnerText) 
											+ ""), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
						}
					}
				}
				Error_Code = "";
			}
		}
		
		/// <summary>
		/// For the activation GUI preset, only the Action Center control panel files row is
		/// checked, on its selected state. Protect_Process does not read this checkbox.
		/// </summary>
		private void Remover_Panel_Presets_ProtectWindowsActivationGUI_Check_CheckedChanged(object sender, System.EventArgs e) {
			XmlDocument tempXml = null;
			XmlDocument Xml_Language = null;
			XmlNodeList tempElements;
			XmlNodeList Xml_Language_List;
			tempElements = null;
			Xml_Language = null;
			Xml_Language_List = null;
			Error_Code = "0";
			tempXml = new XmlDocument();
			tempXml.XmlResolver = null;
			tempXml.Load((Folder_Apps + @"\Temp.xml"));
			tempElements = tempXml.GetElementsByTagName("Element");
			if ((Remover_Panel_Presets_ProtectStart.Checked 
						&& Remover_Panel_Presets_ProtectWindowsActivationGUI_Check.Checked)) {
				for (int i = 0; (i < tempElements.Count); i = (i + 1)) {
					if ((tempElements.Item(i).Attributes.Item(0).InnerText == "Remove - Control Panels")) {
						if (((tempElements.Item(i).Attributes.Item(2).InnerText == "true") 
									|| (tempElements.Item(i).Attributes.Item(2).InnerText == "OK"))) {
							if ((tempElements.Item(i).Attributes.Item(1).InnerText == "Control Panel - Action Center (Files)")) {
								Error_Code = "1";
							}
						}
					}
				}
				if ((Error_Code == "1")) {
					Xml_Language = new XmlDocument();
					Xml_Language.XmlResolver = null;
					Xml_Language.Load((("" + File_Language) 
								+ ""));
					Xml_Language_List = Xml_Language.GetElementsByTagName("Remover");
					for (int i = 0; (i < Xml_Language_List.Count); i = (i + 1)) {
						if ((Xml_Language_List.Item(i).Attributes.Item(0).Name == "Error02")) {
							System.Windows.Forms.MessageBox.Show((((("" + Xml_Language_List.Item(i).Attributes.Item(0).InnerText) 
											+ "\n\n") 
											+ Xml_Language_List.Item(i).Attributes.Item(1).InnerText) 
											+ ""), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
						}
					}
				}
				Error_Code = "";
			}
		}
		
		/// <summary>
		/// The Windows Search feature row must carry both the action "remove" and the name in one
		/// test. The Natural Languages accessory and both Indexing Options rows need only a
		/// selected state. The indexing service also needs the value "5" in its fourth attribute.
		/// </summary>
		private void Remover_Panel_Presets_ProtectWindowsSearch_Check_CheckedChanged(object sender, System.EventArgs e) {
			XmlDocument tempXml = null;
			XmlDocument Xml_Language = null;
			XmlNodeList tempElements;
			XmlNodeList Xml_Language_List;
			tempElements = null;
			Xml_Language = null;
			Xml_Language_List = null;
			Error_Code = "0";
			tempXml = new XmlDocument();
			tempXml.XmlResolver = null;
			tempXml.Load((Folder_Apps + @"\Temp.xml"));
			tempElements = tempXml.GetElementsByTagName("Element");
			if ((Remover_Panel_Presets_ProtectStart.Checked 
						&& Remover_Panel_Presets_ProtectWindowsSearch_Check.Checked)) {
				for (int i = 0; (i < tempElements.Count); i = (i + 1)) {
					if ((tempElements.Item(i).Attributes.Item(0).InnerText == "Features")) {
						if (((tempElements.Item(i).Attributes.Item(2).InnerText == "true") 
									|| (tempElements.Item(i).Attributes.Item(2).InnerText == "OK"))) {
							if (((tempElements.Item(i).Attributes.Item(3).InnerText == "remove") 
										&& (tempElements.Item(i).Attributes.Item(1).InnerText == "Windows Search"))) {
								Error_Code = "1";
							}
						}
					}
					if ((tempElements.Item(i).Attributes.Item(0).InnerText == "Remove - Accessories")) {
						if (((tempElements.Item(i).Attributes.Item(2).InnerText == "true") 
									|| (tempElements.Item(i).Attributes.Item(2).InnerText == "OK"))) {
							if ((tempElements.Item(i).Attributes.Item(1).InnerText == "Natural Languages")) {
								Error_Code = "1";
							}
						}
					}
					if ((tempElements.Item(i).Attributes.Item(0).InnerText == "Remove - Control Panels")) {
						if (((tempElements.Item(i).Attributes.Item(2).InnerText == "true") 
									|| (tempElements.Item(i).Attributes.Item(2).InnerText == "OK"))) {
							if ((tempElements.Item(i).Attributes.Item(1).InnerText == "Control Panel - Indexing Options")) {
								Error_Code = "1";
							}
							if ((tempElements.Item(i).Attributes.Item(1).InnerText == "Control Panel - Indexing Options (Files)")) {
								Error_Code = "1";
							}
						}
					}
					if ((tempElements.Item(i).Attributes.Item(0).InnerText == "Services")) {
						if (((tempElements.Item(i).Attributes.Item(2).InnerText == "true") 
									|| (tempElements.Item(i).Attributes.Item(2).InnerText == "OK"))) {
							if (((tempElements.Item(i).Attributes.Item(3).InnerText == "5") 
										&& (tempElements.Item(i).Attributes.Item(1).InnerText == "Windows Indexing Service"))) {
								Error_Code = "1";
							}
						}
					}
				}
				// Every preset shows the same Error02 text, so the message does not say which row
				// caused the conflict.
				if ((Error_Code == "1")) {
					Xml_Language = new XmlDocument();
					Xml_Language.XmlResolver = null;
					Xml_Language.Load((("" + File_Language) 
								+ ""));
					Xml_Language_List = Xml_Language.GetElementsByTagName("Remover");
					for (int i = 0; (i < Xml_Language_List.Count); i = (i + 1)) {
						if ((Xml_Language_List.Item(i).Attributes.Item(0).Name == "Error02")) {
							System.Windows.Forms.MessageBox.Show((((("" + Xml_Language_List.Item(i).Attributes.Item(0).InnerText) 
											+ "\n\n") 
											+ Xml_Language_List.Item(i).Attributes.Item(1).InnerText) 
											+ ""), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
						}
					}
				}
				// Error_Code is cleared only inside the guard. When the scan is skipped, it keeps
				// the "0" set at the start of this handler.
				Error_Code = "";
			}
		}
	}
}
