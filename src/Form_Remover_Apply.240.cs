/*
 * Reconfigures or removes the PeerDistSvc service in a Windows file tree under WR8_MountFolder,
 * whose registry hives are reached as HKLM\WR8_System and HKLM\WR8_Software. The choice comes from
 * the fourth attribute of node i in Xml_Temp_BelraTro_List. Values 1 to 4 rewrite the service's
 * start values with Registry.SetValue. Value 5 deletes folders, files, keys and registry values by
 * building cmd.exe command lines in the shared Remove_Process. Each of those commands first runs
 * SetACL from Folder_Apps to take ownership and grant full control, then deletes its target. A
 * caught exception goes to RemoverApply_Error, and progress is reported to bGW_RemoverApply after
 * both success and a handled error.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Handles one list entry, the one at the shared index i. It reads i,
        /// Xml_Temp_BelraTro_List, WR8_MountFolder and Folder_Apps, and overwrites the shared
        /// component_Removed and folder_Removed fields as scratch values, so they hold the last
        /// step's values when it returns.
        /// </summary>
        private void Services_BranchCacheService()
        {
            // The caught exception and its message are held only in these locals;
            // RemoverApply_Error is called without arguments.
            Exception exception;
            string text = null;
            exception = null;
            // One try covers every step, so the first exception skips all later removal steps for
            // this entry and goes straight to the catch. That includes a failed registry write or
            // a null attribute lookup.
            try
            {
                // Service key name for the start-type branches, used in the path
                // ...\Services\PeerDistSvc under WR8_System. The path goes through ControlSet001
                // rather than CurrentControlSet.
                component_Removed = "PeerDistSvc";
                // Attributes.Item(3) is the fourth attribute by zero-based index. If the node has
                // fewer than four attributes, Item returns null and reading InnerText throws into
                // the catch. All five ifs compare the same text, so at most one branch runs per
                // call. Any value outside "1" to "5" changes nothing but still reaches the
                // progress report.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes
                        .Item(3)
                        .InnerText == "1")
                {
                    // Option 1 writes Start = 2 with DelayedAutostart = 1, the Windows service
                    // setting for a delayed automatic start. The value is passed as the string "2"
                    // with RegistryValueKind.DWord, and the registry API converts it to a 32-bit
                    // number. Registry.SetValue creates the key if it is missing.
                    Microsoft.Win32.Registry.SetValue(
                        "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed +
                        "",
                        "Start",
                        "2", Microsoft.Win32.RegistryValueKind.DWord);
                    // The two writes are separate calls. If this one fails after Start was
                    // written, Start stays changed when the catch runs.
                    Microsoft.Win32.Registry.SetValue(
                        "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed +
                        "",
                        "DelayedAutostart", "1", Microsoft.Win32.RegistryValueKind.DWord);
                };
                // Option 2 keeps Start = 2 but writes DelayedAutostart = 0, giving a plain
                // automatic start. Writing 0 explicitly overrides a 1 left in the key by an
                // earlier option 1.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes
                        .Item(3)
                        .InnerText == "2")
                {
                    Microsoft.Win32.Registry.SetValue(
                        "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed +
                        "",
                        "Start",
                        "2", Microsoft.Win32.RegistryValueKind.DWord);
                    Microsoft.Win32.Registry.SetValue(
                        "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed +
                        "",
                        "DelayedAutostart", "0", Microsoft.Win32.RegistryValueKind.DWord);
                };
                // Option 3 sets Start = 3, a manual start, and leaves DelayedAutostart untouched,
                // so a value written earlier stays in the key.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes
                        .Item(3)
                        .InnerText == "3")
                {
                    Microsoft.Win32.Registry.SetValue(
                        "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed +
                        "",
                        "Start",
                        "3", Microsoft.Win32.RegistryValueKind.DWord);
                };
                // Option 4 sets Start = 4, disabling the service without deleting any file or key.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes
                        .Item(3)
                        .InnerText == "4")
                {
                    Microsoft.Win32.Registry.SetValue(
                        "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed +
                        "",
                        "Start",
                        "4", Microsoft.Win32.RegistryValueKind.DWord);
                };
                // Option 5 removes the component instead of reconfiguring it. Each step sets
                // component_Removed and folder_Removed, builds the command line, then calls Start.
                // The fields must be set before the string is built, because their current values
                // are copied into it at that moment.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes
                        .Item(3)
                        .InnerText == "5")
                {
                    // Search term for the winsxs folders. findstr /C: matches it as a literal
                    // substring of each full path, not as a wildcard or a regular expression.
                    component_Removed = "windows-peerdist";
                    folder_Removed = "Windows\\winsxs";
                    // FOR /F runs the command in single quotes; tokens=* with an empty delimiter
                    // hands each whole output line to %X as one path. DIR /A:D /B /S lists every
                    // directory below the folder by full path, and ^| escapes the pipe so findstr
                    // runs inside the FOR. For each match, SetACL makes the well-known
                    // Administrators SID S-1-5-32-544 owner, then grants it full control,
                    // recursing into containers and objects. Only then does RD /S /Q delete the
                    // tree. Because of &, each command runs whether or not the previous one
                    // succeeded.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" +
                                                         WR8_MountFolder + "\\" +
                                                         folder_Removed + "\" ^| findstr /C:\"" +
                                                         component_Removed + "\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    // Start returns without waiting for the command to finish; only the
                    // WaitForExit calls placed after some steps block this method.
                    Remove_Process.Start();
                    folder_Removed = "Windows\\winsxs\\Manifests";
                    // WHERE /r searches the Manifests folder and its subfolders for file names
                    // matching the wildcard and prints full paths. With * on both sides, the term
                    // matches anywhere in a name, so a name like x_windows-peerdist_y.manifest is
                    // selected. DEL /F /Q /A:A deletes without prompting, and only files carrying
                    // the archive attribute are selected.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                                                         WR8_MountFolder + "\\" +
                                                         folder_Removed + "\" \"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    // REG QUERY /S /K /F "*term*" searches key names only, recursively below the
                    // Winners key, and prints each matching key's full path. SetACL runs with -ot
                    // reg on that key, then REG DELETE /F removes it together with its subkeys.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                                                         folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    // A second term goes through the same three searches: winsxs folders, manifest
                    // files and Winners keys. Its dots are ordinary characters for findstr /C:,
                    // WHERE and REG /F, which treat only * and ? as wildcards where they apply.
                    component_Removed = "windows-p..st-common.resources";
                    folder_Removed = "Windows\\winsxs";
                    // Same directory search as above, now matching paths that contain the new
                    // term.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" +
                                                         WR8_MountFolder + "\\" +
                                                         folder_Removed + "\" ^| findstr /C:\"" +
                                                         component_Removed + "\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    folder_Removed = "Windows\\winsxs\\Manifests";
                    // Same manifest file search with the new term between two wildcards.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                                                         WR8_MountFolder + "\\" +
                                                         folder_Removed + "\" \"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                                                         folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    // Blocks until the process last started, the Winners key deletion for the
                    // second term, has exited before the System32 steps begin.
                    Remove_Process.WaitForExit();
                    component_Removed = "BranchCache";
                    folder_Removed = "Windows\\System32";
                    // Directories whose full path contains BranchCache are removed from System32
                    // here and from SysWOW64 next, covering both the native and the 32-bit system
                    // folders.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" +
                                                         WR8_MountFolder + "\\" +
                                                         folder_Removed + "\" ^| findstr /C:\"" +
                                                         component_Removed + "\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    folder_Removed = "Windows\\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" +
                                                         WR8_MountFolder + "\\" +
                                                         folder_Removed + "\" ^| findstr /C:\"" +
                                                         component_Removed + "\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    component_Removed = "PeerDist";
                    folder_Removed = "Windows\\System32";
                    // This pattern is the term followed by * with no leading *, so WHERE matches
                    // only file names that begin with PeerDist. For example, PeerDistX.dll matches
                    // while XPeerDist.dll does not. Subfolders are searched too.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                                                         WR8_MountFolder + "\\" +
                                                         folder_Removed + "\" \"" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    // Same prefix search over SysWOW64.
                    folder_Removed = "Windows\\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                                                         WR8_MountFolder + "\\" +
                                                         folder_Removed + "\" \"" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    // The prefix search then covers winsxs, deleting files there whose names start
                    // with PeerDist.
                    folder_Removed = "Windows\\winsxs";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                                                         WR8_MountFolder + "\\" +
                                                         folder_Removed + "\" \"" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    // Waits for the winsxs PeerDist search to exit before the BranchCache file
                    // searches start.
                    Remove_Process.WaitForExit();
                    component_Removed = "BranchCache";
                    folder_Removed = "Windows\\System32";
                    // BranchCache files are matched by prefix in System32 and SysWOW64.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                                                         WR8_MountFolder + "\\" +
                                                         folder_Removed + "\" \"" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    folder_Removed = "Windows\\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                                                         WR8_MountFolder + "\\" +
                                                         folder_Removed + "\" \"" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    folder_Removed = "Windows\\winsxs";
                    // In winsxs the pattern is "*BranchCache*", a substring match, so names with
                    // the term in the middle are deleted too.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                                                         WR8_MountFolder + "\\" +
                                                         folder_Removed + "\" \"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    component_Removed = "PeerToPeerCaching";
                    folder_Removed = "Windows\\PolicyDefinitions";
                    // Deletes files under PolicyDefinitions whose names start with
                    // PeerToPeerCaching; WHERE /r also descends into its subfolders.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                                                         WR8_MountFolder + "\\" +
                                                         folder_Removed + "\" \"" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    // Waits for the policy file deletion before the service key is removed.
                    Remove_Process.WaitForExit();
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\PeerDistSvc";
                    // No search here: SetACL and REG DELETE act on the fixed PeerDistSvc service
                    // key, removing it with all its values and subkeys. That includes any Start
                    // and DelayedAutostart written by options 1 to 4.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps +
                                                         "\\SetACL.exe -on \"" + folder_Removed +
                                                         "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         "\\SetACL.exe -on \"" + folder_Removed +
                                                         "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" +
                                                         folder_Removed + "\" /F";
                    Remove_Process.Start();
                    // Waits for the service key deletion before the firewall value removals begin.
                    Remove_Process.WaitForExit();
                    component_Removed = "PeerDist Allow WSD In";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\SharedAccess\\Parameters\\FirewallPolicy\\RestrictedServices\\Static\\System";
                    // Each firewall step deletes one named value, given by /V, from the
                    // RestrictedServices\Static\System key. SetACL still takes ownership of the
                    // whole key, recursively, every time. If a value is missing, REG DELETE fails
                    // inside cmd only; nothing reads the exit code, so no exception reaches this
                    // method.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps +
                                                         "\\SetACL.exe -on \"" + folder_Removed +
                                                         "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         "\\SetACL.exe -on \"" + folder_Removed +
                                                         "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" +
                                                         folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                    Remove_Process.Start();
                    // Value names are matched exactly, so each numbered variant such as "... In 2"
                    // needs its own step. folder_Removed is reassigned each time with the same
                    // path.
                    component_Removed = "PeerDist Allow WSD In 2";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\SharedAccess\\Parameters\\FirewallPolicy\\RestrictedServices\\Static\\System";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps +
                                                         "\\SetACL.exe -on \"" + folder_Removed +
                                                         "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         "\\SetACL.exe -on \"" + folder_Removed +
                                                         "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" +
                                                         folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                    Remove_Process.Start();
                    component_Removed = "PeerDist Allow WSD Out";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\SharedAccess\\Parameters\\FirewallPolicy\\RestrictedServices\\Static\\System";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps +
                                                         "\\SetACL.exe -on \"" + folder_Removed +
                                                         "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         "\\SetACL.exe -on \"" + folder_Removed +
                                                         "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" +
                                                         folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                    Remove_Process.Start();
                    component_Removed = "PeerDist Allow WSD Out 2";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\SharedAccess\\Parameters\\FirewallPolicy\\RestrictedServices\\Static\\System";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps +
                                                         "\\SetACL.exe -on \"" + folder_Removed +
                                                         "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         "\\SetACL.exe -on \"" + folder_Removed +
                                                         "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" +
                                                         folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                    Remove_Process.Start();
                    // Same single-value deletion for the TCP rule entries.
                    component_Removed = "PeerDist Allow TCP In";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\SharedAccess\\Parameters\\FirewallPolicy\\RestrictedServices\\Static\\System";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps +
                                                         "\\SetACL.exe -on \"" + folder_Removed +
                                                         "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         "\\SetACL.exe -on \"" + folder_Removed +
                                                         "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" +
                                                         folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                    Remove_Process.Start();
                    component_Removed = "PeerDist Allow TCP Out";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\SharedAccess\\Parameters\\FirewallPolicy\\RestrictedServices\\Static\\System";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps +
                                                         "\\SetACL.exe -on \"" + folder_Removed +
                                                         "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         "\\SetACL.exe -on \"" + folder_Removed +
                                                         "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" +
                                                         folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                    Remove_Process.Start();
                    // The two Block entries are removed the same way as the Allow entries, one
                    // value per command.
                    component_Removed = "PeerDist Block In";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\SharedAccess\\Parameters\\FirewallPolicy\\RestrictedServices\\Static\\System";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps +
                                                         "\\SetACL.exe -on \"" + folder_Removed +
                                                         "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         "\\SetACL.exe -on \"" + folder_Removed +
                                                         "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" +
                                                         folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                    Remove_Process.Start();
                    component_Removed = "PeerDist Block Out";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\SharedAccess\\Parameters\\FirewallPolicy\\RestrictedServices\\Static\\System";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps +
                                                         "\\SetACL.exe -on \"" + folder_Removed +
                                                         "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         "\\SetACL.exe -on \"" + folder_Removed +
                                                         "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" +
                                                         folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                    Remove_Process.Start();
                    // Removes the BranchCache key under Explorer\VolumeCaches in WR8_Software,
                    // with its subkeys, by a fixed path rather than a search.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\VolumeCaches\\BranchCache";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps +
                                                         "\\SetACL.exe -on \"" + folder_Removed +
                                                         "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         "\\SetACL.exe -on \"" + folder_Removed +
                                                         "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" +
                                                         folder_Removed + "\" /F";
                    Remove_Process.Start();
                    // Removes the PeerDist key under Windows NT\CurrentVersion in WR8_Software the
                    // same way.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\PeerDist";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps +
                                                         "\\SetACL.exe -on \"" + folder_Removed +
                                                         "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         "\\SetACL.exe -on \"" + folder_Removed +
                                                         "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" +
                                                         folder_Removed + "\" /F";
                    Remove_Process.Start();
                    component_Removed = "DE661907-527D-4d6a-B6A6-EBC7F88D9B95";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Searches every key name below Classes in WR8_Software for this text and
                    // deletes each match. With * on both sides, any key whose name contains the
                    // text is selected, with or without surrounding characters.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                                                         folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    // Waits for the first Classes search to exit before the second one starts.
                    Remove_Process.WaitForExit();
                    component_Removed = "3292A418-BAC2-4BBF-BB07-66A1CB3B8B7D";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    // Second Classes search, built the same way with the other identifier.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                                                         folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                         "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Close releases the resources the Process object holds for the last command,
                    // after it has exited. It runs only when option 5 completes without an
                    // exception.
                    Remove_Process.Close();
                };
            }
            catch (Exception exception1)
            {
                exception = exception1;
                // The message is copied into text, but only RemoverApply_Error, with no arguments,
                // is called afterwards.
                text = "" + exception.Message + "";
                RemoverApply_Error();
            };
            // This sits outside the try, so the report with totalCompo is sent after success,
            // after a handled error, and when the attribute matched none of the five options.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
