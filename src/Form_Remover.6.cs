/*
 * Loads settings into the remover form from two XML files in Folder_Apps: TimeZones.xml, whose
 * Zone elements give the time zone choices, and Temp.xml, whose Element records are read by
 * attribute position (0 category, 1 item name, 2 a flag such as true, OK, false or DEFAULT, 3 a
 * value, 4 to 6 extras). It builds the time zone list and twelve tree roots, then one pass over
 * Temp.xml refills the keyboard and language lists. A second pass sends each Element, in document
 * order, to a checkbox, text box, combo box or tree node chosen by its category, so a later
 * Element can override what an earlier one set.
 */
using System;
using System.Drawing;
using System.DirectoryServices;
using System.IO;
using System.IO.Compression;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace BelraTro {
	public partial class Form_Remover : System.Windows.Forms.Form
	{

		#region automated
	/// <summary>
	/// Nothing is returned; the result is the state of the form's controls when the method ends.
	/// Without Temp.xml, only the time zone list and the empty tree roots are set up, and every
	/// other control keeps its current value. Attributes are fetched by index, and
	/// XmlAttributeCollection.Item returns null for an index past the end. So an Element with fewer
	/// attributes than a branch reads makes the InnerText access throw. That stops the method at
	/// that Element, with every earlier Element already applied.
	/// </summary>
	private void Remover_Populated() {
		// The time zone document and node list are declared at method scope because the Time Zone
		// branch of the second pass reloads TimeZones.xml into these same two variables, replacing
		// the ones used to build the list at the top.
		XmlDocument xmlTimeZone = null;
		XmlNodeList nodesTimeZone = null;
		XmlDocument xmlTemp = null;
		XmlNodeList nodesTemp = null;
		// r1 and r2 are used only by the OOBE Configuration and Registry Integrator items in the
		// System branch. Each is opened on a path taken from Temp.xml and closed right after its
		// single ReadToEnd.
		StreamReader r1 = null;
		StreamReader r2 = null;
		
		// WinReducer_TimeZones runs before the existence test, so its effects come first. The time
		// zone controls are then filled or disabled depending on whether TimeZones.xml exists once
		// that call has returned.
		WinReducer_TimeZones();
		if (File.Exists(Folder_Apps + "\\TimeZones.xml") == true) {
			// The empty item goes in first to give a no-choice entry. Once Sorted is set, it still
			// ends up at index 0, because an empty string sorts ahead of the zone names.
			Remover_Panel_Unattended_TimeZone_Check.Items.Add("");
			xmlTimeZone = new XmlDocument();
			xmlTimeZone.Load(Folder_Apps + "\\TimeZones.xml");
			// Zone attributes are positional too: attribute 0 is the identifier that Temp.xml
			// stores, and attribute 1 is the text shown in the list. Only attribute 1 enters the
			// list, so the Time Zone branch further down must reopen this file to turn a stored
			// identifier back into display text.
			nodesTimeZone = xmlTimeZone.GetElementsByTagName("Zone");
			for (int i = 0; i < nodesTimeZone.Count; i++) {
				Remover_Panel_Unattended_TimeZone_Check.Items.Add(nodesTimeZone.Item(i).Attributes.Item(1).InnerText + "");
			}
			// Sorted is switched on after filling, so the items are ordered once. From then on
			// their positions follow alphabetical order rather than the order of Zone elements in
			// the file, so a zone has to be found by its text, never by its index, which is how
			// the Time Zone branch selects it.
			Remover_Panel_Unattended_TimeZone_Check.Sorted = true;
		} else {
			// With no TimeZones.xml there is nothing to choose from, so the zone list and the
			// daylight option are both switched off, each as a pair of controls. The Time Zone
			// branch below tests for the file as well and does nothing in that case, so these
			// controls stay empty and disabled.
			Remover_Panel_Unattended_TimeZone.Enabled = false;
			Remover_Panel_Unattended_TimeZone_Check.Enabled = false;
			Remover_Panel_Unattended_TimeZoneDisabelAutoDaylight.Enabled = false;
			Remover_Panel_Unattended_TimeZoneDisabelAutoDaylight_Check.Enabled = false;
		}
		
		// Later code addresses these roots by position, Nodes[0] for Accessories through Nodes[11]
		// for Optimizations. The order of these twelve Add calls must therefore stay in step with
		// those indexes. The root text itself is never compared with Temp.xml; only the string
		// literals in the tree branches decide where a name goes.
		Remover.Nodes.Add("Remove - Accessories");
		Remover.Nodes.Add("Remove - Control Panels");
		Remover.Nodes.Add("Remove - Drivers");
		Remover.Nodes.Add("Remove - Fonts");
		Remover.Nodes.Add("Remove - Keyboards");
		Remover.Nodes.Add("Remove - Languages");
		Remover.Nodes.Add("Remove - Modern UI Apps");
		Remover.Nodes.Add("Remove - Multimedia");
		Remover.Nodes.Add("Remove - Network");
		Remover.Nodes.Add("Remove - Themes");
		Remover.Nodes.Add("Tweaks");
		Remover.Nodes.Add("Optimizations");
		// z is a running count of every name inserted into the tree during the second pass, across
		// all twelve categories, and it is never reset per category. Each Insert uses the current
		// count as its position. Example: after two Accessories items and one Control Panels item
		// z is 3, and the next listed item of any category is inserted at position 3 of its own
		// root.
		int z = 0;
		// Every step below depends on Temp.xml. Without it the method ends here with twelve empty
		// roots, keyboard and language lists as they were, and all Appearance, Features, Services,
		// System, Unattended and Presets controls untouched.
		if (File.Exists(Folder_Apps + "\\Temp.xml") == true) {
			xmlTemp = new XmlDocument();
			xmlTemp.Load(Folder_Apps + "\\Temp.xml");
				// Both lists are cleared and given a leading empty item before filling. Calling
				// the method again therefore rebuilds them instead of appending duplicates, and
				// index 0 is always the empty choice, ahead of the names added in document order.
				Remover_Panel_Unattended_Keyboard_Check.Items.Clear();
				Remover_Panel_Unattended_Keyboard_Check.Items.Add("");
				Remover_Panel_Unattended_Language_Check.Items.Clear();
				Remover_Panel_Unattended_Language_Check.Items.Add("");
				// First pass: only keyboard and language Elements matter here, and every other
				// category is ignored. Both "false" and "DEFAULT" flags qualify. A DEFAULT item
				// therefore shows up in these unattended lists, although the tree step of the
				// second pass lists only items flagged exactly "false".
				nodesTemp = xmlTemp.GetElementsByTagName("Element");
				for (int j = 0; j < nodesTemp.Count; j++) {
					if (nodesTemp.Item(j).Attributes.Item(0).InnerText == "Remove - Keyboards") {
						// | is the non-short-circuit OR, so both comparisons always run; for two
						// string equality tests the outcome is the same as with ||. Example: a
						// flag of "DEFAULT" fails the first test and passes the second, so the
						// keyboard name from attribute 1 is added; a flag of "true" fails both and
						// is skipped.
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "false" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "DEFAULT") {
							Remover_Panel_Unattended_Keyboard_Check.Items.Add(nodesTemp.Item(j).Attributes.Item(1).InnerText + "");
						}
					}
					// Languages use the same rule and fill the language list. An Element is tested
					// against both categories but can match at most one, since attribute 0 holds a
					// single text.
					if (nodesTemp.Item(j).Attributes.Item(0).InnerText == "Remove - Languages") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "false" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "DEFAULT") {
							Remover_Panel_Unattended_Language_Check.Items.Add(nodesTemp.Item(j).Attributes.Item(1).InnerText + "");
						}
					}
				}
			// The list is fetched again from the same loaded document for the second pass. It
			// holds the same Element nodes in the same document order as in the first pass, so the
			// keyboard and language lists are already complete when the Unattended branch sets
			// their text.
			nodesTemp = xmlTemp.GetElementsByTagName("Element");
			// Second pass: each Element is tested in turn against every category literal:
			// Appearance, Features, the twelve tree categories, Services, System, Unattended and
			// Presets. Only the branch whose literal equals attribute 0 acts, and inside it only
			// the item whose literal equals attribute 1. An Element that matches nothing is
			// skipped without error.
			for (int j = 0; j < nodesTemp.Count; j++) {
				// Appearance items come in three kinds: checkboxes that a true or OK flag
				// unchecks, texts and file paths copied from attribute 3 when the flag is true or
				// OK, and combo values taken from attribute 3 whatever the flag says. Each kind is
				// marked below.
				if (nodesTemp.Item(j).Attributes.Item(0).InnerText == "Appearance") {
					// A flag of "true" or "OK" sets Checked to false, and any other flag leaves
					// the box as it was. This branch can only clear the desktop context menu box,
					// never set it.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Activate Desktop Context Menu") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							Remover_Panel_Appearance_ActivateDesktopContextMenu_Check.Checked = false;
						}
					}
					// The Safe Mode text is copied without any check, an empty value included,
					// which empties the box. Example: flag "OK" with value "" leaves the Safe Mode
					// box blank, while flag "false" with any value keeps whatever text it already
					// had.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Safe Mode") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							Remover_Panel_Appearance_SafeMode_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
						}
					}
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Hibernate") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							Remover_Panel_Appearance_Hibernate_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
						}
					}
					// Logout, Restart, Shutdown and the hybrid shutdown follow the Safe Mode rule:
					// attribute 3 is copied unchecked into the matching box when the flag is true
					// or OK, and an empty value empties that box.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Logout") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							Remover_Panel_Appearance_Logout_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
						}
					}
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Restart") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							Remover_Panel_Appearance_Restart_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
						}
					}
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Shutdown") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							Remover_Panel_Appearance_Shutdown_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
						}
					}
					// The bracketed word is part of the key, and the match is exact. An Element
					// named "Shutdown" fills only the plain shutdown box above, and one named
					// "Shutdown (Hybrid)" fills only HybridShutdown_Text.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Shutdown (Hybrid)") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							Remover_Panel_Appearance_HybridShutdown_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
						}
					}
					// Same inverted rule as the desktop context menu: a true or OK flag clears
					// Activate Theme Support, and nothing in this method checks that box.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Activate Theme Support") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							Remover_Panel_Appearance_ActivateThemeSupport_Check.Checked = false;
						}
					}
					// The theme pack path is used only if the file exists at load time. It is
					// written to the text box, copied from there into BGW, and only then is
					// bGW_ThemePack started. So BGW already holds the path when the background
					// work begins, and a missing file starts no work at all.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "WinReducer Theme Pack") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							if (File.Exists(nodesTemp.Item(j).Attributes.Item(3).InnerText + "")) {
							Remover_Panel_Appearance_WinReducerThemePack_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							BGW = Remover_Panel_Appearance_WinReducerThemePack_Text.Text + "";
							// RunWorkerAsync throws InvalidOperationException when the worker is
							// already busy, so bGW_ThemePack must be idle each time a theme pack
							// Element with an existing file reaches this line.
							bGW_ThemePack.RunWorkerAsync();
							}
						}
					}
					// The background, cursor, file replacer and theme items copy attribute 3 only
					// if File.Exists confirms the file at load time; a missing file leaves the box
					// unchanged rather than empty. Example: a value naming a deleted image keeps
					// whatever the setup screen box showed before this call.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Background - Setup Screen") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							if (File.Exists(nodesTemp.Item(j).Attributes.Item(3).InnerText + "")) {
								Remover_Panel_Appearance_BackgroundBoot_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							}
						}
					}
					// Matching is exact, so "Background - Setup Screen Window" never triggers the
					// "Background - Setup Screen" branch above, even though that name is a prefix
					// of this one, and each fills only its own box.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Background - Setup Screen Window") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							if (File.Exists(nodesTemp.Item(j).Attributes.Item(3).InnerText + "")) {
								Remover_Panel_Appearance_BackgroundBootWindow_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							}
						}
					}
					// The lockscreen image follows the same existence-checked copy: a true or OK
					// flag plus an existing file puts the path into BackgroundLockscreen_Text.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Background - Lockscreen") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							if (File.Exists(nodesTemp.Item(j).Attributes.Item(3).InnerText + "")) {
								Remover_Panel_Appearance_BackgroundLockscreen_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							}
						}
					}
					// The bracketed "(System CPL)" is part of the key. Temp.xml must carry the
					// name character for character, case included, or the Element matches no
					// branch and the logo box keeps its text.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Background - Logo (System CPL)") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							if (File.Exists(nodesTemp.Item(j).Attributes.Item(3).InnerText + "")) {
								Remover_Panel_Appearance_BackgroundLogo_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							}
						}
					}
					// The picture password background uses the same rule; with flag "false" the
					// file is not even tested and the box stays as it was.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Background - Picture Password") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							if (File.Exists(nodesTemp.Item(j).Attributes.Item(3).InnerText + "")) {
								Remover_Panel_Appearance_BackgroundPicturePassword_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							}
						}
					}
					// File.Exists returns false for an empty string, so an empty wallpaper value
					// never reaches the box and any earlier path stays in it.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Background - Desktop Wallpaper") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							if (File.Exists(nodesTemp.Item(j).Attributes.Item(3).InnerText + "")) {
								Remover_Panel_Appearance_BackgroundWallpaper_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							}
						}
					}
					// The cursor items from Arrow to Working each map one Element name to one
					// Mouse text box, for example "Cursor - Busy" to MouseBusy_Text, and each uses
					// the same existence check before copying.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Cursor - Arrow") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							if (File.Exists(nodesTemp.Item(j).Attributes.Item(3).InnerText + "")) {
								Remover_Panel_Appearance_MouseArrow_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							}
						}
					}
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Cursor - Busy") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							if (File.Exists(nodesTemp.Item(j).Attributes.Item(3).InnerText + "")) {
								Remover_Panel_Appearance_MouseBusy_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							}
						}
					}
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Cursor - Cross") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							if (File.Exists(nodesTemp.Item(j).Attributes.Item(3).InnerText + "")) {
								Remover_Panel_Appearance_MouseCross_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							}
						}
					}
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Cursor - Help") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							if (File.Exists(nodesTemp.Item(j).Attributes.Item(3).InnerText + "")) {
								Remover_Panel_Appearance_MouseHelp_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							}
						}
					}
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Cursor - Link") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							if (File.Exists(nodesTemp.Item(j).Attributes.Item(3).InnerText + "")) {
								Remover_Panel_Appearance_MouseLink_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							}
						}
					}
					// "Cursor - Move" fills MouseMove_Text; like every cursor item, only a true or
					// OK flag together with an existing file changes the box.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Cursor - Move") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							if (File.Exists(nodesTemp.Item(j).Attributes.Item(3).InnerText + "")) {
								Remover_Panel_Appearance_MouseMove_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							}
						}
					}
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Cursor - Pen") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							if (File.Exists(nodesTemp.Item(j).Attributes.Item(3).InnerText + "")) {
								Remover_Panel_Appearance_MousePen_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							}
						}
					}
					// Diagonal 1 and Diagonal 2 are separate keys that feed separate boxes, and
					// only the trailing digit tells them apart, so an Element named without the
					// digit matches neither.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Cursor - Resize Diagonal 1") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							if (File.Exists(nodesTemp.Item(j).Attributes.Item(3).InnerText + "")) {
								Remover_Panel_Appearance_MouseResizeDiagonal1_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							}
						}
					}
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Cursor - Resize Diagonal 2") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							if (File.Exists(nodesTemp.Item(j).Attributes.Item(3).InnerText + "")) {
								Remover_Panel_Appearance_MouseResizeDiagonal2_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							}
						}
					}
					// The horizontal and vertical resize cursors also have separate keys and
					// boxes, MouseResizeHorizontal_Text and MouseResizeVertical_Text.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Cursor - Resize Horizontal") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							if (File.Exists(nodesTemp.Item(j).Attributes.Item(3).InnerText + "")) {
								Remover_Panel_Appearance_MouseResizeHorizontal_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							}
						}
					}
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Cursor - Resize Vertical") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							if (File.Exists(nodesTemp.Item(j).Attributes.Item(3).InnerText + "")) {
								Remover_Panel_Appearance_MouseResizeVertical_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							}
						}
					}
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Cursor - Text") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							if (File.Exists(nodesTemp.Item(j).Attributes.Item(3).InnerText + "")) {
								Remover_Panel_Appearance_MouseText_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							}
						}
					}
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Cursor - Unavailable") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							if (File.Exists(nodesTemp.Item(j).Attributes.Item(3).InnerText + "")) {
								Remover_Panel_Appearance_MouseUnavailable_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							}
						}
					}
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Cursor - Up") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							if (File.Exists(nodesTemp.Item(j).Attributes.Item(3).InnerText + "")) {
								Remover_Panel_Appearance_MouseUp_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							}
						}
					}
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Cursor - Working") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							if (File.Exists(nodesTemp.Item(j).Attributes.Item(3).InnerText + "")) {
								Remover_Panel_Appearance_MouseWorking_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							}
						}
					}
					// The file replacer items also require the file to exist. The key is the
					// system file name itself, written here as Imageres.dll, and the comparison is
					// ordinal and case-sensitive.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Imageres.dll") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							if (File.Exists(nodesTemp.Item(j).Attributes.Item(3).InnerText + "")) {
								Remover_Panel_Appearance_FileReplacer_Imageres_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							}
						}
					}
					// Shell32.dll is matched the same way, so a lower-case "shell32.dll" in
					// Temp.xml would match no branch and leave the replacer box unchanged.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Shell32.dll") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							if (File.Exists(nodesTemp.Item(j).Attributes.Item(3).InnerText + "")) {
								Remover_Panel_Appearance_FileReplacer_Shell32_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							}
						}
					}
					// The flag is not read here. An empty value selects index 0, and any other
					// value is written to the combo's Text, even when the flag is "false".
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Modern UI Background") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Appearance_ModernUIBackground_Check.SelectedIndex = 0;
						} else {
							Remover_Panel_Appearance_ModernUIBackground_Check.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
						}
					}
					// The accent color uses the same empty-or-text rule and fills
					// ModernUIColorHighlight_Check, whose name says Highlight where the key says
					// Accent.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Modern UI Color (Accent)") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Appearance_ModernUIColorHighlight_Check.SelectedIndex = 0;
						} else {
							Remover_Panel_Appearance_ModernUIColorHighlight_Check.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
						}
					}
					// The background color fills ModernUIColor_Check, without the word Background
					// in the control name. When changing these, match on the key text in the
					// quotes, not on the control names.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Modern UI Color (Background)") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Appearance_ModernUIColor_Check.SelectedIndex = 0;
						} else {
							Remover_Panel_Appearance_ModernUIColor_Check.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
						}
					}
					// The login color fills ModernUIColorLogin_Check under the same rule: an empty
					// value selects index 0, any other value goes to Text, whatever the flag.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Modern UI Color (Login)") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Appearance_ModernUIColorLogin_Check.SelectedIndex = 0;
						} else {
							Remover_Panel_Appearance_ModernUIColorLogin_Check.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
						}
					}
					// The Windows Theme path follows the existence-checked copy used for
					// backgrounds and cursors.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Windows Theme") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							if (File.Exists(nodesTemp.Item(j).Attributes.Item(3).InnerText + "")) {
								Remover_Panel_Appearance_WindowsTheme_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							}
						}
					}
					// Third inverted checkbox: a true or OK flag clears Activate Various
					// Customizations.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Activate Various Customizations") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							Remover_Panel_Appearance_ActivateVariousCustomizations_Check.Checked = false;
						}
					}
					// The value is a list index stored as text, and the flag is not consulted. ""
					// and "0" select index 0, "1" to "3" select that index, and any other text,
					// such as "4", leaves the selection as it was. The combo needs at least four
					// items for "3" to be valid.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Control Panel View") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "" | nodesTemp.Item(j).Attributes.Item(3).InnerText == "0") {
							Remover_Panel_Appearance_ControlPanelView_Check.SelectedIndex = 0;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Appearance_ControlPanelView_Check.SelectedIndex = 1;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Appearance_ControlPanelView_Check.SelectedIndex = 2;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Appearance_ControlPanelView_Check.SelectedIndex = 3;
						}
					}
					// Mouse Sensitivity is stored as free text that is written back to the combo's
					// Text instead of being mapped to an index. Only an empty value resets it to
					// index 0.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Mouse - Sensitivity") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Appearance_MouseSensitivity_Check.SelectedIndex = 0;
						} else {
							Remover_Panel_Appearance_MouseSensitivity_Check.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
						}
					}
					// Same index mapping as Control Panel View. Example: value "2" selects index
					// 2, while "02" matches none of the tests and changes nothing.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Open Files Click") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "" | nodesTemp.Item(j).Attributes.Item(3).InnerText == "0") {
							Remover_Panel_Appearance_OpenFilesClick_Check.SelectedIndex = 0;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Appearance_OpenFilesClick_Check.SelectedIndex = 1;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Appearance_OpenFilesClick_Check.SelectedIndex = 2;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Appearance_OpenFilesClick_Check.SelectedIndex = 3;
						}
					}
					// Five positions here: "" or "0" go to index 0, and "1" to "4" go to that
					// index, so this combo must hold at least five items.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Taskbar Position") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "" | nodesTemp.Item(j).Attributes.Item(3).InnerText == "0") {
							Remover_Panel_Appearance_TaskbarPosition_Check.SelectedIndex = 0;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Appearance_TaskbarPosition_Check.SelectedIndex = 1;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Appearance_TaskbarPosition_Check.SelectedIndex = 2;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Appearance_TaskbarPosition_Check.SelectedIndex = 3;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Appearance_TaskbarPosition_Check.SelectedIndex = 4;
						}
					}
					// Taskbar Size follows the Mouse Sensitivity rule: an empty value selects
					// index 0, and anything else is written to Text.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Taskbar Size") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Appearance_TaskbarSize_Check.SelectedIndex = 0;
						} else {
							Remover_Panel_Appearance_TaskbarSize_Check.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
						}
				}
			}
				// Feature items read only attribute 3 and ignore the flag. "enable" replaces item
				// 1 with "-", "disable" replaces item 2, "remove" disables the feature's controls
				// at index 0, and "" selects index 0. Any other value changes nothing.
				if (nodesTemp.Item(j).Attributes.Item(0).InnerText == "Features") {
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Direct Play") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "enable") {
							// RemoveAt followed by Insert at the same index swaps the item for a
							// "-" placeholder. Every other item keeps its index and the count
							// stays the same. Index 1 must exist, so the list needs at least two
							// items.
							Remover_Panel_Features_DirectPlay_Choices.Items.RemoveAt(1);
							Remover_Panel_Features_DirectPlay_Choices.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "disable") {
							// The "disable" swap works the same way at index 2, so the list needs
							// at least three items. Repeating it for the same index just puts "-"
							// back where "-" already was.
							Remover_Panel_Features_DirectPlay_Choices.Items.RemoveAt(2);
							Remover_Panel_Features_DirectPlay_Choices.Items.Insert(2, "-");
						}
						// "remove" disables both controls and forces index 0. Only the Windows
						// Defender branch ever sets Enabled back to true, and only for its own
						// controls, so a removed feature stays locked after this method.
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "remove") {
							Remover_Panel_Features_DirectPlay.Enabled = false;
							Remover_Panel_Features_DirectPlay_Choices.Enabled = false;
							Remover_Panel_Features_DirectPlay_Choices.SelectedIndex = 0;
						}
						// An empty value only resets the selection and leaves the item list whole,
						// including any "-" placeholders left by an earlier Element with the same
						// name.
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Features_DirectPlay_Choices.SelectedIndex = 0;
						}
				}
					// Hyper-V follows the Direct Play rules. Example: value "disable" replaces
					// item 2 of HyperV_Choices with "-" and leaves items 0 and 1 and the current
					// selection untouched.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Hyper-V") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "enable") {
							Remover_Panel_Features_HyperV_Choices.Items.RemoveAt(1);
							Remover_Panel_Features_HyperV_Choices.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "disable") {
							Remover_Panel_Features_HyperV_Choices.Items.RemoveAt(2);
							Remover_Panel_Features_HyperV_Choices.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "remove") {
							Remover_Panel_Features_HyperV.Enabled = false;
							Remover_Panel_Features_HyperV_Choices.Enabled = false;
							Remover_Panel_Features_HyperV_Choices.SelectedIndex = 0;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Features_HyperV_Choices.SelectedIndex = 0;
						}
					}
					// The key includes the version "11", so an Element named without it matches no
					// branch and is skipped.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Internet Explorer 11") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "enable") {
							Remover_Panel_Features_InternetExplorer_Choices.Items.RemoveAt(1);
							Remover_Panel_Features_InternetExplorer_Choices.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "disable") {
							Remover_Panel_Features_InternetExplorer_Choices.Items.RemoveAt(2);
							Remover_Panel_Features_InternetExplorer_Choices.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "remove") {
							Remover_Panel_Features_InternetExplorer.Enabled = false;
							Remover_Panel_Features_InternetExplorer_Choices.Enabled = false;
							Remover_Panel_Features_InternetExplorer_Choices.SelectedIndex = 0;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Features_InternetExplorer_Choices.SelectedIndex = 0;
						}
					}
					// This feature key is spelled "Net Framework 3.5". The System branch further
					// down handles integration under a different key, so neither branch picks up
					// the other's Elements.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Net Framework 3.5") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "enable") {
							Remover_Panel_Features_Framework35_Choices.Items.RemoveAt(1);
							Remover_Panel_Features_Framework35_Choices.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "disable") {
							Remover_Panel_Features_Framework35_Choices.Items.RemoveAt(2);
							Remover_Panel_Features_Framework35_Choices.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "remove") {
							Remover_Panel_Features_Framework35.Enabled = false;
							Remover_Panel_Features_Framework35_Choices.Enabled = false;
							Remover_Panel_Features_Framework35_Choices.SelectedIndex = 0;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Features_Framework35_Choices.SelectedIndex = 0;
						}
					}
					// Example: value "remove" disables Framework45AdvServices and its choices and
					// selects index 0, whatever items an earlier Element with this name swapped.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Net Framework 4.5 Network Advanced Services") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "enable") {
							Remover_Panel_Features_Framework45AdvServices_Choices.Items.RemoveAt(1);
							Remover_Panel_Features_Framework45AdvServices_Choices.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "disable") {
							Remover_Panel_Features_Framework45AdvServices_Choices.Items.RemoveAt(2);
							Remover_Panel_Features_Framework45AdvServices_Choices.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "remove") {
							Remover_Panel_Features_Framework45AdvServices.Enabled = false;
							Remover_Panel_Features_Framework45AdvServices_Choices.Enabled = false;
							Remover_Panel_Features_Framework45AdvServices_Choices.SelectedIndex = 0;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Features_Framework45AdvServices_Choices.SelectedIndex = 0;
						}
					}
					// LPR Port Monitor and the LPD Print Service below are separate keys with
					// separate controls; the shared "Printing - " prefix plays no part in the
					// matching.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Printing - LPR Port Monitor") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "enable") {
							Remover_Panel_Features_Printing_LPR_Choices.Items.RemoveAt(1);
							Remover_Panel_Features_Printing_LPR_Choices.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "disable") {
							Remover_Panel_Features_Printing_LPR_Choices.Items.RemoveAt(2);
							Remover_Panel_Features_Printing_LPR_Choices.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "remove") {
							Remover_Panel_Features_Printing_LPR.Enabled = false;
							Remover_Panel_Features_Printing_LPR_Choices.Enabled = false;
							Remover_Panel_Features_Printing_LPR_Choices.SelectedIndex = 0;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Features_Printing_LPR_Choices.SelectedIndex = 0;
						}
					}
					// Example: value "enable" swaps only item 1 of Printing_LPD_Choices; the LPR
					// list above is untouched even though both names start alike.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Printing - LPD Print Service") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "enable") {
							Remover_Panel_Features_Printing_LPD_Choices.Items.RemoveAt(1);
							Remover_Panel_Features_Printing_LPD_Choices.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "disable") {
							Remover_Panel_Features_Printing_LPD_Choices.Items.RemoveAt(2);
							Remover_Panel_Features_Printing_LPD_Choices.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "remove") {
							Remover_Panel_Features_Printing_LPD.Enabled = false;
							Remover_Panel_Features_Printing_LPD_Choices.Enabled = false;
							Remover_Panel_Features_Printing_LPD_Choices.SelectedIndex = 0;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Features_Printing_LPD_Choices.SelectedIndex = 0;
						}
					}
					// Internet Printing uses its own pair of controls. Example: value "" selects
					// index 0 of PrintingInternet_Choices and changes nothing else.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Printing - Internet Printing") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "enable") {
							Remover_Panel_Features_PrintingInternet_Choices.Items.RemoveAt(1);
							Remover_Panel_Features_PrintingInternet_Choices.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "disable") {
							Remover_Panel_Features_PrintingInternet_Choices.Items.RemoveAt(2);
							Remover_Panel_Features_PrintingInternet_Choices.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "remove") {
							Remover_Panel_Features_PrintingInternet.Enabled = false;
							Remover_Panel_Features_PrintingInternet_Choices.Enabled = false;
							Remover_Panel_Features_PrintingInternet_Choices.SelectedIndex = 0;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Features_PrintingInternet_Choices.SelectedIndex = 0;
						}
					}
					// This Fax and Scan feature key is distinct from the "Fax Service" key in the
					// Services branch, which drives a different control with different values.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Printing - Fax and Scan Services") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "enable") {
							Remover_Panel_Features_PrintingFax_Choices.Items.RemoveAt(1);
							Remover_Panel_Features_PrintingFax_Choices.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "disable") {
							Remover_Panel_Features_PrintingFax_Choices.Items.RemoveAt(2);
							Remover_Panel_Features_PrintingFax_Choices.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "remove") {
							Remover_Panel_Features_PrintingFax.Enabled = false;
							Remover_Panel_Features_PrintingFax_Choices.Enabled = false;
							Remover_Panel_Features_PrintingFax_Choices.SelectedIndex = 0;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Features_PrintingFax_Choices.SelectedIndex = 0;
						}
					}
					// Remote Access Connection here is a feature; "Remote Access Manager Services"
					// in the Services branch is a separate key with its own control.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Remote Access Connection") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "enable") {
							Remover_Panel_Features_RemoteAccessConnection_Choices.Items.RemoveAt(1);
							Remover_Panel_Features_RemoteAccessConnection_Choices.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "disable") {
							Remover_Panel_Features_RemoteAccessConnection_Choices.Items.RemoveAt(2);
							Remover_Panel_Features_RemoteAccessConnection_Choices.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "remove") {
							Remover_Panel_Features_RemoteAccessConnection.Enabled = false;
							Remover_Panel_Features_RemoteAccessConnection_Choices.Enabled = false;
							Remover_Panel_Features_RemoteAccessConnection_Choices.SelectedIndex = 0;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Features_RemoteAccessConnection_Choices.SelectedIndex = 0;
						}
					}
					// Example: value "" selects index 0 of RemoteDifferentialAPI_Choices and
					// nothing else; its Enabled state and item texts are untouched.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Remote Differential Compression API") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "enable") {
							Remover_Panel_Features_RemoteDifferentialAPI_Choices.Items.RemoveAt(1);
							Remover_Panel_Features_RemoteDifferentialAPI_Choices.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "disable") {
							Remover_Panel_Features_RemoteDifferentialAPI_Choices.Items.RemoveAt(2);
							Remover_Panel_Features_RemoteDifferentialAPI_Choices.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "remove") {
							Remover_Panel_Features_RemoteDifferentialAPI.Enabled = false;
							Remover_Panel_Features_RemoteDifferentialAPI_Choices.Enabled = false;
							Remover_Panel_Features_RemoteDifferentialAPI_Choices.SelectedIndex = 0;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Features_RemoteDifferentialAPI_Choices.SelectedIndex = 0;
						}
					}
					// Simple TCP uses the same four-way rule. A value in another case, such as
					// "Enable", matches none of the tests because the comparison is ordinal and
					// case-sensitive.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Simple TCP") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "enable") {
							Remover_Panel_Features_SimpleTCP_Choices.Items.RemoveAt(1);
							Remover_Panel_Features_SimpleTCP_Choices.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "disable") {
							Remover_Panel_Features_SimpleTCP_Choices.Items.RemoveAt(2);
							Remover_Panel_Features_SimpleTCP_Choices.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "remove") {
							Remover_Panel_Features_SimpleTCP.Enabled = false;
							Remover_Panel_Features_SimpleTCP_Choices.Enabled = false;
							Remover_Panel_Features_SimpleTCP_Choices.SelectedIndex = 0;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Features_SimpleTCP_Choices.SelectedIndex = 0;
						}
					}
					// The SNMP feature is keyed by its full bracketed name; the Services branch
					// has its own "SNMP Trap Service" key.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Simple Network Management Protocol (SNMP)") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "enable") {
							Remover_Panel_Features_SNMP_Choices.Items.RemoveAt(1);
							Remover_Panel_Features_SNMP_Choices.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "disable") {
							Remover_Panel_Features_SNMP_Choices.Items.RemoveAt(2);
							Remover_Panel_Features_SNMP_Choices.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "remove") {
							Remover_Panel_Features_SNMP.Enabled = false;
							Remover_Panel_Features_SNMP_Choices.Enabled = false;
							Remover_Panel_Features_SNMP_Choices.SelectedIndex = 0;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Features_SNMP_Choices.SelectedIndex = 0;
						}
					}
					// SMB1 follows the same rules. Example: "remove" leaves SMB1_Choices at index
					// 0 and disabled, and nothing later in this method enables it again.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "SMB1 Protocol") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "enable") {
							Remover_Panel_Features_SMB1_Choices.Items.RemoveAt(1);
							Remover_Panel_Features_SMB1_Choices.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "disable") {
							Remover_Panel_Features_SMB1_Choices.Items.RemoveAt(2);
							Remover_Panel_Features_SMB1_Choices.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "remove") {
							Remover_Panel_Features_SMB1.Enabled = false;
							Remover_Panel_Features_SMB1_Choices.Enabled = false;
							Remover_Panel_Features_SMB1_Choices.SelectedIndex = 0;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Features_SMB1_Choices.SelectedIndex = 0;
						}
					}
					// Telnet Client and Server is the feature key; the separate "Telnet Service"
					// key in the Services branch drives TelnetService_Check.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Telnet Client and Server") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "enable") {
							Remover_Panel_Features_Telnet_Choices.Items.RemoveAt(1);
							Remover_Panel_Features_Telnet_Choices.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "disable") {
							Remover_Panel_Features_Telnet_Choices.Items.RemoveAt(2);
							Remover_Panel_Features_Telnet_Choices.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "remove") {
							Remover_Panel_Features_Telnet.Enabled = false;
							Remover_Panel_Features_Telnet_Choices.Enabled = false;
							Remover_Panel_Features_Telnet_Choices.SelectedIndex = 0;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Features_Telnet_Choices.SelectedIndex = 0;
						}
					}
					// TFTP, TIFF, Windows Media Player, Windows Mobile PC, PowerShell, Windows
					// Search, Work Folders and XPS follow the Direct Play rules, each with its own
					// pair of controls.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Trivial File Transfer Protocol (TFTP)") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "enable") {
							Remover_Panel_Features_TFTP_Choices.Items.RemoveAt(1);
							Remover_Panel_Features_TFTP_Choices.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "disable") {
							Remover_Panel_Features_TFTP_Choices.Items.RemoveAt(2);
							Remover_Panel_Features_TFTP_Choices.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "remove") {
							Remover_Panel_Features_TFTP.Enabled = false;
							Remover_Panel_Features_TFTP_Choices.Enabled = false;
							Remover_Panel_Features_TFTP_Choices.SelectedIndex = 0;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Features_TFTP_Choices.SelectedIndex = 0;
						}
					}
					// The bracketed "(TIFF iFilter)" is part of the key, so the full text must
					// match for TIFF_Choices to change.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Tagged Image File Format IFilter (TIFF iFilter)") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "enable") {
							Remover_Panel_Features_TIFF_Choices.Items.RemoveAt(1);
							Remover_Panel_Features_TIFF_Choices.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "disable") {
							Remover_Panel_Features_TIFF_Choices.Items.RemoveAt(2);
							Remover_Panel_Features_TIFF_Choices.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "remove") {
							Remover_Panel_Features_TIFF.Enabled = false;
							Remover_Panel_Features_TIFF_Choices.Enabled = false;
							Remover_Panel_Features_TIFF_Choices.SelectedIndex = 0;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Features_TIFF_Choices.SelectedIndex = 0;
						}
					}
					// Windows Defender is the only feature that reads Form_PresetEditorActivated.
					// When that box is unchecked, the usual rules apply with one extra lock
					// condition. When it is checked, the value is ignored and the controls are
					// enabled at index 0.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Windows Defender") {
						if (Form_PresetEditorActivated.Checked != true) {
							if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "enable") {
								Remover_Panel_Features_WindowsDefender_Choices.Items.RemoveAt(1);
								Remover_Panel_Features_WindowsDefender_Choices.Items.Insert(1, "-");
							}
							if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "disable") {
								Remover_Panel_Features_WindowsDefender_Choices.Items.RemoveAt(2);
								Remover_Panel_Features_WindowsDefender_Choices.Items.Insert(2, "-");
							}
							// With | here, Directory.Exists always runs. The feature is locked at
							// index 0 either when the value is "remove" or when there is no
							// Windows Defender folder under Folder_Mount\TEMP_Windows\Program
							// Files, whatever the value. Example: value "enable" with the folder
							// absent first swaps item 1 and then disables the controls at index 0.
							if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "remove"| Directory.Exists(Folder_Mount + "\\TEMP_Windows\\Program Files\\Windows Defender") == false) {
								Remover_Panel_Features_WindowsDefender.Enabled = false;
								Remover_Panel_Features_WindowsDefender_Choices.Enabled = false;
								Remover_Panel_Features_WindowsDefender_Choices.SelectedIndex = 0;
							}
							if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
								Remover_Panel_Features_WindowsDefender_Choices.SelectedIndex = 0;
							}
						} else if (Form_PresetEditorActivated.Checked == true) {
							Remover_Panel_Features_WindowsDefender.Enabled = true;
							Remover_Panel_Features_WindowsDefender_Choices.Enabled = true;
							Remover_Panel_Features_WindowsDefender_Choices.SelectedIndex = 0;
						}
					}
					// Windows Media Player here is a feature with its own controls; the "Protect
					// Windows Media Player" preset near the end is a separate key.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Windows Media Player") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "enable") {
							Remover_Panel_Features_WindowsMediaPlayer_Choices.Items.RemoveAt(1);
							Remover_Panel_Features_WindowsMediaPlayer_Choices.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "disable") {
							Remover_Panel_Features_WindowsMediaPlayer_Choices.Items.RemoveAt(2);
							Remover_Panel_Features_WindowsMediaPlayer_Choices.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "remove") {
							Remover_Panel_Features_WindowsMediaPlayer.Enabled = false;
							Remover_Panel_Features_WindowsMediaPlayer_Choices.Enabled = false;
							Remover_Panel_Features_WindowsMediaPlayer_Choices.SelectedIndex = 0;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Features_WindowsMediaPlayer_Choices.SelectedIndex = 0;
						}
					}
					// Example: value "disable" swaps item 2 of WindowsMobilePC_Choices for "-" and
					// leaves it enabled.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Windows Mobile PC") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "enable") {
							Remover_Panel_Features_WindowsMobilePC_Choices.Items.RemoveAt(1);
							Remover_Panel_Features_WindowsMobilePC_Choices.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "disable") {
							Remover_Panel_Features_WindowsMobilePC_Choices.Items.RemoveAt(2);
							Remover_Panel_Features_WindowsMobilePC_Choices.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "remove") {
							Remover_Panel_Features_WindowsMobilePC.Enabled = false;
							Remover_Panel_Features_WindowsMobilePC_Choices.Enabled = false;
							Remover_Panel_Features_WindowsMobilePC_Choices.SelectedIndex = 0;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Features_WindowsMobilePC_Choices.SelectedIndex = 0;
						}
					}
					// The control name spells Powershell with a lower-case s, while the key uses
					// PowerShell; a search across the code must allow for both spellings.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Windows PowerShell") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "enable") {
							Remover_Panel_Features_WindowsPowershell_Choices.Items.RemoveAt(1);
							Remover_Panel_Features_WindowsPowershell_Choices.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "disable") {
							Remover_Panel_Features_WindowsPowershell_Choices.Items.RemoveAt(2);
							Remover_Panel_Features_WindowsPowershell_Choices.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "remove") {
							Remover_Panel_Features_WindowsPowershell.Enabled = false;
							Remover_Panel_Features_WindowsPowershell_Choices.Enabled = false;
							Remover_Panel_Features_WindowsPowershell_Choices.SelectedIndex = 0;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Features_WindowsPowershell_Choices.SelectedIndex = 0;
						}
					}
					// Windows Search here is a feature. The Services branch keys the related
					// service as "Windows Indexing Service", which targets
					// WindowsSearchService_Check.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Windows Search") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "enable") {
							Remover_Panel_Features_WindowsSearch_Choices.Items.RemoveAt(1);
							Remover_Panel_Features_WindowsSearch_Choices.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "disable") {
							Remover_Panel_Features_WindowsSearch_Choices.Items.RemoveAt(2);
							Remover_Panel_Features_WindowsSearch_Choices.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "remove") {
							Remover_Panel_Features_WindowsSearch.Enabled = false;
							Remover_Panel_Features_WindowsSearch_Choices.Enabled = false;
							Remover_Panel_Features_WindowsSearch_Choices.SelectedIndex = 0;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Features_WindowsSearch_Choices.SelectedIndex = 0;
						}
					}
					// Work Folders the feature and "Work Folders Service" in the Services branch
					// are separate keys. The control names differ in case as well: Workfolders
					// here, WorkFoldersService there.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Work Folders") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "enable") {
							Remover_Panel_Features_Workfolders_Choices.Items.RemoveAt(1);
							Remover_Panel_Features_Workfolders_Choices.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "disable") {
							Remover_Panel_Features_Workfolders_Choices.Items.RemoveAt(2);
							Remover_Panel_Features_Workfolders_Choices.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "remove") {
							Remover_Panel_Features_Workfolders.Enabled = false;
							Remover_Panel_Features_Workfolders_Choices.Enabled = false;
							Remover_Panel_Features_Workfolders_Choices.SelectedIndex = 0;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Features_Workfolders_Choices.SelectedIndex = 0;
						}
					}
					// XPS Viewer and Printer is the last feature. Example: "remove" disables XPS
					// and XPS_Choices and selects index 0.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "XPS Viewer and Printer") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "enable") {
							Remover_Panel_Features_XPS_Choices.Items.RemoveAt(1);
							Remover_Panel_Features_XPS_Choices.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "disable") {
							Remover_Panel_Features_XPS_Choices.Items.RemoveAt(2);
							Remover_Panel_Features_XPS_Choices.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "remove") {
							Remover_Panel_Features_XPS.Enabled = false;
							Remover_Panel_Features_XPS_Choices.Enabled = false;
							Remover_Panel_Features_XPS_Choices.SelectedIndex = 0;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Features_XPS_Choices.SelectedIndex = 0;
						}
					}
				}
				// Tree categories list only Elements whose flag is exactly "false"; items flagged
				// "true", "OK" or "DEFAULT" stay out of the tree. Each listed name is inserted
				// into its category's root at position z, and z then grows by one.
				if (nodesTemp.Item(j).Attributes.Item(0).InnerText == "Remove - Accessories") {
					if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "false") {
						// Accessories go under Nodes[0], the first root added above. Each category
						// below uses the index of its own root, from Nodes[1] for Control Panels
						// up to Nodes[11].
						Remover.Nodes[0].Nodes.Insert(z, nodesTemp.Item(j).Attributes.Item(1).InnerText + "");
						z = z + 1;
					}
				}
				if (nodesTemp.Item(j).Attributes.Item(0).InnerText == "Remove - Control Panels") {
					if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "false") {
						Remover.Nodes[1].Nodes.Insert(z, nodesTemp.Item(j).Attributes.Item(1).InnerText + "");
						z = z + 1;
					}
				}
				if (nodesTemp.Item(j).Attributes.Item(0).InnerText == "Remove - Drivers") {
					if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "false") {
						Remover.Nodes[2].Nodes.Insert(z, nodesTemp.Item(j).Attributes.Item(1).InnerText + "");
						z = z + 1;
					}
				}
				if (nodesTemp.Item(j).Attributes.Item(0).InnerText == "Remove - Fonts") {
					if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "false") {
						Remover.Nodes[3].Nodes.Insert(z, nodesTemp.Item(j).Attributes.Item(1).InnerText + "");
						z = z + 1;
					}
				}
				// Keyboards and languages reach the tree only with a "false" flag, although the
				// first pass also put their DEFAULT items into the unattended lists.
				if (nodesTemp.Item(j).Attributes.Item(0).InnerText == "Remove - Keyboards") {
					if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "false") {
						Remover.Nodes[4].Nodes.Insert(z, nodesTemp.Item(j).Attributes.Item(1).InnerText + "");
						z = z + 1;
					}
				}
				if (nodesTemp.Item(j).Attributes.Item(0).InnerText == "Remove - Languages") {
					if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "false") {
						Remover.Nodes[5].Nodes.Insert(z, nodesTemp.Item(j).Attributes.Item(1).InnerText + "");
						z = z + 1;
					}
				}
				// Modern UI apps go under Nodes[6]; the "Protect ModernUI Apps" preset further
				// down is a separate key and does not affect this list.
				if (nodesTemp.Item(j).Attributes.Item(0).InnerText == "Remove - Modern UI Apps") {
					if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "false") {
						Remover.Nodes[6].Nodes.Insert(z, nodesTemp.Item(j).Attributes.Item(1).InnerText + "");
						z = z + 1;
					}
				}
				if (nodesTemp.Item(j).Attributes.Item(0).InnerText == "Remove - Multimedia") {
					if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "false") {
						Remover.Nodes[7].Nodes.Insert(z, nodesTemp.Item(j).Attributes.Item(1).InnerText + "");
						z = z + 1;
					}
				}
				if (nodesTemp.Item(j).Attributes.Item(0).InnerText == "Remove - Network") {
					if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "false") {
						Remover.Nodes[8].Nodes.Insert(z, nodesTemp.Item(j).Attributes.Item(1).InnerText + "");
						z = z + 1;
					}
				}
				if (nodesTemp.Item(j).Attributes.Item(0).InnerText == "Remove - Themes") {
					if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "false") {
						Remover.Nodes[9].Nodes.Insert(z, nodesTemp.Item(j).Attributes.Item(1).InnerText + "");
						z = z + 1;
					}
				}
				if (nodesTemp.Item(j).Attributes.Item(0).InnerText == "Tweaks") {
					if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "false") {
						Remover.Nodes[10].Nodes.Insert(z, nodesTemp.Item(j).Attributes.Item(1).InnerText + "");
						z = z + 1;
					}
				}
				// Optimizations is the one tree category that also reads items flagged "true".
				// Those never become nodes, but their names can check the ISO or EXPERT preset
				// box.
				if (nodesTemp.Item(j).Attributes.Item(0).InnerText == "Optimizations") {
					if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "false") {
						Remover.Nodes[11].Nodes.Insert(z, nodesTemp.Item(j).Attributes.Item(1).InnerText + "");
						z = z + 1;
					}
					if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true") {
						// Only the name prefix decides which box is checked. Example: a true item
						// named "EXPERT - x" checks EXPERT, and one starting "ISO - " or "Windows
						// - " checks ISO. The prefixes start with different letters, so one name
						// sets at most one box. Nothing here unchecks either box; only the Presets
						// branch does that, on a "false" flag.
						if (nodesTemp.Item(j).Attributes.Item(1).InnerText.StartsWith("ISO - ") | nodesTemp.Item(j).Attributes.Item(1).InnerText.StartsWith("Windows - ")) {
							Remover_Panel_Presets_AutomaticRemovingProcess_ISO_Check.Checked = true;
						}
						if (nodesTemp.Item(j).Attributes.Item(1).InnerText.StartsWith("EXPERT - ")) {
							Remover_Panel_Presets_AutomaticRemovingProcess_EXPERT_Check.Checked = true;
						}
					}
				}
			// Service values run from "1" to "5" or are empty, and the flag is never read. "1" to
			// "4" swap the item at that same index for "-", "5" sets index 0 and disables both
			// controls, and "" selects index 0. Any other value changes nothing.
			if (nodesTemp.Item(j).Attributes.Item(0).InnerText == "Services") {
				if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "ActiveX Service") {
					if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
						// Example: value "1" swaps item 1 of ActiveX_Check for "-". The RemoveAt
						// and Insert pair keeps the count and every other index, so value "4"
						// still needs at least five items in the list.
						Remover_Panel_Services_ActiveX_Check.Items.RemoveAt(1);
						Remover_Panel_Services_ActiveX_Check.Items.Insert(1, "-");
					}
					if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
						Remover_Panel_Services_ActiveX_Check.Items.RemoveAt(2);
						Remover_Panel_Services_ActiveX_Check.Items.Insert(2, "-");
					}
					if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
						Remover_Panel_Services_ActiveX_Check.Items.RemoveAt(3);
						Remover_Panel_Services_ActiveX_Check.Items.Insert(3, "-");
					}
					if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
						Remover_Panel_Services_ActiveX_Check.Items.RemoveAt(4);
						Remover_Panel_Services_ActiveX_Check.Items.Insert(4, "-");
					}
					if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
						// For ActiveX the controls are disabled before the selection is set, the
						// reverse of the other services. The end state is the same, because
						// SelectedIndex can still be set in code on a disabled combo.
						Remover_Panel_Services_ActiveX_Check.Enabled = false;
						Remover_Panel_Services_ActiveX.Enabled = false;
						Remover_Panel_Services_ActiveX_Check.SelectedIndex = 0;
					}
					if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
						Remover_Panel_Services_ActiveX_Check.SelectedIndex = 0;
					}
				}
				// App Readiness and every service after it share the ActiveX rules. Example: value
				// "5" leaves AppReadiness_Check at index 0 with it and its container disabled, and
				// nothing later in this method enables them again.
				if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "App Readiness Service") {
					if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
						Remover_Panel_Services_AppReadiness_Check.Items.RemoveAt(1);
						Remover_Panel_Services_AppReadiness_Check.Items.Insert(1, "-");
					}
					if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
						Remover_Panel_Services_AppReadiness_Check.Items.RemoveAt(2);
						Remover_Panel_Services_AppReadiness_Check.Items.Insert(2, "-");
					}
					if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
						Remover_Panel_Services_AppReadiness_Check.Items.RemoveAt(3);
						Remover_Panel_Services_AppReadiness_Check.Items.Insert(3, "-");
					}
					if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
						Remover_Panel_Services_AppReadiness_Check.Items.RemoveAt(4);
						Remover_Panel_Services_AppReadiness_Check.Items.Insert(4, "-");
					}
					if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
						Remover_Panel_Services_AppReadiness_Check.SelectedIndex = 0;
						Remover_Panel_Services_AppReadiness_Check.Enabled = false;
						Remover_Panel_Services_AppReadiness.Enabled = false;
					}
					if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
						Remover_Panel_Services_AppReadiness_Check.SelectedIndex = 0;
					}
				}
				// Example: value "2" swaps item 2 of ApplicationExperience_Check for "-" and
				// leaves the current selection as it was.
				if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Application Experience Service") {
					if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
						Remover_Panel_Services_ApplicationExperience_Check.Items.RemoveAt(1);
						Remover_Panel_Services_ApplicationExperience_Check.Items.Insert(1, "-");
					}
					if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
						Remover_Panel_Services_ApplicationExperience_Check.Items.RemoveAt(2);
						Remover_Panel_Services_ApplicationExperience_Check.Items.Insert(2, "-");
					}
					if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
						Remover_Panel_Services_ApplicationExperience_Check.Items.RemoveAt(3);
						Remover_Panel_Services_ApplicationExperience_Check.Items.Insert(3, "-");
					}
					if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
						Remover_Panel_Services_ApplicationExperience_Check.Items.RemoveAt(4);
						Remover_Panel_Services_ApplicationExperience_Check.Items.Insert(4, "-");
					}
					if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
						Remover_Panel_Services_ApplicationExperience_Check.SelectedIndex = 0;
						Remover_Panel_Services_ApplicationExperience_Check.Enabled = false;
						Remover_Panel_Services_ApplicationExperience.Enabled = false;
					}
					if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
						Remover_Panel_Services_ApplicationExperience_Check.SelectedIndex = 0;
					}
				}
				// The key spells out the full service name, and the control joins the same words
				// without spaces into BackgroundIntelligentTransferService.
				if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Background Intelligent Transfer Service") {
					if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
						Remover_Panel_Services_BackgroundIntelligentTransferService_Check.Items.RemoveAt(1);
						Remover_Panel_Services_BackgroundIntelligentTransferService_Check.Items.Insert(1, "-");
					}
					if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
						Remover_Panel_Services_BackgroundIntelligentTransferService_Check.Items.RemoveAt(2);
						Remover_Panel_Services_BackgroundIntelligentTransferService_Check.Items.Insert(2, "-");
					}
					if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
						Remover_Panel_Services_BackgroundIntelligentTransferService_Check.Items.RemoveAt(3);
						Remover_Panel_Services_BackgroundIntelligentTransferService_Check.Items.Insert(3, "-");
					}
					if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
						Remover_Panel_Services_BackgroundIntelligentTransferService_Check.Items.RemoveAt(4);
						Remover_Panel_Services_BackgroundIntelligentTransferService_Check.Items.Insert(4, "-");
					}
					if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
						Remover_Panel_Services_BackgroundIntelligentTransferService_Check.SelectedIndex = 0;
						Remover_Panel_Services_BackgroundIntelligentTransferService_Check.Enabled = false;
						Remover_Panel_Services_BackgroundIntelligentTransferService.Enabled = false;
					}
					if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
						Remover_Panel_Services_BackgroundIntelligentTransferService_Check.SelectedIndex = 0;
					}
				}
				// Example: value "" only sets Beep_Check to index 0. A value of "0" matches none
				// of the tests and changes nothing, unlike Control Panel View, where "0" is
				// accepted.
				if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Beep Service") {
					if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
						Remover_Panel_Services_Beep_Check.Items.RemoveAt(1);
						Remover_Panel_Services_Beep_Check.Items.Insert(1, "-");
					}
					if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
						Remover_Panel_Services_Beep_Check.Items.RemoveAt(2);
						Remover_Panel_Services_Beep_Check.Items.Insert(2, "-");
					}
					if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
						Remover_Panel_Services_Beep_Check.Items.RemoveAt(3);
						Remover_Panel_Services_Beep_Check.Items.Insert(3, "-");
					}
					if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
						Remover_Panel_Services_Beep_Check.Items.RemoveAt(4);
						Remover_Panel_Services_Beep_Check.Items.Insert(4, "-");
					}
					if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
						Remover_Panel_Services_Beep_Check.SelectedIndex = 0;
						Remover_Panel_Services_Beep_Check.Enabled = false;
						Remover_Panel_Services_Beep.Enabled = false;
					}
					if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
						Remover_Panel_Services_Beep_Check.SelectedIndex = 0;
					}
				}
					// Example: value "3" swaps item 3 of BitLockerDriveEncryptionService_Check, so
					// the list must hold at least four items.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "BitLocker Drive Encryption Service") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_BitLockerDriveEncryptionService_Check.Items.RemoveAt(1);
							Remover_Panel_Services_BitLockerDriveEncryptionService_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_BitLockerDriveEncryptionService_Check.Items.RemoveAt(2);
							Remover_Panel_Services_BitLockerDriveEncryptionService_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_BitLockerDriveEncryptionService_Check.Items.RemoveAt(3);
							Remover_Panel_Services_BitLockerDriveEncryptionService_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_BitLockerDriveEncryptionService_Check.Items.RemoveAt(4);
							Remover_Panel_Services_BitLockerDriveEncryptionService_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_BitLockerDriveEncryptionService_Check.SelectedIndex = 0;
							Remover_Panel_Services_BitLockerDriveEncryptionService_Check.Enabled = false;
							Remover_Panel_Services_BitLockerDriveEncryptionService.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_BitLockerDriveEncryptionService_Check.SelectedIndex = 0;
						}
					}
					// Block Level Backup Engine maps to the control of the same name. Example:
					// value "4" swaps item 4, the highest index any service value touches.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Block Level Backup Engine Service") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_BlockLevelBackupEngineService_Check.Items.RemoveAt(1);
							Remover_Panel_Services_BlockLevelBackupEngineService_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_BlockLevelBackupEngineService_Check.Items.RemoveAt(2);
							Remover_Panel_Services_BlockLevelBackupEngineService_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_BlockLevelBackupEngineService_Check.Items.RemoveAt(3);
							Remover_Panel_Services_BlockLevelBackupEngineService_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_BlockLevelBackupEngineService_Check.Items.RemoveAt(4);
							Remover_Panel_Services_BlockLevelBackupEngineService_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_BlockLevelBackupEngineService_Check.SelectedIndex = 0;
							Remover_Panel_Services_BlockLevelBackupEngineService_Check.Enabled = false;
							Remover_Panel_Services_BlockLevelBackupEngineService.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_BlockLevelBackupEngineService_Check.SelectedIndex = 0;
						}
					}
					// Bluetooth follows the same rules. An Element name that appears twice simply
					// applies twice, and repeated swaps at one index leave a single "-".
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Bluetooth Support Service") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_BluetoothSupportService_Check.Items.RemoveAt(1);
							Remover_Panel_Services_BluetoothSupportService_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_BluetoothSupportService_Check.Items.RemoveAt(2);
							Remover_Panel_Services_BluetoothSupportService_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_BluetoothSupportService_Check.Items.RemoveAt(3);
							Remover_Panel_Services_BluetoothSupportService_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_BluetoothSupportService_Check.Items.RemoveAt(4);
							Remover_Panel_Services_BluetoothSupportService_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_BluetoothSupportService_Check.SelectedIndex = 0;
							Remover_Panel_Services_BluetoothSupportService_Check.Enabled = false;
							Remover_Panel_Services_BluetoothSupportService.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_BluetoothSupportService_Check.SelectedIndex = 0;
						}
					}
					// The control name drops the word Service: "BranchCache Service" fills
					// BranchCache_Check.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "BranchCache Service") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_BranchCache_Check.Items.RemoveAt(1);
							Remover_Panel_Services_BranchCache_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_BranchCache_Check.Items.RemoveAt(2);
							Remover_Panel_Services_BranchCache_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_BranchCache_Check.Items.RemoveAt(3);
							Remover_Panel_Services_BranchCache_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_BranchCache_Check.Items.RemoveAt(4);
							Remover_Panel_Services_BranchCache_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_BranchCache_Check.SelectedIndex = 0;
							Remover_Panel_Services_BranchCache_Check.Enabled = false;
							Remover_Panel_Services_BranchCache.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_BranchCache_Check.SelectedIndex = 0;
						}
					}
					// The "+" in "COM+" is literal key text; the control spells it Com, as in
					// ComEventSystemService_Check.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "COM+ Event System Service") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_ComEventSystemService_Check.Items.RemoveAt(1);
							Remover_Panel_Services_ComEventSystemService_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_ComEventSystemService_Check.Items.RemoveAt(2);
							Remover_Panel_Services_ComEventSystemService_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_ComEventSystemService_Check.Items.RemoveAt(3);
							Remover_Panel_Services_ComEventSystemService_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_ComEventSystemService_Check.Items.RemoveAt(4);
							Remover_Panel_Services_ComEventSystemService_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_ComEventSystemService_Check.SelectedIndex = 0;
							Remover_Panel_Services_ComEventSystemService_Check.Enabled = false;
							Remover_Panel_Services_ComEventSystemService.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_ComEventSystemService_Check.SelectedIndex = 0;
						}
					}
					// COM+ System Application Service maps to ComSystemApplication_Check, again
					// without the word Service.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "COM+ System Application Service") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_ComSystemApplication_Check.Items.RemoveAt(1);
							Remover_Panel_Services_ComSystemApplication_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_ComSystemApplication_Check.Items.RemoveAt(2);
							Remover_Panel_Services_ComSystemApplication_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_ComSystemApplication_Check.Items.RemoveAt(3);
							Remover_Panel_Services_ComSystemApplication_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_ComSystemApplication_Check.Items.RemoveAt(4);
							Remover_Panel_Services_ComSystemApplication_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_ComSystemApplication_Check.SelectedIndex = 0;
							Remover_Panel_Services_ComSystemApplication_Check.Enabled = false;
							Remover_Panel_Services_ComSystemApplication.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_ComSystemApplication_Check.SelectedIndex = 0;
						}
					}
					// The key ends in the plural "Services", so a singular "Diagnostic Policy
					// Service" would match no branch.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Diagnostic Policy Services") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_DiagnosticPolicyServices_Check.Items.RemoveAt(1);
							Remover_Panel_Services_DiagnosticPolicyServices_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_DiagnosticPolicyServices_Check.Items.RemoveAt(2);
							Remover_Panel_Services_DiagnosticPolicyServices_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_DiagnosticPolicyServices_Check.Items.RemoveAt(3);
							Remover_Panel_Services_DiagnosticPolicyServices_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_DiagnosticPolicyServices_Check.Items.RemoveAt(4);
							Remover_Panel_Services_DiagnosticPolicyServices_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_DiagnosticPolicyServices_Check.SelectedIndex = 0;
							Remover_Panel_Services_DiagnosticPolicyServices_Check.Enabled = false;
							Remover_Panel_Services_DiagnosticPolicyServices.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_DiagnosticPolicyServices_Check.SelectedIndex = 0;
						}
					}
					// Example: value "5" sets FamilySafety_Check to index 0 and disables it
					// together with FamilySafety.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Family Safety Service") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_FamilySafety_Check.Items.RemoveAt(1);
							Remover_Panel_Services_FamilySafety_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_FamilySafety_Check.Items.RemoveAt(2);
							Remover_Panel_Services_FamilySafety_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_FamilySafety_Check.Items.RemoveAt(3);
							Remover_Panel_Services_FamilySafety_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_FamilySafety_Check.Items.RemoveAt(4);
							Remover_Panel_Services_FamilySafety_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_FamilySafety_Check.SelectedIndex = 0;
							Remover_Panel_Services_FamilySafety_Check.Enabled = false;
							Remover_Panel_Services_FamilySafety.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_FamilySafety_Check.SelectedIndex = 0;
						}
					}
					// Fax Service drives FaxService_Check, separate from the Fax and Scan feature
					// above. Example: value "4" swaps item 4 of this list only.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Fax Service") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_FaxService_Check.Items.RemoveAt(1);
							Remover_Panel_Services_FaxService_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_FaxService_Check.Items.RemoveAt(2);
							Remover_Panel_Services_FaxService_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_FaxService_Check.Items.RemoveAt(3);
							Remover_Panel_Services_FaxService_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_FaxService_Check.Items.RemoveAt(4);
							Remover_Panel_Services_FaxService_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_FaxService_Check.SelectedIndex = 0;
							Remover_Panel_Services_FaxService_Check.Enabled = false;
							Remover_Panel_Services_FaxService.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_FaxService_Check.SelectedIndex = 0;
						}
					}
					// Example: value "1" swaps item 1 of FileHistoryService_Check; the value ""
					// case further down resets only the selection.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "File History Service") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_FileHistoryService_Check.Items.RemoveAt(1);
							Remover_Panel_Services_FileHistoryService_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_FileHistoryService_Check.Items.RemoveAt(2);
							Remover_Panel_Services_FileHistoryService_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_FileHistoryService_Check.Items.RemoveAt(3);
							Remover_Panel_Services_FileHistoryService_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_FileHistoryService_Check.Items.RemoveAt(4);
							Remover_Panel_Services_FileHistoryService_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_FileHistoryService_Check.SelectedIndex = 0;
							Remover_Panel_Services_FileHistoryService_Check.Enabled = false;
							Remover_Panel_Services_FileHistoryService.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_FileHistoryService_Check.SelectedIndex = 0;
						}
					}
					// One key, "HomeGroup Listener and Provider Services", drives a single
					// control, HomeGroupListenerandProvider_Check, so one value sets both services
					// named in the key.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "HomeGroup Listener and Provider Services") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_HomeGroupListenerandProvider_Check.Items.RemoveAt(1);
							Remover_Panel_Services_HomeGroupListenerandProvider_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_HomeGroupListenerandProvider_Check.Items.RemoveAt(2);
							Remover_Panel_Services_HomeGroupListenerandProvider_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_HomeGroupListenerandProvider_Check.Items.RemoveAt(3);
							Remover_Panel_Services_HomeGroupListenerandProvider_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_HomeGroupListenerandProvider_Check.Items.RemoveAt(4);
							Remover_Panel_Services_HomeGroupListenerandProvider_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_HomeGroupListenerandProvider_Check.SelectedIndex = 0;
							Remover_Panel_Services_HomeGroupListenerandProvider_Check.Enabled = false;
							Remover_Panel_Services_HomeGroupListenerandProvider.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_HomeGroupListenerandProvider_Check.SelectedIndex = 0;
						}
					}
					// The key is "HyperV Services", without the hyphen used by the Hyper-V
					// feature, so the two keys never match each other's Elements.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "HyperV Services") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_HyperVServices_Check.Items.RemoveAt(1);
							Remover_Panel_Services_HyperVServices_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_HyperVServices_Check.Items.RemoveAt(2);
							Remover_Panel_Services_HyperVServices_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_HyperVServices_Check.Items.RemoveAt(3);
							Remover_Panel_Services_HyperVServices_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_HyperVServices_Check.Items.RemoveAt(4);
							Remover_Panel_Services_HyperVServices_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_HyperVServices_Check.SelectedIndex = 0;
							Remover_Panel_Services_HyperVServices_Check.Enabled = false;
							Remover_Panel_Services_HyperVServices.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_HyperVServices_Check.SelectedIndex = 0;
						}
					}
					// The bracketed "(ICS)" is part of the key, and the control name
					// InternetConnectionSharing leaves it out.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Internet Connection Sharing (ICS) Service") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_InternetConnectionSharing_Check.Items.RemoveAt(1);
							Remover_Panel_Services_InternetConnectionSharing_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_InternetConnectionSharing_Check.Items.RemoveAt(2);
							Remover_Panel_Services_InternetConnectionSharing_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_InternetConnectionSharing_Check.Items.RemoveAt(3);
							Remover_Panel_Services_InternetConnectionSharing_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_InternetConnectionSharing_Check.Items.RemoveAt(4);
							Remover_Panel_Services_InternetConnectionSharing_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_InternetConnectionSharing_Check.SelectedIndex = 0;
							Remover_Panel_Services_InternetConnectionSharing_Check.Enabled = false;
							Remover_Panel_Services_InternetConnectionSharing.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_InternetConnectionSharing_Check.SelectedIndex = 0;
						}
					}
					// Example: value "5" sets MicrosoftiSCSIInitiatorService_Check to index 0 and
					// disables both it and its container.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Microsoft iSCSI Initiator Service") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.Items.RemoveAt(1);
							Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.Items.RemoveAt(2);
							Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.Items.RemoveAt(3);
							Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.Items.RemoveAt(4);
							Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.SelectedIndex = 0;
							Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.Enabled = false;
							Remover_Panel_Services_MicrosoftiSCSIInitiatorService.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.SelectedIndex = 0;
						}
					}
					// The hyphen in "Auto-Setup" is part of the key, and the control name drops
					// it.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Network Connected Devices Auto-Setup Service") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.Items.RemoveAt(1);
							Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.Items.RemoveAt(2);
							Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.Items.RemoveAt(3);
							Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.Items.RemoveAt(4);
							Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.SelectedIndex = 0;
							Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.Enabled = false;
							Remover_Panel_Services_NetworkConnectedDevicesAutoSetup.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.SelectedIndex = 0;
						}
					}
					// Example: value "3" swaps item 3 of OfflineFiles_Check; the control name
					// drops the word Service.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Offline Files Service") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_OfflineFiles_Check.Items.RemoveAt(1);
							Remover_Panel_Services_OfflineFiles_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_OfflineFiles_Check.Items.RemoveAt(2);
							Remover_Panel_Services_OfflineFiles_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_OfflineFiles_Check.Items.RemoveAt(3);
							Remover_Panel_Services_OfflineFiles_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_OfflineFiles_Check.Items.RemoveAt(4);
							Remover_Panel_Services_OfflineFiles_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_OfflineFiles_Check.SelectedIndex = 0;
							Remover_Panel_Services_OfflineFiles_Check.Enabled = false;
							Remover_Panel_Services_OfflineFiles.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_OfflineFiles_Check.SelectedIndex = 0;
						}
					}
					// Optimize Drives Service fills OptimizeDrives_Check. Example: value ""
					// selects index 0 and leaves the items as they are.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Optimize Drives Service") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_OptimizeDrives_Check.Items.RemoveAt(1);
							Remover_Panel_Services_OptimizeDrives_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_OptimizeDrives_Check.Items.RemoveAt(2);
							Remover_Panel_Services_OptimizeDrives_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_OptimizeDrives_Check.Items.RemoveAt(3);
							Remover_Panel_Services_OptimizeDrives_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_OptimizeDrives_Check.Items.RemoveAt(4);
							Remover_Panel_Services_OptimizeDrives_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_OptimizeDrives_Check.SelectedIndex = 0;
							Remover_Panel_Services_OptimizeDrives_Check.Enabled = false;
							Remover_Panel_Services_OptimizeDrives.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_OptimizeDrives_Check.SelectedIndex = 0;
						}
					}
					// The key spells out Peer Name Resolution Protocol, while the control uses the
					// short form PNRPService.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Peer Name Resolution Protocol Services") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_PNRPService_Check.Items.RemoveAt(1);
							Remover_Panel_Services_PNRPService_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_PNRPService_Check.Items.RemoveAt(2);
							Remover_Panel_Services_PNRPService_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_PNRPService_Check.Items.RemoveAt(3);
							Remover_Panel_Services_PNRPService_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_PNRPService_Check.Items.RemoveAt(4);
							Remover_Panel_Services_PNRPService_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_PNRPService_Check.SelectedIndex = 0;
							Remover_Panel_Services_PNRPService_Check.Enabled = false;
							Remover_Panel_Services_PNRPService.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_PNRPService_Check.SelectedIndex = 0;
						}
					}
					// Printer Support Services, in the plural, drives
					// PrinterSupportServices_Check, which is separate from the printing features
					// above.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Printer Support Services") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_PrinterSupportServices_Check.Items.RemoveAt(1);
							Remover_Panel_Services_PrinterSupportServices_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_PrinterSupportServices_Check.Items.RemoveAt(2);
							Remover_Panel_Services_PrinterSupportServices_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_PrinterSupportServices_Check.Items.RemoveAt(3);
							Remover_Panel_Services_PrinterSupportServices_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_PrinterSupportServices_Check.Items.RemoveAt(4);
							Remover_Panel_Services_PrinterSupportServices_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_PrinterSupportServices_Check.SelectedIndex = 0;
							Remover_Panel_Services_PrinterSupportServices_Check.Enabled = false;
							Remover_Panel_Services_PrinterSupportServices.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_PrinterSupportServices_Check.SelectedIndex = 0;
						}
					}
					// The key "Problem Reports and Solutions Service" fills
					// ProblemReportsandSolutionsControlPanelSupport_Check, a control whose name
					// does not follow the key.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Problem Reports and Solutions Service") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.Items.RemoveAt(1);
							Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.Items.RemoveAt(2);
							Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.Items.RemoveAt(3);
							Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.Items.RemoveAt(4);
							Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.SelectedIndex = 0;
							Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.Enabled = false;
							Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.SelectedIndex = 0;
						}
					}
					// Example: value "2" swaps item 2 of
					// ProgramCompatibilityAssistantService_Check for "-".
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Program Compatibility Assistant Service") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.Items.RemoveAt(1);
							Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.Items.RemoveAt(2);
							Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.Items.RemoveAt(3);
							Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.Items.RemoveAt(4);
							Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.SelectedIndex = 0;
							Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.Enabled = false;
							Remover_Panel_Services_ProgramCompatibilityAssistantService.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.SelectedIndex = 0;
						}
					}
					// Quality Windows Audio Video Experience Service maps to
					// QualityWindowsAudioVideoExperience_Check, dropping the word Service.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Quality Windows Audio Video Experience Service") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.Items.RemoveAt(1);
							Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.Items.RemoveAt(2);
							Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.Items.RemoveAt(3);
							Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.Items.RemoveAt(4);
							Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.SelectedIndex = 0;
							Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.Enabled = false;
							Remover_Panel_Services_QualityWindowsAudioVideoExperience.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.SelectedIndex = 0;
						}
					}
					// Remote Access Manager Services is a service key, separate from the Remote
					// Access Connection feature, with its own RemoteAccessManagerServices_Check.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Remote Access Manager Services") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_RemoteAccessManagerServices_Check.Items.RemoveAt(1);
							Remover_Panel_Services_RemoteAccessManagerServices_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_RemoteAccessManagerServices_Check.Items.RemoveAt(2);
							Remover_Panel_Services_RemoteAccessManagerServices_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_RemoteAccessManagerServices_Check.Items.RemoveAt(3);
							Remover_Panel_Services_RemoteAccessManagerServices_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_RemoteAccessManagerServices_Check.Items.RemoveAt(4);
							Remover_Panel_Services_RemoteAccessManagerServices_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_RemoteAccessManagerServices_Check.SelectedIndex = 0;
							Remover_Panel_Services_RemoteAccessManagerServices_Check.Enabled = false;
							Remover_Panel_Services_RemoteAccessManagerServices.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_RemoteAccessManagerServices_Check.SelectedIndex = 0;
						}
					}
					// Example: value "3" swaps item 3 of RemoteDesktopServices_Check and leaves
					// the selection unchanged.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Remote Desktop Services") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_RemoteDesktopServices_Check.Items.RemoveAt(1);
							Remover_Panel_Services_RemoteDesktopServices_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_RemoteDesktopServices_Check.Items.RemoveAt(2);
							Remover_Panel_Services_RemoteDesktopServices_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_RemoteDesktopServices_Check.Items.RemoveAt(3);
							Remover_Panel_Services_RemoteDesktopServices_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_RemoteDesktopServices_Check.Items.RemoveAt(4);
							Remover_Panel_Services_RemoteDesktopServices_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_RemoteDesktopServices_Check.SelectedIndex = 0;
							Remover_Panel_Services_RemoteDesktopServices_Check.Enabled = false;
							Remover_Panel_Services_RemoteDesktopServices.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_RemoteDesktopServices_Check.SelectedIndex = 0;
						}
					}
					// Example: value "" sets RemoteRegistry_Check to index 0; a value such as "6"
					// matches no test and changes nothing.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Remote Registry Service") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_RemoteRegistry_Check.Items.RemoveAt(1);
							Remover_Panel_Services_RemoteRegistry_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_RemoteRegistry_Check.Items.RemoveAt(2);
							Remover_Panel_Services_RemoteRegistry_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_RemoteRegistry_Check.Items.RemoveAt(3);
							Remover_Panel_Services_RemoteRegistry_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_RemoteRegistry_Check.Items.RemoveAt(4);
							Remover_Panel_Services_RemoteRegistry_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_RemoteRegistry_Check.SelectedIndex = 0;
							Remover_Panel_Services_RemoteRegistry_Check.Enabled = false;
							Remover_Panel_Services_RemoteRegistry.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_RemoteRegistry_Check.SelectedIndex = 0;
						}
					}
					// Secondary Logon Service fills SecondaryLogon_Check, dropping the word
					// Service.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Secondary Logon Service") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_SecondaryLogon_Check.Items.RemoveAt(1);
							Remover_Panel_Services_SecondaryLogon_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_SecondaryLogon_Check.Items.RemoveAt(2);
							Remover_Panel_Services_SecondaryLogon_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_SecondaryLogon_Check.Items.RemoveAt(3);
							Remover_Panel_Services_SecondaryLogon_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_SecondaryLogon_Check.Items.RemoveAt(4);
							Remover_Panel_Services_SecondaryLogon_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_SecondaryLogon_Check.SelectedIndex = 0;
							Remover_Panel_Services_SecondaryLogon_Check.Enabled = false;
							Remover_Panel_Services_SecondaryLogon.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_SecondaryLogon_Check.SelectedIndex = 0;
						}
					}
					// Security Center Service maps to SecurityCenter_Check. Example: value "5"
					// locks it at index 0.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Security Center Service") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_SecurityCenter_Check.Items.RemoveAt(1);
							Remover_Panel_Services_SecurityCenter_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_SecurityCenter_Check.Items.RemoveAt(2);
							Remover_Panel_Services_SecurityCenter_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_SecurityCenter_Check.Items.RemoveAt(3);
							Remover_Panel_Services_SecurityCenter_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_SecurityCenter_Check.Items.RemoveAt(4);
							Remover_Panel_Services_SecurityCenter_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_SecurityCenter_Check.SelectedIndex = 0;
							Remover_Panel_Services_SecurityCenter_Check.Enabled = false;
							Remover_Panel_Services_SecurityCenter.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_SecurityCenter_Check.SelectedIndex = 0;
						}
					}
					// Example: value "4" swaps item 4 of SensorMonitoringService_Check, so that
					// list needs at least five items.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Sensor Monitoring Service") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_SensorMonitoringService_Check.Items.RemoveAt(1);
							Remover_Panel_Services_SensorMonitoringService_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_SensorMonitoringService_Check.Items.RemoveAt(2);
							Remover_Panel_Services_SensorMonitoringService_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_SensorMonitoringService_Check.Items.RemoveAt(3);
							Remover_Panel_Services_SensorMonitoringService_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_SensorMonitoringService_Check.Items.RemoveAt(4);
							Remover_Panel_Services_SensorMonitoringService_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_SensorMonitoringService_Check.SelectedIndex = 0;
							Remover_Panel_Services_SensorMonitoringService_Check.Enabled = false;
							Remover_Panel_Services_SensorMonitoringService.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_SensorMonitoringService_Check.SelectedIndex = 0;
						}
					}
					// Smart Card Services, in the plural, fills SmartCardServices_Check.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Smart Card Services") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_SmartCardServices_Check.Items.RemoveAt(1);
							Remover_Panel_Services_SmartCardServices_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_SmartCardServices_Check.Items.RemoveAt(2);
							Remover_Panel_Services_SmartCardServices_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_SmartCardServices_Check.Items.RemoveAt(3);
							Remover_Panel_Services_SmartCardServices_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_SmartCardServices_Check.Items.RemoveAt(4);
							Remover_Panel_Services_SmartCardServices_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_SmartCardServices_Check.SelectedIndex = 0;
							Remover_Panel_Services_SmartCardServices_Check.Enabled = false;
							Remover_Panel_Services_SmartCardServices.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_SmartCardServices_Check.SelectedIndex = 0;
						}
					}
					// "SNMP Trap Service" fills SNMPServices_Check, whose name reads as plural and
					// omits Trap; the SNMP feature above uses SNMP_Choices instead.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "SNMP Trap Service") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_SNMPServices_Check.Items.RemoveAt(1);
							Remover_Panel_Services_SNMPServices_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_SNMPServices_Check.Items.RemoveAt(2);
							Remover_Panel_Services_SNMPServices_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_SNMPServices_Check.Items.RemoveAt(3);
							Remover_Panel_Services_SNMPServices_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_SNMPServices_Check.Items.RemoveAt(4);
							Remover_Panel_Services_SNMPServices_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_SNMPServices_Check.SelectedIndex = 0;
							Remover_Panel_Services_SNMPServices_Check.Enabled = false;
							Remover_Panel_Services_SNMPServices.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_SNMPServices_Check.SelectedIndex = 0;
						}
					}
					// Example: value "1" swaps item 1 of SSDPDiscovery_Check for "-".
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "SSDP Discovery Service") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_SSDPDiscovery_Check.Items.RemoveAt(1);
							Remover_Panel_Services_SSDPDiscovery_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_SSDPDiscovery_Check.Items.RemoveAt(2);
							Remover_Panel_Services_SSDPDiscovery_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_SSDPDiscovery_Check.Items.RemoveAt(3);
							Remover_Panel_Services_SSDPDiscovery_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_SSDPDiscovery_Check.Items.RemoveAt(4);
							Remover_Panel_Services_SSDPDiscovery_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_SSDPDiscovery_Check.SelectedIndex = 0;
							Remover_Panel_Services_SSDPDiscovery_Check.Enabled = false;
							Remover_Panel_Services_SSDPDiscovery.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_SSDPDiscovery_Check.SelectedIndex = 0;
						}
					}
					// Secure Socket Tunneling Protocol Service fills SSTPService_Check, the short
					// form of the name.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Secure Socket Tunneling Protocol Service") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_SSTPService_Check.Items.RemoveAt(1);
							Remover_Panel_Services_SSTPService_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_SSTPService_Check.Items.RemoveAt(2);
							Remover_Panel_Services_SSTPService_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_SSTPService_Check.Items.RemoveAt(3);
							Remover_Panel_Services_SSTPService_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_SSTPService_Check.Items.RemoveAt(4);
							Remover_Panel_Services_SSTPService_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_SSTPService_Check.SelectedIndex = 0;
							Remover_Panel_Services_SSTPService_Check.Enabled = false;
							Remover_Panel_Services_SSTPService.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_SSTPService_Check.SelectedIndex = 0;
						}
					}
					// Superfetch Service fills Superfetch_Check. Example: value "5" selects index
					// 0 and disables both controls.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Superfetch Service") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_Superfetch_Check.Items.RemoveAt(1);
							Remover_Panel_Services_Superfetch_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_Superfetch_Check.Items.RemoveAt(2);
							Remover_Panel_Services_Superfetch_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_Superfetch_Check.Items.RemoveAt(3);
							Remover_Panel_Services_Superfetch_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_Superfetch_Check.Items.RemoveAt(4);
							Remover_Panel_Services_Superfetch_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_Superfetch_Check.SelectedIndex = 0;
							Remover_Panel_Services_Superfetch_Check.Enabled = false;
							Remover_Panel_Services_Superfetch.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_Superfetch_Check.SelectedIndex = 0;
						}
					}
					// Example: value "2" swaps item 2 of SystemEventNotificationService_Check.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "System Event Notification Service") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_SystemEventNotificationService_Check.Items.RemoveAt(1);
							Remover_Panel_Services_SystemEventNotificationService_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_SystemEventNotificationService_Check.Items.RemoveAt(2);
							Remover_Panel_Services_SystemEventNotificationService_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_SystemEventNotificationService_Check.Items.RemoveAt(3);
							Remover_Panel_Services_SystemEventNotificationService_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_SystemEventNotificationService_Check.Items.RemoveAt(4);
							Remover_Panel_Services_SystemEventNotificationService_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_SystemEventNotificationService_Check.SelectedIndex = 0;
							Remover_Panel_Services_SystemEventNotificationService_Check.Enabled = false;
							Remover_Panel_Services_SystemEventNotificationService.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_SystemEventNotificationService_Check.SelectedIndex = 0;
						}
					}
					// Telephony Service fills TelephonyService_Check under the same five-value
					// rule.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Telephony Service") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_TelephonyService_Check.Items.RemoveAt(1);
							Remover_Panel_Services_TelephonyService_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_TelephonyService_Check.Items.RemoveAt(2);
							Remover_Panel_Services_TelephonyService_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_TelephonyService_Check.Items.RemoveAt(3);
							Remover_Panel_Services_TelephonyService_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_TelephonyService_Check.Items.RemoveAt(4);
							Remover_Panel_Services_TelephonyService_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_TelephonyService_Check.SelectedIndex = 0;
							Remover_Panel_Services_TelephonyService_Check.Enabled = false;
							Remover_Panel_Services_TelephonyService.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_TelephonyService_Check.SelectedIndex = 0;
						}
					}
					// Telnet Service is keyed separately from the Telnet Client and Server feature
					// and fills TelnetService_Check.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Telnet Service") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_TelnetService_Check.Items.RemoveAt(1);
							Remover_Panel_Services_TelnetService_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_TelnetService_Check.Items.RemoveAt(2);
							Remover_Panel_Services_TelnetService_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_TelnetService_Check.Items.RemoveAt(3);
							Remover_Panel_Services_TelnetService_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_TelnetService_Check.Items.RemoveAt(4);
							Remover_Panel_Services_TelnetService_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_TelnetService_Check.SelectedIndex = 0;
							Remover_Panel_Services_TelnetService_Check.Enabled = false;
							Remover_Panel_Services_TelnetService.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_TelnetService_Check.SelectedIndex = 0;
						}
					}
					// Touch Keyboard and Handwriting Panel Service keeps every word in its control
					// name, TouchKeyboardandHandwritingPanelService_Check.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Touch Keyboard and Handwriting Panel Service") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.Items.RemoveAt(1);
							Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.Items.RemoveAt(2);
							Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.Items.RemoveAt(3);
							Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.Items.RemoveAt(4);
							Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.SelectedIndex = 0;
							Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.Enabled = false;
							Remover_Panel_Services_TouchKeyboardandHandwritingPanelService.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.SelectedIndex = 0;
						}
					}
					// Example: value "3" swaps item 3 of UPnPDeviceHost_Check; the "UPnP"
					// capitalisation must match exactly.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "UPnP Device Host Service") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_UPnPDeviceHost_Check.Items.RemoveAt(1);
							Remover_Panel_Services_UPnPDeviceHost_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_UPnPDeviceHost_Check.Items.RemoveAt(2);
							Remover_Panel_Services_UPnPDeviceHost_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_UPnPDeviceHost_Check.Items.RemoveAt(3);
							Remover_Panel_Services_UPnPDeviceHost_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_UPnPDeviceHost_Check.Items.RemoveAt(4);
							Remover_Panel_Services_UPnPDeviceHost_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_UPnPDeviceHost_Check.SelectedIndex = 0;
							Remover_Panel_Services_UPnPDeviceHost_Check.Enabled = false;
							Remover_Panel_Services_UPnPDeviceHost.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_UPnPDeviceHost_Check.SelectedIndex = 0;
						}
					}
					// Volume Shadow Copy Service fills VolumeShadowCopy_Check, dropping the word
					// Service.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Volume Shadow Copy Service") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_VolumeShadowCopy_Check.Items.RemoveAt(1);
							Remover_Panel_Services_VolumeShadowCopy_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_VolumeShadowCopy_Check.Items.RemoveAt(2);
							Remover_Panel_Services_VolumeShadowCopy_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_VolumeShadowCopy_Check.Items.RemoveAt(3);
							Remover_Panel_Services_VolumeShadowCopy_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_VolumeShadowCopy_Check.Items.RemoveAt(4);
							Remover_Panel_Services_VolumeShadowCopy_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_VolumeShadowCopy_Check.SelectedIndex = 0;
							Remover_Panel_Services_VolumeShadowCopy_Check.Enabled = false;
							Remover_Panel_Services_VolumeShadowCopy.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_VolumeShadowCopy_Check.SelectedIndex = 0;
						}
					}
					// Windows Connect Now Service fills WindowsConnectNow_Check. Example: value ""
					// selects index 0.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Windows Connect Now Service") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_WindowsConnectNow_Check.Items.RemoveAt(1);
							Remover_Panel_Services_WindowsConnectNow_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_WindowsConnectNow_Check.Items.RemoveAt(2);
							Remover_Panel_Services_WindowsConnectNow_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_WindowsConnectNow_Check.Items.RemoveAt(3);
							Remover_Panel_Services_WindowsConnectNow_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_WindowsConnectNow_Check.Items.RemoveAt(4);
							Remover_Panel_Services_WindowsConnectNow_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_WindowsConnectNow_Check.SelectedIndex = 0;
							Remover_Panel_Services_WindowsConnectNow_Check.Enabled = false;
							Remover_Panel_Services_WindowsConnectNow.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_WindowsConnectNow_Check.SelectedIndex = 0;
						}
					}
					// Example: value "4" swaps item 4 of WindowsBiometricService_Check.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Windows Biometric Service") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_WindowsBiometricService_Check.Items.RemoveAt(1);
							Remover_Panel_Services_WindowsBiometricService_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_WindowsBiometricService_Check.Items.RemoveAt(2);
							Remover_Panel_Services_WindowsBiometricService_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_WindowsBiometricService_Check.Items.RemoveAt(3);
							Remover_Panel_Services_WindowsBiometricService_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_WindowsBiometricService_Check.Items.RemoveAt(4);
							Remover_Panel_Services_WindowsBiometricService_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_WindowsBiometricService_Check.SelectedIndex = 0;
							Remover_Panel_Services_WindowsBiometricService_Check.Enabled = false;
							Remover_Panel_Services_WindowsBiometricService.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_WindowsBiometricService_Check.SelectedIndex = 0;
						}
					}
					// Unlike the Windows Defender feature, this service branch reads neither
					// Form_PresetEditorActivated nor the mounted folder; only the value decides.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Windows Defender Service") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_WindowsDefenderService_Check.Items.RemoveAt(1);
							Remover_Panel_Services_WindowsDefenderService_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_WindowsDefenderService_Check.Items.RemoveAt(2);
							Remover_Panel_Services_WindowsDefenderService_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_WindowsDefenderService_Check.Items.RemoveAt(3);
							Remover_Panel_Services_WindowsDefenderService_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_WindowsDefenderService_Check.Items.RemoveAt(4);
							Remover_Panel_Services_WindowsDefenderService_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_WindowsDefenderService_Check.SelectedIndex = 0;
							Remover_Panel_Services_WindowsDefenderService_Check.Enabled = false;
							Remover_Panel_Services_WindowsDefenderService.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_WindowsDefenderService_Check.SelectedIndex = 0;
						}
					}
					// Example: value "5" locks WindowsErrorReportingService_Check and its
					// container at index 0.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Windows Error Reporting Service") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_WindowsErrorReportingService_Check.Items.RemoveAt(1);
							Remover_Panel_Services_WindowsErrorReportingService_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_WindowsErrorReportingService_Check.Items.RemoveAt(2);
							Remover_Panel_Services_WindowsErrorReportingService_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_WindowsErrorReportingService_Check.Items.RemoveAt(3);
							Remover_Panel_Services_WindowsErrorReportingService_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_WindowsErrorReportingService_Check.Items.RemoveAt(4);
							Remover_Panel_Services_WindowsErrorReportingService_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_WindowsErrorReportingService_Check.SelectedIndex = 0;
							Remover_Panel_Services_WindowsErrorReportingService_Check.Enabled = false;
							Remover_Panel_Services_WindowsErrorReportingService.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_WindowsErrorReportingService_Check.SelectedIndex = 0;
						}
					}
					// Windows Firewall Service fills WindowsFirewall_Check, dropping the word
					// Service.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Windows Firewall Service") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_WindowsFirewall_Check.Items.RemoveAt(1);
							Remover_Panel_Services_WindowsFirewall_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_WindowsFirewall_Check.Items.RemoveAt(2);
							Remover_Panel_Services_WindowsFirewall_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_WindowsFirewall_Check.Items.RemoveAt(3);
							Remover_Panel_Services_WindowsFirewall_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_WindowsFirewall_Check.Items.RemoveAt(4);
							Remover_Panel_Services_WindowsFirewall_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_WindowsFirewall_Check.SelectedIndex = 0;
							Remover_Panel_Services_WindowsFirewall_Check.Enabled = false;
							Remover_Panel_Services_WindowsFirewall.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_WindowsFirewall_Check.SelectedIndex = 0;
						}
					}
					// The key "Windows Indexing Service" fills WindowsSearchService_Check, so the
					// control name and the key use different words.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Windows Indexing Service") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_WindowsSearchService_Check.Items.RemoveAt(1);
							Remover_Panel_Services_WindowsSearchService_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_WindowsSearchService_Check.Items.RemoveAt(2);
							Remover_Panel_Services_WindowsSearchService_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_WindowsSearchService_Check.Items.RemoveAt(3);
							Remover_Panel_Services_WindowsSearchService_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_WindowsSearchService_Check.Items.RemoveAt(4);
							Remover_Panel_Services_WindowsSearchService_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_WindowsSearchService_Check.SelectedIndex = 0;
							Remover_Panel_Services_WindowsSearchService_Check.Enabled = false;
							Remover_Panel_Services_WindowsSearchService.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_WindowsSearchService_Check.SelectedIndex = 0;
						}
					}
					// Example: value "1" swaps item 1 of WindowsStoreService_Check for "-".
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Windows Store Service") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_WindowsStoreService_Check.Items.RemoveAt(1);
							Remover_Panel_Services_WindowsStoreService_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_WindowsStoreService_Check.Items.RemoveAt(2);
							Remover_Panel_Services_WindowsStoreService_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_WindowsStoreService_Check.Items.RemoveAt(3);
							Remover_Panel_Services_WindowsStoreService_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_WindowsStoreService_Check.Items.RemoveAt(4);
							Remover_Panel_Services_WindowsStoreService_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_WindowsStoreService_Check.SelectedIndex = 0;
							Remover_Panel_Services_WindowsStoreService_Check.Enabled = false;
							Remover_Panel_Services_WindowsStoreService.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_WindowsStoreService_Check.SelectedIndex = 0;
						}
					}
					// Example: value "2" swaps item 2 of WindowsTime_Check; the key is "Windows
					// Time Service".
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Windows Time Service") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_WindowsTime_Check.Items.RemoveAt(1);
							Remover_Panel_Services_WindowsTime_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_WindowsTime_Check.Items.RemoveAt(2);
							Remover_Panel_Services_WindowsTime_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_WindowsTime_Check.Items.RemoveAt(3);
							Remover_Panel_Services_WindowsTime_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_WindowsTime_Check.Items.RemoveAt(4);
							Remover_Panel_Services_WindowsTime_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_WindowsTime_Check.SelectedIndex = 0;
							Remover_Panel_Services_WindowsTime_Check.Enabled = false;
							Remover_Panel_Services_WindowsTime.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_WindowsTime_Check.SelectedIndex = 0;
						}
					}
					// Windows Update Service sets the service list. The "Protect Windows Update"
					// preset further down is a separate key with its own control.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Windows Update Service") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_WindowsUpdate_Check.Items.RemoveAt(1);
							Remover_Panel_Services_WindowsUpdate_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_WindowsUpdate_Check.Items.RemoveAt(2);
							Remover_Panel_Services_WindowsUpdate_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_WindowsUpdate_Check.Items.RemoveAt(3);
							Remover_Panel_Services_WindowsUpdate_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_WindowsUpdate_Check.Items.RemoveAt(4);
							Remover_Panel_Services_WindowsUpdate_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_WindowsUpdate_Check.SelectedIndex = 0;
							Remover_Panel_Services_WindowsUpdate_Check.Enabled = false;
							Remover_Panel_Services_WindowsUpdate.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_WindowsUpdate_Check.SelectedIndex = 0;
						}
					}
					// The WLAN and WWAN keys differ by one letter; the exact match keeps
					// WLANAutoConfig_Check and WWANAutoConfig_Check apart.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "WLAN AutoConfig Service") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_WLANAutoConfig_Check.Items.RemoveAt(1);
							Remover_Panel_Services_WLANAutoConfig_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_WLANAutoConfig_Check.Items.RemoveAt(2);
							Remover_Panel_Services_WLANAutoConfig_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_WLANAutoConfig_Check.Items.RemoveAt(3);
							Remover_Panel_Services_WLANAutoConfig_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_WLANAutoConfig_Check.Items.RemoveAt(4);
							Remover_Panel_Services_WLANAutoConfig_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_WLANAutoConfig_Check.SelectedIndex = 0;
							Remover_Panel_Services_WLANAutoConfig_Check.Enabled = false;
							Remover_Panel_Services_WLANAutoConfig.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_WLANAutoConfig_Check.SelectedIndex = 0;
						}
					}
					// Work Folders Service fills WorkFoldersService_Check, separate from the Work
					// Folders feature.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Work Folders Service") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_WorkFoldersService_Check.Items.RemoveAt(1);
							Remover_Panel_Services_WorkFoldersService_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_WorkFoldersService_Check.Items.RemoveAt(2);
							Remover_Panel_Services_WorkFoldersService_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_WorkFoldersService_Check.Items.RemoveAt(3);
							Remover_Panel_Services_WorkFoldersService_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_WorkFoldersService_Check.Items.RemoveAt(4);
							Remover_Panel_Services_WorkFoldersService_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_WorkFoldersService_Check.SelectedIndex = 0;
							Remover_Panel_Services_WorkFoldersService_Check.Enabled = false;
							Remover_Panel_Services_WorkFoldersService.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_WorkFoldersService_Check.SelectedIndex = 0;
						}
					}
					// WWAN AutoConfig is the last service branch; after it the Services block ends
					// and the System category test follows for the same Element.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "WWAN AutoConfig Service") {
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
							Remover_Panel_Services_WWANAutoConfig_Check.Items.RemoveAt(1);
							Remover_Panel_Services_WWANAutoConfig_Check.Items.Insert(1, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
							Remover_Panel_Services_WWANAutoConfig_Check.Items.RemoveAt(2);
							Remover_Panel_Services_WWANAutoConfig_Check.Items.Insert(2, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
							Remover_Panel_Services_WWANAutoConfig_Check.Items.RemoveAt(3);
							Remover_Panel_Services_WWANAutoConfig_Check.Items.Insert(3, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "4") {
							Remover_Panel_Services_WWANAutoConfig_Check.Items.RemoveAt(4);
							Remover_Panel_Services_WWANAutoConfig_Check.Items.Insert(4, "-");
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "5") {
							Remover_Panel_Services_WWANAutoConfig_Check.SelectedIndex = 0;
							Remover_Panel_Services_WWANAutoConfig_Check.Enabled = false;
							Remover_Panel_Services_WWANAutoConfig.Enabled = false;
						}
						if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
							Remover_Panel_Services_WWANAutoConfig_Check.SelectedIndex = 0;
						}
					}
					}
					// System items act only when the flag is "true" or "OK", and take their value
					// from attribute 3. Most copy it unchecked, while the OEM folder and the two
					// file-backed items check the path first.
					if (nodesTemp.Item(j).Attributes.Item(0).InnerText == "System") {
						// The drivers path is copied without any existence test, so a path that
						// has since gone still appears in the box.
						if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Integrate - Drivers") {
							if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
								Remover_Panel_System_Drivers_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							}
						}
						// The key is matched exactly as written, "Net Framwork 3.5", so Temp.xml
						// must use this same spelling for the item to load. It is separate from
						// the "Net Framework 3.5" feature key.
						if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Integrate - Net Framwork 3.5") {
							if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
								Remover_Panel_System_NetFramework35_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							}
						}
						// The updates path is likewise copied as plain text with no existence
						// check.
						if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Integrate - Updates") {
							if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
								Remover_Panel_System_Updates_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							}
						}
						// The user folder items each fill one box on the user folders tab with
						// attribute 3 as text, with no existence check. Example: flag "OK" with
						// value "" empties the Contacts box.
						if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Folders - Contacts") {
							if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
								Remover_Panel_System_Tab_UserFolders_Contacts_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							}
						}
						if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Folders - Desktop") {
							if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
								Remover_Panel_System_Tab_UserFolders_Desktop_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							}
						}
						if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Folders - Documents") {
							if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
								Remover_Panel_System_Tab_UserFolders_Documents_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							}
						}
						if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Folders - Downloads") {
							if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
								Remover_Panel_System_Tab_UserFolders_Downloads_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							}
						}
						if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Folders - Favorites") {
							if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
								Remover_Panel_System_Tab_UserFolders_Favorites_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							}
						}
						if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Folders - Links") {
							if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
								Remover_Panel_System_Tab_UserFolders_Links_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							}
						}
						if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Folders - Music") {
							if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
								Remover_Panel_System_Tab_UserFolders_Music_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							}
						}
						if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Folders - Pictures") {
							if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
								Remover_Panel_System_Tab_UserFolders_Pictures_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							}
						}
						if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Folders - Videos") {
							if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
								Remover_Panel_System_Tab_UserFolders_Videos_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							}
						}
						// The key has a space, "Saved Games", and the control name does not.
						if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Folders - Saved Games") {
							if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
								Remover_Panel_System_Tab_UserFolders_SavedGames_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							}
						}
						if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Folders - Searches") {
							if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
								Remover_Panel_System_Tab_UserFolders_Searches_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							}
						}
						// The three temporary folder items fill the system folders tab the same
						// way, as unchecked text.
						if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Internet Explorer Temporary Folder") {
							if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
								Remover_Panel_System_Tab_SystemFolders_IETemp_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							}
						}
						if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Local Temporary Folder") {
							if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
								Remover_Panel_System_Tab_SystemFolders_LocalTemp_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							}
						}
						if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Windows Temporary Folder") {
							if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
								Remover_Panel_System_Tab_SystemFolders_WindowsTemp_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							}
						}
						// The OEM folder path is copied only if Directory.Exists finds it; a
						// missing folder leaves the box unchanged.
						if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "OEM Prepared Folder") {
							if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
								if (Directory.Exists(nodesTemp.Item(j).Attributes.Item(3).InnerText + "")) {
								Remover_Panel_System_Tab_WPI_Methods_OEMFolder_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
								}
							}
						}
						if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "OOBE Configuration") {
							if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
								// A true or OK flag unchecks the Activate box even if the file is
								// missing; only the file list text depends on File.Exists. The
								// whole file becomes one string in FileList.
								Remover_Panel_System_Tab_WPI_Methods_OOBE_Activate.Checked = false;
								if (File.Exists(nodesTemp.Item(j).Attributes.Item(3).InnerText + "")) {
									// The reader is opened on the path from attribute 3 and closed
									// straight after its single ReadToEnd call.
									r1 = new StreamReader(nodesTemp.Item(j).Attributes.Item(3).InnerText + "");
									Remover_Panel_System_Tab_WPI_Methods_OOBE_FileList.Text = r1.ReadToEnd() + "";
									r1.Close();
								}
							}
						}
						if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "WinReducer Registry Integrator") {
							if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
								// Same pattern as OOBE: the Activate box is unchecked first, then
								// the integrator text is replaced by the whole file when it
								// exists.
								Remover_Panel_System_Tab_RegistryIntegrator_Activate.Checked = false;
								if (File.Exists(nodesTemp.Item(j).Attributes.Item(3).InnerText + "")) {
									r2 = new StreamReader(nodesTemp.Item(j).Attributes.Item(3).InnerText + "");
									Remover_Panel_System_Tab_RegistryIntegrator_Text.Text = r2.ReadToEnd() + "";
									r2.Close();
								}
							}
						}
					}
					// Unattended items switch on with a true or OK flag: boxes become checked and
					// values are copied. Other flags leave the controls as they are, so nothing
					// here unchecks a box.
					if (nodesTemp.Item(j).Attributes.Item(0).InnerText == "Unattended") {
						if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Accept EULA") {
							if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
								// Unlike the Appearance checkboxes, a true or OK flag here sets
								// Checked to true.
								Remover_Panel_Unattended_AcceptEULA_Check.Checked = true;
							}
						}
						if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Computer Name") {
							if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
								Remover_Panel_Unattended_ComputerName_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							}
						}
						// Boot image selection and the local account, online account and wireless
						// setup items each have their own key and checkbox, all checked by a true
						// or OK flag.
						if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Hide Boot Image Selection") {
							if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
								Remover_Panel_Unattended_HideBootImageSelection_Check.Checked = true;
							}
						}
						if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Hide Local Account") {
							if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
								Remover_Panel_Unattended_HideLocalAccount_Check.Checked = true;
							}
						}
						if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Hide Online Account") {
							if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
								Remover_Panel_Unattended_HideOnlineAccount_Check.Checked = true;
							}
						}
						if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Hide Wireless Setup") {
							if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
								Remover_Panel_Unattended_HideWirelessSetup_Check.Checked = true;
							}
						}
						// Network Location maps "" to index 0 and "1" to "3" to that index. "0" is
						// not among the tests, so it leaves the selection unchanged, unlike the
						// Appearance combos.
						if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Network Location") {
							if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
								Remover_Panel_Unattended_HideNetworkLocation_Check.SelectedIndex = 0;
							}
							if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
								Remover_Panel_Unattended_HideNetworkLocation_Check.SelectedIndex = 1;
							}
							if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
								Remover_Panel_Unattended_HideNetworkLocation_Check.SelectedIndex = 2;
							}
							if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
								Remover_Panel_Unattended_HideNetworkLocation_Check.SelectedIndex = 3;
							}
							}
						}
						// Power Schemes uses the same mapping, gated by the flag: with flag
						// "false", even value "2" changes nothing.
						if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Power Schemes") {
							if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
								if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
									Remover_Panel_Unattended_PowerScheme_Check.SelectedIndex = 0;
								}
								if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
									Remover_Panel_Unattended_PowerScheme_Check.SelectedIndex = 1;
								}
								if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
									Remover_Panel_Unattended_PowerScheme_Check.SelectedIndex = 2;
								}
								if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
									Remover_Panel_Unattended_PowerScheme_Check.SelectedIndex = 3;
								}
							}
						}
						// Example: flag "true" with value "3" selects index 3 of
						// ProtectyourPC_Check, so the combo needs at least four items.
						if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Protect your PC") {
							if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
								Remover_Panel_Unattended_ProtectyourPC_Check.SelectedIndex = 0;
							}
							if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "1") {
								Remover_Panel_Unattended_ProtectyourPC_Check.SelectedIndex = 1;
							}
							if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "2") {
								Remover_Panel_Unattended_ProtectyourPC_Check.SelectedIndex = 2;
							}
							if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "3") {
								Remover_Panel_Unattended_ProtectyourPC_Check.SelectedIndex = 3;
							}
							}
						}
						// Screen Resolution spreads its value over attributes 3 to 6, so the
						// Element needs at least seven attributes. Example: values 1920, 1080, 32
						// and 60 in attributes 3 to 6 land in the H, V, B and Hz boxes in that
						// order.
						if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Screen Resolution") {
							if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
								Remover_Panel_Unattended_ScreenResolution_H.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
								Remover_Panel_Unattended_ScreenResolution_V.Text = nodesTemp.Item(j).Attributes.Item(4).InnerText + "";
								Remover_Panel_Unattended_ScreenResolution_B.Text = nodesTemp.Item(j).Attributes.Item(5).InnerText + "";
								Remover_Panel_Unattended_ScreenResolution_Hz.Text = nodesTemp.Item(j).Attributes.Item(6).InnerText + "";
						}
						}
						// The serial number is copied as plain text from attribute 3.
						if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Serial Number") {
							if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
								Remover_Panel_Unattended_SerialNumber_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							}
						}
						if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Activate Auto Activation") {
							if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
								Remover_Panel_Unattended_ActivateAutoActivation_Check.Checked = true;
							}
						}
						// The language name is written to the Text of the list the first pass
						// filled, and the keyboard below works the same way, so both rely on that
						// pass having run first.
						if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "System Language") {
							if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
								Remover_Panel_Unattended_Language_Check.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							}
					}
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "System Keyboard") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							Remover_Panel_Unattended_Keyboard_Check.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
						}
					}
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Text Size (DPI)") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							Remover_Panel_Unattended_DPI_Check.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
						}
					}
					// This needs a true or OK flag and TimeZones.xml on disk. The file is loaded
					// again and every Zone scanned; where Zone attribute 0 equals the stored
					// value, the list shows that Zone's attribute 1. That text matches an item
					// added at the top of the method.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Time Zone") {
						if ((nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") && File.Exists(Folder_Apps + "\\TimeZones.xml") == true) {
							xmlTimeZone = new XmlDocument();
							xmlTimeZone.Load(Folder_Apps + "\\TimeZones.xml");
							nodesTimeZone = xmlTimeZone.GetElementsByTagName("Zone");
							for (int i = 0; i < nodesTimeZone.Count; i++) {
								// There is no break, so if two Zones share one identifier, the
								// later one's text is what remains.
								if (nodesTimeZone.Item(i).Attributes.Item(0).InnerText == nodesTemp.Item(j).Attributes.Item(3).InnerText + "") {
									Remover_Panel_Unattended_TimeZone_Check.Text = nodesTimeZone.Item(i).Attributes.Item(1).InnerText + "";
								}
							}
						}
					}
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Time Zone Disable Auto Daylight") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							Remover_Panel_Unattended_TimeZoneDisabelAutoDaylight_Check.Checked = true;
						}
					}
					// The two tests are complementary, so exactly one runs: an empty value selects
					// index 0, and anything else goes to Text. The display and disk items below
					// follow the same rule.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Turn Off Computer Sleep") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
								Remover_Panel_Unattended_TurnOffComputerSleep_Check.SelectedIndex = 0;
							}
							if (nodesTemp.Item(j).Attributes.Item(3).InnerText != "") {
								Remover_Panel_Unattended_TurnOffComputerSleep_Check.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							}
						}
					}
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Turn Off Display") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
								Remover_Panel_Unattended_TurnOffDisplay_Check.SelectedIndex = 0;
							}
							if (nodesTemp.Item(j).Attributes.Item(3).InnerText != "") {
								Remover_Panel_Unattended_TurnOffDisplay_Check.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							}
						}
					}
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Turn Off Hard Disk Drive") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "") {
								Remover_Panel_Unattended_TurnOffHDD_Check.SelectedIndex = 0;
							}
							if (nodesTemp.Item(j).Attributes.Item(3).InnerText != "") {
								Remover_Panel_Unattended_TurnOffHDD_Check.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							}
						}
					}
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "WinSXS DISM Cleanup") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							Remover_Panel_Unattended_WinsxsDismCleanup_Check.Checked = true;
						}
					}
					// The ResetBase variant has its own key and checkbox; the exact match keeps it
					// from setting the plain cleanup box above.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "WinSXS DISM Cleanup (ResetBase)") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase_Check.Checked = true;
						}
					}
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Work Group Name") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							Remover_Panel_Unattended_WorkGroup_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
						}
					}
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Administrator Account") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							Remover_Panel_Unattended_AdministratorAccount_Check.Checked = true;
						}
					}
					// The administrator password is copied as plain text from attribute 3 into the
					// text box.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Administrator Password") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							Remover_Panel_Unattended_AdministratorPassword_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
						}
					}
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "User Account Name") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							Remover_Panel_Unattended_UserAccount_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
							// Attribute 4 picks the group: "" gives index 0, "Administrators"
							// index 1 and "Users" index 2, and other text leaves the choice as it
							// was. The Element needs at least five attributes here.
							if (nodesTemp.Item(j).Attributes.Item(4).InnerText == "") {
							Remover_Panel_Unattended_UserAccount_Group.SelectedIndex = 0;
							}
							if (nodesTemp.Item(j).Attributes.Item(4).InnerText == "Administrators") {
							Remover_Panel_Unattended_UserAccount_Group.SelectedIndex = 1;
							}
							if (nodesTemp.Item(j).Attributes.Item(4).InnerText == "Users") {
							Remover_Panel_Unattended_UserAccount_Group.SelectedIndex = 2;
							}
						}
					}
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "User Password") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							Remover_Panel_Unattended_UserPassword_Text.Text = nodesTemp.Item(j).Attributes.Item(3).InnerText + "";
						}
					}
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Activate Autologon") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							// else if makes the two autologon boxes exclusive for one Element:
							// "Administrator" checks only the first, "User" only the second, and
							// anything else checks neither.
							if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "Administrator") {
								Remover_Panel_Unattended_Administrator_Autologon_Check.Checked = true;
							} else if (nodesTemp.Item(j).Attributes.Item(3).InnerText == "User") {
								Remover_Panel_Unattended_User_Autologon_Check.Checked = true;
							}
						}
					}
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Turn Off Password Expiration") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							Remover_Panel_Unattended_TurnOffPasswordExpiration_Check.Checked = true;
						}
					}
					// The two encrypted drive items, provisioning and TCG security activation,
					// each check their own box on a true or OK flag.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Disable Encrypted Disk Provisioning") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							Remover_Panel_Unattended_eDrive_Provisionning_Check.Checked = true;
						}
					}
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Disable TCG Security Activation") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							Remover_Panel_Unattended_eDrive_TCG_Check.Checked = true;
						}
					}
				}
				// Preset items flagged true or OK are checked and then locked by disabling both
				// the checkbox and its container, so the user cannot clear them after loading.
				if (nodesTemp.Item(j).Attributes.Item(0).InnerText == "Presets") {
					// Automatic Removing Process also handles "false" by clearing the ISO and
					// EXPERT boxes. Because the pass runs in document order, this undoes only
					// checks set by Optimizations Elements earlier in the file; later ones check
					// the box again.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Automatic Removing Process") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							Remover_Panel_Presets_AutomaticRemovingProcess_Check.Checked = true;
							Remover_Panel_Presets_AutomaticRemovingProcess_Check.Enabled = false;
							Remover_Panel_Presets_AutomaticRemovingProcess.Enabled = false;
						} else if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "false") {
							Remover_Panel_Presets_AutomaticRemovingProcess_ISO_Check.Checked = false;
							Remover_Panel_Presets_AutomaticRemovingProcess_EXPERT_Check.Checked = false;
						}
					}
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Protect Important Files") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							Remover_Panel_Presets_ProtectImportantFiles_Check.Checked = true;
							Remover_Panel_Presets_ProtectImportantFiles_Check.Enabled = false;
							Remover_Panel_Presets_ProtectImportantFiles.Enabled = false;
						}
					}
					// The key says ModernUI while the controls say MetroUI; this branch is the
					// only link between the two names.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Protect ModernUI Apps") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							Remover_Panel_Presets_ProtectMetroUIApps_Check.Checked = true;
							Remover_Panel_Presets_ProtectMetroUIApps_Check.Enabled = false;
							Remover_Panel_Presets_ProtectMetroUIApps.Enabled = false;
						}
					}
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Protect MS Office") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							Remover_Panel_Presets_ProtectMSOffice_Check.Checked = true;
							Remover_Panel_Presets_ProtectMSOffice_Check.Enabled = false;
							Remover_Panel_Presets_ProtectMSOffice.Enabled = false;
						}
					}
					// "Protect MS Online Account" fills the ProtectMSAccount controls, with the
					// word Online dropped.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Protect MS Online Account") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							Remover_Panel_Presets_ProtectMSAccount_Check.Checked = true;
							Remover_Panel_Presets_ProtectMSAccount_Check.Enabled = false;
							Remover_Panel_Presets_ProtectMSAccount.Enabled = false;
						}
					}
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Protect Sysprep") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							Remover_Panel_Presets_ProtectSysprep_Check.Checked = true;
							Remover_Panel_Presets_ProtectSysprep_Check.Enabled = false;
							Remover_Panel_Presets_ProtectSysprep.Enabled = false;
						}
					}
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Protect VirtualBox") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							Remover_Panel_Presets_ProtectVirtualBox_Check.Checked = true;
							Remover_Panel_Presets_ProtectVirtualBox_Check.Enabled = false;
							Remover_Panel_Presets_ProtectVirtualBox.Enabled = false;
						}
					}
					// The controls are named WMwarePlayerandWorkstation while the key reads
					// "Protect VMware Player and Workstation", so search for both spellings when
					// changing it.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Protect VMware Player and Workstation") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							Remover_Panel_Presets_WMwarePlayerandWorkstation_Check.Checked = true;
							Remover_Panel_Presets_WMwarePlayerandWorkstation_Check.Enabled = false;
							Remover_Panel_Presets_WMwarePlayerandWorkstation.Enabled = false;
						}
					}
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Protect Windows Activation GUI") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							Remover_Panel_Presets_ProtectWindowsActivationGUI_Check.Checked = true;
							Remover_Panel_Presets_ProtectWindowsActivationGUI_Check.Enabled = false;
							Remover_Panel_Presets_ProtectWindowsActivationGUI.Enabled = false;
						}
					}
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Protect Windows Media Center") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							Remover_Panel_Presets_ProtectWindowsMediaCenter_Check.Checked = true;
							Remover_Panel_Presets_ProtectWindowsMediaCenter_Check.Enabled = false;
							Remover_Panel_Presets_ProtectWindowsMediaCenter.Enabled = false;
						}
					}
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Protect Windows Media Player") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							Remover_Panel_Presets_ProtectWindowsMediaPlayer_Check.Checked = true;
							Remover_Panel_Presets_ProtectWindowsMediaPlayer_Check.Enabled = false;
							Remover_Panel_Presets_ProtectWindowsMediaPlayer.Enabled = false;
						}
					}
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Protect Windows Search") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							Remover_Panel_Presets_ProtectWindowsSearch_Check.Checked = true;
							Remover_Panel_Presets_ProtectWindowsSearch_Check.Enabled = false;
							Remover_Panel_Presets_ProtectWindowsSearch.Enabled = false;
						}
					}
					// Protect Windows Update is distinct from the Windows Update Service key
					// above; this one only checks and locks the preset checkbox.
					if (nodesTemp.Item(j).Attributes.Item(1).InnerText == "Protect Windows Update") {
						if (nodesTemp.Item(j).Attributes.Item(2).InnerText == "true" | nodesTemp.Item(j).Attributes.Item(2).InnerText == "OK") {
							Remover_Panel_Presets_ProtectWindowsUpdate_Check.Checked = true;
							Remover_Panel_Presets_ProtectWindowsUpdate_Check.Enabled = false;
							Remover_Panel_Presets_ProtectWindowsUpdate.Enabled = false;
						}
					}
				}
			}
		}
		
	}
	#endregion

}
}
