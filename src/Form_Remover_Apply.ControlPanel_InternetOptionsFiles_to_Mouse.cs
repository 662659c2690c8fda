/*
 * Removes several Control Panel parts from a Windows image mounted under WR8_MountFolder. Each
 * method writes search text into the shared fields component_Removed and folder_Removed, builds a
 * command-interpreter line from them in Remove_Process.StartInfo.Arguments, and calls Start. In
 * each line a FOR /F loop passes every matching folder, file or registry key to SetACL.exe in
 * Folder_Apps, which takes ownership and grants full control to the Administrators group before
 * the item is deleted. Three search shapes recur: DIR piped to findstr for folders, WHERE /r for
 * files, and REG QUERY /F for keys. Starts within a group go out back to back, a WaitForExit ends
 * each group, and Close ends the method. Each method calls RemoverApply_Error if an exception
 * escapes and then reports totalCompo to bGW_RemoverApply.
 */
#pragma warning disable 1591
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Works in three groups, each ended by WaitForExit. First it removes the component store
        /// folders, manifests and SideBySide winner keys for two component names. Then it removes
        /// files named like inetcpl under both system folders. Last it removes the Classes keys
        /// that match one GUID.
        /// </summary>
        private void RemoveAccessories_ControlPanelInternetOptionsFiles()
        {
            Exception e = null;
            var errorMessage = string.Empty;
            // The catch only sees exceptions raised inside this process, such as a failed
            // Process.Start. The exit codes of the launched commands are never read. So a command
            // that matches nothing, or is refused access, leaves no trace here.
            try
            {
                // component_Removed is search text, not a path. findstr /C: looks for it anywhere
                // in each full directory path. No /I is given, so the letter case must match the
                // names on disk exactly.
                component_Removed = @"windows-i..nternetcontrolpanel";
                // For the file searches folder_Removed is relative to WR8_MountFolder. The
                // registry steps below reuse the same field for a full key path.
                folder_Removed = @"Windows\winsxs";
                // FOR /F runs the quoted inner command and passes each output line whole to %X,
                // because tokens=* takes the full line. The pipe is written ^| so that it belongs
                // to the inner command and not to the outer command line. DIR /A:D /B /S lists
                // every directory below winsxs as a bare full path. SetACL first makes the
                // Administrators group (S-1-5-32-544) the owner, which lets the second call
                // rewrite the ACL and grant that group full control. RD /S /Q then deletes the
                // tree. Because steps are joined with &, each one runs even if the one before it
                // failed.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder +
                                                     @"\" + folder_Removed + "\" ^| findstr /C:\"" +
                                                     component_Removed + "\"') DO " + Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                // Start reads Arguments at the moment it is called. Each new string must therefore
                // be assigned before its own Start, and assigning afterwards only affects the next
                // launch.
                Remove_Process.Start();
                // Manifests holds files rather than folders, so this step uses the WHERE search
                // with DEL instead of DIR with RD.
                folder_Removed = @"Windows\winsxs\Manifests";
                // WHERE /r walks the folder recursively and prints the full path of every file
                // whose name fits *component*. %X takes a single percent sign because the loop
                // runs from a /C command line, not a batch file. If nothing matches, no path
                // reaches stdout and the loop body never runs. DEL /F also removes read-only
                // files, /Q skips the prompt, and /A:A limits deletion to files with the archive
                // attribute.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                     @"\" + folder_Removed + "\" " + "\"*" + component_Removed +
                                                     "*\"') DO " + Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                // Nothing waits between these Start calls. The first WaitForExit comes only after
                // the last command of this group has been launched.
                Remove_Process.Start();

                // Registry paths are not prefixed with WR8_MountFolder; they name
                // HKEY_LOCAL_MACHINE\WR8_Software directly. The searches therefore find keys only
                // if a hive is present under that name.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // REG QUERY /S /K /F searches subkey names below the key, at every depth, for the
                // wildcard *component*. Without /C or /E the match is partial and ignores case.
                // Each output line is a full key path, which SetACL opens with -ot reg and REG
                // DELETE /F removes without asking.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                                                     folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                     "*\"') DO " + Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                // The same three-step pass repeats for the resources name; only component_Removed
                // changes.
                component_Removed = @"windows-i..trolpanel.resources";
                // folder_Removed has to be reset here because the previous step left it pointing
                // at the Winners registry key.
                folder_Removed = @"Windows\winsxs";
                // findstr tests the whole path, so subfolders inside a matching folder match too.
                // DIR lists them after their parent, and the parent's RD /S has normally removed
                // them by the time they come up.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder +
                                                     @"\" + folder_Removed + "\" ^| findstr /C:\"" +
                                                     component_Removed + "\"') DO " + Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                     @"\" + folder_Removed + "\" " + "\"*" + component_Removed +
                                                     "*\"') DO " + Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                // This is the last start of the first group; its search text is still the
                // resources name set above.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                                                     folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                     "*\"') DO " + Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                // Blocks on Remove_Process before any file in the system folders is touched.
                Remove_Process.WaitForExit();

                // With the *inetcpl* wildcard, every file under the searched folder or its
                // subfolders whose name contains inetcpl is deleted, not only one exact file.
                component_Removed = @"inetcpl";
                // System32 and SysWOW64 are searched in turn, so copies in both folders are
                // covered; on 64-bit Windows SysWOW64 holds the 32-bit system files.
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                     @"\" + folder_Removed + "\" " + "\"*" + component_Removed +
                                                     "*\"') DO " + Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                // Only the folder changes here; component_Removed still holds inetcpl from the
                // System32 step.
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                     @"\" + folder_Removed + "\" " + "\"*" + component_Removed +
                                                     "*\"') DO " + Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                // Ends the file group before the registry search in Classes begins.
                Remove_Process.WaitForExit();

                // The GUID is given without braces, so the partial match also catches a key whose
                // name wraps it in braces, such as {A3DD4F92-658A-410F-84FD-6FBBBEF2FFFE}, along
                // with any other key name containing it.
                component_Removed = @"A3DD4F92-658A-410F-84FD-6FBBBEF2FFFE";
                // REG accepts HKLM as the short form of HKEY_LOCAL_MACHINE, so both prefixes used
                // in this file reach the same root.
                folder_Removed = @"HKLM\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                                                     folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                     "*\"') DO " + Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Close releases what the object holds for the last started process. The next
                // removal method puts new arguments on the same Remove_Process before it starts it
                // again.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                e = ex;
                errorMessage = "" + e.Message + "";
                // An exception abandons the rest of the try block, so any later groups of this
                // method are skipped; progress is still reported below.
                RemoverApply_Error();
            }
            // Runs on both the normal path and the error path, because it sits outside the try
            // block. totalCompo is passed through unchanged; this method never changes it.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes registry keys whose names contain one GUID from three places: Classes, the
        /// native ControlPanel NameSpace key, and the Wow6432Node copy of that key. All three
        /// searches start back to back and share a single WaitForExit.
        /// </summary>
        private void RemoveAccessories_ControlPanelKeyboard()
        {
            Exception e = null;
            var errorMessage = string.Empty;
            try
            {
                // The same search text serves all three keys, so only folder_Removed changes
                // between starts.
                component_Removed = @"725BE8F7-668E-4C7B-8F90-46BDB0936430";
                folder_Removed = @"HKLM\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                                                     folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                     "*\"') DO " + Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                // Uses the full HKEY_LOCAL_MACHINE prefix instead of HKLM; REG resolves both the
                // same way.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                                                     folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                     "*\"') DO " + Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                // Wow6432Node is the 32-bit view of the software hive, so this reaches the
                // NameSpace entry seen by 32-bit programs.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                                                     folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                     "*\"') DO " + Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                // Waits once for the whole group, since no wait was placed between the three
                // starts.
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                e = ex;
                errorMessage = "" + e.Message + "";
                // Any exception skips the remaining starts and the Close call, and control jumps
                // straight to the progress report.
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes keys matching one GUID from the native and the 32-bit NameSpace keys only.
        /// RemoveAccessories_ControlPanelLanguageSettingsFiles searches Classes for the same GUID.
        /// </summary>
        private void RemoveAccessories_ControlPanelLanguageSettings()
        {
            Exception e = null;
            var errorMessage = string.Empty;
            try
            {
                // With this value the REG wildcard becomes *BF782CC9-5A52-4A17-806C-2A894FFEEAC5*,
                // which matches any subkey name containing it, with or without braces.
                component_Removed = @"BF782CC9-5A52-4A17-806C-2A894FFEEAC5";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                                                     folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                     "*\"') DO " + Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                                                     folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                     "*\"') DO " + Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                // A single wait covers both NameSpace searches before the process object is
                // closed.
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                e = ex;
                errorMessage = "" + e.Message + "";
                RemoverApply_Error();
            }
            // Progress is reported even if no key matched, because the empty search itself raises
            // no exception here.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Follows the group order of RemoveAccessories_ControlPanelInternetOptionsFiles. First
        /// come the component store folders, manifests and winner keys for two names, then a DLL in
        /// both system folders. Last, Classes keys are removed for four GUIDs: one in a group of
        /// its own and three in a shared group.
        /// </summary>
        private void RemoveAccessories_ControlPanelLanguageSettingsFiles()
        {
            Exception e = null;
            var errorMessage = string.Empty;
            try
            {
                // findstr only passes folder paths that contain this text with exactly this letter
                // case.
                component_Removed = @"windows-userlanguagescpl";
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder +
                                                     @"\" + folder_Removed + "\" ^| findstr /C:\"" +
                                                     component_Removed + "\"') DO " + Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                     @"\" + folder_Removed + "\" " + "\"*" + component_Removed +
                                                     "*\"') DO " + Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                // Here the Winners key carries the HKLM prefix, while the other method spells out
                // HKEY_LOCAL_MACHINE; both reach the same key.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                                                     folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                     "*\"') DO " + Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                // The second component name runs through the same folder, manifest and Winners
                // steps as the first.
                component_Removed = @"windows-u..guagescpl.resources";
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder +
                                                     @"\" + folder_Removed + "\" ^| findstr /C:\"" +
                                                     component_Removed + "\"') DO " + Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                     @"\" + folder_Removed + "\" " + "\"*" + component_Removed +
                                                     "*\"') DO " + Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                                                     folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                     "*\"') DO " + Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                // Ends the component store group before the system folders are searched.
                Remove_Process.WaitForExit();

                // The wildcard becomes *UserLanguagesCpl.dll*, so besides the DLL itself a file
                // such as UserLanguagesCpl.dll.mui would also match and be deleted.
                component_Removed = @"UserLanguagesCpl.dll";
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                     @"\" + folder_Removed + "\" " + "\"*" + component_Removed +
                                                     "*\"') DO " + Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                // component_Removed still holds the DLL name, so the SysWOW64 search looks for the
                // same file.
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                     @"\" + folder_Removed + "\" " + "\"*" + component_Removed +
                                                     "*\"') DO " + Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This GUID is the one RemoveAccessories_ControlPanelLanguageSettings removes from
                // the NameSpace keys; this step clears it from Classes, in a group of its own.
                component_Removed = @"BF782CC9-5A52-4A17-806C-2A894FFEEAC5";
                folder_Removed = @"HKLM\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                                                     folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                     "*\"') DO " + Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The next three GUID searches in Classes start back to back and share one wait at
                // the end.
                component_Removed = @"7F75058C-9A21-4F22-A7CA-110205479EF9";
                folder_Removed = @"HKLM\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                                                     folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                     "*\"') DO " + Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                // folder_Removed is reassigned to the same value it already holds; only the GUID
                // differs.
                component_Removed = @"802E19CB-06A0-445D-8297-7DFEEA406DDD";
                folder_Removed = @"HKLM\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                                                     folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                     "*\"') DO " + Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                component_Removed = @"4A3F2F56-454A-4CC5-9734-BB7D8141AC0A";
                folder_Removed = @"HKLM\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                                                     folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                     "*\"') DO " + Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                // Waits only after all three Classes searches have been started.
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                e = ex;
                errorMessage = "" + e.Message + "";
                // The exception text is copied into locals, but RemoverApply_Error is called
                // without arguments.
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Follows the Keyboard method's three-key pattern (Classes, native NameSpace, Wow6432Node
        /// NameSpace) with a GUID of its own.
        /// </summary>
        private void RemoveAccessories_ControlPanelMobilityCenter()
        {
            Exception e = null;
            var errorMessage = string.Empty;
            try
            {
                // This GUID is lowercase. REG QUERY /F without /C ignores case, so key names
                // written in uppercase are found as well.
                component_Removed = @"5ea4f148-308c-46d7-98a9-49041b1dd468";
                folder_Removed = @"HKLM\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                                                     folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                     "*\"') DO " + Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                                                     folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                     "*\"') DO " + Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                // The last search covers the 32-bit NameSpace view; it is followed directly by the
                // group's single wait.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                                                     folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                     "*\"') DO " + Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                e = ex;
                errorMessage = "" + e.Message + "";
                RemoverApply_Error();
            }
            // Reports progress after the wait and Close, or straight after the error handler if an
            // exception was thrown.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes keys matching one GUID from Classes and from both NameSpace views, like the
        /// Keyboard and Mobility Center methods.
        /// </summary>
        private void RemoveAccessories_ControlPanelMouse()
        {
            Exception e = null;
            var errorMessage = string.Empty;
            try
            {
                // Given without braces, so REG's partial match finds both the bare form and the
                // braced form of the key name.
                component_Removed = @"6C8EEC18-8D75-41B2-A177-8831D59D2D50";
                folder_Removed = @"HKLM\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                                                     folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                     "*\"') DO " + Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                                                     folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                     "*\"') DO " + Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                // Wow6432Node reaches the 32-bit registry view, so the entry is removed for both
                // 64-bit and 32-bit readers.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                                                     folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                     "*\"') DO " + Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                // A single wait ends the group, then Close releases the process object for the
                // next method to reuse.
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                e = ex;
                errorMessage = "" + e.Message + "";
                RemoverApply_Error();
            }
            // Like every method here, it reports the same totalCompo value, whether the removal
            // finished or an exception was handled.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
#pragma warning restore 1591
