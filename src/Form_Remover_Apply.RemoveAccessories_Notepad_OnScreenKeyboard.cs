/*
 * Strips Notepad and the On-Screen Keyboard from a Windows image mounted under WR8_MountFolder,
 * and from registry keys under HKLM\WR8_Software. It does this by starting Remove_Process again
 * and again with command lines that find matching folders, files, keys or values. Each match is
 * re-owned and granted full control for the built-in Administrators group (SID S-1-5-32-544)
 * through SetACL.exe in Folder_Apps, then deleted. Both methods use the shared fields
 * component_Removed and folder_Removed as scratch inputs. Each must be assigned before its
 * Arguments string is built, because the concatenation captures their values at that moment.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Runs four stages: component store folders, manifests and Winners keys; Start Menu and
        /// handler files; the Applications registry key; then the two InboxApp values. Any
        /// exception skips every stage after the failing line.
        /// </summary>
        private void RemoveAccessories_Notepad()
        {
            string text = null;
            Exception ex = null;
            try
            {
                // Free up space in WIM - Notepad
                component_Removed = "windows-notepad";
                folder_Removed = @"Windows\winsxs";

                // DIR /A:D /B /S lists every subdirectory of the mounted winsxs folder as a full
                // path, and findstr /C: keeps lines holding the literal text windows-notepad. FOR
                // /F with tokens=* and empty delims passes each whole line, spaces included, as
                // %X. The pipe is written ^| so it belongs to FOR's inner command instead of
                // splitting the outer line. Each folder is re-owned recursively before RD /S /Q
                // removes it.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();

                folder_Removed = @"Windows\winsxs\Manifests";

                // WHERE /r searches the Manifests folder recursively for file names matching a
                // wildcard. With component_Removed = windows-notepad the pattern is
                // *windows-notepad*, so every manifest whose name contains that text reaches
                // SetACL and DEL. /A:A limits DEL to files carrying the archive attribute.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                // REG QUERY with /S /K /F matches key names only, recursively, under Winners in
                // the hive expected at HKLM\WR8_Software. Each returned key path is handled with
                // -ot reg and removed by REG DELETE /F, which suppresses the confirmation prompt.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                // This wait covers the process most recently started through Remove_Process; the
                // earlier Start calls in this group are not awaited one by one.
                Remove_Process.WaitForExit();

                // Free up space in WIM - Notepad - Start Menu
                component_Removed = "notepad";
                // component_Removed is now notepad, so the pattern becomes *notepad* and matches
                // shortcuts in the default user's Accessories folder. The value carries over
                // unchanged into the handler stage below.
                folder_Removed = @"Users\Default\AppData\Roaming\Microsoft\Windows\Start Menu\Programs\Accessories";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                // Free up space in WIM - Notepad - handler
                folder_Removed = "Windows";

                // This is the widest search in the method: any file, in any subfolder of the
                // mounted Windows folder, whose name contains notepad is re-owned and deleted.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Classes\Applications\notepad.exe";

                // folder_Removed now holds one fixed key path, so no FOR loop is used. SetACL acts
                // on that key directly and REG DELETE removes it together with its subkeys.
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Free up space in WIM - Notepad - Inbox Apps
                component_Removed = "34C79473B74D1D5C_Notepad_lnk_x86.lnk";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\ShellCompatibility\InboxApp";

                // REG DELETE with /V removes only the named value from InboxApp and leaves the key
                // itself in place. The x86 and amd64 entries are separate values, so each gets its
                // own command.
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();

                component_Removed = "34C79473B74D1D5C_Notepad_lnk_amd64.lnk";

                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Releases the resources tied to the last started process before another removal
                // method assigns new arguments to Remove_Process.
                Remove_Process.Close();
            }
            catch (Exception exeption)
            {
                ex = exeption;
                text = text + ex.Message;
                // The failure is handed to RemoverApply_Error; the message collected in text is
                // not used further here.
                RemoverApply_Error();
            }
            // Runs on both the success and the failure path, so the same progress value,
            // totalCompo, is reported either way.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Follows the same sequence as RemoveAccessories_Notepad, keyed on the osk names. It
        /// clears component store entries, osk.exe and OskSupport.dll from System32 and SysWOW64,
        /// the On-Screen Keyboard shortcuts and its two InboxApp values.
        /// </summary>
        private void RemoveAccessories_OnScreenKeyboard()
        {
            string text = null;
            Exception ex = null;
            try
            {
                // Free up space in WIM - OSK
                component_Removed = "windows-osk";
                folder_Removed = @"Windows\winsxs";

                // Same folder search and recursive delete as for Notepad, keyed on the literal
                // text windows-osk.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();

                folder_Removed = @"Windows\winsxs\Manifests";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Free up space in WIM - OSK files
                component_Removed = "osk.exe";
                folder_Removed = @"Windows\System32";

                // The pattern *osk.exe* matches any file whose name contains osk.exe anywhere
                // under System32; the next stage repeats the search for SysWOW64.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                folder_Removed = @"Windows\SysWOW64";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // folder_Removed must be reset to System32 here, because the previous stage left
                // it at SysWOW64.
                component_Removed = "OskSupport.dll";
                folder_Removed = @"Windows\System32";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                folder_Removed = @"Windows\SysWOW64";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The name contains spaces, which works because both the WHERE pattern and %X are
                // quoted; the pattern becomes *On-Screen Keyboard.lnk*.
                component_Removed = "On-Screen Keyboard.lnk";
                folder_Removed = @"Windows\ServiceProfiles";

                // Free up space in WIM - OSK LNK
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                // Repeats the shortcut search in the default user's Accessibility Start Menu
                // folder, reusing the component_Removed set above.
                folder_Removed = @"Users\Default\AppData\Roaming\Microsoft\Windows\Start Menu\Programs\Accessibility";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Remove Inbox Apps - OSK
                component_Removed = "0E5082C2B412155B_On-Screen_Keyboard_lnk_x86.lnk";
                // As with Notepad, only the two named values are deleted from InboxApp, one per
                // architecture suffix.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\ShellCompatibility\InboxApp";

                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();

                component_Removed = "0E5082C2B412155B_On-Screen_Keyboard_lnk_amd64.lnk";

                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Closing here releases the last process before Remove_Process is reused by
                // another removal method.
                Remove_Process.Close();
            }
            catch (Exception exeption)
            {
                ex = exeption;
                text = text + ex.Message;
                // On failure the remaining OSK stages are skipped, and RemoverApply_Error receives
                // control before progress is reported.
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
