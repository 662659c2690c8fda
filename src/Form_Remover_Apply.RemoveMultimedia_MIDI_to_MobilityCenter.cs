/*
 * Deletes files, folders and registry entries of three components from a Windows image mounted at
 * WR8_MountFolder, and from registry keys under HKLM\WR8_Software. Each method writes a name into
 * the shared field component_Removed and a search root into folder_Removed. It then either builds
 * a /C command string for the shared Remove_Process and starts and awaits it, or calls a cleanup
 * helper that takes no arguments. Each command first makes the well-known Administrators SID
 * S-1-5-32-544 owner of every match and grants it full control, and only then deletes the match.
 * Every method ends by reporting totalCompo through bGW_RemoverApply, whether or not an exception
 * occurred.
 */
using Microsoft.Win32;
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Runs nine file passes, one for each of three file names in each of System32, SysWOW64
        /// and WinSxS. It then deletes two named values from the Drivers32 key. The passes depend
        /// on the order of the assignments: component_Removed is set once per file name, and the
        /// next two blocks reuse it with only folder_Removed changed.
        /// </summary>
        private void RemoveMultimedia_MIDISupport()
        {
            // Both locals are filled only inside the catch block. Nothing after the try/catch
            // reads them.
            Exception e = null;
            string errorMessage = null;

            // Only exceptions raised by the Process calls reach the catch, such as Start failing
            // to launch. A command that finds no match, or fails inside the shell, returns
            // normally, because the exit code is never read.
            try
            {
                // Dateien löschen
                component_Removed = "gm.dls";
                // folder_Removed is relative and is joined to WR8_MountFolder with a backslash.
                // With a mount folder M, the search root here becomes M\Windows\System32.
                folder_Removed = "Windows\\System32";
                // FOR /F runs the quoted WHERE /r command and loops over its output lines, one
                // full path per line. "tokens=* delims= " gives the whole line after any leading
                // spaces to %X, so a path containing spaces stays one value. The single % works
                // because the loop runs from a command line and not from a batch file, which would
                // need %%X. The & separators run SetACL owner, SetACL ACE and DEL in turn even if
                // an earlier one fails. If WHERE finds nothing, the DO part never runs.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                      "\\" + folder_Removed + "\" \"*" + component_Removed +
                                                      "*\"') DO " + Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                      Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                // Start returns at once, so it is awaited before the next cmd starts. DEL /A:A
                // selects only files with the archive attribute set, so a matching file without
                // that attribute is left in place.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Dateien löschen
                folder_Removed = "Windows\\SysWOW64";
                // component_Removed still holds "gm.dls" from the block above. Only the search
                // root changes here, so the same name is looked up under SysWOW64. Moving these
                // blocks apart from their assignment would search the wrong name.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                      "\\" + folder_Removed + "\" \"*" + component_Removed +
                                                      "*\"') DO " + Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                      Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Dateien löschen
                folder_Removed = "Windows\\WinSxS";
                // WHERE /r descends into every subfolder of WinSxS, so a copy in any component
                // folder is found. The pattern *gm.dls* is a substring match, so a longer name
                // that contains this text is deleted as well.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                      "\\" + folder_Removed + "\" \"*" + component_Removed +
                                                      "*\"') DO " + Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                      Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // WaitForExit waits only for the process most recently started through
                // Remove_Process. The System32 and SysWOW64 commands of this group were started as
                // separate cmd instances, and each was awaited in turn before the next file name
                // begins.
                Remove_Process.WaitForExit();

                // Dateien löschen
                component_Removed = "gmreadme.txt";
                // The search root goes back to System32 after the component name changes, starting
                // the same three-folder sequence for gmreadme.txt.
                folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                      "\\" + folder_Removed + "\" \"*" + component_Removed +
                                                      "*\"') DO " + Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                      Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Dateien löschen
                folder_Removed = "Windows\\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                      "\\" + folder_Removed + "\" \"*" + component_Removed +
                                                      "*\"') DO " + Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                      Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Dateien löschen
                folder_Removed = "Windows\\WinSxS";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                      "\\" + folder_Removed + "\" \"*" + component_Removed +
                                                      "*\"') DO " + Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                      Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Dateien löschen
                component_Removed = "midimap.dll";
                // The three-folder sequence now runs for midimap.dll. Because the pattern has
                // wildcards on both sides and /r recurses, a file in a System32 subfolder whose
                // name only contains midimap.dll, for example one with an extra suffix, matches
                // too.
                folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                      "\\" + folder_Removed + "\" \"*" + component_Removed +
                                                      "*\"') DO " + Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                      Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Dateien löschen
                folder_Removed = "Windows\\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                      "\\" + folder_Removed + "\" \"*" + component_Removed +
                                                      "*\"') DO " + Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                      Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Dateien löschen
                folder_Removed = "Windows\\WinSxS";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                      "\\" + folder_Removed + "\" \"*" + component_Removed +
                                                      "*\"') DO " + Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                      Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Registryeinträge löschen
                component_Removed = "midi";
                // This is a registry path, so it is not joined to WR8_MountFolder. It is written
                // with the full root name HKEY_LOCAL_MACHINE and is passed unchanged to both
                // SetACL and REG.
                folder_Removed =
                    "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Drivers32";
                // There is no FOR loop here, so the command targets exactly one key. SetACL takes
                // ownership of the key and grants access recursively over its subkeys. REG DELETE
                // with /V then removes only the value named by component_Removed, and the
                // Drivers32 key itself remains. /F suppresses the confirmation prompt. A missing
                // value makes REG report an error inside the shell without raising an exception.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed +
                                                      "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                      Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed +
                                                      "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" +
                                                      folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Registryeinträge löschen
                component_Removed = "midimapper";
                // This is the same key with the second value name. The reassignment gives
                // folder_Removed the identical string, so the ownership and ACE steps run again on
                // the same key before "midimapper" is deleted.
                folder_Removed =
                    "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Drivers32";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed +
                                                      "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                      Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed +
                                                      "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" +
                                                      folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Close is reached only when every step succeeded. An exception earlier in the try
                // skips it.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                // The exception is copied into e and its message into errorMessage.
                // RemoverApply_Error takes no arguments, so neither value is passed to it from
                // here.
                e = ex;
                errorMessage = "" + e.Message + "";
                // Control leaves the try at the failing step, so every later pass of this method
                // is skipped. The method still continues to the progress report below.
                RemoverApply_Error();
            }
            // This sits outside the try/catch, so it runs after both success and failure.
            // BackgroundWorker.ReportProgress passes totalCompo as the percentage argument to the
            // ProgressChanged handler.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Unlike the other two methods, this one builds no command strings. It sets the shared
        /// fields and calls three helpers, which take no parameters, so the values in
        /// component_Removed and folder_Removed at call time are the only input this method gives
        /// them.
        /// </summary>
        private void RemoveMultimedia_Miracast()
        {
            Exception e = null;
            string errorMessage = null;

            try
            {
                // Dateien löschen
                component_Removed = "Microsoft-Windows-Miracast";
                // The first helper call searches servicing\Packages, given relative to the mount
                // root in the same form used for the Windows\System32 roots elsewhere in this
                // file.
                folder_Removed = "Windows\\servicing\\Packages";
                Files_Cleanup_Recursive();

                // Dateien aus Ordner löschen
                folder_Removed = "Windows\\System32\\catroot";
                // component_Removed is left unchanged, so the same name is now cleaned from
                // catroot.
                Files_Cleanup_Recursive();

                // Registryeinträge löschen
                component_Removed = "Microsoft-Windows-Miracast";
                // The registry path uses the short root HKLM. Both registry helpers below see this
                // same path and name.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing";
                Registry_Cleanup_Recursive();
                // The two registry helpers run one after the other with identical field values, so
                // the order of these two calls is the only thing that separates them.
                Registry_Cleanup_Recursive_Features();
            }
            catch (Exception ex)
            {
                e = ex;
                errorMessage = "" + e.Message + "";
                // As in the other methods, any exception skips the remaining helper calls of this
                // method.
                RemoverApply_Error();
            }
            // This runs after both success and failure, with the same totalCompo value as the
            // other methods.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes WinSxS folders, manifest files and SideBySide\Winners keys for one name, then
        /// for a second name. The group for the second name runs three times with identical
        /// arguments. After that it deletes mblctr files, PolicyDefinitions files and the keys
        /// containing one GUID in three registry locations. Each step is awaited before the next
        /// command is built.
        /// </summary>
        private void RemoveMultimedia_MobilePCMobilityCenter()
        {
            Exception e = null;
            string errorMessage = null;

            try
            {
                // Ordner und Unterordner löschen
                component_Removed = "windows-m..lepc-mobilitycenter";
                // The WinSxS folder search below compares this text against each full directory
                // path with findstr. findstr is case-sensitive unless /I is given, and no /I is
                // passed, so the case must match the folder names.
                folder_Removed = "Windows\\WinSxS";
                // DIR /A:D /B /S prints every directory under WinSxS, recursively, as a full path.
                // ^| escapes the pipe so that it belongs to the command inside FOR's parentheses
                // and does not split the outer command line. Since the whole path is compared,
                // subfolders of a matching folder match too. Once RD /S /Q has removed the parent,
                // their own commands find nothing to delete. RD is issued twice on each path.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" +
                                                      WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" +
                                                      component_Removed + "\"') DO " + Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                      Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Dateien löschen
                folder_Removed = "Windows\\WinSxS\\Manifests";
                // After the folders, manifest files anywhere under WinSxS\Manifests whose names
                // contain the same text are deleted, each after taking ownership and granting full
                // control.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                      "\\" + folder_Removed + "\" \"*" + component_Removed +
                                                      "*\"') DO " + Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                      Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Registryeinträge löschen
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // REG QUERY /S /K /F "*name*" searches key names only (/K) through all subkeys
                // (/S) and prints each matching key path, which FOR /F hands to %X. SetACL runs
                // with -ot reg on each key. REG DELETE "%X" /F then removes the whole key with its
                // subkeys, without a prompt.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                                                      folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                      "*\"') DO " + Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                      Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Ordner und Unterordner löschen
                component_Removed = "windows-m..itycenter.resources";
                // component_Removed now holds the second name. The same folder, manifest and
                // Winners sequence starts again at the WinSxS root.
                folder_Removed = "Windows\\WinSxS";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" +
                                                      WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" +
                                                      component_Removed + "\"') DO " + Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                      Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Dateien löschen
                folder_Removed = "Windows\\WinSxS\\Manifests";
                // This is the manifest pass for the second name, in the same form as the one
                // above.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                                                      WR8_MountFolder + "\\" + folder_Removed + "\" \"*" +
                                                      component_Removed +
                                                      "*\"') DO " + Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                      Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Registryeinträge löschen
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // This is the Winners key pass for the second name.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                                                      folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                      "*\"') DO " + Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                      Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // This waits only for the Winners command just started. The folder and manifest
                // commands of this group were each awaited before it.
                Remove_Process.WaitForExit();

                // Ordner und Unterordner löschen
                folder_Removed = "Windows\\WinSxS";
                // component_Removed is unchanged from its last assignment, so this block starts a
                // second run of the folder, manifest and Winners passes with exactly the same
                // arguments.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" +
                                                      WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" +
                                                      component_Removed + "\"') DO " + Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                      Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Dateien löschen
                folder_Removed = "Windows\\WinSxS\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                                                      WR8_MountFolder + "\\" + folder_Removed + "\" \"*" +
                                                      component_Removed +
                                                      "*\"') DO " + Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                      Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Registryeinträge löschen
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                                                      folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                      "*\"') DO " + Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                      Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Ordner und Unterordner löschen
                folder_Removed = "Windows\\WinSxS";
                // This starts the third run of the same three passes for the same name. Each run
                // starts a new search, so only matches still present at that point are acted on.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" +
                                                      WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" +
                                                      component_Removed + "\"') DO " + Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                      Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Dateien löschen
                folder_Removed = "Windows\\WinSxS\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                                                      WR8_MountFolder + "\\" + folder_Removed + "\" \"*" +
                                                      component_Removed +
                                                      "*\"') DO " + Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                      Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Registryeinträge löschen
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                                                      folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                      "*\"') DO " + Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                      Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Dateien löschen
                component_Removed = "mblctr";
                // Files whose names contain mblctr are removed from System32 and then SysWOW64. /r
                // recurses, so a file in any subfolder of these roots whose name contains the text
                // matches too.
                folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                      "\\" + folder_Removed + "\" \"*" + component_Removed +
                                                      "*\"') DO " + Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                      Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Dateien löschen
                folder_Removed = "Windows\\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                      "\\" + folder_Removed + "\" \"*" + component_Removed +
                                                      "*\"') DO " + Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                      Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Dateien löschen
                component_Removed = "MobilePCMobilityCenter";
                // The search root is now the PolicyDefinitions folder of the mounted image,
                // searched recursively. Files in its subfolders whose names contain the text are
                // deleted as well.
                folder_Removed = "Windows\\PolicyDefinitions";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                                                      WR8_MountFolder + "\\" + folder_Removed + "\" \"*" +
                                                      component_Removed +
                                                      "*\"') DO " + Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                      Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Dateien löschen
                folder_Removed = "Windows\\System32";
                // The same name is then searched in System32 and SysWOW64, in that order, with the
                // shared file-pass command.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                      "\\" + folder_Removed + "\" \"*" + component_Removed +
                                                      "*\"') DO " + Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                      Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Dateien löschen
                folder_Removed = "Windows\\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                      "\\" + folder_Removed + "\" \"*" + component_Removed +
                                                      "*\"') DO " + Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                      Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // This waits only for the SysWOW64 pass. The System32 and PolicyDefinitions
                // commands started just before were each awaited already.
                Remove_Process.WaitForExit();

                // Registryeinträge löschen
                component_Removed = "5ea4f148-308c-46d7-98a9-49041b1dd468";
                // The GUID is matched as a substring of key names anywhere below Classes, so a key
                // named with the GUID in braces matches at any depth. Deleting such a key removes
                // all of its subkeys too.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                                                      "\" /S /K /F \"*" + component_Removed +
                                                      "*\"') DO " + Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                      Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Registryeinträge löschen
                component_Removed = "5ea4f148-308c-46d7-98a9-49041b1dd468";
                // This removes matching keys under the native ControlPanel NameSpace key.
                // Reassigning component_Removed gives it the same GUID as before.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                                                      "\" /S /K /F \"*" + component_Removed +
                                                      "*\"') DO " + Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                      Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Registryeinträge löschen
                folder_Removed = "HKLM\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
                // This is the Wow6432Node counterpart of the NameSpace key above, searched for the
                // same GUID.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed +
                                                      "\" /S /K /F \"*" + component_Removed +
                                                      "*\"') DO " + Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                      Folder_Apps +
                                                      "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // As in the MIDI method, Close runs only when no step threw.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                e = ex;
                errorMessage = "" + e.Message + "";
                // Any exception ends the remaining steps of this method, and progress is still
                // reported below.
                RemoverApply_Error();
            }
            // This is the final progress report, made after both success and failure, passing
            // totalCompo to ProgressChanged.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
