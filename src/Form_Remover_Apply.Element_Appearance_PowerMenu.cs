/*
 * Applies appearance-related list entries to the registry by running REG commands through the
 * shared Remove_Process. Element_Appearance works on the list item at the class field i. It
 * compares that item's attribute at index 1 with fixed names and dispatches to an Appearance_
 * method, which reads the attribute at index 3 for the text it writes. Three Activate checkboxes
 * gate the dispatch: an item in a group is handled only after its activation item has set the
 * checkbox, in this call or an earlier one. The power menu methods each write one CommandStore
 * verb and then append it to the Power entry's SubCommands list, so their effects add up across
 * calls.
 */
using System;
using System.Drawing;
using Microsoft.Win32;
using System.IO.Compression;
using System.DirectoryServices;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Security.Cryptography;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form {

        /// <summary>
        /// Handles one list item per call. The compared names are all different, so an item's name
        /// matches one of them at most. The blocks run in the order power menu, theme support,
        /// various customizations. An activation item sets its checkbox but matches no action name
        /// in the same call, so actions in a group run only for later items.
        /// </summary>
        void Element_Appearance()
        {
            // Desktop Context Menu ( Power )
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Activate Desktop Context Menu") {
                // The check below reads the control's state, not the item. Setting the checkbox
                // therefore turns the power group on for all later calls.
                ActivateDesktopContextMenu.Checked = true;

                // Remove Desktop Context Menu ( Power )
                Remove_Process.StartInfo.Arguments = "/C REG DELETE \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\Safemode\" /F";
                // Each delete reuses Remove_Process with new arguments, and /F makes REG DELETE
                // run without a confirmation prompt. The six CommandStore verbs removed here are
                // the ones the power methods create. The Power key removed last holds their
                // SubCommands list, so the menu is rebuilt from nothing by the items that follow.
                Remove_Process.Start();
                Remove_Process.StartInfo.Arguments = "/C REG DELETE \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\Hibernate\" /F";
                Remove_Process.Start();
                Remove_Process.StartInfo.Arguments = "/C REG DELETE \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\SignOut\" /F";
                Remove_Process.Start();
                Remove_Process.StartInfo.Arguments = "/C REG DELETE \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\Restart\" /F";
                Remove_Process.Start();
                Remove_Process.StartInfo.Arguments = "/C REG DELETE \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\Shutdown\" /F";
                Remove_Process.Start();
                Remove_Process.StartInfo.Arguments = "/C REG DELETE \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\HybridShutdown\" /F";
                Remove_Process.Start();
                Remove_Process.StartInfo.Arguments = "/C REG DELETE \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F";
                Remove_Process.Start();
                // Blocks until the last REG DELETE has ended, before progress is reported.
                Remove_Process.WaitForExit();

                // Background Worker ( Progress Value Refresh )
                bGW_RemoverApply.ReportProgress(totalCompo);
            }
            // Power menu items act only while this checkbox is set. A list that places them before
            // Activate Desktop Context Menu leaves them unapplied.
            if (ActivateDesktopContextMenu.Checked) {
                // Each name maps to a method that writes a verb under CommandStore and appends it
                // to SubCommands. The order of the verbs in the Power menu therefore follows the
                // order in which the items arrive.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Safe Mode") {
                    // Function
                    Appearance_SafeMode();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Hibernate") {
                    // Function
                    Appearance_Hibernate();
                }
                // The Logout item is written under the verb name SignOut, matching the SignOut key
                // deleted above.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Logout") {
                    // Function
                    Appearance_Logout();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Restart") {
                    // Function
                    Appearance_Restart();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Shutdown") {
                    // Function
                    Appearance_Shutdown();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Shutdown (Hybrid)") {
                    // Function
                    Appearance_HybridShutdown();
                }
            }

            // Theme Support
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Activate Theme Support") { 
                // Activating theme support deletes nothing here. It only sets the checkbox and
                // reports progress.
                ActivateThemeSupport.Checked = true;

                // Background Worker ( Progress Value Refresh )
                bGW_RemoverApply.ReportProgress(totalCompo);
            }
            // Background, cursor, resource file, Modern UI and Windows Theme items run only while
            // this checkbox is set.
            if (ActivateThemeSupport.Checked) {
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Background - Setup Screen") {
                    // Function
                    Appearance_BackgroundBoot();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Background - Setup Screen Window") {
                    // Function
                    Appearance_BackgroundBootWindow();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Background - Lockscreen") {
                    // Function
                    Appearance_BackgroundLockscreen();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Background - Logo (System CPL)") {
                    // Function
                    Appearance_BackgroundLogo();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Background - Picture Password") {
                    // Function
                    Appearance_BackgroundPicturePassword();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Background - Desktop Wallpaper") {
                    // Function
                    Appearance_BackgroundWallpaper();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Cursor - Arrow") {
                    // Function
                    Appearance_CursorArrow();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Cursor - Busy") {
                    // Function
                    Appearance_CursorBusy();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Cursor - Cross") {
                    // Function
                    Appearance_CursorCross();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Cursor - Help") {
                    // Function
                    Appearance_CursorHelp();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Cursor - Link") {
                    // Function
                    Appearance_CursorLink();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Cursor - Move") {
                    // Function
                    Appearance_CursorMove();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Cursor - Pen") {
                    // Function
                    Appearance_CursorPen();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Cursor - Resize Diagonal 1") {
                    // Function
                    Appearance_CursorResizeDiagonal1();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Cursor - Resize Diagonal 2") {
                    // Function
                    Appearance_CursorResizeDiagonal2();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Cursor - Resize Horizontal") {
                    // Function
                    Appearance_CursorResizeHorizontal();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Cursor - Resize Vertical") {
                    // Function
                    Appearance_CursorResizeVertical();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Cursor - Text") {
                    // Function
                    Appearance_CursorText();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Cursor - Unavailable") {
                    // Function
                    Appearance_CursorUnavailable();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Cursor - Up") {
                    // Function
                    Appearance_CursorUp();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Cursor - Working") {
                    // Function
                    Appearance_CursorWorking();
                }
                // The == comparison is ordinal and case-sensitive, so the item must be named
                // exactly Imageres.dll or Shell32.dll, including capitals and the suffix.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Imageres.dll") {
                    // Function
                    Appearance_Imageres();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Shell32.dll") {
                    // Function
                    Appearance_Shell32();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Modern UI Background") {
                    // Function
                    Appearance_ModernUIBackground();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Modern UI Color (Accent)") {
                    // Function
                    Appearance_ModernUIColorAccent();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Modern UI Color (Background)") {
                    // Function
                    Appearance_ModernUIColorBackground();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Modern UI Color (Login)") {
                    // Function
                    Appearance_ModernUIColorLogin();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows Theme") {
                    // Function
                    Appearance_WindowsTheme();
                }
            }

            // Various Customizations
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Activate Various Customizations") { 
                // No code here sets any of the three checkboxes back to false. List items can only
                // switch a group on.
                ActivateVariousCustomizations.Checked = true;

                // Background Worker ( Progress Value Refresh )
                bGW_RemoverApply.ReportProgress(totalCompo);
            }
            // Control Panel View, mouse sensitivity and open-click items act only after Activate
            // Various Customizations has set this checkbox.
            if (ActivateVariousCustomizations.Checked) {
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel View") {
                    // Function
                    Appearance_ControlPanelView();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Mouse - Sensitivity") {
                    // Function
                    Appearance_MouseSensitivity();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Open Files Click") {
                    // Function
                    Appearance_OpenFilesClick();
                }
                // Taskbar Position is not applied here. It sets Error_Code to "1", stores the
                // item's attribute at index 3 in component_Removed, and reports no progress.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Taskbar Position") {
                    // Error
                    Error_Code = "1";
                    // The empty-string concatenations leave the text unchanged, so the field gets
                    // the attribute's InnerText as is.
                    component_Removed = "" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "";
                }
                // Taskbar Size is handled the same way, except that the attribute text goes into
                // folder_Removed.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Taskbar Size") {
                    // Error
                    Error_Code = "1";
                    folder_Removed = "" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "";
                }
            }
        }

        #region Appearance

        // Desktop Context Menu Support ( Power )

        void Appearance_SafeMode()
        {
            // Creates the Safemode verb and links it into the desktop Power menu. It first writes
            // the verb's label, icon and command, then reads SubCommands to decide whether to
            // start the list or extend it. The reader must run after the verb writes have
            // finished, which is why every Start is followed by WaitForExit.
            Exception ex = null;
            string powerSubCommands = null;
            string errorMessage = null;

            // All steps share one try. A failure at any step skips the rest, calls
            // RemoverApply_Error, and still falls through to the progress report.
            try {
                // Add Desktop Context Menu ( Power ) Command

                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\Safemode\" /F /V \"\" /T REG_SZ /D " + "\"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Replace("\"", "") + "\"";
                // The verb's default value is the display text from attribute index 3. Double
                // quotes are removed because the value is wrapped in quotes on the command line;
                // for example, the text Safe "Boot" is written as Safe Boot.
                Remove_Process.Start();
                // Waiting keeps the REG writes in order, so the later GetValue sees the finished
                // state.
                Remove_Process.WaitForExit();

                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\Safemode\" /F /V \"icon\" /T REG_SZ /D \"shell32.dll,-47\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The command subkey holds the command line run for this verb. For shutdown.exe,
                // -r restarts, -o goes to the advanced boot options, -f forces applications
                // closed, and -t 00 sets a zero-second delay.
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\Safemode\\command\" /F /V \"\" /T REG_SZ /D \"shutdown.exe -r -o -f -t 00\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();

                // Desktop Context Menu Support ( Power )
                powerSubCommands = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power", "SubCommands", "");
                // Registry.GetValue returns the default "" when the key exists but has no
                // SubCommands value, and null when the key itself is absent. Only the "" case
                // takes this branch. Null goes to the else branch, where null + "Safemode;" still
                // gives "Safemode;".
                if (powerSubCommands == "") {

                    // The icon, MUIVerb label and Position are written in both branches, so the
                    // Power entry is recreated even after Element_Appearance has deleted its key.
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"icon\" /T REG_SZ /D \"shell32.dll,-221\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"MUIVerb\" /T REG_SZ /D \"Power\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"Position\" /T REG_SZ /D \"bottom\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // A list with no earlier verbs starts as this verb alone. Each name ends in a
                    // semicolon, so later appends need no separator.
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"SubCommands\" /T REG_SZ /D \"Safemode;\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                else {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"icon\" /T REG_SZ /D \"shell32.dll,-221\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"MUIVerb\" /T REG_SZ /D \"Power\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"Position\" /T REG_SZ /D \"bottom\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Appends without checking for an existing entry. An existing
                    // "Hibernate;Restart;" becomes "Hibernate;Restart;Safemode;", and a second
                    // call would add "Safemode;" again. Quotes are removed so the value can be
                    // quoted on the command line.
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"SubCommands\" /T REG_SZ /D " + "\"" + (powerSubCommands + "Safemode;").Replace("\"", "") + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
            }
            catch (Exception ex2) {
                // ex and errorMessage are locals, so the text built here is not visible outside
                // this method. The visible reaction is the call to RemoverApply_Error.
                ex = ex2;

                errorMessage += "" + ex.Message + "";
                RemoverApply_Error();
            }

            // Background Worker ( Progress Value Refresh )
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Same flow as Appearance_SafeMode, for the Hibernate verb whose command is shutdown.exe
        /// -h. Here the name is appended to powerSubCommands in place before it is written, and
        /// Remove_Process is closed once after either branch.
        /// </summary>
        void Appearance_Hibernate()
        {
            string powerSubCommands = null;
            Exception ex = null;
            string errorMessage = null;

            try {
                // Add Desktop Context Menu ( Power ) Command

                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\Hibernate\" /F /V \"\" /T REG_SZ /D " + "\"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Replace("\"", "") + "\"";
                // Writes the display text from attribute index 3, with any double quotes removed,
                // as the verb's default value.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\Hibernate\" /F /V \"icon\" /T REG_SZ /D \"imageres.dll,-101\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // With shutdown.exe, -h hibernates the local machine.
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\Hibernate\\command\" /F /V \"\" /T REG_SZ /D \"shutdown.exe -h\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Desktop Context Menu Support ( Power )
                powerSubCommands = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power", "SubCommands", "");
                // "" means the Power key exists without a SubCommands value, so the list starts
                // fresh. A present value or null goes to the append path.
                if (powerSubCommands == "") {

                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"icon\" /T REG_SZ /D \"shell32.dll,-221\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"MUIVerb\" /T REG_SZ /D \"Power\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"Position\" /T REG_SZ /D \"bottom\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Starts the list with just "Hibernate;".
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"SubCommands\" /T REG_SZ /D \"Hibernate;\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                }
                else {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"icon\" /T REG_SZ /D \"shell32.dll,-221\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"MUIVerb\" /T REG_SZ /D \"Power\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"Position\" /T REG_SZ /D \"bottom\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The += also works on null: when the Power key is absent, GetValue returns
                    // null and this yields "Hibernate;". An existing "Safemode;" becomes
                    // "Safemode;Hibernate;".
                    powerSubCommands += "" + "" + "Hibernate" + ";";
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"SubCommands\" /T REG_SZ /D " + "\"" + powerSubCommands.Replace("\"", "") + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                }
                // Placed after the if/else, so it covers both branches. It is skipped when an
                // exception is thrown.
                Remove_Process.Close();
            }
            catch (Exception ex2) {
                ex = ex2;

                errorMessage += "" + ex.Message + "";
                // Steps that already ran are not undone. A failure after the CommandStore writes
                // leaves the verb key in place without a SubCommands entry.
                RemoverApply_Error();
            }

            // Background Worker ( Progress Value Refresh )
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Same flow for the log-off verb. The item is named Logout, but every key and the
        /// SubCommands entry use SignOut, matching the key that Element_Appearance deletes.
        /// </summary>
        void Appearance_Logout()
        {
            string powerSubCommands = null;
            Exception ex = null;
            string errorMessage = null;

            try {
                // Add Desktop Context Menu ( Power ) Command

                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\SignOut\" /F /V \"\" /T REG_SZ /D " + "\"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Replace("\"", "") + "\"";
                // The label again comes from attribute index 3, with double quotes removed.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\SignOut\" /F /V \"icon\" /T REG_SZ /D \"shell32.dll,-45\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // With shutdown.exe, -L logs off the current user.
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\SignOut\\command\" /F /V \"\" /T REG_SZ /D \"shutdown.exe -L\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Desktop Context Menu Support ( Power )
                powerSubCommands = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power", "SubCommands", "");
                // An empty value starts the list as "SignOut;". Otherwise the name is appended to
                // whatever the list already holds.
                if (powerSubCommands == "") {

                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"icon\" /T REG_SZ /D \"shell32.dll,-221\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"MUIVerb\" /T REG_SZ /D \"Power\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"Position\" /T REG_SZ /D \"bottom\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"SubCommands\" /T REG_SZ /D \"SignOut;\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                }
                else {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"icon\" /T REG_SZ /D \"shell32.dll,-221\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"MUIVerb\" /T REG_SZ /D \"Power\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"Position\" /T REG_SZ /D \"bottom\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // For example, an existing "Safemode;Hibernate;" becomes
                    // "Safemode;Hibernate;SignOut;". A repeated call would list SignOut twice.
                    powerSubCommands += "" + "" + "SignOut" + ";";
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"SubCommands\" /T REG_SZ /D " + "\"" + powerSubCommands.Replace("\"", "") + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                }
                Remove_Process.Close();
            }
            catch (Exception ex2) {
                ex = ex2;

                errorMessage += "" + ex.Message + "";
                RemoverApply_Error();
            }

            // Background Worker ( Progress Value Refresh )
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Same flow for the Restart verb. Its command has the same switches as the Safemode verb
        /// except -o, so it restarts directly, forcing applications closed with no delay.
        /// </summary>
        void Appearance_Restart()
        {
            string powerSubCommands = null;
            Exception ex = null;
            string errorMessage = null;

            try {
                // Add Desktop Context Menu ( Power ) Command

                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\Restart\" /F /V \"\" /T REG_SZ /D " + "\"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Replace("\"", "") + "\"";
                // Runs the REG ADD that stores the attribute's quote-free text as the Restart
                // verb's label.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\Restart\" /F /V \"icon\" /T REG_SZ /D \"shell32.dll,-290\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The command line -r -f -t 00 restarts at once and forces running applications to
                // close.
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\Restart\\command\" /F /V \"\" /T REG_SZ /D \"shutdown.exe -r -f -t 00\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Desktop Context Menu Support ( Power )
                powerSubCommands = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power", "SubCommands", "");
                // Same three-way outcome as the other methods: "" starts the list, while a value
                // or null is appended to.
                if (powerSubCommands == "") {

                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"icon\" /T REG_SZ /D \"shell32.dll,-221\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"MUIVerb\" /T REG_SZ /D \"Power\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"Position\" /T REG_SZ /D \"bottom\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // With no earlier verbs the list becomes "Restart;".
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"SubCommands\" /T REG_SZ /D \"Restart;\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                }
                else {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"icon\" /T REG_SZ /D \"shell32.dll,-221\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"MUIVerb\" /T REG_SZ /D \"Power\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"Position\" /T REG_SZ /D \"bottom\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // For example, "Safemode;SignOut;" becomes "Safemode;SignOut;Restart;". When
                    // the Power key is missing, null plus the name gives "Restart;".
                    powerSubCommands += "" + "" + "Restart" + ";";
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\DesktopBackground\\Shell\\Power\" /F /V \"SubCommands\" /T REG_SZ /D " + "\"" + powerSubCommands.Replace("\"", "") + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                }
                Remove_Process.Close();
            }
            catch (Exception ex2) {
                ex = ex2;

                errorMessage += "" + ex.Message + "";
                // As in the other power methods, progress is reported with totalCompo whether or
                // not the try block succeeded.
                RemoverApply_Error();
            }

            // Background Worker ( Progress Value Refresh )
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        #endregion
    }
}
