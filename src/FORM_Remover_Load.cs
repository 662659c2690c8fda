/*
 * Restores a saved preset into the form's controls by reading LOADED_Temp.wccf from Folder_Apps
 * and then deleting it, so a later call finds nothing to load. Each XML node named Element is read
 * by attribute position: the first names a section, the second a setting, the third is a flag that
 * must read "true" or "OK", and later ones carry values. Each element runs through a fixed series
 * of section and setting tests, and a match pushes its value into a text box, check box, combo box
 * or tree node. Settings the file does not mention keep whatever state their controls already had.
 * One setting starts the bGW_ThemePack worker through the shared BGW field, and the Time Zone
 * setting reads a second file, TimeZones.xml, from the same folder.
 */
namespace BelraTro
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;
    using System.Threading;

    public partial class Form_Remover : Form
    {        
        /* =====================================================================================
         *  Loading Process [Load]
         * ===================================================================================== */
        private void Load_Process()
        {
            // The whole load depends on the temporary file existing; when it is absent the method
            // returns without touching any control or the window title. The path is built by plain
            // concatenation with a leading backslash, so Folder_Apps is expected to end without a
            // separator: a Folder_Apps of C:\Tool gives C:\Tool\LOADED_Temp.wccf.
            if (File.Exists(Folder_Apps + @"\LOADED_Temp.wccf") == true)
            {
                // The caption is rewritten only while the preset editor check box is ticked;
                // otherwise the window title keeps its current text and only the controls below
                // are filled.
                if (Form_PresetEditorActivated.Checked == true)
                {
                    // The doubled quote inside each verbatim string is one literal double quote,
                    // so the second control's text ends up wrapped in quotes. With an edition text
                    // of Pro and a saved text of MyPreset, the title becomes Pro : "MyPreset".
                    Text = @"" + Remover_WindowsEdition.Text + @" : """ + Remover_Loaded_Saved.Text + @"""";
                }

                // A fresh document is built for each call, so nothing from an earlier load carries
                // over into this parse.
                XmlDocument xmlDoc = new XmlDocument();
                // XmlDocument.Load reads the whole file into memory and closes it, which is what
                // lets File.Delete remove the same file at the end. A malformed file makes Load
                // throw an XmlException; then nothing below runs, including the delete, so the
                // file is still there on the next call. The empty verbatim prefix leaves the path
                // unchanged, the same one File.Exists just tested.
                xmlDoc.Load(@"" + Folder_Apps + @"\LOADED_Temp.wccf");
                // GetElementsByTagName returns every node named Element at any depth, in document
                // order. That order becomes the order in which settings are applied, which matters
                // wherever one entry affects how later ones are handled, as in the Unattended
                // section. Nodes with any other tag name are never looked at.
                XmlNodeList xmlElementNameListLoad = xmlDoc.GetElementsByTagName("Element");

                // One pass per Element. Each element is run through every section test below.
                // These are separate ifs, not else-ifs, but each compares the same first attribute
                // with a different literal, so at most one section can match. An element whose
                // section matches none of them has no effect. Count is read again on every pass,
                // but the document is not changed during the loop.
                for (int r = 0; r < xmlElementNameListLoad.Count; ++r)
                {
                    // Attributes are read by position, not by name, so attribute order inside each
                    // Element is part of the file format: section, setting, flag, value, then any
                    // extras. XmlAttributeCollection.Item returns null past the last attribute,
                    // and reading InnerText from null throws NullReferenceException, so an element
                    // needs every attribute index that its matching branch reads. All comparisons
                    // use string ==, which is exact and case-sensitive: appearance does not match
                    // Appearance.
                    if (xmlElementNameListLoad.Item(r).Attributes.Item(0).InnerText == "Appearance")
                    {
                        // Check-box settings in this section only ever tick the box. A flag other
                        // than "true" or "OK" leaves the box as it was rather than clearing it,
                        // and the value attribute is not read for this key.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Activate Desktop Context Menu")
                        {
                            // The flag accepts exactly two spellings, "true" and "OK"; "True",
                            // "ok", "yes" or "1" all count as off. Without braces, the if governs
                            // only the single assignment beneath it.
                            if(xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK") 
                            Remover_Panel_Appearance_ActivateDesktopContextMenu_Check.Checked = true;
                        }
                        // Text-box settings copy the fourth attribute into their box. When the
                        // flag is on, an empty value blanks the box. When the flag is off, the box
                        // keeps whatever text it had, possibly from an earlier load.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Safe Mode")
                        {
                            // Concatenating empty verbatim strings on both sides adds nothing, so
                            // the box receives the value unchanged. A value of Safe Mode
                            // (Networking) arrives exactly as written, with its spaces and
                            // parentheses. The value is not trimmed or checked.
                            if(xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK") 
                            Remover_Panel_Appearance_SafeMode_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                        }
                        // Each appearance key has its own if rather than an else-if, so an element
                        // is still compared with every remaining key after it has matched. Because
                        // the literals are distinct, only one test can succeed, and the extra
                        // tests cost only string comparisons.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Hibernate")
                        {
                            if(xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK") 
                            Remover_Panel_Appearance_Hibernate_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                        }
                        // Logout follows the same text-box rule. If an entry for this key is
                        // present but its flag is off, the box still shows what it held before the
                        // load.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Logout")
                        {
                            if(xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK") 
                            Remover_Panel_Appearance_Logout_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                        }
                        // Leading or trailing spaces in the stored value reach the Restart box as
                        // they are, since nothing here trims them.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Restart")
                        {
                            if(xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK") 
                            Remover_Panel_Appearance_Restart_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                        }
                        // Only the exact text Shutdown matches here. The hybrid variant below has
                        // its own key and its own box, so one file can carry both without either
                        // overwriting the other.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Shutdown")
                        {
                            if(xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK") 
                            Remover_Panel_Appearance_Shutdown_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                        }
                        // The space and the parentheses are part of this key. An entry saved as
                        // Shutdown(Hybrid), without the space, matches no test and is dropped.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Shutdown (Hybrid)")
                        {
                            if(xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK") 
                            Remover_Panel_Appearance_HybridShutdown_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                        }
                        // Theme support is a tick-only check box like the desktop context menu
                        // one. Whether it is ticked before or after the theme pack entry runs
                        // depends only on their order in the file.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Activate Theme Support")
                        {
                            if(xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK") 
                            Remover_Panel_Appearance_ActivateThemeSupport_Check.Checked = true;
                        }
                        // The only appearance key with an effect beyond filling a control: when
                        // its flag is on, it also hands its value to the theme pack background
                        // worker.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "WinReducer Theme Pack")
                        {
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                            {
                                // The box is filled first and then read back into BGW, so the
                                // worker's input is exactly what the box holds after this
                                // assignment.
                                Remover_Panel_Appearance_WinReducerThemePack_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                                // BGW is the form field through which this method passes the theme
                                // pack value on. It is assigned before the worker starts, so it
                                // holds this entry's value at that moment. A later enabled entry
                                // for the same key would assign it again.
                                BGW = @"" + Remover_Panel_Appearance_WinReducerThemePack_Text.Text + @"";
                                // RunWorkerAsync returns at once and the worker runs on a
                                // thread-pool thread while loading continues on the UI thread.
                                // BackgroundWorker throws InvalidOperationException when it is
                                // already busy. So two enabled theme pack entries in one file, or
                                // a load while an earlier run is still busy, throw here, end the
                                // loop and leave the temporary file in place.
                                bGW_ThemePack.RunWorkerAsync();
                            }
                        }
                        // The background keys share the Background - prefix but are compared as
                        // whole strings. Setup Screen and Setup Screen Window are therefore two
                        // keys, and each fills its own box.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Background - Setup Screen")
                        {
                            if(xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK") 
                            Remover_Panel_Appearance_BackgroundBoot_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                        }
                        // Matching is never by prefix. The longer Setup Screen Window key cannot
                        // also trigger the Setup Screen branch above, because == needs the full
                        // strings to be equal.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Background - Setup Screen Window")
                        {
                            if(xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK") 
                            Remover_Panel_Appearance_BackgroundBootWindow_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                        }
                        // The lock-screen value goes in as text. Nothing here checks that it names
                        // an existing file, unlike the OEM folder entry in the System section,
                        // which is checked against the disk.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Background - Lockscreen")
                        {
                            if(xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK") 
                            Remover_Panel_Appearance_BackgroundLockscreen_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                        }
                        // The parentheses and the words inside them are literal parts of this key
                        // and have to appear in the file exactly as written.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Background - Logo (System CPL)")
                        {
                            if(xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK") 
                            Remover_Panel_Appearance_BackgroundLogo_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                        }
                        // Picture password background follows the text-box rule. An enabled entry
                        // with an empty value blanks this box rather than leaving it alone.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Background - Picture Password")
                        {
                            if(xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK") 
                            Remover_Panel_Appearance_BackgroundPicturePassword_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                        }
                        // If several enabled entries with this key appear, each one overwrites the
                        // box in turn, so the last one in the file decides the wallpaper text.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Background - Desktop Wallpaper")
                        {
                            if(xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK") 
                            Remover_Panel_Appearance_BackgroundWallpaper_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                        }
                        // The cursor keys are fifteen separate tests, one for each cursor role,
                        // and each copies its value into the matching Mouse text box. A cursor key
                        // matching none of the fifteen, such as one with different spacing, has no
                        // effect.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Cursor - Arrow")
                        {
                            if(xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK") 
                            Remover_Panel_Appearance_MouseArrow_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                        }
                        // Busy and Working are separate keys with separate boxes, so loading one
                        // never changes the other.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Cursor - Busy")
                        {
                            if(xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK") 
                            Remover_Panel_Appearance_MouseBusy_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                        }
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Cursor - Cross")
                        {
                            if(xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK") 
                            Remover_Panel_Appearance_MouseCross_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                        }
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Cursor - Help")
                        {
                            if(xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK") 
                            Remover_Panel_Appearance_MouseHelp_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                        }
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Cursor - Link")
                        {
                            if(xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK") 
                            Remover_Panel_Appearance_MouseLink_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                        }
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Cursor - Move")
                        {
                            if(xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK") 
                            Remover_Panel_Appearance_MouseMove_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                        }
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Cursor - Pen")
                        {
                            if(xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK") 
                            Remover_Panel_Appearance_MousePen_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                        }
                        // The two diagonal resize keys differ only in their final digit. That
                        // digit alone decides which of the two boxes is filled.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Cursor - Resize Diagonal 1")
                        {
                            if(xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK") 
                            Remover_Panel_Appearance_MouseResizeDiagonal1_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                        }
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Cursor - Resize Diagonal 2")
                        {
                            if(xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK") 
                            Remover_Panel_Appearance_MouseResizeDiagonal2_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                        }
                        // Horizontal and vertical resize cursors each have their own key and box.
                        // Like the other cursor values, the text is stored without any check on
                        // what kind of file it names.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Cursor - Resize Horizontal")
                        {
                            if(xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK") 
                            Remover_Panel_Appearance_MouseResizeHorizontal_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                        }
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Cursor - Resize Vertical")
                        {
                            if(xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK") 
                            Remover_Panel_Appearance_MouseResizeVertical_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                        }
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Cursor - Text")
                        {
                            if(xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK") 
                            Remover_Panel_Appearance_MouseText_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                        }
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Cursor - Unavailable")
                        {
                            if(xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK") 
                            Remover_Panel_Appearance_MouseUnavailable_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                        }
                        // Up is compared as the full key Cursor - Up. A bare Up entry, without the
                        // prefix, does not match.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Cursor - Up")
                        {
                            if(xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK") 
                            Remover_Panel_Appearance_MouseUp_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                        }
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Cursor - Working")
                        {
                            if(xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK") 
                            Remover_Panel_Appearance_MouseWorking_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                        }
                        // The file-replacer keys contain the .dll extension as part of their text.
                        // The value copied into the box is separate from that name and can be any
                        // text the file carries.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Imageres.dll")
                        {
                            if(xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK") 
                            Remover_Panel_Appearance_FileReplacer_Imageres_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                        }
                        // This second file-replacer entry is independent of the first. Either one
                        // can be loaded alone.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Shell32.dll")
                        {
                            if(xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK") 
                            Remover_Panel_Appearance_FileReplacer_Shell32_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                        }
                        // The Modern UI keys feed combo boxes, not text boxes. An empty value
                        // selects the first entry by index, and any other value is passed to the
                        // Text property instead of being turned into an index.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Modern UI Background")
                        {
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                            {
                                // Tracing two values: an empty value sets SelectedIndex to 0; a
                                // value of Dark goes to Text as Dark. SelectedIndex 0 needs the
                                // combo to hold at least one entry, or setting it throws
                                // ArgumentOutOfRangeException.
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "") Remover_Panel_Appearance_ModernUIBackground_Check.SelectedIndex = 0;
                                else Remover_Panel_Appearance_ModernUIBackground_Check.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                            }
                        }
                        // The accent key drives the combo named ModernUIColorHighlight. Only the
                        // key text is compared, so the control can be renamed without changing the
                        // file format, but changing the key string breaks older files.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Modern UI Color (Accent)")
                        {
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                            {
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "") Remover_Panel_Appearance_ModernUIColorHighlight_Check.SelectedIndex = 0;
                                else Remover_Panel_Appearance_ModernUIColorHighlight_Check.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                            }
                        }
                        // Background colour follows the same rule: empty picks the first entry,
                        // anything else goes to Text.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Modern UI Color (Background)")
                        {
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                            {
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "") Remover_Panel_Appearance_ModernUIColor_Check.SelectedIndex = 0;
                                else Remover_Panel_Appearance_ModernUIColor_Check.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                            }
                        }
                        // The login colour key is the last of four independent Modern UI combos.
                        // Loading one leaves the other three untouched.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Modern UI Color (Login)")
                        {
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                            {
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "") Remover_Panel_Appearance_ModernUIColorLogin_Check.SelectedIndex = 0;
                                else Remover_Panel_Appearance_ModernUIColorLogin_Check.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                            }
                        }
                        // Windows Theme is a plain text box, not a combo. So an empty enabled
                        // value blanks it instead of selecting a first entry.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Windows Theme")
                        {
                            if(xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK") 
                            Remover_Panel_Appearance_WindowsTheme_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                        }
                        // Tick-only, like the other Activate check boxes in this section. A preset
                        // file cannot switch this option off.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Activate Various Customizations")
                        {
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                            Remover_Panel_Appearance_ActivateVariousCustomizations_Check.Checked = true;
                        }
                        // Control Panel View turns fixed strings into indices. Empty or 0 gives
                        // index 0, and 1, 2 and 3 give the matching index. Any other value, such
                        // as 4 or a word, matches none of the four tests and leaves the current
                        // selection.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Control Panel View")
                        {
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                            {
                                // Empty and 0 are treated alike here. In the service combos
                                // further down, 0 has no test of its own.
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "" || xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "0")
                                    Remover_Panel_Appearance_ControlPanelView_Check.SelectedIndex = 0;
                                // The four tests are separate ifs, but each compares with a
                                // different literal, so at most one assignment runs. Tracing a
                                // value of 2: the first two tests fail, index 2 is set, and the
                                // last test fails. Index 3 needs at least four entries in the
                                // combo.
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                    Remover_Panel_Appearance_ControlPanelView_Check.SelectedIndex = 1;
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                    Remover_Panel_Appearance_ControlPanelView_Check.SelectedIndex = 2;
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                    Remover_Panel_Appearance_ControlPanelView_Check.SelectedIndex = 3;
                            }
                        }
                        // Mouse sensitivity is stored as free text, not an index. Empty picks the
                        // first entry, and a value such as 10 is assigned as text with no range
                        // check here.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Mouse - Sensitivity")
                        {
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                            {
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                    Remover_Panel_Appearance_MouseSensitivity_Check.SelectedIndex = 0;
                                else
                                    Remover_Panel_Appearance_MouseSensitivity_Check.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                            }
                        }
                        // Open Files Click uses the same 0 to 3 mapping as Control Panel View. A
                        // value of 3 selects the fourth entry, and 5 is ignored.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Open Files Click")
                        {
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                            {
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "" || xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "0")
                                    Remover_Panel_Appearance_OpenFilesClick_Check.SelectedIndex = 0;
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                    Remover_Panel_Appearance_OpenFilesClick_Check.SelectedIndex = 1;
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                    Remover_Panel_Appearance_OpenFilesClick_Check.SelectedIndex = 2;
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                    Remover_Panel_Appearance_OpenFilesClick_Check.SelectedIndex = 3;
                            }
                        }
                        // Taskbar Position takes one more value than the other indexed combos in
                        // this section: empty or 0 through 4, five selections in all. Tracing 4
                        // selects index 4, which needs at least five entries; 5 changes nothing.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Taskbar Position")
                        {
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                            {
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "" || xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "0")
                                    Remover_Panel_Appearance_TaskbarPosition_Check.SelectedIndex = 0;
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                    Remover_Panel_Appearance_TaskbarPosition_Check.SelectedIndex = 1;
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                    Remover_Panel_Appearance_TaskbarPosition_Check.SelectedIndex = 2;
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                    Remover_Panel_Appearance_TaskbarPosition_Check.SelectedIndex = 3;
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                    Remover_Panel_Appearance_TaskbarPosition_Check.SelectedIndex = 4;
                            }
                        }
                        // Taskbar Size is handled like Mouse Sensitivity: empty picks index 0, and
                        // any other value is assigned as text.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Taskbar Size")
                        {
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                            {
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                    Remover_Panel_Appearance_TaskbarSize_Check.SelectedIndex = 0;
                                else
                                    Remover_Panel_Appearance_TaskbarSize_Check.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                            }
                        }
                    }

                    // Features entries drive choice combos. Unlike Appearance, every branch here
                    // also requires the target combo to be enabled at load time, so a disabled
                    // combo keeps its selection whatever the file says.
                    if (xmlElementNameListLoad.Item(r).Attributes.Item(0).InnerText == "Features")
                    {
                        // Feature values are words: enable selects index 1, disable index 2,
                        // remove index 3. No value leads to index 0, so an empty or unrecognised
                        // word leaves the current selection. Each combo needs at least four
                        // entries for index 3.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Direct Play")
                        {
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                            {
                                // The Enabled test reads the control's current Enabled property.
                                // Whatever enables or disables these combos has to run before this
                                // load for the file's choice to apply.
                                if (Remover_Panel_Features_DirectPlay_Choices.Enabled == true)
                                {
                                    // Word comparisons are case-sensitive: Enable or REMOVE fail
                                    // all three tests. Tracing remove: the enable and disable
                                    // tests fail, and the third sets index 3.
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "enable")
                                        Remover_Panel_Features_DirectPlay_Choices.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "disable")
                                        Remover_Panel_Features_DirectPlay_Choices.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "remove")
                                        Remover_Panel_Features_DirectPlay_Choices.SelectedIndex = 3;
                                }
                            }
                        }
                        // Hyper-V entries follow the Direct Play pattern exactly; only the key and
                        // the target combo differ.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Hyper-V")
                        {
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                            {
                                if (Remover_Panel_Features_HyperV_Choices.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "enable")
                                        Remover_Panel_Features_HyperV_Choices.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "disable")
                                        Remover_Panel_Features_HyperV_Choices.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "remove")
                                        Remover_Panel_Features_HyperV_Choices.SelectedIndex = 3;
                                }
                            }
                        }
                        // This key includes a version number and is compared as a whole. A file
                        // carrying a different number never reaches this combo.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Internet Explorer 11")
                        {
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                            {
                                if (Remover_Panel_Features_InternetExplorer_Choices.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "enable")
                                        Remover_Panel_Features_InternetExplorer_Choices.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "disable")
                                        Remover_Panel_Features_InternetExplorer_Choices.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "remove")
                                        Remover_Panel_Features_InternetExplorer_Choices.SelectedIndex = 3;
                                }
                            }
                        }
                        // The 3.5 and 4.5 keys are separate strings. Although both begin with Net
                        // Framework, neither can set the other's combo.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Net Framework 3.5")
                        {
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                            {
                                if (Remover_Panel_Features_Framework35_Choices.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "enable")
                                        Remover_Panel_Features_Framework35_Choices.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "disable")
                                        Remover_Panel_Features_Framework35_Choices.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "remove")
                                        Remover_Panel_Features_Framework35_Choices.SelectedIndex = 3;
                                }
                            }
                        }
                        // Long keys are matched like short ones. A single trailing space saved
                        // after Services would make the entry miss.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Net Framework 4.5 Network Advanced Services")
                        {
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                            {
                                if (Remover_Panel_Features_Framework45AdvServices_Choices.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "enable")
                                        Remover_Panel_Features_Framework45AdvServices_Choices.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "disable")
                                        Remover_Panel_Features_Framework45AdvServices_Choices.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "remove")
                                        Remover_Panel_Features_Framework45AdvServices_Choices.SelectedIndex = 3;
                                }
                            }
                        }
                        // The four printing keys share the Printing - prefix, yet each goes to its
                        // own combo. LPR Port Monitor is the first of them.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Printing - LPR Port Monitor")
                        {
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                            {
                                if (Remover_Panel_Features_Printing_LPR_Choices.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "enable")
                                        Remover_Panel_Features_Printing_LPR_Choices.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "disable")
                                        Remover_Panel_Features_Printing_LPR_Choices.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "remove")
                                        Remover_Panel_Features_Printing_LPR_Choices.SelectedIndex = 3;
                                }
                            }
                        }
                        // This key differs from the one above by one letter, and that letter
                        // routes it to a different combo.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Printing - LPD Print Service")
                        {
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                            {
                                if (Remover_Panel_Features_Printing_LPD_Choices.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "enable")
                                        Remover_Panel_Features_Printing_LPD_Choices.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "disable")
                                        Remover_Panel_Features_Printing_LPD_Choices.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "remove")
                                        Remover_Panel_Features_Printing_LPD_Choices.SelectedIndex = 3;
                                }
                            }
                        }
                        // Internet Printing follows the same word mapping. With the combo
                        // disabled, even a valid word such as enable changes nothing.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Printing - Internet Printing")
                        {
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                            {
                                if (Remover_Panel_Features_PrintingInternet_Choices.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "enable")
                                        Remover_Panel_Features_PrintingInternet_Choices.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "disable")
                                        Remover_Panel_Features_PrintingInternet_Choices.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "remove")
                                        Remover_Panel_Features_PrintingInternet_Choices.SelectedIndex = 3;
                                }
                            }
                        }
                        // Fax and Scan Services is matched including the word and, written in
                        // full.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Printing - Fax and Scan Services")
                        {
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                            {
                                if (Remover_Panel_Features_PrintingFax_Choices.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "enable")
                                        Remover_Panel_Features_PrintingFax_Choices.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "disable")
                                        Remover_Panel_Features_PrintingFax_Choices.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "remove")
                                        Remover_Panel_Features_PrintingFax_Choices.SelectedIndex = 3;
                                }
                            }
                        }
                        // Tracing disable for Remote Access Connection: with the combo enabled,
                        // the enable test fails, index 2 is set, and the remove test fails. With
                        // the combo disabled, the whole inner block is skipped.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Remote Access Connection")
                        {
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                            {
                                if (Remover_Panel_Features_RemoteAccessConnection_Choices.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "enable")
                                        Remover_Panel_Features_RemoteAccessConnection_Choices.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "disable")
                                        Remover_Panel_Features_RemoteAccessConnection_Choices.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "remove")
                                        Remover_Panel_Features_RemoteAccessConnection_Choices.SelectedIndex = 3;
                                }
                            }
                        }
                        // The Remote Differential Compression API key routes to the
                        // RemoteDifferentialAPI combo. The words in between are part of the key,
                        // not of the control name.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Remote Differential Compression API")
                        {
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                            {
                                if (Remover_Panel_Features_RemoteDifferentialAPI_Choices.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "enable")
                                        Remover_Panel_Features_RemoteDifferentialAPI_Choices.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "disable")
                                        Remover_Panel_Features_RemoteDifferentialAPI_Choices.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "remove")
                                        Remover_Panel_Features_RemoteDifferentialAPI_Choices.SelectedIndex = 3;
                                }
                            }
                        }
                        // This SNMP feature key is separate from the SNMP Trap Service key in the
                        // Services section. The section attribute keeps the two apart, and they
                        // drive different controls.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Simple Network Management Protocol (SNMP)")
                        {
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                            {
                                if (Remover_Panel_Features_SNMP_Choices.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "enable")
                                        Remover_Panel_Features_SNMP_Choices.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "disable")
                                        Remover_Panel_Features_SNMP_Choices.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "remove")
                                        Remover_Panel_Features_SNMP_Choices.SelectedIndex = 3;
                                }
                            }
                        }
                        // Simple TCP is matched as those two words with one space.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Simple TCP")
                        {
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                            {
                                if (Remover_Panel_Features_SimpleTCP_Choices.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "enable")
                                        Remover_Panel_Features_SimpleTCP_Choices.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "disable")
                                        Remover_Panel_Features_SimpleTCP_Choices.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "remove")
                                        Remover_Panel_Features_SimpleTCP_Choices.SelectedIndex = 3;
                                }
                            }
                        }
                        // SMB1 follows the same mapping. An entry whose flag is off is ignored
                        // even when its value is a valid word such as remove.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "SMB1 Protocol")
                        {
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                            {
                                if (Remover_Panel_Features_SMB1_Choices.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "enable")
                                        Remover_Panel_Features_SMB1_Choices.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "disable")
                                        Remover_Panel_Features_SMB1_Choices.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "remove")
                                        Remover_Panel_Features_SMB1_Choices.SelectedIndex = 3;
                                }
                            }
                        }
                        // The whole descriptive text, including both sets of parentheses, is the
                        // key.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Tagged Image File Format IFilter (TIFF iFilter)")
                        {
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                            {
                                if (Remover_Panel_Features_TIFF_Choices.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "enable")
                                        Remover_Panel_Features_TIFF_Choices.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "disable")
                                        Remover_Panel_Features_TIFF_Choices.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "remove")
                                        Remover_Panel_Features_TIFF_Choices.SelectedIndex = 3;
                                }
                            }
                        }
                        // The Telnet feature entry. The related Telnet Service key sits under
                        // Services and is handled there, with its own numeric mapping.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Telnet Client and Server")
                        {
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                            {
                                if (Remover_Panel_Features_Telnet_Choices.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "enable")
                                        Remover_Panel_Features_Telnet_Choices.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "disable")
                                        Remover_Panel_Features_Telnet_Choices.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "remove")
                                        Remover_Panel_Features_Telnet_Choices.SelectedIndex = 3;
                                }
                            }
                        }
                        // The TFTP key carries its abbreviation in parentheses at the end, which
                        // has to match exactly.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Trivial File Transfer Protocol (TFTP)")
                        {
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                            {
                                if (Remover_Panel_Features_TFTP_Choices.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "enable")
                                        Remover_Panel_Features_TFTP_Choices.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "disable")
                                        Remover_Panel_Features_TFTP_Choices.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "remove")
                                        Remover_Panel_Features_TFTP_Choices.SelectedIndex = 3;
                                }
                            }
                        }
                        // This feature key and the Services key for the same component differ,
                        // since the latter ends in Service. Each reaches only its own combo.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Windows Defender")
                        {
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                            {
                                if (Remover_Panel_Features_WindowsDefender_Choices.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "enable")
                                        Remover_Panel_Features_WindowsDefender_Choices.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "disable")
                                        Remover_Panel_Features_WindowsDefender_Choices.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "remove")
                                        Remover_Panel_Features_WindowsDefender_Choices.SelectedIndex = 3;
                                }
                            }
                        }
                        // Media Player entries use the same three words. An unknown word leaves
                        // whatever the combo already showed.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Windows Media Player")
                        {
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                            {
                                if (Remover_Panel_Features_WindowsMediaPlayer_Choices.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "enable")
                                        Remover_Panel_Features_WindowsMediaPlayer_Choices.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "disable")
                                        Remover_Panel_Features_WindowsMediaPlayer_Choices.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "remove")
                                        Remover_Panel_Features_WindowsMediaPlayer_Choices.SelectedIndex = 3;
                                }
                            }
                        }
                        // Mobile PC entries follow the same pattern, and the Enabled gate applies
                        // as for every feature.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Windows Mobile PC")
                        {
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                            {
                                if (Remover_Panel_Features_WindowsMobilePC_Choices.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "enable")
                                        Remover_Panel_Features_WindowsMobilePC_Choices.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "disable")
                                        Remover_Panel_Features_WindowsMobilePC_Choices.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "remove")
                                        Remover_Panel_Features_WindowsMobilePC_Choices.SelectedIndex = 3;
                                }
                            }
                        }
                        // The capital S inside this key has to match, because the comparison is
                        // case-sensitive.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Windows PowerShell")
                        {
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                            {
                                if (Remover_Panel_Features_WindowsPowershell_Choices.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "enable")
                                        Remover_Panel_Features_WindowsPowershell_Choices.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "disable")
                                        Remover_Panel_Features_WindowsPowershell_Choices.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "remove")
                                        Remover_Panel_Features_WindowsPowershell_Choices.SelectedIndex = 3;
                                }
                            }
                        }
                        // Windows Search as a feature is separate from Windows Indexing Service
                        // under Services, which drives the WindowsSearchService combo.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Windows Search")
                        {
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                            {
                                if (Remover_Panel_Features_WindowsSearch_Choices.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "enable")
                                        Remover_Panel_Features_WindowsSearch_Choices.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "disable")
                                        Remover_Panel_Features_WindowsSearch_Choices.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "remove")
                                        Remover_Panel_Features_WindowsSearch_Choices.SelectedIndex = 3;
                                }
                            }
                        }
                        // Work Folders here and Work Folders Service under Services are separate
                        // keys aimed at separate combos.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Work Folders")
                        {
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                            {
                                if (Remover_Panel_Features_Workfolders_Choices.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "enable")
                                        Remover_Panel_Features_Workfolders_Choices.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "disable")
                                        Remover_Panel_Features_Workfolders_Choices.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "remove")
                                        Remover_Panel_Features_Workfolders_Choices.SelectedIndex = 3;
                                }
                            }
                        }
                        // The last feature key. A Features element matching none of these names
                        // passes through the section without effect.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "XPS Viewer and Printer")
                        {
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                            {
                                if (Remover_Panel_Features_XPS_Choices.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "enable")
                                        Remover_Panel_Features_XPS_Choices.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "disable")
                                        Remover_Panel_Features_XPS_Choices.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "remove")
                                        Remover_Panel_Features_XPS_Choices.SelectedIndex = 3;
                                }
                            }
                        }
                    }

                    // The Remove sections tick nodes in the Remover tree, each tied to a top-level
                    // node by position: Accessories 0, Control Panels 1, Drivers 2, Fonts 3,
                    // Keyboards 4, Languages 5, Modern UI Apps 6, Multimedia 7, Network 8, Themes
                    // 9, then Tweaks 10 and Optimizations 11.
                    if (xmlElementNameListLoad.Item(r).Attributes.Item(0).InnerText == "Remove - Accessories")
                    {
                        // Here the flag is tested before the name, and the name is not compared
                        // with fixed strings; it is looked up among the child nodes' texts.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                        {
                            // Nodes[0] depends on the tree's top-level order. Reordering or
                            // inserting top-level nodes changes which group each section ticks,
                            // and a tree with fewer top-level nodes makes the indexer throw
                            // ArgumentOutOfRangeException. Only direct children are scanned, not
                            // deeper descendants.
                            for (int i = 0; i < Remover.Nodes[0].Nodes.Count; ++i)
                            {
                                // Exact, case-sensitive match on the child's Text. The loop does
                                // not stop at the first hit, so two children with the same text
                                // are both ticked, and a name with no matching child is ignored.
                                if (Remover.Nodes[0].Nodes[i].Text == @"" + xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText + @"")
                                {
                                    // Setting TreeNode.Checked goes through the tree's BeforeCheck
                                    // and AfterCheck events, so their handlers run as nodes are
                                    // ticked here. A BeforeCheck handler that cancels keeps the
                                    // node unticked. Nodes are only ever ticked, never unticked.
                                    Remover.Nodes[0].Nodes[i].Checked = true;
                                }
                            }
                        }
                    }
                    // Control Panels entries are matched against the children of top-level node 1.
                    // Tracing a name equal to the third child's text ticks Nodes[1].Nodes[2].
                    if (xmlElementNameListLoad.Item(r).Attributes.Item(0).InnerText == "Remove - Control Panels")
                    {
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                        {
                            for (int i = 0; i < Remover.Nodes[1].Nodes.Count; ++i)
                            {
                                if (Remover.Nodes[1].Nodes[i].Text == @"" + xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText + @"")
                                {
                                    Remover.Nodes[1].Nodes[i].Checked = true;
                                }
                            }
                        }
                    }
                    // Drivers map to node 2. The loop bound comes from that node's own child
                    // count, so groups of different sizes are each scanned in full.
                    if (xmlElementNameListLoad.Item(r).Attributes.Item(0).InnerText == "Remove - Drivers")
                    {
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                        {
                            for (int i = 0; i < Remover.Nodes[2].Nodes.Count; ++i)
                            {
                                if (Remover.Nodes[2].Nodes[i].Text == @"" + xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText + @"")
                                {
                                    Remover.Nodes[2].Nodes[i].Checked = true;
                                }
                            }
                        }
                    }
                    // Fonts map to node 3. A font entry whose name is not among that node's
                    // children is skipped without any message.
                    if (xmlElementNameListLoad.Item(r).Attributes.Item(0).InnerText == "Remove - Fonts")
                    {
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                        {
                            for (int i = 0; i < Remover.Nodes[3].Nodes.Count; ++i)
                            {
                                if (Remover.Nodes[3].Nodes[i].Text == @"" + xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText + @"")
                                {
                                    Remover.Nodes[3].Nodes[i].Checked = true;
                                }
                            }
                        }
                    }
                    // Keyboards map to node 4. The same name could appear in two groups, but the
                    // section attribute decides which group is searched, so only that group's node
                    // is ticked.
                    if (xmlElementNameListLoad.Item(r).Attributes.Item(0).InnerText == "Remove - Keyboards")
                    {
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                        {
                            for (int i = 0; i < Remover.Nodes[4].Nodes.Count; ++i)
                            {
                                if (Remover.Nodes[4].Nodes[i].Text == @"" + xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText + @"")
                                {
                                    Remover.Nodes[4].Nodes[i].Checked = true;
                                }
                            }
                        }
                    }
                    // Languages map to node 5. The scan is linear, so the work grows with the
                    // number of children times the number of language entries in the file.
                    if (xmlElementNameListLoad.Item(r).Attributes.Item(0).InnerText == "Remove - Languages")
                    {
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                        {
                            for (int i = 0; i < Remover.Nodes[5].Nodes.Count; ++i)
                            {
                                if (Remover.Nodes[5].Nodes[i].Text == @"" + xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText + @"")
                                {
                                    Remover.Nodes[5].Nodes[i].Checked = true;
                                }
                            }
                        }
                    }
                    // Modern UI Apps map to node 6. An enabled entry can only add a tick to that
                    // group.
                    if (xmlElementNameListLoad.Item(r).Attributes.Item(0).InnerText == "Remove - Modern UI Apps")
                    {
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                        {
                            for (int i = 0; i < Remover.Nodes[6].Nodes.Count; ++i)
                            {
                                if (Remover.Nodes[6].Nodes[i].Text == @"" + xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText + @"")
                                {
                                    Remover.Nodes[6].Nodes[i].Checked = true;
                                }
                            }
                        }
                    }
                    // Multimedia maps to node 7, following the same ordinal pairing of section and
                    // top-level node.
                    if (xmlElementNameListLoad.Item(r).Attributes.Item(0).InnerText == "Remove - Multimedia")
                    {
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                        {
                            for (int i = 0; i < Remover.Nodes[7].Nodes.Count; ++i)
                            {
                                if (Remover.Nodes[7].Nodes[i].Text == @"" + xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText + @"")
                                {
                                    Remover.Nodes[7].Nodes[i].Checked = true;
                                }
                            }
                        }
                    }
                    // Network maps to node 8.
                    if (xmlElementNameListLoad.Item(r).Attributes.Item(0).InnerText == "Remove - Network")
                    {
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                        {
                            for (int i = 0; i < Remover.Nodes[8].Nodes.Count; ++i)
                            {
                                if (Remover.Nodes[8].Nodes[i].Text == @"" + xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText + @"")
                                {
                                    Remover.Nodes[8].Nodes[i].Checked = true;
                                }
                            }
                        }
                    }
                    // Themes map to node 9, the last of the Remove - sections.
                    if (xmlElementNameListLoad.Item(r).Attributes.Item(0).InnerText == "Remove - Themes")
                    {
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                        {
                            for (int i = 0; i < Remover.Nodes[9].Nodes.Count; ++i)
                            {
                                if (Remover.Nodes[9].Nodes[i].Text == @"" + xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText + @"")
                                {
                                    Remover.Nodes[9].Nodes[i].Checked = true;
                                }
                            }
                        }
                    }
                    // Tweaks map to node 10. This section also carries one special entry that
                    // fills a text box as well as ticking a node.
                    if (xmlElementNameListLoad.Item(r).Attributes.Item(0).InnerText == "Tweaks")
                    {
                        // The flag is checked once, before the special case and the node scan, so
                        // a disabled take-ownership entry neither fills the box nor ticks a node.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                        {
                            // The loop runs over the children of node 10, and the special-case
                            // test sits inside it.
                            for (int i = 0; i < Remover.Nodes[10].Nodes.Count; ++i)
                            {
                                #region "Tweaks - Take Ownership"
                                // This test depends only on the element, not on child i. It
                                // therefore runs once for every child of node 10, repeating the
                                // same two assignments, and it never runs when node 10 has no
                                // children.
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Context Menu - Add Take Ownership (with Pause)")
                                {
                                    // Copies the element's value into the take-ownership text box.
                                    // The same entry then goes on to tick a tree node below if a
                                    // child has the same text.
                                    Remover_Panel_Remover_TakeOwner_Panel_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                                    // Hides the take-ownership panel once a value has been loaded
                                    // into its box.
                                    Remover_Panel_Remover_TakeOwner_Panel.Visible = false;
                                }
                                #endregion
                                // The usual name lookup for Tweaks. A tweak name matching a
                                // child's text ticks it, exactly as in the Remove sections.
                                if (Remover.Nodes[10].Nodes[i].Text == @"" + xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText + @"")
                                {
                                    Remover.Nodes[10].Nodes[i].Checked = true;
                                }
                            }
                        }
                    }
                    // Optimizations map to node 11, the highest top-level index this method uses,
                    // so the tree needs at least twelve top-level nodes before this line runs.
                    if (xmlElementNameListLoad.Item(r).Attributes.Item(0).InnerText == "Optimizations")
                    {
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                        {
                            for (int i = 0; i < Remover.Nodes[11].Nodes.Count; ++i)
                            {
                                // Same exact-text lookup; every child whose text equals the stored
                                // name is ticked.
                                if (Remover.Nodes[11].Nodes[i].Text == @"" + xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText + @"")
                                {
                                    Remover.Nodes[11].Nodes[i].Checked = true;
                                }
                            }
                        }
                    }
                    // Services entries drive combos through numeric values, each gated on its
                    // combo being enabled.
                    if (xmlElementNameListLoad.Item(r).Attributes.Item(0).InnerText == "Services")
                    {
                        // Services check the flag once for the whole section, before any name
                        // test, so a disabled entry skips them all at once.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                        {
                            // The first of a long run of service keys. Each has its own block with
                            // the same six-way mapping.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "ActiveX Service")
                            {
                                // The Enabled gate is tested before the value, so a disabled combo
                                // is left alone whatever the value says.
                                if (Remover_Panel_Services_ActiveX_Check.Enabled == true)
                                {
                                    // Empty selects index 0, and the digits 1 to 5 select the same
                                    // index. There is no test for 0, so a saved 0 leaves the
                                    // selection unchanged, as do 6 and any word.
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_ActiveX_Check.SelectedIndex = 0;
                                    // Tracing a value of 4: the empty and 1 to 3 tests fail, index
                                    // 4 is set, and the 5 test fails. Index 5 needs at least six
                                    // entries, or assigning it throws ArgumentOutOfRangeException.
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_ActiveX_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_ActiveX_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_ActiveX_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_ActiveX_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_ActiveX_Check.SelectedIndex = 5;
                                }
                            }
                            // The key App Readiness Service drives the AppReadiness combo. The
                            // words differ from the control name, and only the key matters.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "App Readiness Service")
                            {
                                if (Remover_Panel_Services_AppReadiness_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_AppReadiness_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_AppReadiness_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_AppReadiness_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_AppReadiness_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_AppReadiness_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_AppReadiness_Check.SelectedIndex = 5;
                                }
                            }
                            // The six-way mapping is repeated in full for every service. Adding a
                            // seventh choice to one combo needs a matching test in its block here.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Application Experience Service")
                            {
                                if (Remover_Panel_Services_ApplicationExperience_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_ApplicationExperience_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_ApplicationExperience_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_ApplicationExperience_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_ApplicationExperience_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_ApplicationExperience_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_ApplicationExperience_Check.SelectedIndex = 5;
                                }
                            }
                            // Tracing a value of 5 through this block selects index 5, the highest
                            // index the file can reach for any service.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Background Intelligent Transfer Service")
                            {
                                if (Remover_Panel_Services_BackgroundIntelligentTransferService_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_BackgroundIntelligentTransferService_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_BackgroundIntelligentTransferService_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_BackgroundIntelligentTransferService_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_BackgroundIntelligentTransferService_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_BackgroundIntelligentTransferService_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_BackgroundIntelligentTransferService_Check.SelectedIndex = 5;
                                }
                            }
                            // Values are compared as strings, not parsed, so 03, +3 or 3.0 do not
                            // select index 3.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Beep Service")
                            {
                                if (Remover_Panel_Services_Beep_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_Beep_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_Beep_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_Beep_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_Beep_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_Beep_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_Beep_Check.SelectedIndex = 5;
                                }
                            }
                            // If two enabled entries for this service appear, the second one's
                            // selection replaces the first.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "BitLocker Drive Encryption Service")
                            {
                                if (Remover_Panel_Services_BitLockerDriveEncryptionService_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_BitLockerDriveEncryptionService_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_BitLockerDriveEncryptionService_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_BitLockerDriveEncryptionService_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_BitLockerDriveEncryptionService_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_BitLockerDriveEncryptionService_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_BitLockerDriveEncryptionService_Check.SelectedIndex = 5;
                                }
                            }
                            // A value of 0 has no test here, so the combo keeps the selection it
                            // had before the load.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Block Level Backup Engine Service")
                            {
                                if (Remover_Panel_Services_BlockLevelBackupEngineService_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_BlockLevelBackupEngineService_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_BlockLevelBackupEngineService_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_BlockLevelBackupEngineService_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_BlockLevelBackupEngineService_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_BlockLevelBackupEngineService_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_BlockLevelBackupEngineService_Check.SelectedIndex = 5;
                                }
                            }
                            // An empty value is the only way for the file to pick the first entry
                            // of a service combo.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Bluetooth Support Service")
                            {
                                if (Remover_Panel_Services_BluetoothSupportService_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_BluetoothSupportService_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_BluetoothSupportService_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_BluetoothSupportService_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_BluetoothSupportService_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_BluetoothSupportService_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_BluetoothSupportService_Check.SelectedIndex = 5;
                                }
                            }
                            // BranchCache is written as one word inside this key; a file spelling
                            // it with a space does not match.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "BranchCache Service")
                            {
                                if (Remover_Panel_Services_BranchCache_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_BranchCache_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_BranchCache_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_BranchCache_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_BranchCache_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_BranchCache_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_BranchCache_Check.SelectedIndex = 5;
                                }
                            }
                            // The plus sign is literal in both COM+ keys, and each of those keys
                            // drives its own combo.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "COM+ Event System Service")
                            {
                                if (Remover_Panel_Services_ComEventSystemService_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_ComEventSystemService_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_ComEventSystemService_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_ComEventSystemService_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_ComEventSystemService_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_ComEventSystemService_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_ComEventSystemService_Check.SelectedIndex = 5;
                                }
                            }
                            // The second COM+ key, targeting the ComSystemApplication combo.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "COM+ System Application Service")
                            {
                                if (Remover_Panel_Services_ComSystemApplication_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_ComSystemApplication_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_ComSystemApplication_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_ComSystemApplication_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_ComSystemApplication_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_ComSystemApplication_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_ComSystemApplication_Check.SelectedIndex = 5;
                                }
                            }
                            // This key is plural. A singular form in the file would not match.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Diagnostic Policy Services")
                            {
                                if (Remover_Panel_Services_DiagnosticPolicyServices_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_DiagnosticPolicyServices_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_DiagnosticPolicyServices_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_DiagnosticPolicyServices_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_DiagnosticPolicyServices_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_DiagnosticPolicyServices_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_DiagnosticPolicyServices_Check.SelectedIndex = 5;
                                }
                            }
                            // Family Safety follows the same mapping. Selecting an index raises
                            // SelectedIndexChanged when the index actually changes, so attached
                            // handlers run during the load.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Family Safety Service")
                            {
                                if (Remover_Panel_Services_FamilySafety_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_FamilySafety_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_FamilySafety_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_FamilySafety_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_FamilySafety_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_FamilySafety_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_FamilySafety_Check.SelectedIndex = 5;
                                }
                            }
                            // Fax Service has a separate Services key; the printing fax feature
                            // combo is driven only from the Features section.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Fax Service")
                            {
                                if (Remover_Panel_Services_FaxService_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_FaxService_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_FaxService_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_FaxService_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_FaxService_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_FaxService_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_FaxService_Check.SelectedIndex = 5;
                                }
                            }
                            // File History entries use the same gate and mapping as every other
                            // service.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "File History Service")
                            {
                                if (Remover_Panel_Services_FileHistoryService_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_FileHistoryService_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_FileHistoryService_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_FileHistoryService_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_FileHistoryService_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_FileHistoryService_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_FileHistoryService_Check.SelectedIndex = 5;
                                }
                            }
                            // This key includes Listener and Provider. The combo's name leaves out
                            // Services, which has no bearing on matching.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "HomeGroup Listener and Provider Services")
                            {
                                if (Remover_Panel_Services_HomeGroupListenerandProvider_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_HomeGroupListenerandProvider_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_HomeGroupListenerandProvider_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_HomeGroupListenerandProvider_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_HomeGroupListenerandProvider_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_HomeGroupListenerandProvider_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_HomeGroupListenerandProvider_Check.SelectedIndex = 5;
                                }
                            }
                            // This key is written HyperV without a hyphen, while the Features key
                            // is Hyper-V. Each section's entries have to use that section's
                            // spelling.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "HyperV Services")
                            {
                                if (Remover_Panel_Services_HyperVServices_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_HyperVServices_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_HyperVServices_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_HyperVServices_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_HyperVServices_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_HyperVServices_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_HyperVServices_Check.SelectedIndex = 5;
                                }
                            }
                            // The parentheses around ICS are part of the key.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Internet Connection Sharing (ICS) Service")
                            {
                                if (Remover_Panel_Services_InternetConnectionSharing_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_InternetConnectionSharing_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_InternetConnectionSharing_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_InternetConnectionSharing_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_InternetConnectionSharing_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_InternetConnectionSharing_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_InternetConnectionSharing_Check.SelectedIndex = 5;
                                }
                            }
                            // The lowercase i in iSCSI has to match as written.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Microsoft iSCSI Initiator Service")
                            {
                                if (Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.SelectedIndex = 5;
                                }
                            }
                            // The hyphen in Auto-Setup is part of the key.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Network Connected Devices Auto-Setup Service")
                            {
                                if (Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.SelectedIndex = 5;
                                }
                            }
                            // Offline Files entries follow the same mapping; a leading space in
                            // the value, as in " 2", matches no test.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Offline Files Service")
                            {
                                if (Remover_Panel_Services_OfflineFiles_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_OfflineFiles_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_OfflineFiles_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_OfflineFiles_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_OfflineFiles_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_OfflineFiles_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_OfflineFiles_Check.SelectedIndex = 5;
                                }
                            }
                            // Optimize Drives has its own block and combo.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Optimize Drives Service")
                            {
                                if (Remover_Panel_Services_OptimizeDrives_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_OptimizeDrives_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_OptimizeDrives_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_OptimizeDrives_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_OptimizeDrives_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_OptimizeDrives_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_OptimizeDrives_Check.SelectedIndex = 5;
                                }
                            }
                            // The key Peer Name Resolution Protocol Services drives the
                            // PNRPService combo.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Peer Name Resolution Protocol Services")
                            {
                                if (Remover_Panel_Services_PNRPService_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_PNRPService_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_PNRPService_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_PNRPService_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_PNRPService_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_PNRPService_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_PNRPService_Check.SelectedIndex = 5;
                                }
                            }
                            // Printer Support Services is a plural key that targets a single
                            // combo.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Printer Support Services")
                            {
                                if (Remover_Panel_Services_PrinterSupportServices_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_PrinterSupportServices_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_PrinterSupportServices_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_PrinterSupportServices_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_PrinterSupportServices_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_PrinterSupportServices_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_PrinterSupportServices_Check.SelectedIndex = 5;
                                }
                            }
                            // The key Problem Reports and Solutions Service drives the combo whose
                            // name ends in ControlPanelSupport. Only the key is compared, so the
                            // naming difference has no effect.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Problem Reports and Solutions Service")
                            {
                                if (Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.SelectedIndex = 5;
                                }
                            }
                            // Program Compatibility Assistant follows the standard mapping.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Program Compatibility Assistant Service")
                            {
                                if (Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.SelectedIndex = 5;
                                }
                            }
                            // The long Quality Windows Audio Video Experience key is compared
                            // whole.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Quality Windows Audio Video Experience Service")
                            {
                                if (Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.SelectedIndex = 5;
                                }
                            }
                            // Remote Access Manager Services is a services key, separate from
                            // Remote Access Connection in Features.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Remote Access Manager Services")
                            {
                                if (Remover_Panel_Services_RemoteAccessManagerServices_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_RemoteAccessManagerServices_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_RemoteAccessManagerServices_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_RemoteAccessManagerServices_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_RemoteAccessManagerServices_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_RemoteAccessManagerServices_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_RemoteAccessManagerServices_Check.SelectedIndex = 5;
                                }
                            }
                            // Remote Desktop Services entries drive their own combo.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Remote Desktop Services")
                            {
                                if (Remover_Panel_Services_RemoteDesktopServices_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_RemoteDesktopServices_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_RemoteDesktopServices_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_RemoteDesktopServices_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_RemoteDesktopServices_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_RemoteDesktopServices_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_RemoteDesktopServices_Check.SelectedIndex = 5;
                                }
                            }
                            // Remote Registry follows the standard gate and mapping.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Remote Registry Service")
                            {
                                if (Remover_Panel_Services_RemoteRegistry_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_RemoteRegistry_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_RemoteRegistry_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_RemoteRegistry_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_RemoteRegistry_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_RemoteRegistry_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_RemoteRegistry_Check.SelectedIndex = 5;
                                }
                            }
                            // Secondary Logon follows the same rules.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Secondary Logon Service")
                            {
                                if (Remover_Panel_Services_SecondaryLogon_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_SecondaryLogon_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_SecondaryLogon_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_SecondaryLogon_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_SecondaryLogon_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_SecondaryLogon_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_SecondaryLogon_Check.SelectedIndex = 5;
                                }
                            }
                            // Security Center has the same six-way mapping.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Security Center Service")
                            {
                                if (Remover_Panel_Services_SecurityCenter_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_SecurityCenter_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_SecurityCenter_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_SecurityCenter_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_SecurityCenter_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_SecurityCenter_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_SecurityCenter_Check.SelectedIndex = 5;
                                }
                            }
                            // Sensor Monitoring has the same six-way mapping.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Sensor Monitoring Service")
                            {
                                if (Remover_Panel_Services_SensorMonitoringService_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_SensorMonitoringService_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_SensorMonitoringService_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_SensorMonitoringService_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_SensorMonitoringService_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_SensorMonitoringService_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_SensorMonitoringService_Check.SelectedIndex = 5;
                                }
                            }
                            // Smart Card Services has its own block and combo.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Smart Card Services")
                            {
                                if (Remover_Panel_Services_SmartCardServices_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_SmartCardServices_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_SmartCardServices_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_SmartCardServices_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_SmartCardServices_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_SmartCardServices_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_SmartCardServices_Check.SelectedIndex = 5;
                                }
                            }
                            // The key SNMP Trap Service drives the combo named SNMPServices.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "SNMP Trap Service")
                            {
                                if (Remover_Panel_Services_SNMPServices_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_SNMPServices_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_SNMPServices_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_SNMPServices_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_SNMPServices_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_SNMPServices_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_SNMPServices_Check.SelectedIndex = 5;
                                }
                            }
                            // The SSDP Discovery key is matched with its abbreviation in capitals.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "SSDP Discovery Service")
                            {
                                if (Remover_Panel_Services_SSDPDiscovery_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_SSDPDiscovery_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_SSDPDiscovery_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_SSDPDiscovery_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_SSDPDiscovery_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_SSDPDiscovery_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_SSDPDiscovery_Check.SelectedIndex = 5;
                                }
                            }
                            // The key Secure Socket Tunneling Protocol Service drives the
                            // SSTPService combo.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Secure Socket Tunneling Protocol Service")
                            {
                                if (Remover_Panel_Services_SSTPService_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_SSTPService_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_SSTPService_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_SSTPService_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_SSTPService_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_SSTPService_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_SSTPService_Check.SelectedIndex = 5;
                                }
                            }
                            // Superfetch Service follows the standard mapping.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Superfetch Service")
                            {
                                if (Remover_Panel_Services_Superfetch_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_Superfetch_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_Superfetch_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_Superfetch_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_Superfetch_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_Superfetch_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_Superfetch_Check.SelectedIndex = 5;
                                }
                            }
                            // System Event Notification follows the standard mapping.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "System Event Notification Service")
                            {
                                if (Remover_Panel_Services_SystemEventNotificationService_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_SystemEventNotificationService_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_SystemEventNotificationService_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_SystemEventNotificationService_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_SystemEventNotificationService_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_SystemEventNotificationService_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_SystemEventNotificationService_Check.SelectedIndex = 5;
                                }
                            }
                            // Telephony follows the standard mapping.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Telephony Service")
                            {
                                if (Remover_Panel_Services_TelephonyService_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_TelephonyService_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_TelephonyService_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_TelephonyService_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_TelephonyService_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_TelephonyService_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_TelephonyService_Check.SelectedIndex = 5;
                                }
                            }
                            // The Telnet Service key here uses numeric values, while the Telnet
                            // feature key in Features uses words; the two never reach each other's
                            // combo.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Telnet Service")
                            {
                                if (Remover_Panel_Services_TelnetService_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_TelnetService_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_TelnetService_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_TelnetService_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_TelnetService_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_TelnetService_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_TelnetService_Check.SelectedIndex = 5;
                                }
                            }
                            // Touch Keyboard and Handwriting Panel is compared including the word
                            // and.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Touch Keyboard and Handwriting Panel Service")
                            {
                                if (Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.SelectedIndex = 5;
                                }
                            }
                            // UPnP has to keep its mixed capitalisation.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "UPnP Device Host Service")
                            {
                                if (Remover_Panel_Services_UPnPDeviceHost_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_UPnPDeviceHost_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_UPnPDeviceHost_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_UPnPDeviceHost_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_UPnPDeviceHost_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_UPnPDeviceHost_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_UPnPDeviceHost_Check.SelectedIndex = 5;
                                }
                            }
                            // Volume Shadow Copy follows the standard mapping.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Volume Shadow Copy Service")
                            {
                                if (Remover_Panel_Services_VolumeShadowCopy_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_VolumeShadowCopy_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_VolumeShadowCopy_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_VolumeShadowCopy_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_VolumeShadowCopy_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_VolumeShadowCopy_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_VolumeShadowCopy_Check.SelectedIndex = 5;
                                }
                            }
                            // Windows Connect Now follows the standard mapping.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Windows Connect Now Service")
                            {
                                if (Remover_Panel_Services_WindowsConnectNow_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_WindowsConnectNow_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_WindowsConnectNow_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_WindowsConnectNow_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_WindowsConnectNow_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_WindowsConnectNow_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_WindowsConnectNow_Check.SelectedIndex = 5;
                                }
                            }
                            // Windows Biometric follows the standard mapping.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Windows Biometric Service")
                            {
                                if (Remover_Panel_Services_WindowsBiometricService_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_WindowsBiometricService_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_WindowsBiometricService_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_WindowsBiometricService_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_WindowsBiometricService_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_WindowsBiometricService_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_WindowsBiometricService_Check.SelectedIndex = 5;
                                }
                            }
                            // This services key for the component differs from its Features key by
                            // the trailing word Service.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Windows Defender Service")
                            {
                                if (Remover_Panel_Services_WindowsDefenderService_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_WindowsDefenderService_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_WindowsDefenderService_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_WindowsDefenderService_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_WindowsDefenderService_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_WindowsDefenderService_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_WindowsDefenderService_Check.SelectedIndex = 5;
                                }
                            }
                            // Windows Error Reporting follows the standard mapping.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Windows Error Reporting Service")
                            {
                                if (Remover_Panel_Services_WindowsErrorReportingService_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_WindowsErrorReportingService_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_WindowsErrorReportingService_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_WindowsErrorReportingService_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_WindowsErrorReportingService_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_WindowsErrorReportingService_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_WindowsErrorReportingService_Check.SelectedIndex = 5;
                                }
                            }
                            // Windows Firewall follows the standard mapping.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Windows Firewall Service")
                            {
                                if (Remover_Panel_Services_WindowsFirewall_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_WindowsFirewall_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_WindowsFirewall_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_WindowsFirewall_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_WindowsFirewall_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_WindowsFirewall_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_WindowsFirewall_Check.SelectedIndex = 5;
                                }
                            }
                            // The key Windows Indexing Service drives the combo named
                            // WindowsSearchService.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Windows Indexing Service")
                            {
                                if (Remover_Panel_Services_WindowsSearchService_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_WindowsSearchService_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_WindowsSearchService_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_WindowsSearchService_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_WindowsSearchService_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_WindowsSearchService_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_WindowsSearchService_Check.SelectedIndex = 5;
                                }
                            }
                            // Windows Store Service follows the standard mapping.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Windows Store Service")
                            {
                                if (Remover_Panel_Services_WindowsStoreService_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_WindowsStoreService_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_WindowsStoreService_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_WindowsStoreService_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_WindowsStoreService_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_WindowsStoreService_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_WindowsStoreService_Check.SelectedIndex = 5;
                                }
                            }
                            // Windows Time follows the standard mapping.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Windows Time Service")
                            {
                                if (Remover_Panel_Services_WindowsTime_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_WindowsTime_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_WindowsTime_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_WindowsTime_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_WindowsTime_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_WindowsTime_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_WindowsTime_Check.SelectedIndex = 5;
                                }
                            }
                            // Windows Update follows the standard mapping.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Windows Update Service")
                            {
                                if (Remover_Panel_Services_WindowsUpdate_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_WindowsUpdate_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_WindowsUpdate_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_WindowsUpdate_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_WindowsUpdate_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_WindowsUpdate_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_WindowsUpdate_Check.SelectedIndex = 5;
                                }
                            }
                            // WLAN AutoConfig follows the standard mapping, with AutoConfig
                            // written as one word.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "WLAN AutoConfig Service")
                            {
                                if (Remover_Panel_Services_WLANAutoConfig_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_WLANAutoConfig_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_WLANAutoConfig_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_WLANAutoConfig_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_WLANAutoConfig_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_WLANAutoConfig_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_WLANAutoConfig_Check.SelectedIndex = 5;
                                }
                            }
                            // Work Folders Service is separate from the Work Folders feature key.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Work Folders Service")
                            {
                                if (Remover_Panel_Services_WorkFoldersService_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_WorkFoldersService_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_WorkFoldersService_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_WorkFoldersService_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_WorkFoldersService_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_WorkFoldersService_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_WorkFoldersService_Check.SelectedIndex = 5;
                                }
                            }
                            // The last service key. A Services element with an unrecognised name
                            // passes through every test with no effect.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "WWAN AutoConfig Service")
                            {
                                if (Remover_Panel_Services_WWANAutoConfig_Check.Enabled == true)
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Services_WWANAutoConfig_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Services_WWANAutoConfig_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Services_WWANAutoConfig_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Services_WWANAutoConfig_Check.SelectedIndex = 3;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "4")
                                        Remover_Panel_Services_WWANAutoConfig_Check.SelectedIndex = 4;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "5")
                                        Remover_Panel_Services_WWANAutoConfig_Check.SelectedIndex = 5;
                                }
                            }
                        }
                    }
                    // System entries fill text boxes with folder and file values. Three of them
                    // also touch the file system: the OEM folder, the OOBE configuration and the
                    // registry integrator.
                    if (xmlElementNameListLoad.Item(r).Attributes.Item(0).InnerText == "System")
                    {
                        // A single flag gate covers the whole section.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                        {
                            // The drivers value is copied as text; this method does not check that
                            // it names a real location.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Integrate - Drivers")
                            {
                                Remover_Panel_System_Drivers_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                            }
                            // The file has to carry this key exactly as Integrate - Net Framwork
                            // 3.5, character for character, for the box to be filled.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Integrate - Net Framwork 3.5")
                            {
                                Remover_Panel_System_NetFramework35_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                            }
                            // The updates value is stored as given and is not checked against the
                            // disk.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Integrate - Updates")
                            {
                                Remover_Panel_System_Updates_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                            }
                            // The user-folder keys all start with Folders - and each copies its
                            // value into its own box without checking that the path exists.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Folders - Contacts")
                            {
                                Remover_Panel_System_Tab_UserFolders_Contacts_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                            }
                            // The Desktop folder value goes into its own box, independent of the
                            // other folder keys.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Folders - Desktop")
                            {
                                Remover_Panel_System_Tab_UserFolders_Desktop_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                            }
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Folders - Documents")
                            {
                                Remover_Panel_System_Tab_UserFolders_Documents_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                            }
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Folders - Downloads")
                            {
                                Remover_Panel_System_Tab_UserFolders_Downloads_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                            }
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Folders - Favorites")
                            {
                                Remover_Panel_System_Tab_UserFolders_Favorites_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                            }
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Folders - Links")
                            {
                                Remover_Panel_System_Tab_UserFolders_Links_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                            }
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Folders - Music")
                            {
                                Remover_Panel_System_Tab_UserFolders_Music_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                            }
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Folders - Pictures")
                            {
                                Remover_Panel_System_Tab_UserFolders_Pictures_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                            }
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Folders - Videos")
                            {
                                Remover_Panel_System_Tab_UserFolders_Videos_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                            }
                            // Saved Games is a two-word key with one space, matched exactly.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Folders - Saved Games")
                            {
                                Remover_Panel_System_Tab_UserFolders_SavedGames_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                            }
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Folders - Searches")
                            {
                                Remover_Panel_System_Tab_UserFolders_Searches_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                            }
                            // The three temporary-folder keys all end in Temporary Folder and
                            // differ only in their first words.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Internet Explorer Temporary Folder")
                            {
                                Remover_Panel_System_Tab_SystemFolders_IETemp_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                            }
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Local Temporary Folder")
                            {
                                Remover_Panel_System_Tab_SystemFolders_LocalTemp_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                            }
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Windows Temporary Folder")
                            {
                                Remover_Panel_System_Tab_SystemFolders_WindowsTemp_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                            }
                            // The OEM folder is the only folder entry here that is checked on disk
                            // before being accepted.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "OEM Prepared Folder")
                            {
                                // Directory.Exists returns false rather than throwing for empty,
                                // malformed or inaccessible paths, so such values leave the OEM
                                // box as it was. A relative path is resolved against the process's
                                // current directory.
                                if (Directory.Exists(@"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @""))
                                    Remover_Panel_System_Tab_WPI_Methods_OEMFolder_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                            }
                            // OOBE configuration ticks its activate box and, when the named file
                            // exists, loads that file's whole content.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "OOBE Configuration")
                            {
                                // The box is ticked before the file test, so it ends up ticked
                                // even when the named file does not exist.
                                Remover_Panel_System_Tab_WPI_Methods_OOBE_Activate.Checked = true;
                                // File.Exists returns false for empty or inaccessible paths as
                                // well as absent ones; in each case the file list box keeps its
                                // old text.
                                if (File.Exists(@"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @""))
                                {
                                    StreamReader streamReader;
                                    // StreamReader on a path reads as UTF-8 and switches encoding
                                    // if the file starts with a byte order mark.
                                    streamReader = new StreamReader(@"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"");
                                    // ReadToEnd pulls the whole file into the box, line breaks
                                    // included, replacing its previous text.
                                    Remover_Panel_System_Tab_WPI_Methods_OOBE_FileList.Text = @"" + streamReader.ReadToEnd() + @"";
                                    // Closing releases the file handle straight after the read;
                                    // the box keeps a copy of the text, not a link to the file.
                                    streamReader.Close();
                                }
                            }
                            // The registry integrator entry loads a file's content in the same
                            // way, but ticks its box under a different rule.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "WinReducer Registry Integrator")
                            {
                                // Unlike OOBE, the activate box here is ticked only when the file
                                // exists, so an absent file leaves both the box and the text
                                // untouched.
                                if (File.Exists(@"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @""))
                                {
                                    StreamReader streamReader;
                                    // The box is ticked before the read, so if the read throws,
                                    // the box stays ticked while the text keeps its old content.
                                    Remover_Panel_System_Tab_RegistryIntegrator_Activate.Checked = true;
                                    streamReader = new StreamReader(@"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"");
                                    // The whole file content replaces the integrator text box's
                                    // content.
                                    Remover_Panel_System_Tab_RegistryIntegrator_Text.Text = @"" + streamReader.ReadToEnd() + @"";
                                    streamReader.Close();
                                }
                            }
                        }
                    }
                    // Unattended entries fill the answer-setup controls. Most are gated on the
                    // activation check box as it stands when each element is reached.
                    if (xmlElementNameListLoad.Item(r).Attributes.Item(0).InnerText == "Unattended")
                    {
                        // The section flag is checked first, so even the Activate entry needs
                        // "true" or "OK".
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                        {
                            #region "Unattended"
                            // The Activate entry ticks the activation box, which unlocks the
                            // entries handled after it.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Activate")
                            {
                                // Ticking the box raises CheckedChanged when its state changes, so
                                // any handler attached to it runs before the next element is read.
                                Remover_Panel_Unattended_Activated_Check.Checked = true;
                            }
                            // The box is read anew for each element, so file order matters. If
                            // Computer Name comes before Activate and the box starts unticked, the
                            // computer name is skipped and Activate then ticks the box too late
                            // for it. If the box was already ticked before the load, every entry
                            // applies.
                            if (Remover_Panel_Unattended_Activated_Check.Checked == true)
                            {
                                // Accept EULA is tick-only and ignores the value attribute.
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Accept EULA")
                                {
                                    Remover_Panel_Unattended_AcceptEULA_Check.Checked = true;
                                }
                                // The computer name is copied verbatim, with no check on its
                                // length or characters.
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Computer Name")
                                {
                                    Remover_Panel_Unattended_ComputerName_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                                }
                                // The hide check boxes that follow are tick-only, so loading a
                                // preset cannot untick any of them.
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Hide Boot Image Selection")
                                {
                                    Remover_Panel_Unattended_HideBootImageSelection_Check.Checked = true;
                                }
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Hide Local Account")
                                {
                                    Remover_Panel_Unattended_HideLocalAccount_Check.Checked = true;
                                }
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Hide Online Account")
                                {
                                    Remover_Panel_Unattended_HideOnlineAccount_Check.Checked = true;
                                }
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Hide Wireless Setup")
                                {
                                    Remover_Panel_Unattended_HideWirelessSetup_Check.Checked = true;
                                }
                                // Network Location maps empty to index 0 and 1 to 3 to the same
                                // index. A 0 or any other value leaves the selection unchanged.
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Network Location")
                                {
                                    // Tracing a value of 3 sets index 3, which needs at least four
                                    // entries in the combo.
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Unattended_HideNetworkLocation_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Unattended_HideNetworkLocation_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Unattended_HideNetworkLocation_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Unattended_HideNetworkLocation_Check.SelectedIndex = 3;
                                }
                                // Power Schemes uses the same empty-plus-1-to-3 mapping as Network
                                // Location.
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Power Schemes")
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Unattended_PowerScheme_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Unattended_PowerScheme_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Unattended_PowerScheme_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Unattended_PowerScheme_Check.SelectedIndex = 3;
                                }
                                // Protect your PC uses the same mapping; the key's lowercase your
                                // has to match.
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Protect your PC")
                                {
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "")
                                        Remover_Panel_Unattended_ProtectyourPC_Check.SelectedIndex = 0;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "1")
                                        Remover_Panel_Unattended_ProtectyourPC_Check.SelectedIndex = 1;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "2")
                                        Remover_Panel_Unattended_ProtectyourPC_Check.SelectedIndex = 2;
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "3")
                                        Remover_Panel_Unattended_ProtectyourPC_Check.SelectedIndex = 3;
                                }
                                // Screen Resolution reads four value attributes, so its element
                                // needs at least seven attributes, or reading the later ones
                                // throws NullReferenceException.
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Screen Resolution")
                                {
                                    // The four values are copied as text without numeric checks.
                                    // Tracing the values 1920, 1080, 32 and 60 fills the H, V, B
                                    // and Hz boxes in that order, matching attribute positions 3
                                    // to 6.
                                    Remover_Panel_Unattended_ScreenResolution_H.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                                    Remover_Panel_Unattended_ScreenResolution_V.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(4).InnerText + @"";
                                    Remover_Panel_Unattended_ScreenResolution_B.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(5).InnerText + @"";
                                    Remover_Panel_Unattended_ScreenResolution_Hz.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(6).InnerText + @"";
                                }
                                // The serial number is copied verbatim into its box.
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Serial Number")
                                {
                                    Remover_Panel_Unattended_SerialNumber_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                                }
                                // Auto activation is tick-only.
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Activate Auto Activation")
                                {
                                    Remover_Panel_Unattended_ActivateAutoActivation_Check.Checked = true;
                                }
                                // System Language reads two value attributes: position 3 goes to
                                // the language combo's text and position 4 to the Id box, so this
                                // element needs at least five attributes.
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "System Language")
                                {
                                    Remover_Panel_Unattended_Language_Check.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                                    Remover_Panel_Unattended_Language_Id.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(4).InnerText + @"";
                                }
                                // System Keyboard has the same two-attribute shape as System
                                // Language, with positions 3 and 4 going to the keyboard combo and
                                // Id box.
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "System Keyboard")
                                {
                                    Remover_Panel_Unattended_Keyboard_Check.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                                    Remover_Panel_Unattended_Keyboard_Id.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(4).InnerText + @"";
                                }
                                // DPI is assigned as combo text, not as an index.
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Text Size (DPI)")
                                {
                                    Remover_Panel_Unattended_DPI_Check.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                                }
                                // Time Zone stores an identifier that is looked up in
                                // TimeZones.xml to get the text the combo shows.
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Time Zone")
                                {
                                    // A second document is loaded from disk for each Time Zone
                                    // element.
                                    XmlDocument xmlDoc2 = new XmlDocument();
                                    // An absent TimeZones.xml makes Load throw
                                    // FileNotFoundException, which ends the loop before the
                                    // delete, so the temporary file stays in place.
                                    xmlDoc2.Load(@"" + Folder_Apps + @"\TimeZones.xml");
                                    // Each Zone node is read by position: attribute 0 is the
                                    // identifier to match, attribute 1 the text to show.
                                    XmlNodeList xmlElementNameList2 = xmlDoc2.GetElementsByTagName("Zone");
                                    // The scan has no break, so if two zones share an identifier,
                                    // the later one's text wins. With no match, the combo keeps
                                    // its current text.
                                    for (int i = 0; i < xmlElementNameList2.Count; ++i)
                                    {
                                        // Exact, case-sensitive comparison of the zone's first
                                        // attribute with the saved value. On a match, the zone's
                                        // second attribute becomes the combo text.
                                        if (xmlElementNameList2.Item(i).Attributes.Item(0).InnerText == @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"")
                                        { Remover_Panel_Unattended_TimeZone_Check.Text = @"" + xmlElementNameList2.Item(i).Attributes.Item(1).InnerText + @""; }
                                    }
                                }
                                // Disabling auto daylight is a tick-only entry.
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Time Zone Disable Auto Daylight")
                                {
                                    Remover_Panel_Unattended_TimeZoneDisabelAutoDaylight_Check.Checked = true;
                                }
                                // The three Turn Off timings are assigned as combo text, so each
                                // value is taken as stored, with no conversion.
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Turn Off Computer Sleep")
                                {
                                    Remover_Panel_Unattended_TurnOffComputerSleep_Check.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                                }
                                // Display timeout uses the same text-assignment rule as computer
                                // sleep.
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Turn Off Display")
                                {
                                    Remover_Panel_Unattended_TurnOffDisplay_Check.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                                }
                                // The hard disk timeout uses the same rule.
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Turn Off Hard Disk Drive")
                                {
                                    Remover_Panel_Unattended_TurnOffHDD_Check.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                                }
                                // The two cleanup keys are distinct; the ResetBase variant ticks a
                                // different box and does not also tick the plain one.
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "WinSXS DISM Cleanup")
                                {
                                    Remover_Panel_Unattended_WinsxsDismCleanup_Check.Checked = true;
                                }
                                // The parenthesised ResetBase suffix is part of this key.
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "WinSXS DISM Cleanup (ResetBase)")
                                {
                                    Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase_Check.Checked = true;
                                }
                                // The work group name is copied verbatim.
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Work Group Name")
                                {
                                    Remover_Panel_Unattended_WorkGroup_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                                }
                                // Administrator Account is tick-only and separate from the
                                // administrator password entry.
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Administrator Account")
                                {
                                    Remover_Panel_Unattended_AdministratorAccount_Check.Checked = true;
                                }
                                // The password arrives as plain attribute text and is put into the
                                // box exactly as stored.
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Administrator Password")
                                {
                                    Remover_Panel_Unattended_AdministratorPassword_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                                }
                                // User Account Name sets the account text and also maps attribute
                                // 4 to a group selection, so this element needs at least five
                                // attributes.
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "User Account Name")
                                {
                                    Remover_Panel_Unattended_UserAccount_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";

                                    // Group mapping: empty gives index 0, Administrators index 1,
                                    // Users index 2. Any other group name, or a different case,
                                    // leaves the selection unchanged.
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(4).InnerText == "")
                                        Remover_Panel_Unattended_UserAccount_Group.SelectedIndex = 0;

                                    // Tracing Administrators: the empty test fails, index 1 is
                                    // set, and the Users test fails.
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(4).InnerText == "Administrators")
                                        Remover_Panel_Unattended_UserAccount_Group.SelectedIndex = 1;

                                    // Users selects index 2, which needs at least three entries in
                                    // the combo.
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(4).InnerText == "Users")
                                        Remover_Panel_Unattended_UserAccount_Group.SelectedIndex = 2;
                                }
                                // The user password is copied as stored, like the administrator
                                // one.
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "User Password")
                                {
                                    Remover_Panel_Unattended_UserPassword_Text.Text = @"" + xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText + @"";
                                }
                                // Autologon's value names whose box to tick. Administrator and
                                // User are the only accepted values.
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Activate Autologon")
                                {
                                    // An else-if, so one entry ticks at most one box. A value such
                                    // as admin ticks neither, and ticking one never unticks the
                                    // other.
                                    if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "Administrator")
                                    {
                                        Remover_Panel_Unattended_Administrator_Autologon_Check.Checked = true;
                                    }
                                    else if (xmlElementNameListLoad.Item(r).Attributes.Item(3).InnerText == "User")
                                    {
                                        // Reached only for the exact value User.
                                        Remover_Panel_Unattended_User_Autologon_Check.Checked = true;
                                    }
                                }
                                // The remaining unattended keys are tick-only check boxes.
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Turn Off Password Expiration")
                                {
                                    Remover_Panel_Unattended_TurnOffPasswordExpiration_Check.Checked = true;
                                }
                                // Disabling encrypted disk provisioning is tick-only.
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Disable Encrypted Disk Provisioning")
                                {
                                    Remover_Panel_Unattended_eDrive_Provisionning_Check.Checked = true;
                                }
                                // Disabling TCG security activation is tick-only and independent
                                // of the provisioning entry.
                                if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Disable TCG Security Activation")
                                {
                                    Remover_Panel_Unattended_eDrive_TCG_Check.Checked = true;
                                }
                            }
                            #endregion
                        }
                    }
                    // Presets entries tick protection and process check boxes; none of them reads
                    // a value attribute.
                    if (xmlElementNameListLoad.Item(r).Attributes.Item(0).InnerText == "Presets")
                    {
                        // The section flag decides everything here; a preset entry whose flag is
                        // off leaves its box alone.
                        if (xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "true" || xmlElementNameListLoad.Item(r).Attributes.Item(2).InnerText == "OK")
                        {
                            // Each preset key ticks exactly one check box. No entry unticks one,
                            // so protections ticked before the load stay ticked.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Automatic Removing Process")
                            {
                                Remover_Panel_Presets_AutomaticRemovingProcess_Check.Checked = true;
                            }
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Protect Important Files")
                            {
                                Remover_Panel_Presets_ProtectImportantFiles_Check.Checked = true;
                            }
                            // This key says ModernUI while the check box's name says MetroUI; only
                            // the key is compared.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Protect ModernUI Apps")
                            {
                                Remover_Panel_Presets_ProtectMetroUIApps_Check.Checked = true;
                            }
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Protect MS Office")
                            {
                                Remover_Panel_Presets_ProtectMSOffice_Check.Checked = true;
                            }
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Protect MS Online Account")
                            {
                                Remover_Panel_Presets_ProtectMSAccount_Check.Checked = true;
                            }
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Protect Sysprep")
                            {
                                Remover_Panel_Presets_ProtectSysprep_Check.Checked = true;
                            }
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Protect VirtualBox")
                            {
                                Remover_Panel_Presets_ProtectVirtualBox_Check.Checked = true;
                            }
                            // This key drives the check box whose name begins WMware; only the key
                            // text matters for matching.
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Protect VMware Player and Workstation")
                            {
                                Remover_Panel_Presets_WMwarePlayerandWorkstation_Check.Checked = true;
                            }
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Protect Windows Activation GUI")
                            {
                                Remover_Panel_Presets_ProtectWindowsActivationGUI_Check.Checked = true;
                            }
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Protect Windows Media Center")
                            {
                                Remover_Panel_Presets_ProtectWindowsMediaCenter_Check.Checked = true;
                            }
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Protect Windows Media Player")
                            {
                                Remover_Panel_Presets_ProtectWindowsMediaPlayer_Check.Checked = true;
                            }
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Protect Windows Search")
                            {
                                Remover_Panel_Presets_ProtectWindowsSearch_Check.Checked = true;
                            }
                            if (xmlElementNameListLoad.Item(r).Attributes.Item(1).InnerText == "Protect Windows Update")
                            {
                                // The last preset key. An unrecognised preset name has no effect.
                                Remover_Panel_Presets_ProtectWindowsUpdate_Check.Checked = true;
                            }
                        }
                    }

                }
                ((IDisposable)xmlElementNameListLoad).Dispose();
                    // Reached only after every element has been handled without an exception; the
                    // element list is disposed first, since nothing reads it afterwards. Because
                    // Load already closed the file, nothing here holds it open. If any step above
                    // throws, this delete is skipped and the same file is loaded again on the next
                    // call. File.Delete does not throw when the file is already gone, but does
                    // throw IOException if another process has it open.
                    File.Delete(Folder_Apps + @"\LOADED_Temp.wccf");
                }
            }
        }
}
