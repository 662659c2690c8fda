/*
 * Fills the remover form's controls from a saved preset. When LOADED_Temp.wccf exists in
 * Folder_Apps, the file is parsed as XML and every "Element" node is read by attribute position:
 * attribute 0 names the category, 1 the item, 2 an on-flag ("true" or "OK"), and 3 onward carry
 * values. Each category branch maps its items onto text boxes, check boxes, combo-box indices, or
 * ticked children of the Remover tree, whose root nodes are addressed by fixed index. Settings are
 * only ever switched on or filled in, never cleared, so any control the preset omits or flags off
 * keeps its earlier state. A theme-pack item also starts bGW_ThemePack, and the temporary file is
 * deleted once every element has been handled.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;

namespace BelraTro
{
    public partial class Form_Remover : Form
    {
        /// <summary>
        /// Takes no arguments and returns nothing; all its input comes from the preset file, the
        /// form's current control state and, for time zones, TimeZones.xml. Several branches read
        /// control state as a gate (Enabled flags on feature and service lists, the Unattended
        /// activation box), so the result depends on what the form showed before the call as well
        /// as on the file. Because it reads and writes WinForms control properties directly and
        /// starts a BackgroundWorker, it has to run on the thread that owns the form.
        /// </summary>
        void Load_Process()
        {
            // There is one counter per category loop. elementIndex walks the XML elements and the others
            // walk the children of one tree category each.
            int elementIndex; int c_2; int c_3; int c_4; int c_5; int c_6; int c_7; int c_8; int c_9; int c_10; int c_11; int c_12;

            // With no pending preset file the whole method is a no-op and leaves every control
            // untouched. The empty strings concatenated before and after values throughout the
            // method only force string concatenation and do not change any value.
            if (System.IO.File.Exists("" + Folder_Apps + "\\LOADED_Temp.wccf") == true)
            {
                // The caption changes only in preset-editor mode. It becomes the edition text, a
                // spaced colon, then the saved-preset label in double quotes. For example, an
                // edition text of "E" and a label of "L" give the title E : "L". Otherwise the
                // title is left as it was.
                if (Form_PresetEditorActivated.Checked == true)
                {
                    this.Text = "" + Remover_WindowsEdition.Text + " : \"" + Remover_Loaded_Saved.Text + "\"";
                }

                // The whole file is parsed into memory before any control is touched. A file that
                // is not well-formed XML makes Load throw here, so no control changes and the
                // temporary file is left in place.
                var presetXml = new XmlDocument();
                presetXml.Load("" + Folder_Apps + "\\LOADED_Temp.wccf");
                // GetElementsByTagName collects every element named "Element" at any depth, in
                // document order. Nesting inside the file therefore does not matter, but element
                // order does. Later text values overwrite earlier ones, and the Unattended gate
                // further down depends on which element comes first.
                var nodes = presetXml.GetElementsByTagName("Element");

                // elementIndex runs from 0 to nodes.Count - 1. With an empty list the loop body
                // never runs and the method goes straight to deleting the file.
                elementIndex = 0;
                // Every category test below runs for each element. Since attribute 0 can equal
                // only one category name, at most one category block does any work per element.
                // Attributes are fetched by position, not by name, so attribute order is part of
                // the file format. XmlAttributeCollection.Item returns null for an index past the
                // last attribute, so an element with fewer attributes than a branch reads throws a
                // NullReferenceException and ends the load before the file is deleted.
                while (elementIndex < nodes.Count)
                {
                    // Appearance items test the on-flag per item rather than once for the
                    // category. The flag must be exactly "true" or "OK", compared
                    // case-sensitively: "True", "ok" or "false" all skip the item and leave its
                    // control as it was. Item names must match the literals below character for
                    // character.
                    if (nodes.Item(elementIndex).Attributes.Item(0).InnerText == "Appearance")
                    {
                        // Check-box items can only tick their box. A preset that flags this item
                        // off never unticks a box that is already ticked.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Activate Desktop Context Menu")
                        {
                            // The same two accepted flag values, "true" and "OK", appear in every
                            // branch of the method. Both are treated identically; no other
                            // spelling is accepted.
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                // Only the tick state is restored here; attribute 3, if present,
                                // is not read for this item.
                                Remover_Panel_Appearance_ActivateDesktopContextMenu_Check.Checked = true;
                            }
                        }

                        // Attribute 3 is copied into the text box unchecked and unchanged. An
                        // empty attribute empties the box, while an absent attribute 3 throws as
                        // described at the top of the loop.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Safe Mode")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                // The text box receives exactly the string in attribute 3,
                                // whitespace included.
                                Remover_Panel_Appearance_SafeMode_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                            }
                        }

                        // Hibernate follows the Safe Mode pattern: flag test, then a verbatim copy
                        // of attribute 3.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Hibernate")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Appearance_Hibernate_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                            }
                        }

                        // Logout follows the same flag-then-copy pattern as the entries above it.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Logout")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Appearance_Logout_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                            }
                        }

                        // Restart follows the same pattern, filling its own text box from
                        // attribute 3.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Restart")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Appearance_Restart_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                            }
                        }

                        // Shutdown is matched on the exact string "Shutdown". The "Shutdown
                        // (Hybrid)" item below is a separate key, so neither one fills the other's
                        // box.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Shutdown")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Appearance_Shutdown_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                            }
                        }

                        // The hybrid-shutdown key includes the parenthesised suffix and the space
                        // before it; a preset written without that space is not recognised.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Shutdown (Hybrid)")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Appearance_HybridShutdown_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                            }
                        }

                        // Theme support is a plain tick with no value; attribute 3 is ignored for
                        // this item.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Activate Theme Support")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Appearance_ActivateThemeSupport_Check.Checked = true;
                            }
                        }

                        // This is the one Appearance item with a side effect beyond filling a
                        // control: it also starts the theme-pack background worker with the value
                        // just loaded.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "WinReducer Theme Pack")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                // The text box is filled first, so the next step can copy the
                                // value back out of the control rather than from the XML.
                                Remover_Panel_Appearance_WinReducerThemePack_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";

                                // BGW receives the same string that now sits in the text box. It
                                // is written before the worker starts, so the value is already in
                                // place by the time RunWorkerAsync is called.
                                BGW = "" + Remover_Panel_Appearance_WinReducerThemePack_Text.Text + "";
                                // RunWorkerAsync returns immediately and the loop carries on while
                                // the worker runs on another thread. A BackgroundWorker that is
                                // still busy throws InvalidOperationException when started again.
                                // In that case a second theme-pack element in the same preset, or
                                // a new load while an earlier one's worker is still running, stops
                                // the load before the temporary file is deleted.
                                bGW_ThemePack.RunWorkerAsync();
                            }
                        }

                        // The background entries (Boot, Boot Window, Lockscreen, Logo, Picture
                        // Password, Wallpaper) each copy attribute 3 into their own text box.
                        // Their keys share the "Background - " prefix with a spaced hyphen, and
                        // all six must be written that way in the file.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Background - Boot")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Appearance_BackgroundBoot_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                            }
                        }

                        // "Background - Boot Window" is tested with an exact comparison, so it
                        // never triggers the shorter "Background - Boot" branch above, and the
                        // reverse holds too.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Background - Boot Window")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Appearance_BackgroundBootWindow_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                            }
                        }

                        // Lockscreen background: the value in attribute 3 goes into its text box
                        // as-is.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Background - Lockscreen")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Appearance_BackgroundLockscreen_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                            }
                        }

                        // Logo background: verbatim copy of attribute 3, applied only when the
                        // flag is "true" or "OK".
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Background - Logo")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Appearance_BackgroundLogo_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                            }
                        }

                        // Picture-password background: verbatim copy of attribute 3 into its text
                        // box.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Background - Picture Password")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Appearance_BackgroundPicturePassword_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                            }
                        }

                        // Wallpaper: verbatim copy of attribute 3. Like every text item here, it
                        // is overwritten by any later element with the same key.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Background - Wallpaper")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Appearance_BackgroundWallpaper_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                            }
                        }

                        // The cursor entries from here to "Cursor - Working" each fill one text
                        // box from attribute 3. Every key starts with "Cursor - ", while the
                        // target controls are named MouseXxx, so the preset key and the control
                        // name differ.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Cursor - Arrow")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Appearance_MouseArrow_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                            }
                        }

                        // Busy cursor: the "Cursor - Busy" key fills the MouseBusy text box.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Cursor - Busy")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Appearance_MouseBusy_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                            }
                        }

                        // Cross cursor: attribute 3 goes into the MouseCross text box.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Cursor - Cross")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Appearance_MouseCross_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                            }
                        }

                        // Help cursor: attribute 3 goes into the MouseHelp text box.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Cursor - Help")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Appearance_MouseHelp_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                            }
                        }

                        // Link cursor: attribute 3 goes into the MouseLink text box.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Cursor - Link")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Appearance_MouseLink_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                            }
                        }

                        // Move cursor: attribute 3 goes into the MouseMove text box.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Cursor - Move")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Appearance_MouseMove_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                            }
                        }

                        // Pen cursor: attribute 3 goes into the MousePen text box.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Cursor - Pen")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Appearance_MousePen_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                            }
                        }

                        // The two diagonal resize cursors are told apart only by the trailing
                        // digit, "1" or "2", in the key.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Cursor - Resize Diagonal 1")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Appearance_MouseResizeDiagonal1_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                            }
                        }

                        // The "Cursor - Resize Diagonal 2" key fills the MouseResizeDiagonal2 text
                        // box.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Cursor - Resize Diagonal 2")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Appearance_MouseResizeDiagonal2_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                            }
                        }

                        // Horizontal resize cursor: the value goes into the MouseResizeHorizontal
                        // text box.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Cursor - Resize Horizontal")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Appearance_MouseResizeHorizontal_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                            }
                        }

                        // Vertical resize cursor: the value goes into the MouseResizeVertical text
                        // box.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Cursor - Resize Vertical")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Appearance_MouseResizeVertical_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                            }
                        }

                        // "Cursor - Text" names the text-selection cursor slot. It fills
                        // MouseText_Text, whose name ends in _Text like every text box in this
                        // block.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Cursor - Text")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Appearance_MouseText_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                            }
                        }

                        // Unavailable cursor: attribute 3 goes into the MouseUnavailable text box.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Cursor - Unavailable")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Appearance_MouseUnavailable_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                            }
                        }

                        // "Cursor - Up" fills the MouseUp text box.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Cursor - Up")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Appearance_MouseUp_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                            }
                        }

                        // "Cursor - Working" is the last cursor key; its value fills the
                        // MouseWorking text box.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Cursor - Working")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Appearance_MouseWorking_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                            }
                        }

                        // The two file-replacer items key on the DLL file name itself,
                        // "Imageres.dll" and "Shell32.dll", with that exact capitalisation.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Imageres.dll")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Appearance_FileReplacer_Imageres_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                            }
                        }

                        // Shell32 replacer: attribute 3 goes into its text box.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Shell32.dll")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Appearance_FileReplacer_Shell32_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                            }
                        }

                        // An empty value selects the first list entry. Any other value is assigned
                        // to Text, and a WinForms combo box then selects the item whose text
                        // equals that string, if one exists. So a preset value that names no list
                        // item does not change the selection in the way an index would.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Modern UI Background")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                {
                                    // Index 0 is the fallback for an empty value, so the list must
                                    // hold at least one item.
                                    Remover_Panel_Appearance_ModernUIBackground_Check.SelectedIndex = 0;
                                }
                                else
                                {
                                    // The stored string has to match a list entry's text exactly
                                    // for the selection to move.
                                    Remover_Panel_Appearance_ModernUIBackground_Check.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                                }
                            }
                        }

                        // The accent-colour entry follows the same rule as Modern UI Background:
                        // empty means index 0, and anything else is matched by text.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Modern UI Color (Accent)")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                {
                                    Remover_Panel_Appearance_ModernUIColorHighlight_Check.SelectedIndex = 0;
                                }
                                else
                                {
                                    Remover_Panel_Appearance_ModernUIColorHighlight_Check.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                                }
                            }
                        }

                        // Background colour: empty means index 0; any other value is assigned as
                        // the combo box's text.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Modern UI Color (Background)")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                {
                                    Remover_Panel_Appearance_ModernUIColor_Check.SelectedIndex = 0;
                                }
                                else
                                {
                                    Remover_Panel_Appearance_ModernUIColor_Check.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                                }
                            }
                        }

                        // Login colour: same empty-or-text rule as the other Modern UI colour
                        // lists.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Modern UI Color (Login)")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                {
                                    Remover_Panel_Appearance_ModernUIColorLogin_Check.SelectedIndex = 0;
                                }
                                else
                                {
                                    Remover_Panel_Appearance_ModernUIColorLogin_Check.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                                }
                            }
                        }

                        // The Windows theme value goes into a plain text box, so any string is
                        // accepted without matching against a list.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Windows Theme")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Appearance_WindowsTheme_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                            }
                        }

                        // A tick-only item; no value is read.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Activate Various Customizations")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Appearance_ActivateVariousCustomizations_Check.Checked = true;
                            }
                        }

                        // Numeric list. The value "" or "0" selects index 0, and "1", "2" or "3"
                        // select that index. Anything else, such as "4", " 1" or "01", matches no
                        // test and leaves the selection unchanged. SelectedIndex throws
                        // ArgumentOutOfRangeException when set beyond the last item, so this list
                        // needs at least four entries.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Control Panel View")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                // The empty string and "0" are treated as the same choice, so a
                                // preset written with either form restores the first entry.
                                if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "" || nodes.Item(elementIndex).Attributes.Item(3).InnerText == "0")
                                {
                                    Remover_Panel_Appearance_ControlPanelView_Check.SelectedIndex = 0;
                                }
                                // The tests are separate ifs, not an else-if chain. All of them
                                // are evaluated, but because the compared strings differ, at most
                                // one can match. A value of "2" fails the first two tests and sets
                                // index 2 here.
                                if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                {
                                    Remover_Panel_Appearance_ControlPanelView_Check.SelectedIndex = 1;
                                }
                                if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                {
                                    Remover_Panel_Appearance_ControlPanelView_Check.SelectedIndex = 2;
                                }
                                if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                {
                                    Remover_Panel_Appearance_ControlPanelView_Check.SelectedIndex = 3;
                                }
                            }
                        }

                        // Mouse sensitivity is restored by text rather than by index. A value such
                        // as "10" is assigned as the combo box's text, and an empty value falls
                        // back to index 0.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Mouse - Sensitivity")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                {
                                    Remover_Panel_Appearance_MouseSensitivity_Check.SelectedIndex = 0;
                                }
                                else
                                {
                                    Remover_Panel_Appearance_MouseSensitivity_Check.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                                }
                            }
                        }

                        // Uses the same "" or "0" to "3" index mapping as Control Panel View, so
                        // this list also needs at least four items.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Open Files Click")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "" || nodes.Item(elementIndex).Attributes.Item(3).InnerText == "0")
                                {
                                    Remover_Panel_Appearance_OpenFilesClick_Check.SelectedIndex = 0;
                                }
                                if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                {
                                    Remover_Panel_Appearance_OpenFilesClick_Check.SelectedIndex = 1;
                                }
                                if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                {
                                    Remover_Panel_Appearance_OpenFilesClick_Check.SelectedIndex = 2;
                                }
                                if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                {
                                    Remover_Panel_Appearance_OpenFilesClick_Check.SelectedIndex = 3;
                                }
                            }
                        }

                        // The one Appearance list that goes up to "4", so it needs at least five
                        // items. For example, "4" fails the four earlier tests and selects the
                        // fifth entry.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Taskbar Position")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "" || nodes.Item(elementIndex).Attributes.Item(3).InnerText == "0")
                                {
                                    Remover_Panel_Appearance_TaskbarPosition_Check.SelectedIndex = 0;
                                }
                                if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                {
                                    Remover_Panel_Appearance_TaskbarPosition_Check.SelectedIndex = 1;
                                }
                                if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                {
                                    Remover_Panel_Appearance_TaskbarPosition_Check.SelectedIndex = 2;
                                }
                                if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                {
                                    Remover_Panel_Appearance_TaskbarPosition_Check.SelectedIndex = 3;
                                }
                                if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                {
                                    Remover_Panel_Appearance_TaskbarPosition_Check.SelectedIndex = 4;
                                }
                            }
                        }

                        // Taskbar size: empty gives index 0, and any other value is matched
                        // against the list by its text.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Taskbar Size")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                {
                                    Remover_Panel_Appearance_TaskbarSize_Check.SelectedIndex = 0;
                                }
                                else
                                {
                                    Remover_Panel_Appearance_TaskbarSize_Check.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                                }
                            }
                        }
                    }

                    // Feature items map a word in attribute 3 onto a fixed index: "enable" to 1,
                    // "disable" to 2, "remove" to 3. Index 0 is never chosen from a preset. An
                    // unknown or differently cased word, such as "Remove", leaves the current
                    // choice as it is. Each list is also gated on its own Enabled property, so a
                    // list disabled before the load keeps its selection whatever the preset says,
                    // and each list needs at least four items.
                    if (nodes.Item(elementIndex).Attributes.Item(0).InnerText == "Features")
                    {
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Direct Play")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                // The Enabled test reads the control's state at load time, so the
                                // outcome depends on what enabled or disabled the list before this
                                // call.
                                if (Remover_Panel_Features_DirectPlay_Choices.Enabled == true)
                                {
                                    // The three value tests are independent ifs, but the words are
                                    // distinct, so at most one index is set per element.
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "enable")
                                    {
                                        Remover_Panel_Features_DirectPlay_Choices.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "disable")
                                    {
                                        Remover_Panel_Features_DirectPlay_Choices.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "remove")
                                    {
                                        Remover_Panel_Features_DirectPlay_Choices.SelectedIndex = 3;
                                    }
                                }
                            }
                        }

                        // Hyper-V uses the same word-to-index mapping, gated on its own list being
                        // enabled.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Hyper-V")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                if (Remover_Panel_Features_HyperV_Choices.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "enable")
                                    {
                                        Remover_Panel_Features_HyperV_Choices.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "disable")
                                    {
                                        Remover_Panel_Features_HyperV_Choices.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "remove")
                                    {
                                        Remover_Panel_Features_HyperV_Choices.SelectedIndex = 3;
                                    }
                                }
                            }
                        }

                        // The Internet Explorer key includes the version number "11". A preset
                        // written without it is not recognised here.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Internet Explorer 11")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                if (Remover_Panel_Features_InternetExplorer_Choices.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "enable")
                                    {
                                        Remover_Panel_Features_InternetExplorer_Choices.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "disable")
                                    {
                                        Remover_Panel_Features_InternetExplorer_Choices.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "remove")
                                    {
                                        Remover_Panel_Features_InternetExplorer_Choices.SelectedIndex = 3;
                                    }
                                }
                            }
                        }

                        // .NET 3.5 feature: "enable", "disable" or "remove" set indices 1 to 3
                        // when the list is enabled.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Net Framework 3.5")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                if (Remover_Panel_Features_Framework35_Choices.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "enable")
                                    {
                                        Remover_Panel_Features_Framework35_Choices.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "disable")
                                    {
                                        Remover_Panel_Features_Framework35_Choices.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "remove")
                                    {
                                        Remover_Panel_Features_Framework35_Choices.SelectedIndex = 3;
                                    }
                                }
                            }
                        }

                        // The long key, "Net Framework 4.5 Network Advanced Services", must be
                        // reproduced exactly, including the spaces and the missing dot before
                        // "Net".
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Net Framework 4.5 Network Advanced Services")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                if (Remover_Panel_Features_Framework45AdvServices_Choices.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "enable")
                                    {
                                        Remover_Panel_Features_Framework45AdvServices_Choices.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "disable")
                                    {
                                        Remover_Panel_Features_Framework45AdvServices_Choices.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "remove")
                                    {
                                        Remover_Panel_Features_Framework45AdvServices_Choices.SelectedIndex = 3;
                                    }
                                }
                            }
                        }

                        // The printing sub-features use "Printing - " plus a name. This one is the
                        // LPR port monitor, and it maps the three words onto its own list.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Printing - LPR Port Monitor")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                if (Remover_Panel_Features_Printing_LPR_Choices.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "enable")
                                    {
                                        Remover_Panel_Features_Printing_LPR_Choices.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "disable")
                                    {
                                        Remover_Panel_Features_Printing_LPR_Choices.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "remove")
                                    {
                                        Remover_Panel_Features_Printing_LPR_Choices.SelectedIndex = 3;
                                    }
                                }
                            }
                        }

                        // LPD print service: same mapping, on its own list.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Printing - LPD Print Service")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                if (Remover_Panel_Features_Printing_LPD_Choices.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "enable")
                                    {
                                        Remover_Panel_Features_Printing_LPD_Choices.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "disable")
                                    {
                                        Remover_Panel_Features_Printing_LPD_Choices.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "remove")
                                    {
                                        Remover_Panel_Features_Printing_LPD_Choices.SelectedIndex = 3;
                                    }
                                }
                            }
                        }

                        // Internet printing: same mapping, gated on its own list's Enabled state.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Printing - Internet Printing")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                if (Remover_Panel_Features_PrintingInternet_Choices.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "enable")
                                    {
                                        Remover_Panel_Features_PrintingInternet_Choices.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "disable")
                                    {
                                        Remover_Panel_Features_PrintingInternet_Choices.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "remove")
                                    {
                                        Remover_Panel_Features_PrintingInternet_Choices.SelectedIndex = 3;
                                    }
                                }
                            }
                        }

                        // Fax and Scan: a value of "disable" fails the "enable" test (the exact
                        // comparison is not a substring search) and selects index 2.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Printing - Fax and Scan Services")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                if (Remover_Panel_Features_PrintingFax_Choices.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "enable")
                                    {
                                        Remover_Panel_Features_PrintingFax_Choices.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "disable")
                                    {
                                        Remover_Panel_Features_PrintingFax_Choices.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "remove")
                                    {
                                        Remover_Panel_Features_PrintingFax_Choices.SelectedIndex = 3;
                                    }
                                }
                            }
                        }

                        // Remote access connection: same three-word mapping onto indices 1 to 3.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Remote Access Connection")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                if (Remover_Panel_Features_RemoteAccessConnection_Choices.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "enable")
                                    {
                                        Remover_Panel_Features_RemoteAccessConnection_Choices.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "disable")
                                    {
                                        Remover_Panel_Features_RemoteAccessConnection_Choices.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "remove")
                                    {
                                        Remover_Panel_Features_RemoteAccessConnection_Choices.SelectedIndex = 3;
                                    }
                                }
                            }
                        }

                        // Remote Differential Compression API: same mapping and the same Enabled
                        // gate.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Remote Differential Compression API")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                if (Remover_Panel_Features_RemoteDifferentialAPI_Choices.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "enable")
                                    {
                                        Remover_Panel_Features_RemoteDifferentialAPI_Choices.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "disable")
                                    {
                                        Remover_Panel_Features_RemoteDifferentialAPI_Choices.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "remove")
                                    {
                                        Remover_Panel_Features_RemoteDifferentialAPI_Choices.SelectedIndex = 3;
                                    }
                                }
                            }
                        }

                        // The SNMP key keeps its parenthesised abbreviation, so the whole string
                        // "Simple Network Management Protocol (SNMP)" must match.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Simple Network Management Protocol (SNMP)")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                if (Remover_Panel_Features_SNMP_Choices.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "enable")
                                    {
                                        Remover_Panel_Features_SNMP_Choices.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "disable")
                                    {
                                        Remover_Panel_Features_SNMP_Choices.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "remove")
                                    {
                                        Remover_Panel_Features_SNMP_Choices.SelectedIndex = 3;
                                    }
                                }
                            }
                        }

                        // Simple TCP: same word-to-index mapping.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Simple TCP")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                if (Remover_Panel_Features_SimpleTCP_Choices.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "enable")
                                    {
                                        Remover_Panel_Features_SimpleTCP_Choices.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "disable")
                                    {
                                        Remover_Panel_Features_SimpleTCP_Choices.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "remove")
                                    {
                                        Remover_Panel_Features_SimpleTCP_Choices.SelectedIndex = 3;
                                    }
                                }
                            }
                        }

                        // SMB1: same mapping; a disabled list leaves the choice alone.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "SMB1 Protocol")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                if (Remover_Panel_Features_SMB1_Choices.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "enable")
                                    {
                                        Remover_Panel_Features_SMB1_Choices.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "disable")
                                    {
                                        Remover_Panel_Features_SMB1_Choices.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "remove")
                                    {
                                        Remover_Panel_Features_SMB1_Choices.SelectedIndex = 3;
                                    }
                                }
                            }
                        }

                        // The TIFF key is long and includes both parenthesised parts. Any
                        // difference in spacing or case makes the element match nothing.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Tagged Image File Format IFilter (TIFF iFilter)")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                if (Remover_Panel_Features_TIFF_Choices.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "enable")
                                    {
                                        Remover_Panel_Features_TIFF_Choices.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "disable")
                                    {
                                        Remover_Panel_Features_TIFF_Choices.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "remove")
                                    {
                                        Remover_Panel_Features_TIFF_Choices.SelectedIndex = 3;
                                    }
                                }
                            }
                        }

                        // Telnet client and server: same mapping onto indices 1 to 3.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Telnet Client and Server")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                if (Remover_Panel_Features_Telnet_Choices.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "enable")
                                    {
                                        Remover_Panel_Features_Telnet_Choices.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "disable")
                                    {
                                        Remover_Panel_Features_Telnet_Choices.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "remove")
                                    {
                                        Remover_Panel_Features_Telnet_Choices.SelectedIndex = 3;
                                    }
                                }
                            }
                        }

                        // TFTP key includes "(TFTP)". The mapping is the same as for the other
                        // features.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Trivial File Transfer Protocol (TFTP)")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                if (Remover_Panel_Features_TFTP_Choices.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "enable")
                                    {
                                        Remover_Panel_Features_TFTP_Choices.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "disable")
                                    {
                                        Remover_Panel_Features_TFTP_Choices.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "remove")
                                    {
                                        Remover_Panel_Features_TFTP_Choices.SelectedIndex = 3;
                                    }
                                }
                            }
                        }

                        // This feature key, "Windows Defender", is distinct from the "Windows
                        // Defender Service" key in the Services category, so each element reaches
                        // only one of the two controls.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Windows Defender")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                if (Remover_Panel_Features_WindowsDefender_Choices.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "enable")
                                    {
                                        Remover_Panel_Features_WindowsDefender_Choices.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "disable")
                                    {
                                        Remover_Panel_Features_WindowsDefender_Choices.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "remove")
                                    {
                                        Remover_Panel_Features_WindowsDefender_Choices.SelectedIndex = 3;
                                    }
                                }
                            }
                        }

                        // Windows Media Player: same mapping, gated on Enabled.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Windows Media Player")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                if (Remover_Panel_Features_WindowsMediaPlayer_Choices.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "enable")
                                    {
                                        Remover_Panel_Features_WindowsMediaPlayer_Choices.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "disable")
                                    {
                                        Remover_Panel_Features_WindowsMediaPlayer_Choices.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "remove")
                                    {
                                        Remover_Panel_Features_WindowsMediaPlayer_Choices.SelectedIndex = 3;
                                    }
                                }
                            }
                        }

                        // Windows Mobile PC: same mapping.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Windows Mobile PC")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                if (Remover_Panel_Features_WindowsMobilePC_Choices.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "enable")
                                    {
                                        Remover_Panel_Features_WindowsMobilePC_Choices.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "disable")
                                    {
                                        Remover_Panel_Features_WindowsMobilePC_Choices.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "remove")
                                    {
                                        Remover_Panel_Features_WindowsMobilePC_Choices.SelectedIndex = 3;
                                    }
                                }
                            }
                        }

                        // The PowerShell key is written "Windows PowerShell" with a capital S,
                        // while its control name uses "Powershell"; only the key's spelling
                        // matters for matching.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Windows PowerShell")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                if (Remover_Panel_Features_WindowsPowershell_Choices.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "enable")
                                    {
                                        Remover_Panel_Features_WindowsPowershell_Choices.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "disable")
                                    {
                                        Remover_Panel_Features_WindowsPowershell_Choices.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "remove")
                                    {
                                        Remover_Panel_Features_WindowsPowershell_Choices.SelectedIndex = 3;
                                    }
                                }
                            }
                        }

                        // This feature key, "Windows Search", differs from the "Windows Indexing
                        // Service" key in Services and from the "Protect Windows Search" key in
                        // Presets.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Windows Search")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                if (Remover_Panel_Features_WindowsSearch_Choices.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "enable")
                                    {
                                        Remover_Panel_Features_WindowsSearch_Choices.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "disable")
                                    {
                                        Remover_Panel_Features_WindowsSearch_Choices.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "remove")
                                    {
                                        Remover_Panel_Features_WindowsSearch_Choices.SelectedIndex = 3;
                                    }
                                }
                            }
                        }

                        // Work Folders feature: same mapping as the rest of the category.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Work Folders")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                if (Remover_Panel_Features_Workfolders_Choices.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "enable")
                                    {
                                        Remover_Panel_Features_Workfolders_Choices.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "disable")
                                    {
                                        Remover_Panel_Features_Workfolders_Choices.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "remove")
                                    {
                                        Remover_Panel_Features_Workfolders_Choices.SelectedIndex = 3;
                                    }
                                }
                            }
                        }

                        // XPS is the last feature key; the word-to-index mapping is the same as
                        // above.
                        if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "XPS Viewer and Printer")
                        {
                            if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                            {
                                if (Remover_Panel_Features_XPS_Choices.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "enable")
                                    {
                                        Remover_Panel_Features_XPS_Choices.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "disable")
                                    {
                                        Remover_Panel_Features_XPS_Choices.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "remove")
                                    {
                                        Remover_Panel_Features_XPS_Choices.SelectedIndex = 3;
                                    }
                                }
                            }
                        }
                    }

                    // Removal categories are matched by text against the children of one root node
                    // of the Remover tree. The root is chosen by position: Accessories is
                    // Nodes[0], Control Panels Nodes[1], and so on up to Themes at Nodes[9], then
                    // Tweaks at 10 and Optimizations at 11. If the tree's roots are reordered,
                    // presets tick items in the wrong category. Here the flag is tested once per
                    // element, before any tree search.
                    if (nodes.Item(elementIndex).Attributes.Item(0).InnerText == "Remove - Accessories")
                    {
                        // If the flag is off, the element is skipped entirely; a node that is
                        // already ticked stays ticked.
                        if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                        {
                            // The counter is reset before each search because the same counter
                            // survives across elements of the loop above.
                            c_2 = 0;
                            // Only direct children of the root are searched, not deeper levels, so
                            // a name that exists only in a grandchild node is never found. An item
                            // name with no matching child is silently ignored.
                            while (c_2 < Remover.Nodes[0].Nodes.Count)
                            {
                                // The comparison is exact and case-sensitive. The search does not
                                // stop at the first hit, so every child carrying the same text is
                                // ticked. For example, with children "A", "B", "C" and preset item
                                // "B", the counter goes 0, 1, 2 and only index 1 is ticked.
                                if (Remover.Nodes[0].Nodes[c_2].Text == "" + nodes.Item(elementIndex).Attributes.Item(1).InnerText + "")
                                {
                                    // Setting Checked on a TreeNode raises the tree's BeforeCheck
                                    // and AfterCheck events, so any handler attached to them runs
                                    // once per ticked match.
                                    Remover.Nodes[0].Nodes[c_2].Checked = true;
                                }
                                // Plain increment. Counts never approach int limits, since they
                                // are bounded by the number of child nodes.
                                c_2 = c_2 + 1;
                            }
                        }
                    }

                    // Control panels live under root index 1; the matching rule is the same as for
                    // Accessories.
                    if (nodes.Item(elementIndex).Attributes.Item(0).InnerText == "Remove - Control Panels")
                    {
                        if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                        {
                            // The search for this category uses its own counter, c_3, reset to
                            // zero for each element.
                            c_3 = 0;
                            while (c_3 < Remover.Nodes[1].Nodes.Count)
                            {
                                // An exact text match on a child of Nodes[1] ticks that child.
                                if (Remover.Nodes[1].Nodes[c_3].Text == "" + nodes.Item(elementIndex).Attributes.Item(1).InnerText + "")
                                {
                                    Remover.Nodes[1].Nodes[c_3].Checked = true;
                                }
                                c_3 = c_3 + 1;
                            }
                        }
                    }

                    // Drivers are root index 2.
                    if (nodes.Item(elementIndex).Attributes.Item(0).InnerText == "Remove - Drivers")
                    {
                        if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                        {
                            c_4 = 0;
                            // Loops over the children of Nodes[2]. With no children the body never
                            // runs and nothing is ticked.
                            while (c_4 < Remover.Nodes[2].Nodes.Count)
                            {
                                if (Remover.Nodes[2].Nodes[c_4].Text == "" + nodes.Item(elementIndex).Attributes.Item(1).InnerText + "")
                                {
                                    Remover.Nodes[2].Nodes[c_4].Checked = true;
                                }
                                c_4 = c_4 + 1;
                            }
                        }
                    }

                    // Fonts are root index 3.
                    if (nodes.Item(elementIndex).Attributes.Item(0).InnerText == "Remove - Fonts")
                    {
                        if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                        {
                            c_5 = 0;
                            while (c_5 < Remover.Nodes[3].Nodes.Count)
                            {
                                // A font entry is ticked only if its node text equals the preset
                                // item name exactly.
                                if (Remover.Nodes[3].Nodes[c_5].Text == "" + nodes.Item(elementIndex).Attributes.Item(1).InnerText + "")
                                {
                                    Remover.Nodes[3].Nodes[c_5].Checked = true;
                                }
                                c_5 = c_5 + 1;
                            }
                        }
                    }

                    // Keyboards are root index 4.
                    if (nodes.Item(elementIndex).Attributes.Item(0).InnerText == "Remove - Keyboards")
                    {
                        if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                        {
                            c_6 = 0;
                            while (c_6 < Remover.Nodes[4].Nodes.Count)
                            {
                                // Exact text match against children of Nodes[4].
                                if (Remover.Nodes[4].Nodes[c_6].Text == "" + nodes.Item(elementIndex).Attributes.Item(1).InnerText + "")
                                {
                                    Remover.Nodes[4].Nodes[c_6].Checked = true;
                                }
                                c_6 = c_6 + 1;
                            }
                        }
                    }

                    // Languages are root index 5.
                    if (nodes.Item(elementIndex).Attributes.Item(0).InnerText == "Remove - Languages")
                    {
                        if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                        {
                            c_7 = 0;
                            while (c_7 < Remover.Nodes[5].Nodes.Count)
                            {
                                // Exact text match against children of Nodes[5].
                                if (Remover.Nodes[5].Nodes[c_7].Text == "" + nodes.Item(elementIndex).Attributes.Item(1).InnerText + "")
                                {
                                    Remover.Nodes[5].Nodes[c_7].Checked = true;
                                }
                                c_7 = c_7 + 1;
                            }
                        }
                    }

                    // Modern UI apps are root index 6.
                    if (nodes.Item(elementIndex).Attributes.Item(0).InnerText == "Remove - Modern UI Apps")
                    {
                        if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                        {
                            c_8 = 0;
                            while (c_8 < Remover.Nodes[6].Nodes.Count)
                            {
                                // Exact text match against children of Nodes[6].
                                if (Remover.Nodes[6].Nodes[c_8].Text == "" + nodes.Item(elementIndex).Attributes.Item(1).InnerText + "")
                                {
                                    Remover.Nodes[6].Nodes[c_8].Checked = true;
                                }
                                c_8 = c_8 + 1;
                            }
                        }
                    }

                    // Multimedia is root index 7.
                    if (nodes.Item(elementIndex).Attributes.Item(0).InnerText == "Remove - Multimedia")
                    {
                        if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                        {
                            c_9 = 0;
                            while (c_9 < Remover.Nodes[7].Nodes.Count)
                            {
                                // Exact text match against children of Nodes[7].
                                if (Remover.Nodes[7].Nodes[c_9].Text == "" + nodes.Item(elementIndex).Attributes.Item(1).InnerText + "")
                                {
                                    Remover.Nodes[7].Nodes[c_9].Checked = true;
                                }
                                c_9 = c_9 + 1;
                            }
                        }
                    }

                    // Network is root index 8.
                    if (nodes.Item(elementIndex).Attributes.Item(0).InnerText == "Remove - Network")
                    {
                        if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                        {
                            c_10 = 0;
                            while (c_10 < Remover.Nodes[8].Nodes.Count)
                            {
                                // Exact text match against children of Nodes[8].
                                if (Remover.Nodes[8].Nodes[c_10].Text == "" + nodes.Item(elementIndex).Attributes.Item(1).InnerText + "")
                                {
                                    Remover.Nodes[8].Nodes[c_10].Checked = true;
                                }
                                c_10 = c_10 + 1;
                            }
                        }
                    }

                    // Themes are root index 9, the last of the ten "Remove - " categories.
                    if (nodes.Item(elementIndex).Attributes.Item(0).InnerText == "Remove - Themes")
                    {
                        if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                        {
                            c_11 = 0;
                            while (c_11 < Remover.Nodes[9].Nodes.Count)
                            {
                                // Exact text match against children of Nodes[9].
                                if (Remover.Nodes[9].Nodes[c_11].Text == "" + nodes.Item(elementIndex).Attributes.Item(1).InnerText + "")
                                {
                                    Remover.Nodes[9].Nodes[c_11].Checked = true;
                                }
                                c_11 = c_11 + 1;
                            }
                        }
                    }

                    // Tweaks are root index 10. Besides ticking matching nodes, one tweak carries
                    // an extra value, held in attribute 3, for the take-ownership panel.
                    if (nodes.Item(elementIndex).Attributes.Item(0).InnerText == "Tweaks")
                    {
                        if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                        {
                            // The counter c_12 drives the search over Nodes[10]'s children.
                            c_12 = 0;
                            while (c_12 < Remover.Nodes[10].Nodes.Count)
                            {
                                // This test depends only on the element, not on c_12, so for a
                                // matching element it runs once per child of Nodes[10]. Each pass
                                // writes the same text and hides the same panel, so the end state
                                // matches a single pass. If Nodes[10] has no children the loop
                                // body never runs, and this text is not loaded even when the
                                // preset contains the item.
                                if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Context Menu - Add Take Ownership (with Pause)")
                                {
                                    // Attribute 3 of the take-ownership tweak goes into the
                                    // panel's text box verbatim.
                                    Remover_Panel_Remover_TakeOwner_Panel_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                                    // The panel is hidden once a value has been loaded for it.
                                    Remover_Panel_Remover_TakeOwner_Panel.Visible = false;
                                }

                                // The take-ownership item is also ticked in the tree if a child
                                // with that exact text exists.
                                if (Remover.Nodes[10].Nodes[c_12].Text == "" + nodes.Item(elementIndex).Attributes.Item(1).InnerText + "")
                                {
                                    Remover.Nodes[10].Nodes[c_12].Checked = true;
                                }
                                c_12 = c_12 + 1;
                            }
                        }
                    }

                    // Optimizations are root index 11.
                    if (nodes.Item(elementIndex).Attributes.Item(0).InnerText == "Optimizations")
                    {
                        if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                        {
                            // The item name is cached in x so the loop below compares against one
                            // string instead of walking the attribute collection on every pass.
                            var x = "" + nodes.Item(elementIndex).Attributes.Item(1).InnerText + "";

                            // c_2 is reused here; it is safe because it is reset to zero before
                            // the search and is not used again after this loop within the same
                            // element.
                            c_2 = 0;
                            while (c_2 < Remover.Nodes[11].Nodes.Count)
                            {
                                // Exact text match against children of Nodes[11]. Every equal
                                // child is ticked.
                                if (Remover.Nodes[11].Nodes[c_2].Text == "" + x + "")
                                {
                                    Remover.Nodes[11].Nodes[c_2].Checked = true;
                                }
                                c_2 = c_2 + 1;
                            }
                        }
                    }

                    // Service items restore a start-up choice as a list index. The flag is tested
                    // once for the whole element, then the item name picks the list. Values map ""
                    // to 0 and "1" through "5" to the same index. Unlike the Appearance lists, "0"
                    // is not accepted, so a preset storing "0" leaves the selection unchanged.
                    // Each list needs at least six items, and each is gated on its own Enabled
                    // state.
                    if (nodes.Item(elementIndex).Attributes.Item(0).InnerText == "Services")
                    {
                        if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                        {
                            // ActiveX service: for example, a value of "3" fails the "", "1" and
                            // "2" tests and selects index 3.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "ActiveX Service")
                            {
                                // A disabled list is left untouched, so its current selection
                                // survives the load.
                                if (Remover_Panel_Services_ActiveX_Check.Enabled == true)
                                {
                                    // The empty string selects the first entry. It is the only
                                    // non-digit value the service lists accept.
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_ActiveX_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_ActiveX_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_ActiveX_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_ActiveX_Check.SelectedIndex = 3;
                                    }
                                    // Index 4 is the fifth list entry.
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_ActiveX_Check.SelectedIndex = 4;
                                    }
                                    // Index 5 is the highest the loader ever sets, which is why
                                    // every service list needs six entries.
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_ActiveX_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // App Readiness: same "" or "1" to "5" mapping. A value such as "6"
                            // sets nothing.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "App Readiness Service")
                            {
                                if (Remover_Panel_Services_AppReadiness_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_AppReadiness_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_AppReadiness_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_AppReadiness_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_AppReadiness_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_AppReadiness_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_AppReadiness_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // Application Experience: same mapping; a value with surrounding
                            // spaces, such as " 2", matches nothing.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Application Experience Service")
                            {
                                if (Remover_Panel_Services_ApplicationExperience_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_ApplicationExperience_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_ApplicationExperience_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_ApplicationExperience_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_ApplicationExperience_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_ApplicationExperience_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_ApplicationExperience_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // BITS: same mapping, gated on its own list being enabled.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Background Intelligent Transfer Service")
                            {
                                if (Remover_Panel_Services_BackgroundIntelligentTransferService_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_BackgroundIntelligentTransferService_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_BackgroundIntelligentTransferService_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_BackgroundIntelligentTransferService_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_BackgroundIntelligentTransferService_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_BackgroundIntelligentTransferService_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_BackgroundIntelligentTransferService_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // Beep service: value "1" selects the second entry.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Beep Service")
                            {
                                if (Remover_Panel_Services_Beep_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_Beep_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_Beep_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_Beep_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_Beep_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_Beep_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_Beep_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // BitLocker service: same mapping onto indices 0 to 5.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "BitLocker Drive Encryption Service")
                            {
                                if (Remover_Panel_Services_BitLockerDriveEncryptionService_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_BitLockerDriveEncryptionService_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_BitLockerDriveEncryptionService_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_BitLockerDriveEncryptionService_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_BitLockerDriveEncryptionService_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_BitLockerDriveEncryptionService_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_BitLockerDriveEncryptionService_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // Block-level backup engine: same mapping.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Block Level Backup Engine Service")
                            {
                                if (Remover_Panel_Services_BlockLevelBackupEngineService_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_BlockLevelBackupEngineService_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_BlockLevelBackupEngineService_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_BlockLevelBackupEngineService_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_BlockLevelBackupEngineService_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_BlockLevelBackupEngineService_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_BlockLevelBackupEngineService_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // Bluetooth support: value "5" selects the sixth entry.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Bluetooth Support Service")
                            {
                                if (Remover_Panel_Services_BluetoothSupportService_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_BluetoothSupportService_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_BluetoothSupportService_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_BluetoothSupportService_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_BluetoothSupportService_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_BluetoothSupportService_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_BluetoothSupportService_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // BranchCache: same mapping; a disabled list keeps its choice.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "BranchCache Service")
                            {
                                if (Remover_Panel_Services_BranchCache_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_BranchCache_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_BranchCache_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_BranchCache_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_BranchCache_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_BranchCache_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_BranchCache_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // The COM+ keys contain a plus sign, which is compared like any other
                            // character.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "COM+ Event System Service")
                            {
                                if (Remover_Panel_Services_ComEventSystemService_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_ComEventSystemService_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_ComEventSystemService_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_ComEventSystemService_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_ComEventSystemService_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_ComEventSystemService_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_ComEventSystemService_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // COM+ System Application: same mapping.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "COM+ System Application Service")
                            {
                                if (Remover_Panel_Services_ComSystemApplication_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_ComSystemApplication_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_ComSystemApplication_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_ComSystemApplication_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_ComSystemApplication_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_ComSystemApplication_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_ComSystemApplication_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // Diagnostic Policy Services: note the plural "Services" in the key.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Diagnostic Policy Services")
                            {
                                if (Remover_Panel_Services_DiagnosticPolicyServices_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_DiagnosticPolicyServices_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_DiagnosticPolicyServices_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_DiagnosticPolicyServices_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_DiagnosticPolicyServices_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_DiagnosticPolicyServices_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_DiagnosticPolicyServices_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // Family Safety: same mapping onto indices 0 to 5.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Family Safety Service")
                            {
                                if (Remover_Panel_Services_FamilySafety_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_FamilySafety_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_FamilySafety_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_FamilySafety_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_FamilySafety_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_FamilySafety_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_FamilySafety_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // The Fax Service key here differs from the "Printing - Fax and Scan
                            // Services" feature key, so each reaches only its own list.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Fax Service")
                            {
                                if (Remover_Panel_Services_FaxService_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_FaxService_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_FaxService_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_FaxService_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_FaxService_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_FaxService_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_FaxService_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // File History: same mapping.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "File History Service")
                            {
                                if (Remover_Panel_Services_FileHistoryService_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_FileHistoryService_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_FileHistoryService_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_FileHistoryService_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_FileHistoryService_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_FileHistoryService_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_FileHistoryService_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // HomeGroup: the key names both listener and provider, and one list
                            // holds the choice for both.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "HomeGroup Listener and Provider Services")
                            {
                                if (Remover_Panel_Services_HomeGroupListenerandProvider_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_HomeGroupListenerandProvider_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_HomeGroupListenerandProvider_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_HomeGroupListenerandProvider_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_HomeGroupListenerandProvider_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_HomeGroupListenerandProvider_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_HomeGroupListenerandProvider_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // The service key is written "HyperV" without a hyphen, while the
                            // feature key above is "Hyper-V". The two never cross-match.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "HyperV Services")
                            {
                                if (Remover_Panel_Services_HyperVServices_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_HyperVServices_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_HyperVServices_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_HyperVServices_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_HyperVServices_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_HyperVServices_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_HyperVServices_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // ICS: the key keeps its parenthesised "(ICS)".
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Internet Connection Sharing (ICS) Service")
                            {
                                if (Remover_Panel_Services_InternetConnectionSharing_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_InternetConnectionSharing_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_InternetConnectionSharing_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_InternetConnectionSharing_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_InternetConnectionSharing_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_InternetConnectionSharing_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_InternetConnectionSharing_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // iSCSI initiator: same mapping.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Microsoft iSCSI Initiator Service")
                            {
                                if (Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // Network-connected-devices auto-setup: the key contains a hyphen in
                            // "Auto-Setup".
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Network Connected Devices Auto-Setup Service")
                            {
                                if (Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // Offline Files: same mapping.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Offline Files Service")
                            {
                                if (Remover_Panel_Services_OfflineFiles_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_OfflineFiles_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_OfflineFiles_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_OfflineFiles_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_OfflineFiles_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_OfflineFiles_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_OfflineFiles_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // Optimize Drives: same mapping.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Optimize Drives Service")
                            {
                                if (Remover_Panel_Services_OptimizeDrives_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_OptimizeDrives_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_OptimizeDrives_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_OptimizeDrives_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_OptimizeDrives_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_OptimizeDrives_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_OptimizeDrives_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // Peer Name Resolution Protocol: the key spells the name out, while
                            // the control name uses the PNRP abbreviation.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Peer Name Resolution Protocol Services")
                            {
                                if (Remover_Panel_Services_PNRPService_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_PNRPService_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_PNRPService_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_PNRPService_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_PNRPService_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_PNRPService_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_PNRPService_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // Printer support: the key ends in the plural "Services".
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Printer Support Services")
                            {
                                if (Remover_Panel_Services_PrinterSupportServices_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_PrinterSupportServices_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_PrinterSupportServices_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_PrinterSupportServices_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_PrinterSupportServices_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_PrinterSupportServices_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_PrinterSupportServices_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // Problem Reports and Solutions: the key is shorter than its control's
                            // name; only the key has to match.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Problem Reports and Solutions Service")
                            {
                                if (Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // Program Compatibility Assistant: same mapping.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Program Compatibility Assistant Service")
                            {
                                if (Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // Quality Windows Audio Video Experience: same mapping.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Quality Windows Audio Video Experience Service")
                            {
                                if (Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // Remote Access Manager: same mapping; not linked to the "Remote
                            // Access Connection" feature list.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Remote Access Manager Services")
                            {
                                if (Remover_Panel_Services_RemoteAccessManagerServices_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_RemoteAccessManagerServices_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_RemoteAccessManagerServices_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_RemoteAccessManagerServices_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_RemoteAccessManagerServices_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_RemoteAccessManagerServices_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_RemoteAccessManagerServices_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // Remote Desktop: same mapping.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Remote Desktop Services")
                            {
                                if (Remover_Panel_Services_RemoteDesktopServices_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_RemoteDesktopServices_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_RemoteDesktopServices_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_RemoteDesktopServices_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_RemoteDesktopServices_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_RemoteDesktopServices_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_RemoteDesktopServices_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // Remote Registry: same mapping.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Remote Registry Service")
                            {
                                if (Remover_Panel_Services_RemoteRegistry_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_RemoteRegistry_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_RemoteRegistry_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_RemoteRegistry_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_RemoteRegistry_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_RemoteRegistry_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_RemoteRegistry_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // Secondary Logon: same mapping.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Secondary Logon Service")
                            {
                                if (Remover_Panel_Services_SecondaryLogon_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_SecondaryLogon_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_SecondaryLogon_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_SecondaryLogon_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_SecondaryLogon_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_SecondaryLogon_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_SecondaryLogon_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // Security Center: same mapping.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Security Center Service")
                            {
                                if (Remover_Panel_Services_SecurityCenter_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_SecurityCenter_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_SecurityCenter_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_SecurityCenter_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_SecurityCenter_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_SecurityCenter_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_SecurityCenter_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // Sensor Monitoring: same mapping.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Sensor Monitoring Service")
                            {
                                if (Remover_Panel_Services_SensorMonitoringService_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_SensorMonitoringService_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_SensorMonitoringService_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_SensorMonitoringService_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_SensorMonitoringService_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_SensorMonitoringService_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_SensorMonitoringService_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // Smart Card: the plural key "Smart Card Services" feeds a single
                            // list.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Smart Card Services")
                            {
                                if (Remover_Panel_Services_SmartCardServices_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_SmartCardServices_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_SmartCardServices_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_SmartCardServices_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_SmartCardServices_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_SmartCardServices_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_SmartCardServices_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // The "SNMP Trap Service" key fills the SNMPServices list, separate
                            // from the SNMP feature list.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "SNMP Trap Service")
                            {
                                if (Remover_Panel_Services_SNMPServices_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_SNMPServices_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_SNMPServices_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_SNMPServices_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_SNMPServices_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_SNMPServices_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_SNMPServices_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // SSDP Discovery: same mapping.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "SSDP Discovery Service")
                            {
                                if (Remover_Panel_Services_SSDPDiscovery_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_SSDPDiscovery_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_SSDPDiscovery_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_SSDPDiscovery_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_SSDPDiscovery_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_SSDPDiscovery_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_SSDPDiscovery_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // Secure Socket Tunneling Protocol: the key is spelled out, while the
                            // control uses the SSTP abbreviation.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Secure Socket Tunneling Protocol Service")
                            {
                                if (Remover_Panel_Services_SSTPService_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_SSTPService_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_SSTPService_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_SSTPService_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_SSTPService_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_SSTPService_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_SSTPService_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // Superfetch: same mapping.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Superfetch Service")
                            {
                                if (Remover_Panel_Services_Superfetch_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_Superfetch_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_Superfetch_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_Superfetch_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_Superfetch_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_Superfetch_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_Superfetch_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // System Event Notification: same mapping.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "System Event Notification Service")
                            {
                                if (Remover_Panel_Services_SystemEventNotificationService_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_SystemEventNotificationService_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_SystemEventNotificationService_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_SystemEventNotificationService_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_SystemEventNotificationService_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_SystemEventNotificationService_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_SystemEventNotificationService_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // Telephony: same mapping.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Telephony Service")
                            {
                                if (Remover_Panel_Services_TelephonyService_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_TelephonyService_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_TelephonyService_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_TelephonyService_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_TelephonyService_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_TelephonyService_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_TelephonyService_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // The "Telnet Service" key is separate from the "Telnet Client and
                            // Server" feature key.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Telnet Service")
                            {
                                if (Remover_Panel_Services_TelnetService_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_TelnetService_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_TelnetService_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_TelnetService_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_TelnetService_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_TelnetService_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_TelnetService_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // Touch Keyboard and Handwriting Panel: same mapping.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Touch Keyboard and Handwriting Panel Service")
                            {
                                if (Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // UPnP Device Host: same mapping.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "UPnP Device Host Service")
                            {
                                if (Remover_Panel_Services_UPnPDeviceHost_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_UPnPDeviceHost_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_UPnPDeviceHost_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_UPnPDeviceHost_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_UPnPDeviceHost_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_UPnPDeviceHost_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_UPnPDeviceHost_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // Volume Shadow Copy: same mapping.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Volume Shadow Copy Service")
                            {
                                if (Remover_Panel_Services_VolumeShadowCopy_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_VolumeShadowCopy_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_VolumeShadowCopy_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_VolumeShadowCopy_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_VolumeShadowCopy_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_VolumeShadowCopy_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_VolumeShadowCopy_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // Windows Connect Now: same mapping.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Windows Connect Now Service")
                            {
                                if (Remover_Panel_Services_WindowsConnectNow_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_WindowsConnectNow_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_WindowsConnectNow_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_WindowsConnectNow_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_WindowsConnectNow_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_WindowsConnectNow_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_WindowsConnectNow_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // Windows Biometric: same mapping.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Windows Biometric Service")
                            {
                                if (Remover_Panel_Services_WindowsBiometricService_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_WindowsBiometricService_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_WindowsBiometricService_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_WindowsBiometricService_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_WindowsBiometricService_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_WindowsBiometricService_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_WindowsBiometricService_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // The "Windows Defender Service" key fills the service list, distinct
                            // from the "Windows Defender" feature list.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Windows Defender Service")
                            {
                                if (Remover_Panel_Services_WindowsDefenderService_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_WindowsDefenderService_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_WindowsDefenderService_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_WindowsDefenderService_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_WindowsDefenderService_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_WindowsDefenderService_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_WindowsDefenderService_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // Windows Error Reporting: same mapping.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Windows Error Reporting Service")
                            {
                                if (Remover_Panel_Services_WindowsErrorReportingService_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_WindowsErrorReportingService_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_WindowsErrorReportingService_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_WindowsErrorReportingService_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_WindowsErrorReportingService_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_WindowsErrorReportingService_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_WindowsErrorReportingService_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // Windows Firewall: same mapping.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Windows Firewall Service")
                            {
                                if (Remover_Panel_Services_WindowsFirewall_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_WindowsFirewall_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_WindowsFirewall_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_WindowsFirewall_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_WindowsFirewall_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_WindowsFirewall_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_WindowsFirewall_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // The "Windows Indexing Service" key fills the control named
                            // WindowsSearchService; the preset key and the control name differ.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Windows Indexing Service")
                            {
                                if (Remover_Panel_Services_WindowsSearchService_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_WindowsSearchService_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_WindowsSearchService_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_WindowsSearchService_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_WindowsSearchService_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_WindowsSearchService_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_WindowsSearchService_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // Windows Store: same mapping.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Windows Store Service")
                            {
                                if (Remover_Panel_Services_WindowsStoreService_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_WindowsStoreService_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_WindowsStoreService_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_WindowsStoreService_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_WindowsStoreService_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_WindowsStoreService_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_WindowsStoreService_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // Windows Time: same mapping.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Windows Time Service")
                            {
                                if (Remover_Panel_Services_WindowsTime_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_WindowsTime_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_WindowsTime_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_WindowsTime_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_WindowsTime_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_WindowsTime_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_WindowsTime_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // Windows Update: same mapping.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Windows Update Service")
                            {
                                if (Remover_Panel_Services_WindowsUpdate_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_WindowsUpdate_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_WindowsUpdate_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_WindowsUpdate_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_WindowsUpdate_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_WindowsUpdate_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_WindowsUpdate_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // WLAN AutoConfig: same mapping.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "WLAN AutoConfig Service")
                            {
                                if (Remover_Panel_Services_WLANAutoConfig_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_WLANAutoConfig_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_WLANAutoConfig_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_WLANAutoConfig_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_WLANAutoConfig_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_WLANAutoConfig_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_WLANAutoConfig_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // The "Work Folders Service" key is distinct from the "Work Folders"
                            // feature key.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Work Folders Service")
                            {
                                if (Remover_Panel_Services_WorkFoldersService_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_WorkFoldersService_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_WorkFoldersService_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_WorkFoldersService_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_WorkFoldersService_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_WorkFoldersService_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_WorkFoldersService_Check.SelectedIndex = 5;
                                    }
                                }
                            }

                            // WWAN AutoConfig is the last service key; the mapping is the same as
                            // above.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "WWAN AutoConfig Service")
                            {
                                if (Remover_Panel_Services_WWANAutoConfig_Check.Enabled == true)
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Services_WWANAutoConfig_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Services_WWANAutoConfig_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Services_WWANAutoConfig_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Services_WWANAutoConfig_Check.SelectedIndex = 3;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "4")
                                    {
                                        Remover_Panel_Services_WWANAutoConfig_Check.SelectedIndex = 4;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "5")
                                    {
                                        Remover_Panel_Services_WWANAutoConfig_Check.SelectedIndex = 5;
                                    }
                                }
                            }
                        }
                    }

                    // System items mostly carry a path in attribute 3. The flag is tested once per
                    // element. Plain path items are copied unchecked, while the OEM folder and the
                    // two file-backed items are applied only if the named path exists on disk at
                    // load time.
                    if (nodes.Item(elementIndex).Attributes.Item(0).InnerText == "System")
                    {
                        if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                        {
                            // Driver-integration path copied verbatim; existence is not checked
                            // for this item.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Integrate - Drivers")
                            {
                                Remover_Panel_System_Drivers_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                            }
                            // The key is matched exactly as written here, "Integrate - Net
                            // Framwork 3.5". A preset whose key is spelled differently does not
                            // fill this box.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Integrate - Net Framwork 3.5")
                            {
                                Remover_Panel_System_NetFramework35_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                            }
                            // Updates-integration path copied verbatim.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Integrate - Updates")
                            {
                                Remover_Panel_System_Updates_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                            }


                            // The user-folder items, Contacts through Searches, each copy
                            // attribute 3 into their own text box. The keys share the "Folders - "
                            // prefix, and the values are not checked against the file system.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Folders - Contacts")
                            {
                                Remover_Panel_System_Tab_UserFolders_Contacts_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                            }
                            // Desktop folder value goes into its text box.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Folders - Desktop")
                            {
                                Remover_Panel_System_Tab_UserFolders_Desktop_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                            }
                            // Documents folder value goes into its text box.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Folders - Documents")
                            {
                                Remover_Panel_System_Tab_UserFolders_Documents_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                            }
                            // Downloads folder value goes into its text box.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Folders - Downloads")
                            {
                                Remover_Panel_System_Tab_UserFolders_Downloads_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                            }
                            // Favorites folder value goes into its text box.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Folders - Favorites")
                            {
                                Remover_Panel_System_Tab_UserFolders_Favorites_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                            }
                            // Links folder value goes into its text box.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Folders - Links")
                            {
                                Remover_Panel_System_Tab_UserFolders_Links_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                            }
                            // Music folder value goes into its text box.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Folders - Music")
                            {
                                Remover_Panel_System_Tab_UserFolders_Music_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                            }
                            // Pictures folder value goes into its text box.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Folders - Pictures")
                            {
                                Remover_Panel_System_Tab_UserFolders_Pictures_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                            }
                            // Videos folder value goes into its text box.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Folders - Videos")
                            {
                                Remover_Panel_System_Tab_UserFolders_Videos_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                            }
                            // The Saved Games key contains a space, "Folders - Saved Games".
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Folders - Saved Games")
                            {
                                Remover_Panel_System_Tab_UserFolders_SavedGames_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                            }
                            // Searches folder value goes into its text box.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Folders - Searches")
                            {
                                Remover_Panel_System_Tab_UserFolders_Searches_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                            }
                            // The three temporary-folder items (Internet Explorer, Local and
                            // Windows) use full descriptive keys without the "Folders - " prefix.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Internet Explorer Temporary Folder")
                            {
                                Remover_Panel_System_Tab_SystemFolders_IETemp_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                            }
                            // Local temporary folder value goes into its text box.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Local Temporary Folder")
                            {
                                Remover_Panel_System_Tab_SystemFolders_LocalTemp_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                            }
                            // Windows temporary folder value goes into its text box.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Windows Temporary Folder")
                            {
                                Remover_Panel_System_Tab_SystemFolders_WindowsTemp_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                            }

                            // The OEM folder path is applied only if Directory.Exists finds it. A
                            // missing folder, or an empty value, leaves the text box as it was. A
                            // relative path is resolved against the process's current working
                            // directory.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "OEM Prepared Folder")
                            {
                                if (Directory.Exists("" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + ""))
                                {
                                    Remover_Panel_System_Tab_WPI_Methods_OEMFolder_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                                }
                            }

                            // OOBE: attribute 3 names a file. If the file exists, the activation
                            // box is ticked and the file's whole content, not its path, is placed
                            // in the file-list box. If it does not exist, nothing changes and the
                            // box stays as it was.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "OOBE Configuration")
                            {
                                if (File.Exists("" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + ""))
                                {
                                    // The box is ticked before the file is read, so it is already
                                    // ticked if reading then throws.
                                    Remover_Panel_System_Tab_WPI_Methods_OOBE_Activate.Checked = true;
                                    // StreamReader(string) detects the encoding from a byte-order
                                    // mark and otherwise reads UTF-8.
                                    var reader = new System.IO.StreamReader("" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "");
                                    // ReadToEnd returns the complete text, line breaks included,
                                    // so a multi-line file fills the box line for line.
                                    Remover_Panel_System_Tab_WPI_Methods_OOBE_FileList.Text = "" + reader.ReadToEnd() + "";
                                    // Close releases the file handle once the text has been
                                    // copied.
                                    reader.Close();
                                }
                            }

                            // Registry Integrator follows the same exists-then-read pattern as
                            // OOBE. The activation box is ticked and the file content fills the
                            // text box.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "WinReducer Registry Integrator")
                            {
                                if (File.Exists("" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + ""))
                                {
                                    Remover_Panel_System_Tab_RegistryIntegrator_Activate.Checked = true;
                                    // This reader is a separate variable scoped to its own block,
                                    // so it does not clash with the OOBE reader above.
                                    var reader = new System.IO.StreamReader("" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "");
                                    Remover_Panel_System_Tab_RegistryIntegrator_Text.Text = "" + reader.ReadToEnd() + "";
                                    reader.Close();
                                }
                            }

                        }
                    }

                    // Unattended items apply only once the activation box is ticked. The tick is
                    // read at the moment each element is processed, which makes element order in
                    // the file significant.
                    if (nodes.Item(elementIndex).Attributes.Item(0).InnerText == "Unattended")
                    {
                        if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                        {
                            // The "Activate" element ticks the box and so opens the gate for every
                            // Unattended element that comes after it in the file.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Activate")
                            {
                                Remover_Panel_Unattended_Activated_Check.Checked = true;
                            }

                            // For example, with the box unticked before the load and the file
                            // order "Computer Name" then "Activate", the computer name is skipped.
                            // With "Activate" first, it is applied. If the box was already ticked
                            // before the load started, every item applies even when no "Activate"
                            // element exists.
                            if (Remover_Panel_Unattended_Activated_Check.Checked == true)
                            {
                                // Accept EULA is tick-only; attribute 3 is not read.
                                if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Accept EULA")
                                {
                                    Remover_Panel_Unattended_AcceptEULA_Check.Checked = true;
                                }
                                // Computer name copied verbatim from attribute 3.
                                if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Computer Name")
                                {
                                    Remover_Panel_Unattended_ComputerName_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                                }
                                // The next four "Hide ..." items are tick-only and never untick.
                                if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Hide Boot Image Selection")
                                {
                                    Remover_Panel_Unattended_HideBootImageSelection_Check.Checked = true;
                                }
                                if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Hide Local Account")
                                {
                                    Remover_Panel_Unattended_HideLocalAccount_Check.Checked = true;
                                }
                                if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Hide Online Account")
                                {
                                    Remover_Panel_Unattended_HideOnlineAccount_Check.Checked = true;
                                }
                                if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Hide Wireless Setup")
                                {
                                    Remover_Panel_Unattended_HideWirelessSetup_Check.Checked = true;
                                }
                                // Network location uses a "" or "1" to "3" mapping. As with
                                // services, "0" is not accepted, and the list needs at least four
                                // items.
                                if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Network Location")
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Unattended_HideNetworkLocation_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Unattended_HideNetworkLocation_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Unattended_HideNetworkLocation_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Unattended_HideNetworkLocation_Check.SelectedIndex = 3;
                                    }
                                }
                                // Power schemes: same "" or "1" to "3" mapping, onto its own list.
                                if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Power Schemes")
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Unattended_PowerScheme_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Unattended_PowerScheme_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Unattended_PowerScheme_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Unattended_PowerScheme_Check.SelectedIndex = 3;
                                    }
                                }
                                // The "Protect your PC" key uses a lower-case "your". The mapping
                                // is the same as for network location.
                                if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Protect your PC")
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "")
                                    {
                                        Remover_Panel_Unattended_ProtectyourPC_Check.SelectedIndex = 0;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "1")
                                    {
                                        Remover_Panel_Unattended_ProtectyourPC_Check.SelectedIndex = 1;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "2")
                                    {
                                        Remover_Panel_Unattended_ProtectyourPC_Check.SelectedIndex = 2;
                                    }
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "3")
                                    {
                                        Remover_Panel_Unattended_ProtectyourPC_Check.SelectedIndex = 3;
                                    }
                                }
                                // Screen resolution reads four values from attributes 3 to 6, in
                                // this order: horizontal, vertical, bit depth, refresh rate. The
                                // element therefore needs at least seven attributes. For example,
                                // attributes 3 to 6 of "1920", "1080", "32", "60" put 1920 in H,
                                // 1080 in V, 32 in B and 60 in Hz.
                                if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Screen Resolution")
                                {
                                    Remover_Panel_Unattended_ScreenResolution_H.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                                    Remover_Panel_Unattended_ScreenResolution_V.Text = "" + nodes.Item(elementIndex).Attributes.Item(4).InnerText + "";
                                    Remover_Panel_Unattended_ScreenResolution_B.Text = "" + nodes.Item(elementIndex).Attributes.Item(5).InnerText + "";
                                    Remover_Panel_Unattended_ScreenResolution_Hz.Text = "" + nodes.Item(elementIndex).Attributes.Item(6).InnerText + "";
                                }
                                // Serial number copied as text, with no format check.
                                if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Serial Number")
                                {
                                    Remover_Panel_Unattended_SerialNumber_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                                }
                                // Auto-activation is tick-only.
                                if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Activate Auto Activation")
                                {
                                    Remover_Panel_Unattended_ActivateAutoActivation_Check.Checked = true;
                                }
                                // Language stores two values: the display text in attribute 3 and
                                // an identifier in attribute 4, so the element needs five
                                // attributes.
                                if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "System Language")
                                {
                                    Remover_Panel_Unattended_Language_Check.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                                    Remover_Panel_Unattended_Language_Id.Text = "" + nodes.Item(elementIndex).Attributes.Item(4).InnerText + "";
                                }
                                // Keyboard uses the same text-plus-identifier layout as the
                                // language item.
                                if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "System Keyboard")
                                {
                                    Remover_Panel_Unattended_Keyboard_Check.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                                    Remover_Panel_Unattended_Keyboard_Id.Text = "" + nodes.Item(elementIndex).Attributes.Item(4).InnerText + "";
                                }
                                // The preset stores the zone's Id, which is looked up in
                                // TimeZones.xml to show its name; with no match the list keeps
                                // its text.
                                if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Time Zone" && File.Exists("" + Folder_Apps + "\\TimeZones.xml"))
                                {
                                    // TimeZones.xml is parsed afresh for each "Time Zone" element.
                                    // The File.Exists test above guarantees only that the file is
                                    // present, so a malformed file throws here.
                                    XmlDocument TimeZone_Doc = new XmlDocument();
                                    TimeZone_Doc.Load("" + Folder_Apps + "\\TimeZones.xml");
                                    // Every "Zone" element at any depth is a candidate. Attribute
                                    // 0 holds the identifier that is compared, and attribute 1 the
                                    // display text that is shown.
                                    XmlNodeList TimeZone_List = TimeZone_Doc.GetElementsByTagName("Zone");
                                    // The loop does not stop at a match, so if several zones share
                                    // an identifier, the last one in the file sets the text.
                                    for (int i = 0; i < TimeZone_List.Count; ++i)
                                    {
                                        // For example, a preset value "A" and a Zone whose first
                                        // attribute is "A" put that zone's second attribute into
                                        // the time-zone list's text.
                                        if (TimeZone_List.Item(i).Attributes.Item(0).InnerText == "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "")
                                        { Remover_Panel_Unattended_TimeZone_Check.Text = "" + TimeZone_List.Item(i).Attributes.Item(1).InnerText + ""; }
                                    }
                                }
                                // The daylight-saving item is tick-only.
                                if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Time Zone Disable Auto Daylight")
                                {
                                    Remover_Panel_Unattended_TimeZoneDisabelAutoDaylight_Check.Checked = true;
                                }
                                // DPI, sleep, display and disk time-outs are all restored as
                                // combo-box text, so each value must match a list entry's text for
                                // it to be selected.
                                if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Text Size (DPI)")
                                {
                                    Remover_Panel_Unattended_DPI_Check.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                                }
                                // Computer-sleep time-out restored by text.
                                if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Turn Off Computer Sleep")
                                {
                                    Remover_Panel_Unattended_TurnOffComputerSleep_Check.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                                }
                                // Display time-out restored by text.
                                if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Turn Off Display")
                                {
                                    Remover_Panel_Unattended_TurnOffDisplay_Check.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                                }
                                // Disk time-out restored by text.
                                if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Turn Off Hard Disk Drive")
                                {
                                    Remover_Panel_Unattended_TurnOffHDD_Check.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                                }
                                // The two WinSXS items are independent keys; ticking the ResetBase
                                // variant does not tick the plain one, and the reverse holds too.
                                if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "WinSXS DISM Cleanup")
                                {
                                    Remover_Panel_Unattended_WinsxsDismCleanup_Check.Checked = true;
                                }
                                if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "WinSXS DISM Cleanup (ResetBase)")
                                {
                                    Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase_Check.Checked = true;
                                }
                                // Work-group name copied verbatim.
                                if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Work Group Name")
                                {
                                    Remover_Panel_Unattended_WorkGroup_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                                }

                                // The administrator account box is tick-only.
                                if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Administrator Account")
                                {
                                    Remover_Panel_Unattended_AdministratorAccount_Check.Checked = true;
                                }
                                // The administrator password is copied from the preset into the
                                // text box as stored.
                                if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Administrator Password")
                                {
                                    Remover_Panel_Unattended_AdministratorPassword_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                                }
                                // The user account takes a name from attribute 3 and a group from
                                // attribute 4, so the element needs five attributes.
                                if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "User Account Name")
                                {
                                    Remover_Panel_Unattended_UserAccount_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                                    Remover_Panel_Unattended_UserAccount_Group.Text = "" + nodes.Item(elementIndex).Attributes.Item(4).InnerText + "";
                                }
                                // The user password is copied as stored, like the administrator
                                // password.
                                if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "User Password")
                                {
                                    Remover_Panel_Unattended_UserPassword_Text.Text = "" + nodes.Item(elementIndex).Attributes.Item(3).InnerText + "";
                                }
                                // Autologon selects one of two boxes by the exact word
                                // "Administrator" or "User". Any other value, including a
                                // different case, ticks neither. Two autologon elements with
                                // different words leave both boxes ticked, since nothing unticks
                                // the other one.
                                if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Activate Autologon")
                                {
                                    if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "Administrator")
                                    {
                                        Remover_Panel_Unattended_Administrator_Autologon_Check.Checked = true;
                                    }
                                    else if (nodes.Item(elementIndex).Attributes.Item(3).InnerText == "User")
                                    {
                                        Remover_Panel_Unattended_User_Autologon_Check.Checked = true;
                                    }
                                }
                                // Password expiration is tick-only.
                                if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Turn Off Password Expiration")
                                {
                                    Remover_Panel_Unattended_TurnOffPasswordExpiration_Check.Checked = true;
                                }
                                // Encrypted-disk provisioning is tick-only.
                                if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Disable Encrypted Disk Provisioning")
                                {
                                    Remover_Panel_Unattended_eDrive_Provisionning_Check.Checked = true;
                                }
                                // TCG security activation is tick-only.
                                if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Disable TCG Security Activation")
                                {
                                    Remover_Panel_Unattended_eDrive_TCG_Check.Checked = true;
                                }
                            }
                        }
                    }

                    // Preset protections are all tick-only, keyed by name. An unknown name is
                    // ignored.
                    if (nodes.Item(elementIndex).Attributes.Item(0).InnerText == "Presets")
                    {
                        if (nodes.Item(elementIndex).Attributes.Item(2).InnerText == "true" || nodes.Item(elementIndex).Attributes.Item(2).InnerText == "OK")
                        {
                            // Automatic removing process: tick-only.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Automatic Removing Process")
                            {
                                Remover_Panel_Presets_AutomaticRemovingProcess_Check.Checked = true;
                            }
                            // Protect important files: tick-only.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Protect Important Files")
                            {
                                Remover_Panel_Presets_ProtectImportantFiles_Check.Checked = true;
                            }
                            // The key says "ModernUI" (no space), while the control is named
                            // MetroUIApps; only the key's spelling counts.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Protect ModernUI Apps")
                            {
                                Remover_Panel_Presets_ProtectMetroUIApps_Check.Checked = true;
                            }
                            // Protect MS Office: tick-only.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Protect MS Office")
                            {
                                Remover_Panel_Presets_ProtectMSOffice_Check.Checked = true;
                            }
                            // Protect Sysprep: tick-only.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Protect Sysprep")
                            {
                                Remover_Panel_Presets_ProtectSysprep_Check.Checked = true;
                            }
                            // Protect VirtualBox: tick-only.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Protect VirtualBox")
                            {
                                Remover_Panel_Presets_ProtectVirtualBox_Check.Checked = true;
                            }
                            // The VMware key names both Player and Workstation, and one box covers
                            // both.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Protect VMware Player and Workstation")
                            {
                                Remover_Panel_Presets_WMwarePlayerandWorkstation_Check.Checked = true;
                            }
                            // Protect Windows Activation GUI: tick-only.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Protect Windows Activation GUI")
                            {
                                Remover_Panel_Presets_ProtectWindowsActivationGUI_Check.Checked = true;
                            }
                            // Protect Windows Search: tick-only, separate from the Windows Search
                            // feature and the indexing service lists.
                            if (nodes.Item(elementIndex).Attributes.Item(1).InnerText == "Protect Windows Search")
                            {
                                Remover_Panel_Presets_ProtectWindowsSearch_Check.Checked = true;
                            }
                        }
                    }

                    // Moves to the next element. This runs for every element whatever its
                    // category, so elements with unknown category names are simply passed over.
                    elementIndex = elementIndex + 1;
                }

                // The temporary preset is deleted only after every element has been processed
                // without an exception. A later call then finds no file and changes nothing, so
                // each written preset is applied once. If any step above throws, the file remains
                // and the next call reprocesses it from the start.
                System.IO.File.Delete("" + Folder_Apps + "\\LOADED_Temp.wccf");
            }
        }
    }
}
