/*
 * Applies the setting chosen for one service to that service's key under HKLM\WR8_System. The
 * setting is the fourth attribute of the current XML list item: values 1 to 4 set the start type,
 * and 5 strips the service and its BranchCache and PeerDist files and registry entries from the
 * tree under WR8_MountFolder. Removal loads a cmd command line into
 * Remove_Process.StartInfo.Arguments and starts it, one search-and-delete step after another.
 * Before each step the shared fields component_Removed and folder_Removed are reset to hold the
 * search term and the place to search. Most steps list the matches, make the Administrators group
 * owner of each with SetACL from Folder_Apps, grant it full access, and then delete it. Any
 * exception ends the remaining steps and calls RemoverApply_Error, and progress is reported
 * through bGW_RemoverApply in every case.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Each branch reads the mode again with an exact string comparison. A value such as " 5"
        /// or "05" matches no branch, and the method then only reports progress.
        /// </summary>
        void Services_BranchCacheService()
        {
            // Both locals start as null and are set only in the catch block below.
            string error = null;
            Exception e = null;

            try
            {
                // The service key name sits in the shared field so the registry paths below can be
                // built from it. Branch 5 later overwrites the field with other search terms, so
                // nothing after that point can rely on it still naming the service.
                component_Removed = "PeerDistSvc";

            
                // Mode 1 writes Start 2 with DelayedAutostart 1, which Windows treats as automatic
                // start delayed until after boot. Registry.SetValue converts the string values to
                // DWORD numbers because of the RegistryValueKind given.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1")
                {
                    // Registry.SetValue creates the key path if it does not exist, so a missing
                    // service key is created rather than reported as an error.
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "DelayedAutostart", "1", RegistryValueKind.DWord);
                }

                // Mode 2 is plain automatic start: Start 2 with DelayedAutostart set back to 0.
                // This clears a delay left from an earlier mode 1 run.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2")
                {
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "DelayedAutostart", "0", RegistryValueKind.DWord);
                }

                // Mode 3 sets manual start and leaves DelayedAutostart as it was.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3")
                {
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "3", RegistryValueKind.DWord);
                }

                // Mode 4 disables the service, again without touching DelayedAutostart.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4")
                {
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "4", RegistryValueKind.DWord);
                }

                // BranchCache.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5")
                {
                    // PeerDist Client Folders.
                    component_Removed = "windows-peerdist";
                    // Here folder_Removed holds a path relative to WR8_MountFolder and is joined
                    // to it with a backslash. Later steps reuse the same field for full registry
                    // key paths.
                    folder_Removed = "Windows\\WinSxS";
                    // FOR /F runs the inner command and passes each output line whole as %X,
                    // because tokens=* keeps the full line. DIR /A:D /B /S prints the full path of
                    // every directory under WinSxS. The pipe is escaped as ^| so the outer cmd
                    // hands it to the inner command instead of splitting the FOR line. findstr /C:
                    // keeps lines that contain the term as a literal, case-sensitive substring.
                    // For each match, SetACL sets the S-1-5-32-544 group as owner, grants it full
                    // control, and then RD /S /Q removes the tree.
                    Remove_Process.StartInfo.Arguments = "/C " +
                                                         "FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN " +
                                                             "('DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & " +
                                                         "RD /S /Q " + '"' + "%X" + '"' + " & " +
                                                         "RD /S /Q " + '"' + "%X" + '"';
                    // Start returns as soon as cmd is launched. The next step replaces the
                    // arguments and starts again without waiting, so these steps can run at the
                    // same time until a WaitForExit is reached.
                    Remove_Process.Start();

                    // In Manifests the matches are files rather than directories, so WHERE /r
                    // lists them recursively, with the term wrapped in * on both sides.
                    folder_Removed = @"Windows\WinSxS\Manifests";
                    // Each file that WHERE lists gets the same owner and access change, then DEL
                    // runs with three switches. /F allows read-only files, /Q suppresses prompts,
                    // and /A:A limits deletion to files that have the archive attribute set.
                    Remove_Process.StartInfo.Arguments = "/C " +
                                                         "FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN " +
                                                             "('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @""" " + '"' + @"*" + component_Removed + @"*" + '"' + "') DO " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on \"" + "%X" + '"' + " -ot file -actn setowner -ownr \"" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on \"" + "%X" + '"' + " -ot file -actn ace -ace \"" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & " +
                                                         "DEL /F /Q /A:A " + '"' + "%X" + '"';
                    Remove_Process.Start();

                    // Here folder_Removed is a full registry key, not a folder. REG QUERY /S /K /F
                    // lists every subkey under SideBySide\Winners whose name contains the term,
                    // without regard to case.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // Each listed key goes to SetACL with -ot reg instead of -ot file. REG DELETE
                    // /F then removes the key and its subkeys without prompting.
                    Remove_Process.StartInfo.Arguments = "/C " +
                                                         "FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN " +
                                                             "('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " +
                                                             "" + Folder_Apps + "\\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                                                             "" + Folder_Apps + "\\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & " +
                                                             "REG DELETE " + '"' + "%X" + '"' + " /F";
                    Remove_Process.Start();

                    // PeerDist Common Resources Folders.
                    component_Removed = "windows-p..st-common.resources";
                    // The same three steps repeat for this second term: directories in WinSxS,
                    // manifest files, and Winners keys. The dots in the term are plain characters
                    // to findstr /C:, WHERE and REG QUERY alike.
                    folder_Removed = "Windows\\WinSxS";
                    Remove_Process.StartInfo.Arguments = "/C " +
                                                         "FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN " +
                                                             "('DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & " +
                                                         "RD /S /Q " + '"' + "%X" + '"' + " & " +
                                                         "RD /S /Q " + '"' + "%X" + '"';
                    Remove_Process.Start();

                    folder_Removed = @"Windows\WinSxS\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C " +
                                                         "FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN " +
                                                             "('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @""" " + '"' + @"*" + component_Removed + @"*" + '"' + "') DO " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on \"" + "%X" + '"' + " -ot file -actn setowner -ownr \"" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on \"" + "%X" + '"' + " -ot file -actn ace -ace \"" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & " +
                                                         "DEL /F /Q /A:A " + '"' + "%X" + '"';
                    Remove_Process.Start();

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments = "/C " +
                                                         "FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN " +
                                                             "('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " +
                                                             "" + Folder_Apps + "\\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                                                             "" + Folder_Apps + "\\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & " +
                                                             "REG DELETE " + '"' + "%X" + '"' + " /F";
                    Remove_Process.Start();

                    // WaitForExit blocks only until the most recently started cmd, the Winners
                    // step, exits. Commands started earlier through this object keep running on
                    // their own and are not waited on.
                    Remove_Process.WaitForExit();

                    // For BranchCache the directory search covers System32 and then SysWOW64, each
                    // as its own command, using the same DIR plus findstr pattern as the WinSxS
                    // steps.
                    component_Removed = "BranchCache";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = "/C " +
                                                         "FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN " +
                                                             "('DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & " +
                                                         "RD /S /Q " + '"' + "%X" + '"' + " & " +
                                                         "RD /S /Q " + '"' + "%X" + '"';
                    Remove_Process.Start();

                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C " +
                                                         "FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN " +
                                                             "('DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & " +
                                                         "RD /S /Q " + '"' + "%X" + '"' + " & " +
                                                         "RD /S /Q " + '"' + "%X" + '"';
                    Remove_Process.Start();

                    // From here the WHERE pattern has a trailing * only, so it matches names that
                    // start with PeerDist. A name with the term later in it, such as
                    // xPeerDist.dll, is not listed.
                    component_Removed = "PeerDist";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = "/C " +
                                                         "FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN " +
                                                             "('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @""" " + '"' + component_Removed + @"*" + '"' + "') DO " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on \"" + "%X" + '"' + " -ot file -actn setowner -ownr \"" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on \"" + "%X" + '"' + " -ot file -actn ace -ace \"" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & " +
                                                         "DEL /F /Q /A:A " + '"' + "%X" + '"';
                    Remove_Process.Start();

                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C " +
                                                         "FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN " +
                                                             "('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @""" " + '"' + component_Removed + @"*" + '"' + "') DO " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on \"" + "%X" + '"' + " -ot file -actn setowner -ownr \"" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on \"" + "%X" + '"' + " -ot file -actn ace -ace \"" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & " +
                                                         "DEL /F /Q /A:A " + '"' + "%X" + '"';
                    Remove_Process.Start();

                    // WinSxS is searched again, now for files: the earlier DIR steps removed
                    // matching folders, and this pass lists files with the prefix anywhere below
                    // WinSxS.
                    folder_Removed = @"Windows\WinSxS";
                    Remove_Process.StartInfo.Arguments = "/C " +
                                                         "FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN " +
                                                             "('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @""" " + '"' + component_Removed + @"*" + '"' + "') DO " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on \"" + "%X" + '"' + " -ot file -actn setowner -ownr \"" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on \"" + "%X" + '"' + " -ot file -actn ace -ace \"" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & " +
                                                         "DEL /F /Q /A:A " + '"' + "%X" + '"';
                    Remove_Process.Start();

                    // Waits for the WinSxS file search started just above to finish before the
                    // BranchCache file searches begin.
                    Remove_Process.WaitForExit();

                    // BranchCache files in System32 and SysWOW64 are matched by prefix, like the
                    // PeerDist files above.
                    component_Removed = "BranchCache";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = "/C " +
                                                         "FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN " +
                                                             "('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @""" " + '"' + component_Removed + @"*" + '"' + "') DO " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on \"" + "%X" + '"' + " -ot file -actn setowner -ownr \"" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on \"" + "%X" + '"' + " -ot file -actn ace -ace \"" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & " +
                                                         "DEL /F /Q /A:A " + '"' + "%X" + '"';
                    Remove_Process.Start();

                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C " +
                                                         "FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN " +
                                                             "('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @""" " + '"' + component_Removed + @"*" + '"' + "') DO " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on \"" + "%X" + '"' + " -ot file -actn setowner -ownr \"" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on \"" + "%X" + '"' + " -ot file -actn ace -ace \"" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & " +
                                                         "DEL /F /Q /A:A " + '"' + "%X" + '"';
                    Remove_Process.Start();

                    // Unlike the two searches before it, this WinSxS pattern puts * on both sides
                    // of BranchCache. A name with text before the term therefore matches here but
                    // would not in System32 or SysWOW64.
                    folder_Removed = @"Windows\WinSxS";
                    Remove_Process.StartInfo.Arguments = "/C " +
                                                         "FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN " +
                                                             "('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @""" " + '"' + "*" + component_Removed + @"*" + '"' + "') DO " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on \"" + "%X" + '"' + " -ot file -actn setowner -ownr \"" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on \"" + "%X" + '"' + " -ot file -actn ace -ace \"" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & " +
                                                         "DEL /F /Q /A:A " + '"' + "%X" + '"';
                    Remove_Process.Start();

                    // PeerToPeerCaching files under PolicyDefinitions are matched by prefix, and
                    // since WHERE /r recurses, this includes files in its subfolders.
                    component_Removed = "PeerToPeerCaching";
                    folder_Removed = @"Windows\PolicyDefinitions";
                    Remove_Process.StartInfo.Arguments = "/C " +
                                                         "FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN " +
                                                             "('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @""" " + '"' + component_Removed + @"*" + '"' + "') DO " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on \"" + "%X" + '"' + " -ot file -actn setowner -ownr \"" + @"n:S-1-5-32-544" + @""" -rec cont_obj -silent & " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on \"" + "%X" + '"' + " -ot file -actn ace -ace \"" + @"n:S-1-5-32-544;p:full" + @""" -rec cont_obj -silent & " +
                                                         "DEL /F /Q /A:A " + '"' + "%X" + '"';
                    Remove_Process.Start();

                    // Lets the PolicyDefinitions deletion finish before the registry steps below
                    // start.
                    Remove_Process.WaitForExit();

                    // PeerDist Service Registry.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\PeerDistSvc";
                    // A single known key needs no FOR loop. Owner and full access are set on
                    // PeerDistSvc and its subkeys, then REG DELETE /F removes the whole key, the
                    // same key whose Start value the other modes write.
                    Remove_Process.StartInfo.Arguments = "/C " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & " +
                                                         "REG DELETE " + '"' + folder_Removed + '"' + " /F";
                    Remove_Process.Start();

                    // PeerDist Firewall Rules.
                    Remove_Process.WaitForExit();

                    // Firewall rules are stored as named values, so component_Removed now holds a
                    // value name rather than a search pattern. The eight rule steps below differ
                    // only in that name.
                    component_Removed = "PeerDist Allow WSD In";
                    // The key path is assigned again on every rule step although it never changes
                    // between them.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\SharedAccess\Parameters\FirewallPolicy\RestrictedServices\Static\System";
                    // Owner and access are applied recursively to the whole Static\System key on
                    // each rule step. REG DELETE /V then removes only the named value and leaves
                    // the key and its other values in place.
                    Remove_Process.StartInfo.Arguments = "/C " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & " +
                                                         "REG DELETE " + '"' + folder_Removed + '"' + " /F /V " + '"' + component_Removed + '"';
                    Remove_Process.Start();

                    component_Removed = "PeerDist Allow WSD In 2";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\SharedAccess\Parameters\FirewallPolicy\RestrictedServices\Static\System";
                    Remove_Process.StartInfo.Arguments = "/C " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & " +
                                                         "REG DELETE " + '"' + folder_Removed + '"' + " /F /V " + '"' + component_Removed + '"';
                    Remove_Process.Start();

                    component_Removed = "PeerDist Allow WSD Out";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\SharedAccess\Parameters\FirewallPolicy\RestrictedServices\Static\System";
                    Remove_Process.StartInfo.Arguments = "/C " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & " +
                                                         "REG DELETE " + '"' + folder_Removed + '"' + " /F /V " + '"' + component_Removed + '"';
                    Remove_Process.Start();

                    component_Removed = "PeerDist Allow WSD Out 2";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\SharedAccess\Parameters\FirewallPolicy\RestrictedServices\Static\System";
                    Remove_Process.StartInfo.Arguments = "/C " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & " +
                                                         "REG DELETE " + '"' + folder_Removed + '"' + " /F /V " + '"' + component_Removed + '"';
                    Remove_Process.Start();

                    // The TCP and Block rules follow the WSD ones with the same pattern, and none
                    // of these eight commands is waited on before the next starts.
                    component_Removed = "PeerDist Allow TCP In";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\SharedAccess\Parameters\FirewallPolicy\RestrictedServices\Static\System";
                    Remove_Process.StartInfo.Arguments = "/C " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & " +
                                                         "REG DELETE " + '"' + folder_Removed + '"' + " /F /V " + '"' + component_Removed + '"';
                    Remove_Process.Start();

                    component_Removed = "PeerDist Allow TCP Out";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\SharedAccess\Parameters\FirewallPolicy\RestrictedServices\Static\System";
                    Remove_Process.StartInfo.Arguments = "/C " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & " +
                                                         "REG DELETE " + '"' + folder_Removed + '"' + " /F /V " + '"' + component_Removed + '"';
                    Remove_Process.Start();

                    component_Removed = "PeerDist Block In";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\SharedAccess\Parameters\FirewallPolicy\RestrictedServices\Static\System";
                    Remove_Process.StartInfo.Arguments = "/C " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & " +
                                                         "REG DELETE " + '"' + folder_Removed + '"' + " /F /V " + '"' + component_Removed + '"';
                    Remove_Process.Start();

                    component_Removed = "PeerDist Block Out";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\SharedAccess\Parameters\FirewallPolicy\RestrictedServices\Static\System";
                    Remove_Process.StartInfo.Arguments = "/C " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & " +
                                                         "REG DELETE " + '"' + folder_Removed + '"' + " /F /V " + '"' + component_Removed + '"';
                    Remove_Process.Start();

                    // BranchCache Registry.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\VolumeCaches\BranchCache";
                    // The VolumeCaches\BranchCache key is deleted whole, subkeys included, after
                    // the same owner and access change.
                    Remove_Process.StartInfo.Arguments = "/C " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & " +
                                                         "REG DELETE " + '"' + folder_Removed + '"' + " /F";
                    Remove_Process.Start();

                    // The PeerDist key under Windows NT\CurrentVersion in WR8_Software is removed
                    // the same way. This step and the one above start without a wait between them.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\PeerDist";
                    Remove_Process.StartInfo.Arguments = "/C " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & " +
                                                         "REG DELETE " + '"' + folder_Removed + '"' + " /F";
                    Remove_Process.Start();

                    // The GUID is matched as a substring of key names anywhere under
                    // WR8_Software\Classes. Every subkey whose name contains it is listed and
                    // deleted, not only a key with exactly that name.
                    component_Removed = @"DE661907-527D-4d6a-B6A6-EBC7F88D9B95";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // REG QUERY /S walks all of Classes, and the WaitForExit after this step lets
                    // the scan and its deletions end before the second GUID is searched.
                    Remove_Process.StartInfo.Arguments = "/C " +
                                                         "FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN " +
                                                             "('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & " +
                                                         "REG DELETE " + '"' + "%X" + '"' + " /F";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // The second GUID is handled exactly like the first, with the same substring
                    // match over all of Classes.
                    component_Removed = @"3292A418-BAC2-4BBF-BB07-66A1CB3B8B7D";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = "/C " +
                                                         "FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN " +
                                                             "('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + @"n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                                                         "" + Folder_Apps + "\\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + @"n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & " +
                                                         "REG DELETE " + '"' + "%X" + '"' + " /F";
                    Remove_Process.Start();

                    // Waits for the last Classes search and its deletions to end before the
                    // process object is closed.
                    Remove_Process.WaitForExit();

                    // Close releases the resources tied to the last started process. The object is
                    // not started again in this method after this point.
                    Remove_Process.Close();
                }
            }
            catch (Exception err)
            {
                // Any exception from the registry writes or from starting a process lands here and
                // skips every later step. Commands already started keep running, since nothing
                // here stops them.
                e = err;

                // The exception message is copied into the local error.
                error = "" + e.Message + "";
                // RemoverApply_Error takes no arguments, so this call does not pass it the caught
                // exception or the message.
                RemoverApply_Error();
            }

            // Progress is reported after the try/catch, so it runs on success, on failure, and for
            // mode values that match no branch. The value passed is the shared totalCompo field,
            // not a count worked out in this method.
            bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
    }
}
