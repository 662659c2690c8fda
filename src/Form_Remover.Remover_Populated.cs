/*
 * Fills the remover form from two XML files in Folder_Apps. TimeZones.xml, when present, supplies
 * the time-zone list. Temp.xml supplies one Element per saved setting, read by attribute position
 * as category, item name, state, value and, for a few items, extra values. A first pass over the
 * Elements fills the unattended keyboard and language lists, so a saved keyboard or language can
 * later be matched by text wherever it sits in the file. A second pass then sends each Element by
 * category to the Appearance, Features, remover tree, Services, System, Unattended and Presets
 * controls. Without Temp.xml only the time-zone list and the twelve empty tree categories are set
 * up.
 */
using System.IO;
using System.Xml;
using System.Windows.Forms;
 
namespace BelraTro
{
    public partial class Form_Remover : System.Windows.Forms.Form
    {
        // populated
        private void Remover_Populated()
        {
            // get temp xml data    
            XmlNodeList tempElements = null;
            // index drives the first pass over the Elements and Processed_Pos the second. Both run
            // from zero up to the Element count of Temp.xml, in document order, so a later Element
            // for the same item overwrites what an earlier one set.
            int Processed_Pos, Nodes_Now, index;
            // tempXml stays null when Temp.xml is absent, and every use of it sits inside the
            // File.Exists branch below, so the null value is never dereferenced.
            XmlDocument tempXml = null;
            // TimeZone_Doc is used twice: once to fill the time-zone combo box, and again for each
            // saved Time Zone entry, which reloads TimeZones.xml to map a saved Id back to a shown
            // name.
            XmlDocument TimeZone_Doc = null;
            // TimeZone_List holds the Zone elements of whichever TimeZones.xml load ran last; each
            // later load replaces it with a fresh list taken from a fresh document.
            XmlNodeList TimeZone_List = null;

            // WinReducer_TimeZones runs before the existence test, so the test sees the
            // Folder_Apps folder as it stands once that call has returned.
            WinReducer_TimeZones();
            // The path is built by appending a backslash and the file name to Folder_Apps. The
            // same join is repeated in the saved Time Zone handler further down, so both places
            // must keep naming the same file.
            if (File.Exists(Folder_Apps + "\\TimeZones.xml") == true)
            {
                // One blank item goes in ahead of the zone names, so the list holds the Zone count
                // plus one entries; with 120 Zone elements it would hold 121.
                Remover_Panel_Unattended_TimeZone_Check.Items.Add("");
                // The document is only read here. Its Zone elements are copied into the combo box
                // as plain strings, and no item keeps a link back to its node.
                TimeZone_Doc = new XmlDocument();
                TimeZone_Doc.Load(Folder_Apps + "\\TimeZones.xml");
                // GetElementsByTagName matches Zone elements at any depth and returns them in
                // document order, so how TimeZones.xml nests them does not affect the list.
                TimeZone_List = TimeZone_Doc.GetElementsByTagName("Zone");
                // Each Zone must carry at least two attributes, because index 1 is read. Item
                // returns null for an index past the end, and reading InnerText from that null
                // throws.
                for (int i = 0; i < TimeZone_List.Count; i++)
                {
                    // Attribute 1 of each Zone is the shown name, and attribute 0 the Id matched
                    // by the saved Time Zone entry further down.
                    Remover_Panel_Unattended_TimeZone_Check.Items.Add(TimeZone_List.Item(i).Attributes.Item(1).InnerText + "");
                }
                // Sorted once all items are in; the empty item stays first, and the saved zone is
                // later applied by text rather than by index.
                Remover_Panel_Unattended_TimeZone_Check.Sorted = true;
            }
            else
            {
                // Without TimeZones.xml all four time-zone controls are disabled. The saved Time
                // Zone entry is skipped as well, because its handler repeats the same File.Exists
                // test before doing anything.
                Remover_Panel_Unattended_TimeZone.Enabled = false;
                Remover_Panel_Unattended_TimeZone_Check.Enabled = false;
                Remover_Panel_Unattended_TimeZoneDisabelAutoDaylight.Enabled = false;
                Remover_Panel_Unattended_TimeZoneDisabelAutoDaylight_Check.Enabled = false;
            }

            // The twelve root nodes are added in a fixed order, and the second pass addresses them
            // by position: Nodes[0] is the first added and Nodes[11] the last. Moving or inserting
            // an Add here shifts which category receives which Element.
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
            // Tweaks and Optimizations are bare category names without the Remove prefix.
            // Attribute 0 must equal them exactly to route an Element to Nodes[10] or Nodes[11].
            Remover.Nodes.Add("Tweaks");
            Remover.Nodes.Add("Optimizations");
            // Nodes_Now counts the entries added to all twelve categories together and is not
            // reset between categories. Each entry is appended at the end of its category.
            Nodes_Now = 0;
            
            // Everything from here to the end of the method depends on Temp.xml. When it is
            // absent, the tree keeps only its twelve empty categories and every panel below stays
            // as it was before the call.
            if (File.Exists(Folder_Apps + "\\Temp.xml")==true)
            {
                tempXml = new XmlDocument();
                // With XmlResolver set to null, Load does not fetch external resources such as a
                // referenced DTD or an external entity. It has to be set before Load for that to
                // apply.
                tempXml.XmlResolver = null;

                // Load throws on malformed XML, and no handler surrounds it here. A broken
                // Temp.xml therefore ends the method before either pass starts, and the tree has
                // only its empty categories.
                tempXml.Load(Folder_Apps + "\\Temp.xml");

                // The keyboard list is cleared before refilling, so a repeated call does not stack
                // old entries. A blank item then becomes index 0, ahead of every keyboard taken
                // from Temp.xml.
                Remover_Panel_Unattended_Keyboard_Check.Items.Clear();
                Remover_Panel_Unattended_Keyboard_Check.Items.Add("");
                // The language list is rebuilt the same way: cleared, a blank at index 0, then one
                // item per qualifying language Element, in file order.
                Remover_Panel_Unattended_Language_Check.Items.Clear();
                Remover_Panel_Unattended_Language_Check.Items.Add("");

                // The first pass only fills the two lists; nothing is selected yet. Selection
                // happens in the second pass, so a System Keyboard or System Language entry placed
                // before the keyboard or language Elements in the file still finds its item.
                tempElements = tempXml.GetElementsByTagName("Element");
                for (index = 0; index<tempElements.Count; index++)
                {
                    // Attribute 0 alone decides the category. An Element of any other category is
                    // visited here but changes nothing in this pass.
                    if (tempElements.Item(index).Attributes.Item(0).InnerText == "Remove - Keyboards")
                    {
                        // A keyboard is listed when its state is false or DEFAULT, so one marked
                        // true is left out. Example: three keyboard Elements with states false,
                        // DEFAULT and true give a list of the blank plus two names.
                        if (tempElements.Item(index).Attributes.Item(2).InnerText == "false" || tempElements.Item(index).Attributes.Item(2).InnerText == "DEFAULT")
                        {
                            // The name in attribute 1 is added as it stands. Two Elements with the
                            // same name give two identical items, because nothing checks for
                            // duplicates.
                            Remover_Panel_Unattended_Keyboard_Check.Items.Add("" + tempElements.Item(index).Attributes.Item(1).InnerText + "");
                        }
                    }

                    // Languages follow the keyboard rule: category Remove - Languages, state false
                    // or DEFAULT, and the name taken from attribute 1.
                    if (tempElements.Item(index).Attributes.Item(0).InnerText == "Remove - Languages")
                    {
                        // These comparisons are exact and case-sensitive, so a state of Default or
                        // False does not qualify and that language stays off the list.
                        if (tempElements.Item(index).Attributes.Item(2).InnerText == "false" || tempElements.Item(index).Attributes.Item(2).InnerText == "DEFAULT")
                        {
                            Remover_Panel_Unattended_Language_Check.Items.Add("" + tempElements.Item(index).Attributes.Item(1).InnerText + "");
                        }
                    }
                }


                // The list is fetched again for the second pass. The first pass changed no node,
                // so both passes walk the same Elements in the same document order.
                tempElements = tempXml.GetElementsByTagName("Element");
                // Each Element is tested against every category block below rather than stopping
                // at the first match. Because one attribute 0 value equals at most one block's
                // category name, only that block acts on it.
                for (Processed_Pos = 0; Processed_Pos < tempElements.Count; Processed_Pos++)
                {

                    // handle appearance
                    if (tempElements.Item(Processed_Pos).Attributes.Item(0).InnerText == "Appearance")
                    {
                        // activate desktop context menu
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Activate Desktop Context Menu")
                        {
                            // Within Appearance, both true and OK count as set, and any other
                            // state leaves the check box untouched. A set state here clears
                            // Remover_Panel_Appearance_ActivateDesktopContextMenu_Check rather
                            // than checking it.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Appearance_ActivateDesktopContextMenu_Check.Checked = false;
                            }
                        }
                        // safe mode
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Safe Mode")
                        {
                            // Safe Mode, Hibernate, Logout, Restart, Shutdown and the hybrid
                            // shutdown copy attribute 3 into a text box with no file test. Any
                            // string is shown as saved, including an empty one, which blanks the
                            // box.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                // The empty strings on both sides add nothing, so the text box
                                // receives attribute 3 unchanged.
                                Remover_Panel_Appearance_SafeMode_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                            }
                        }
                        // hibernate
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Hibernate")
                        {
                            // A set Hibernate entry copies attribute 3 into its text box. With
                            // state false the box keeps whatever it held before this method ran.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Appearance_Hibernate_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                            }
                        }
                        // logout
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Logout")
                        {
                            // A second Logout Element later in Temp.xml overwrites the first,
                            // because the pass keeps running in document order and each set entry
                            // assigns the text again.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Appearance_Logout_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                            }
                        }
                        // restart
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Restart")
                        {
                            // The Restart text comes straight from attribute 3. Only the state
                            // gates it, so a set entry with an empty value leaves the Restart box
                            // empty.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Appearance_Restart_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                            }
                        }
                        // shutdown
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Shutdown")
                        {
                            // Whenever the Shutdown state is true or OK, attribute 3 must exist.
                            // An Element with only three attributes makes Item(3) return null, and
                            // the read below then throws.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Appearance_Shutdown_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                            }
                        }
                        // hybrid shutdown
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Shutdown (Hybrid)")
                        {
                            // The item name must match Shutdown (Hybrid) in full, parentheses
                            // included. It does not collide with the plain Shutdown test above,
                            // because each test compares the whole string.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Appearance_HybridShutdown_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                            }
                        }
                        // activate theme support
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Activate Theme Support")
                        {
                            // Like the desktop context menu entry, a true or OK state clears this
                            // check box rather than setting it. A false state leaves it as it
                            // stood.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Appearance_ActivateThemeSupport_Check.Checked = false;
                            }
                        }

                        // winreducer theme pack
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "WinReducer Theme Pack")
                        {
                            // The theme pack is the only Appearance entry that starts work. With a
                            // set state and an existing file, it fills the text box, copies the
                            // path into BGW and starts bGW_ThemePack.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                // File.Exists returns false for an empty or invalid path instead
                                // of throwing. A blank attribute 3 therefore just skips the block,
                                // and no worker is started.
                                if (File.Exists("" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "") == true)
                                {
                                    Remover_Panel_Appearance_WinReducerThemePack_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                                    // BGW is assigned before RunWorkerAsync is called, so it
                                    // already holds the path when the background work begins.
                                    BGW = "" + Remover_Panel_Appearance_WinReducerThemePack_Text.Text + "";
                                    // RunWorkerAsync returns at once, and the work runs off the UI
                                    // thread while this loop goes on. It throws
                                    // InvalidOperationException if the worker is still busy, so a
                                    // second qualifying theme pack Element that arrives while the
                                    // first run is active raises here.
                                    bGW_ThemePack.RunWorkerAsync();
                                }
                            }
                        }
                        // background - boot
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Background - Boot")
                        {
                            // The boot background path is shown only if the file exists when the
                            // form loads. A saved path that no longer exists leaves the text box
                            // as it was.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                if (File.Exists("" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "") == true)
                                {
                                    Remover_Panel_Appearance_BackgroundBoot_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                                }
                            }
                        }
                        // background - boot window
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Background - Boot Window")
                        {
                            // Each background image entry has two gates. The state must be true or
                            // OK, and attribute 3 must name an existing file; failing either one
                            // leaves the text box unchanged.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                if (File.Exists("" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "") == true)
                                {
                                    Remover_Panel_Appearance_BackgroundBootWindow_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                                }
                            }
                        }
                        // background - lockscreen
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Background - Lockscreen")
                        {
                            // Example: state OK with attribute 3 naming an existing image fills
                            // the lockscreen text box. The same entry with state false is ignored
                            // even though the file exists.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                if (File.Exists("" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "") == true)
                                {
                                    Remover_Panel_Appearance_BackgroundLockscreen_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                                }
                            }
                        }
                        // background - logo
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Background - Logo")
                        {
                            // File.Exists checks the path as saved. A relative path is resolved
                            // against the current directory of the process, not against
                            // Folder_Apps.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                if (File.Exists("" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "") == true)
                                {
                                    Remover_Panel_Appearance_BackgroundLogo_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                                }
                            }
                        }
                        // background - picture password
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Background - Picture Password")
                        {
                            // The picture password background follows the same state and file
                            // test. It writes only to
                            // Remover_Panel_Appearance_BackgroundPicturePassword_Text.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                if (File.Exists("" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "") == true)
                                {
                                    Remover_Panel_Appearance_BackgroundPicturePassword_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                                }
                            }
                        }
                        // background - wallpaper
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Background - Wallpaper")
                        {
                            // A wallpaper entry whose file is missing is dropped without notice:
                            // no text is set and nothing is reported, so the user sees the box
                            // unchanged.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                if (File.Exists("" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "") == true)
                                {
                                    Remover_Panel_Appearance_BackgroundWallpaper_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                                }
                            }
                        }
                        // cursor
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Cursor - Arrow")
                        {
                            // The cursor entries from Arrow through Working each map one item name
                            // to one text box. All of them share the same two gates: a set state
                            // and an existing file.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                if (File.Exists("" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "") == true)
                                {
                                    Remover_Panel_Appearance_MouseArrow_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                                }
                            }
                        }
                        // The Busy cursor name is matched exactly, including the space, hyphen and
                        // space after Cursor, as it is for every cursor item.
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Cursor - Busy")
                        {
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                if (File.Exists("" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "") == true)
                                {
                                    Remover_Panel_Appearance_MouseBusy_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                                }
                            }
                        }
                        // A set Cross cursor entry with a missing file behaves like an unset one,
                        // and the text box keeps its earlier content.
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Cursor - Cross")
                        {
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                if (File.Exists("" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "") == true)
                                {
                                    Remover_Panel_Appearance_MouseCross_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                                }
                            }
                        }
                        // The Help cursor text box receives the full saved path, not just the file
                        // name, once the file is confirmed to exist.
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Cursor - Help")
                        {
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                if (File.Exists("" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "") == true)
                                {
                                    Remover_Panel_Appearance_MouseHelp_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                                }
                            }
                        }
                        // For the Link cursor, the state test runs first and the file test second,
                        // so File.Exists is called only for set entries.
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Cursor - Link")
                        {
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                if (File.Exists("" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "") == true)
                                {
                                    Remover_Panel_Appearance_MouseLink_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                                }
                            }
                        }
                        // The Move cursor entry needs at least four attributes once its state is
                        // set, because attribute 3 is read for the file test.
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Cursor - Move")
                        {
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                if (File.Exists("" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "") == true)
                                {
                                    Remover_Panel_Appearance_MouseMove_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                                }
                            }
                        }
                        // The Pen cursor follows the shared rule. Any later Pen entry in Temp.xml
                        // that passes both tests replaces the path set here.
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Cursor - Pen")
                        {
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                if (File.Exists("" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "") == true)
                                {
                                    Remover_Panel_Appearance_MousePen_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                                }
                            }
                        }
                        // Resize Diagonal 1 and Resize Diagonal 2 differ only in their last digit.
                        // Each test compares the whole name, so neither entry can match the
                        // other's block.
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Cursor - Resize Diagonal 1")
                        {
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                if (File.Exists("" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "") == true)
                                {
                                    Remover_Panel_Appearance_MouseResizeDiagonal1_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                                }
                            }
                        }
                        // The second diagonal resize cursor fills its own text box,
                        // MouseResizeDiagonal2, under the same state and file gates.
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Cursor - Resize Diagonal 2")
                        {
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                if (File.Exists("" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "") == true)
                                {
                                    Remover_Panel_Appearance_MouseResizeDiagonal2_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                                }
                            }
                        }
                        // The horizontal resize cursor is shown only for a set state with an
                        // existing file; otherwise its box is left alone.
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Cursor - Resize Horizontal")
                        {
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                if (File.Exists("" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "") == true)
                                {
                                    Remover_Panel_Appearance_MouseResizeHorizontal_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                                }
                            }
                        }
                        // The vertical resize cursor uses the same pair of gates. Its path goes to
                        // Remover_Panel_Appearance_MouseResizeVertical_Text.
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Cursor - Resize Vertical")
                        {
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                if (File.Exists("" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "") == true)
                                {
                                    Remover_Panel_Appearance_MouseResizeVertical_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                                }
                            }
                        }
                        // The Text cursor item is named Cursor - Text. That name is distinct from
                        // the Text property being assigned below.
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Cursor - Text")
                        {
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                if (File.Exists("" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "") == true)
                                {
                                    Remover_Panel_Appearance_MouseText_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                                }
                            }
                        }
                        // The Unavailable cursor path is copied only after File.Exists confirms
                        // it, so the text box never shows a missing file from Temp.xml.
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Cursor - Unavailable")
                        {
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                if (File.Exists("" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "") == true)
                                {
                                    Remover_Panel_Appearance_MouseUnavailable_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                                }
                            }
                        }
                        // The Up cursor follows the same rule. An OK state counts exactly like
                        // true.
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Cursor - Up")
                        {
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                if (File.Exists("" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "") == true)
                                {
                                    Remover_Panel_Appearance_MouseUp_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                                }
                            }
                        }
                        // Working is the last cursor entry. Like the others, it ignores the value
                        // when the state is false, even if that value names a real file.
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Cursor - Working")
                        {
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                if (File.Exists("" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "") == true)
                                {
                                    Remover_Panel_Appearance_MouseWorking_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                                }
                            }
                        }
                        // file replacers
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Imageres.dll")
                        {
                            // The file replacer entries match attribute 1 against a file name such
                            // as Imageres.dll. The comparison is case-sensitive, so imageres.dll
                            // in Temp.xml would not match.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                if (File.Exists("" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "") == true)
                                {
                                    Remover_Panel_Appearance_FileReplacer_Imageres_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                                }
                            }
                        }
                        // Shell32.dll follows the same pattern: a set state and an existing
                        // replacement file put its path into the Shell32 replacer text box.
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Shell32.dll")
                        {
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                if (File.Exists("" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "") == true)
                                {
                                    Remover_Panel_Appearance_FileReplacer_Shell32_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                                }
                            }
                        }
                        // modern ui options
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Modern UI Background")
                        {
                            // The Modern UI entries do not read the state attribute. An empty
                            // value selects the first list item, and any other value is assigned
                            // as the combo box Text.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Appearance_ModernUIBackground_Check.SelectedIndex = 0;
                            }
                            else
                            {
                                // The value is assigned as Text and is not added to Items, so the
                                // list keeps only its own entries whatever Temp.xml holds.
                                Remover_Panel_Appearance_ModernUIBackground_Check.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                            }
                        }
                        // The Accent entry feeds
                        // Remover_Panel_Appearance_ModernUIColorHighlight_Check, whose name
                        // differs from the item name. Keep the two paired when renaming either
                        // one.
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Modern UI Color (Accent)")
                        {
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Appearance_ModernUIColorHighlight_Check.SelectedIndex = 0;
                            }
                            else
                            {
                                Remover_Panel_Appearance_ModernUIColorHighlight_Check.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                            }
                        }
                        // Modern UI Color (Background) goes to
                        // Remover_Panel_Appearance_ModernUIColor_Check, not to the
                        // ModernUIBackground combo box that the Modern UI Background entry sets
                        // just above.
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Modern UI Color (Background)")
                        {
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Appearance_ModernUIColor_Check.SelectedIndex = 0;
                            }
                            else
                            {
                                Remover_Panel_Appearance_ModernUIColor_Check.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                            }
                        }
                        // SelectedIndex 0 needs at least one item in the combo box. With an empty
                        // list the assignment throws ArgumentOutOfRangeException, so an empty
                        // value requires a filled list.
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Modern UI Color (Login)")
                        {
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Appearance_ModernUIColorLogin_Check.SelectedIndex = 0;
                            }
                            else
                            {
                                Remover_Panel_Appearance_ModernUIColorLogin_Check.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                            }
                        }
                        // windows theme
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Windows Theme")
                        {
                            // The Windows Theme path is shown only for a set state and an existing
                            // file, like the image entries above.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                if (File.Exists("" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "") == true)
                                {
                                    Remover_Panel_Appearance_WindowsTheme_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                                }
                            }
                        }
                        // extra 1
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Activate Various Customizations")
                        {
                            // As with the other Activate entries in this category, a true or OK
                            // state clears this check box, and any other state leaves it
                            // unchanged.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Appearance_ActivateVariousCustomizations_Check.Checked = false;
                            }
                        }
                        // Control Panel View maps a digit string by exact comparison. Empty or 0
                        // selects index 0, and 1, 2 and 3 select those indices. Any other value,
                        // such as 4 or 01, leaves the selection unchanged, and the state attribute
                        // is not read.
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Control Panel View")
                        {
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "" || tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "0")
                            {
                                Remover_Panel_Appearance_ControlPanelView_Check.SelectedIndex = 0;
                            }
                            // Each digit is tested on its own, so exactly one branch can fire for
                            // a given value. The list must hold at least four items for the value
                            // 3 to be valid.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Appearance_ControlPanelView_Check.SelectedIndex = 1;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Appearance_ControlPanelView_Check.SelectedIndex = 2;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Appearance_ControlPanelView_Check.SelectedIndex = 3;
                            }
                        }
                        // Mouse - Sensitivity is free text, not a digit map. An empty value
                        // selects index 0, and anything else is assigned as the combo box Text.
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Mouse - Sensitivity")
                        {
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Appearance_MouseSensitivity_Check.SelectedIndex = 0;
                            }
                            else
                            {
                                Remover_Panel_Appearance_MouseSensitivity_Check.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Open Files Click")
                        {
                            // open file click
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "" || tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "0")
                            {
                                // Empty and 0 both land on index 0 here, so a missing value and an
                                // explicit 0 give the same selection.
                                Remover_Panel_Appearance_OpenFilesClick_Check.SelectedIndex = 0;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Appearance_OpenFilesClick_Check.SelectedIndex = 1;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Appearance_OpenFilesClick_Check.SelectedIndex = 2;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Appearance_OpenFilesClick_Check.SelectedIndex = 3;
                            }
                        }
                        // Taskbar Position accepts one value more than the two lists above: 0 to
                        // 4. Its combo box must therefore hold at least five items for the value 4
                        // to be valid.
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Taskbar Position")
                        {
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "" || tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "0")
                            {
                                Remover_Panel_Appearance_TaskbarPosition_Check.SelectedIndex = 0;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Appearance_TaskbarPosition_Check.SelectedIndex = 1;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Appearance_TaskbarPosition_Check.SelectedIndex = 2;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Appearance_TaskbarPosition_Check.SelectedIndex = 3;
                            }
                            // 4 is the highest value mapped. A saved 5 or higher leaves the
                            // current selection as it was.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Appearance_TaskbarPosition_Check.SelectedIndex = 4;
                            }
                        }
                        // Taskbar Size uses the free-text rule: empty selects index 0, and any
                        // other value becomes the Text, whether or not the list holds it.
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Taskbar Size")
                        {
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Appearance_TaskbarSize_Check.SelectedIndex = 0;
                            }
                            else
                            {
                                Remover_Panel_Appearance_TaskbarSize_Check.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                            }
                        }
                    }

                    // handle features
                    if (tempElements.Item(Processed_Pos).Attributes.Item(0).InnerText == "Features")
                    {
                        // direct play
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Direct Play")
                        {
                            // Feature values are words, not digits. enable replaces item 1 of the
                            // choices list with a dash, disable replaces item 2, remove disables
                            // the label and the list and selects item 0, and an empty value
                            // selects item 0. Any other word changes nothing.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "enable")
                            {
                                // RemoveAt followed by Insert at the same index swaps one item for
                                // a dash while keeping the count and the positions of the others.
                                // Example: a three-item list with value enable ends as item 0, a
                                // dash, then item 2.
                                Remover_Panel_Features_DirectPlay_Choices.Items.RemoveAt(1);
                                Remover_Panel_Features_DirectPlay_Choices.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "disable")
                            {
                                // disable works on index 2, so the list must hold at least three
                                // items. With fewer, RemoveAt throws ArgumentOutOfRangeException.
                                Remover_Panel_Features_DirectPlay_Choices.Items.RemoveAt(2);
                                Remover_Panel_Features_DirectPlay_Choices.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "remove")
                            {
                                // remove turns off both the label control and the choices list
                                // before forcing index 0, so the user cannot change the choice
                                // afterwards. Setting SelectedIndex on a disabled combo box still
                                // takes effect.
                                Remover_Panel_Features_DirectPlay.Enabled = false;
                                Remover_Panel_Features_DirectPlay_Choices.Enabled = false;
                                Remover_Panel_Features_DirectPlay_Choices.SelectedIndex = 0;
                            }
                            // With an empty value the list stays enabled and is untouched except
                            // for the selection, which moves to index 0.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Features_DirectPlay_Choices.SelectedIndex = 0;
                            }
                        }
                        // hyper-v
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Hyper-V")
                        {
                            // Features have no state test; the value word alone decides. An
                            // Element with state false and value remove still disables this list.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "enable")
                            {
                                // The enable branch leaves the selection as it was. Only remove
                                // and the empty value assign SelectedIndex in a feature block.
                                Remover_Panel_Features_HyperV_Choices.Items.RemoveAt(1);
                                Remover_Panel_Features_HyperV_Choices.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "disable")
                            {
                                Remover_Panel_Features_HyperV_Choices.Items.RemoveAt(2);
                                Remover_Panel_Features_HyperV_Choices.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "remove")
                            {
                                Remover_Panel_Features_HyperV.Enabled = false;
                                Remover_Panel_Features_HyperV_Choices.Enabled = false;
                                Remover_Panel_Features_HyperV_Choices.SelectedIndex = 0;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Features_HyperV_Choices.SelectedIndex = 0;
                            }
                        }
                        // ie 11
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Internet Explorer 11")
                        {
                            // Value words are compared exactly and in lower case. Enable or REMOVE
                            // match none of the four tests and leave the list as it is.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "enable")
                            {
                                Remover_Panel_Features_InternetExplorer_Choices.Items.RemoveAt(1);
                                Remover_Panel_Features_InternetExplorer_Choices.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "disable")
                            {
                                Remover_Panel_Features_InternetExplorer_Choices.Items.RemoveAt(2);
                                Remover_Panel_Features_InternetExplorer_Choices.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "remove")
                            {
                                Remover_Panel_Features_InternetExplorer.Enabled = false;
                                Remover_Panel_Features_InternetExplorer_Choices.Enabled = false;
                                Remover_Panel_Features_InternetExplorer_Choices.SelectedIndex = 0;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Features_InternetExplorer_Choices.SelectedIndex = 0;
                            }
                        }
                        // net framework 3.5
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Net Framework 3.5")
                        {
                            // A value can match only one of the four words, so at most one branch
                            // runs per Element. Two Elements for the same feature, one enable and
                            // one disable, would dash both item 1 and item 2.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "enable")
                            {
                                Remover_Panel_Features_Framework35_Choices.Items.RemoveAt(1);
                                Remover_Panel_Features_Framework35_Choices.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "disable")
                            {
                                Remover_Panel_Features_Framework35_Choices.Items.RemoveAt(2);
                                Remover_Panel_Features_Framework35_Choices.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "remove")
                            {
                                Remover_Panel_Features_Framework35.Enabled = false;
                                Remover_Panel_Features_Framework35_Choices.Enabled = false;
                                Remover_Panel_Features_Framework35_Choices.SelectedIndex = 0;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Features_Framework35_Choices.SelectedIndex = 0;
                            }
                        }
                        // net framework 4.5
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Net Framework 4.5 Network Advanced Services")
                        {
                            // The saved item name here is the long Net Framework 4.5 Network
                            // Advanced Services, while the controls carry the shorter
                            // Framework45AdvServices name.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "enable")
                            {
                                Remover_Panel_Features_Framework45AdvServices_Choices.Items.RemoveAt(1);
                                Remover_Panel_Features_Framework45AdvServices_Choices.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "disable")
                            {
                                Remover_Panel_Features_Framework45AdvServices_Choices.Items.RemoveAt(2);
                                Remover_Panel_Features_Framework45AdvServices_Choices.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "remove")
                            {
                                Remover_Panel_Features_Framework45AdvServices.Enabled = false;
                                Remover_Panel_Features_Framework45AdvServices_Choices.Enabled = false;
                                Remover_Panel_Features_Framework45AdvServices_Choices.SelectedIndex = 0;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Features_Framework45AdvServices_Choices.SelectedIndex = 0;
                            }
                        }
                        // lpr port monitor
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Printing - LPR Port Monitor")
                        {
                            // Each printing entry has its own pair of controls. The LPR Port
                            // Monitor pair is Remover_Panel_Features_Printing_LPR and its _Choices
                            // list.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "enable")
                            {
                                Remover_Panel_Features_Printing_LPR_Choices.Items.RemoveAt(1);
                                Remover_Panel_Features_Printing_LPR_Choices.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "disable")
                            {
                                Remover_Panel_Features_Printing_LPR_Choices.Items.RemoveAt(2);
                                Remover_Panel_Features_Printing_LPR_Choices.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "remove")
                            {
                                Remover_Panel_Features_Printing_LPR.Enabled = false;
                                Remover_Panel_Features_Printing_LPR_Choices.Enabled = false;
                                Remover_Panel_Features_Printing_LPR_Choices.SelectedIndex = 0;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Features_Printing_LPR_Choices.SelectedIndex = 0;
                            }
                        }
                        // lpd print service
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Printing - LPD Print Service")
                        {
                            // Example: value disable on a three-item list gives item 0, item 1,
                            // then a dash. No selection is set in this branch.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "enable")
                            {
                                Remover_Panel_Features_Printing_LPD_Choices.Items.RemoveAt(1);
                                Remover_Panel_Features_Printing_LPD_Choices.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "disable")
                            {
                                Remover_Panel_Features_Printing_LPD_Choices.Items.RemoveAt(2);
                                Remover_Panel_Features_Printing_LPD_Choices.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "remove")
                            {
                                Remover_Panel_Features_Printing_LPD.Enabled = false;
                                Remover_Panel_Features_Printing_LPD_Choices.Enabled = false;
                                Remover_Panel_Features_Printing_LPD_Choices.SelectedIndex = 0;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Features_Printing_LPD_Choices.SelectedIndex = 0;
                            }
                        }
                        // internet printing
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Printing - Internet Printing")
                        {
                            // remove disables Remover_Panel_Features_PrintingInternet and its
                            // choices list and resets the choice to index 0, replacing whatever
                            // was selected before.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "enable")
                            {
                                Remover_Panel_Features_PrintingInternet_Choices.Items.RemoveAt(1);
                                Remover_Panel_Features_PrintingInternet_Choices.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "disable")
                            {
                                Remover_Panel_Features_PrintingInternet_Choices.Items.RemoveAt(2);
                                Remover_Panel_Features_PrintingInternet_Choices.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "remove")
                            {
                                Remover_Panel_Features_PrintingInternet.Enabled = false;
                                Remover_Panel_Features_PrintingInternet_Choices.Enabled = false;
                                Remover_Panel_Features_PrintingInternet_Choices.SelectedIndex = 0;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Features_PrintingInternet_Choices.SelectedIndex = 0;
                            }
                        }
                        // fax and scan services
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Printing - Fax and Scan Services")
                        {
                            // The fax and scan feature belongs to Features and uses words. The Fax
                            // Service entry under Services is a separate item with digit values
                            // and other controls.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "enable")
                            {
                                Remover_Panel_Features_PrintingFax_Choices.Items.RemoveAt(1);
                                Remover_Panel_Features_PrintingFax_Choices.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "disable")
                            {
                                Remover_Panel_Features_PrintingFax_Choices.Items.RemoveAt(2);
                                Remover_Panel_Features_PrintingFax_Choices.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "remove")
                            {
                                Remover_Panel_Features_PrintingFax.Enabled = false;
                                Remover_Panel_Features_PrintingFax_Choices.Enabled = false;
                                Remover_Panel_Features_PrintingFax_Choices.SelectedIndex = 0;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Features_PrintingFax_Choices.SelectedIndex = 0;
                            }
                        }
                        // remote access connections
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Remote Access Connection")
                        {
                            // The saved name is Remote Access Connection, singular. Both the name
                            // and the value word must match exactly for any branch to run.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "enable")
                            {
                                Remover_Panel_Features_RemoteAccessConnection_Choices.Items.RemoveAt(1);
                                Remover_Panel_Features_RemoteAccessConnection_Choices.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "disable")
                            {
                                Remover_Panel_Features_RemoteAccessConnection_Choices.Items.RemoveAt(2);
                                Remover_Panel_Features_RemoteAccessConnection_Choices.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "remove")
                            {
                                Remover_Panel_Features_RemoteAccessConnection.Enabled = false;
                                Remover_Panel_Features_RemoteAccessConnection_Choices.Enabled = false;
                                Remover_Panel_Features_RemoteAccessConnection_Choices.SelectedIndex = 0;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Features_RemoteAccessConnection_Choices.SelectedIndex = 0;
                            }
                        }
                        // remote differential compression api
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Remote Differential Compression API")
                        {
                            // The enable and disable branches change only the list text. The list
                            // stays enabled, so the user can still pick any item, the dash
                            // included.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "enable")
                            {
                                Remover_Panel_Features_RemoteDifferentialAPI_Choices.Items.RemoveAt(1);
                                Remover_Panel_Features_RemoteDifferentialAPI_Choices.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "disable")
                            {
                                Remover_Panel_Features_RemoteDifferentialAPI_Choices.Items.RemoveAt(2);
                                Remover_Panel_Features_RemoteDifferentialAPI_Choices.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "remove")
                            {
                                Remover_Panel_Features_RemoteDifferentialAPI.Enabled = false;
                                Remover_Panel_Features_RemoteDifferentialAPI_Choices.Enabled = false;
                                Remover_Panel_Features_RemoteDifferentialAPI_Choices.SelectedIndex = 0;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Features_RemoteDifferentialAPI_Choices.SelectedIndex = 0;
                            }
                        }
                        // simple tcp
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Simple TCP")
                        {
                            // For Simple TCP, an empty value and remove both end at index 0. Only
                            // remove also disables the two controls.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "enable")
                            {
                                Remover_Panel_Features_SimpleTCP_Choices.Items.RemoveAt(1);
                                Remover_Panel_Features_SimpleTCP_Choices.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "disable")
                            {
                                Remover_Panel_Features_SimpleTCP_Choices.Items.RemoveAt(2);
                                Remover_Panel_Features_SimpleTCP_Choices.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "remove")
                            {
                                Remover_Panel_Features_SimpleTCP.Enabled = false;
                                Remover_Panel_Features_SimpleTCP_Choices.Enabled = false;
                                Remover_Panel_Features_SimpleTCP_Choices.SelectedIndex = 0;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Features_SimpleTCP_Choices.SelectedIndex = 0;
                            }
                        }
                        // simple network management protocol
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Simple Network Management Protocol (SNMP)")
                        {
                            // The SNMP feature writes to Remover_Panel_Features_SNMP_Choices. That
                            // list is separate from the SNMP Trap service list further down.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "enable")
                            {
                                Remover_Panel_Features_SNMP_Choices.Items.RemoveAt(1);
                                Remover_Panel_Features_SNMP_Choices.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "disable")
                            {
                                Remover_Panel_Features_SNMP_Choices.Items.RemoveAt(2);
                                Remover_Panel_Features_SNMP_Choices.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "remove")
                            {
                                Remover_Panel_Features_SNMP.Enabled = false;
                                Remover_Panel_Features_SNMP_Choices.Enabled = false;
                                Remover_Panel_Features_SNMP_Choices.SelectedIndex = 0;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Features_SNMP_Choices.SelectedIndex = 0;
                            }
                        }
                        // smb1 protocol
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "SMB1 Protocol")
                        {
                            // If enable and remove both arrive for SMB1 from two Elements, the
                            // dash from enable stays in the list and remove then disables it at
                            // index 0.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "enable")
                            {
                                Remover_Panel_Features_SMB1_Choices.Items.RemoveAt(1);
                                Remover_Panel_Features_SMB1_Choices.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "disable")
                            {
                                Remover_Panel_Features_SMB1_Choices.Items.RemoveAt(2);
                                Remover_Panel_Features_SMB1_Choices.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "remove")
                            {
                                Remover_Panel_Features_SMB1.Enabled = false;
                                Remover_Panel_Features_SMB1_Choices.Enabled = false;
                                Remover_Panel_Features_SMB1_Choices.SelectedIndex = 0;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Features_SMB1_Choices.SelectedIndex = 0;
                            }
                        }
                        // telnet client and server
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Telnet Client and Server")
                        {
                            // Telnet Client and Server here is the feature. The Telnet Service
                            // entry in the Services block is matched separately and uses digit
                            // values.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "enable")
                            {
                                Remover_Panel_Features_Telnet_Choices.Items.RemoveAt(1);
                                Remover_Panel_Features_Telnet_Choices.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "disable")
                            {
                                Remover_Panel_Features_Telnet_Choices.Items.RemoveAt(2);
                                Remover_Panel_Features_Telnet_Choices.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "remove")
                            {
                                Remover_Panel_Features_Telnet.Enabled = false;
                                Remover_Panel_Features_Telnet_Choices.Enabled = false;
                                Remover_Panel_Features_Telnet_Choices.SelectedIndex = 0;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Features_Telnet_Choices.SelectedIndex = 0;
                            }
                        }
                        // trivial ftp
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Trivial File Transfer Protocol (TFTP)")
                        {
                            // The item name must include the parenthesised abbreviation exactly as
                            // written. A shorter form in Temp.xml matches no block and is ignored.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "enable")
                            {
                                Remover_Panel_Features_TFTP_Choices.Items.RemoveAt(1);
                                Remover_Panel_Features_TFTP_Choices.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "disable")
                            {
                                Remover_Panel_Features_TFTP_Choices.Items.RemoveAt(2);
                                Remover_Panel_Features_TFTP_Choices.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "remove")
                            {
                                Remover_Panel_Features_TFTP.Enabled = false;
                                Remover_Panel_Features_TFTP_Choices.Enabled = false;
                                Remover_Panel_Features_TFTP_Choices.SelectedIndex = 0;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Features_TFTP_Choices.SelectedIndex = 0;
                            }
                        }
                        // TIFF iFilter
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Tagged Image File Format IFilter (TIFF iFilter)")
                        {
                            // The TIFF feature follows the shared word rules. Its long item name
                            // must match in full, parentheses included.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "enable")
                            {
                                Remover_Panel_Features_TIFF_Choices.Items.RemoveAt(1);
                                Remover_Panel_Features_TIFF_Choices.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "disable")
                            {
                                Remover_Panel_Features_TIFF_Choices.Items.RemoveAt(2);
                                Remover_Panel_Features_TIFF_Choices.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "remove")
                            {
                                Remover_Panel_Features_TIFF.Enabled = false;
                                Remover_Panel_Features_TIFF_Choices.Enabled = false;
                                Remover_Panel_Features_TIFF_Choices.SelectedIndex = 0;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Features_TIFF_Choices.SelectedIndex = 0;
                            }
                        }
                        // windows defender
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Windows Defender")
                        {
                            // The Defender feature is the only one gated by
                            // Form_PresetEditorActivated. When that box is unchecked the usual
                            // value rules run; when it is checked, the list is simply enabled and
                            // set to index 0, whatever Temp.xml holds.
                            if (Form_PresetEditorActivated.Checked == false)
                            {
                                if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "enable")
                                {
                                    // Outside preset editing, enable dashes item 1 as for the
                                    // other features, before the folder test below has a chance to
                                    // disable the list.
                                    Remover_Panel_Features_WindowsDefender_Choices.Items.RemoveAt(1);
                                    Remover_Panel_Features_WindowsDefender_Choices.Items.Insert(1, "-");
                                }
                                if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "disable")
                                {
                                    Remover_Panel_Features_WindowsDefender_Choices.Items.RemoveAt(2);
                                    Remover_Panel_Features_WindowsDefender_Choices.Items.Insert(2, "-");
                                }
                                // Outside preset editing, the list is also disabled when the
                                // Program Files\Windows Defender folder is missing under
                                // Folder_Mount\TEMP_Windows, whatever the value. An enable value
                                // with the folder gone first dashes item 1, then disables the list
                                // and selects item 0.
                                if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "remove" || Directory.Exists(Folder_Mount + "\\TEMP_Windows" + "\\Program Files\\Windows Defender") == false)
                                {
                                    Remover_Panel_Features_WindowsDefender.Enabled = false;
                                    Remover_Panel_Features_WindowsDefender_Choices.Enabled = false;
                                    Remover_Panel_Features_WindowsDefender_Choices.SelectedIndex = 0;
                                }
                                if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                                {
                                    // An empty value resets the choice to index 0 after the folder
                                    // test. An empty value with a missing folder therefore ends
                                    // disabled at index 0.
                                    Remover_Panel_Features_WindowsDefender_Choices.SelectedIndex = 0;
                                }
                            }
                            // handle preset
                            else if (Form_PresetEditorActivated.Checked == true)
                            {
                                // In preset editing the controls are enabled again even if an
                                // earlier step had disabled them, and the choice returns to index
                                // 0. The enable and disable dashes are not applied in this mode.
                                Remover_Panel_Features_WindowsDefender.Enabled = true;
                                Remover_Panel_Features_WindowsDefender_Choices.Enabled = true;
                                Remover_Panel_Features_WindowsDefender_Choices.SelectedIndex = 0;
                            }
                        }
                        // windows media player
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Windows Media Player")
                        {
                            // The media player feature follows the shared word rules, with no
                            // preset-editor or folder test.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "enable")
                            {
                                Remover_Panel_Features_WindowsMediaPlayer_Choices.Items.RemoveAt(1);
                                Remover_Panel_Features_WindowsMediaPlayer_Choices.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "disable")
                            {
                                Remover_Panel_Features_WindowsMediaPlayer_Choices.Items.RemoveAt(2);
                                Remover_Panel_Features_WindowsMediaPlayer_Choices.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "remove")
                            {
                                Remover_Panel_Features_WindowsMediaPlayer.Enabled = false;
                                Remover_Panel_Features_WindowsMediaPlayer_Choices.Enabled = false;
                                Remover_Panel_Features_WindowsMediaPlayer_Choices.SelectedIndex = 0;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Features_WindowsMediaPlayer_Choices.SelectedIndex = 0;
                            }
                        }
                        // windows mobile pc
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Windows Mobile PC")
                        {
                            // For the mobile PC feature, a value outside the four recognised words
                            // leaves both the list items and the selection untouched.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "enable")
                            {
                                Remover_Panel_Features_WindowsMobilePC_Choices.Items.RemoveAt(1);
                                Remover_Panel_Features_WindowsMobilePC_Choices.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "disable")
                            {
                                Remover_Panel_Features_WindowsMobilePC_Choices.Items.RemoveAt(2);
                                Remover_Panel_Features_WindowsMobilePC_Choices.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "remove")
                            {
                                Remover_Panel_Features_WindowsMobilePC.Enabled = false;
                                Remover_Panel_Features_WindowsMobilePC_Choices.Enabled = false;
                                Remover_Panel_Features_WindowsMobilePC_Choices.SelectedIndex = 0;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Features_WindowsMobilePC_Choices.SelectedIndex = 0;
                            }
                        }
                        // windows powershell
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Windows PowerShell")
                        {
                            // PowerShell's controls use the spelling WindowsPowershell. The saved
                            // item name is compared separately and exactly as Windows PowerShell.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "enable")
                            {
                                Remover_Panel_Features_WindowsPowershell_Choices.Items.RemoveAt(1);
                                Remover_Panel_Features_WindowsPowershell_Choices.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "disable")
                            {
                                Remover_Panel_Features_WindowsPowershell_Choices.Items.RemoveAt(2);
                                Remover_Panel_Features_WindowsPowershell_Choices.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "remove")
                            {
                                Remover_Panel_Features_WindowsPowershell.Enabled = false;
                                Remover_Panel_Features_WindowsPowershell_Choices.Enabled = false;
                                Remover_Panel_Features_WindowsPowershell_Choices.SelectedIndex = 0;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Features_WindowsPowershell_Choices.SelectedIndex = 0;
                            }
                        }
                        // windows search
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Windows Search")
                        {
                            // This feature list, Remover_Panel_Features_WindowsSearch_Choices, is
                            // separate from the indexing service list that the Services block
                            // fills.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "enable")
                            {
                                Remover_Panel_Features_WindowsSearch_Choices.Items.RemoveAt(1);
                                Remover_Panel_Features_WindowsSearch_Choices.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "disable")
                            {
                                Remover_Panel_Features_WindowsSearch_Choices.Items.RemoveAt(2);
                                Remover_Panel_Features_WindowsSearch_Choices.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "remove")
                            {
                                Remover_Panel_Features_WindowsSearch.Enabled = false;
                                Remover_Panel_Features_WindowsSearch_Choices.Enabled = false;
                                Remover_Panel_Features_WindowsSearch_Choices.SelectedIndex = 0;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Features_WindowsSearch_Choices.SelectedIndex = 0;
                            }
                        }
                        // work folders
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Work Folders")
                        {
                            // Work Folders here is the feature. The Work Folders Service entry
                            // under Services drives a different combo box with digit values.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "enable")
                            {
                                Remover_Panel_Features_Workfolders_Choices.Items.RemoveAt(1);
                                Remover_Panel_Features_Workfolders_Choices.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "disable")
                            {
                                Remover_Panel_Features_Workfolders_Choices.Items.RemoveAt(2);
                                Remover_Panel_Features_Workfolders_Choices.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "remove")
                            {
                                Remover_Panel_Features_Workfolders.Enabled = false;
                                Remover_Panel_Features_Workfolders_Choices.Enabled = false;
                                Remover_Panel_Features_Workfolders_Choices.SelectedIndex = 0;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Features_Workfolders_Choices.SelectedIndex = 0;
                            }
                        }
                        // xps viewer
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "XPS Viewer and Printer")
                        {
                            // XPS Viewer and Printer is the last feature block. Like the rest, it
                            // needs at least four attributes, because attribute 3 is read as soon
                            // as the name matches.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "enable")
                            {
                                Remover_Panel_Features_XPS_Choices.Items.RemoveAt(1);
                                Remover_Panel_Features_XPS_Choices.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "disable")
                            {
                                Remover_Panel_Features_XPS_Choices.Items.RemoveAt(2);
                                Remover_Panel_Features_XPS_Choices.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "remove")
                            {
                                Remover_Panel_Features_XPS.Enabled = false;
                                Remover_Panel_Features_XPS_Choices.Enabled = false;
                                Remover_Panel_Features_XPS_Choices.SelectedIndex = 0;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Features_XPS_Choices.SelectedIndex = 0;
                            }
                        }
                    }

                    // handle remover
                    if (tempElements.Item(Processed_Pos).Attributes.Item(0).InnerText == "Remove - Accessories")
                    {
                        // An Accessories entry joins the tree only when its state is exactly
                        // false; true, OK and DEFAULT all keep it out. The name in attribute 1
                        // becomes a child node appended after any earlier ones.
                        if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "false")
                        {
                            // Nodes[0] is the first root added above, Remove - Accessories. The
                            // child is created from the text alone, with no key or tag.
                            Remover.Nodes[0].Nodes.Add("" + tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText + "");
                            // Example: two accessory entries and one driver entry with state false
                            // leave Nodes_Now at 3 once the pass ends.
                            Nodes_Now++;
                        }
                    }
                    if (tempElements.Item(Processed_Pos).Attributes.Item(0).InnerText == "Remove - Control Panels")
                    {
                        if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "false")
                        {
                            // Nodes[1] matches Remove - Control Panels, the second Add above. The
                            // index here and the category string must stay in step.
                            Remover.Nodes[1].Nodes.Add("" + tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText + "");
                            Nodes_Now++;
                        }
                    }
                    if (tempElements.Item(Processed_Pos).Attributes.Item(0).InnerText == "Remove - Drivers")
                    {
                        if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "false")
                        {
                            // Drivers go under Nodes[2]. Their order among the children follows
                            // their order in Temp.xml.
                            Remover.Nodes[2].Nodes.Add("" + tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText + "");
                            Nodes_Now++;
                        }
                    }
                   if (tempElements.Item(Processed_Pos).Attributes.Item(0).InnerText == "Remove - Fonts")
                    {
                        if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "false")
                        {
                            // Fonts go under Nodes[3]. An entry whose state is true is left out of
                            // the tree entirely, not added in some other form.
                            Remover.Nodes[3].Nodes.Add("" + tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText + "");
                            Nodes_Now++;
                        }
                    }
                   if (tempElements.Item(Processed_Pos).Attributes.Item(0).InnerText == "Remove - Keyboards")
                    {
                        if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "false")
                        {
                            // Keyboards enter the tree only with state false, while the first pass
                            // also put DEFAULT keyboards into the unattended list. A DEFAULT
                            // keyboard can therefore be chosen there but does not appear here.
                            Remover.Nodes[4].Nodes.Add("" + tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText + "");
                            Nodes_Now++;
                        }
                    }
                   if (tempElements.Item(Processed_Pos).Attributes.Item(0).InnerText == "Remove - Languages")
                    {
                        if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "false")
                        {
                            // Languages go under Nodes[5] by the same false-only rule. As with
                            // keyboards, a DEFAULT language is in the unattended list but not in
                            // this tree.
                            Remover.Nodes[5].Nodes.Add("" + tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText + "");
                            Nodes_Now++;
                        }
                    }
                   if (tempElements.Item(Processed_Pos).Attributes.Item(0).InnerText == "Remove - Modern UI Apps")
                    {
                        if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "false")
                        {
                            // Modern UI Apps go under Nodes[6]. Duplicate names in Temp.xml
                            // produce duplicate child nodes, because nothing here checks for them.
                            Remover.Nodes[6].Nodes.Add("" + tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText + "");
                            Nodes_Now++;
                        }
                    }
                   if (tempElements.Item(Processed_Pos).Attributes.Item(0).InnerText == "Remove - Multimedia")
                    {
                        if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "false")
                        {
                            // Multimedia entries go under Nodes[7], the eighth root added above.
                            Remover.Nodes[7].Nodes.Add("" + tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText + "");
                            Nodes_Now++;
                        }
                    }
                   if (tempElements.Item(Processed_Pos).Attributes.Item(0).InnerText == "Remove - Network")
                    {
                        if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "false")
                        {
                            // Network entries go under Nodes[8]. Each one also adds one to the
                            // running Nodes_Now total shared by all categories.
                            Remover.Nodes[8].Nodes.Add("" + tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText + "");
                            Nodes_Now++;
                        }
                    }
                   if (tempElements.Item(Processed_Pos).Attributes.Item(0).InnerText == "Remove - Themes")
                    {
                        if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "false")
                        {
                            // Themes go under Nodes[9], the last of the Remove categories.
                            Remover.Nodes[9].Nodes.Add("" + tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText + "");
                            Nodes_Now++;
                        }
                    }
                    if (tempElements.Item(Processed_Pos).Attributes.Item(0).InnerText == "Tweaks")
                    {
                        if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "false")
                        {
                            // Tweaks use the same false-only rule as the Remove categories. A
                            // tweak saved as true does not appear as a child of Nodes[10].
                            Remover.Nodes[10].Nodes.Add("" + tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText + "");
                            Nodes_Now++;
                        }
                    }
                    if (tempElements.Item(Processed_Pos).Attributes.Item(0).InnerText == "Optimizations")
                    {
                        if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "false")
                        {
                            // Optimizations fill Nodes[11], the last root. An Element whose
                            // attribute 0 matches none of the twelve names adds no node at all.
                            Remover.Nodes[11].Nodes.Add("" + tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText + "");
                            Nodes_Now++;
                        }
                    }
                    // handle services    
                    if (tempElements.Item(Processed_Pos).Attributes.Item(0).InnerText == "Services")
                    {
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "ActiveX Service")
                        {
                            // Service values are digit strings from 1 to 5. Values 1 to 4 replace
                            // the item at that index with a dash, 5 disables the list and its
                            // label and selects index 0, and an empty value selects index 0.
                            // Example: value 3 on a five-item list gives item 0, item 1, item 2, a
                            // dash, then item 4.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_ActiveX_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_ActiveX_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_ActiveX_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_ActiveX_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_ActiveX_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_ActiveX_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                // Index 4 is the highest replaced, so each service list must hold
                                // at least five items for value 4. With fewer, RemoveAt throws.
                                Remover_Panel_Services_ActiveX_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_ActiveX_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                // For ActiveX, the check box is disabled before its label and
                                // before the selection is reset, while the other services reset
                                // the selection first. Both orders end in the same state.
                                Remover_Panel_Services_ActiveX_Check.Enabled = false;
                                Remover_Panel_Services_ActiveX.Enabled = false;
                                Remover_Panel_Services_ActiveX_Check.SelectedIndex = 0;
                            }
                            // No state attribute is read for services; only attributes 1 and 3
                            // matter. An Element with state false still applies its value.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_ActiveX_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "App Readiness Service")
                        {
                            // Value 0 is not mapped, so a saved 0 leaves the list untouched. Only
                            // the empty string resets the selection.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_AppReadiness_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_AppReadiness_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_AppReadiness_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_AppReadiness_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_AppReadiness_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_AppReadiness_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_AppReadiness_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_AppReadiness_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                // The list and its label are disabled together, so the user cannot
                                // change the forced index 0.
                                Remover_Panel_Services_AppReadiness_Check.SelectedIndex = 0;
                                Remover_Panel_Services_AppReadiness_Check.Enabled = false;
                                Remover_Panel_Services_AppReadiness.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_AppReadiness_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Application Experience Service")
                        {
                            // Values other than 1 to 5 and the empty string, such as 6 or a single
                            // space, fall through every test and change nothing.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_ApplicationExperience_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_ApplicationExperience_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_ApplicationExperience_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_ApplicationExperience_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_ApplicationExperience_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_ApplicationExperience_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_ApplicationExperience_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_ApplicationExperience_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_ApplicationExperience_Check.SelectedIndex = 0;
                                Remover_Panel_Services_ApplicationExperience_Check.Enabled = false;
                                Remover_Panel_Services_ApplicationExperience.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_ApplicationExperience_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Background Intelligent Transfer Service")
                        {
                            // A value of 1 turns the second item into a dash. Because the item is
                            // replaced rather than removed, the indices that later Elements use
                            // for this service still line up.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_BackgroundIntelligentTransferService_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_BackgroundIntelligentTransferService_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_BackgroundIntelligentTransferService_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_BackgroundIntelligentTransferService_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_BackgroundIntelligentTransferService_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_BackgroundIntelligentTransferService_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_BackgroundIntelligentTransferService_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_BackgroundIntelligentTransferService_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_BackgroundIntelligentTransferService_Check.SelectedIndex = 0;
                                Remover_Panel_Services_BackgroundIntelligentTransferService_Check.Enabled = false;
                                Remover_Panel_Services_BackgroundIntelligentTransferService.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_BackgroundIntelligentTransferService_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Beep Service")
                        {
                            // For the Beep service, the digit picks the list position directly.
                            // Example: 2 replaces the third item, since positions count from zero.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_Beep_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_Beep_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_Beep_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_Beep_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_Beep_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_Beep_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_Beep_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_Beep_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_Beep_Check.SelectedIndex = 0;
                                Remover_Panel_Services_Beep_Check.Enabled = false;
                                Remover_Panel_Services_Beep.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_Beep_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "BitLocker Drive Encryption Service")
                        {
                            // The BitLocker service list is changed in place. The selection is set
                            // only by the 5 and empty branches, so a dash value keeps the current
                            // choice.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_BitLockerDriveEncryptionService_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_BitLockerDriveEncryptionService_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_BitLockerDriveEncryptionService_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_BitLockerDriveEncryptionService_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_BitLockerDriveEncryptionService_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_BitLockerDriveEncryptionService_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_BitLockerDriveEncryptionService_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_BitLockerDriveEncryptionService_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_BitLockerDriveEncryptionService_Check.SelectedIndex = 0;
                                Remover_Panel_Services_BitLockerDriveEncryptionService_Check.Enabled = false;
                                Remover_Panel_Services_BitLockerDriveEncryptionService.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_BitLockerDriveEncryptionService_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Block Level Backup Engine Service")
                        {
                            // Block Level Backup Engine Service must match in full. Any other
                            // wording in Temp.xml means this block never runs and its list keeps
                            // its original items.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_BlockLevelBackupEngineService_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_BlockLevelBackupEngineService_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_BlockLevelBackupEngineService_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_BlockLevelBackupEngineService_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_BlockLevelBackupEngineService_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_BlockLevelBackupEngineService_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_BlockLevelBackupEngineService_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_BlockLevelBackupEngineService_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_BlockLevelBackupEngineService_Check.SelectedIndex = 0;
                                Remover_Panel_Services_BlockLevelBackupEngineService_Check.Enabled = false;
                                Remover_Panel_Services_BlockLevelBackupEngineService.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_BlockLevelBackupEngineService_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Bluetooth Support Service")
                        {
                            // Example for Bluetooth: value 5 selects item 0 and disables both
                            // controls, so later dash values from another Element would change
                            // item text but not the locked selection.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_BluetoothSupportService_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_BluetoothSupportService_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_BluetoothSupportService_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_BluetoothSupportService_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_BluetoothSupportService_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_BluetoothSupportService_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_BluetoothSupportService_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_BluetoothSupportService_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_BluetoothSupportService_Check.SelectedIndex = 0;
                                Remover_Panel_Services_BluetoothSupportService_Check.Enabled = false;
                                Remover_Panel_Services_BluetoothSupportService.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_BluetoothSupportService_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "BranchCache Service")
                        {
                            // BranchCache Service is compared as one word, BranchCache, with
                            // exactly this capitalisation.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_BranchCache_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_BranchCache_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_BranchCache_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_BranchCache_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_BranchCache_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_BranchCache_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_BranchCache_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_BranchCache_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_BranchCache_Check.SelectedIndex = 0;
                                Remover_Panel_Services_BranchCache_Check.Enabled = false;
                                Remover_Panel_Services_BranchCache.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_BranchCache_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "COM+ Event System Service")
                        {
                            // The item name contains a plus sign, COM+ Event System Service. It is
                            // compared as plain text, so no escaping is involved.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_ComEventSystemService_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_ComEventSystemService_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_ComEventSystemService_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_ComEventSystemService_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_ComEventSystemService_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_ComEventSystemService_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_ComEventSystemService_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_ComEventSystemService_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_ComEventSystemService_Check.SelectedIndex = 0;
                                Remover_Panel_Services_ComEventSystemService_Check.Enabled = false;
                                Remover_Panel_Services_ComEventSystemService.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_ComEventSystemService_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "COM+ System Application Service")
                        {
                            // The second COM+ entry drives the ComSystemApplication controls. Its
                            // values follow the same 1 to 5 scheme.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_ComSystemApplication_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_ComSystemApplication_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_ComSystemApplication_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_ComSystemApplication_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_ComSystemApplication_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_ComSystemApplication_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_ComSystemApplication_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_ComSystemApplication_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_ComSystemApplication_Check.SelectedIndex = 0;
                                Remover_Panel_Services_ComSystemApplication_Check.Enabled = false;
                                Remover_Panel_Services_ComSystemApplication.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_ComSystemApplication_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Diagnostic Policy Services")
                        {
                            // Diagnostic Policy Services ends in the plural Services; an entry
                            // named Diagnostic Policy Service would not match.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_DiagnosticPolicyServices_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_DiagnosticPolicyServices_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_DiagnosticPolicyServices_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_DiagnosticPolicyServices_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_DiagnosticPolicyServices_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_DiagnosticPolicyServices_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_DiagnosticPolicyServices_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_DiagnosticPolicyServices_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_DiagnosticPolicyServices_Check.SelectedIndex = 0;
                                Remover_Panel_Services_DiagnosticPolicyServices_Check.Enabled = false;
                                Remover_Panel_Services_DiagnosticPolicyServices.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_DiagnosticPolicyServices_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Family Safety Service")
                        {
                            // The family safety list takes a dash only at the index the digit
                            // names, so the other four items keep their text.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_FamilySafety_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_FamilySafety_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_FamilySafety_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_FamilySafety_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_FamilySafety_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_FamilySafety_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_FamilySafety_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_FamilySafety_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_FamilySafety_Check.SelectedIndex = 0;
                                Remover_Panel_Services_FamilySafety_Check.Enabled = false;
                                Remover_Panel_Services_FamilySafety.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_FamilySafety_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Fax Service")
                        {
                            // Fax Service here is a service entry with digit values, separate from
                            // the Printing - Fax and Scan Services feature above, which uses
                            // words.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_FaxService_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_FaxService_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_FaxService_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_FaxService_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_FaxService_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_FaxService_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_FaxService_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_FaxService_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_FaxService_Check.SelectedIndex = 0;
                                Remover_Panel_Services_FaxService_Check.Enabled = false;
                                Remover_Panel_Services_FaxService.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_FaxService_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "File History Service")
                        {
                            // For File History, an empty value and 5 both select index 0. Only 5
                            // also disables the controls.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_FileHistoryService_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_FileHistoryService_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_FileHistoryService_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_FileHistoryService_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_FileHistoryService_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_FileHistoryService_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_FileHistoryService_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_FileHistoryService_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_FileHistoryService_Check.SelectedIndex = 0;
                                Remover_Panel_Services_FileHistoryService_Check.Enabled = false;
                                Remover_Panel_Services_FileHistoryService.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_FileHistoryService_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "HomeGroup Listener and Provider Services")
                        {
                            // HomeGroup Listener and Provider Services feeds the
                            // HomeGroupListenerandProvider controls. The two names differ in
                            // spacing and capitalisation.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_HomeGroupListenerandProvider_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_HomeGroupListenerandProvider_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_HomeGroupListenerandProvider_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_HomeGroupListenerandProvider_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_HomeGroupListenerandProvider_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_HomeGroupListenerandProvider_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_HomeGroupListenerandProvider_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_HomeGroupListenerandProvider_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_HomeGroupListenerandProvider_Check.SelectedIndex = 0;
                                Remover_Panel_Services_HomeGroupListenerandProvider_Check.Enabled = false;
                                Remover_Panel_Services_HomeGroupListenerandProvider.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_HomeGroupListenerandProvider_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "HyperV Services")
                        {
                            // The service item is spelled HyperV Services without a hyphen, unlike
                            // the Hyper-V feature entry. Each one is matched only under its own
                            // category.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_HyperVServices_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_HyperVServices_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_HyperVServices_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_HyperVServices_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_HyperVServices_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_HyperVServices_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_HyperVServices_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_HyperVServices_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_HyperVServices_Check.SelectedIndex = 0;
                                Remover_Panel_Services_HyperVServices_Check.Enabled = false;
                                Remover_Panel_Services_HyperVServices.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_HyperVServices_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Internet Connection Sharing (ICS) Service")
                        {
                            // The saved name includes (ICS) in parentheses. The controls are named
                            // InternetConnectionSharing without it.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_InternetConnectionSharing_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_InternetConnectionSharing_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_InternetConnectionSharing_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_InternetConnectionSharing_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_InternetConnectionSharing_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_InternetConnectionSharing_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_InternetConnectionSharing_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_InternetConnectionSharing_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_InternetConnectionSharing_Check.SelectedIndex = 0;
                                Remover_Panel_Services_InternetConnectionSharing_Check.Enabled = false;
                                Remover_Panel_Services_InternetConnectionSharing.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_InternetConnectionSharing_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Microsoft iSCSI Initiator Service")
                        {
                            // Value 4 on the iSCSI initiator list dashes its fifth item, the last
                            // position this code ever replaces.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.SelectedIndex = 0;
                                Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.Enabled = false;
                                Remover_Panel_Services_MicrosoftiSCSIInitiatorService.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Network Connected Devices Auto-Setup Service")
                        {
                            // The auto-setup service name carries a hyphen, Auto-Setup, which must
                            // appear in Temp.xml for the NetworkConnectedDevicesAutoSetup controls
                            // to change.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.SelectedIndex = 0;
                                Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.Enabled = false;
                                Remover_Panel_Services_NetworkConnectedDevicesAutoSetup.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Offline Files Service")
                        {
                            // Offline Files Service follows the digit rules. A value such as 1
                            // with trailing spaces does not match and is ignored.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_OfflineFiles_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_OfflineFiles_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_OfflineFiles_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_OfflineFiles_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_OfflineFiles_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_OfflineFiles_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_OfflineFiles_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_OfflineFiles_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_OfflineFiles_Check.SelectedIndex = 0;
                                Remover_Panel_Services_OfflineFiles_Check.Enabled = false;
                                Remover_Panel_Services_OfflineFiles.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_OfflineFiles_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Optimize Drives Service")
                        {
                            // Example for Optimize Drives: two Elements with values 1 and 2 leave
                            // dashes at both index 1 and index 2, because each replacement stays
                            // in the list.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_OptimizeDrives_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_OptimizeDrives_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_OptimizeDrives_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_OptimizeDrives_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_OptimizeDrives_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_OptimizeDrives_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_OptimizeDrives_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_OptimizeDrives_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_OptimizeDrives_Check.SelectedIndex = 0;
                                Remover_Panel_Services_OptimizeDrives_Check.Enabled = false;
                                Remover_Panel_Services_OptimizeDrives.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_OptimizeDrives_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Peer Name Resolution Protocol Services")
                        {
                            // Peer Name Resolution Protocol Services feeds the PNRPService
                            // controls. The long item name must match exactly.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_PNRPService_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_PNRPService_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_PNRPService_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_PNRPService_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_PNRPService_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_PNRPService_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_PNRPService_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_PNRPService_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_PNRPService_Check.SelectedIndex = 0;
                                Remover_Panel_Services_PNRPService_Check.Enabled = false;
                                Remover_Panel_Services_PNRPService.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_PNRPService_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Printer Support Services")
                        {
                            // Printer Support Services is a service entry. The printing entries
                            // under Features are matched separately and use words.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_PrinterSupportServices_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_PrinterSupportServices_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_PrinterSupportServices_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_PrinterSupportServices_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_PrinterSupportServices_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_PrinterSupportServices_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_PrinterSupportServices_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_PrinterSupportServices_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_PrinterSupportServices_Check.SelectedIndex = 0;
                                Remover_Panel_Services_PrinterSupportServices_Check.Enabled = false;
                                Remover_Panel_Services_PrinterSupportServices.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_PrinterSupportServices_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Problem Reports and Solutions Service")
                        {
                            // The item name Problem Reports and Solutions Service feeds controls
                            // named ProblemReportsandSolutionsControlPanelSupport, so a rename
                            // must keep both sides paired.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.SelectedIndex = 0;
                                Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.Enabled = false;
                                Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Program Compatibility Assistant Service")
                        {
                            // Program Compatibility Assistant Service uses the standard digit
                            // scheme. Its list must hold at least five items for every branch to
                            // be safe.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.SelectedIndex = 0;
                                Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.Enabled = false;
                                Remover_Panel_Services_ProgramCompatibilityAssistantService.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Quality Windows Audio Video Experience Service")
                        {
                            // The audio video experience service accepts the same values; a 5
                            // leaves Remover_Panel_Services_QualityWindowsAudioVideoExperience
                            // disabled.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.SelectedIndex = 0;
                                Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.Enabled = false;
                                Remover_Panel_Services_QualityWindowsAudioVideoExperience.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Remote Access Manager Services")
                        {
                            // Remote Access Manager Services is plural in the saved name. The
                            // controls carry the same plural form.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_RemoteAccessManagerServices_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_RemoteAccessManagerServices_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_RemoteAccessManagerServices_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_RemoteAccessManagerServices_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_RemoteAccessManagerServices_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_RemoteAccessManagerServices_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_RemoteAccessManagerServices_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_RemoteAccessManagerServices_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_RemoteAccessManagerServices_Check.SelectedIndex = 0;
                                Remover_Panel_Services_RemoteAccessManagerServices_Check.Enabled = false;
                                Remover_Panel_Services_RemoteAccessManagerServices.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_RemoteAccessManagerServices_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Remote Desktop Services")
                        {
                            // For Remote Desktop Services, the replaced item becomes the literal
                            // string "-". Any code that reads the list later sees that dash
                            // instead of the original text.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_RemoteDesktopServices_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_RemoteDesktopServices_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_RemoteDesktopServices_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_RemoteDesktopServices_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_RemoteDesktopServices_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_RemoteDesktopServices_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_RemoteDesktopServices_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_RemoteDesktopServices_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_RemoteDesktopServices_Check.SelectedIndex = 0;
                                Remover_Panel_Services_RemoteDesktopServices_Check.Enabled = false;
                                Remover_Panel_Services_RemoteDesktopServices.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_RemoteDesktopServices_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Remote Registry Service")
                        {
                            // Example for Remote Registry: value 4 on the list item 0 to item 4
                            // leaves item 0, item 1, item 2, item 3 and a dash.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_RemoteRegistry_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_RemoteRegistry_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_RemoteRegistry_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_RemoteRegistry_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_RemoteRegistry_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_RemoteRegistry_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_RemoteRegistry_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_RemoteRegistry_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_RemoteRegistry_Check.SelectedIndex = 0;
                                Remover_Panel_Services_RemoteRegistry_Check.Enabled = false;
                                Remover_Panel_Services_RemoteRegistry.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_RemoteRegistry_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Secondary Logon Service")
                        {
                            // The secondary logon list follows the digit rules. An empty value
                            // leaves all items as they were and selects the first.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_SecondaryLogon_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_SecondaryLogon_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_SecondaryLogon_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_SecondaryLogon_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_SecondaryLogon_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_SecondaryLogon_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_SecondaryLogon_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_SecondaryLogon_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_SecondaryLogon_Check.SelectedIndex = 0;
                                Remover_Panel_Services_SecondaryLogon_Check.Enabled = false;
                                Remover_Panel_Services_SecondaryLogon.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_SecondaryLogon_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Security Center Service")
                        {
                            // The security center service is disabled only by value 5. Values 1 to
                            // 4 keep the list usable with one item dashed.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_SecurityCenter_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_SecurityCenter_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_SecurityCenter_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_SecurityCenter_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_SecurityCenter_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_SecurityCenter_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_SecurityCenter_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_SecurityCenter_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_SecurityCenter_Check.SelectedIndex = 0;
                                Remover_Panel_Services_SecurityCenter_Check.Enabled = false;
                                Remover_Panel_Services_SecurityCenter.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_SecurityCenter_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Sensor Monitoring Service")
                        {
                            // Sensor Monitoring Service must match exactly; the
                            // SensorMonitoringService controls are changed only for that name.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_SensorMonitoringService_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_SensorMonitoringService_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_SensorMonitoringService_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_SensorMonitoringService_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_SensorMonitoringService_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_SensorMonitoringService_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_SensorMonitoringService_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_SensorMonitoringService_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_SensorMonitoringService_Check.SelectedIndex = 0;
                                Remover_Panel_Services_SensorMonitoringService_Check.Enabled = false;
                                Remover_Panel_Services_SensorMonitoringService.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_SensorMonitoringService_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Smart Card Services")
                        {
                            // Smart Card Services is plural in both the item name and the control
                            // names.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_SmartCardServices_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_SmartCardServices_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_SmartCardServices_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_SmartCardServices_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_SmartCardServices_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_SmartCardServices_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_SmartCardServices_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_SmartCardServices_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_SmartCardServices_Check.SelectedIndex = 0;
                                Remover_Panel_Services_SmartCardServices_Check.Enabled = false;
                                Remover_Panel_Services_SmartCardServices.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_SmartCardServices_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "SNMP Trap Service")
                        {
                            // SNMP Trap Service writes to the SNMPServices controls, which are
                            // separate from the SNMP feature's Choices list.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_SNMPServices_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_SNMPServices_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_SNMPServices_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_SNMPServices_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_SNMPServices_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_SNMPServices_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_SNMPServices_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_SNMPServices_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_SNMPServices_Check.SelectedIndex = 0;
                                Remover_Panel_Services_SNMPServices_Check.Enabled = false;
                                Remover_Panel_Services_SNMPServices.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_SNMPServices_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "SSDP Discovery Service")
                        {
                            // The SSDP discovery list gets a dash for values 1 to 4, with no other
                            // side effect on the form.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_SSDPDiscovery_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_SSDPDiscovery_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_SSDPDiscovery_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_SSDPDiscovery_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_SSDPDiscovery_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_SSDPDiscovery_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_SSDPDiscovery_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_SSDPDiscovery_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_SSDPDiscovery_Check.SelectedIndex = 0;
                                Remover_Panel_Services_SSDPDiscovery_Check.Enabled = false;
                                Remover_Panel_Services_SSDPDiscovery.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_SSDPDiscovery_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Secure Socket Tunneling Protocol Service")
                        {
                            // Secure Socket Tunneling Protocol Service feeds the SSTPService
                            // controls, named by the protocol's short form.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_SSTPService_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_SSTPService_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_SSTPService_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_SSTPService_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_SSTPService_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_SSTPService_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_SSTPService_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_SSTPService_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_SSTPService_Check.SelectedIndex = 0;
                                Remover_Panel_Services_SSTPService_Check.Enabled = false;
                                Remover_Panel_Services_SSTPService.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_SSTPService_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Superfetch Service")
                        {
                            // For Superfetch, value 5 locks the list at index 0. A later empty
                            // value for the same item would set index 0 again on the
                            // still-disabled list.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_Superfetch_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_Superfetch_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_Superfetch_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_Superfetch_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_Superfetch_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_Superfetch_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_Superfetch_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_Superfetch_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_Superfetch_Check.SelectedIndex = 0;
                                Remover_Panel_Services_Superfetch_Check.Enabled = false;
                                Remover_Panel_Services_Superfetch.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_Superfetch_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "System Event Notification Service")
                        {
                            // The system event notification service uses the standard digit
                            // mapping, with its controls named after the full service name.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_SystemEventNotificationService_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_SystemEventNotificationService_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_SystemEventNotificationService_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_SystemEventNotificationService_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_SystemEventNotificationService_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_SystemEventNotificationService_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_SystemEventNotificationService_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_SystemEventNotificationService_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_SystemEventNotificationService_Check.SelectedIndex = 0;
                                Remover_Panel_Services_SystemEventNotificationService_Check.Enabled = false;
                                Remover_Panel_Services_SystemEventNotificationService.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_SystemEventNotificationService_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Telephony Service")
                        {
                            // The telephony list needs at least five items, because any value from
                            // 1 to 4 is applied by position without a length check.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_TelephonyService_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_TelephonyService_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_TelephonyService_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_TelephonyService_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_TelephonyService_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_TelephonyService_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_TelephonyService_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_TelephonyService_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_TelephonyService_Check.SelectedIndex = 0;
                                Remover_Panel_Services_TelephonyService_Check.Enabled = false;
                                Remover_Panel_Services_TelephonyService.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_TelephonyService_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Telnet Service")
                        {
                            // Telnet Service is a service entry under Services, distinct from the
                            // Telnet Client and Server feature, which uses words.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_TelnetService_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_TelnetService_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_TelnetService_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_TelnetService_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_TelnetService_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_TelnetService_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_TelnetService_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_TelnetService_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_TelnetService_Check.SelectedIndex = 0;
                                Remover_Panel_Services_TelnetService_Check.Enabled = false;
                                Remover_Panel_Services_TelnetService.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_TelnetService_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Touch Keyboard and Handwriting Panel Service")
                        {
                            // The touch keyboard service name is long and must match in full,
                            // including the word Panel, before any branch runs.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.SelectedIndex = 0;
                                Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.Enabled = false;
                                Remover_Panel_Services_TouchKeyboardandHandwritingPanelService.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "UPnP Device Host Service")
                        {
                            // UPnP Device Host Service keeps its mixed case, UPnP, in the
                            // comparison; UPNP would not match.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_UPnPDeviceHost_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_UPnPDeviceHost_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_UPnPDeviceHost_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_UPnPDeviceHost_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_UPnPDeviceHost_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_UPnPDeviceHost_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_UPnPDeviceHost_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_UPnPDeviceHost_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_UPnPDeviceHost_Check.SelectedIndex = 0;
                                Remover_Panel_Services_UPnPDeviceHost_Check.Enabled = false;
                                Remover_Panel_Services_UPnPDeviceHost.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_UPnPDeviceHost_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Volume Shadow Copy Service")
                        {
                            // Example for Volume Shadow Copy: an empty value selects item 0 and
                            // leaves the list enabled, while 5 selects item 0 and disables both
                            // controls.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_VolumeShadowCopy_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_VolumeShadowCopy_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_VolumeShadowCopy_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_VolumeShadowCopy_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_VolumeShadowCopy_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_VolumeShadowCopy_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_VolumeShadowCopy_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_VolumeShadowCopy_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_VolumeShadowCopy_Check.SelectedIndex = 0;
                                Remover_Panel_Services_VolumeShadowCopy_Check.Enabled = false;
                                Remover_Panel_Services_VolumeShadowCopy.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_VolumeShadowCopy_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Windows Connect Now Service")
                        {
                            // The connect-now service follows the digit rules; its controls are
                            // the WindowsConnectNow pair.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_WindowsConnectNow_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_WindowsConnectNow_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_WindowsConnectNow_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_WindowsConnectNow_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_WindowsConnectNow_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_WindowsConnectNow_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_WindowsConnectNow_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_WindowsConnectNow_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_WindowsConnectNow_Check.SelectedIndex = 0;
                                Remover_Panel_Services_WindowsConnectNow_Check.Enabled = false;
                                Remover_Panel_Services_WindowsConnectNow.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_WindowsConnectNow_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Windows Biometric Service")
                        {
                            // The biometric service list changes only by position. No item text is
                            // compared, so the list may hold any labels.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_WindowsBiometricService_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_WindowsBiometricService_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_WindowsBiometricService_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_WindowsBiometricService_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_WindowsBiometricService_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_WindowsBiometricService_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_WindowsBiometricService_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_WindowsBiometricService_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_WindowsBiometricService_Check.SelectedIndex = 0;
                                Remover_Panel_Services_WindowsBiometricService_Check.Enabled = false;
                                Remover_Panel_Services_WindowsBiometricService.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_WindowsBiometricService_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Windows Defender Service")
                        {
                            // Unlike the Defender feature, this service list has no preset-editor
                            // or folder test and follows the plain digit rules.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_WindowsDefenderService_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_WindowsDefenderService_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_WindowsDefenderService_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_WindowsDefenderService_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_WindowsDefenderService_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_WindowsDefenderService_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_WindowsDefenderService_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_WindowsDefenderService_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_WindowsDefenderService_Check.SelectedIndex = 0;
                                Remover_Panel_Services_WindowsDefenderService_Check.Enabled = false;
                                Remover_Panel_Services_WindowsDefenderService.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_WindowsDefenderService_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Windows Error Reporting Service")
                        {
                            // Windows Error Reporting Service uses the same five values. Anything
                            // else in attribute 3 is ignored.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_WindowsErrorReportingService_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_WindowsErrorReportingService_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_WindowsErrorReportingService_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_WindowsErrorReportingService_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_WindowsErrorReportingService_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_WindowsErrorReportingService_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_WindowsErrorReportingService_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_WindowsErrorReportingService_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_WindowsErrorReportingService_Check.SelectedIndex = 0;
                                Remover_Panel_Services_WindowsErrorReportingService_Check.Enabled = false;
                                Remover_Panel_Services_WindowsErrorReportingService.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_WindowsErrorReportingService_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Windows Firewall Service")
                        {
                            // For the firewall service, a value of 5 disables the label
                            // Remover_Panel_Services_WindowsFirewall along with its list.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_WindowsFirewall_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_WindowsFirewall_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_WindowsFirewall_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_WindowsFirewall_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_WindowsFirewall_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_WindowsFirewall_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_WindowsFirewall_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_WindowsFirewall_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_WindowsFirewall_Check.SelectedIndex = 0;
                                Remover_Panel_Services_WindowsFirewall_Check.Enabled = false;
                                Remover_Panel_Services_WindowsFirewall.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_WindowsFirewall_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Windows Indexing Service")
                        {
                            // Windows Indexing Service feeds the WindowsSearchService controls,
                            // which are separate from the Windows Search feature list above.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_WindowsSearchService_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_WindowsSearchService_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_WindowsSearchService_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_WindowsSearchService_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_WindowsSearchService_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_WindowsSearchService_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_WindowsSearchService_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_WindowsSearchService_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_WindowsSearchService_Check.SelectedIndex = 0;
                                Remover_Panel_Services_WindowsSearchService_Check.Enabled = false;
                                Remover_Panel_Services_WindowsSearchService.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_WindowsSearchService_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Windows Store Service")
                        {
                            // The store service list follows the digit scheme. Two Elements for it
                            // would apply both of their changes in file order.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_WindowsStoreService_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_WindowsStoreService_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_WindowsStoreService_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_WindowsStoreService_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_WindowsStoreService_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_WindowsStoreService_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_WindowsStoreService_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_WindowsStoreService_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_WindowsStoreService_Check.SelectedIndex = 0;
                                Remover_Panel_Services_WindowsStoreService_Check.Enabled = false;
                                Remover_Panel_Services_WindowsStoreService.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_WindowsStoreService_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Windows Time Service")
                        {
                            // Windows Time Service drives the WindowsTime pair. Value 2 dashes the
                            // third item.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_WindowsTime_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_WindowsTime_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_WindowsTime_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_WindowsTime_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_WindowsTime_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_WindowsTime_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_WindowsTime_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_WindowsTime_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_WindowsTime_Check.SelectedIndex = 0;
                                Remover_Panel_Services_WindowsTime_Check.Enabled = false;
                                Remover_Panel_Services_WindowsTime.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_WindowsTime_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Windows Update Service")
                        {
                            // The update service list takes the same values. Its 5 branch selects
                            // index 0 before disabling the controls.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_WindowsUpdate_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_WindowsUpdate_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_WindowsUpdate_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_WindowsUpdate_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_WindowsUpdate_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_WindowsUpdate_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_WindowsUpdate_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_WindowsUpdate_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_WindowsUpdate_Check.SelectedIndex = 0;
                                Remover_Panel_Services_WindowsUpdate_Check.Enabled = false;
                                Remover_Panel_Services_WindowsUpdate.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_WindowsUpdate_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "WLAN AutoConfig Service")
                        {
                            // WLAN AutoConfig Service is compared with WLAN in capitals, matching
                            // the WLANAutoConfig control names.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_WLANAutoConfig_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_WLANAutoConfig_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_WLANAutoConfig_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_WLANAutoConfig_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_WLANAutoConfig_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_WLANAutoConfig_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_WLANAutoConfig_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_WLANAutoConfig_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_WLANAutoConfig_Check.SelectedIndex = 0;
                                Remover_Panel_Services_WLANAutoConfig_Check.Enabled = false;
                                Remover_Panel_Services_WLANAutoConfig.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_WLANAutoConfig_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Work Folders Service")
                        {
                            // Work Folders Service is the service entry. The Work Folders feature
                            // above is matched without the word Service and uses words.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_WorkFoldersService_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_WorkFoldersService_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_WorkFoldersService_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_WorkFoldersService_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_WorkFoldersService_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_WorkFoldersService_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_WorkFoldersService_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_WorkFoldersService_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_WorkFoldersService_Check.SelectedIndex = 0;
                                Remover_Panel_Services_WorkFoldersService_Check.Enabled = false;
                                Remover_Panel_Services_WorkFoldersService.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_WorkFoldersService_Check.SelectedIndex = 0;
                            }
                        }
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "WWAN AutoConfig Service")
                        {
                            // WWAN AutoConfig Service is the last service block. Like every other
                            // service, it ignores the state attribute.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                            {
                                Remover_Panel_Services_WWANAutoConfig_Check.Items.RemoveAt(1);
                                Remover_Panel_Services_WWANAutoConfig_Check.Items.Insert(1, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                            {
                                Remover_Panel_Services_WWANAutoConfig_Check.Items.RemoveAt(2);
                                Remover_Panel_Services_WWANAutoConfig_Check.Items.Insert(2, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                            {
                                Remover_Panel_Services_WWANAutoConfig_Check.Items.RemoveAt(3);
                                Remover_Panel_Services_WWANAutoConfig_Check.Items.Insert(3, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "4")
                            {
                                Remover_Panel_Services_WWANAutoConfig_Check.Items.RemoveAt(4);
                                Remover_Panel_Services_WWANAutoConfig_Check.Items.Insert(4, "-");
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "5")
                            {
                                Remover_Panel_Services_WWANAutoConfig_Check.SelectedIndex = 0;
                                Remover_Panel_Services_WWANAutoConfig_Check.Enabled = false;
                                Remover_Panel_Services_WWANAutoConfig.Enabled = false;
                            }
                            if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                            {
                                Remover_Panel_Services_WWANAutoConfig_Check.SelectedIndex = 0;
                            }
                        }
                    }

                    // handle system
                    if (tempElements.Item(Processed_Pos).Attributes.Item(0).InnerText == "System")
                    {
                        // The path entries from Integrate - Drivers through Windows Temporary
                        // Folder copy attribute 3 into a text box with no existence check, so a
                        // path that does not exist is shown as saved.
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Integrate - Drivers")
                        {
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_System_Drivers_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                            }
                        }
                        // Only a set state copies the path. An empty attribute 3 with state true
                        // empties the text box.
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Integrate - Net Framwork 3.5")
                        {
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_System_NetFramework35_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                            }
                        }
                        // The updates path is shown for a true or OK state; a false state leaves
                        // the text box as it was.
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Integrate - Updates")
                        {
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_System_Updates_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                            }
                        }
                        // The Folders entries map user folder names to text boxes on the
                        // UserFolders tab. Each one needs state true or OK.
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Folders - Contacts")
                        {
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_System_Tab_UserFolders_Contacts_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                            }
                        }
                        // The Desktop folder path is copied as saved. Neither a file test nor a
                        // folder test is made for it.
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Folders - Desktop")
                        {
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_System_Tab_UserFolders_Desktop_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                            }
                        }
                        // Documents follows the Folders rule. A later Documents Element in the
                        // file replaces this text.
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Folders - Documents")
                        {
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_System_Tab_UserFolders_Documents_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                            }
                        }
                        // The Downloads folder entry needs four attributes once its state is set.
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Folders - Downloads")
                        {
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_System_Tab_UserFolders_Downloads_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                            }
                        }
                        // Favorites fills Remover_Panel_System_Tab_UserFolders_Favorites_Text
                        // under the same state gate.
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Folders - Favorites")
                        {
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_System_Tab_UserFolders_Favorites_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                            }
                        }
                        // The Links folder path is accepted whether or not the folder exists on
                        // this machine.
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Folders - Links")
                        {
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_System_Tab_UserFolders_Links_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                            }
                        }
                        // Music follows the same rule. An OK state counts the same as true.
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Folders - Music")
                        {
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_System_Tab_UserFolders_Music_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                            }
                        }
                        // The Pictures folder text is set only for a set state.
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Folders - Pictures")
                        {
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_System_Tab_UserFolders_Pictures_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                            }
                        }
                        // The Videos folder path is shown exactly as stored in attribute 3.
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Folders - Videos")
                        {
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_System_Tab_UserFolders_Videos_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                            }
                        }
                        // The item name Folders - Saved Games contains a space, while the control
                        // name SavedGames does not.
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Folders - Saved Games")
                        {
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_System_Tab_UserFolders_SavedGames_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                            }
                        }
                        // Searches is the last user folder entry and follows the same state rule.
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Folders - Searches")
                        {
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_System_Tab_UserFolders_Searches_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                            }
                        }
                        // The three temporary folder entries fill the SystemFolders tab. Like the
                        // user folders, they skip any existence check.
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Internet Explorer Temporary Folder")
                        {
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_System_Tab_SystemFolders_IETemp_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                            }
                        }
                        // The local temporary folder text is set from attribute 3 when the state
                        // is true or OK.
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Local Temporary Folder")
                        {
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_System_Tab_SystemFolders_LocalTemp_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                            }
                        }
                        // The Windows temporary folder follows the same rule and fills its own
                        // text box.
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Windows Temporary Folder")
                        {
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_System_Tab_SystemFolders_WindowsTemp_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                            }
                        }
                        // oem prepared
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "OEM Prepared Folder")
                        {
                            // The OEM folder uses Directory.Exists, not File.Exists, so attribute
                            // 3 must name an existing folder. A file path there is skipped.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                if (Directory.Exists("" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "") == true)
                                {
                                    Remover_Panel_System_Tab_WPI_Methods_OEMFolder_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                                }
                            }
                        }
                        // oobe
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "OOBE Configuration")
                        {
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                // A set OOBE entry clears the activate check box and then, as a
                                // separate step, tries to load the command file. The check box is
                                // cleared even when no file is found.
                                Remover_Panel_System_Tab_WPI_Methods_OOBE_Activate.Checked = false;
                                // Mount_Windows is Folder_Mount with TEMP_Windows appended, the
                                // same mounted root that the Defender feature test uses.
                                string Mount_Windows = Folder_Mount + "\\TEMP_Windows";
                                // The file list is loaded only when BelraTro.cmd exists in the
                                // mounted image. Otherwise the text box keeps its earlier content.
                                if (File.Exists(Mount_Windows + "\\BelraTro.cmd") == true)
                                {
                                    // The copy overwrites any earlier BelraTro.cmd in
                                    // Folder_Apps, and the file list is then filled from that
                                    // copy.
                                    File.Copy(Mount_Windows + "\\BelraTro.cmd", Folder_Apps + "\\BelraTro.cmd", true);
                                    // read file
                                    StreamReader File_Reader = new StreamReader(Folder_Apps + "\\BelraTro.cmd");
                                    // ReadToEnd takes the whole copied file as one string, line
                                    // breaks included. Any IO exception from the copy or the read
                                    // propagates out of the method and leaves later Elements
                                    // unprocessed.
                                    Remover_Panel_System_Tab_WPI_Methods_OOBE_FileList.Text = "" + File_Reader.ReadToEnd() + "";
                                    File_Reader.Close();
                                }
                            }
                        }

                        // registry integrator
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "WinReducer Registry Integrator")
                        {
                            // A set Registry Integrator entry clears its activate check box. When
                            // attribute 3 names an existing file, the text box then shows that
                            // file's whole content rather than its path.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_System_Tab_RegistryIntegrator_Activate.Checked = false;
                                if (File.Exists("" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "") == true)
                                {
                                    // The reader opens the saved path directly, not a copy.
                                    // StreamReader detects a byte order mark and otherwise decodes
                                    // the file as UTF-8.
                                    StreamReader File_Reader = new StreamReader("" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "");
                                    Remover_Panel_System_Tab_RegistryIntegrator_Text.Text = "" + File_Reader.ReadToEnd() + "";
                                    File_Reader.Close();
                                }
                            }
                        }
                    }

                    // handle unattended
                    if (tempElements.Item(Processed_Pos).Attributes.Item(0).InnerText == "Unattended")
                    {
                        // accept eula
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Accept EULA")
                        {
                            // Unattended flags work the opposite way from the Appearance ones: a
                            // true or OK state sets the check box, and any other state leaves it
                            // as it was.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Unattended_AcceptEULA_Check.Checked = true;
                            }
                        }
                        // computer name
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Computer Name")
                        {
                            // The computer name is shown as saved, with no length or character
                            // check.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Unattended_ComputerName_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                            }
                        }
                        // hide bootimage selection
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Hide Boot Image Selection")
                        {
                            // A set Hide Boot Image Selection entry checks its box; nothing here
                            // ever clears it.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Unattended_HideBootImageSelection_Check.Checked = true;
                            }
                        }
                        // hide local account
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Hide Local Account")
                        {
                            // Hide Local Account only sets its check box. A false state does not
                            // uncheck it.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Unattended_HideLocalAccount_Check.Checked = true;
                            }
                        }
                        // hide online account
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Hide Online Account")
                        {
                            // Hide Online Account follows the same set-only rule.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Unattended_HideOnlineAccount_Check.Checked = true;
                            }
                        }
                        // hide wireless setup
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Hide Wireless Setup")
                        {
                            // Hide Wireless Setup is checked for a true or OK state and otherwise
                            // left unchanged.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Unattended_HideWirelessSetup_Check.Checked = true;
                            }
                        }
                        // network location
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Network Location")
                        {
                            // Network Location needs a set state and then maps its value: empty to
                            // index 0, and 1 to 3 to those indices. Unlike Control Panel View, 0
                            // is not mapped and leaves the selection as it was.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                // check checkbox
                                if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                                {
                                    Remover_Panel_Unattended_HideNetworkLocation_Check.SelectedIndex = 0;
                                }
                                if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                                {
                                    Remover_Panel_Unattended_HideNetworkLocation_Check.SelectedIndex = 1;
                                }
                                if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                                {
                                    Remover_Panel_Unattended_HideNetworkLocation_Check.SelectedIndex = 2;
                                }
                                if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                                {
                                    Remover_Panel_Unattended_HideNetworkLocation_Check.SelectedIndex = 3;
                                }
                            }
                        }
                        // power schemes
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Power Schemes")
                        {
                            // Power Schemes uses the same mapping. A set state with value 2
                            // selects the third item.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                // check checkbox
                                if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                                {
                                    Remover_Panel_Unattended_PowerScheme_Check.SelectedIndex = 0;
                                }
                                if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                                {
                                    Remover_Panel_Unattended_PowerScheme_Check.SelectedIndex = 1;
                                }
                                if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                                {
                                    Remover_Panel_Unattended_PowerScheme_Check.SelectedIndex = 2;
                                }
                                if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                                {
                                    Remover_Panel_Unattended_PowerScheme_Check.SelectedIndex = 3;
                                }
                            }
                        }
                        // protect your pc
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Protect your PC")
                        {
                            // Protect your PC maps empty and 1 to 3 like the two entries above.
                            // The list needs at least four items for value 3.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                // check checkbox
                                if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                                {
                                    Remover_Panel_Unattended_ProtectyourPC_Check.SelectedIndex = 0;
                                }
                                if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "1")
                                {
                                    Remover_Panel_Unattended_ProtectyourPC_Check.SelectedIndex = 1;
                                }
                                if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "2")
                                {
                                    Remover_Panel_Unattended_ProtectyourPC_Check.SelectedIndex = 2;
                                }
                                if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "3")
                                {
                                    Remover_Panel_Unattended_ProtectyourPC_Check.SelectedIndex = 3;
                                }
                            }
                        }
                        // screen resolution
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Screen Resolution")
                        {
                            // Screen Resolution is read from four value attributes: 3 goes to the
                            // H box, 4 to V, 5 to B and 6 to Hz. Example: values 1920, 1080, 32
                            // and 60 fill those boxes in that order. An Element with fewer than
                            // seven attributes makes a read return null and throw.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Unattended_ScreenResolution_H.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                                Remover_Panel_Unattended_ScreenResolution_V.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(4).InnerText + "";
                                Remover_Panel_Unattended_ScreenResolution_B.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(5).InnerText + "";
                                Remover_Panel_Unattended_ScreenResolution_Hz.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(6).InnerText + "";
                            }
                        }

                        // serial number
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Serial Number")
                        {
                            // The serial number is shown as saved, with no format check.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Unattended_SerialNumber_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                            }
                        }
                        // activate auto activation
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Activate Auto Activation")
                        {
                            // A set auto activation entry checks its box; a false state leaves it
                            // unchanged.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Unattended_ActivateAutoActivation_Check.Checked = true;
                            }
                        }
                        // system language
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "System Language")
                        {
                            // The saved language is assigned as the Text of the list the first
                            // pass built. Because that pass covered the whole file first, the
                            // order of Elements in Temp.xml does not matter here.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Unattended_Language_Check.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                            }
                        }
                        // system keyboard
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "System Keyboard")
                        {
                            // The saved keyboard is assigned as Text in the same way, against the
                            // keyboard list built in the first pass.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Unattended_Keyboard_Check.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                            }
                        }
                        // text size
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Text Size (DPI)")
                        {
                            // Text Size (DPI) is assigned as Text; the value is not checked
                            // against the combo box items.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Unattended_DPI_Check.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                            }
                        }
                        // time zone
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Time Zone")
                        {
                            // The handler needs both a set state and TimeZones.xml. The second
                            // test is the same one that disabled the time-zone controls at the top
                            // when the file was missing.
                            if ((tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK") && File.Exists(Folder_Apps + "\\TimeZones.xml") == true)
                            {
                                // The saved Id is mapped back through TimeZones.xml to the shown
                                // name; with no match the text is left unchanged.
                                TimeZone_Doc = new XmlDocument();
                                TimeZone_Doc.Load(Folder_Apps + "\\TimeZones.xml");
                                TimeZone_List = TimeZone_Doc.GetElementsByTagName("Zone");
                                // The loop does not stop at a match. If two Zones share the saved
                                // Id, the last one in TimeZones.xml decides the text.
                                for (int i = 0; i < TimeZone_List.Count; i++)
                                {
                                    // Attribute 3 of the Element holds the saved Id; the appended
                                    // empty string leaves it unchanged.
                                    if (TimeZone_List.Item(i).Attributes.Item(0).InnerText == tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "")
                                    {
                                        Remover_Panel_Unattended_TimeZone_Check.Text = TimeZone_List.Item(i).Attributes.Item(1).InnerText + "";
                                    }
                                }
                            }
                        }
                        // time zone disable auto daylight
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Time Zone Disable Auto Daylight")
                        {
                            // The daylight option is set only by a true or OK state. Its control
                            // was disabled earlier if TimeZones.xml was missing, but it is still
                            // checked here.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Unattended_TimeZoneDisabelAutoDaylight_Check.Checked = true;
                            }
                        }
                        // turn off computer sleep
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Turn Off Computer Sleep")
                        {
                            // The three power timeouts share a rule: with a set state, an empty
                            // value selects index 0, and any other value becomes the Text.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                                {
                                    Remover_Panel_Unattended_TurnOffComputerSleep_Check.SelectedIndex = 0;
                                }
                                else
                                {
                                    Remover_Panel_Unattended_TurnOffComputerSleep_Check.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                                }
                            }
                        }
                        // turn off display
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Turn Off Display")
                        {
                            // Turn Off Display follows the timeout rule; a false state leaves its
                            // combo box untouched.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                                {
                                    Remover_Panel_Unattended_TurnOffDisplay_Check.SelectedIndex = 0;
                                }
                                else
                                {
                                    Remover_Panel_Unattended_TurnOffDisplay_Check.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                                }
                            }
                        }
                        // turn off hard disk drive
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Turn Off Hard Disk Drive")
                        {
                            // Turn Off Hard Disk Drive uses the same rule and writes to
                            // Remover_Panel_Unattended_TurnOffHDD_Check.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "")
                                {
                                    Remover_Panel_Unattended_TurnOffHDD_Check.SelectedIndex = 0;
                                }
                                else
                                {
                                    Remover_Panel_Unattended_TurnOffHDD_Check.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                                }
                            }
                        }
                        // WinSXS cleanup
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "WinSXS DISM Cleanup")
                        {
                            // The plain cleanup entry checks only its own box.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Unattended_WinsxsDismCleanup_Check.Checked = true;
                            }
                        }
                        // The ResetBase entry is a separate item from the plain cleanup, so either
                        // or both boxes may end up checked.
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "WinSXS DISM Cleanup (ResetBase)")
                        {
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase_Check.Checked = true;
                            }
                        }
                        // work group
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Work Group Name")
                        {
                            // The work group name is copied from attribute 3 when the state is
                            // set.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Unattended_WorkGroup_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                            }
                        }
                        // administrator account
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Administrator Account")
                        {
                            // A set Administrator Account entry checks its box; nothing here
                            // unchecks it.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Unattended_AdministratorAccount_Check.Checked = true;
                            }
                        }
                        // administrator password
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Administrator Password")
                        {
                            // The administrator password is copied into the text box as stored in
                            // attribute 3, with no transformation.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Unattended_AdministratorPassword_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                            }
                        }
                        // user group
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "User Account Name")
                        {
                            // User Account Name reads two values: attribute 3 for the name and
                            // attribute 4 for the group, so the Element needs at least five
                            // attributes.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Unattended_UserAccount_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                                Remover_Panel_Unattended_UserAccount_Group.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(4).InnerText + "";
                            }
                        }
                        // user password
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "User Password")
                        {
                            // The user password is shown from attribute 3 under the usual state
                            // gate.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Unattended_UserPassword_Text.Text = "" + tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText + "";
                            }
                        }
                        // Autologon
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Activate Autologon")
                        {
                            // Autologon picks a check box by its value, Administrator or User,
                            // matched exactly; any other value leaves both unchanged. One Element
                            // sets at most one box, but two Elements could set both.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "Administrator")
                                {
                                    Remover_Panel_Unattended_Administrator_Autologon_Check.Checked = true;
                                }
                                if (tempElements.Item(Processed_Pos).Attributes.Item(3).InnerText == "User")
                                {
                                    Remover_Panel_Unattended_User_Autologon_Check.Checked = true;
                                }
                            }
                        }
                        // turn off password expiration
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Turn Off Password Expiration")
                        {
                            // A set password expiration entry checks its box.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Unattended_TurnOffPasswordExpiration_Check.Checked = true;
                            }
                        }
                        // disable encrypted disk provisioning
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Disable Encrypted Disk Provisioning")
                        {
                            // The encrypted disk provisioning entry checks
                            // Remover_Panel_Unattended_eDrive_Provisionning_Check when set.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Unattended_eDrive_Provisionning_Check.Checked = true;
                            }
                        }
                        // disable tcg security activation
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Disable TCG Security Activation")
                        {
                            // The TCG security entry follows the same set-only rule with its own
                            // check box.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Unattended_eDrive_TCG_Check.Checked = true;
                            }
                        }
                    }

                    // handle presets
                    if (tempElements.Item(Processed_Pos).Attributes.Item(0).InnerText == "Presets")
                    {
                        // automatic removing process
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Automatic Removing Process")
                        {
                            // A set preset is checked and then locked: both its check box and its
                            // label control are disabled, so the user cannot clear it from the
                            // form.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Presets_AutomaticRemovingProcess_Check.Checked = true;
                                Remover_Panel_Presets_AutomaticRemovingProcess_Check.Enabled = false;
                                Remover_Panel_Presets_AutomaticRemovingProcess.Enabled = false;
                            }
                        }
                        // protect important files
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Protect Important Files")
                        {
                            // Protect Important Files is checked and locked in the same way. A
                            // false state leaves the box enabled and unchanged.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Presets_ProtectImportantFiles_Check.Checked = true;
                                Remover_Panel_Presets_ProtectImportantFiles_Check.Enabled = false;
                                Remover_Panel_Presets_ProtectImportantFiles.Enabled = false;
                            }
                        }
                        // protect metroui
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Protect ModernUI Apps")
                        {
                            // The saved name Protect ModernUI Apps feeds controls named
                            // ProtectMetroUIApps, so the two names must stay paired when renaming.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Presets_ProtectMetroUIApps_Check.Checked = true;
                                Remover_Panel_Presets_ProtectMetroUIApps_Check.Enabled = false;
                                Remover_Panel_Presets_ProtectMetroUIApps.Enabled = false;
                            }
                        }
                        // protect ms office
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Protect MS Office")
                        {
                            // This preset locks the ProtectMSOffice pair once set.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Presets_ProtectMSOffice_Check.Checked = true;
                                Remover_Panel_Presets_ProtectMSOffice_Check.Enabled = false;
                                Remover_Panel_Presets_ProtectMSOffice.Enabled = false;
                            }
                        }
                        // protect sysprep
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Protect Sysprep")
                        {
                            // Protect Sysprep is checked and disabled together with its label.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Presets_ProtectSysprep_Check.Checked = true;
                                Remover_Panel_Presets_ProtectSysprep_Check.Enabled = false;
                                Remover_Panel_Presets_ProtectSysprep.Enabled = false;
                            }
                        }
                        // protect virtualbox
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Protect VirtualBox")
                        {
                            // This preset follows the same check-and-lock rule as the others.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Presets_ProtectVirtualBox_Check.Checked = true;
                                Remover_Panel_Presets_ProtectVirtualBox_Check.Enabled = false;
                                Remover_Panel_Presets_ProtectVirtualBox.Enabled = false;
                            }
                        }
                        // protect vmwareplayerandworkstation
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Protect VMware Player and Workstation")
                        {
                            // The saved name here feeds controls spelled
                            // WMwarePlayerandWorkstation; keep that pairing if either name
                            // changes.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Presets_WMwarePlayerandWorkstation_Check.Checked = true;
                                Remover_Panel_Presets_WMwarePlayerandWorkstation_Check.Enabled = false;
                                Remover_Panel_Presets_WMwarePlayerandWorkstation.Enabled = false;
                            }
                        }
                        // protect windows activation gui
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Protect Windows Activation GUI")
                        {
                            // The activation GUI preset is locked once set, like the others.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Presets_ProtectWindowsActivationGUI_Check.Checked = true;
                                Remover_Panel_Presets_ProtectWindowsActivationGUI_Check.Enabled = false;
                                Remover_Panel_Presets_ProtectWindowsActivationGUI.Enabled = false;
                            }
                        }
                        // protect windwos search
                        if (tempElements.Item(Processed_Pos).Attributes.Item(1).InnerText == "Protect Windows Search")
                        {
                            // Protect Windows Search is the last preset. It is checked and
                            // disabled when its state is true or OK.
                            if (tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "true" || tempElements.Item(Processed_Pos).Attributes.Item(2).InnerText == "OK")
                            {
                                Remover_Panel_Presets_ProtectWindowsSearch_Check.Checked = true;
                                Remover_Panel_Presets_ProtectWindowsSearch_Check.Enabled = false;
                                Remover_Panel_Presets_ProtectWindowsSearch.Enabled = false;
                            }
                        }
                    }
                }
            }
        }
    }
}
