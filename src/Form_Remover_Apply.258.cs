/*
 * Deletes or reconfigures a set of remote-session services and their files and registry entries
 * inside a Windows tree at WR8_MountFolder, writing to the keys under HKLM\WR8_System and
 * HKLM\WR8_Software rather than the live SYSTEM and SOFTWARE keys. The entry of
 * Xml_Temp_BelraTro_List picked by the shared index i decides the mode through its fourth
 * attribute: 1 to 4 only write service start values, while 5 runs a long chain of shell deletions.
 * Each deletion step stores a name filter in component_Removed and a target in folder_Removed,
 * builds new Arguments for the one reused Remove_Process, and starts it. Every step takes
 * ownership with SetACL, grants full control, then deletes. Progress is reported once at the end,
 * whether the work succeeded or not.
 */
#region

using System;
using System.Diagnostics;
using Microsoft.Win32;

#endregion

namespace BelraTro
{
    public partial class Form_Remover_Apply
    {
        /// <summary>
        /// Returns nothing and takes no parameters. Its inputs all come from fields of the partial
        /// class: i, Xml_Temp_BelraTro_List, WR8_MountFolder, Folder_Apps and the Remove_Process
        /// instance. i must already index the entry for this component before the call. Its outputs
        /// are side effects on the registry keys and on files under the mount folder, plus a call
        /// to RemoverApply_Error on an exception and the final ReportProgress call.
        /// </summary>
        private void Services_RemoteDesktopServices()
        {
            // One try covers the whole body. Any exception ends the remaining steps and jumps to
            // the catch: a bad attribute index, a registry write the caller may not make, or a
            // Process that cannot start. Shell commands that already started are not stopped, so
            // they keep running after the catch.
            try
            {
                // This is set before any mode check because modes 1 to 4 use it as the service key
                // name. For example, the path built below becomes
                // HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\SessionEnv. The trailing +
                // "" in those expressions adds nothing to the string.
                component_Removed = "SessionEnv";
                // Attributes[3] is the fourth attribute by position, so the attribute order in the
                // XML matters, not its name. An index past the end throws, and the catch below
                // handles it. These are separate if statements rather than else-if, but each
                // compares against a different literal, so at most one branch runs. Any other
                // text, such as "0", an empty string or " 1" with a space, changes nothing, and
                // the method goes straight on to the progress report.
                if (Xml_Temp_BelraTro_List[i].Attributes[3].InnerText == "1")
                {
                    // Mode 1. Start 2 is the automatic start type. The value is passed as the
                    // string "2" with RegistryValueKind.DWord, and the registry API converts it to
                    // the integer 2. A non-numeric string would throw here. Registry.SetValue
                    // creates the key path when it is missing, so this write succeeds even if the
                    // service key is absent, as long as the hive root exists.
                    Registry.SetValue(
                        @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "",
                        "Start", "2", RegistryValueKind.DWord);
                    // With Start already 2, DelayedAutostart 1 makes the start delayed automatic.
                    // Mode 1 therefore means delayed automatic start for both services.
                    Registry.SetValue(
                        @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "",
                        "DelayedAutostart", "1", RegistryValueKind.DWord);
                    // TermService gets the same two values, so modes 1 to 4 always set both
                    // services to the same start type. Its key is written out in full because
                    // component_Removed holds only the SessionEnv name.
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\TermService",
                        "Start", "2", RegistryValueKind.DWord);
                    // This completes the mode 1 pair for TermService. The written order does not
                    // matter, since each SetValue call is independent.
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\TermService",
                        "DelayedAutostart", "1", RegistryValueKind.DWord);
                }
                // Mode 2 is plain automatic start. It writes the same Start 2 as mode 1 but
                // without the delay.
                if (Xml_Temp_BelraTro_List[i].Attributes[3].InnerText == "2")
                {
                    // This is the same Start 2 write as in mode 1, again converted from the string
                    // "2" to a DWORD.
                    Registry.SetValue(
                        @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "",
                        "Start", "2", RegistryValueKind.DWord);
                    // DelayedAutostart is set to 0 explicitly rather than left alone. Otherwise a
                    // 1 written earlier by mode 1 would still delay the start.
                    Registry.SetValue(
                        @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "",
                        "DelayedAutostart", "0", RegistryValueKind.DWord);
                    // The automatic start setting is mirrored onto TermService, just as mode 1
                    // does.
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\TermService",
                        "Start", "2", RegistryValueKind.DWord);
                    // This resets the TermService delay flag for the same reason as the SessionEnv
                    // one above.
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\TermService",
                        "DelayedAutostart", "0", RegistryValueKind.DWord);
                }
                // Mode 3 writes Start 3, the manual (demand) start type. It does not write
                // DelayedAutostart, so any existing value stays in place. That flag has an effect
                // only with automatic start.
                if (Xml_Temp_BelraTro_List[i].Attributes[3].InnerText == "3")
                {
                    // This writes SessionEnv's start type as manual. This string is "3" and is
                    // converted to a DWORD like the others.
                    Registry.SetValue(
                        @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "Start",
                        "3", RegistryValueKind.DWord);
                    // TermService is set to manual as well, so the two services stay matched.
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\TermService",
                        "Start", "3", RegistryValueKind.DWord);
                }
                // Mode 4 writes Start 4, the disabled start type. As with mode 3, the delay flag
                // is not written.
                if (Xml_Temp_BelraTro_List[i].Attributes[3].InnerText == "4")
                {
                    // This disables SessionEnv. Only the Start value changes, and the rest of the
                    // service key is left in place.
                    Registry.SetValue(
                        @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "Start",
                        "4", RegistryValueKind.DWord);
                    // This disables TermService too. Unlike mode 5, it deletes nothing, so
                    // switching back to modes 1 to 3 later still finds the keys there.
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\TermService",
                        "Start", "4", RegistryValueKind.DWord);
                }
                // Mode 5 removes the components. It repeats one pattern many times: set
                // component_Removed and folder_Removed, build a cmd-style command line into
                // Remove_Process.StartInfo.Arguments, then call Start. There are three kinds of
                // step. DIR piped to findstr finds folders to remove with RD, WHERE finds files to
                // remove with DEL, and REG QUERY finds keys to remove with REG DELETE. Start does
                // not block. WaitForExit calls appear only between groups.
                if (Xml_Temp_BelraTro_List[i].Attributes[3].InnerText == "5")
                {
                    // This is the name filter for the first group. findstr /C: takes it as a
                    // literal string, so the dots match only dots, not any character. Because no
                    // /I switch is given, that match is case-sensitive.
                    component_Removed = "windows-t..s-sessionenvservice";
                    // Here folder_Removed holds a path relative to WR8_MountFolder. Later steps
                    // reuse the same field for full registry key paths, so what it means depends
                    // on which command is being built.
                    folder_Removed = @"Windows\winsxs";
                    // The FOR /F loop reads each line of the inner command whole; "tokens=*
                    // delims=" keeps paths with spaces intact. Traced with this group's values,
                    // the command is: /C FOR /F "tokens=* delims=" %X IN ('DIR /A:D /B /S
                    // "<mount>\Windows\winsxs" ^| findstr /C:"windows-t..s-sessionenvservice"') DO
                    // <apps>\SetACL.exe .... The ^ escapes the pipe so it runs inside the quoted
                    // command. %X uses a single % because this is a command line, not a batch
                    // file.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' +
                                                         @"tokens=*" +
                                                         " " +
                                                         "delims=" +
                                                         " " +
                                                         '"' +
                                                         @" %X IN (" + "'DIR /A:D /B /S " +
                                                         '"' +
                                                         WR8_MountFolder +
                                                         '\\' +
                                                         @"" + folder_Removed + '"' +
                                                         ' ' +
                                                         "^|" +
                                                         ' ' + "findstr /C:" +
                                                         '"' +
                                                         component_Removed + '"' + "')" + " " + "DO " +
                                                         Folder_Apps +
                                                         '\\' +
                                                         "SetACL.exe -on " +
                                                         '"' + "%X" + '"' +
                                                         ' ' + "-ot file -actn setowner -ownr " + '"' +
                                                         "n:S-1-5-32-544" +
                                                         '"' + ' ' +
                                                         "-rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         '\\' +
                                                         @"SetACL.exe" + ' ' + "-on " +
                                                         '"' + "%X" + '"' + ' ' + "-ot file -actn ace -ace " +
                                                         '"' +
                                                         "n:S-1-5-32-544" + ';' + @"p:full" + '"' + ' ' +
                                                         "-rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + ' ' +
                                                         "&" + ' ' + "RD /S /Q " + '"' + "%X" +
                                                         '"';
                    // This launches the folder pass and returns at once. Its setowner and ACE
                    // steps run before its RD because they are chained with &. Within each loop
                    // pass, the order is: make the well-known built-in Administrators SID
                    // (S-1-5-32-544) the owner, recursively over containers and objects; grant
                    // that group full control; then delete. Owning an object allows rewriting its
                    // DACL, which makes the full-control grant possible, and that grant is what
                    // lets RD remove protected folders.
                    Remove_Process.Start();
                    // The second step of each group targets the Manifests subfolder, where the
                    // component appears as files rather than folders.
                    folder_Removed = @"Windows\winsxs\Manifests";
                    // WHERE /r "<mount>\Windows\winsxs\Manifests"
                    // "*windows-t..s-sessionenvservice*" searches that tree recursively and prints
                    // full paths of matching files. Each path gets the same owner and ACE
                    // treatment, but with -ot file on a single file. DEL /F also removes read-only
                    // files, /Q skips prompts, and /A:A limits deletion to files with the archive
                    // attribute set.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' +
                                                         @"tokens=*" +
                                                         " " +
                                                         "delims=" +
                                                         " " +
                                                         '"' +
                                                         @" %X IN (" + "'WHERE /r " +
                                                         '"' + WR8_MountFolder +
                                                         '\\' +
                                                         "" + folder_Removed + '"' +
                                                         ' ' +
                                                         '"' + "*" + component_Removed +
                                                         "*" + '"' +
                                                         "')" + " " + "DO " + Folder_Apps +
                                                         '\\' +
                                                         "SetACL.exe -on " +
                                                         '"' + "%X" + '"' +
                                                         ' ' + "-ot file -actn setowner -ownr " + '"' +
                                                         "n:S-1-5-32-544" +
                                                         '"' + ' ' +
                                                         "-rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         '\\' +
                                                         @"SetACL.exe" + ' ' + "-on " +
                                                         '"' + "%X" + '"' + ' ' + "-ot file -actn ace -ace " +
                                                         '"' +
                                                         "n:S-1-5-32-544" + ';' + @"p:full" + '"' + ' ' +
                                                         "-rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" +
                                                         '"';
                    // This starts the manifest deletion while the folder pass launched just before
                    // may still be running. The two passes work on different kinds of targets
                    // under winsxs, folders versus files in Manifests.
                    Remove_Process.Start();
                    // Now folder_Removed holds a full registry path under the WR8_Software root,
                    // not a folder. The third step of each group cleans up the registry entries
                    // that match the same component name.
                    folder_Removed =
                        @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // REG QUERY "<key>" /S /K /F "*name*" searches key names only (/K),
                    // recursively (/S), against the wildcard filter, and prints each matching
                    // key's full path. Each path is then passed to SetACL with -ot reg to take
                    // ownership and grant full control, then deleted with REG DELETE "<path>" /F,
                    // where /F suppresses the confirmation prompt.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' +
                                                         @"tokens=*" +
                                                         " " +
                                                         "delims=" +
                                                         " " +
                                                         '"' +
                                                         @" %X IN (" + "'REG QUERY " + '"' +
                                                         @"" + folder_Removed + '"' + ' ' +
                                                         "/S /K /F " +
                                                         '"' + '*' +
                                                         component_Removed + '*' + '"' +
                                                         @"') DO " + Folder_Apps + '\\' + @"SetACL.exe" +
                                                         ' ' + "-on " +
                                                         '"' + "%X" + '"' +
                                                         ' ' + "-ot reg -actn setowner -ownr " + '"' +
                                                         "n:S-1-5-32-544" +
                                                         '"' + ' ' +
                                                         "-rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         '\\' +
                                                         @"SetACL.exe" + ' ' + "-on " +
                                                         '"' + "%X" + '"' + ' ' + "-ot reg -actn ace -ace " +
                                                         '"' +
                                                         "n:S-1-5-32-544" + ';' + @"p:full" + '"' + ' ' +
                                                         "-rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' +
                                                         ' ' +
                                                         @"/F";
                    // This starts the SideBySide Winners cleanup for the sessionenvservice name.
                    // The key path is absolute and does not use WR8_MountFolder.
                    Remove_Process.Start();
                    // This is the resources counterpart of the same service, handled with the same
                    // three-step sequence of folders, manifests and registry keys. Only the filter
                    // string changes.
                    component_Removed = "windows-t..nvservice.resources";
                    // folder_Removed is reset to the relative winsxs path because the previous
                    // step left it holding a registry path.
                    folder_Removed = @"Windows\winsxs";
                    // This is the same DIR | findstr pipeline as the first group, now matching
                    // "windows-t..nvservice.resources". findstr matches anywhere in the full path,
                    // so subfolders of a matching folder are also listed. Whatever order they come
                    // in, the end state is the same: after a parent is gone, RD on its children
                    // finds nothing. The RD is issued twice per path, and the second run only
                    // reports a missing folder if the first succeeded.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' +
                                                         @"tokens=*" +
                                                         " " +
                                                         "delims=" +
                                                         " " +
                                                         '"' +
                                                         @" %X IN (" + "'DIR /A:D /B /S " +
                                                         '"' +
                                                         WR8_MountFolder +
                                                         '\\' +
                                                         @"" + folder_Removed + '"' +
                                                         ' ' +
                                                         "^|" +
                                                         ' ' + "findstr /C:" +
                                                         '"' +
                                                         component_Removed + '"' + "')" + " " + "DO " +
                                                         Folder_Apps +
                                                         '\\' +
                                                         "SetACL.exe -on " +
                                                         '"' + "%X" + '"' +
                                                         ' ' + "-ot file -actn setowner -ownr " + '"' +
                                                         "n:S-1-5-32-544" +
                                                         '"' + ' ' +
                                                         "-rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         '\\' +
                                                         @"SetACL.exe" + ' ' + "-on " +
                                                         '"' + "%X" + '"' + ' ' + "-ot file -actn ace -ace " +
                                                         '"' +
                                                         "n:S-1-5-32-544" + ';' + @"p:full" + '"' + ' ' +
                                                         "-rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + ' ' +
                                                         "&" + ' ' + "RD /S /Q " + '"' + "%X" +
                                                         '"';
                    // This launches the resource-folder removal without waiting, like the other
                    // steps inside a group.
                    Remove_Process.Start();
                    // The second step again switches to the Manifests subfolder for file-level
                    // matches of the resources name.
                    folder_Removed = @"Windows\winsxs\Manifests";
                    // The traced pattern here is "*windows-t..nvservice.resources*". Only files
                    // whose names contain that text anywhere are deleted, and only those that also
                    // carry the archive attribute, because of /A:A.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' +
                                                         @"tokens=*" +
                                                         " " +
                                                         "delims=" +
                                                         " " +
                                                         '"' +
                                                         @" %X IN (" + "'WHERE /r " +
                                                         '"' + WR8_MountFolder +
                                                         '\\' +
                                                         "" + folder_Removed + '"' +
                                                         ' ' +
                                                         '"' + "*" + component_Removed +
                                                         "*" + '"' +
                                                         "')" + " " + "DO " + Folder_Apps +
                                                         '\\' +
                                                         "SetACL.exe -on " +
                                                         '"' + "%X" + '"' +
                                                         ' ' + "-ot file -actn setowner -ownr " + '"' +
                                                         "n:S-1-5-32-544" +
                                                         '"' + ' ' +
                                                         "-rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         '\\' +
                                                         @"SetACL.exe" + ' ' + "-on " +
                                                         '"' + "%X" + '"' + ' ' + "-ot file -actn ace -ace " +
                                                         '"' +
                                                         "n:S-1-5-32-544" + ';' + @"p:full" + '"' + ' ' +
                                                         "-rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" +
                                                         '"';
                    // This starts the resources manifest deletion. Its exit code and output are
                    // never read, so a failed delete raises no exception in this method.
                    Remove_Process.Start();
                    // folder_Removed returns to the SideBySide Winners key for the registry part
                    // of the resources group.
                    folder_Removed =
                        @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // This is the registry search with the resources filter. REG DELETE /F on a
                    // key removes the key with all its subkeys and values, so one match can remove
                    // a whole subtree.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' +
                                                         @"tokens=*" +
                                                         " " +
                                                         "delims=" +
                                                         " " +
                                                         '"' +
                                                         @" %X IN (" + "'REG QUERY " + '"' +
                                                         @"" + folder_Removed + '"' + ' ' +
                                                         "/S /K /F " +
                                                         '"' + '*' +
                                                         component_Removed + '*' + '"' +
                                                         @"') DO " + Folder_Apps + '\\' + @"SetACL.exe" +
                                                         ' ' + "-on " +
                                                         '"' + "%X" + '"' +
                                                         ' ' + "-ot reg -actn setowner -ownr " + '"' +
                                                         "n:S-1-5-32-544" +
                                                         '"' + ' ' +
                                                         "-rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         '\\' +
                                                         @"SetACL.exe" + ' ' + "-on " +
                                                         '"' + "%X" + '"' + ' ' + "-ot reg -actn ace -ace " +
                                                         '"' +
                                                         "n:S-1-5-32-544" + ';' + @"p:full" + '"' + ' ' +
                                                         "-rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' +
                                                         ' ' +
                                                         @"/F";
                    // This is the last start of the SessionEnv groups, and the wait follows
                    // immediately.
                    Remove_Process.Start();
                    // This blocks until the process most recently started through Remove_Process
                    // exits. Commands launched earlier in the group are not waited on one by one.
                    // The wait spaces the groups apart, but it does not promise that every earlier
                    // deletion has finished.
                    Remove_Process.WaitForExit();
                    // The next group targets another service name. Its three steps have the same
                    // layout, so only component_Removed changes from here on.
                    component_Removed = "windows-t..teconnectionmanager";
                    // This resets to the winsxs folder for the directory pass of the new
                    // component.
                    folder_Removed = @"Windows\winsxs";
                    // The DIR | findstr directory pass again, with findstr
                    // /C:"windows-t..teconnectionmanager". /A:D keeps only directories in the DIR
                    // listing, so files that merely contain the name are left for the WHERE step.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' +
                                                         @"tokens=*" +
                                                         " " +
                                                         "delims=" +
                                                         " " +
                                                         '"' +
                                                         @" %X IN (" + "'DIR /A:D /B /S " +
                                                         '"' +
                                                         WR8_MountFolder +
                                                         '\\' +
                                                         @"" + folder_Removed + '"' +
                                                         ' ' +
                                                         "^|" +
                                                         ' ' + "findstr /C:" +
                                                         '"' +
                                                         component_Removed + '"' + "')" + " " + "DO " +
                                                         Folder_Apps +
                                                         '\\' +
                                                         "SetACL.exe -on " +
                                                         '"' + "%X" + '"' +
                                                         ' ' + "-ot file -actn setowner -ownr " + '"' +
                                                         "n:S-1-5-32-544" +
                                                         '"' + ' ' +
                                                         "-rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         '\\' +
                                                         @"SetACL.exe" + ' ' + "-on " +
                                                         '"' + "%X" + '"' + ' ' + "-ot file -actn ace -ace " +
                                                         '"' +
                                                         "n:S-1-5-32-544" + ';' + @"p:full" + '"' + ' ' +
                                                         "-rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + ' ' +
                                                         "&" + ' ' + "RD /S /Q " + '"' + "%X" +
                                                         '"';
                    // This starts the directory removal for this component. It may overlap with
                    // the file pass started next.
                    Remove_Process.Start();
                    // This switches to the Manifests folder for the file pass of this component.
                    folder_Removed = @"Windows\winsxs\Manifests";
                    // WHERE with the pattern "*windows-t..teconnectionmanager*". If nothing
                    // matches, WHERE prints nothing to the loop, so the DO part never runs.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' +
                                                         @"tokens=*" +
                                                         " " +
                                                         "delims=" +
                                                         " " +
                                                         '"' +
                                                         @" %X IN (" + "'WHERE /r " +
                                                         '"' + WR8_MountFolder +
                                                         '\\' +
                                                         "" + folder_Removed + '"' +
                                                         ' ' +
                                                         '"' + "*" + component_Removed +
                                                         "*" + '"' +
                                                         "')" + " " + "DO " + Folder_Apps +
                                                         '\\' +
                                                         "SetACL.exe -on " +
                                                         '"' + "%X" + '"' +
                                                         ' ' + "-ot file -actn setowner -ownr " + '"' +
                                                         "n:S-1-5-32-544" +
                                                         '"' + ' ' +
                                                         "-rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         '\\' +
                                                         @"SetACL.exe" + ' ' + "-on " +
                                                         '"' + "%X" + '"' + ' ' + "-ot file -actn ace -ace " +
                                                         '"' +
                                                         "n:S-1-5-32-544" + ';' + @"p:full" + '"' + ' ' +
                                                         "-rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" +
                                                         '"';
                    // This starts the manifest deletion for this component.
                    Remove_Process.Start();
                    // This points folder_Removed at the SideBySide Winners key again for this
                    // component's registry search.
                    folder_Removed =
                        @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // The REG QUERY search and delete with this component's filter. For a matching
                    // key, the loop variable %X holds its full path, such as one beginning
                    // HKEY_LOCAL_MACHINE\WR8_Software\..., and that path is passed both to SetACL
                    // and to REG DELETE.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' +
                                                         @"tokens=*" +
                                                         " " +
                                                         "delims=" +
                                                         " " +
                                                         '"' +
                                                         @" %X IN (" + "'REG QUERY " + '"' +
                                                         @"" + folder_Removed + '"' + ' ' +
                                                         "/S /K /F " +
                                                         '"' + '*' +
                                                         component_Removed + '*' + '"' +
                                                         @"') DO " + Folder_Apps + '\\' + @"SetACL.exe" +
                                                         ' ' + "-on " +
                                                         '"' + "%X" + '"' +
                                                         ' ' + "-ot reg -actn setowner -ownr " + '"' +
                                                         "n:S-1-5-32-544" +
                                                         '"' + ' ' +
                                                         "-rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         '\\' +
                                                         @"SetACL.exe" + ' ' + "-on " +
                                                         '"' + "%X" + '"' + ' ' + "-ot reg -actn ace -ace " +
                                                         '"' +
                                                         "n:S-1-5-32-544" + ';' + @"p:full" + '"' + ' ' +
                                                         "-rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' +
                                                         ' ' +
                                                         @"/F";
                    // This starts the registry deletion for the connection-manager name.
                    Remove_Process.Start();
                    // This is the resources counterpart of the component above, cleaned through
                    // the same three steps.
                    component_Removed = "windows-t..onmanager.resources";
                    // This resets the target to the winsxs folder for the resources directory
                    // pass.
                    folder_Removed = @"Windows\winsxs";
                    // The directory pass with findstr /C:"windows-t..onmanager.resources". The
                    // SetACL steps run before RD for each listed path, because & runs each command
                    // in turn whether or not the one before it succeeded.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' +
                                                         @"tokens=*" +
                                                         " " +
                                                         "delims=" +
                                                         " " +
                                                         '"' +
                                                         @" %X IN (" + "'DIR /A:D /B /S " +
                                                         '"' +
                                                         WR8_MountFolder +
                                                         '\\' +
                                                         @"" + folder_Removed + '"' +
                                                         ' ' +
                                                         "^|" +
                                                         ' ' + "findstr /C:" +
                                                         '"' +
                                                         component_Removed + '"' + "')" + " " + "DO " +
                                                         Folder_Apps +
                                                         '\\' +
                                                         "SetACL.exe -on " +
                                                         '"' + "%X" + '"' +
                                                         ' ' + "-ot file -actn setowner -ownr " + '"' +
                                                         "n:S-1-5-32-544" +
                                                         '"' + ' ' +
                                                         "-rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         '\\' +
                                                         @"SetACL.exe" + ' ' + "-on " +
                                                         '"' + "%X" + '"' + ' ' + "-ot file -actn ace -ace " +
                                                         '"' +
                                                         "n:S-1-5-32-544" + ';' + @"p:full" + '"' + ' ' +
                                                         "-rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + ' ' +
                                                         "&" + ' ' + "RD /S /Q " + '"' + "%X" +
                                                         '"';
                    // This starts the resources directory removal.
                    Remove_Process.Start();
                    // This switches to the Manifests folder for the resources file pass.
                    folder_Removed = @"Windows\winsxs\Manifests";
                    // The file pass with the pattern "*windows-t..onmanager.resources*". Each
                    // matched file is first given the built-in Administrators group as owner, then
                    // granted full control for it, then deleted.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' +
                                                         @"tokens=*" +
                                                         " " +
                                                         "delims=" +
                                                         " " +
                                                         '"' +
                                                         @" %X IN (" + "'WHERE /r " +
                                                         '"' + WR8_MountFolder +
                                                         '\\' +
                                                         "" + folder_Removed + '"' +
                                                         ' ' +
                                                         '"' + "*" + component_Removed +
                                                         "*" + '"' +
                                                         "')" + " " + "DO " + Folder_Apps +
                                                         '\\' +
                                                         "SetACL.exe -on " +
                                                         '"' + "%X" + '"' +
                                                         ' ' + "-ot file -actn setowner -ownr " + '"' +
                                                         "n:S-1-5-32-544" +
                                                         '"' + ' ' +
                                                         "-rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         '\\' +
                                                         @"SetACL.exe" + ' ' + "-on " +
                                                         '"' + "%X" + '"' + ' ' + "-ot file -actn ace -ace " +
                                                         '"' +
                                                         "n:S-1-5-32-544" + ';' + @"p:full" + '"' + ' ' +
                                                         "-rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" +
                                                         '"';
                    // This starts the resources manifest deletion.
                    Remove_Process.Start();
                    // This sets the SideBySide Winners key for the resources registry search.
                    folder_Removed =
                        @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // The registry search and delete with the filter
                    // *windows-t..onmanager.resources*. Because /K matches key names only, values
                    // or data that contain the name are not found.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' +
                                                         @"tokens=*" +
                                                         " " +
                                                         "delims=" +
                                                         " " +
                                                         '"' +
                                                         @" %X IN (" + "'REG QUERY " + '"' +
                                                         @"" + folder_Removed + '"' + ' ' +
                                                         "/S /K /F " +
                                                         '"' + '*' +
                                                         component_Removed + '*' + '"' +
                                                         @"') DO " + Folder_Apps + '\\' + @"SetACL.exe" +
                                                         ' ' + "-on " +
                                                         '"' + "%X" + '"' +
                                                         ' ' + "-ot reg -actn setowner -ownr " + '"' +
                                                         "n:S-1-5-32-544" +
                                                         '"' + ' ' +
                                                         "-rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         '\\' +
                                                         @"SetACL.exe" + ' ' + "-on " +
                                                         '"' + "%X" + '"' + ' ' + "-ot reg -actn ace -ace " +
                                                         '"' +
                                                         "n:S-1-5-32-544" + ';' + @"p:full" + '"' + ' ' +
                                                         "-rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' +
                                                         ' ' +
                                                         @"/F";
                    // This starts the final step of the connection-manager groups.
                    Remove_Process.Start();
                    // This wait marks the end of the connection-manager groups. Like the earlier
                    // wait, it covers only the last process started.
                    Remove_Process.WaitForExit();
                    // Next comes the port-redirector component, with the same folder, manifest and
                    // registry sequence.
                    component_Removed = "windows-t..ices-portredirector";
                    // This resets to the winsxs folder for the directory pass.
                    folder_Removed = @"Windows\winsxs";
                    // The directory pass with findstr /C:"windows-t..ices-portredirector". The
                    // inner DIR runs with /S over all of winsxs, and every folder path containing
                    // the filter string goes to RD.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' +
                                                         @"tokens=*" +
                                                         " " +
                                                         "delims=" +
                                                         " " +
                                                         '"' +
                                                         @" %X IN (" + "'DIR /A:D /B /S " +
                                                         '"' +
                                                         WR8_MountFolder +
                                                         '\\' +
                                                         @"" + folder_Removed + '"' +
                                                         ' ' +
                                                         "^|" +
                                                         ' ' + "findstr /C:" +
                                                         '"' +
                                                         component_Removed + '"' + "')" + " " + "DO " +
                                                         Folder_Apps +
                                                         '\\' +
                                                         "SetACL.exe -on " +
                                                         '"' + "%X" + '"' +
                                                         ' ' + "-ot file -actn setowner -ownr " + '"' +
                                                         "n:S-1-5-32-544" +
                                                         '"' + ' ' +
                                                         "-rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         '\\' +
                                                         @"SetACL.exe" + ' ' + "-on " +
                                                         '"' + "%X" + '"' + ' ' + "-ot file -actn ace -ace " +
                                                         '"' +
                                                         "n:S-1-5-32-544" + ';' + @"p:full" + '"' + ' ' +
                                                         "-rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + ' ' +
                                                         "&" + ' ' + "RD /S /Q " + '"' + "%X" +
                                                         '"';
                    // This starts the port-redirector directory removal.
                    Remove_Process.Start();
                    // This switches to the Manifests folder for the port-redirector file pass.
                    folder_Removed = @"Windows\winsxs\Manifests";
                    // The file pass with the pattern "*windows-t..ices-portredirector*". The
                    // surrounding asterisks let the name sit anywhere inside the file name.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' +
                                                         @"tokens=*" +
                                                         " " +
                                                         "delims=" +
                                                         " " +
                                                         '"' +
                                                         @" %X IN (" + "'WHERE /r " +
                                                         '"' + WR8_MountFolder +
                                                         '\\' +
                                                         "" + folder_Removed + '"' +
                                                         ' ' +
                                                         '"' + "*" + component_Removed +
                                                         "*" + '"' +
                                                         "')" + " " + "DO " + Folder_Apps +
                                                         '\\' +
                                                         "SetACL.exe -on " +
                                                         '"' + "%X" + '"' +
                                                         ' ' + "-ot file -actn setowner -ownr " + '"' +
                                                         "n:S-1-5-32-544" +
                                                         '"' + ' ' +
                                                         "-rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         '\\' +
                                                         @"SetACL.exe" + ' ' + "-on " +
                                                         '"' + "%X" + '"' + ' ' + "-ot file -actn ace -ace " +
                                                         '"' +
                                                         "n:S-1-5-32-544" + ';' + @"p:full" + '"' + ' ' +
                                                         "-rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" +
                                                         '"';
                    // This starts the port-redirector manifest deletion.
                    Remove_Process.Start();
                    // This sets the SideBySide Winners key for the port-redirector registry
                    // search.
                    folder_Removed =
                        @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // The registry search and delete with the filter
                    // *windows-t..ices-portredirector*. The -ot reg switch tells SetACL that %X
                    // names a registry key rather than a file.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' +
                                                         @"tokens=*" +
                                                         " " +
                                                         "delims=" +
                                                         " " +
                                                         '"' +
                                                         @" %X IN (" + "'REG QUERY " + '"' +
                                                         @"" + folder_Removed + '"' + ' ' +
                                                         "/S /K /F " +
                                                         '"' + '*' +
                                                         component_Removed + '*' + '"' +
                                                         @"') DO " + Folder_Apps + '\\' + @"SetACL.exe" +
                                                         ' ' + "-on " +
                                                         '"' + "%X" + '"' +
                                                         ' ' + "-ot reg -actn setowner -ownr " + '"' +
                                                         "n:S-1-5-32-544" +
                                                         '"' + ' ' +
                                                         "-rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         '\\' +
                                                         @"SetACL.exe" + ' ' + "-on " +
                                                         '"' + "%X" + '"' + ' ' + "-ot reg -actn ace -ace " +
                                                         '"' +
                                                         "n:S-1-5-32-544" + ';' + @"p:full" + '"' + ' ' +
                                                         "-rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' +
                                                         ' ' +
                                                         @"/F";
                    // This starts the port-redirector registry deletion.
                    Remove_Process.Start();
                    // This is the resources counterpart of the port redirector, the last of the
                    // paired winsxs groups.
                    component_Removed = "windows-t..edirector.resources";
                    // This resets to the winsxs folder for the final paired directory pass.
                    folder_Removed = @"Windows\winsxs";
                    // The directory pass with findstr /C:"windows-t..edirector.resources". The
                    // command has the same shape as the other directory passes, so a change to the
                    // SetACL switches has to be made in every copy to keep them in step.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' +
                                                         @"tokens=*" +
                                                         " " +
                                                         "delims=" +
                                                         " " +
                                                         '"' +
                                                         @" %X IN (" + "'DIR /A:D /B /S " +
                                                         '"' +
                                                         WR8_MountFolder +
                                                         '\\' +
                                                         @"" + folder_Removed + '"' +
                                                         ' ' +
                                                         "^|" +
                                                         ' ' + "findstr /C:" +
                                                         '"' +
                                                         component_Removed + '"' + "')" + " " + "DO " +
                                                         Folder_Apps +
                                                         '\\' +
                                                         "SetACL.exe -on " +
                                                         '"' + "%X" + '"' +
                                                         ' ' + "-ot file -actn setowner -ownr " + '"' +
                                                         "n:S-1-5-32-544" +
                                                         '"' + ' ' +
                                                         "-rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         '\\' +
                                                         @"SetACL.exe" + ' ' + "-on " +
                                                         '"' + "%X" + '"' + ' ' + "-ot file -actn ace -ace " +
                                                         '"' +
                                                         "n:S-1-5-32-544" + ';' + @"p:full" + '"' + ' ' +
                                                         "-rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + ' ' +
                                                         "&" + ' ' + "RD /S /Q " + '"' + "%X" +
                                                         '"';
                    // This starts the resources directory removal for the port redirector.
                    Remove_Process.Start();
                    // This switches to the Manifests folder for the resources file pass.
                    folder_Removed = @"Windows\winsxs\Manifests";
                    // The file pass with the pattern "*windows-t..edirector.resources*". Deletion
                    // skips matching files that lack the archive attribute, because of /A:A.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' +
                                                         @"tokens=*" +
                                                         " " +
                                                         "delims=" +
                                                         " " +
                                                         '"' +
                                                         @" %X IN (" + "'WHERE /r " +
                                                         '"' + WR8_MountFolder +
                                                         '\\' +
                                                         "" + folder_Removed + '"' +
                                                         ' ' +
                                                         '"' + "*" + component_Removed +
                                                         "*" + '"' +
                                                         "')" + " " + "DO " + Folder_Apps +
                                                         '\\' +
                                                         "SetACL.exe -on " +
                                                         '"' + "%X" + '"' +
                                                         ' ' + "-ot file -actn setowner -ownr " + '"' +
                                                         "n:S-1-5-32-544" +
                                                         '"' + ' ' +
                                                         "-rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         '\\' +
                                                         @"SetACL.exe" + ' ' + "-on " +
                                                         '"' + "%X" + '"' + ' ' + "-ot file -actn ace -ace " +
                                                         '"' +
                                                         "n:S-1-5-32-544" + ';' + @"p:full" + '"' + ' ' +
                                                         "-rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" +
                                                         '"';
                    // This starts the resources manifest deletion for the port redirector.
                    Remove_Process.Start();
                    // This sets the SideBySide Winners key for the last winsxs-related registry
                    // search.
                    folder_Removed =
                        @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // The registry search and delete with the filter
                    // *windows-t..edirector.resources*. SetACL's -rec cont_obj applies ownership
                    // and the ACE to each matched key and everything below it, so REG DELETE can
                    // then remove the whole subtree.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' +
                                                         @"tokens=*" +
                                                         " " +
                                                         "delims=" +
                                                         " " +
                                                         '"' +
                                                         @" %X IN (" + "'REG QUERY " + '"' +
                                                         @"" + folder_Removed + '"' + ' ' +
                                                         "/S /K /F " +
                                                         '"' + '*' +
                                                         component_Removed + '*' + '"' +
                                                         @"') DO " + Folder_Apps + '\\' + @"SetACL.exe" +
                                                         ' ' + "-on " +
                                                         '"' + "%X" + '"' +
                                                         ' ' + "-ot reg -actn setowner -ownr " + '"' +
                                                         "n:S-1-5-32-544" +
                                                         '"' + ' ' +
                                                         "-rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         '\\' +
                                                         @"SetACL.exe" + ' ' + "-on " +
                                                         '"' + "%X" + '"' + ' ' + "-ot reg -actn ace -ace " +
                                                         '"' +
                                                         "n:S-1-5-32-544" + ';' + @"p:full" + '"' + ' ' +
                                                         "-rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' +
                                                         ' ' +
                                                         @"/F";
                    // This starts the last SideBySide registry deletion.
                    Remove_Process.Start();
                    // This waits on the last started process before moving to targets outside
                    // winsxs.
                    Remove_Process.WaitForExit();
                    // The filter changes from a winsxs component name to a plain folder name
                    // fragment.
                    component_Removed = "RemoteDesktops";
                    // This target is a different folder under the mounted Windows tree, searched
                    // with the same DIR | findstr directory pass.
                    folder_Removed = @"Windows\RemotePackages";
                    // Traced: DIR /A:D /B /S "<mount>\Windows\RemotePackages" ^| findstr
                    // /C:"RemoteDesktops". Every directory whose full path contains RemoteDesktops
                    // is taken over and removed with RD /S /Q, which deletes it with all its
                    // contents and without prompting.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' +
                                                         @"tokens=*" +
                                                         " " +
                                                         "delims=" +
                                                         " " +
                                                         '"' +
                                                         @" %X IN (" + "'DIR /A:D /B /S " +
                                                         '"' +
                                                         WR8_MountFolder +
                                                         '\\' +
                                                         @"" + folder_Removed + '"' +
                                                         ' ' +
                                                         "^|" +
                                                         ' ' + "findstr /C:" +
                                                         '"' +
                                                         component_Removed + '"' + "')" + " " + "DO " +
                                                         Folder_Apps +
                                                         '\\' +
                                                         "SetACL.exe -on " +
                                                         '"' + "%X" + '"' +
                                                         ' ' + "-ot file -actn setowner -ownr " + '"' +
                                                         "n:S-1-5-32-544" +
                                                         '"' + ' ' +
                                                         "-rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         '\\' +
                                                         @"SetACL.exe" + ' ' + "-on " +
                                                         '"' + "%X" + '"' + ' ' + "-ot file -actn ace -ace " +
                                                         '"' +
                                                         "n:S-1-5-32-544" + ';' + @"p:full" + '"' + ' ' +
                                                         "-rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + ' ' +
                                                         "&" + ' ' + "RD /S /Q " + '"' + "%X" +
                                                         '"';
                    // This starts the RemotePackages folder removal.
                    Remove_Process.Start();
                    // This single-step group ends with its own wait.
                    Remove_Process.WaitForExit();
                    // Binaries are next. The filter SessEnv is matched as part of file names under
                    // the system folders.
                    component_Removed = "SessEnv";
                    // The file search is rooted at the 64-bit system folder of the mounted tree.
                    folder_Removed = @"Windows\System32";
                    // WHERE /r "<mount>\Windows\System32" "*SessEnv*" recurses through all of
                    // System32, so matching files in any subfolder are also deleted. The DEL
                    // switches match the other file passes, so only files that have the archive
                    // attribute are removed.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' +
                                                         @"tokens=*" +
                                                         " " +
                                                         "delims=" +
                                                         " " +
                                                         '"' +
                                                         @" %X IN (" + "'WHERE /r " +
                                                         '"' + WR8_MountFolder +
                                                         '\\' +
                                                         "" + folder_Removed + '"' +
                                                         ' ' +
                                                         '"' + "*" + component_Removed +
                                                         "*" + '"' +
                                                         "')" + " " + "DO " + Folder_Apps +
                                                         '\\' +
                                                         "SetACL.exe -on " +
                                                         '"' + "%X" + '"' +
                                                         ' ' + "-ot file -actn setowner -ownr " + '"' +
                                                         "n:S-1-5-32-544" +
                                                         '"' + ' ' +
                                                         "-rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         '\\' +
                                                         @"SetACL.exe" + ' ' + "-on " +
                                                         '"' + "%X" + '"' + ' ' + "-ot file -actn ace -ace " +
                                                         '"' +
                                                         "n:S-1-5-32-544" + ';' + @"p:full" + '"' + ' ' +
                                                         "-rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" +
                                                         '"';
                    // This starts the System32 deletion of SessEnv files.
                    Remove_Process.Start();
                    // The same filter is then applied to the SysWOW64 folder, so both system
                    // folders are covered.
                    folder_Removed = @"Windows\SysWOW64";
                    // This is the same WHERE pass as the previous one, with SysWOW64 as the root.
                    // If that folder is absent from the tree, WHERE finds nothing and nothing is
                    // deleted.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' +
                                                         @"tokens=*" +
                                                         " " +
                                                         "delims=" +
                                                         " " +
                                                         '"' +
                                                         @" %X IN (" + "'WHERE /r " +
                                                         '"' + WR8_MountFolder +
                                                         '\\' +
                                                         "" + folder_Removed + '"' +
                                                         ' ' +
                                                         '"' + "*" + component_Removed +
                                                         "*" + '"' +
                                                         "')" + " " + "DO " + Folder_Apps +
                                                         '\\' +
                                                         "SetACL.exe -on " +
                                                         '"' + "%X" + '"' +
                                                         ' ' + "-ot file -actn setowner -ownr " + '"' +
                                                         "n:S-1-5-32-544" +
                                                         '"' + ' ' +
                                                         "-rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         '\\' +
                                                         @"SetACL.exe" + ' ' + "-on " +
                                                         '"' + "%X" + '"' + ' ' + "-ot file -actn ace -ace " +
                                                         '"' +
                                                         "n:S-1-5-32-544" + ';' + @"p:full" + '"' + ' ' +
                                                         "-rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" +
                                                         '"';
                    // This starts the SysWOW64 deletion of SessEnv files.
                    Remove_Process.Start();
                    // This is the next binary name filter, again searched in System32 and then
                    // SysWOW64.
                    component_Removed = "rdvvmtransport";
                    // The target goes back to System32, because the previous step left
                    // folder_Removed pointing at SysWOW64.
                    folder_Removed = @"Windows\System32";
                    // WHERE with the pattern "*rdvvmtransport*" under System32. Every file whose
                    // name contains this text is taken over and deleted.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' +
                                                         @"tokens=*" +
                                                         " " +
                                                         "delims=" +
                                                         " " +
                                                         '"' +
                                                         @" %X IN (" + "'WHERE /r " +
                                                         '"' + WR8_MountFolder +
                                                         '\\' +
                                                         "" + folder_Removed + '"' +
                                                         ' ' +
                                                         '"' + "*" + component_Removed +
                                                         "*" + '"' +
                                                         "')" + " " + "DO " + Folder_Apps +
                                                         '\\' +
                                                         "SetACL.exe -on " +
                                                         '"' + "%X" + '"' +
                                                         ' ' + "-ot file -actn setowner -ownr " + '"' +
                                                         "n:S-1-5-32-544" +
                                                         '"' + ' ' +
                                                         "-rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         '\\' +
                                                         @"SetACL.exe" + ' ' + "-on " +
                                                         '"' + "%X" + '"' + ' ' + "-ot file -actn ace -ace " +
                                                         '"' +
                                                         "n:S-1-5-32-544" + ';' + @"p:full" + '"' + ' ' +
                                                         "-rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" +
                                                         '"';
                    // This starts the System32 deletion for rdvvmtransport.
                    Remove_Process.Start();
                    // This switches to SysWOW64 for the same filter.
                    folder_Removed = @"Windows\SysWOW64";
                    // The SysWOW64 file pass for *rdvvmtransport*. Apart from the root folder, the
                    // command text is identical to the one above.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' +
                                                         @"tokens=*" +
                                                         " " +
                                                         "delims=" +
                                                         " " +
                                                         '"' +
                                                         @" %X IN (" + "'WHERE /r " +
                                                         '"' + WR8_MountFolder +
                                                         '\\' +
                                                         "" + folder_Removed + '"' +
                                                         ' ' +
                                                         '"' + "*" + component_Removed +
                                                         "*" + '"' +
                                                         "')" + " " + "DO " + Folder_Apps +
                                                         '\\' +
                                                         "SetACL.exe -on " +
                                                         '"' + "%X" + '"' +
                                                         ' ' + "-ot file -actn setowner -ownr " + '"' +
                                                         "n:S-1-5-32-544" +
                                                         '"' + ' ' +
                                                         "-rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         '\\' +
                                                         @"SetACL.exe" + ' ' + "-on " +
                                                         '"' + "%X" + '"' + ' ' + "-ot file -actn ace -ace " +
                                                         '"' +
                                                         "n:S-1-5-32-544" + ';' + @"p:full" + '"' + ' ' +
                                                         "-rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" +
                                                         '"';
                    // This starts the SysWOW64 deletion for rdvvmtransport.
                    Remove_Process.Start();
                    // This waits on the last started process before the umrdp file passes.
                    Remove_Process.WaitForExit();
                    // This is the last binary filter, handled the same way in both system folders.
                    component_Removed = "umrdp";
                    // This resets to System32 for the umrdp search.
                    folder_Removed = @"Windows\System32";
                    // WHERE with the pattern "*umrdp*" under System32. It is a substring match, so
                    // any longer file name that contains umrdp is deleted as well.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' +
                                                         @"tokens=*" +
                                                         " " +
                                                         "delims=" +
                                                         " " +
                                                         '"' +
                                                         @" %X IN (" + "'WHERE /r " +
                                                         '"' + WR8_MountFolder +
                                                         '\\' +
                                                         "" + folder_Removed + '"' +
                                                         ' ' +
                                                         '"' + "*" + component_Removed +
                                                         "*" + '"' +
                                                         "')" + " " + "DO " + Folder_Apps +
                                                         '\\' +
                                                         "SetACL.exe -on " +
                                                         '"' + "%X" + '"' +
                                                         ' ' + "-ot file -actn setowner -ownr " + '"' +
                                                         "n:S-1-5-32-544" +
                                                         '"' + ' ' +
                                                         "-rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         '\\' +
                                                         @"SetACL.exe" + ' ' + "-on " +
                                                         '"' + "%X" + '"' + ' ' + "-ot file -actn ace -ace " +
                                                         '"' +
                                                         "n:S-1-5-32-544" + ';' + @"p:full" + '"' + ' ' +
                                                         "-rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" +
                                                         '"';
                    // This starts the System32 deletion for umrdp.
                    Remove_Process.Start();
                    // This switches to SysWOW64 for the umrdp search.
                    folder_Removed = @"Windows\SysWOW64";
                    // The SysWOW64 file pass for *umrdp*, the last file-system step of this
                    // method.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' +
                                                         @"tokens=*" +
                                                         " " +
                                                         "delims=" +
                                                         " " +
                                                         '"' +
                                                         @" %X IN (" + "'WHERE /r " +
                                                         '"' + WR8_MountFolder +
                                                         '\\' +
                                                         "" + folder_Removed + '"' +
                                                         ' ' +
                                                         '"' + "*" + component_Removed +
                                                         "*" + '"' +
                                                         "')" + " " + "DO " + Folder_Apps +
                                                         '\\' +
                                                         "SetACL.exe -on " +
                                                         '"' + "%X" + '"' +
                                                         ' ' + "-ot file -actn setowner -ownr " + '"' +
                                                         "n:S-1-5-32-544" +
                                                         '"' + ' ' +
                                                         "-rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         '\\' +
                                                         @"SetACL.exe" + ' ' + "-on " +
                                                         '"' + "%X" + '"' + ' ' + "-ot file -actn ace -ace " +
                                                         '"' +
                                                         "n:S-1-5-32-544" + ';' + @"p:full" + '"' + ' ' +
                                                         "-rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" +
                                                         '"';
                    // This starts the SysWOW64 umrdp deletion. The registry steps that follow do
                    // not wait for it.
                    Remove_Process.Start();
                    // From here on, most steps target one known key directly, with no FOR search.
                    // folder_Removed holds the absolute key path.
                    folder_Removed =
                        @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\SessionEnv";
                    // Traced: /C <apps>\SetACL.exe -on
                    // "HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\SessionEnv" -ot reg
                    // -actn setowner ... & <apps>\SetACL.exe ... -actn ace ... & REG DELETE "<same
                    // key>" /F. If the key does not exist, each command fails on its own inside
                    // cmd, and no exception reaches this method.
                    Remove_Process.StartInfo.Arguments = "/C" + " " + Folder_Apps + '\\' + @"SetACL.exe" +
                                                         ' ' +
                                                         "-on " + '"' + "" + folder_Removed + '"' + ' ' +
                                                         @"-ot reg -actn setowner -ownr" + ' ' + '"' +
                                                         @"n:S-1-5-32-544" + '"' + ' ' + "-rec cont_obj -silent & " +
                                                         Folder_Apps + '\\' +
                                                         @"SetACL.exe" +
                                                         ' ' +
                                                         "-on " + '"' + "" + folder_Removed + '"' + ' ' +
                                                         @"-ot reg -actn ace -ace" + ' ' + '"' +
                                                         "n:S-1-5-32-544" + ';' + @"p:full" + '"' + ' ' +
                                                         "-rec cont_obj -silent & REG DELETE " + '"' + "" +
                                                         folder_Removed +
                                                         '"' +
                                                         ' ' + @"/F";
                    // This starts the deletion of the SessionEnv service key. It removes the key
                    // that modes 1 to 4 write to.
                    Remove_Process.Start();
                    // The SessionEnv event log source key comes next. It is handled with the same
                    // direct pattern of owner, full control, then delete.
                    folder_Removed =
                        @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\EventLog\System\SessionEnv";
                    // This is the same three-command chain, pointed at the event log key for
                    // SessionEnv. REG DELETE /F removes the key with all its values.
                    Remove_Process.StartInfo.Arguments = "/C" + " " + Folder_Apps + '\\' + @"SetACL.exe" +
                                                         ' ' +
                                                         "-on " + '"' + "" + folder_Removed + '"' + ' ' +
                                                         @"-ot reg -actn setowner -ownr" + ' ' + '"' +
                                                         @"n:S-1-5-32-544" + '"' + ' ' + "-rec cont_obj -silent & " +
                                                         Folder_Apps + '\\' +
                                                         @"SetACL.exe" +
                                                         ' ' +
                                                         "-on " + '"' + "" + folder_Removed + '"' + ' ' +
                                                         @"-ot reg -actn ace -ace" + ' ' + '"' +
                                                         "n:S-1-5-32-544" + ';' + @"p:full" + '"' + ' ' +
                                                         "-rec cont_obj -silent & REG DELETE " + '"' + "" +
                                                         folder_Removed +
                                                         '"' +
                                                         ' ' + @"/F";
                    // This starts the SessionEnv event log key deletion.
                    Remove_Process.Start();
                    // The Winlogon notification component entry for SessionEnv is the last
                    // SessionEnv key removed here.
                    folder_Removed =
                        @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Winlogon\Notifications\Components\SessionEnv";
                    // This is the same owner, full-control and delete chain on the Winlogon
                    // notifications key. -rec cont_obj also covers any subkeys before the delete.
                    Remove_Process.StartInfo.Arguments = "/C" + " " + Folder_Apps + '\\' + @"SetACL.exe" +
                                                         ' ' +
                                                         "-on " + '"' + "" + folder_Removed + '"' + ' ' +
                                                         @"-ot reg -actn setowner -ownr" + ' ' + '"' +
                                                         @"n:S-1-5-32-544" + '"' + ' ' + "-rec cont_obj -silent & " +
                                                         Folder_Apps + '\\' +
                                                         @"SetACL.exe" +
                                                         ' ' +
                                                         "-on " + '"' + "" + folder_Removed + '"' + ' ' +
                                                         @"-ot reg -actn ace -ace" + ' ' + '"' +
                                                         "n:S-1-5-32-544" + ';' + @"p:full" + '"' + ' ' +
                                                         "-rec cont_obj -silent & REG DELETE " + '"' + "" +
                                                         folder_Removed +
                                                         '"' +
                                                         ' ' + @"/F";
                    // This starts the Winlogon notification key deletion.
                    Remove_Process.Start();
                    // This waits on the last started process before the TermService keys are
                    // handled.
                    Remove_Process.WaitForExit();
                    // This is the TermService service key. Modes 1 to 4 write its Start values,
                    // and mode 5 deletes the key completely.
                    folder_Removed =
                        @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\TermService";
                    // This is the same direct chain on the TermService key. After the delete, a
                    // later run in modes 1 to 4 would create a fresh key holding only the values
                    // those modes write.
                    Remove_Process.StartInfo.Arguments = "/C" + " " + Folder_Apps + '\\' + @"SetACL.exe" +
                                                         ' ' +
                                                         "-on " + '"' + "" + folder_Removed + '"' + ' ' +
                                                         @"-ot reg -actn setowner -ownr" + ' ' + '"' +
                                                         @"n:S-1-5-32-544" + '"' + ' ' + "-rec cont_obj -silent & " +
                                                         Folder_Apps + '\\' +
                                                         @"SetACL.exe" +
                                                         ' ' +
                                                         "-on " + '"' + "" + folder_Removed + '"' + ' ' +
                                                         @"-ot reg -actn ace -ace" + ' ' + '"' +
                                                         "n:S-1-5-32-544" + ';' + @"p:full" + '"' + ' ' +
                                                         "-rec cont_obj -silent & REG DELETE " + '"' + "" +
                                                         folder_Removed +
                                                         '"' +
                                                         ' ' + @"/F";
                    // This starts the TermService key deletion.
                    Remove_Process.Start();
                    // This is the event log source key for TermService, under
                    // Services\EventLog\System.
                    folder_Removed =
                        @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\EventLog\System\TermService";
                    // This is the same direct chain on the TermService event log key.
                    Remove_Process.StartInfo.Arguments = "/C" + " " + Folder_Apps + '\\' + @"SetACL.exe" +
                                                         ' ' +
                                                         "-on " + '"' + "" + folder_Removed + '"' + ' ' +
                                                         @"-ot reg -actn setowner -ownr" + ' ' + '"' +
                                                         @"n:S-1-5-32-544" + '"' + ' ' + "-rec cont_obj -silent & " +
                                                         Folder_Apps + '\\' +
                                                         @"SetACL.exe" +
                                                         ' ' +
                                                         "-on " + '"' + "" + folder_Removed + '"' + ' ' +
                                                         @"-ot reg -actn ace -ace" + ' ' + '"' +
                                                         "n:S-1-5-32-544" + ';' + @"p:full" + '"' + ' ' +
                                                         "-rec cont_obj -silent & REG DELETE " + '"' + "" +
                                                         folder_Removed +
                                                         '"' +
                                                         ' ' + @"/F";
                    // This starts the TermService event log key deletion.
                    Remove_Process.Start();
                    // The filter goes back to wildcard mode. This string is searched as part of
                    // key names under Classes.
                    component_Removed = "F9A874B6-F8A8-4D73-B5A8-AB610816828B";
                    // The search root is the whole Classes key under the WR8_Software root.
                    folder_Removed =
                        @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Traced: REG QUERY "HKEY_LOCAL_MACHINE\WR8_Software\Classes" /S /K /F
                    // "*F9A874B6-F8A8-4D73-B5A8-AB610816828B*". Every key whose name contains that
                    // string, at any depth, is taken over and deleted. The whole Classes subtree
                    // is walked for this one step.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' +
                                                         @"tokens=*" +
                                                         " " +
                                                         "delims=" +
                                                         " " +
                                                         '"' +
                                                         @" %X IN (" + "'REG QUERY " + '"' +
                                                         @"" + folder_Removed + '"' + ' ' +
                                                         "/S /K /F " +
                                                         '"' + '*' +
                                                         component_Removed + '*' + '"' +
                                                         @"') DO " + Folder_Apps + '\\' + @"SetACL.exe" +
                                                         ' ' + "-on " +
                                                         '"' + "%X" + '"' +
                                                         ' ' + "-ot reg -actn setowner -ownr " + '"' +
                                                         "n:S-1-5-32-544" +
                                                         '"' + ' ' +
                                                         "-rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         '\\' +
                                                         @"SetACL.exe" + ' ' + "-on " +
                                                         '"' + "%X" + '"' + ' ' + "-ot reg -actn ace -ace " +
                                                         '"' +
                                                         "n:S-1-5-32-544" + ';' + @"p:full" + '"' + ' ' +
                                                         "-rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' +
                                                         ' ' +
                                                         @"/F";
                    // This starts the Classes search and delete for that string.
                    Remove_Process.Start();
                    // This is a second name filter searched under the same Classes root.
                    component_Removed = "RCM.ConnectionManager";
                    // The root stays at Classes. It is assigned again even though the value has
                    // not changed.
                    folder_Removed =
                        @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // The Classes search with the filter *RCM.ConnectionManager*. The dot is a
                    // literal character in REG QUERY's wildcard filter, so only names that contain
                    // this exact text match.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' +
                                                         @"tokens=*" +
                                                         " " +
                                                         "delims=" +
                                                         " " +
                                                         '"' +
                                                         @" %X IN (" + "'REG QUERY " + '"' +
                                                         @"" + folder_Removed + '"' + ' ' +
                                                         "/S /K /F " +
                                                         '"' + '*' +
                                                         component_Removed + '*' + '"' +
                                                         @"') DO " + Folder_Apps + '\\' + @"SetACL.exe" +
                                                         ' ' + "-on " +
                                                         '"' + "%X" + '"' +
                                                         ' ' + "-ot reg -actn setowner -ownr " + '"' +
                                                         "n:S-1-5-32-544" +
                                                         '"' + ' ' +
                                                         "-rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         '\\' +
                                                         @"SetACL.exe" + ' ' + "-on " +
                                                         '"' + "%X" + '"' + ' ' + "-ot reg -actn ace -ace " +
                                                         '"' +
                                                         "n:S-1-5-32-544" + ';' + @"p:full" + '"' + ' ' +
                                                         "-rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' +
                                                         ' ' +
                                                         @"/F";
                    // This starts the RCM.ConnectionManager key deletion.
                    Remove_Process.Start();
                    // The svchost group key termsvcs is removed directly, with no search.
                    folder_Removed =
                        @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Svchost\termsvcs";
                    // This is the direct owner, full-control and delete chain on the termsvcs key
                    // under Windows NT\CurrentVersion\Svchost.
                    Remove_Process.StartInfo.Arguments = "/C" + " " + Folder_Apps + '\\' + @"SetACL.exe" +
                                                         ' ' +
                                                         "-on " + '"' + "" + folder_Removed + '"' + ' ' +
                                                         @"-ot reg -actn setowner -ownr" + ' ' + '"' +
                                                         @"n:S-1-5-32-544" + '"' + ' ' + "-rec cont_obj -silent & " +
                                                         Folder_Apps + '\\' +
                                                         @"SetACL.exe" +
                                                         ' ' +
                                                         "-on " + '"' + "" + folder_Removed + '"' + ' ' +
                                                         @"-ot reg -actn ace -ace" + ' ' + '"' +
                                                         "n:S-1-5-32-544" + ';' + @"p:full" + '"' + ' ' +
                                                         "-rec cont_obj -silent & REG DELETE " + '"' + "" +
                                                         folder_Removed +
                                                         '"' +
                                                         ' ' + @"/F";
                    // This starts the termsvcs key deletion.
                    Remove_Process.Start();
                    // This waits on the last started process before the UmRdpService and firewall
                    // steps.
                    Remove_Process.WaitForExit();
                    // This is the UmRdpService service key, removed directly.
                    folder_Removed =
                        @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\UmRdpService";
                    // This is the direct chain on the UmRdpService key, deleting it with all
                    // subkeys and values.
                    Remove_Process.StartInfo.Arguments = "/C" + " " + Folder_Apps + '\\' + @"SetACL.exe" +
                                                         ' ' +
                                                         "-on " + '"' + "" + folder_Removed + '"' + ' ' +
                                                         @"-ot reg -actn setowner -ownr" + ' ' + '"' +
                                                         @"n:S-1-5-32-544" + '"' + ' ' + "-rec cont_obj -silent & " +
                                                         Folder_Apps + '\\' +
                                                         @"SetACL.exe" +
                                                         ' ' +
                                                         "-on " + '"' + "" + folder_Removed + '"' + ' ' +
                                                         @"-ot reg -actn ace -ace" + ' ' + '"' +
                                                         "n:S-1-5-32-544" + ';' + @"p:full" + '"' + ' ' +
                                                         "-rec cont_obj -silent & REG DELETE " + '"' + "" +
                                                         folder_Removed +
                                                         '"' +
                                                         ' ' + @"/F";
                    // This starts the UmRdpService key deletion.
                    Remove_Process.Start();
                    // This is the event log source key for UmRdpService.
                    folder_Removed =
                        @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\EventLog\System\UmRdpService";
                    // This is the direct chain on the UmRdpService event log key.
                    Remove_Process.StartInfo.Arguments = "/C" + " " + Folder_Apps + '\\' + @"SetACL.exe" +
                                                         ' ' +
                                                         "-on " + '"' + "" + folder_Removed + '"' + ' ' +
                                                         @"-ot reg -actn setowner -ownr" + ' ' + '"' +
                                                         @"n:S-1-5-32-544" + '"' + ' ' + "-rec cont_obj -silent & " +
                                                         Folder_Apps + '\\' +
                                                         @"SetACL.exe" +
                                                         ' ' +
                                                         "-on " + '"' + "" + folder_Removed + '"' + ' ' +
                                                         @"-ot reg -actn ace -ace" + ' ' + '"' +
                                                         "n:S-1-5-32-544" + ';' + @"p:full" + '"' + ' ' +
                                                         "-rec cont_obj -silent & REG DELETE " + '"' + "" +
                                                         folder_Removed +
                                                         '"' +
                                                         ' ' + @"/F";
                    // This starts the UmRdpService event log key deletion.
                    Remove_Process.Start();
                    // Here component_Removed is a registry value name inside the firewall
                    // restricted-services key, not a search filter.
                    component_Removed = "UmRdpService-1";
                    // The key itself is kept. Only named values under it are removed.
                    folder_Removed =
                        @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\SharedAccess\Parameters\FirewallPolicy\RestrictedServices\Static\System";
                    // SetACL changes the owner and ACL of the whole Static\System key,
                    // recursively, but REG DELETE adds /V "UmRdpService-1", so only that single
                    // value is removed and the key with its other values stays. Traced: ... & REG
                    // DELETE "<...\RestrictedServices\Static\System>" /F /V "UmRdpService-1".
                    Remove_Process.StartInfo.Arguments = "/C" + " " + Folder_Apps + '\\' + @"SetACL.exe" +
                                                         ' ' +
                                                         "-on " + '"' + "" + folder_Removed + '"' + ' ' +
                                                         @"-ot reg -actn setowner -ownr" + ' ' + '"' +
                                                         @"n:S-1-5-32-544" + '"' + ' ' + "-rec cont_obj -silent & " +
                                                         Folder_Apps + '\\' +
                                                         @"SetACL.exe" +
                                                         ' ' +
                                                         "-on " + '"' + "" + folder_Removed + '"' + ' ' +
                                                         @"-ot reg -actn ace -ace" + ' ' + '"' +
                                                         "n:S-1-5-32-544" + ';' + @"p:full" + '"' + ' ' +
                                                         "-rec cont_obj -silent & REG DELETE " + '"' + "" +
                                                         folder_Removed +
                                                         '"' +
                                                         ' ' + @"/F" + " " + @"/V" + " " + '"' + "" + component_Removed +
                                                         '"';
                    // This starts the removal of the first firewall value.
                    Remove_Process.Start();
                    // The second value under the same key is removed the same way.
                    component_Removed = "UmRdpService-2";
                    // The key path is assigned again with an unchanged value.
                    folder_Removed =
                        @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\SharedAccess\Parameters\FirewallPolicy\RestrictedServices\Static\System";
                    // This repeats the ownership and ACE steps on the same key, then deletes only
                    // the value UmRdpService-2. If that value does not exist, REG DELETE fails
                    // inside cmd without affecting this method.
                    Remove_Process.StartInfo.Arguments = "/C" + " " + Folder_Apps + '\\' + @"SetACL.exe" +
                                                         ' ' +
                                                         "-on " + '"' + "" + folder_Removed + '"' + ' ' +
                                                         @"-ot reg -actn setowner -ownr" + ' ' + '"' +
                                                         @"n:S-1-5-32-544" + '"' + ' ' + "-rec cont_obj -silent & " +
                                                         Folder_Apps + '\\' +
                                                         @"SetACL.exe" +
                                                         ' ' +
                                                         "-on " + '"' + "" + folder_Removed + '"' + ' ' +
                                                         @"-ot reg -actn ace -ace" + ' ' + '"' +
                                                         "n:S-1-5-32-544" + ';' + @"p:full" + '"' + ' ' +
                                                         "-rec cont_obj -silent & REG DELETE " + '"' + "" +
                                                         folder_Removed +
                                                         '"' +
                                                         ' ' + @"/F" + " " + @"/V" + " " + '"' + "" + component_Removed +
                                                         '"';
                    // This starts the last removal command of mode 5.
                    Remove_Process.Start();
                    // This waits on the final process so that the last command has exited before
                    // the object is closed.
                    Remove_Process.WaitForExit();
                    // This releases the resources of the Process object for the most recently
                    // started process. It is reached only when mode 5 runs to the end without an
                    // exception. Modes 1 to 4 never start a process and never reach it.
                    Remove_Process.Close();
                }
            }
            catch (Exception ex)
            {
                var message = @"" + ex.Message + "";
                // The failure is reported through RemoverApply_Error, and the exception is not
                // rethrown. The method therefore returns normally after an error and still runs
                // the progress call below.
                RemoverApply_Error();
            }
            // This runs after both the normal path and the catch, so totalCompo is reported for
            // this entry even when the mode matched nothing or a step threw part-way.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
