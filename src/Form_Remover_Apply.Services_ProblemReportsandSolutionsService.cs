/*
 * Applies one user choice for the wercplsupport service to an offline Windows image whose registry
 * hives are reached through the WR8_System and WR8_Software roots and whose files sit under
 * WR8_MountFolder. The choice is read from the current XML list entry, selected by the shared
 * index i. Values "1" to "4" only rewrite the service's Start and DelayedAutostart values. Value
 * "5" runs a long series of command lines through the shared Remove_Process: each one takes
 * ownership of matching files, folders or registry keys with SetACL, grants full access, and then
 * deletes them. After any outcome, including a caught failure, the background worker's progress is
 * reported with totalCompo.
 */
using System;
using System.Windows.Forms;
using System.Xml.XPath;
using Microsoft.Win32;
using System.Security;
namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Handles one list entry and returns nothing; its result is the changed image. It reads
        /// the fields i, Xml_Temp_BelraTro_List, WR8_MountFolder and Folder_Apps and overwrites
        /// component_Removed, folder_Removed and Remove_Process.StartInfo.Arguments, so those
        /// fields hold this method's last values once it returns. It does not wait between steps on
        /// the UI thread; its waits block whichever thread calls it.
        /// </summary>
        private void Services_ProblemReportsandSolutionsService()
        {

            // These locals hold the caught failure and its message while the error path runs.
            string error_Message = "";
            Exception exception_Error = null;
            try
            {
                #region Problem Reports and Solutions Service
                // Service key name under ControlSet001\Services; it is used directly by the "1" to
                // "4" branches and is overwritten once the "5" branch starts.
                component_Removed = "wercplsupport";

                // The fourth attribute of the current entry carries the choice. "1" writes Start=2
                // and DelayedAutostart=1, the standard service-registry form for automatic start
                // with delay. The five tests are separate ifs, not else-ifs, but the values
                // differ, so at most one branch runs. Any other value, or an empty one, matches
                // none and only progress is reported. If the entry has fewer than four attributes,
                // the lookup throws and the catch block handles it.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1")
                {
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", "DelayedAutostart", "1", RegistryValueKind.DWord);
                }
                // "2" keeps automatic start but writes DelayedAutostart=0, so a delay left by an
                // earlier "1" is cleared rather than left in place.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2")
                {
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", "DelayedAutostart", "0", RegistryValueKind.DWord);
                }
                // "3" sets Start=3, demand start. DelayedAutostart is not touched, so any value
                // already there stays.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3")
                {
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", "Start", "3", RegistryValueKind.DWord);
                }
                // "4" sets Start=4, disabled. As with "3", DelayedAutostart is left as it is.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4")
                {
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", "Start", "4", RegistryValueKind.DWord);
                }
                // "5" removes the component instead of reconfiguring it. Every step below puts one
                // command line into Remove_Process.StartInfo.Arguments, starts the process and
                // waits for it. The same Process object is reused, so each wait must finish before
                // the arguments are replaced for the next start.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5")
                {
                    #region ErrorReportingConsole
                    // Substring matched against full folder paths under the image's component
                    // store.
                    component_Removed = "windows-errorreportingconsole";

                    // Path relative to WR8_MountFolder; the command joins them with a backslash.
                    folder_Removed = @"Windows\WinSxS";

                    // The command lists every folder under the store recursively as bare full
                    // paths (DIR /A:D /B /S) and keeps those containing the literal substring
                    // (findstr /C:). The pipe is escaped as ^| so it belongs to the inner command
                    // and is not split by the outer FOR. With tokens=* and empty delims, each
                    // whole line, spaces included, becomes %X. For each folder, one SetACL call
                    // sets the owner and adds a full-control entry for S-1-5-32-544 recursively
                    // over containers and objects, and RD /S /Q then removes the tree. The &
                    // operator runs each part even if the one before it failed.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S "
                        + "\"" + WR8_MountFolder + @"\"
                        + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + @" -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + @" -rec cont_obj -silent & RD /S /Q " + "\"%X\""
                        + @" & RD /S /Q " + "\"%X\"";

                    // If no folder matches, the loop body never runs and the process just exits.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Second pass for the same component: manifest files in the Manifests folder,
                    // which the folder-only listing above does not return.
                    folder_Removed = @"Windows\WinSxS\Manifests";
                    // WHERE /r searches recursively and prints full paths of files matching
                    // *name*. Here ownership and the access entry are set in two separate SetACL
                    // calls before DEL. DEL /F removes read-only files, and /A:A limits deletion
                    // to files that have the archive attribute.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r "
                        + "\"" + WR8_MountFolder + @"\"
                        + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + @" -rec cont_obj -silent & DEL /F /Q /A:A " + "\"%X\"";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // This is a registry path, not a folder; SideBySide\Winners under the image's
                    // software hive.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // REG QUERY /S /K /F with *name* searches key names only, recursively, and
                    // each printed line is used as a key path. Each key is given to the
                    // administrators SID, granted full control, and removed with REG DELETE /F,
                    // which skips the confirmation prompt.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY "
                        + "\"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + @" -rec cont_obj -silent & "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + @" -rec cont_obj -silent & REG DELETE " + "\"%X\"" + " /F";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    #endregion ErrorReportingConsole

                    #region ErrorReportingConsole.resources
                    // Repeats the same three passes (component store folders, manifests,
                    // SideBySide keys) for the resources variant. The value is matched exactly as
                    // written.
                    component_Removed = "windows-e..ngconsole.resources";

                    folder_Removed = @"Windows\WinSxS";

                    // Same folder command as the first pass; only component_Removed has changed,
                    // because the string is rebuilt from the fields each time.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S "
                        + "\"" + WR8_MountFolder + @"\"
                        + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + @" -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + @" -rec cont_obj -silent & RD /S /Q " + "\"%X\""
                        + @" & RD /S /Q " + "\"%X\"";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Manifest files for the resources variant, with the same
                    // ownership-then-access-then-DEL order.
                    folder_Removed = @"Windows\WinSxS\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r "
                        + "\"" + WR8_MountFolder + @"\"
                        + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + @" -rec cont_obj -silent & DEL /F /Q /A:A " + "\"%X\"";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // SideBySide key search for the resources variant. Start follows the argument
                    // line directly, so the wait below must come before the next component's
                    // arguments are set.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY "
                        + "\"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + @" -rec cont_obj -silent & "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + @" -rec cont_obj -silent & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();
                    #endregion ErrorReportingConsole.resources

                    #region werconcpl.dll
                    // From here the target is a single file name, searched under both system
                    // folders of the image.
                    component_Removed = "werconcpl.dll";

                    folder_Removed = @"Windows\System32";

                    // WHERE /r with *werconcpl.dll* also matches longer names that contain it,
                    // such as files with extra suffixes, in any subfolder of System32.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r "
                        + "\"" + WR8_MountFolder + @"\"
                        + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + @" -rec cont_obj -silent & DEL /F /Q /A:A " + "\"%X\"";

                    // folder_Removed is changed right after Start. This does not affect the
                    // running command, because its argument string was already built from the old
                    // value. It only feeds the SysWOW64 command built below.
                    Remove_Process.Start(); folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.WaitForExit();

                    // Same file search and delete, now under SysWOW64, using the folder_Removed
                    // value set together with the start above.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r "
                        + "\"" + WR8_MountFolder + @"\"
                        + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + @" -rec cont_obj -silent & DEL /F /Q /A:A " + "\"%X\"";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    #endregion werconcpl.dll

                    #region wercplsupport.dll
                    // Same two-folder pattern as the previous file, for wercplsupport.dll.
                    component_Removed = "wercplsupport.dll";

                    folder_Removed = @"Windows\System32";

                    // The System32 pass for wercplsupport.dll. The pattern *wercplsupport.dll*
                    // also matches companion files whose names contain it.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r "
                        + "\"" + WR8_MountFolder + @"\"
                        + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + @" -rec cont_obj -silent & DEL /F /Q /A:A " + "\"%X\"";

                    // As before, the new folder is assigned while the System32 pass runs; the
                    // SysWOW64 arguments are built only after the wait.
                    Remove_Process.Start(); folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r "
                        + "\"" + WR8_MountFolder + @"\"
                        + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + @" -rec cont_obj -silent & DEL /F /Q /A:A " + "\"%X\"";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    #endregion wercplsupport.dll

                    #region ErrorReportingConsole.ptxml
                    // The third System32 and SysWOW64 pair, for ErrorReportingConsole.ptxml.
                    component_Removed = "ErrorReportingConsole.ptxml";

                    folder_Removed = @"Windows\System32";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r "
                        + "\"" + WR8_MountFolder + @"\"
                        + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + @" -rec cont_obj -silent & DEL /F /Q /A:A " + "\"%X\"";

                    // Same early assignment of the SysWOW64 folder; it only reaches the next
                    // argument string.
                    Remove_Process.Start(); folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.WaitForExit();

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r "
                        + "\"" + WR8_MountFolder + @"\"
                        + folder_Removed + "\" \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot file -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot file -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + @" -rec cont_obj -silent & DEL /F /Q /A:A " + "\"%X\"";

                    Remove_Process.Start();

                    Remove_Process.WaitForExit();
                    #endregion ErrorReportingConsole.ptxml

                    // The service key itself is deleted by full path, so the Start values written
                    // by choices "1" to "4" go away together with the key.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\wercplsupport";

                    // This command has no FOR loop: the one key path is quoted directly. The order
                    // is owner first, then the access entry, then REG DELETE /F. SetACL runs
                    // recursively, so subkeys are covered before the delete. If the key is absent,
                    // each part fails on its own and the next still runs.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on " + "\"" + folder_Removed + "\"" +
                        @" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + folder_Removed + "\"" +
                        @" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + @" -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // The service's svchost group key in the software hive is removed the same
                    // way.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\svchost\wercplsupport";

                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on " + "\"" + folder_Removed + "\"" +
                        @" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + @" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + folder_Removed + "\"" +
                        @" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + @" -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    #region Remove CLSID Reg Files
                    // Each block below searches the whole Classes tree of the software hive for
                    // key names containing the given string and deletes every match. Matching is a
                    // substring match, so any key whose name contains the string is removed, not
                    // only a key named exactly so.
                    component_Removed = "CA236752-2E77-4386-B63B-0E34774A413D";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                    // Same REG QUERY loop as the SideBySide pass, scoped to Classes. With /S the
                    // listing also includes matching subkeys below a matched key. Those may
                    // already be gone when their turn comes, and their REG DELETE then fails
                    // without stopping the loop.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY "
                        + "\"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + @" -rec cont_obj -silent & "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + @" -rec cont_obj -silent & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();


                    // Each following block only changes component_Removed. folder_Removed is
                    // reassigned to the same Classes path every time, so each block stands alone
                    // and can be moved or removed without depending on the one before.
                    component_Removed = "C3A43F75-FE02-47d8-B3EE-0B568C0C5043";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY "
                        + "\"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + @" -rec cont_obj -silent & "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + @" -rec cont_obj -silent & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();


                    component_Removed = "CACA7238-3C7E-4a25-AD73-DE1A4F8C7214";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY "
                        + "\"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + @" -rec cont_obj -silent & "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + @" -rec cont_obj -silent & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // Lowercase letters in this string do not stop a match; REG QUERY /F compares
                    // key names case-insensitively unless /C is given.
                    component_Removed = "a7a3dd4c-defc-46a2-832e-5a743be69e8c";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY "
                        + "\"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + @" -rec cont_obj -silent & "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + @" -rec cont_obj -silent & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    component_Removed = "F735D67E-510C-4E5B-80CD-38C3924BB258";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY "
                        + "\"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + @" -rec cont_obj -silent & "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + @" -rec cont_obj -silent & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();


                    component_Removed = "4BC67F23-D805-4384-BCA3-6F1EDFF50E2C";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY "
                        + "\"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + @" -rec cont_obj -silent & "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + @" -rec cont_obj -silent & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // A name string rather than a GUID: the substring search removes every Classes
                    // key whose name contains it, such as ProgID keys.
                    component_Removed = "ERCLuaElevationHelper";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY "
                        + "\"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + @" -rec cont_obj -silent & "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + @" -rec cont_obj -silent & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    component_Removed = "01D0A625-782D-4777-8D4E-547E6457FAD5";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY "
                        + "\"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + @" -rec cont_obj -silent & "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + @" -rec cont_obj -silent & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Same substring rule; any Classes key containing this name is removed.
                    component_Removed = "CEIPLuaElevationHelper";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY "
                        + "\"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + @" -rec cont_obj -silent & "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + @" -rec cont_obj -silent & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    component_Removed = "1E3A0E4F-1412-444F-8A94-FC6A09CD4195";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY "
                        + "\"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + @" -rec cont_obj -silent & "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + @" -rec cont_obj -silent & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    component_Removed = "6620C14B-70AE-4D4E-A4F6-91A7DCC582C2";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY "
                        + "\"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + @" -rec cont_obj -silent & "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + @" -rec cont_obj -silent & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Substring matching means keys whose names merely begin with or contain this
                    // text are removed as well.
                    component_Removed = "ERCLuaSupport";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY "
                        + "\"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + @" -rec cont_obj -silent & "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + @" -rec cont_obj -silent & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    component_Removed = "FE6F6E62-FE82-4F7F-947A-7F37B44594CA";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY "
                        + "\"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + @" -rec cont_obj -silent & "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + @" -rec cont_obj -silent & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    component_Removed = "D01B8F28-0BD1-4652-A415-8229F5EE506C";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY "
                        + "\"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + @" -rec cont_obj -silent & "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + @" -rec cont_obj -silent & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    component_Removed = "50055B2F-D4FF-42E1-9D8F-5D48F327F3AC";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY "
                        + "\"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + @" -rec cont_obj -silent & "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + @" -rec cont_obj -silent & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    component_Removed = "0E9A7BB5-F699-4D66-8A47-B919F5B6A1DB";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY "
                        + "\"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + @" -rec cont_obj -silent & "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + @" -rec cont_obj -silent & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    component_Removed = "4904C154-426F-4C88-8EC2-4543D18670F7";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY "
                        + "\"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + @" -rec cont_obj -silent & "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + @" -rec cont_obj -silent & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    component_Removed = "6764C32A-97A5-44EC-9BC0-77368C7746B2";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY "
                        + "\"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + @" -rec cont_obj -silent & "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + @" -rec cont_obj -silent & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // This value was already processed above. If the earlier pass removed every
                    // match, this query finds nothing and the loop body does not run.
                    component_Removed = "D01B8F28-0BD1-4652-A415-8229F5EE506C";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY "
                        + "\"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + @" -rec cont_obj -silent & "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + @" -rec cont_obj -silent & REG DELETE " + "\"%X\"" + " /F";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    component_Removed = "136A0DC7-DF5C-4271-A2AC-15DF1A1323F2";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY "
                        + "\"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot reg -actn setowner -ownr " + "\"n:S-1-5-32-544\"" + @" -rec cont_obj -silent & "
                        + Folder_Apps + @"\SetACL.exe -on " + "\"%X\"" + @" -ot reg -actn ace -ace " + "\"n:S-1-5-32-544;p:full\"" + @" -rec cont_obj -silent & REG DELETE " + "\"%X\"" + " /F";
                    // Last start in the "5" branch; the matching wait is just after the region
                    // end.
                    Remove_Process.Start();
                    #endregion

                    // Waiting here makes sure the final deletion has finished before the process
                    // object is closed.
                    Remove_Process.WaitForExit();
                    // Close releases the resources tied to the finished process. It is called only
                    // on the "5" path, after its last wait.
                    Remove_Process.Close();
                }
                #endregion Problem Reports and Solutions Service
            }
            catch (Exception exception)
            {
                // Any exception from the XML lookup, a registry write or a process start ends the
                // rest of the branch. Steps already done are not undone.
                exception_Error = exception;
                // The message is stored locally; RemoverApply_Error takes no arguments, so
                // whatever it reports comes from its own state, not from these locals.
                error_Message = "" + exception_Error.Message + "";
                RemoverApply_Error();
            }
            // Runs after both success and failure, so progress moves forward once per call either
            // way. It is outside the try, so an exception here, for example if the worker does not
            // report progress, reaches the caller.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
