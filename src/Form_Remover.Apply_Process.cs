/*
 * Copies the Remover form's current choices into the XML settings file Temp.xml in Folder_Apps,
 * then calls AutoRemove_Process and Protect_Process. Apply_Process loads the file once into an
 * XmlDocument and makes a series of passes over its Element nodes: Appearance and Features, the
 * twelve top-level groups of the Remover tree, Services, System paths, Unattended options (only
 * when their activation box is checked) and Presets. Each Element is read by attribute position:
 * attribute 0 names the section, attribute 1 the entry, attribute 2 receives "true" or "false",
 * and attribute 3 onward receive values. A matching entry is edited in memory, and the whole
 * document is saved back to the same path straight away, so the file on disk follows every change.
 * The two closing calls run only after every pass has finished and saved.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace BelraTro
{
	public partial class Form_Remover : Form
	{
		/// <summary>
		/// Takes no arguments and returns nothing. All input comes from the form's controls and the
		/// Remover tree. All output goes to Temp.xml and, for two System entries, to BelraTro.cmd,
		/// BelraTro.reg and one file under Folder_Integrate. No exception is caught here. Any of
		/// these stops the method: a missing or malformed Temp.xml, an Element with too few
		/// attributes, a Remover tree with fewer than twelve top-level nodes, or a failed save.
		/// Whatever was saved before the failure stays on disk, and the two closing calls are
		/// skipped.
		/// </summary>
		private void Apply_Process()
		{
			// Both variables are declared without a value. i serves only the Services pass further
			// down, and elementsByTagName is reassigned several times below, once per later pass
			// and once per checked tree child.
			XmlNodeList elementsByTagName;
			int i;
			XmlDocument xmlDocument = null;
			elementsByTagName = null;
			// One XmlDocument serves the whole method. Every pass edits this object and writes it
			// back, so a change made in an early pass is visible to later ones. The System pass
			// relies on this when it compares a text box with the value already stored in
			// attribute 3.
			xmlDocument = new XmlDocument();
			// The path is Folder_Apps joined with "\\Temp.xml", the same path that every Save
			// below writes to, so the file is read once and then rewritten in place. If the file
			// is missing or is not well-formed XML, Load throws and nothing after this point runs.
			xmlDocument.Load(Folder_Apps + "\\Temp.xml");
			// Collects every element named Element anywhere in the document, in document order,
			// whatever its parent. This pass and the later ones only change attribute values and
			// never add or remove nodes. The count and order seen here therefore hold for the
			// whole method.
			elementsByTagName = xmlDocument.GetElementsByTagName("Element");
			var index = 0;
			// One pass covers both the Appearance and the Features sections. Each element is
			// tested against both section names in turn. An element can match at most one of them,
			// because attribute 0 holds a single value.
			while (index < elementsByTagName.Count)
			{
				// Attributes are read by position, not by name. Temp.xml must therefore list them
				// in the order section, entry, flag, value. For an Element with no attributes,
				// Item(0) returns null and the InnerText read throws, ending the method. The same
				// holds wherever a later branch reads or writes an attribute position the element
				// does not have.
				if (elementsByTagName.Item(index).Attributes.Item(0).InnerText == "Appearance")
				{
					// The Appearance entries fall into three groups, each opened by its own check
					// box: desktop context menu, theme support and various customizations. With a
					// group's box clear, none of its entries is touched, so their flags and values
					// stay as they were loaded. Nothing in this pass writes "false", so it can
					// switch an entry on but never off.
					if (Remover_Panel_Appearance_ActivateDesktopContextMenu_Check.Checked == true)
					{
						// The group's own activation entry is flagged from the check box alone;
						// there is no value to copy for it.
						if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
						    "Activate Desktop Context Menu")
						{
							// Only attribute 2 changes here. Attribute 3 of this entry keeps
							// whatever the file already held.
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							// Save rewrites the whole document to Temp.xml, not just this element.
							// A save follows each single change here and in every later branch. A
							// failure partway through therefore leaves the file holding every
							// change made up to the last successful save.
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						// From here on, each menu entry needs both the group box checked and its
						// own text box non-empty. An empty box leaves the entry exactly as loaded
						// rather than clearing it. Example: Safe Mode text "x" sets attribute 2 to
						// "true" and attribute 3 to "x"; an empty Safe Mode box writes nothing for
						// that entry.
						if (elementsByTagName.Item(index).Attributes.Item(1).InnerText == "Safe Mode" && Remover_Panel_Appearance_SafeMode_Text.Text != "")
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							// Attribute 3 gets the text box contents unchanged; appending an empty
							// string adds nothing. The same pattern repeats for the Hibernate,
							// Logout, Restart, Shutdown and hybrid shutdown entries below, each
							// reading its own text box.
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = Remover_Panel_Appearance_SafeMode_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						// The entry names compared here must equal attribute 1 in Temp.xml
						// character for character. C# string equality is ordinal and
						// case-sensitive, so an element named "hibernate" or "Hibernate " in the
						// file would never match, and its text box would be ignored without any
						// error.
						if (elementsByTagName.Item(index).Attributes.Item(1).InnerText == "Hibernate" && Remover_Panel_Appearance_Hibernate_Text.Text != "")
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = Remover_Panel_Appearance_Hibernate_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						// Logout reads Remover_Panel_Appearance_Logout_Text. An empty box means
						// the stored flag and value stay as they came from the file, even if the
						// file had this entry switched on.
						if (elementsByTagName.Item(index).Attributes.Item(1).InnerText == "Logout" && Remover_Panel_Appearance_Logout_Text.Text != "")
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = Remover_Panel_Appearance_Logout_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						// Restart follows the same rule: both the group box and a non-empty text
						// box are needed before anything is written.
						if (elementsByTagName.Item(index).Attributes.Item(1).InnerText == "Restart" && Remover_Panel_Appearance_Restart_Text.Text != "")
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = Remover_Panel_Appearance_Restart_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						// An element named "Shutdown (Hybrid)" fails this plain "Shutdown" test,
						// because the comparison is exact equality and not a prefix match. It is
						// handled only by the next block, with its own text box.
						if (elementsByTagName.Item(index).Attributes.Item(1).InnerText == "Shutdown" && Remover_Panel_Appearance_Shutdown_Text.Text != "")
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = Remover_Panel_Appearance_Shutdown_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						// This is the hybrid entry, reading
						// Remover_Panel_Appearance_HybridShutdown_Text. It is the last entry gated
						// by the context-menu box.
						if (elementsByTagName.Item(index).Attributes.Item(1).InnerText == "Shutdown (Hybrid)" && Remover_Panel_Appearance_HybridShutdown_Text.Text != "")
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = Remover_Panel_Appearance_HybridShutdown_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					// Second Appearance group. As with the first, a clear box leaves every listed
					// entry untouched. The box is tested for every Appearance element, even though
					// only the entries named below can match inside it.
					if (Remover_Panel_Appearance_ActivateThemeSupport_Check.Checked == true)
					{
						// Flags the theme-support entry itself; no value is copied for it.
						if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
						    "Activate Theme Support")
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						// From here to the Windows Theme entry the pattern is the same. The entry
						// name must match and its text box must hold text. Then the flag becomes
						// "true" and attribute 3 takes the text.
						if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
						    "WinReducer Theme Pack" && Remover_Panel_Appearance_WinReducerThemePack_Text.Text != "")
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = Remover_Panel_Appearance_WinReducerThemePack_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						// Each background entry takes the text of its own box. Nothing here checks
						// what the text contains, so whatever is typed is stored as-is in
						// attribute 3.
						if (elementsByTagName.Item(index).Attributes.Item(1).InnerText == "Background - Boot" && Remover_Panel_Appearance_BackgroundBoot_Text.Text != "")
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = Remover_Panel_Appearance_BackgroundBoot_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						// "Background - Boot" and "Background - Boot Window" are separate entries.
						// Exact equality keeps them apart, so each reads only its own box.
						if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
						    "Background - Boot Window" && Remover_Panel_Appearance_BackgroundBootWindow_Text.Text != "")
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = Remover_Panel_Appearance_BackgroundBootWindow_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
						    "Background - Lockscreen" && Remover_Panel_Appearance_BackgroundLockscreen_Text.Text != "")
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = Remover_Panel_Appearance_BackgroundLockscreen_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						// The Logo entry reads Remover_Panel_Appearance_BackgroundLogo_Text. An
						// empty box leaves a previously stored value in place.
						if (elementsByTagName.Item(index).Attributes.Item(1).InnerText == "Background - Logo" && Remover_Panel_Appearance_BackgroundLogo_Text.Text != "")
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = Remover_Panel_Appearance_BackgroundLogo_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
						    "Background - Picture Password" && Remover_Panel_Appearance_BackgroundPicturePassword_Text.Text != "")
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = Remover_Panel_Appearance_BackgroundPicturePassword_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (elementsByTagName.Item(index).Attributes.Item(1).InnerText == "Background - Wallpaper" && Remover_Panel_Appearance_BackgroundWallpaper_Text.Text != "")
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = Remover_Panel_Appearance_BackgroundWallpaper_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						// The cursor entries read text boxes whose names use Mouse rather than
						// Cursor. For example, "Cursor - Arrow" reads
						// Remover_Panel_Appearance_MouseArrow_Text. Adding a cursor entry needs
						// both the name string here and a matching control on the form.
						if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
						    "Cursor - Arrow" && Remover_Panel_Appearance_MouseArrow_Text.Text != "")
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = Remover_Panel_Appearance_MouseArrow_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
						    "Cursor - Busy" && Remover_Panel_Appearance_MouseBusy_Text.Text != "")
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = Remover_Panel_Appearance_MouseBusy_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
						    "Cursor - Cross" && Remover_Panel_Appearance_MouseCross_Text.Text != "")
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = Remover_Panel_Appearance_MouseCross_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
						    "Cursor - Help" && Remover_Panel_Appearance_MouseHelp_Text.Text != "")
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = Remover_Panel_Appearance_MouseHelp_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
						    "Cursor - Link" && Remover_Panel_Appearance_MouseLink_Text.Text != "")
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText =
								Remover_Panel_Appearance_MouseLink_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
						    "Cursor - Move" && Remover_Panel_Appearance_MouseMove_Text.Text != "")
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText =
								Remover_Panel_Appearance_MouseMove_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
						    "Cursor - Pen" && Remover_Panel_Appearance_MousePen_Text.Text != "")
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = Remover_Panel_Appearance_MousePen_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						// The two diagonal resize entries differ only in their final digit. Each
						// reads its own box: MouseResizeDiagonal1_Text for 1 and
						// MouseResizeDiagonal2_Text for 2.
						if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
						    "Cursor - Resize Diagonal 1" && Remover_Panel_Appearance_MouseResizeDiagonal1_Text.Text != "")
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = Remover_Panel_Appearance_MouseResizeDiagonal1_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (elementsByTagName.Item(index).Attributes.Item(1).InnerText == "Cursor - Resize Diagonal 2" && Remover_Panel_Appearance_MouseResizeDiagonal2_Text.Text != "")
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = Remover_Panel_Appearance_MouseResizeDiagonal2_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
						    "Cursor - Resize Horizontal" && Remover_Panel_Appearance_MouseResizeHorizontal_Text.Text != "")
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = Remover_Panel_Appearance_MouseResizeHorizontal_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
						    "Cursor - Resize Vertical" && Remover_Panel_Appearance_MouseResizeVertical_Text.Text != "")
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = Remover_Panel_Appearance_MouseResizeVertical_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						// "Cursor - Text" reads Remover_Panel_Appearance_MouseText_Text. The
						// repeated "Text" in the name is the cursor's name followed by the usual
						// _Text suffix.
						if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
						    "Cursor - Text" && Remover_Panel_Appearance_MouseText_Text.Text != "")
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText =
								Remover_Panel_Appearance_MouseText_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
						    "Cursor - Unavailable" && Remover_Panel_Appearance_MouseUnavailable_Text.Text != "")
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = Remover_Panel_Appearance_MouseUnavailable_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
						    "Cursor - Up" && Remover_Panel_Appearance_MouseUp_Text.Text != "")
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = Remover_Panel_Appearance_MouseUp_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
						    "Cursor - Working" && Remover_Panel_Appearance_MouseWorking_Text.Text != "")
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = Remover_Panel_Appearance_MouseWorking_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						// The file-replacer entries are named by a .dll file name. As with the
						// others, the stored value is just the contents of the matching box, and
						// the name comparison is case-sensitive.
						if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
						    "Imageres.dll" && Remover_Panel_Appearance_FileReplacer_Imageres_Text.Text != "")
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = Remover_Panel_Appearance_FileReplacer_Imageres_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
						    "Shell32.dll" && Remover_Panel_Appearance_FileReplacer_Shell32_Text.Text != "")
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = Remover_Panel_Appearance_FileReplacer_Shell32_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						// The Modern UI entries test and copy the Text of controls whose names end
						// in _Check. They therefore read what the control currently displays, not
						// a checked state. Any non-empty display text is stored as-is in attribute
						// 3.
						if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
						    "Modern UI Background" && Remover_Panel_Appearance_ModernUIBackground_Check.Text != "")
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = Remover_Panel_Appearance_ModernUIBackground_Check.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						// "Modern UI Color (Accent)" reads ModernUIColorHighlight_Check and
						// "Modern UI Color (Background)" reads ModernUIColor_Check. The pairing is
						// fixed by this code, not by similar names, so keep it in mind when
						// changing either control.
						if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
						    "Modern UI Color (Accent)" && Remover_Panel_Appearance_ModernUIColorHighlight_Check.Text != "")
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = Remover_Panel_Appearance_ModernUIColorHighlight_Check.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
						    "Modern UI Color (Background)" && Remover_Panel_Appearance_ModernUIColor_Check.Text != "")
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = Remover_Panel_Appearance_ModernUIColor_Check.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						// The login colour entry reads ModernUIColorLogin_Check. Like its
						// neighbours, it stores display text rather than a position in the list.
						if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
						    "Modern UI Color (Login)" && Remover_Panel_Appearance_ModernUIColorLogin_Check.Text != "")
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = Remover_Panel_Appearance_ModernUIColorLogin_Check.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						// Last theme-support entry. Its text box is the only source for attribute
						// 3, and an empty box leaves the loaded value.
						if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
						    "Windows Theme" && Remover_Panel_Appearance_WindowsTheme_Text.Text != "")
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = Remover_Panel_Appearance_WindowsTheme_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					// Third Appearance group. Its entries mostly come from drop-down lists. Each
					// stores either the list's displayed text or a number taken from the selected
					// position.
					if (Remover_Panel_Appearance_ActivateVariousCustomizations_Check.Checked == true)
					{
						// The group's activation entry, flagged from the check box with no value.
						if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
						    "Activate Various Customizations")
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						// The non-empty text test only gates entry; the value written depends
						// solely on SelectedIndex. Positions 1, 2 and 3 store "1", "2" and "3".
						// Position 0 or no selection (-1) writes nothing, leaving the loaded flag
						// and value in place. Example: with the third item selected (index 2), the
						// flag becomes "true" and the value "2".
						if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
						    "Control Panel View" && Remover_Panel_Appearance_ControlPanelView_Check.Text != "")
						{
							// The three index tests are separate ifs, but SelectedIndex holds one
							// value at a time, so at most one of them writes.
							if (Remover_Panel_Appearance_ControlPanelView_Check.SelectedIndex == 1)
							{
								elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
								elementsByTagName.Item(index).Attributes.Item(3).InnerText = "1";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
							if (Remover_Panel_Appearance_ControlPanelView_Check.SelectedIndex == 2)
							{
								elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
								elementsByTagName.Item(index).Attributes.Item(3).InnerText = "2";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
							if (Remover_Panel_Appearance_ControlPanelView_Check.SelectedIndex == 3)
							{
								elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
								elementsByTagName.Item(index).Attributes.Item(3).InnerText = "3";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
						}
						// Mouse sensitivity is stored as the list's displayed text, not its index.
						// The item texts in that list are therefore exactly what ends up in
						// Temp.xml.
						if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
						    "Mouse - Sensitivity" && Remover_Panel_Appearance_MouseSensitivity_Check.Text != "")
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = Remover_Panel_Appearance_MouseSensitivity_Check.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						// Same index-to-text mapping as Control Panel View: indexes 1 to 3 become
						// "1" to "3", and anything else writes nothing.
						if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
						    "Open Files Click" && Remover_Panel_Appearance_OpenFilesClick_Check.Text != "")
						{
							if (Remover_Panel_Appearance_OpenFilesClick_Check.SelectedIndex == 1)
							{
								elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
								elementsByTagName.Item(index).Attributes.Item(3).InnerText = "1";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
							if (Remover_Panel_Appearance_OpenFilesClick_Check.SelectedIndex == 2)
							{
								elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
								elementsByTagName.Item(index).Attributes.Item(3).InnerText = "2";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
							if (Remover_Panel_Appearance_OpenFilesClick_Check.SelectedIndex == 3)
							{
								elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
								elementsByTagName.Item(index).Attributes.Item(3).InnerText = "3";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
						}
						// Taskbar Position allows one more position than the other lists: indexes
						// 1 to 4 become "1" to "4". Example: index 4 gives "4", while an index of
						// 5 or more writes nothing.
						if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
						    "Taskbar Position" && Remover_Panel_Appearance_TaskbarPosition_Check.Text != "")
						{
							if (Remover_Panel_Appearance_TaskbarPosition_Check.SelectedIndex == 1)
							{
								elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
								elementsByTagName.Item(index).Attributes.Item(3).InnerText = "1";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
							if (Remover_Panel_Appearance_TaskbarPosition_Check.SelectedIndex == 2)
							{
								elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
								elementsByTagName.Item(index).Attributes.Item(3).InnerText = "2";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
							if (Remover_Panel_Appearance_TaskbarPosition_Check.SelectedIndex == 3)
							{
								elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
								elementsByTagName.Item(index).Attributes.Item(3).InnerText = "3";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
							if (Remover_Panel_Appearance_TaskbarPosition_Check.SelectedIndex == 4)
							{
								elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
								elementsByTagName.Item(index).Attributes.Item(3).InnerText = "4";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
						}
						// Taskbar Size, like Mouse Sensitivity, stores the displayed text
						// directly, with no mapping.
						if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
						    "Taskbar Size" && Remover_Panel_Appearance_TaskbarSize_Check.Text != "")
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = Remover_Panel_Appearance_TaskbarSize_Check.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
				}
				// Features section. Each known feature reads its own drop-down list, and the
				// selected position picks one of three words for attribute 3.
				if (elementsByTagName.Item(index).Attributes.Item(0).InnerText == "Features")
				{
					// Position 1 stores "enable", 2 stores "disable" and 3 stores "remove", each
					// with the flag set to "true". Position 0 or no selection writes nothing, so
					// the entry keeps the flag and value it was loaded with. Example: choosing the
					// third item of the Direct Play list (index 2) gives flag "true" and value
					// "disable".
					if (elementsByTagName.Item(index).Attributes.Item(1).InnerText == "Direct Play" && (Remover_Panel_Features_DirectPlay_Choices.Text != "" || Remover_Panel_Features_DirectPlay_Choices.Text != "-"))
					{
						// Only one of these three tests can be true for a given SelectedIndex, so
						// the entry is written at most once per element.
						if (Remover_Panel_Features_DirectPlay_Choices.SelectedIndex == 1)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "enable";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Features_DirectPlay_Choices.SelectedIndex == 2)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "disable";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Features_DirectPlay_Choices.SelectedIndex == 3)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "remove";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					// Hyper-V uses the same three-way mapping from its own list. The entry name in
					// Temp.xml must be exactly "Hyper-V", hyphen included.
					if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
					    "Hyper-V" && (Remover_Panel_Features_HyperV_Choices.Text != "" || Remover_Panel_Features_HyperV_Choices.Text != "-"))
					{
						if (Remover_Panel_Features_HyperV_Choices.SelectedIndex == 1)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "enable";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Features_HyperV_Choices.SelectedIndex == 2)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "disable";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Features_HyperV_Choices.SelectedIndex == 3)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "remove";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					// The compared name is "Internet Explorer 11", while the control is named
					// InternetExplorer. The string, not the control name, is what must match
					// Temp.xml.
					if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
					    "Internet Explorer 11" && (Remover_Panel_Features_InternetExplorer_Choices.Text != "" || Remover_Panel_Features_InternetExplorer_Choices.Text != "-"))
					{
						if (Remover_Panel_Features_InternetExplorer_Choices.SelectedIndex == 1)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "enable";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Features_InternetExplorer_Choices.SelectedIndex == 2)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "disable";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Features_InternetExplorer_Choices.SelectedIndex == 3)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "remove";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					// Entry names containing dots, such as "Net Framework 3.5", are compared as
					// plain strings; no version parsing happens.
					if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
					    "Net Framework 3.5" && (Remover_Panel_Features_Framework35_Choices.Text != "" || Remover_Panel_Features_Framework35_Choices.Text != "-"))
					{
						if (Remover_Panel_Features_Framework35_Choices.SelectedIndex == 1)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "enable";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Features_Framework35_Choices.SelectedIndex == 2)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "disable";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Features_Framework35_Choices.SelectedIndex == 3)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "remove";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					// The longer feature names must be reproduced exactly, spaces included, for
					// the entry to be found. A name that matches no Element simply writes nothing,
					// with no error.
					if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
					    "Net Framework 4.5 Network Advanced Services" && (Remover_Panel_Features_Framework45AdvServices_Choices.Text != "" || Remover_Panel_Features_Framework45AdvServices_Choices.Text != "-"))
					{
						if (Remover_Panel_Features_Framework45AdvServices_Choices.SelectedIndex == 1)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "enable";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Features_Framework45AdvServices_Choices.SelectedIndex == 2)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "disable";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Features_Framework45AdvServices_Choices.SelectedIndex == 3)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "remove";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					// The printing features are four separate entries, each with its own list, so
					// they can be set to different words in one run.
					if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
					    "Printing - LPR Port Monitor" && (Remover_Panel_Features_Printing_LPR_Choices.Text != "" || Remover_Panel_Features_Printing_LPR_Choices.Text != "-"))
					{
						if (Remover_Panel_Features_Printing_LPR_Choices.SelectedIndex == 1)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "enable";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Features_Printing_LPR_Choices.SelectedIndex == 2)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "disable";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Features_Printing_LPR_Choices.SelectedIndex == 3)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "remove";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
					    "Printing - LPD Print Service" && (Remover_Panel_Features_Printing_LPD_Choices.Text != "" || Remover_Panel_Features_Printing_LPD_Choices.Text != "-"))
					{
						if (Remover_Panel_Features_Printing_LPD_Choices.SelectedIndex == 1)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "enable";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Features_Printing_LPD_Choices.SelectedIndex == 2)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "disable";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Features_Printing_LPD_Choices.SelectedIndex == 3)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "remove";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
					    "Printing - Internet Printing" && (Remover_Panel_Features_PrintingInternet_Choices.Text != "" || Remover_Panel_Features_PrintingInternet_Choices.Text != "-"))
					{
						if (Remover_Panel_Features_PrintingInternet_Choices.SelectedIndex == 1)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "enable";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Features_PrintingInternet_Choices.SelectedIndex == 2)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "disable";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Features_PrintingInternet_Choices.SelectedIndex == 3)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "remove";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
					    "Printing - Fax and Scan Services" && (Remover_Panel_Features_PrintingFax_Choices.Text != "" || Remover_Panel_Features_PrintingFax_Choices.Text != "-"))
					{
						if (Remover_Panel_Features_PrintingFax_Choices.SelectedIndex == 1)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "enable";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Features_PrintingFax_Choices.SelectedIndex == 2)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "disable";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Features_PrintingFax_Choices.SelectedIndex == 3)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "remove";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					// Remote access and the remote differential API entry below use the same
					// enable/disable/remove mapping, each from its own list.
					if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
					    "Remote Access Connection" && (Remover_Panel_Features_RemoteAccessConnection_Choices.Text != "" || Remover_Panel_Features_RemoteAccessConnection_Choices.Text != "-"))
					{
						if (Remover_Panel_Features_RemoteAccessConnection_Choices.SelectedIndex == 1)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "enable";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Features_RemoteAccessConnection_Choices.SelectedIndex == 2)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "disable";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Features_RemoteAccessConnection_Choices.SelectedIndex == 3)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "remove";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
					    "Remote Differential Compression API" && (Remover_Panel_Features_RemoteDifferentialAPI_Choices.Text != "" || Remover_Panel_Features_RemoteDifferentialAPI_Choices.Text != "-"))
					{
						if (Remover_Panel_Features_RemoteDifferentialAPI_Choices.SelectedIndex == 1)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "enable";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Features_RemoteDifferentialAPI_Choices.SelectedIndex == 2)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "disable";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Features_RemoteDifferentialAPI_Choices.SelectedIndex == 3)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "remove";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
					    "Simple TCP" && (Remover_Panel_Features_SimpleTCP_Choices.Text != "" || Remover_Panel_Features_SimpleTCP_Choices.Text != "-"))
					{
						if (Remover_Panel_Features_SimpleTCP_Choices.SelectedIndex == 1)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "enable";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Features_SimpleTCP_Choices.SelectedIndex == 2)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "disable";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Features_SimpleTCP_Choices.SelectedIndex == 3)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "remove";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					// Names with a parenthesised abbreviation, here SNMP, must include the
					// parentheses exactly as Temp.xml has them.
					if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
					    "Simple Network Management Protocol (SNMP)" && (Remover_Panel_Features_SNMP_Choices.Text != "" || Remover_Panel_Features_SNMP_Choices.Text != "-"))
					{
						if (Remover_Panel_Features_SNMP_Choices.SelectedIndex == 1)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "enable";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Features_SNMP_Choices.SelectedIndex == 2)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "disable";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Features_SNMP_Choices.SelectedIndex == 3)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "remove";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(index).Attributes.Item(1).InnerText == "SMB1 Protocol" && (Remover_Panel_Features_SMB1_Choices.Text != "" || Remover_Panel_Features_SMB1_Choices.Text != "-"))
					{
						if (Remover_Panel_Features_SMB1_Choices.SelectedIndex == 1)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "enable";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Features_SMB1_Choices.SelectedIndex == 2)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "disable";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Features_SMB1_Choices.SelectedIndex == 3)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "remove";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
					    "Telnet Client and Server" && (Remover_Panel_Features_Telnet_Choices.Text != "" || Remover_Panel_Features_Telnet_Choices.Text != "-"))
					{
						if (Remover_Panel_Features_Telnet_Choices.SelectedIndex == 1)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "enable";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Features_Telnet_Choices.SelectedIndex == 2)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "disable";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Features_Telnet_Choices.SelectedIndex == 3)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "remove";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
					    "Trivial File Transfer Protocol (TFTP)" && (Remover_Panel_Features_TFTP_Choices.Text != "" || Remover_Panel_Features_TFTP_Choices.Text != "-"))
					{
						if (Remover_Panel_Features_TFTP_Choices.SelectedIndex == 1)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "enable";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Features_TFTP_Choices.SelectedIndex == 2)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "disable";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Features_TFTP_Choices.SelectedIndex == 3)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "remove";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					// The TIFF entry has the longest name in this pass. Its parentheses and
					// capitalisation must match the file exactly.
					if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
					    "Tagged Image File Format IFilter (TIFF iFilter)" && (Remover_Panel_Features_TIFF_Choices.Text != "" || Remover_Panel_Features_TIFF_Choices.Text != "-"))
					{
						if (Remover_Panel_Features_TIFF_Choices.SelectedIndex == 1)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "enable";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Features_TIFF_Choices.SelectedIndex == 2)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "disable";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Features_TIFF_Choices.SelectedIndex == 3)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "remove";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					// This is the Windows Defender feature entry. The Services pass later has a
					// separate "Windows Defender Service" entry with its own list, and the two are
					// written independently.
					if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
					    "Windows Defender" && (Remover_Panel_Features_WindowsDefender_Choices.Text != "" || Remover_Panel_Features_WindowsDefender_Choices.Text != "-"))
					{
						if (Remover_Panel_Features_WindowsDefender_Choices.SelectedIndex == 1)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "enable";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Features_WindowsDefender_Choices.SelectedIndex == 2)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "disable";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Features_WindowsDefender_Choices.SelectedIndex == 3)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "remove";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
					    "Windows Media Player" && (Remover_Panel_Features_WindowsMediaPlayer_Choices.Text != "" || Remover_Panel_Features_WindowsMediaPlayer_Choices.Text != "-"))
					{
						if (Remover_Panel_Features_WindowsMediaPlayer_Choices.SelectedIndex == 1)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "enable";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Features_WindowsMediaPlayer_Choices.SelectedIndex == 2)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "disable";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Features_WindowsMediaPlayer_Choices.SelectedIndex == 3)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "remove";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
					    "Windows Mobile PC" && (Remover_Panel_Features_WindowsMobilePC_Choices.Text != "" || Remover_Panel_Features_WindowsMobilePC_Choices.Text != "-"))
					{
						if (Remover_Panel_Features_WindowsMobilePC_Choices.SelectedIndex == 1)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "enable";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Features_WindowsMobilePC_Choices.SelectedIndex == 2)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "disable";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Features_WindowsMobilePC_Choices.SelectedIndex == 3)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "remove";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					// The PowerShell entry reads Remover_Panel_Features_WindowsPowershell_Choices
					// and uses the same three words.
					if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
					    "Windows PowerShell" && (Remover_Panel_Features_WindowsPowershell_Choices.Text != "" || Remover_Panel_Features_WindowsPowershell_Choices.Text != "-"))
					{
						if (Remover_Panel_Features_WindowsPowershell_Choices.SelectedIndex == 1)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "enable";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Features_WindowsPowershell_Choices.SelectedIndex == 2)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "disable";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Features_WindowsPowershell_Choices.SelectedIndex == 3)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "remove";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(index).Attributes.Item(1).InnerText ==
					    "Windows Search" && (Remover_Panel_Features_WindowsSearch_Choices.Text != "" || Remover_Panel_Features_WindowsSearch_Choices.Text != "-"))
					{
						if (Remover_Panel_Features_WindowsSearch_Choices.SelectedIndex == 1)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "enable";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Features_WindowsSearch_Choices.SelectedIndex == 2)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "disable";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Features_WindowsSearch_Choices.SelectedIndex == 3)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "remove";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					// Work Folders here is the feature. "Work Folders Service" in the Services
					// pass is a different entry with a different control.
					if (elementsByTagName.Item(index).Attributes.Item(1).InnerText == "Work Folders" && (Remover_Panel_Features_Workfolders_Choices.Text != "" || Remover_Panel_Features_Workfolders_Choices.Text != "-"))
					{
						if (Remover_Panel_Features_Workfolders_Choices.SelectedIndex == 1)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "enable";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Features_Workfolders_Choices.SelectedIndex == 2)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "disable";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Features_Workfolders_Choices.SelectedIndex == 3)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "remove";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					// Last Features entry. Any Features element whose name is not listed in this
					// block passes through unchanged.
					if (elementsByTagName.Item(index).Attributes.Item(1).InnerText == "XPS Viewer and Printer" && (Remover_Panel_Features_XPS_Choices.Text != "" || Remover_Panel_Features_XPS_Choices.Text != "-"))
					{
						if (Remover_Panel_Features_XPS_Choices.SelectedIndex == 1)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "enable";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Features_XPS_Choices.SelectedIndex == 2)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "disable";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Features_XPS_Choices.SelectedIndex == 3)
						{
							elementsByTagName.Item(index).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(index).Attributes.Item(3).InnerText = "remove";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
				}
				// Advances to the next element. Both section tests above run for every element,
				// whether or not it matched.
				index += 1;
			}
			// Tree pass for Remover.Nodes[0]. Each of the twelve top-level tree nodes owns one
			// section name in Temp.xml. A checked child node flags the Element whose attribute 1
			// equals the child's Text. Unchecked children, and checked ones with no matching
			// Element, write nothing, and no flag is reset to "false" here.
			var accessoryIndex = 0;
			// Remover.Nodes[0] must exist; an empty tree makes this index throw. Only the direct
			// children of the top-level node are read, so deeper descendants are ignored.
			while (accessoryIndex < Remover.Nodes[0].Nodes.Count)
			{
				// Only the child's own Checked state decides; the parent node's state is not
				// consulted.
				if (Remover.Nodes[0].Nodes[accessoryIndex].Checked == true)
				{
					// Refetched for each checked child. No nodes are added or removed, so the list
					// holds the same elements each time.
					elementsByTagName = xmlDocument.GetElementsByTagName("Element");
					// Every element is scanned for every checked child, so the work grows with
					// checked children times elements. Two Elements with the same section and name
					// would both be flagged.
					var elementIndex = 0;
					while (elementIndex < elementsByTagName.Count)
					{
						// Both the section and the name must match. The child's Text is compared
						// as is, so a tree label and an entry name that differ only in case or
						// spacing never match.
						if (elementsByTagName.Item(elementIndex).Attributes.Item(0).InnerText == "Remove - Accessories" && elementsByTagName.Item(elementIndex).Attributes.Item(1).InnerText == Remover.Nodes[0].Nodes[accessoryIndex].Text + "")
						{
							// Only the flag is set. Removal entries get no value in attribute 3
							// from this pass.
							elementsByTagName.Item(elementIndex).Attributes.Item(2).InnerText = "true";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						elementIndex += 1;
					}
				}
				// Moves to the next child whether or not this one was checked.
				accessoryIndex += 1;
			}
			// Same scheme for Remover.Nodes[1] and the "Remove - Control Panels" section. The tree
			// position alone fixes the section. Reordering the tree's top-level nodes would send
			// checked items to a different section name, where they would most likely match
			// nothing.
			var controlPanelIndex = 0;
			while (controlPanelIndex < Remover.Nodes[1].Nodes.Count)
			{
				if (Remover.Nodes[1].Nodes[controlPanelIndex].Checked == true)
				{
					elementsByTagName = xmlDocument.GetElementsByTagName("Element");
					int elementIndex = 0;
					while (elementIndex < elementsByTagName.Count)
					{
						if (elementsByTagName.Item(elementIndex).Attributes.Item(0).InnerText == "Remove - Control Panels" && elementsByTagName.Item(elementIndex).Attributes.Item(1).InnerText == Remover.Nodes[1].Nodes[controlPanelIndex].Text + "")
						{
							elementsByTagName.Item(elementIndex).Attributes.Item(2).InnerText = "true";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						elementIndex += 1;
					}
				}
				controlPanelIndex += 1;
			}
			// Remover.Nodes[2] maps to "Remove - Drivers". Example: a checked child with Text "X"
			// flags the Element with attribute 0 "Remove - Drivers" and attribute 1 "X".
			var driverIndex = 0;
			while (driverIndex < Remover.Nodes[2].Nodes.Count)
			{
				if (Remover.Nodes[2].Nodes[driverIndex].Checked == true)
				{
					elementsByTagName = xmlDocument.GetElementsByTagName("Element");
					int elementIndex = 0;
					while (elementIndex < elementsByTagName.Count)
					{
						if (elementsByTagName.Item(elementIndex).Attributes.Item(0).InnerText == "Remove - Drivers" && elementsByTagName.Item(elementIndex).Attributes.Item(1).InnerText == Remover.Nodes[2].Nodes[driverIndex].Text + "")
						{
							elementsByTagName.Item(elementIndex).Attributes.Item(2).InnerText = "true";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						elementIndex += 1;
					}
				}
				driverIndex += 1;
			}
			// Remover.Nodes[3] maps to "Remove - Fonts". A font element named like a checked child
			// under another group is not touched, because the section must match too.
			var fontIndex = 0;
			while (fontIndex < Remover.Nodes[3].Nodes.Count)
			{
				if (Remover.Nodes[3].Nodes[fontIndex].Checked == true)
				{
					elementsByTagName = xmlDocument.GetElementsByTagName("Element");
					int elementIndex = 0;
					while (elementIndex < elementsByTagName.Count)
					{
						if (elementsByTagName.Item(elementIndex).Attributes.Item(0).InnerText == "Remove - Fonts" && elementsByTagName.Item(elementIndex).Attributes.Item(1).InnerText == Remover.Nodes[3].Nodes[fontIndex].Text + "")
						{
							elementsByTagName.Item(elementIndex).Attributes.Item(2).InnerText = "true";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						elementIndex += 1;
					}
				}
				fontIndex += 1;
			}
			// Remover.Nodes[4] maps to "Remove - Keyboards", with the same name-match rule and the
			// same one-way flagging.
			var keyboardIndex = 0;
			while (keyboardIndex < Remover.Nodes[4].Nodes.Count)
			{
				if (Remover.Nodes[4].Nodes[keyboardIndex].Checked == true)
				{
					elementsByTagName = xmlDocument.GetElementsByTagName("Element");
					int elementIndex = 0;
					while (elementIndex < elementsByTagName.Count)
					{
						if (elementsByTagName.Item(elementIndex).Attributes.Item(0).InnerText == "Remove - Keyboards" && elementsByTagName.Item(elementIndex).Attributes.Item(1).InnerText == Remover.Nodes[4].Nodes[keyboardIndex].Text + "")
						{
							elementsByTagName.Item(elementIndex).Attributes.Item(2).InnerText = "true";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						elementIndex += 1;
					}
				}
				keyboardIndex += 1;
			}
			// Remover.Nodes[5] maps to "Remove - Languages". A tree with only five top-level nodes
			// would make this index throw, after the earlier groups have already been saved.
			var languageIndex = 0;
			while (languageIndex < Remover.Nodes[5].Nodes.Count)
			{
				if (Remover.Nodes[5].Nodes[languageIndex].Checked == true)
				{
					elementsByTagName = xmlDocument.GetElementsByTagName("Element");
					int elementIndex = 0;
					while (elementIndex < elementsByTagName.Count)
					{
						if (elementsByTagName.Item(elementIndex).Attributes.Item(0).InnerText == "Remove - Languages" && elementsByTagName.Item(elementIndex).Attributes.Item(1).InnerText == Remover.Nodes[5].Nodes[languageIndex].Text + "")
						{
							elementsByTagName.Item(elementIndex).Attributes.Item(2).InnerText = "true";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						elementIndex += 1;
					}
				}
				languageIndex += 1;
			}
			// Remover.Nodes[6] maps to "Remove - Modern UI Apps".
			var modernAppIndex = 0;
			while (modernAppIndex < Remover.Nodes[6].Nodes.Count)
			{
				if (Remover.Nodes[6].Nodes[modernAppIndex].Checked == true)
				{
					elementsByTagName = xmlDocument.GetElementsByTagName("Element");
					int elementIndex = 0;
					while (elementIndex < elementsByTagName.Count)
					{
						if (elementsByTagName.Item(elementIndex).Attributes.Item(0).InnerText == "Remove - Modern UI Apps" && elementsByTagName.Item(elementIndex).Attributes.Item(1).InnerText == Remover.Nodes[6].Nodes[modernAppIndex].Text + "")
						{
							elementsByTagName.Item(elementIndex).Attributes.Item(2).InnerText = "true";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						elementIndex += 1;
					}
				}
				modernAppIndex += 1;
			}
			// Remover.Nodes[7] maps to "Remove - Multimedia".
			var multimediaIndex = 0;
			while (multimediaIndex < Remover.Nodes[7].Nodes.Count)
			{
				if (Remover.Nodes[7].Nodes[multimediaIndex].Checked == true)
				{
					elementsByTagName = xmlDocument.GetElementsByTagName("Element");
					int elementIndex = 0;
					while (elementIndex < elementsByTagName.Count)
					{
						if (elementsByTagName.Item(elementIndex).Attributes.Item(0).InnerText == "Remove - Multimedia" && elementsByTagName.Item(elementIndex).Attributes.Item(1).InnerText == Remover.Nodes[7].Nodes[multimediaIndex].Text + "")
						{
							elementsByTagName.Item(elementIndex).Attributes.Item(2).InnerText = "true";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						elementIndex += 1;
					}
				}
				multimediaIndex += 1;
			}
			// Remover.Nodes[8] maps to "Remove - Network".
			var networkIndex = 0;
			while (networkIndex < Remover.Nodes[8].Nodes.Count)
			{
				if (Remover.Nodes[8].Nodes[networkIndex].Checked == true)
				{
					elementsByTagName = xmlDocument.GetElementsByTagName("Element");
					int elementIndex = 0;
					while (elementIndex < elementsByTagName.Count)
					{
						if (elementsByTagName.Item(elementIndex).Attributes.Item(0).InnerText == "Remove - Network" && elementsByTagName.Item(elementIndex).Attributes.Item(1).InnerText == Remover.Nodes[8].Nodes[networkIndex].Text + "")
						{
							elementsByTagName.Item(elementIndex).Attributes.Item(2).InnerText = "true";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						elementIndex += 1;
					}
				}
				networkIndex += 1;
			}
			// Remover.Nodes[9] maps to "Remove - Themes".
			var themeIndex = 0;
			while (themeIndex < Remover.Nodes[9].Nodes.Count)
			{
				if (Remover.Nodes[9].Nodes[themeIndex].Checked == true)
				{
					elementsByTagName = xmlDocument.GetElementsByTagName("Element");
					int elementIndex = 0;
					while (elementIndex < elementsByTagName.Count)
					{
						if (elementsByTagName.Item(elementIndex).Attributes.Item(0).InnerText == "Remove - Themes" && elementsByTagName.Item(elementIndex).Attributes.Item(1).InnerText == Remover.Nodes[9].Nodes[themeIndex].Text + "")
						{
							elementsByTagName.Item(elementIndex).Attributes.Item(2).InnerText = "true";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						elementIndex += 1;
					}
				}
				themeIndex += 1;
			}
			// Remover.Nodes[10] maps to "Tweaks". It differs from the groups above: its inner loop
			// examines every Tweaks element, not only the one named by the child.
			var tweakIndex = 0;
			while (tweakIndex < Remover.Nodes[10].Nodes.Count)
			{
				if (Remover.Nodes[10].Nodes[tweakIndex].Checked == true)
				{
					elementsByTagName = xmlDocument.GetElementsByTagName("Element");
					int elementIndex = 0;
					while (elementIndex < elementsByTagName.Count)
					{
						// The section test comes first, so the two checks inside run only for
						// Tweaks elements.
						if (elementsByTagName.Item(elementIndex).Attributes.Item(0).InnerText == "Tweaks")
						{
							// This entry is not tied to the child being processed. For every
							// checked child of Nodes[10], the take-ownership element is flagged
							// and given the panel text, provided that text is non-empty. It is
							// therefore set once any tweak is checked and the text box has text.
							// With no tweak checked, it stays as loaded.
							if (elementsByTagName.Item(elementIndex).Attributes.Item(1).InnerText == "Context Menu - Add Take Ownership (with Pause)" && Remover_Panel_Remover_TakeOwner_Panel_Text.Text != "")
							{
								elementsByTagName.Item(elementIndex).Attributes.Item(2).InnerText = "true";
								elementsByTagName.Item(elementIndex).Attributes.Item(3).InnerText = Remover_Panel_Remover_TakeOwner_Panel_Text.Text + "";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
							// The ordinary tweak rule: the element named like the checked child
							// gets its flag set, with no value.
							if (elementsByTagName.Item(elementIndex).Attributes.Item(1).InnerText == Remover.Nodes[10].Nodes[tweakIndex].Text + "")
							{
								elementsByTagName.Item(elementIndex).Attributes.Item(2).InnerText = "true";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
						}
						elementIndex += 1;
					}
				}
				tweakIndex += 1;
			}
			// Remover.Nodes[11] maps to "Optimizations", using the same name-match rule as the
			// removal groups. This is the highest tree index read, so the tree needs at least
			// twelve top-level nodes.
			var optimizationIndex = 0;
			while (optimizationIndex < Remover.Nodes[11].Nodes.Count)
			{
				if (Remover.Nodes[11].Nodes[optimizationIndex].Checked == true)
				{
					elementsByTagName = xmlDocument.GetElementsByTagName("Element");
					int elementIndex = 0;
					while (elementIndex < elementsByTagName.Count)
					{
						if (elementsByTagName.Item(elementIndex).Attributes.Item(0).InnerText == "Optimizations" && elementsByTagName.Item(elementIndex).Attributes.Item(1).InnerText == Remover.Nodes[11].Nodes[optimizationIndex].Text + "")
						{
							elementsByTagName.Item(elementIndex).Attributes.Item(2).InnerText = "true";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						elementIndex += 1;
					}
				}
				optimizationIndex += 1;
			}
			// Services pass. Attribute 3 receives the selected list position as text, from "1" to
			// "5".
			elementsByTagName = xmlDocument.GetElementsByTagName("Element");
			i = 0;
			// Uses the i declared at the top, starting here from 0.
			while (i < elementsByTagName.Count)
			{
				// Every service entry below follows one rule. Its own list's SelectedIndex 1 to 5
				// writes flag "true" and attribute 3 "1" to "5". Index 0 or no selection leaves
				// the entry as loaded. Example: the ActiveX list at index 3 stores "3"; at index 0
				// nothing changes.
				if (elementsByTagName.Item(i).Attributes.Item(0).InnerText == "Services")
				{
					// The value stored is the index itself, so the order of items in each list
					// decides the number written. Inserting an item into a list shifts every later
					// number.
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText == "ActiveX Service" && (Remover_Panel_Services_ActiveX_Check.Text != "" || Remover_Panel_Services_ActiveX_Check.Text != "-"))
					{
						// Five separate tests on one SelectedIndex; at most one of them fires for
						// a given element.
						if (Remover_Panel_Services_ActiveX_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_ActiveX_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_ActiveX_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_ActiveX_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						// Index 5 is the highest handled. A list with a sixth item (index 6) would
						// write nothing when it is chosen.
						if (Remover_Panel_Services_ActiveX_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					// App Readiness Service reads Remover_Panel_Services_AppReadiness_Check, with
					// the same 1-to-5 mapping.
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText == "App Readiness Service" && (Remover_Panel_Services_AppReadiness_Check.Text != "" || Remover_Panel_Services_AppReadiness_Check.Text != "-"))
					{
						if (Remover_Panel_Services_AppReadiness_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_AppReadiness_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_AppReadiness_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_AppReadiness_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_AppReadiness_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					// Application Experience Service reads ApplicationExperience_Check. A service
					// named in Temp.xml but absent from this pass is never written.
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "Application Experience Service" && (Remover_Panel_Services_ApplicationExperience_Check.Text != "" || Remover_Panel_Services_ApplicationExperience_Check.Text != "-"))
					{
						if (Remover_Panel_Services_ApplicationExperience_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_ApplicationExperience_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_ApplicationExperience_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_ApplicationExperience_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_ApplicationExperience_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					// Background Intelligent Transfer Service; the control name spells out the
					// entry name in full.
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "Background Intelligent Transfer Service" && (Remover_Panel_Services_BackgroundIntelligentTransferService_Check.Text != "" || Remover_Panel_Services_BackgroundIntelligentTransferService_Check.Text != "-"))
					{
						if (Remover_Panel_Services_BackgroundIntelligentTransferService_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_BackgroundIntelligentTransferService_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_BackgroundIntelligentTransferService_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_BackgroundIntelligentTransferService_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_BackgroundIntelligentTransferService_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "Beep Service" && (Remover_Panel_Services_Beep_Check.Text != "" || Remover_Panel_Services_Beep_Check.Text != "-"))
					{
						if (Remover_Panel_Services_Beep_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_Beep_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_Beep_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_Beep_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_Beep_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					// The BitLocker entry reads BitLockerDriveEncryptionService_Check and follows
					// the same mapping.
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "BitLocker Drive Encryption Service" && (Remover_Panel_Services_BitLockerDriveEncryptionService_Check.Text != "" || Remover_Panel_Services_BitLockerDriveEncryptionService_Check.Text != "-"))
					{
						if (Remover_Panel_Services_BitLockerDriveEncryptionService_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_BitLockerDriveEncryptionService_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_BitLockerDriveEncryptionService_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_BitLockerDriveEncryptionService_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_BitLockerDriveEncryptionService_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "Block Level Backup Engine Service" && (Remover_Panel_Services_BlockLevelBackupEngineService_Check.Text != "" || Remover_Panel_Services_BlockLevelBackupEngineService_Check.Text != "-"))
					{
						if (Remover_Panel_Services_BlockLevelBackupEngineService_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_BlockLevelBackupEngineService_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_BlockLevelBackupEngineService_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_BlockLevelBackupEngineService_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_BlockLevelBackupEngineService_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "Bluetooth Support Service" && (Remover_Panel_Services_BluetoothSupportService_Check.Text != "" || Remover_Panel_Services_BluetoothSupportService_Check.Text != "-"))
					{
						if (Remover_Panel_Services_BluetoothSupportService_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_BluetoothSupportService_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_BluetoothSupportService_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_BluetoothSupportService_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_BluetoothSupportService_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					// BranchCache Service reads BranchCache_Check.
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "BranchCache Service" && (Remover_Panel_Services_BranchCache_Check.Text != "" || Remover_Panel_Services_BranchCache_Check.Text != "-"))
					{
						if (Remover_Panel_Services_BranchCache_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_BranchCache_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_BranchCache_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_BranchCache_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_BranchCache_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					// The "+" in "COM+ Event System Service" is just a character of the compared
					// string; ordinal equality gives it no special meaning.
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "COM+ Event System Service" && (Remover_Panel_Services_ComEventSystemService_Check.Text != "" || Remover_Panel_Services_ComEventSystemService_Check.Text != "-"))
					{
						if (Remover_Panel_Services_ComEventSystemService_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_ComEventSystemService_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_ComEventSystemService_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_ComEventSystemService_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_ComEventSystemService_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "COM+ System Application Service" && (Remover_Panel_Services_ComSystemApplication_Check.Text != "" || Remover_Panel_Services_ComSystemApplication_Check.Text != "-"))
					{
						if (Remover_Panel_Services_ComSystemApplication_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_ComSystemApplication_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_ComSystemApplication_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_ComSystemApplication_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_ComSystemApplication_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					// "Diagnostic Policy Services" is plural in both the entry name and the
					// control name.
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "Diagnostic Policy Services" && (Remover_Panel_Services_DiagnosticPolicyServices_Check.Text != "" || Remover_Panel_Services_DiagnosticPolicyServices_Check.Text != "-"))
					{
						if (Remover_Panel_Services_DiagnosticPolicyServices_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_DiagnosticPolicyServices_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_DiagnosticPolicyServices_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_DiagnosticPolicyServices_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_DiagnosticPolicyServices_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "Family Safety Service" && (Remover_Panel_Services_FamilySafety_Check.Text != "" || Remover_Panel_Services_FamilySafety_Check.Text != "-"))
					{
						if (Remover_Panel_Services_FamilySafety_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_FamilySafety_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_FamilySafety_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_FamilySafety_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_FamilySafety_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "Fax Service" && (Remover_Panel_Services_FaxService_Check.Text != "" || Remover_Panel_Services_FaxService_Check.Text != "-"))
					{
						if (Remover_Panel_Services_FaxService_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_FaxService_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_FaxService_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_FaxService_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_FaxService_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "File History Service" && (Remover_Panel_Services_FileHistoryService_Check.Text != "" || Remover_Panel_Services_FileHistoryService_Check.Text != "-"))
					{
						if (Remover_Panel_Services_FileHistoryService_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_FileHistoryService_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_FileHistoryService_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_FileHistoryService_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_FileHistoryService_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					// The HomeGroup entry name joins two service names with "and"; it is still a
					// single entry with a single list.
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "HomeGroup Listener and Provider Services" && (Remover_Panel_Services_HomeGroupListenerandProvider_Check.Text != "" || Remover_Panel_Services_HomeGroupListenerandProvider_Check.Text != "-"))
					{
						if (Remover_Panel_Services_HomeGroupListenerandProvider_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_HomeGroupListenerandProvider_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_HomeGroupListenerandProvider_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_HomeGroupListenerandProvider_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_HomeGroupListenerandProvider_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					// "HyperV Services" has no hyphen, unlike the "Hyper-V" feature entry. Each
					// string must match its own Temp.xml entry.
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "HyperV Services" && (Remover_Panel_Services_HyperVServices_Check.Text != "" || Remover_Panel_Services_HyperVServices_Check.Text != "-"))
					{
						if (Remover_Panel_Services_HyperVServices_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_HyperVServices_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_HyperVServices_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_HyperVServices_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_HyperVServices_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					// "Internet Connection Sharing (ICS) Service" includes the parenthesised
					// abbreviation as part of the name.
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "Internet Connection Sharing (ICS) Service" && (Remover_Panel_Services_InternetConnectionSharing_Check.Text != "" || Remover_Panel_Services_InternetConnectionSharing_Check.Text != "-"))
					{
						if (Remover_Panel_Services_InternetConnectionSharing_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_InternetConnectionSharing_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_InternetConnectionSharing_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_InternetConnectionSharing_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_InternetConnectionSharing_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "Microsoft iSCSI Initiator Service" && (Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.Text != "" || Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.Text != "-"))
					{
						if (Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "Network Connected Devices Auto-Setup Service" && (Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.Text != "" || Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.Text != "-"))
					{
						if (Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "Offline Files Service" && (Remover_Panel_Services_OfflineFiles_Check.Text != "" || Remover_Panel_Services_OfflineFiles_Check.Text != "-"))
					{
						if (Remover_Panel_Services_OfflineFiles_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_OfflineFiles_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_OfflineFiles_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_OfflineFiles_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_OfflineFiles_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "Optimize Drives Service" && (Remover_Panel_Services_OptimizeDrives_Check.Text != "" || Remover_Panel_Services_OptimizeDrives_Check.Text != "-"))
					{
						if (Remover_Panel_Services_OptimizeDrives_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_OptimizeDrives_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_OptimizeDrives_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_OptimizeDrives_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_OptimizeDrives_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					// The entry is "Peer Name Resolution Protocol Services", while the control is
					// PNRPService_Check.
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "Peer Name Resolution Protocol Services" && (Remover_Panel_Services_PNRPService_Check.Text != "" || Remover_Panel_Services_PNRPService_Check.Text != "-"))
					{
						if (Remover_Panel_Services_PNRPService_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_PNRPService_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_PNRPService_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_PNRPService_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_PNRPService_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "Printer Support Services" && (Remover_Panel_Services_PrinterSupportServices_Check.Text != "" || Remover_Panel_Services_PrinterSupportServices_Check.Text != "-"))
					{
						if (Remover_Panel_Services_PrinterSupportServices_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_PrinterSupportServices_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_PrinterSupportServices_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_PrinterSupportServices_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_PrinterSupportServices_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					// The entry name is shorter than its control name: "Problem Reports and
					// Solutions Service" reads
					// ProblemReportsandSolutionsControlPanelSupport_Check.
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "Problem Reports and Solutions Service" && (Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.Text != "" || Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.Text != "-"))
					{
						if (Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "Program Compatibility Assistant Service" && (Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.Text != "" || Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.Text != "-"))
					{
						if (Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					// "Quality Windows Audio Video Experience Service" reads
					// QualityWindowsAudioVideoExperience_Check.
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText == "Quality Windows Audio Video Experience Service" && (Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.Text != "" || Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.Text != "-"))
					{
						if (Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "Remote Access Manager Services" && (Remover_Panel_Services_RemoteAccessManagerServices_Check.Text != "" || Remover_Panel_Services_RemoteAccessManagerServices_Check.Text != "-"))
					{
						if (Remover_Panel_Services_RemoteAccessManagerServices_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_RemoteAccessManagerServices_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_RemoteAccessManagerServices_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_RemoteAccessManagerServices_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_RemoteAccessManagerServices_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "Remote Desktop Services" && (Remover_Panel_Services_RemoteDesktopServices_Check.Text != "" || Remover_Panel_Services_RemoteDesktopServices_Check.Text != "-"))
					{
						if (Remover_Panel_Services_RemoteDesktopServices_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_RemoteDesktopServices_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_RemoteDesktopServices_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_RemoteDesktopServices_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_RemoteDesktopServices_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "Remote Registry Service" && (Remover_Panel_Services_RemoteRegistry_Check.Text != "" || Remover_Panel_Services_RemoteRegistry_Check.Text != "-"))
					{
						if (Remover_Panel_Services_RemoteRegistry_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_RemoteRegistry_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_RemoteRegistry_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_RemoteRegistry_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_RemoteRegistry_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "Secondary Logon Service" && (Remover_Panel_Services_SecondaryLogon_Check.Text != "" || Remover_Panel_Services_SecondaryLogon_Check.Text != "-"))
					{
						if (Remover_Panel_Services_SecondaryLogon_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_SecondaryLogon_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_SecondaryLogon_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_SecondaryLogon_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_SecondaryLogon_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "Security Center Service" && (Remover_Panel_Services_SecurityCenter_Check.Text != "" || Remover_Panel_Services_SecurityCenter_Check.Text != "-"))
					{
						if (Remover_Panel_Services_SecurityCenter_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_SecurityCenter_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_SecurityCenter_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_SecurityCenter_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_SecurityCenter_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "Sensor Monitoring Service" && (Remover_Panel_Services_SensorMonitoringService_Check.Text != "" || Remover_Panel_Services_SensorMonitoringService_Check.Text != "-"))
					{
						if (Remover_Panel_Services_SensorMonitoringService_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_SensorMonitoringService_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_SensorMonitoringService_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_SensorMonitoringService_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_SensorMonitoringService_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "Smart Card Services" && (Remover_Panel_Services_SmartCardServices_Check.Text != "" || Remover_Panel_Services_SmartCardServices_Check.Text != "-"))
					{
						if (Remover_Panel_Services_SmartCardServices_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_SmartCardServices_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_SmartCardServices_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_SmartCardServices_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_SmartCardServices_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					// "SNMP Trap Service" reads SNMPServices_Check. It is separate from the SNMP
					// entry in the Features pass.
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "SNMP Trap Service" && (Remover_Panel_Services_SNMPServices_Check.Text != "" || Remover_Panel_Services_SNMPServices_Check.Text != "-"))
					{
						if (Remover_Panel_Services_SNMPServices_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_SNMPServices_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_SNMPServices_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_SNMPServices_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_SNMPServices_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "SSDP Discovery Service" && (Remover_Panel_Services_SSDPDiscovery_Check.Text != "" || Remover_Panel_Services_SSDPDiscovery_Check.Text != "-"))
					{
						if (Remover_Panel_Services_SSDPDiscovery_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_SSDPDiscovery_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_SSDPDiscovery_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_SSDPDiscovery_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_SSDPDiscovery_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "Secure Socket Tunneling Protocol Service" && (Remover_Panel_Services_SSTPService_Check.Text != "" || Remover_Panel_Services_SSTPService_Check.Text != "-"))
					{
						if (Remover_Panel_Services_SSTPService_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_SSTPService_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_SSTPService_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_SSTPService_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_SSTPService_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "Superfetch Service" && (Remover_Panel_Services_Superfetch_Check.Text != "" || Remover_Panel_Services_Superfetch_Check.Text != "-"))
					{
						if (Remover_Panel_Services_Superfetch_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_Superfetch_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_Superfetch_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_Superfetch_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_Superfetch_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "System Event Notification Service" && (Remover_Panel_Services_SystemEventNotificationService_Check.Text != "" || Remover_Panel_Services_SystemEventNotificationService_Check.Text != "-"))
					{
						if (Remover_Panel_Services_SystemEventNotificationService_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_SystemEventNotificationService_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_SystemEventNotificationService_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_SystemEventNotificationService_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_SystemEventNotificationService_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "Telephony Service" && (Remover_Panel_Services_TelephonyService_Check.Text != "" || Remover_Panel_Services_TelephonyService_Check.Text != "-"))
					{
						if (Remover_Panel_Services_TelephonyService_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_TelephonyService_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_TelephonyService_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_TelephonyService_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_TelephonyService_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					// "Telnet Service" here and "Telnet Client and Server" in Features are
					// separate entries with separate lists.
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText == "Telnet Service" && (Remover_Panel_Services_TelnetService_Check.Text != "" || Remover_Panel_Services_TelnetService_Check.Text != "-"))
					{
						if (Remover_Panel_Services_TelnetService_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_TelnetService_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_TelnetService_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_TelnetService_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_TelnetService_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "Touch Keyboard and Handwriting Panel Service" && (Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.Text != "" || Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.Text != "-"))
					{
						if (Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "UPnP Device Host Service" && (Remover_Panel_Services_UPnPDeviceHost_Check.Text != "" || Remover_Panel_Services_UPnPDeviceHost_Check.Text != "-"))
					{
						if (Remover_Panel_Services_UPnPDeviceHost_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_UPnPDeviceHost_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_UPnPDeviceHost_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_UPnPDeviceHost_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_UPnPDeviceHost_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "Volume Shadow Copy Service" && (Remover_Panel_Services_VolumeShadowCopy_Check.Text != "" || Remover_Panel_Services_VolumeShadowCopy_Check.Text != "-"))
					{
						if (Remover_Panel_Services_VolumeShadowCopy_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_VolumeShadowCopy_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_VolumeShadowCopy_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_VolumeShadowCopy_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_VolumeShadowCopy_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "Windows Connect Now Service" && (Remover_Panel_Services_WindowsConnectNow_Check.Text != "" || Remover_Panel_Services_WindowsConnectNow_Check.Text != "-"))
					{
						if (Remover_Panel_Services_WindowsConnectNow_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_WindowsConnectNow_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_WindowsConnectNow_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_WindowsConnectNow_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_WindowsConnectNow_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "Windows Biometric Service" && (Remover_Panel_Services_WindowsBiometricService_Check.Text != "" || Remover_Panel_Services_WindowsBiometricService_Check.Text != "-"))
					{
						if (Remover_Panel_Services_WindowsBiometricService_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_WindowsBiometricService_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_WindowsBiometricService_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_WindowsBiometricService_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_WindowsBiometricService_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					// "Windows Defender Service" is the service entry, written independently of
					// the Windows Defender feature chosen earlier.
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "Windows Defender Service" && (Remover_Panel_Services_WindowsDefenderService_Check.Text != "" || Remover_Panel_Services_WindowsDefenderService_Check.Text != "-"))
					{
						if (Remover_Panel_Services_WindowsDefenderService_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_WindowsDefenderService_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_WindowsDefenderService_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_WindowsDefenderService_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_WindowsDefenderService_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "Windows Error Reporting Service" && (Remover_Panel_Services_WindowsErrorReportingService_Check.Text != "" || Remover_Panel_Services_WindowsErrorReportingService_Check.Text != "-"))
					{
						if (Remover_Panel_Services_WindowsErrorReportingService_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_WindowsErrorReportingService_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_WindowsErrorReportingService_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_WindowsErrorReportingService_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_WindowsErrorReportingService_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "Windows Firewall Service" && (Remover_Panel_Services_WindowsFirewall_Check.Text != "" || Remover_Panel_Services_WindowsFirewall_Check.Text != "-"))
					{
						if (Remover_Panel_Services_WindowsFirewall_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_WindowsFirewall_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_WindowsFirewall_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_WindowsFirewall_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_WindowsFirewall_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					// "Windows Indexing Service" reads WindowsSearchService_Check. The entry name
					// and control name differ, so the pairing is only visible here.
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "Windows Indexing Service" && (Remover_Panel_Services_WindowsSearchService_Check.Text != "" || Remover_Panel_Services_WindowsSearchService_Check.Text != "-"))
					{
						if (Remover_Panel_Services_WindowsSearchService_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_WindowsSearchService_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_WindowsSearchService_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_WindowsSearchService_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_WindowsSearchService_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "Windows Store Service" && (Remover_Panel_Services_WindowsStoreService_Check.Text != "" || Remover_Panel_Services_WindowsStoreService_Check.Text != "-"))
					{
						if (Remover_Panel_Services_WindowsStoreService_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_WindowsStoreService_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_WindowsStoreService_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_WindowsStoreService_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_WindowsStoreService_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "Windows Time Service" && (Remover_Panel_Services_WindowsTime_Check.Text != "" || Remover_Panel_Services_WindowsTime_Check.Text != "-"))
					{
						if (Remover_Panel_Services_WindowsTime_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_WindowsTime_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_WindowsTime_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_WindowsTime_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_WindowsTime_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					// Windows Update Service reads WindowsUpdate_Check, with the same mapping.
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "Windows Update Service" && (Remover_Panel_Services_WindowsUpdate_Check.Text != "" || Remover_Panel_Services_WindowsUpdate_Check.Text != "-"))
					{
						if (Remover_Panel_Services_WindowsUpdate_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_WindowsUpdate_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_WindowsUpdate_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_WindowsUpdate_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_WindowsUpdate_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "WLAN AutoConfig Service" && (Remover_Panel_Services_WLANAutoConfig_Check.Text != "" || Remover_Panel_Services_WLANAutoConfig_Check.Text != "-"))
					{
						if (Remover_Panel_Services_WLANAutoConfig_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_WLANAutoConfig_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_WLANAutoConfig_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_WLANAutoConfig_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_WLANAutoConfig_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "Work Folders Service" && (Remover_Panel_Services_WorkFoldersService_Check.Text != "" || Remover_Panel_Services_WorkFoldersService_Check.Text != "-"))
					{
						if (Remover_Panel_Services_WorkFoldersService_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_WorkFoldersService_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_WorkFoldersService_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_WorkFoldersService_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_WorkFoldersService_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					// Last service entry. A Services element named differently from all of the
					// above stays as loaded.
					if (elementsByTagName.Item(i).Attributes.Item(1).InnerText ==
					    "WWAN AutoConfig Service" && (Remover_Panel_Services_WWANAutoConfig_Check.Text != "" || Remover_Panel_Services_WWANAutoConfig_Check.Text != "-"))
					{
						if (Remover_Panel_Services_WWANAutoConfig_Check.SelectedIndex == 1)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "1";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_WWANAutoConfig_Check.SelectedIndex == 2)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "2";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_WWANAutoConfig_Check.SelectedIndex == 3)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "3";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_WWANAutoConfig_Check.SelectedIndex == 4)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "4";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						if (Remover_Panel_Services_WWANAutoConfig_Check.SelectedIndex == 5)
						{
							elementsByTagName.Item(i).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(i).Attributes.Item(3).InnerText = "5";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
				}
				// Next element. The service tests run against every element, including those of
				// other sections, and fail at the section test.
				i += 1;
			}
			// System pass. Unlike the passes above, it can switch entries off: an empty text box
			// sets the flag to "false" and empties attribute 3.
			elementsByTagName = xmlDocument.GetElementsByTagName("Element");
			int systemIndex = 0;
			while (systemIndex < elementsByTagName.Count)
			{
				if (elementsByTagName.Item(systemIndex).Attributes.Item(0).InnerText == "System")
				{
					// Three-way rule for each path entry. An empty box gives flag "false" and
					// value "". A non-empty box that differs from the stored value gives flag
					// "true" and the box text. A box equal to the stored value writes nothing.
					// Example: stored "A", box "A": no change, even if the loaded flag was
					// "false"; box "B": "true", "B".
					if (elementsByTagName.Item(systemIndex).Attributes.Item(1).InnerText == "Integrate - Drivers")
					{
						// Empty means exactly "". A box holding only spaces counts as non-empty
						// and is stored.
						if (Remover_Panel_System_Drivers_Text.Text == "")
						{
							elementsByTagName.Item(systemIndex).Attributes.Item(2).InnerText = "false";
							elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText = "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						else if (Remover_Panel_System_Drivers_Text.Text != elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText + "")
						{
							// The comparison is with the value already in attribute 3, so an
							// unchanged path is not written again. The flag only becomes "true"
							// when the text is new.
							elementsByTagName.Item(systemIndex).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText = Remover_Panel_System_Drivers_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					// The name compared here is "Integrate - Net Framwork 3.5" exactly as written.
					// Temp.xml must carry the same string for this entry to be reached.
					if (elementsByTagName.Item(systemIndex).Attributes.Item(1).InnerText == "Integrate - Net Framwork 3.5")
					{
						if (Remover_Panel_System_NetFramework35_Text.Text == "")
						{
							elementsByTagName.Item(systemIndex).Attributes.Item(2).InnerText = "false";
							elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText = "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						else if (Remover_Panel_System_NetFramework35_Text.Text != elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText + "")
						{
							elementsByTagName.Item(systemIndex).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText = Remover_Panel_System_NetFramework35_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					// Updates entry, same three-way rule, reading
					// Remover_Panel_System_Updates_Text.
					if (elementsByTagName.Item(systemIndex).Attributes.Item(1).InnerText == "Integrate - Updates")
					{
						if (Remover_Panel_System_Updates_Text.Text == "")
						{
							elementsByTagName.Item(systemIndex).Attributes.Item(2).InnerText = "false";
							elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText = "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						else if (Remover_Panel_System_Updates_Text.Text != elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText + "")
						{
							elementsByTagName.Item(systemIndex).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText = Remover_Panel_System_Updates_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					// The user-folder entries from Contacts to Searches each read a text box on
					// the UserFolders tab and follow the same clear-or-store rule.
					if (elementsByTagName.Item(systemIndex).Attributes.Item(1).InnerText == "Folders - Contacts")
					{
						if (Remover_Panel_System_Tab_UserFolders_Contacts_Text.Text == "")
						{
							elementsByTagName.Item(systemIndex).Attributes.Item(2).InnerText = "false";
							elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText = "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						else if (Remover_Panel_System_Tab_UserFolders_Contacts_Text.Text != elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText + "")
						{
							elementsByTagName.Item(systemIndex).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText = Remover_Panel_System_Tab_UserFolders_Contacts_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(systemIndex).Attributes.Item(1).InnerText == "Folders - Desktop")
					{
						if (Remover_Panel_System_Tab_UserFolders_Desktop_Text.Text == "")
						{
							elementsByTagName.Item(systemIndex).Attributes.Item(2).InnerText = "false";
							elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText = "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						else if (Remover_Panel_System_Tab_UserFolders_Desktop_Text.Text != elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText + "")
						{
							elementsByTagName.Item(systemIndex).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText = Remover_Panel_System_Tab_UserFolders_Desktop_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(systemIndex).Attributes.Item(1).InnerText == "Folders - Documents")
					{
						if (Remover_Panel_System_Tab_UserFolders_Documents_Text.Text == "")
						{
							elementsByTagName.Item(systemIndex).Attributes.Item(2).InnerText = "false";
							elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText = "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						else if (Remover_Panel_System_Tab_UserFolders_Documents_Text.Text != elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText + "")
						{
							elementsByTagName.Item(systemIndex).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText = Remover_Panel_System_Tab_UserFolders_Documents_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(systemIndex).Attributes.Item(1).InnerText == "Folders - Downloads")
					{
						if (Remover_Panel_System_Tab_UserFolders_Downloads_Text.Text == "")
						{
							elementsByTagName.Item(systemIndex).Attributes.Item(2).InnerText = "false";
							elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText = "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						else if (Remover_Panel_System_Tab_UserFolders_Downloads_Text.Text != elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText + "")
						{
							elementsByTagName.Item(systemIndex).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText = Remover_Panel_System_Tab_UserFolders_Downloads_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					// Favorites follows the same rule. An empty box clears any folder stored
					// earlier.
					if (elementsByTagName.Item(systemIndex).Attributes.Item(1).InnerText == "Folders - Favorites")
					{
						if (Remover_Panel_System_Tab_UserFolders_Favorites_Text.Text == "")
						{
							elementsByTagName.Item(systemIndex).Attributes.Item(2).InnerText = "false";
							elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText = "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						else if (Remover_Panel_System_Tab_UserFolders_Favorites_Text.Text != elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText + "")
						{
							elementsByTagName.Item(systemIndex).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText =
								Remover_Panel_System_Tab_UserFolders_Favorites_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(systemIndex).Attributes.Item(1).InnerText == "Folders - Links")
					{
						if (Remover_Panel_System_Tab_UserFolders_Links_Text.Text == "")
						{
							elementsByTagName.Item(systemIndex).Attributes.Item(2).InnerText = "false";
							elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText = "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						else if (Remover_Panel_System_Tab_UserFolders_Links_Text.Text != elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText + "")
						{
							elementsByTagName.Item(systemIndex).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText = Remover_Panel_System_Tab_UserFolders_Links_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(systemIndex).Attributes.Item(1).InnerText == "Folders - Music")
					{
						if (Remover_Panel_System_Tab_UserFolders_Music_Text.Text == "")
						{
							elementsByTagName.Item(systemIndex).Attributes.Item(2).InnerText = "false";
							elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText = "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						else if (Remover_Panel_System_Tab_UserFolders_Music_Text.Text != elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText + "")
						{
							elementsByTagName.Item(systemIndex).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText = Remover_Panel_System_Tab_UserFolders_Music_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(systemIndex).Attributes.Item(1).InnerText == "Folders - Pictures")
					{
						if (Remover_Panel_System_Tab_UserFolders_Pictures_Text.Text == "")
						{
							elementsByTagName.Item(systemIndex).Attributes.Item(2).InnerText = "false";
							elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText = "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						else if (Remover_Panel_System_Tab_UserFolders_Pictures_Text.Text != elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText + "")
						{
							elementsByTagName.Item(systemIndex).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText = Remover_Panel_System_Tab_UserFolders_Pictures_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(systemIndex).Attributes.Item(1).InnerText == "Folders - Videos")
					{
						if (Remover_Panel_System_Tab_UserFolders_Videos_Text.Text == "")
						{
							elementsByTagName.Item(systemIndex).Attributes.Item(2).InnerText = "false";
							elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText = "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						else if (Remover_Panel_System_Tab_UserFolders_Videos_Text.Text != elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText + "")
						{
							elementsByTagName.Item(systemIndex).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText = Remover_Panel_System_Tab_UserFolders_Videos_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					// "Folders - Saved Games" has a space in its entry name but none in its
					// control name, SavedGames_Text.
					if (elementsByTagName.Item(systemIndex).Attributes.Item(1).InnerText == "Folders - Saved Games")
					{
						if (Remover_Panel_System_Tab_UserFolders_SavedGames_Text.Text == "")
						{
							elementsByTagName.Item(systemIndex).Attributes.Item(2).InnerText = "false";
							elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText = "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						else if (Remover_Panel_System_Tab_UserFolders_SavedGames_Text.Text != elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText + "")
						{
							elementsByTagName.Item(systemIndex).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText = Remover_Panel_System_Tab_UserFolders_SavedGames_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(systemIndex).Attributes.Item(1).InnerText == "Folders - Searches")
					{
						if (Remover_Panel_System_Tab_UserFolders_Searches_Text.Text == "")
						{
							elementsByTagName.Item(systemIndex).Attributes.Item(2).InnerText = "false";
							elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText = "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						else if (Remover_Panel_System_Tab_UserFolders_Searches_Text.Text != elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText + "")
						{
							elementsByTagName.Item(systemIndex).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText = Remover_Panel_System_Tab_UserFolders_Searches_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					// The three temporary-folder entries read text boxes on the SystemFolders tab
					// and follow the same rule.
					if (elementsByTagName.Item(systemIndex).Attributes.Item(1).InnerText == "Internet Explorer Temporary Folder")
					{
						if (Remover_Panel_System_Tab_SystemFolders_IETemp_Text.Text == "")
						{
							elementsByTagName.Item(systemIndex).Attributes.Item(2).InnerText = "false";
							elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText = "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						else if (Remover_Panel_System_Tab_SystemFolders_IETemp_Text.Text != elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText + "")
						{
							elementsByTagName.Item(systemIndex).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText =
								Remover_Panel_System_Tab_SystemFolders_IETemp_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(systemIndex).Attributes.Item(1).InnerText == "Local Temporary Folder")
					{
						if (Remover_Panel_System_Tab_SystemFolders_LocalTemp_Text.Text == "")
						{
							elementsByTagName.Item(systemIndex).Attributes.Item(2).InnerText = "false";
							elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText = "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						else if (Remover_Panel_System_Tab_SystemFolders_LocalTemp_Text.Text != elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText + "")
						{
							elementsByTagName.Item(systemIndex).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText =
								Remover_Panel_System_Tab_SystemFolders_LocalTemp_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					if (elementsByTagName.Item(systemIndex).Attributes.Item(1).InnerText == "Windows Temporary Folder")
					{
						if (Remover_Panel_System_Tab_SystemFolders_WindowsTemp_Text.Text == "")
						{
							elementsByTagName.Item(systemIndex).Attributes.Item(2).InnerText = "false";
							elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText = "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						else if (Remover_Panel_System_Tab_SystemFolders_WindowsTemp_Text.Text != elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText + "")
						{
							elementsByTagName.Item(systemIndex).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText =
								Remover_Panel_System_Tab_SystemFolders_WindowsTemp_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					// OEM Prepared Folder reads a text box on the WPI_Methods tab and follows the
					// same three-way rule as the folder entries.
					if (elementsByTagName.Item(systemIndex).Attributes.Item(1).InnerText == "OEM Prepared Folder")
					{
						if (Remover_Panel_System_Tab_WPI_Methods_OEMFolder_Text.Text == "")
						{
							elementsByTagName.Item(systemIndex).Attributes.Item(2).InnerText = "false";
							elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText = "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						else if (Remover_Panel_System_Tab_WPI_Methods_OEMFolder_Text.Text != elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText + "")
						{
							elementsByTagName.Item(systemIndex).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText = Remover_Panel_System_Tab_WPI_Methods_OEMFolder_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
					}
					// Checking OOBE sets the flag and saves the OOBE file list as plain text to
					// BelraTro.cmd in Folder_Apps, replacing any earlier file. With the box
					// clear, neither the flag nor the .cmd file is touched.
					if (elementsByTagName.Item(systemIndex).Attributes.Item(1).InnerText == "OOBE Configuration" && Remover_Panel_System_Tab_WPI_Methods_OOBE_Activate.Checked == true)
					{
						// Only the flag is set; attribute 3 is left as loaded.
						elementsByTagName.Item(systemIndex).Attributes.Item(2).InnerText = "true";
						// The XML is saved before the file list is written. If writing the .cmd
						// file throws, the flag is already on disk.
						xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						// RichTextBoxStreamType.PlainText writes the box's text without RTF
						// markup.
						Remover_Panel_System_Tab_WPI_Methods_OOBE_FileList.SaveFile(Folder_Apps + "\\BelraTro.cmd", RichTextBoxStreamType.PlainText);
					}
					// Registry integrator entry, handled only when its activation box is checked.
					// With the box clear, nothing here runs and no file is written or deleted.
					if (elementsByTagName.Item(systemIndex).Attributes.Item(1).InnerText ==
					    "WinReducer Registry Integrator" && Remover_Panel_System_Tab_RegistryIntegrator_Activate.Checked == true)
					{
						// Attribute 3 stores the full path of the user's registry file:
						// Folder_Integrate, a backslash, then the file-name box text. Example:
						// file name "a.reg" gives Folder_Integrate + "\a.reg".
						elementsByTagName.Item(systemIndex).Attributes.Item(2).InnerText = "true";
						elementsByTagName.Item(systemIndex).Attributes.Item(3).InnerText =
							Folder_Integrate + "\\" + Remover_Panel_System_Tab_RegistryIntegrator_Add_FileName.Text + "";
						xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						// Any existing file at that path is deleted before the box is saved there
						// again.
						if (File.Exists(Folder_Integrate + "\\" + Remover_Panel_System_Tab_RegistryIntegrator_Add_FileName.Text + ""))
						{
							File.Delete(Folder_Integrate + "\\" + Remover_Panel_System_Tab_RegistryIntegrator_Add_FileName.Text + "");
						}
						// The user's copy is saved here, before the hive names are rewritten. The
						// file in Folder_Integrate therefore keeps the keys exactly as typed, and
						// only BelraTro.reg gets the rewritten form.
						Remover_Panel_System_Tab_RegistryIntegrator_Text.SaveFile(Folder_Integrate + "\\" + Remover_Panel_System_Tab_RegistryIntegrator_Add_FileName.Text + "", RichTextBoxStreamType.PlainText);
						// From here the text box contents are rewritten in place, one hive prefix
						// at a time, so afterwards the box itself shows the rewritten keys. Each
						// Contains test is followed by a Replace of every occurrence. Matching is
						// ordinal and case-sensitive: "HKCR\" is replaced, "hkcr\" is not.
						if (Remover_Panel_System_Tab_RegistryIntegrator_Text.Text.Contains("HKEY_CLASSES_ROOT\\"))
						{
							// Example: "[HKEY_CLASSES_ROOT\.txt]" becomes
							// "[HKEY_LOCAL_MACHINE\WR8_Software\Classes\.txt]".
							Remover_Panel_System_Tab_RegistryIntegrator_Text.Text =
								(Remover_Panel_System_Tab_RegistryIntegrator_Text.Text.Replace("HKEY_CLASSES_ROOT\\",
									"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\") + "");
						}
						// The short form HKCR\ maps to the same target as the long form. It
						// matches only with the trailing backslash.
						if (Remover_Panel_System_Tab_RegistryIntegrator_Text.Text.Contains("HKCR\\"))
						{
							Remover_Panel_System_Tab_RegistryIntegrator_Text.Text =
								(Remover_Panel_System_Tab_RegistryIntegrator_Text.Text.Replace("HKCR\\",
									"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\") + "");
						}
						// Runs after the class rewrites. Their output starts
						// "HKEY_LOCAL_MACHINE\WR8_Software\", which does not contain
						// "HKEY_LOCAL_MACHINE\SOFTWARE\", so class keys are not rewritten a second
						// time.
						if (Remover_Panel_System_Tab_RegistryIntegrator_Text.Text.Contains("HKEY_LOCAL_MACHINE\\SOFTWARE\\"))
						{
							Remover_Panel_System_Tab_RegistryIntegrator_Text.Text =
								(Remover_Panel_System_Tab_RegistryIntegrator_Text.Text.Replace("HKEY_LOCAL_MACHINE\\SOFTWARE\\",
									"HKEY_LOCAL_MACHINE\\WR8_Software\\") + "");
						}
						// Example: "HKLM\SOFTWARE\X" becomes "HKEY_LOCAL_MACHINE\WR8_Software\X".
						// A key written "HKLM\Software\X" is left unchanged, because the case
						// differs.
						if (Remover_Panel_System_Tab_RegistryIntegrator_Text.Text.Contains("HKLM\\SOFTWARE\\"))
						{
							Remover_Panel_System_Tab_RegistryIntegrator_Text.Text =
								(Remover_Panel_System_Tab_RegistryIntegrator_Text.Text.Replace("HKLM\\SOFTWARE\\",
									"HKEY_LOCAL_MACHINE\\WR8_Software\\") + "");
						}
						// System keys move under HKEY_LOCAL_MACHINE\WR8_System\. Example:
						// "HKEY_LOCAL_MACHINE\SYSTEM\X" becomes "HKEY_LOCAL_MACHINE\WR8_System\X".
						if (Remover_Panel_System_Tab_RegistryIntegrator_Text.Text.Contains("HKEY_LOCAL_MACHINE\\SYSTEM\\"))
						{
							Remover_Panel_System_Tab_RegistryIntegrator_Text.Text =
								(Remover_Panel_System_Tab_RegistryIntegrator_Text.Text.Replace("HKEY_LOCAL_MACHINE\\SYSTEM\\",
									"HKEY_LOCAL_MACHINE\\WR8_System\\") + "");
						}
						// The short form HKLM\SYSTEM\ maps to the same WR8_System target.
						if (Remover_Panel_System_Tab_RegistryIntegrator_Text.Text.Contains("HKLM\\SYSTEM\\"))
						{
							Remover_Panel_System_Tab_RegistryIntegrator_Text.Text =
								(Remover_Panel_System_Tab_RegistryIntegrator_Text.Text.Replace("HKLM\\SYSTEM\\",
									"HKEY_LOCAL_MACHINE\\WR8_System\\") + "");
						}
						if (Remover_Panel_System_Tab_RegistryIntegrator_Text.Text.Contains("HKEY_LOCAL_MACHINE\\SYSTEM\\ControlSet001\\"))
						{
							Remover_Panel_System_Tab_RegistryIntegrator_Text.Text =
								(Remover_Panel_System_Tab_RegistryIntegrator_Text.Text.Replace("HKEY_LOCAL_MACHINE\\SYSTEM\\ControlSet001\\", "HKEY_LOCAL_MACHINE\\WR8_System\\CurrentControlSet\\") +
								 "");
						}
						if (Remover_Panel_System_Tab_RegistryIntegrator_Text.Text.Contains("HKLM\\SYSTEM\\ControlSet001\\"))
						{
							Remover_Panel_System_Tab_RegistryIntegrator_Text.Text =
								(Remover_Panel_System_Tab_RegistryIntegrator_Text.Text.Replace("HKLM\\SYSTEM\\ControlSet001\\", "HKEY_LOCAL_MACHINE\\WR8_System\\CurrentControlSet\\") +
								 "");
						}
						// Current-user keys move under WR8_Default. Example:
						// "HKEY_CURRENT_USER\Control Panel\X" becomes
						// "HKEY_LOCAL_MACHINE\WR8_Default\Control Panel\X".
						if (Remover_Panel_System_Tab_RegistryIntegrator_Text.Text.Contains("HKEY_CURRENT_USER\\"))
						{
							Remover_Panel_System_Tab_RegistryIntegrator_Text.Text =
								(Remover_Panel_System_Tab_RegistryIntegrator_Text.Text.Replace("HKEY_CURRENT_USER\\",
									"HKEY_LOCAL_MACHINE\\WR8_Default\\") + "");
						}
						// HKCU\ short form, same target. Other roots, such as HKEY_USERS, match
						// none of these rules and pass through unchanged.
						if (Remover_Panel_System_Tab_RegistryIntegrator_Text.Text.Contains("HKCU\\"))
						{
							Remover_Panel_System_Tab_RegistryIntegrator_Text.Text =
								(Remover_Panel_System_Tab_RegistryIntegrator_Text.Text.Replace("HKCU\\",
									"HKEY_LOCAL_MACHINE\\WR8_Default\\") + "");
						}
						// Only the rewritten text is written to BelraTro.reg in Folder_Apps,
						// and it replaces any earlier file of that name.
						Remover_Panel_System_Tab_RegistryIntegrator_Text.SaveFile(Folder_Apps + "\\BelraTro.reg", RichTextBoxStreamType.PlainText);
					}
				}
				// Next element. The System tests run for every element, so only those with section
				// "System" and a listed name are changed.
				systemIndex += 1;
			}
			// The Unattended pass runs only with the activation box checked. When it is clear, no
			// Unattended element is read or written, so every value already in the file, including
			// flags left "true", stays there.
			if (Remover_Panel_Unattended_Activated_Check.Checked == true)
			{
				// Refetched inside the check. When the box is clear, the list keeps the System
				// pass's result until the Presets pass refetches it.
				elementsByTagName = xmlDocument.GetElementsByTagName("Element");
				int unattendedIndex = 0;
				while (unattendedIndex < elementsByTagName.Count)
				{
					// Unlike the earlier passes, most entries here are written both ways: checked
					// or filled gives "true" with a value, and clear or empty gives "false" with
					// the value emptied.
					if (elementsByTagName.Item(unattendedIndex).Attributes.Item(0).InnerText == "Unattended")
					{
						// The Activate entry is only ever set to "true". This block never runs
						// with the box clear, so "false" is never written for it.
						if (elementsByTagName.Item(unattendedIndex).Attributes.Item(1).InnerText == "Activate")
						{
							elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "true";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						// Check boxes map straight to the flag: checked gives "true", unchecked
						// gives "false". The else branch tests the opposite condition, so exactly
						// one of the two writes each time.
						if (elementsByTagName.Item(unattendedIndex).Attributes.Item(1).InnerText == "Accept EULA")
						{
							if (Remover_Panel_Unattended_AcceptEULA_Check.Checked == true)
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "true";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
							else if (!Remover_Panel_Unattended_AcceptEULA_Check.Checked)
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "false";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
						}
						// Computer name: non-empty text goes to attribute 3 with flag "true".
						// Empty text writes "false" and clears attribute 3.
						if (elementsByTagName.Item(unattendedIndex).Attributes.Item(1).InnerText == "Computer Name")
						{
							if (Remover_Panel_Unattended_ComputerName_Text.Text != "")
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "true";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(3).InnerText = Remover_Panel_Unattended_ComputerName_Text.Text + "";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
							else if (Remover_Panel_Unattended_ComputerName_Text.Text == "")
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "false";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(3).InnerText = "";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
						}
						// Hide Boot Image Selection and the three Hide entries after it follow the
						// same two-way check-box rule and carry no value.
						if (elementsByTagName.Item(unattendedIndex).Attributes.Item(1).InnerText == "Hide Boot Image Selection")
						{
							if (Remover_Panel_Unattended_HideBootImageSelection_Check.Checked == true)
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "true";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
							else if (!Remover_Panel_Unattended_HideBootImageSelection_Check.Checked)
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "false";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
						}
						if (elementsByTagName.Item(unattendedIndex).Attributes.Item(1).InnerText == "Hide Local Account")
						{
							if (Remover_Panel_Unattended_HideLocalAccount_Check.Checked == true)
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "true";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
							else if (!Remover_Panel_Unattended_HideLocalAccount_Check.Checked)
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "false";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
						}
						if (elementsByTagName.Item(unattendedIndex).Attributes.Item(1).InnerText == "Hide Online Account")
						{
							if (Remover_Panel_Unattended_HideOnlineAccount_Check.Checked == true)
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "true";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
							else if (!Remover_Panel_Unattended_HideOnlineAccount_Check.Checked)
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "false";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
						}
						if (elementsByTagName.Item(unattendedIndex).Attributes.Item(1).InnerText == "Hide Wireless Setup")
						{
							if (Remover_Panel_Unattended_HideWirelessSetup_Check.Checked == true)
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "true";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
							else if (!Remover_Panel_Unattended_HideWirelessSetup_Check.Checked)
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "false";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
						}
						// Network Location reads a list's position. Index 0 clears the entry (flag
						// "false", value ""). Indexes 1 to 3 store "1" to "3" with flag "true". No
						// selection (-1) writes nothing.
						if (elementsByTagName.Item(unattendedIndex).Attributes.Item(1).InnerText == "Network Location")
						{
							// Here, unlike in Appearance and Services, index 0 matters: choosing
							// it is how the entry is switched off.
							if (Remover_Panel_Unattended_HideNetworkLocation_Check.SelectedIndex == 0)
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "false";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(3).InnerText = "";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
							if (Remover_Panel_Unattended_HideNetworkLocation_Check.SelectedIndex == 1)
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "true";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(3).InnerText = "1";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
							if (Remover_Panel_Unattended_HideNetworkLocation_Check.SelectedIndex == 2)
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "true";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(3).InnerText = "2";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
							if (Remover_Panel_Unattended_HideNetworkLocation_Check.SelectedIndex == 3)
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "true";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(3).InnerText = "3";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
						}
						// Power Schemes uses the same mapping from its own list: 0 clears, 1 to 3
						// store "1" to "3".
						if (elementsByTagName.Item(unattendedIndex).Attributes.Item(1).InnerText == "Power Schemes")
						{
							if (Remover_Panel_Unattended_PowerScheme_Check.SelectedIndex == 0)
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "false";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(3).InnerText = "";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
							if (Remover_Panel_Unattended_PowerScheme_Check.SelectedIndex == 1)
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "true";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(3).InnerText = "1";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
							if (Remover_Panel_Unattended_PowerScheme_Check.SelectedIndex == 2)
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "true";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(3).InnerText = "2";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
							if (Remover_Panel_Unattended_PowerScheme_Check.SelectedIndex == 3)
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "true";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(3).InnerText = "3";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
						}
						// Protect your PC uses the mapping again. Example: index 2 gives flag
						// "true" and value "2"; index 0 gives "false" and "".
						if (elementsByTagName.Item(unattendedIndex).Attributes.Item(1).InnerText == "Protect your PC")
						{
							if (Remover_Panel_Unattended_ProtectyourPC_Check.SelectedIndex == 0)
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "false";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(3).InnerText = "";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
							if (Remover_Panel_Unattended_ProtectyourPC_Check.SelectedIndex == 1)
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "true";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(3).InnerText = "1";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
							if (Remover_Panel_Unattended_ProtectyourPC_Check.SelectedIndex == 2)
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "true";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(3).InnerText = "2";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
							if (Remover_Panel_Unattended_ProtectyourPC_Check.SelectedIndex == 3)
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "true";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(3).InnerText = "3";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
						}
						// Screen Resolution fills four value attributes at once and needs all four
						// boxes.
						if (elementsByTagName.Item(unattendedIndex).Attributes.Item(1).InnerText == "Screen Resolution")
						{
							// All four boxes must be non-empty. Example: texts 1, 2, 3 and 4 in
							// _H, _V, _B and _Hz store "1", "2", "3" and "4" in attributes 3 to 6.
							// Nothing checks that the texts are numbers.
							if (Remover_Panel_Unattended_ScreenResolution_H.Text != "" && Remover_Panel_Unattended_ScreenResolution_V.Text != "" && Remover_Panel_Unattended_ScreenResolution_B.Text != "" &&
							    Remover_Panel_Unattended_ScreenResolution_Hz.Text != "")
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText =
									"true";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(3).InnerText = Remover_Panel_Unattended_ScreenResolution_H.Text + "";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(4).InnerText = Remover_Panel_Unattended_ScreenResolution_V.Text + "";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(5).InnerText = Remover_Panel_Unattended_ScreenResolution_B.Text + "";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(6).InnerText = Remover_Panel_Unattended_ScreenResolution_Hz.Text + "";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
							else if (Remover_Panel_Unattended_ScreenResolution_H.Text == "" || Remover_Panel_Unattended_ScreenResolution_V.Text == "" || Remover_Panel_Unattended_ScreenResolution_B.Text == "" ||
							         Remover_Panel_Unattended_ScreenResolution_Hz.Text == "")
							{
								// If any one box is empty, all four attributes are cleared, not
								// just the empty one, and the flag becomes "false". The element
								// needs at least seven attributes, or these writes throw.
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "false";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(3).InnerText = "";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(4).InnerText = "";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(5).InnerText = "";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(6).InnerText = "";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
						}
						// Serial Number: the text is stored as typed, or cleared when the box is
						// empty.
						if (elementsByTagName.Item(unattendedIndex).Attributes.Item(1).InnerText == "Serial Number")
						{
							if (Remover_Panel_Unattended_SerialNumber_Text.Text != "")
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "true";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(3).InnerText = Remover_Panel_Unattended_SerialNumber_Text.Text + "";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
							else if (Remover_Panel_Unattended_SerialNumber_Text.Text == "")
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "false";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(3).InnerText = "";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
						}
						// Auto activation follows the two-way check-box rule.
						if (elementsByTagName.Item(unattendedIndex).Attributes.Item(1).InnerText == "Activate Auto Activation")
						{
							if (Remover_Panel_Unattended_ActivateAutoActivation_Check.Checked == true)
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "true";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
							else if (!Remover_Panel_Unattended_ActivateAutoActivation_Check.Checked)
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "false";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
						}
						// System Language stores two values: the list's displayed text in
						// attribute 3 and the Language_Id text in attribute 4. Only the list text
						// decides. An empty Id box with a non-empty list still stores "true", with
						// an empty attribute 4.
						if (elementsByTagName.Item(unattendedIndex).Attributes.Item(1).InnerText == "System Language")
						{
							if (Remover_Panel_Unattended_Language_Check.Text != "")
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "true";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(3).InnerText = Remover_Panel_Unattended_Language_Check.Text + "";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(4).InnerText = Remover_Panel_Unattended_Language_Id.Text + "";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
							else if (Remover_Panel_Unattended_Language_Check.Text == "")
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "false";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(3).InnerText = "";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(4).InnerText = "";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
						}
						// System Keyboard mirrors System Language, using the keyboard list and
						// Keyboard_Id.
						if (elementsByTagName.Item(unattendedIndex).Attributes.Item(1).InnerText == "System Keyboard")
						{
							if (Remover_Panel_Unattended_Keyboard_Check.Text != "")
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "true";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(3).InnerText = Remover_Panel_Unattended_Keyboard_Check.Text + "";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(4).InnerText = Remover_Panel_Unattended_Keyboard_Id.Text + "";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
							else if (Remover_Panel_Unattended_Keyboard_Check.Text == "")
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "false";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(3).InnerText = "";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(4).InnerText = "";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
						}
						// DPI stores the list's displayed text, or clears the entry when the list
						// shows nothing.
						if (elementsByTagName.Item(unattendedIndex).Attributes.Item(1).InnerText == "Text Size (DPI)")
						{
							if (Remover_Panel_Unattended_DPI_Check.Text != "")
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "true";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(3).InnerText = Remover_Panel_Unattended_DPI_Check.Text + "";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
							else if (Remover_Panel_Unattended_DPI_Check.Text == "")
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "false";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(3).InnerText = "";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
						}
						if (elementsByTagName.Item(unattendedIndex).Attributes.Item(1).InnerText == "Time Zone")
						{
							// The list shows the zone's name; its Id, which the load and the
							// answer file read, is stored.
							if (Remover_Panel_Unattended_TimeZone_Check.Text != "")
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "true";
								// If the name list shows text but the Id box is empty, the flag
								// still becomes "true", with an empty value.
								elementsByTagName.Item(unattendedIndex).Attributes.Item(3).InnerText = Remover_Panel_Unattended_TimeZone_Id.Text + "";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
							else if (Remover_Panel_Unattended_TimeZone_Check.Text == "")
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "false";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(3).InnerText = "";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
						}
						// The daylight entry follows the two-way check-box rule.
						if (elementsByTagName.Item(unattendedIndex).Attributes.Item(1).InnerText == "Time Zone Disable Auto Daylight")
						{
							if (Remover_Panel_Unattended_TimeZoneDisabelAutoDaylight_Check.Checked == true)
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "true";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
							else if (!Remover_Panel_Unattended_TimeZoneDisabelAutoDaylight_Check.Checked)
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "false";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
						}
						// The three Turn Off entries each store their own list's displayed text,
						// or clear the entry when that text is empty.
						if (elementsByTagName.Item(unattendedIndex).Attributes.Item(1).InnerText == "Turn Off Computer Sleep")
						{
							if (Remover_Panel_Unattended_TurnOffComputerSleep_Check.Text != "")
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "true";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(3).InnerText = Remover_Panel_Unattended_TurnOffComputerSleep_Check.Text + "";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
							else if (Remover_Panel_Unattended_TurnOffComputerSleep_Check.Text == "")
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "false";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(3).InnerText = "";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
						}
						if (elementsByTagName.Item(unattendedIndex).Attributes.Item(1).InnerText == "Turn Off Display")
						{
							if (Remover_Panel_Unattended_TurnOffDisplay_Check.Text != "")
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "true";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(3).InnerText = Remover_Panel_Unattended_TurnOffDisplay_Check.Text + "";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
							else if (Remover_Panel_Unattended_TurnOffDisplay_Check.Text == "")
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "false";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(3).InnerText = "";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
						}
						if (elementsByTagName.Item(unattendedIndex).Attributes.Item(1).InnerText == "Turn Off Hard Disk Drive")
						{
							if (Remover_Panel_Unattended_TurnOffHDD_Check.Text != "")
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "true";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(3).InnerText = Remover_Panel_Unattended_TurnOffHDD_Check.Text + "";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
							else if (Remover_Panel_Unattended_TurnOffHDD_Check.Text == "")
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "false";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(3).InnerText = "";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
						}
						// DISM cleanup follows the two-way check-box rule. Its state is read again
						// by the ResetBase entry below.
						if (elementsByTagName.Item(unattendedIndex).Attributes.Item(1).InnerText == "WinSXS DISM Cleanup")
						{
							if (Remover_Panel_Unattended_WinsxsDismCleanup_Check.Checked == true)
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "true";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
							else if (!Remover_Panel_Unattended_WinsxsDismCleanup_Check.Checked)
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "false";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
						}
						// ResetBase is "true" only when both its own box and the cleanup box are
						// checked. Both checked gives "true". ResetBase checked with cleanup clear
						// gives "false". ResetBase clear gives "false" whatever the cleanup box
						// says.
						if (elementsByTagName.Item(unattendedIndex).Attributes.Item(1).InnerText == "WinSXS DISM Cleanup (ResetBase)")
						{
							if (Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase_Check.Checked == true)
							{
								if (Remover_Panel_Unattended_WinsxsDismCleanup_Check.Checked == true)
								{
									elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "true";
									xmlDocument.Save(Folder_Apps + "\\Temp.xml");
								}
								else if (!Remover_Panel_Unattended_WinsxsDismCleanup_Check.Checked)
								{
									elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "false";
									xmlDocument.Save(Folder_Apps + "\\Temp.xml");
								}
							}
							else if (!Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase_Check.Checked)
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "false";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
						}
						// Work group name: stored, or cleared when the box is empty.
						if (elementsByTagName.Item(unattendedIndex).Attributes.Item(1).InnerText == "Work Group Name")
						{
							if (Remover_Panel_Unattended_WorkGroup_Text.Text != "")
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "true";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(3).InnerText = Remover_Panel_Unattended_WorkGroup_Text.Text + "";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
							else if (Remover_Panel_Unattended_WorkGroup_Text.Text == "")
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "false";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(3).InnerText = "";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
						}
						// Administrator Account is "true" only when its box is checked and the
						// password box has text. If either condition fails, the result is "false"
						// and attribute 3 is cleared. On the "true" path attribute 3 is left as
						// loaded.
						if (elementsByTagName.Item(unattendedIndex).Attributes.Item(1).InnerText == "Administrator Account")
						{
							if (Remover_Panel_Unattended_AdministratorAccount_Check.Checked == true)
							{
								if (Remover_Panel_Unattended_AdministratorPassword_Text.Text != "")
								{
									elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "true";
									xmlDocument.Save(Folder_Apps + "\\Temp.xml");
								}
								else if (Remover_Panel_Unattended_AdministratorPassword_Text.Text == "")
								{
									elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "false";
									elementsByTagName.Item(unattendedIndex).Attributes.Item(3).InnerText = "";
									xmlDocument.Save(Folder_Apps + "\\Temp.xml");
								}
							}
							else if (!Remover_Panel_Unattended_AdministratorAccount_Check.Checked)
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "false";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(3).InnerText = "";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
						}
						// Administrator Password stores the password box text whether or not the
						// account box is checked. The two entries are decided separately.
						if (elementsByTagName.Item(unattendedIndex).Attributes.Item(1).InnerText == "Administrator Password")
						{
							if (Remover_Panel_Unattended_AdministratorPassword_Text.Text != "")
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "true";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(3).InnerText = Remover_Panel_Unattended_AdministratorPassword_Text.Text + "";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
							else if (Remover_Panel_Unattended_AdministratorPassword_Text.Text == "")
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "false";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(3).InnerText = "";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
						}
						// User Account Name stores the name in attribute 3 and a group in
						// attribute 4.
						if (elementsByTagName.Item(unattendedIndex).Attributes.Item(1).InnerText == "User Account Name")
						{
							if (Remover_Panel_Unattended_UserAccount_Text.Text != "")
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "true";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(3).InnerText = Remover_Panel_Unattended_UserAccount_Text.Text + "";
								// An empty group box falls back to the literal "Users". Example:
								// name "u" with the group empty gives "u" and "Users"; group "g"
								// gives "u" and "g".
								if (Remover_Panel_Unattended_UserAccount_Group.Text != "")
								{
									elementsByTagName.Item(unattendedIndex).Attributes.Item(4).InnerText = Remover_Panel_Unattended_UserAccount_Group.Text + "";
								}
								else
								{
									elementsByTagName.Item(unattendedIndex).Attributes.Item(4).InnerText = "Users";
								}
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
							else if (Remover_Panel_Unattended_UserAccount_Text.Text == "")
							{
								// An empty name clears attribute 4 as well, so the group is
								// dropped with it.
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "false";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(3).InnerText = "";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(4).InnerText = "";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
						}
						// User Password is only ever set, never cleared. It needs the name match,
						// non-empty text and an enabled box. A disabled or empty box leaves the
						// stored flag and value as loaded.
						if (elementsByTagName.Item(unattendedIndex).Attributes.Item(1).InnerText == "User Password" && Remover_Panel_Unattended_UserPassword_Text.Text != "" && Remover_Panel_Unattended_UserPassword_Text.Enabled == true)
						{
							elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "true";
							elementsByTagName.Item(unattendedIndex).Attributes.Item(3).InnerText = Remover_Panel_Unattended_UserPassword_Text.Text + "";
							xmlDocument.Save(Folder_Apps + "\\Temp.xml");
						}
						// Autologon picks one account. Administrator wins when its box is both
						// enabled and checked; otherwise the user box is tried the same way.
						// Attribute 3 becomes "Administrator" or "User". With neither, nothing is
						// written and the loaded values stay.
						if (elementsByTagName.Item(unattendedIndex).Attributes.Item(1).InnerText == "Activate Autologon")
						{
							if (Remover_Panel_Unattended_Administrator_Autologon_Check.Enabled == true && Remover_Panel_Unattended_Administrator_Autologon_Check.Checked == true)
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "true";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(3).InnerText = "Administrator";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
							else if (Remover_Panel_Unattended_User_Autologon_Check.Enabled == true && Remover_Panel_Unattended_User_Autologon_Check.Checked == true)
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "true";
								elementsByTagName.Item(unattendedIndex).Attributes.Item(3).InnerText = "User";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
						}
						// Password expiration follows the two-way check-box rule.
						if (elementsByTagName.Item(unattendedIndex).Attributes.Item(1).InnerText == "Turn Off Password Expiration")
						{
							if (Remover_Panel_Unattended_TurnOffPasswordExpiration_Check.Checked == true)
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "true";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
							else if (!Remover_Panel_Unattended_TurnOffPasswordExpiration_Check.Checked)
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "false";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
						}
						// Encrypted disk provisioning reads
						// Remover_Panel_Unattended_eDrive_Provisionning_Check and follows the
						// two-way rule.
						if (elementsByTagName.Item(unattendedIndex).Attributes.Item(1).InnerText == "Disable Encrypted Disk Provisioning")
						{
							if (Remover_Panel_Unattended_eDrive_Provisionning_Check.Checked == true)
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "true";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
							else if (!Remover_Panel_Unattended_eDrive_Provisionning_Check.Checked)
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "false";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
						}
						// TCG security activation follows the two-way rule; it is the last
						// Unattended entry.
						if (elementsByTagName.Item(unattendedIndex).Attributes.Item(1).InnerText == "Disable TCG Security Activation")
						{
							if (Remover_Panel_Unattended_eDrive_TCG_Check.Checked == true)
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "true";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
							else if (!Remover_Panel_Unattended_eDrive_TCG_Check.Checked)
							{
								elementsByTagName.Item(unattendedIndex).Attributes.Item(2).InnerText = "false";
								xmlDocument.Save(Folder_Apps + "\\Temp.xml");
							}
						}
					}
					// Next element. Unattended entries whose names are not listed pass unchanged.
					unattendedIndex += 1;
				}
			}
			// Presets pass. It runs whether or not the Unattended box is checked.
			elementsByTagName = xmlDocument.GetElementsByTagName("Element");
			int presetIndex = 0;
			while (presetIndex < elementsByTagName.Count)
			{
				// Each preset needs its box to be both enabled and checked, and it only ever sets
				// "true". A disabled or clear box leaves the loaded flag, so a preset that was
				// "true" in the file stays "true".
				if (elementsByTagName.Item(presetIndex).Attributes.Item(0).InnerText == "Presets")
				{
					// Automatic Removing Process preset; like the other presets, it writes no
					// value.
					if (elementsByTagName.Item(presetIndex).Attributes.Item(1).InnerText == "Automatic Removing Process" && Remover_Panel_Presets_AutomaticRemovingProcess_Check.Enabled == true && Remover_Panel_Presets_AutomaticRemovingProcess_Check.Checked == true)
					{
						elementsByTagName.Item(presetIndex).Attributes.Item(2).InnerText = "true";
						xmlDocument.Save(Folder_Apps + "\\Temp.xml");
					}
					if (elementsByTagName.Item(presetIndex).Attributes.Item(1).InnerText == "Protect Important Files" && Remover_Panel_Presets_ProtectImportantFiles_Check.Enabled == true && Remover_Panel_Presets_ProtectImportantFiles_Check.Checked == true)
					{
						elementsByTagName.Item(presetIndex).Attributes.Item(2).InnerText = "true";
						xmlDocument.Save(Folder_Apps + "\\Temp.xml");
					}
					// The ModernUI preset reads ProtectMetroUIApps_Check; the entry string and the
					// control are paired only here.
					if (elementsByTagName.Item(presetIndex).Attributes.Item(1).InnerText == "Protect ModernUI Apps" && Remover_Panel_Presets_ProtectMetroUIApps_Check.Enabled == true && Remover_Panel_Presets_ProtectMetroUIApps_Check.Checked == true)
					{
						elementsByTagName.Item(presetIndex).Attributes.Item(2).InnerText = "true";
						xmlDocument.Save(Folder_Apps + "\\Temp.xml");
					}
					if (elementsByTagName.Item(presetIndex).Attributes.Item(1).InnerText == "Protect MS Office" && Remover_Panel_Presets_ProtectMSOffice_Check.Enabled == true && Remover_Panel_Presets_ProtectMSOffice_Check.Checked == true)
					{
						elementsByTagName.Item(presetIndex).Attributes.Item(2).InnerText = "true";
						xmlDocument.Save(Folder_Apps + "\\Temp.xml");
					}
					if (elementsByTagName.Item(presetIndex).Attributes.Item(1).InnerText == "Protect Sysprep" && Remover_Panel_Presets_ProtectSysprep_Check.Enabled == true && Remover_Panel_Presets_ProtectSysprep_Check.Checked == true)
					{
						elementsByTagName.Item(presetIndex).Attributes.Item(2).InnerText = "true";
						xmlDocument.Save(Folder_Apps + "\\Temp.xml");
					}
					if (elementsByTagName.Item(presetIndex).Attributes.Item(1).InnerText == "Protect VirtualBox" && Remover_Panel_Presets_ProtectVirtualBox_Check.Enabled == true && Remover_Panel_Presets_ProtectVirtualBox_Check.Checked == true)
					{
						elementsByTagName.Item(presetIndex).Attributes.Item(2).InnerText = "true";
						xmlDocument.Save(Folder_Apps + "\\Temp.xml");
					}
					// This entry reads Remover_Panel_Presets_WMwarePlayerandWorkstation_Check; the
					// string and the control are paired only here.
					if (elementsByTagName.Item(presetIndex).Attributes.Item(1).InnerText == "Protect VMware Player and Workstation" && Remover_Panel_Presets_WMwarePlayerandWorkstation_Check.Enabled == true && Remover_Panel_Presets_WMwarePlayerandWorkstation_Check.Checked == true)
					{
						elementsByTagName.Item(presetIndex).Attributes.Item(2).InnerText = "true";
						xmlDocument.Save(Folder_Apps + "\\Temp.xml");
					}
					if (elementsByTagName.Item(presetIndex).Attributes.Item(1).InnerText == "Protect Windows Activation GUI" && Remover_Panel_Presets_ProtectWindowsActivationGUI_Check.Enabled == true && Remover_Panel_Presets_ProtectWindowsActivationGUI_Check.Checked == true)
					{
						elementsByTagName.Item(presetIndex).Attributes.Item(2).InnerText = "true";
						xmlDocument.Save(Folder_Apps + "\\Temp.xml");
					}
					// Last preset. It is written independently of the search-related Features and
					// Services entries set earlier.
					if (elementsByTagName.Item(presetIndex).Attributes.Item(1).InnerText == "Protect Windows Search" && Remover_Panel_Presets_ProtectWindowsSearch_Check.Enabled == true && Remover_Panel_Presets_ProtectWindowsSearch_Check.Checked == true)
					{
						elementsByTagName.Item(presetIndex).Attributes.Item(2).InnerText = "true";
						xmlDocument.Save(Folder_Apps + "\\Temp.xml");
					}
				}
				// Next element; presets with unlisted names stay as loaded.
				presetIndex += 1;
			}
			// Called only after every pass has finished and the last Save has completed, so
			// Temp.xml on disk already holds all the choices made above. An exception anywhere
			// earlier skips both this call and the next.
			AutoRemove_Process();
			// Runs after AutoRemove_Process returns; the order of the two calls is fixed here.
			Protect_Process();
		}
	}
}
