/*
 * Turns the Windows Update service in the Windows tree under WR8_MountFolder on, off or out,
 * through the registry keys WR8_System and WR8_Software under HKEY_LOCAL_MACHINE. The choice comes
 * from the fourth attribute of list entry i, which is a shared field. Values 1 to 4 only rewrite
 * the service's start settings. Value 5 removes the component through a long series of
 * command-interpreter launches on the shared Remove_Process: each one finds matching folders,
 * files or keys, makes the Administrators group their owner with full control, and deletes them.
 * Exceptions go to RemoverApply_Error, and progress is reported afterwards either way.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using BelraTro.Properties;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Takes no parameters and returns nothing. Its inputs are the shared index i into
        /// Xml_Temp_BelraTro_List and the ProtectImportantFiles check box, so callers must set i to
        /// this component's entry before calling. It reports progress only once, at the very end,
        /// so the form sees no progress while the removal commands are running. A failure shows
        /// only through RemoverApply_Error, because the method returns no status.
        /// </summary>
        private void Services_WindowsUpdateService()
        {
            // The try covers both the attribute lookup and every launch. A missing list item, a
            // missing attribute at index 3, or a Process.Start that throws stops the whole
            // sequence at that point, and whatever was already deleted stays deleted. A folder
            // that RD cannot remove or a key that REG cannot delete raises no exception here,
            // because this method never reads the exit code of any launched command.
            try
            {
                // The service key name is held in the shared field component_Removed so that the
                // four start-type branches can build their key paths from it. Branch 5 overwrites
                // the field at once and later deletes the service key through a literal path, so
                // this value only matters for settings 1 to 4.
                component_Removed = "wuauserv";
                // The setting is compared as exact text, so values such as " 1" or "01" match no
                // branch; in that case nothing changes and only progress is reported. The branches
                // are separate ifs rather than else-ifs, but each tests a different literal, so at
                // most one of them runs. The item and attribute lookup is repeated in every test,
                // so it is evaluated five times on each call that doesn't throw.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1")
                {
                    // Setting 1 writes Start 2, the automatic start type, and the next call adds
                    // DelayedAutostart 1 so that automatic start is delayed. Registry.SetValue
                    // takes the whole key path and creates any missing subkeys, so an absent path
                    // is created rather than reported. The numbers are passed as text with
                    // RegistryValueKind.DWord, so they are stored as 32-bit numbers, not as
                    // strings.
                    Registry.SetValue($@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\{component_Removed}", "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue($@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\{component_Removed}", "DelayedAutostart", "1", RegistryValueKind.DWord);
                }

                // Setting 2 keeps Start at 2 but writes DelayedAutostart 0. This clears a delay
                // left by an earlier run with setting 1. Without this second write, the service
                // would stay delayed even though plain automatic start was chosen.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2")
                {
                    Registry.SetValue($@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\{component_Removed}", "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue($@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\{component_Removed}", "DelayedAutostart", "0", RegistryValueKind.DWord);
                }

                // Setting 3 writes Start 3, the on-demand (manual) start type. DelayedAutostart is
                // not touched, so whatever value an earlier run wrote stays in the key.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3")
                {
                    Registry.SetValue($@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\{component_Removed}", "Start", "3", RegistryValueKind.DWord);
                }

                // Setting 4 writes Start 4, which marks the service as disabled. Nothing is
                // deleted, so choosing 1 or 2 on a later run writes Start 2 again and restores
                // automatic start.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4")
                {
                    Registry.SetValue($@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\{component_Removed}", "Start", "4", RegistryValueKind.DWord);
                }

                // Setting 5 removes the component instead of configuring it. Each step below
                // assigns component_Removed and folder_Removed first and only then builds
                // StartInfo.Arguments. The order matters because an interpolated string copies the
                // fields' current text when it is built, so assigning a field after the Arguments
                // line has no effect on the command already set up. The arguments begin with /C
                // and use cmd syntax, so Remove_Process must already be set up to run the command
                // interpreter.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5")
                {
                    // Each WinSxS entry is a name fragment, not a full folder name. The same
                    // fragment drives all three passes of its group: folders in WinSxS, files in
                    // Manifests, and keys under SideBySide\Winners.
                    component_Removed = "windows-windowsupdate";
                    // Here folder_Removed is relative to WR8_MountFolder, and the file-system
                    // commands put the mount path in front of it. The registry steps later put a
                    // full key path in the same field, so the field carries two kinds of value
                    // depending on the step.
                    folder_Removed = @"Windows\WinSxS";
                    // FOR /F with tokens=* and an empty delims takes each output line whole, so
                    // directory paths that contain spaces reach %X intact. DIR /A:D /B /S lists
                    // every directory under WinSxS as a full path, and findstr keeps the lines
                    // that contain the fragment. The pipe is written ^| so it belongs to the
                    // quoted inner command rather than splitting the outer one. For each path,
                    // SetACL makes the built-in Administrators group (S-1-5-32-544) the owner,
                    // grants it full control down the tree, and then RD /S /Q deletes the tree.
                    // The & separators run each command even if the one before it failed.
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S ""{WR8_MountFolder}\{folder_Removed}"" ^| findstr /C:""{component_Removed}""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    // Start launches the command and returns at once. The next step reconfigures
                    // the same Process object while this search may still be running, so the three
                    // passes for one fragment run side by side.
                    Remove_Process.Start();
                    // DIR /A:D lists only directories, so loose files in Manifests whose names
                    // contain the fragment would never reach the folder pass. This second pass
                    // handles those files by name.
                    folder_Removed = @"Windows\WinSxS\Manifests";
                    // WHERE /r walks the folder recursively and prints the full path of each file
                    // whose name matches *fragment*; the asterisks on both sides let the fragment
                    // appear anywhere in the name. The loop variable is written %X with a single
                    // percent sign, which is the form cmd expects on a command line; in a batch
                    // file it would have to be %%X. DEL /F /Q deletes read-only files without
                    // asking, and /A:A limits it to files that have the archive attribute set, so
                    // a matching file without that attribute is left in place.
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    // When WHERE finds nothing, it writes its message to the error stream. FOR /F
                    // reads only standard output, so the loop body never runs, and a fragment that
                    // is absent from the tree costs only the search time.
                    Remove_Process.Start();
                    // The third pass of each group works on the registry. This path is a full key
                    // starting with the short HKLM root and is not joined to the mount folder. It
                    // points into the WR8_Software key, not into HKLM\SOFTWARE itself.
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // REG QUERY with /S /K /F "*fragment*" searches every subkey below Winners,
                    // matches on key names only, and prints the full path of each match. FOR /F
                    // passes each path to SetACL with -ot reg and then to REG DELETE. Ownership
                    // and full control are set before the delete, so keys that the current account
                    // could not change become deletable, and -rec cont_obj carries the new rights
                    // down to subkeys. /F makes REG DELETE skip its confirmation prompt; without
                    // it each delete would wait for a yes/no answer.
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // The next fragment repeats the same three passes. Only the text in
                    // component_Removed differs from group to group, so a change to the command
                    // format has to be made in every copy.
                    component_Removed = "windows-w..wsupdateclient-core";
                    folder_Removed = @"Windows\WinSxS";
                    // findstr tests the whole path that DIR /S prints, not just the last folder
                    // name, so every folder beneath a matching folder matches too. DIR lists a
                    // folder before its contents, so RD removes the parent first, and the later
                    // lines name folders that no longer exist; those RD calls only print errors.
                    // For the same reason, the mount path itself must not contain the fragment, or
                    // every WinSxS folder would match.
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S ""{WR8_MountFolder}\{folder_Removed}"" ^| findstr /C:""{component_Removed}""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    // findstr runs without /I, so it compares case-sensitively. A folder whose
                    // name differs from the fragment only in letter case is not selected.
                    Remove_Process.Start();
                    folder_Removed = @"Windows\WinSxS\Manifests";
                    // The WHERE pattern is matched against the file name alone, unlike the findstr
                    // filter, so the mount path's own text never causes a match here. For example,
                    // a file named a_windows-w..wsupdateclient-core_b would match because of the
                    // surrounding asterisks.
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // The Winners search covers the whole subtree under that key. A nested key
                    // whose name contains the fragment is deleted on its own even when its parent
                    // key doesn't match.
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    // This launches the registry pass for the second fragment while the two file
                    // passes started just before it may still be running.
                    Remove_Process.Start();
                    // WaitForExit blocks until the process most recently started through
                    // Remove_Process ends, which here is the registry pass of the second fragment.
                    // It does not wait for the earlier launches in this batch, so some of them can
                    // still be working when the next group starts. The wait limits how far the
                    // method runs ahead of its commands; it does not make every step finish.
                    // Without a timeout, it can block for as long as that command runs.
                    Remove_Process.WaitForExit();
                    // From here on the rhythm is two fragment groups (six launches) and then one
                    // wait, so the six launches since the previous wait can overlap one another.
                    component_Removed = "windows-w..pdateclient-activex";
                    folder_Removed = @"Windows\WinSxS";
                    // FOR /F runs the inner DIR and findstr to the end and collects their output
                    // before the loop body starts. The list of matched folders is therefore fixed
                    // before any RD runs, and deletions made by the loop don't disturb the listing
                    // it works from.
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S ""{WR8_MountFolder}\{folder_Removed}"" ^| findstr /C:""{component_Removed}""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\WinSxS\Manifests";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // /K restricts REG QUERY to key names, so a value or data entry that merely
                    // contains the fragment doesn't count as a match, and the key holding it is
                    // kept.
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // For WHERE and REG QUERY, this fragment sits between two asterisks, so
                    // *windows-w..pdate-adm.resources* needs that exact run of characters
                    // somewhere in the name, with anything allowed before or after it.
                    component_Removed = "windows-w..pdate-adm.resources";
                    folder_Removed = @"Windows\WinSxS";
                    // RD /S /Q appears twice for each matched folder. When the first call
                    // succeeds, the second simply finds the folder gone and prints an error that
                    // nothing reads.
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S ""{WR8_MountFolder}\{folder_Removed}"" ^| findstr /C:""{component_Removed}""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\WinSxS\Manifests";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // REG QUERY's /F pattern treats * as a wildcard, so the pattern here needs
                    // only the fragment to appear somewhere in a key name. Whether that key sits
                    // directly under Winners or several levels below it makes no difference.
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // This is the second wait, after the next two fragment groups, the second of
                    // which is this .resources group.
                    Remove_Process.WaitForExit();
                    component_Removed = "windows-w..owsupdatediagnostic";
                    folder_Removed = @"Windows\WinSxS";
                    // Ownership is taken before the full-control entry is added because an
                    // object's owner can always change its permissions. Granting the
                    // Administrators group full control on a folder whose permissions it cannot
                    // change would fail, and the RD that follows would then hit access-denied
                    // errors.
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S ""{WR8_MountFolder}\{folder_Removed}"" ^| findstr /C:""{component_Removed}""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\WinSxS\Manifests";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // The client-aux group keeps the same three-pass layout. Its WinSxS folders,
                    // Manifests files and Winners keys are searched independently, so a fragment
                    // found in only one of the three places is still removed there.
                    component_Removed = "windows-w..owsupdateclient-aux";
                    folder_Removed = @"Windows\WinSxS";
                    // Folder_Apps is inserted without quotes, so cmd finds SetACL.exe through this
                    // command only when that path contains no spaces. WR8_MountFolder, by
                    // contrast, is quoted everywhere it appears.
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S ""{WR8_MountFolder}\{folder_Removed}"" ^| findstr /C:""{component_Removed}""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\WinSxS\Manifests";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // The path that FOR /F hands to SetACL and REG DELETE is the one REG QUERY
                    // printed for the match, so it already includes the root. It is used as
                    // printed, without being joined to folder_Removed.
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // This wait closes the batch made up of the diagnostic group and the
                    // client-aux group.
                    Remove_Process.WaitForExit();
                    component_Removed = "windows-w..lient-aux.resources";
                    folder_Removed = @"Windows\WinSxS";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S ""{WR8_MountFolder}\{folder_Removed}"" ^| findstr /C:""{component_Removed}""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\WinSxS\Manifests";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // The core .resources fragment and the two that follow it are handled the same
                    // way as the names they extend. They need their own groups because their
                    // fragments differ from the plain client-core and diagnostic fragments.
                    component_Removed = "windows-w..ient-core.resources";
                    folder_Removed = @"Windows\WinSxS";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S ""{WR8_MountFolder}\{folder_Removed}"" ^| findstr /C:""{component_Removed}""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\WinSxS\Manifests";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // This wait closes the batch made up of the aux .resources group and the core
                    // .resources group.
                    Remove_Process.WaitForExit();
                    component_Removed = "windows-w..iagnostic.resources";
                    folder_Removed = @"Windows\WinSxS";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S ""{WR8_MountFolder}\{folder_Removed}"" ^| findstr /C:""{component_Removed}""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\WinSxS\Manifests";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // This is the last WinSxS fragment before the standalone wusa group. The wait
                    // after it is the last point where two full fragment groups have been running
                    // together.
                    component_Removed = "windows-w..client-ui.resources";
                    folder_Removed = @"Windows\WinSxS";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S ""{WR8_MountFolder}\{folder_Removed}"" ^| findstr /C:""{component_Removed}""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\WinSxS\Manifests";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // windows-wusa as a findstr fragment also matches any longer name that
                    // contains it. For example, a folder named x-windows-wusa-y would be removed
                    // along with its contents.
                    component_Removed = "windows-wusa";
                    folder_Removed = @"Windows\WinSxS";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S ""{WR8_MountFolder}\{folder_Removed}"" ^| findstr /C:""{component_Removed}""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\WinSxS\Manifests";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // As in every Winners pass, a fragment with no matching key leaves REG QUERY
                    // printing nothing usable, so neither SetACL nor REG DELETE changes anything
                    // in that case.
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // This group has a wait of its own, so the WinSxS removals are followed by at
                    // most one more batch before the next kind of work begins.
                    Remove_Process.WaitForExit();
                    // The next two steps use the DIR and findstr folder search outside WinSxS:
                    // first under diagnostics\system, then under the task folders in
                    // System32\Tasks\Microsoft\Windows. Only directories whose full path contains
                    // WindowsUpdate with that exact capitalisation are removed, together with
                    // everything inside them. Loose files in those folders are not touched by this
                    // pass.
                    component_Removed = "WindowsUpdate";
                    folder_Removed = @"Windows\diagnostics\system";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S ""{WR8_MountFolder}\{folder_Removed}"" ^| findstr /C:""{component_Removed}""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    // This wait and the one after the task-folder pass each follow a single
                    // launch, so here WaitForExit does cover the whole step before the next one
                    // begins.
                    Remove_Process.WaitForExit();
                    // component_Removed is set again to the value it already holds; only
                    // folder_Removed changes for this step.
                    component_Removed = "WindowsUpdate";
                    folder_Removed = @"Windows\System32\Tasks\Microsoft\Windows";
                    // Only folders are deleted by this pass. A task file named after the fragment
                    // that sits directly in a folder whose path doesn't contain the fragment is
                    // left alone.
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S ""{WR8_MountFolder}\{folder_Removed}"" ^| findstr /C:""{component_Removed}""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // When ProtectImportantFiles is checked, this block is skipped. The wuapi
                    // files in System32 and SysWOW64 and the two Classes keys then stay in place,
                    // while the rest of the removal still runs. The check box is read once, when
                    // the removal reaches this point.
                    if (!ProtectImportantFiles.Checked)
                    {
                        // Here the WHERE pattern is wuapi* with no leading asterisk, so only names
                        // that begin with the fragment match, at any depth below System32.
                        // wuapi.dll, and a wuapi.dll.mui in a language subfolder, would both be
                        // picked up, while a name with wuapi in the middle would not.
                        component_Removed = "wuapi";
                        folder_Removed = @"Windows\System32";
                        Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                        Remove_Process.Start();
                        // SysWOW64 is searched separately because WHERE /r only walks the folder
                        // it is given, and the System32 pass never reaches the sibling SysWOW64
                        // tree.
                        folder_Removed = @"Windows\SysWOW64";
                        Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        // The two GUID-named keys in this block are searched anywhere under
                        // WR8_Software\Classes, with the root written as HKEY_LOCAL_MACHINE. REG
                        // accepts both this form and HKLM, so both spellings reach the same key
                        // tree.
                        component_Removed = "13639463-00DB-4646-803D-528026140D88";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        // With no braces in the pattern, *GUID* matches any key name that contains
                        // the GUID text, whether that is the bare GUID, the GUID in braces, or
                        // part of a longer name. Each such key is taken over and deleted, wherever
                        // it sits below Classes.
                        Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                        Remove_Process.Start();
                        // Each of the two protected searches is followed by a wait, so they finish
                        // one after the other before the block ends.
                        Remove_Process.WaitForExit();
                        component_Removed = "4CB43D7F-7EEE-4906-8698-60DA1C38F2FE";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                    }

                    // WindowsUpdate* is now a WHERE file pattern under Windows\diagnostics. That
                    // tree also holds the system subfolder whose matching directories were removed
                    // above, so this pass picks up files whose names start with the fragment
                    // anywhere in the tree.
                    component_Removed = "WindowsUpdate";
                    folder_Removed = @"Windows\diagnostics";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    // Under PolicyDefinitions the same prefix pattern also reaches files in
                    // language subfolders, because /r recurses. A WindowsUpdate.admx at the top
                    // level and a WindowsUpdate.adml in a language folder would both match.
                    folder_Removed = @"Windows\PolicyDefinitions";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    // In WinSxS the pattern gains a leading asterisk, *WindowsUpdate*. Any file
                    // anywhere in the WinSxS tree with the fragment in its name is deleted,
                    // including files inside component folders that the fragment-based folder
                    // passes did not match.
                    folder_Removed = @"Windows\WinSxS";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    // These three WHERE launches have no wait after them, so they overlap with the
                    // wucltux searches started next.
                    Remove_Process.Start();
                    // From here on, each name is searched as a prefix first in System32 and then
                    // in SysWOW64, two launches per name. A wait follows after one to three names.
                    component_Removed = "wucltux";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Every one of these searches walks the whole System32 or SysWOW64 tree again,
                    // language and driver subfolders included. The cost grows with the number of
                    // names rather than with the number of files actually removed.
                    component_Removed = "wushareduxresources";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    // WUSettingsProvider* is a prefix pattern, so it matches that name followed by
                    // any extension or further text, for example a .dll and its .dll.mui in a
                    // language folder.
                    component_Removed = "WUSettingsProvider";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // wuaext* and the wuaueng* search that follows are separate prefixes. They
                    // differ in their fourth letter, so neither search selects the other's files.
                    component_Removed = "wuaext";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    component_Removed = "wuaueng";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // wups2* runs before the plain wups* search further down. wups* would also
                    // match names that begin with wups2, so by the time that later search runs,
                    // the wups2 files are already gone, and only names starting with wups but not
                    // wups2 remain for it.
                    component_Removed = "wups2";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    // wuauclt shares its first four letters with wuaueng, but the pattern needs
                    // all seven letters, so it selects only names that start with wuauclt.
                    component_Removed = "wuauclt";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    // A hyphenated prefix such as WindowsUpdateClient-Core* matches only names
                    // that begin with the whole string, hyphen included.
                    component_Removed = "WindowsUpdateClient-Core";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // The service's own key and its event-log key are removed by fixed paths
                    // rather than by a search, so no FOR loop is needed: SetACL runs directly on
                    // folder_Removed and REG DELETE follows. If a key is already absent, these
                    // commands fail inside cmd without raising an exception here. Because the
                    // whole wuauserv key is deleted, setting 5 leaves no Start value behind.
                    folder_Removed = @"HKLM\WR8_System\ControlSet001\Services\wuauserv";
                    Remove_Process.StartInfo.Arguments = $@"/C {Folder_Apps}\SetACL.exe -on ""{folder_Removed}"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""{folder_Removed}"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""{folder_Removed}"" /F";
                    Remove_Process.Start();
                    // The key of the same name under EventLog\System lies in a different branch.
                    // Deleting the service key does not remove it, so it gets a step of its own.
                    folder_Removed = @"HKLM\WR8_System\ControlSet001\Services\EventLog\System\wuauserv";
                    Remove_Process.StartInfo.Arguments = $@"/C {Folder_Apps}\SetACL.exe -on ""{folder_Removed}"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""{folder_Removed}"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""{folder_Removed}"" /F";
                    Remove_Process.Start();
                    // The same GUID is searched under ControlPanel\NameSpace in both the native
                    // and the Wow6432Node part of WR8_Software. The 32-bit part is a separate
                    // subtree that a search starting under Microsoft never enters.
                    component_Removed = "36eef7db-88ad-4e81-ad49-0e313f0c35f8";
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    folder_Removed = @"HKLM\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // These four GUIDs are searched under the TaskCache\Tasks key, each followed
                    // by its own wait. Every key whose name contains the GUID is deleted together
                    // with its values and subkeys.
                    component_Removed = "1CC86295-18F6-4BFD-A5BD-80CCA631A8DD";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Schedule\TaskCache\Tasks";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "3ADFF372-FBAE-49AD-8CAD-8FD6E286C36A";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Schedule\TaskCache\Tasks";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "69BAF17B-83A6-4769-85D0-3CC760B69C2F";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Schedule\TaskCache\Tasks";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "6FB7E224-65EC-4378-8BCE-923855264F8C";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Schedule\TaskCache\Tasks";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // *WindowsUpdate* is searched across the whole CurrentVersion subtree of
                    // WR8_Software, which is far broader than the Winners searches. Any key below
                    // CurrentVersion whose name contains WindowsUpdate is deleted with everything
                    // under it, in any letter case, because REG QUERY /F ignores case unless /C is
                    // given.
                    component_Removed = "WindowsUpdate";
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // A long run of Classes searches starts here, mostly by GUID and a few by
                    // name, with a few launches between waits. Each search walks the whole Classes
                    // subtree on its own. This first one uses the HKLM spelling of the root, and
                    // the rest use HKEY_LOCAL_MACHINE.
                    component_Removed = "36eef7db-88ad-4e81-ad49-0e313f0c35f8";
                    folder_Removed = @"HKLM\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // This GUID is written in lower case, and some later ones mix cases. The
                    // matching ignores case, so the spelling here doesn't have to match the case
                    // used in the key names.
                    component_Removed = "cfbc05bc-1b9e-4693-a49c-4e7181d69e0a";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "f62fdd2e-66d2-423b-9a04-f71ea00f892a";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "1138506a-b949-46a7-b6c0-ee26499fdeaf";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // Searches in the same batch can list the same key, for example when one key's
                    // name contains two of the searched texts. Whichever loop reaches the key
                    // second finds it gone, and only that command's SetACL and REG DELETE fail.
                    Remove_Process.WaitForExit();
                    component_Removed = "A14BCA20-45C0-11E0-82F6-18A905ED82C3";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "7C09D778-E310-490C-A68C-5B3227F4A382";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "45CE3146-B912-4205-97F1-93409EC742FB";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "B4F78B84-3C10-4E48-B31C-D36E4884F462";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // If the most recent launch has already ended, WaitForExit returns at once, so
                    // a wait placed after a search that finds nothing costs nothing.
                    Remove_Process.WaitForExit();
                    component_Removed = "6391902E-5708-4BF7-9F0F-C77C677F8710";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "9920C724-C8BA-4035-9D4A-1956536DC6F9";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "AC6410D2-429E-4AE3-964F-90E7355C7545";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "E3717169-B341-4462-95FE-3FCF4448DD67";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    // Ownership is taken before the full-control entry is added because an owner
                    // can always rewrite a key's permissions. Adding the entry first would fail on
                    // keys whose permissions the current account may not change, and REG DELETE
                    // would then be refused.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "1D09D9E1-DF40-45EE-B281-08A8AEC91FED";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "939e4616-fd06-414e-9a80-4dd44f2ca581";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "653C5148-4DCE-4905-9CFD-1B23662D3D9E";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "ACD883FE-C0E6-4293-AD35-B3ACBD3EF3B3";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "6eb9f9b2-b096-426f-9188-2ab4fd281ed9";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "b8fc52f5-cb03-4e10-8bcb-e3ec794c54a5";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "f3b4e234-7a68-4e43-b813-e4ba55a065f6";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "784E29F4-5EBE-4279-9948-1E8FE941646D";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // The method switches back from registry keys to files here: wuwebv* in
                    // System32 and SysWOW64, with folder_Removed once again relative to the mount
                    // folder.
                    component_Removed = "wuwebv";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // wuapp* matches any name that begins with wuapp, whatever extension follows
                    // it.
                    component_Removed = "wuapp";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    // Earlier WindowsUpdate* file passes covered only diagnostics,
                    // PolicyDefinitions and WinSxS. This prefix search for WindowsUpdateDiagnostic
                    // is the one that reaches System32 and SysWOW64.
                    component_Removed = "WindowsUpdateDiagnostic";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // By this point the wups2 files have already been deleted, so in practice this
                    // prefix removes names that start with wups but not wups2.
                    component_Removed = "wups";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    // wusa* matches every name that begins with wusa in System32 and SysWOW64. The
                    // windows-wusa group earlier covered the WinSxS folders, Manifests files and
                    // Winners keys for the same name.
                    component_Removed = "wusa";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // wudriver* is the last file-name prefix. After it the method returns to
                    // registry searches until the end.
                    component_Removed = "wudriver";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    // WDI\Scenarios lies under WR8_System, so this is the one search in this
                    // stretch that goes through WR8_System instead of WR8_Software. The wait after
                    // it separates it from the Classes batches that follow.
                    component_Removed = "945a8954-c147-4acd-923f-40c45405a658";
                    folder_Removed = @"HKLM\WR8_System\ControlSet001\Control\WDI\Scenarios";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "B596CC9F-56E5-419E-A622-E01BB457431E";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "aef771da-f489-423e-bb0f-634ba8b0c56d";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "650503CF-9108-4DDC-A2CE-6C2341E1C582";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // Searches in the Classes run are independent of one another: each deletes
                    // whatever matches its own text. Reordering them changes which command finds a
                    // shared key first, but not which keys are gone at the end.
                    component_Removed = "BFE18E9C-6D87-4450-B37C-E02F0B373803";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "72C97D74-7C3B-40AE-B77D-ABDB22EBA6FB";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "85074451-173D-4091-8648-C0E196BB363E";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "26D32566-760A-40A2-AA82-A40366528916";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // This GUID is written with a lower-case group, and other searches here use
                    // all upper case. Since matching ignores case, both forms select the same
                    // keys.
                    component_Removed = "F8D253D9-89A4-4daa-87B6-1168369F0B21";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "C01B9BA0-BEA7-41BA-B604-D0A36F469133";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "5BAF654A-5A07-4264-A255-9FF54C7151E7";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "BB82C84F-2E85-42bd-B0E4-152EF5DD5F6F";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "D2E0FE7F-D23E-48E1-93C0-6FA8CC346474";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "B699E5E8-67FF-4177-88B0-3684A3388BFB";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "C2E88C2F-6F5B-4AAA-894B-55C847AD3A2D";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "317E92FC-1679-46FD-A0B5-F08914DD8623";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "32F1EEA8-D64C-4c24-8247-26E648A1D202";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "21690A61-3629-4E3B-A72D-BBC8A88DB81F";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "11c058e0-9f3e-4c90-a459-2553f2f9e011";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "12a66224-5e8a-4679-8941-0b9b960bf5ea";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // This is searched as a name fragment rather than a GUID, so a key named
                    // SoftwareDistribution.VistaWebControl.1 would match as well as the bare name.
                    component_Removed = "SoftwareDistribution.VistaWebControl";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "058F2991-6ADD-4948-89AF-82F58BCF2CCD";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "FB451BA6-8EF1-4816-BAEF-418315514939";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // The trailing dot is part of the search text. A key named
                    // Microsoft.Update.Session would match, but a key named just Microsoft.Update
                    // would not, because nothing in it carries the dot after the last word.
                    component_Removed = "Microsoft.Update.";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "6A92B07A-D821-4682-B423-5C805022CC4D";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // If WR8_Software is not present under HKEY_LOCAL_MACHINE, REG QUERY prints no
                    // key paths. The loop body then never runs, and nothing is deleted by this or
                    // any other Classes search.
                    component_Removed = "8C3F1CDD-6173-4591-AEBD-A56A53CA77C1";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "345C8244-43A3-4E32-A368-65F073B76F36";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "A700A634-2850-4C47-938A-9E4B6E5AF9A6";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "816858A4-260D-4260-933A-2585F1ABC76B";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "9B0353AA-0E52-44FF-B8B0-1F7FA0437F88";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "5C209F0B-BAD5-432A-9556-4699BED2638A";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "E7A4D634-7942-4DD9-A111-82228BA33901";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "2EE48F22-AF3C-405F-8970-F71BE12EE9A2";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // From here the Classes searches keep the same form: one GUID per step, each
                    // matched as free text inside key names.
                    component_Removed = "6abc136a-c3ca-4384-8171-cb2b1e59b8dc";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "b587f5c3-f57e-485f-bbf5-0d181c5cd0dc";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "C574DE85-7358-43F6-AAE8-8697E62D8BA7";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "503626A3-8E14-4729-9355-0FE664BD2321";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "54A2CB2D-9A0C-48B6-8A50-9ABB69EE2D02";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "B383CD1A-5CE9-4504-9F63-764B1236F191";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "A43C56D6-7451-48D4-AF96-B6CD2D0D9B7A";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "68F1C6F9-7ECC-4666-A464-247FE12496C3";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "e30984f1-b02b-4c27-a40f-23d11b8c1212";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "BF99AF76-B575-42AD-8AA4-33CBB5477AF1";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "E4F14E1E-689D-4218-A0B9-BC189C484A01";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "EFF90582-2DDC-480F-A06D-60F3FBC362C3";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "174C81FE-AECD-4DAE-B8A0-2C6318DD86A8";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "45F4F6F3-D602-4F98-9A8A-3EFA152AD2D3";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "673425BF-C082-4C7C-BDFD-569464B8E0CE";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "4A2F5C31-CFD9-410E-B7FB-29A653973A0F";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "324FF2C6-4981-4B04-9412-57481745AB24";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "BE56A644-AF0E-4E0E-A311-C1D8E695CBFF";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "7366EA16-7A1A-4EA2-B042-973D3E9CD99B";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // A single search stands between two waits here, so this step runs by itself
                    // and has finished before the next batch starts.
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "3A56BFB8-576C-43F7-9335-FE4838FD7E37";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // A GUID that appears only inside a registry value's data is not found,
                    // because /K limits matching to key names. A key that refers to this GUID only
                    // in a value survives.
                    component_Removed = "ED8BFE40-A60B-42ea-9652-817DFCFA23EC";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "0D521700-A372-4bef-828B-3D00C10ADEBD";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "A376DD5E-09D4-427F-AF7C-FED5B6E1C1D6";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "D31A5BAC-F719-4178-9DBB-5E2CB47FD18A";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "FA565B23-498C-47A0-979D-E7D5B1813360";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "7C907864-346C-4AEB-8F3F-57DA289F969F";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "D940F0F8-3CBB-4FD0-993F-471E7F2328AD";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "88AEE058-D4B0-4725-A2F1-814A67AE964C";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "81DDC1B8-9D35-47A6-B471-5B80F519223B";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    // None of these searches checks whether the key is still used by something
                    // else. Every key whose name contains the text is removed with all its
                    // subkeys.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "BC5513C8-B3B8-4BF7-A4D4-361C0D8C88BA";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "DAA4FDD0-4727-4DBE-A1E7-745DCA317144";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "B366DEBE-645B-43A5-B865-DDD82C345492";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "D9A59339-E245-4DBD-9686-4D5763E39624";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "ADE87BF7-7B56-4275-8FAB-B9B0E591844B";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "A7F04F3C-A290-435B-AADF-A116C3357A5C";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "07F7438C-7709-4CA5-B518-91279288134E";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "77254866-9F5B-4C8E-B9E2-C77A8530D64B";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "E01402D5-F8DA-43BA-A012-38894BD048F1";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "D40CFF62-E08C-4498-941A-01E25F0FD33C";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "46297823-9940-4C09-AED9-CD3EA6D05968";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "250E2106-8EFB-4705-9653-EF13C581B6A1";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "7B929C68-CCDC-4226-96B1-8724600B54C2";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "A37D00F5-7BB0-4953-B414-F9E98326F2E8";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // This search text ends with a closing brace, so the pattern becomes
                    // *8F45ABF1-F9AE-4B95-A933-F0F66E5056EA}*. It matches only names where the
                    // brace directly follows the GUID, such as the braced form; a key named with
                    // the bare GUID would not match.
                    component_Removed = "8F45ABF1-F9AE-4B95-A933-F0F66E5056EA}";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "9B1F122C-2982-4e91-AA8B-E071D54F2A4D";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "e60687f7-01a1-40aa-86ac-db1cbf673334";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "ECE5A19C-53BB-496F-9AE3-2283FBFAB78C";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "094B316F-7C55-404E-A0C2-17A589FA7A2E";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Launches in these batches share one console-less pattern: each cmd runs one
                    // REG QUERY, then one SetACL pair and one REG DELETE per match, and exits when
                    // its FOR loop ends.
                    component_Removed = "b65679e2-b9b7-45fd-b1c4-1dc5431973a1";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "600C0561-3A61-4D83-A0E3-C33022312645";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "AFCE43E5-977B-4B8A-B7B6-E26ECEC26DDF";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "91CAF7B0-EB23-49ED-9937-C52D817F46F7";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "918EFD1E-B5D8-4c90-8540-AEB9BDC56F9D";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "A976C28D-75A1-42AA-94AE-8AF8B872089A";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "C97AD11B-F257-420B-9D9F-377F733F6F68";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "C2BFB780-4539-4132-AB8C-0A8772013AB6";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "DDE02280-12B3-4E0B-937B-6747F6ACB286";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "23857E3C-02BA-44A3-9423-B1C900805F37";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "0BB8531D-7E8D-424F-986C-A0B8F60A3E7B";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "85713FA1-7796-4FA2-BE3B-E2D6124DD373";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "144FE9B0-D23D-4A8B-8634-FB4457533B7A";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "112EDA6B-95B3-476F-9D90-AEE82C6B8181";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // Lower-case and upper-case GUIDs are mixed through this run. Because matching
                    // ignores case, a GUID listed twice in different cases would simply search
                    // twice for the same keys.
                    component_Removed = "27e94b0d-5139-49a2-9a61-93522dc54652";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "C1C2F21A-D2F4-4902-B5C6-8A081C19A890";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "615C4269-7A48-43BD-96B7-BF6CA27D6C3E";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "49EBD502-4A96-41BD-9E3E-4C5057F4250C";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "004C6A2B-0C19-4c69-9F5C-A269B2560DB9";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "70CF5C82-8642-42bb-9DBC-0CFD263C6C4F";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "76B3B17E-AED6-4DA5-85F0-83587F81ABE3";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "1518B460-6518-4172-940F-C75883B24CEB";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "4CBDCB2D-1589-4BEB-BD1C-3E582FF0ADD0";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Each launch's cmd ends when its FOR loop has processed the last matched key.
                    // A search with many matches therefore keeps its process alive longer, and the
                    // following WaitForExit can take longer only if that search was the last one
                    // launched.
                    component_Removed = "04C6895D-EAF2-4034-97F3-311DE9BE413A";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "3442D4FE-224D-4CEE-98CF-30E0C4D229E6";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "dd8d4a1a-8187-41e9-ac76-5d128f0aa0f5";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "925CBC18-A2EA-4648-BF1C-EC8BADCFE20A";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "37724650-C156-4FCE-87B0-2C622FD67BE6";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // .msu matches any key name that contains that text, including the bare
                    // extension key .msu. It also matches longer names in which .msu is followed
                    // by more letters, such as .msux.
                    component_Removed = ".msu";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // Microsoft.System.Update matches any key name that contains it, with or
                    // without more text before or after.
                    component_Removed = "Microsoft.System.Update";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // wusa.exe is matched as plain text in key names. The dot is an ordinary
                    // character in REG QUERY's /F pattern, so a key whose name contains the file
                    // name is deleted whichever part of Classes it sits in.
                    component_Removed = "wusa.exe";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = $@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // This last wait holds the method until the final Classes search, the wusa.exe
                    // one, has finished. Earlier searches in this batch may still be running when
                    // it returns.
                    Remove_Process.WaitForExit();
                    // Close releases the Process object's resources once the last wait has
                    // returned. It is reached only in branch 5; settings 1 to 4 never start a
                    // process and never call it.
                    Remove_Process.Close();
                }
            }
            catch (Exception)
            {
                // The catch keeps no reference to the exception, and RemoverApply_Error is called
                // with no arguments, so it cannot tell which step failed. Steps already completed
                // are not undone, and commands that were launched and are still running are not
                // stopped.
                RemoverApply_Error();
            }

            // Progress is reported after the try and catch, so it happens for every setting,
            // including a value that matched no branch and the error path. totalCompo is passed as
            // ReportProgress's percentage argument without being changed here, so the caller must
            // keep that counter up to date. ReportProgress throws InvalidOperationException if the
            // worker was not set up to report progress, and because this call is outside the try,
            // that exception would reach the caller.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
