/*
 * Strips Russian-language resources from an offline Windows image mounted at WR8_MountFolder, and
 * optionally from a second image mounted at WR8_MountBootFolder. RemoveLanguages_ruRU reuses one
 * shared process object, Remove_Process, rewriting its StartInfo.Arguments into a "/C" command
 * line before each Start. In each command a FOR /F loop lists matching directories, files or
 * registry keys, SetACL.exe makes the built-in Administrators group owner with full control of
 * each match, and RD, DEL or REG DELETE removes it. component_Removed and folder_Removed are
 * shared fields set just before each command string is built, so every assignment must come before
 * its Arguments line. Registry commands address image hives under HKEY_LOCAL_MACHINE by the names
 * WR8_Software, WR8_System and WR8_Boot_Software, which must be present under those names. When
 * done, or after an exception, the method reports totalCompo through bGW_RemoverApply.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region "Remove_Complements"

        /// <summary>
        /// Runs in fixed batches. Commands between two WaitForExit calls are started back to back
        /// and may run side by side, because WaitForExit only blocks on the process most recently
        /// started. Batches that touch the same tree are separated by a wait; for example, the
        /// ru-RU directory pass ends before the ru-ru winsxs pass begins. The second block, for the
        /// boot image, runs only when ActivateBootMount is checked.
        /// </summary>
        private void RemoveLanguages_ruRU()
        {
            // Compared against ActivateBootMount.Checked below; since it is true, the boot-image
            // block runs exactly when the box is ticked.
            bool BootMount_Yes = true;

            // Set only in the catch block, where they hold the caught exception and its message
            // while RemoverApply_Error runs.
            Exception e = null; string errMsg = null;

            try
            {
                // Execute 1

                component_Removed = "ru-RU";
                // The target is relative: it is appended to WR8_MountFolder with a backslash,
                // giving MountFolder\Program Files\Common Files\microsoft shared\ink.
                folder_Removed = "Program Files" + @"\" + "Common Files" + @"\" + "microsoft shared" + @"\" + "ink";
                // Directory pass. DIR /A:D /B /S lists every subdirectory as a full path, and
                // findstr /C: keeps lines that contain component_Removed as a literal,
                // case-sensitive substring, so "ru-RU" does not match a folder spelled "ru-ru".
                // The pipe is escaped as ^| so that it belongs to the command inside the FOR
                // parentheses. tokens=* puts the whole line, spaces included, into %X. SetACL then
                // sets owner S-1-5-32-544 (built-in Administrators), grants it full control
                // recursively, and RD /S /Q removes the tree.
                Remove_Process.StartInfo.Arguments = "/C " +
                    @"FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " +
                    Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" " +
                    @"-actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                    @"RD /S /Q ""%X"" & " +
                    @"RD /S /Q ""%X""";
                // No wait follows, so this process and the next three start together, each with
                // its own command line, because Arguments is read at Start. findstr tests the
                // whole path, so children of a matching directory are listed too; once their
                // parent is gone, RD finds nothing to remove for them.
                Remove_Process.Start();

                // Same pass over Windows\Boot. Only folder_Removed changes, so the Arguments
                // string must be rebuilt after it is set.
                folder_Removed = "Windows" + @"\" + "Boot";
                Remove_Process.StartInfo.Arguments = "/C " +
                    @"FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " +
                    Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" " +
                    @"-actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                    @"RD /S /Q ""%X"" & " +
                    @"RD /S /Q ""%X""";
                Remove_Process.Start();

                folder_Removed = "Windows" + @"\" + "System32";
                Remove_Process.StartInfo.Arguments = "/C " +
                    @"FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " +
                    Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" " +
                    @"-actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                    @"RD /S /Q ""%X"" & " +
                    @"RD /S /Q ""%X""";
                Remove_Process.Start();

                folder_Removed = "Windows" + @"\" + "SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C " +
                    @"FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " +
                    Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" " +
                    @"-actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                    @"RD /S /Q ""%X"" & " +
                    @"RD /S /Q ""%X""";
                Remove_Process.Start();

                // Blocks only on the SysWOW64 process; the three started before it may still be
                // running when the next batch begins.
                Remove_Process.WaitForExit();

                // Switched to lower case for the winsxs and registry passes below. findstr is
                // case-sensitive, so the directory pass here finds only names spelled "ru-ru"; the
                // WHERE and REG QUERY passes use the same text inside a wildcard pattern.
                component_Removed = "ru-ru";
                folder_Removed = "Windows" + @"\" + "winsxs";
                Remove_Process.StartInfo.Arguments = "/C " +
                    @"FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " +
                    Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" " +
                    @"-actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                    @"RD /S /Q ""%X"" & " +
                    @"RD /S /Q ""%X""";
                Remove_Process.Start();

                // File pass: the pattern becomes *ru-ru*, so WHERE /r lists, with full path, every
                // file under the folder whose name contains ru-ru.
                folder_Removed = "Windows" + @"\" + "BitLockerDiscoveryVolumeContents";
                // Unlike the directory pass, ownership and the ACE are applied by two separate
                // SetACL runs joined with &, so the second runs even if the first fails. DEL /F /Q
                // then deletes without prompting and forces read-only files, but /A:A selects only
                // files that have the archive attribute set.
                Remove_Process.StartInfo.Arguments = "/C " +
                    @"FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO " +
                    Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" " +
                    @"-rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace " +
                    @"-ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                    @"DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                // Path case does not matter when Windows resolves this folder, unlike the case of
                // the findstr text in the directory passes.
                folder_Removed = "Windows" + @"\" + "WinSxS" + @"\" + "Backup";
                Remove_Process.StartInfo.Arguments = "/C " +
                    @"FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO " +
                    Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" " +
                    @"-rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace " +
                    @"-ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                    @"DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                folder_Removed = "Windows" + @"\" + "winsxs" + @"\" + "FileMaps";
                Remove_Process.StartInfo.Arguments = "/C " +
                    @"FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO " +
                    Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" " +
                    @"-rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace " +
                    @"-ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                    @"DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                folder_Removed = "Windows" + @"\" + "winsxs" + @"\" + "Manifests";
                Remove_Process.StartInfo.Arguments = "/C " +
                    @"FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO " +
                    Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" " +
                    @"-rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace " +
                    @"-ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                    @"DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                // Registry target in the image's software hive, loaded as WR8_Software under HKLM.
                // Unlike file targets, it is not prefixed with WR8_MountFolder.
                folder_Removed = "HKEY_LOCAL_MACHINE" + @"\" + "WR8_Software" + @"\" + "Microsoft" + @"\" + "Windows" + @"\" +
                    "CurrentVersion" + @"\" + "Component Based Servicing" + @"\" + "PackageDetect";
                // Key pass. REG QUERY /S /K /F "*ru-ru*" searches subkey names only, recursively,
                // and prints each matching key's full path. FOR hands each path to SetACL with -ot
                // reg, then to REG DELETE /F, which removes the key and its subkeys without
                // prompting.
                Remove_Process.StartInfo.Arguments = "/C " +
                    @"FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed +
                    @"*""') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner " +
                    @"-ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                    @"REG DELETE ""%X"" /F";
                Remove_Process.Start();

                folder_Removed = "HKEY_LOCAL_MACHINE" + @"\" + "WR8_Software" + @"\" + "Microsoft" + @"\" + "Windows" + @"\" +
                    "CurrentVersion" + @"\" + "SideBySide" + @"\" + "Winners";
                Remove_Process.StartInfo.Arguments = "/C " +
                    @"FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed +
                    @"*""') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner " +
                    @"-ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                    @"REG DELETE ""%X"" /F";
                Remove_Process.Start();

                // Waits on the Winners pass so that its deletions finish before the same Winners
                // key is searched again for "russian".
                Remove_Process.WaitForExit();

                // Third batch: winsxs directories whose path contains the lower-case literal
                // "russian", matching manifest files, and matching Winners keys.
                component_Removed = "russian";
                folder_Removed = "Windows" + @"\" + "winsxs";
                Remove_Process.StartInfo.Arguments = "/C " +
                    @"FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " +
                    Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" " +
                    @"-actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                    @"RD /S /Q ""%X"" & " +
                    @"RD /S /Q ""%X""";
                Remove_Process.Start();

                folder_Removed = "Windows" + @"\" + "winsxs" + @"\" + "Manifests";
                Remove_Process.StartInfo.Arguments = "/C " +
                    @"FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO " +
                    Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" " +
                    @"-rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace " +
                    @"-ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                    @"DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                folder_Removed = "HKEY_LOCAL_MACHINE" + @"\" + "WR8_Software" + @"\" + "Microsoft" + @"\" + "Windows" + @"\" +
                    "CurrentVersion" + @"\" + "SideBySide" + @"\" + "Winners";
                Remove_Process.StartInfo.Arguments = "/C " +
                    @"FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed +
                    @"*""') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner " +
                    @"-ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                    @"REG DELETE ""%X"" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Pattern *7ru.* for files under Globalization\ELS. This batch and the next each
                // end with their own WaitForExit.
                component_Removed = "7ru.";
                folder_Removed = "Windows" + @"\" + "Globalization" + @"\" + "ELS";
                Remove_Process.StartInfo.Arguments = "/C " +
                    @"FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO " +
                    Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" " +
                    @"-rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace " +
                    @"-ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                    @"DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Pattern *lm.ru* for files under SKB\LanguageModels, run as a single-command
                // batch.
                component_Removed = "lm.ru";
                folder_Removed = "Windows" + @"\" + "SKB" + @"\" + "LanguageModels";
                Remove_Process.StartInfo.Arguments = "/C " +
                    @"FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO " +
                    Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" " +
                    @"-rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace " +
                    @"-ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                    @"DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Pattern *prm0019*, searched recursively under both System32 and SysWOW64. The
                // two WHERE scans run together, and only the second is waited on.
                component_Removed = "prm0019";
                folder_Removed = "Windows" + @"\" + "System32";
                Remove_Process.StartInfo.Arguments = "/C " +
                    @"FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO " +
                    Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" " +
                    @"-rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace " +
                    @"-ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                    @"DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                folder_Removed = "Windows" + @"\" + "SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C " +
                    @"FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO " +
                    Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" " +
                    @"-rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace " +
                    @"-ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                    @"DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Here component_Removed is a value name, not a search pattern. The Rfc1766 key's
                // owner and ACL are set directly, then REG DELETE /V removes only the value named
                // 0419 and leaves the key in place.
                component_Removed = "0419";
                folder_Removed = "HKEY_LOCAL_MACHINE" + @"\" + "WR8_Software" + @"\" + "Classes" + @"\" + "MIME" + @"\" + "Database" + @"\" +
                    "Rfc1766";
                // No FOR loop: the key path is quoted literally. If the key is absent, SetACL and
                // REG DELETE fail inside the shell, and no exception reaches this code.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg " +
                    @"-actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace " +
                    @"-ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                    @"REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // System hive of the image, loaded as WR8_System. ControlSet001 is named directly,
                // and the whole Russian_Default key is deleted.
                folder_Removed = "HKEY_LOCAL_MACHINE" + @"\" + "WR8_System" + @"\" + "ControlSet001" + @"\" + "Control" + @"\" + "ContentIndex" + @"\" +
                    "Language" + @"\" + "Russian_Default";
                // The two SetACL runs are chained with &, so REG DELETE runs whatever their exit
                // codes are.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner " +
                    @"-ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                    @"REG DELETE """ + folder_Removed + @""" /F";
                Remove_Process.Start();

                // Any key under Classes whose name contains this GUID is listed by REG QUERY /S /K
                // and deleted together with its subkeys. The search spans the whole Classes tree,
                // and no wait follows, so it runs alongside the next GUID search.
                component_Removed = "E06A0DDD-E81A-4E93-8A8D-F386C3A1B670";
                folder_Removed = "HKEY_LOCAL_MACHINE" + @"\" + "WR8_Software" + @"\" + "Classes";
                Remove_Process.StartInfo.Arguments = "/C " +
                    @"FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed +
                    @"*""') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner " +
                    @"-ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                    @"REG DELETE ""%X"" /F";
                Remove_Process.Start();

                // Second GUID search over the same Classes tree. component_Removed is reassigned
                // before Arguments is rebuilt, so the two command lines differ only in the GUID.
                component_Removed = "2CB6CDA4-1C14-4392-A8EC-81EEF1F2E079";
                folder_Removed = "HKEY_LOCAL_MACHINE" + @"\" + "WR8_Software" + @"\" + "Classes";
                Remove_Process.StartInfo.Arguments = "/C " +
                    @"FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed +
                    @"*""') DO " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner " +
                    @"-ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                    @"REG DELETE ""%X"" /F";
                Remove_Process.Start();

                // Waits on the last GUID search before Close releases the resources of the last
                // started process. The boot block below calls Start again on the same object.
                Remove_Process.WaitForExit();

                Remove_Process.Close();

                // Execute 2

                if (this.ActivateBootMount.Checked == BootMount_Yes)
                {
                    // Boot-image block. It applies the same patterns under WR8_MountBootFolder and
                    // the WR8_Boot_Software hive. The Program Files ink,
                    // BitLockerDiscoveryVolumeContents, russian, ELS, SKB, prm0019, ContentIndex
                    // and GUID passes have no counterpart here.
                    component_Removed = "ru-RU";
                    folder_Removed = "Windows" + @"\" + "Boot";
                    // Chains four RD /S /Q runs for each match. Once %X is gone, the later runs
                    // only report that the path is missing.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        @"FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" " +
                        @"-actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                        @"RD /S /Q ""%X"" & " +
                        @"RD /S /Q ""%X"" & " +
                        @"RD /S /Q ""%X"" & " +
                        @"RD /S /Q ""%X""";
                    Remove_Process.Start();

                    // Boot is waited on alone, while System32 and SysWOW64 below start together
                    // and only the latter is waited on.
                    Remove_Process.WaitForExit();

                    folder_Removed = "Windows" + @"\" + "System32";
                    Remove_Process.StartInfo.Arguments = "/C " +
                        @"FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" " +
                        @"-actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                        @"RD /S /Q ""%X"" & " +
                        @"RD /S /Q ""%X"" & " +
                        @"RD /S /Q ""%X"" & " +
                        @"RD /S /Q ""%X""";
                    Remove_Process.Start();

                    folder_Removed = "Windows" + @"\" + "SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C " +
                        @"FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" " +
                        @"-actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                        @"RD /S /Q ""%X"" & " +
                        @"RD /S /Q ""%X"" & " +
                        @"RD /S /Q ""%X"" & " +
                        @"RD /S /Q ""%X""";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // Lower case again for the winsxs, file and registry passes, mirroring the
                    // main image.
                    component_Removed = "ru-ru";
                    folder_Removed = "Windows" + @"\" + "winsxs";
                    Remove_Process.StartInfo.Arguments = "/C " +
                        @"FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" " +
                        @"-actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                        @"RD /S /Q ""%X"" & " +
                        @"RD /S /Q ""%X"" & " +
                        @"RD /S /Q ""%X"" & " +
                        @"RD /S /Q ""%X""";
                    Remove_Process.Start();

                    folder_Removed = "Windows" + @"\" + "WinSxS" + @"\" + "Backup";
                    Remove_Process.StartInfo.Arguments = "/C " +
                        @"FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" " +
                        @"-rec cont_obj -silent & " +
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace " +
                        @"-ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                        @"DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    folder_Removed = "Windows" + @"\" + "winsxs" + @"\" + "FileMaps";
                    Remove_Process.StartInfo.Arguments = "/C " +
                        @"FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" " +
                        @"-rec cont_obj -silent & " +
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace " +
                        @"-ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                        @"DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = "Windows" + @"\" + "winsxs" + @"\" + "Manifests";
                    Remove_Process.StartInfo.Arguments = "/C " +
                        @"FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" """ + "*" + component_Removed + @"*""') DO " +
                        Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" " +
                        @"-rec cont_obj -silent & " +
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace " +
                        @"-ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                        @"DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // Boot image's software hive, addressed as WR8_Boot_Software. It must be
                    // present under HKLM for REG QUERY to list anything.
                    folder_Removed = "HKEY_LOCAL_MACHINE" + @"\" + "WR8_Boot_Software" + @"\" + "Microsoft" + @"\" + "Windows" + @"\" +
                        "CurrentVersion" + @"\" + "Component Based Servicing" + @"\" + "PackageDetect";
                    Remove_Process.StartInfo.Arguments = "/C " +
                        @"FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed +
                        @"*""') DO " +
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner " +
                        @"-ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                        @"REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    folder_Removed = "HKEY_LOCAL_MACHINE" + @"\" + "WR8_Boot_Software" + @"\" + "Microsoft" + @"\" + "Windows" + @"\" +
                        "CurrentVersion" + @"\" + "SideBySide" + @"\" + "Winners";
                    Remove_Process.StartInfo.Arguments = "/C " +
                        @"FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed +
                        @"*""') DO " +
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner " +
                        @"-ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                        @"REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // Value-only delete of 0419 under the boot hive's Rfc1766 key, as in the main
                    // image.
                    component_Removed = "0419";
                    folder_Removed = "HKEY_LOCAL_MACHINE" + @"\" + "WR8_Boot_Software" + @"\" + "Classes" + @"\" + "MIME" + @"\" + "Database" + @"\" +
                        "Rfc1766";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg " +
                        @"-actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace " +
                        @"-ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                        @"REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // Released again after the boot-image block. When the box is unchecked, the
                    // Close above is the last use.
                    Remove_Process.Close();
                }
            }
            catch (Exception ex)
            {
                // Any exception thrown in the try block, such as a failing Process.Start, ends
                // both blocks at once. Failures of cmd, SetACL, RD, DEL or REG inside a started
                // process do not throw and are not seen here.
                e = ex;
                errMsg = "" + e.Message + "";
                RemoverApply_Error();
            }
            // Runs after the try/catch, so totalCompo is reported whether the removal finished or
            // was cut short by an exception.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        #endregion
    }
}
