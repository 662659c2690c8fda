/*
 * Configures or strips one Windows component, the Problem Reports and Solutions service support,
 * inside an offline Windows image. It works on files under WR8_MountFolder and on registry hives
 * reachable under HKEY_LOCAL_MACHINE as WR8_System and WR8_Software. A numeric choice read from
 * the current XML list entry either rewrites the service's start type or, for choice 5, runs a
 * long series of cmd.exe commands. Those commands take ownership of matching folders, files and
 * registry keys, grant full control, and then delete them. The shared fields component_Removed,
 * folder_Removed and Remove_Process are reused from step to step, and the method reports progress
 * through the background worker when it finishes.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Reads the mode from the fourth attribute of node i in Xml_Temp_BelraTro_List, so i and
        /// the list must already point at this component's entry. Modes 1 to 4 write only the
        /// service's Start and DelayedAutostart values under ControlSet001. Mode 5 deletes the
        /// component's payload and registrations. Any other value changes nothing and only reports
        /// progress. The method blocks on some of the external commands, so it is meant to run on
        /// the background worker rather than the UI thread.
        /// </summary>
        private void Services_ProblemReportsandSolutionsService()
        {
            // Receives the exception message in the catch block.
            string t = null;
            try
            {
                // component_Removed is a shared field. Here it is the service key name used by
                // modes 1 to 4; mode 5 overwrites it with each name pattern it searches for.
                component_Removed = "wercplsupport";
                // The comparisons are exact and ordinal, so " 1" or "01" matches no branch. Only
                // one branch can run because each tests a different literal.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1")
                {
                    // Start 2 is automatic start in the services database. Together with
                    // DelayedAutostart 1 on the next line, mode "1" gives a delayed automatic
                    // start. Registry.SetValue creates the value if it is absent.
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "2", Microsoft.Win32.RegistryValueKind.DWord);
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "DelayedAutostart", "1", Microsoft.Win32.RegistryValueKind.DWord);                    
                }
                // Mode "2" also sets Start to 2 but clears DelayedAutostart to 0, giving a plain
                // automatic start.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2")
                {
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "2", Microsoft.Win32.RegistryValueKind.DWord);
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "DelayedAutostart", "0", Microsoft.Win32.RegistryValueKind.DWord);                    
                }
                // Mode "3" sets Start to 3, a manual (demand) start. DelayedAutostart is left as
                // it was.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3")
                {
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "3", Microsoft.Win32.RegistryValueKind.DWord);                    
                }
                // Mode "4" sets Start to 4, which disables the service. The service key itself
                // stays in place.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4")
                {
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "4", Microsoft.Win32.RegistryValueKind.DWord);                    
                }
                // Mode "5" removes the component. It deletes WinSxS folders and manifests with
                // their SideBySide Winners keys, then the DLL and ptxml files from System32 and
                // SysWOW64. After that it deletes the service and svchost keys, and finally every
                // key under Classes whose name contains one of the listed strings.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5")
                {
                    // Each pattern below is used as a case-sensitive literal substring in findstr
                    // and as a wildcard fragment in WHERE and REG QUERY.
                    component_Removed = "windows-errorreportingconsole";
                    folder_Removed = "Windows\\winsxs";
                    // FOR /F runs the quoted command and executes the DO part once per output
                    // line. tokens=* with an empty delims keeps paths that contain spaces whole.
                    // The caret escapes the pipe so it belongs to the inner DIR | findstr command.
                    // DIR /A:D /B /S prints full paths of all subdirectories. Each match gets
                    // owner and full-control grant for S-1-5-32-544, the built-in Administrators
                    // group, and is then removed with RD /S /Q. Commands joined with & run even if
                    // the previous one fails.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    // Start launches a new process and returns at once. Because no wait follows,
                    // this command can still be running while the next StartInfo.Arguments is set
                    // and started.
                    Remove_Process.Start();
                    folder_Removed = "Windows\\winsxs\\Manifests";
                    // WHERE /r walks the Manifests tree and prints every file whose name matches
                    // *pattern*. Unlike the folder step, ownership and the ACE are set in two
                    // separate SetACL calls, and then DEL /F /Q /A:A removes the file. /A:A
                    // restricts DEL to files that have the archive attribute set.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    // REG QUERY /S /K /F lists every subkey of Winners whose name matches the
                    // pattern, printed as full key paths. SetACL works on each listed key with -ot
                    // reg before REG DELETE /F removes it without prompting.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();

                    // The second pattern goes through the same three steps: WinSxS folders,
                    // Manifests files, then Winners keys. Its dots are passed through unchanged,
                    // so findstr matches them as literal characters.
                    component_Removed = "windows-e..ngconsole.resources";
                    folder_Removed = "Windows\\winsxs";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    folder_Removed = "Windows\\winsxs\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    // WaitForExit applies to the process most recently started on Remove_Process.
                    // Earlier starts in this group are not waited on individually.
                    Remove_Process.WaitForExit();

                    // Binary files are searched by name in both the 64-bit System32 and the
                    // SysWOW64 trees of the mounted image. Each tree gets its own WHERE /r pass
                    // using the same ownership, ACE and DEL chain.
                    component_Removed = "werconcpl.dll";
                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    folder_Removed = "Windows\\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    // Same two-tree file pass for the service's own DLL.
                    component_Removed = "wercplsupport.dll";
                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    folder_Removed = "Windows\\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    // Same two-tree file pass for the ptxml file. The wait after the SysWOW64
                    // start lets the file deletions finish before the service key is removed.
                    component_Removed = "ErrorReportingConsole.ptxml";
                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    folder_Removed = "Windows\\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // This key path is fixed rather than searched, so no FOR loop is needed.
                    // SetACL acts on the key recursively through -rec cont_obj before REG DELETE
                    // removes the key and all its subkeys.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\wercplsupport";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Removes the svchost entry named after the service from the offline SOFTWARE
                    // hive, using the same fixed-path chain. The wait afterwards keeps this
                    // deletion from overlapping the Classes searches.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\svchost\\wercplsupport";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // From here on, each block searches the whole Classes tree for key names
                    // containing one string. With /S, a match can be found at any depth, so one
                    // string can delete several keys. The string is used as given and is not
                    // interpreted.
                    component_Removed = "CA236752-2E77-4386-B63B-0E34774A413D";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();

                    // The Classes searches run in groups of three starts with one wait at the end,
                    // so up to three REG QUERY scans of the same hive may run at once.
                    component_Removed = "C3A43F75-FE02-47d8-B3EE-0B568C0C5043";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();

                    component_Removed = "CACA7238-3C7E-4a25-AD73-DE1A4F8C7214";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    // Waits on the third search of this group before the next group begins.
                    Remove_Process.WaitForExit();

                    component_Removed = "a7a3dd4c-defc-46a2-832e-5a743be69e8c";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();

                    component_Removed = "F735D67E-510C-4E5B-80CD-38C3924BB258";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();

                    component_Removed = "4BC67F23-D805-4384-BCA3-6F1EDFF50E2C";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Name fragments are searched the same way as the bracketless identifier
                    // strings. A fragment matches any key whose name contains it, not only an
                    // exact key name.
                    component_Removed = "ERCLuaElevationHelper";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();

                    component_Removed = "01D0A625-782D-4777-8D4E-547E6457FAD5";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();

                    component_Removed = "CEIPLuaElevationHelper";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    // Ends the group with the two name-fragment searches and one identifier
                    // search.
                    Remove_Process.WaitForExit();

                    component_Removed = "1E3A0E4F-1412-444F-8A94-FC6A09CD4195";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();

                    component_Removed = "6620C14B-70AE-4D4E-A4F6-91A7DCC582C2";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();

                    component_Removed = "ERCLuaSupport";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    // Ends the group that includes the ERCLuaSupport name search.
                    Remove_Process.WaitForExit();

                    component_Removed = "FE6F6E62-FE82-4F7F-947A-7F37B44594CA";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();

                    component_Removed = "D01B8F28-0BD1-4652-A415-8229F5EE506C";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();

                    component_Removed = "50055B2F-D4FF-42E1-9D8F-5D48F327F3AC";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    // Ends this group of three identifier searches.
                    Remove_Process.WaitForExit();

                    component_Removed = "0E9A7BB5-F699-4D66-8A47-B919F5B6A1DB";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();

                    component_Removed = "4904C154-426F-4C88-8EC2-4543D18670F7";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();

                    component_Removed = "6764C32A-97A5-44EC-9BC0-77368C7746B2";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    // Ends this group of three identifier searches.
                    Remove_Process.WaitForExit();

                    component_Removed = "D01B8F28-0BD1-4652-A415-8229F5EE506C";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();

                    component_Removed = "136A0DC7-DF5C-4271-A2AC-15DF1A1323F2";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    // The final wait blocks until the last Classes search and its deletions exit.
                    Remove_Process.WaitForExit();
                    // Close releases the resources held for the last started process. It runs only
                    // on the mode 5 path.
                    Remove_Process.Close();
                }
            }
            catch (Exception e)
            {
                // Only exceptions raised in this process reach here, such as a failing registry
                // write, an XML lookup, or a process start. Errors inside the cmd.exe commands do
                // not raise exceptions and go unnoticed.
                t = "" + e.Message + "";
                // Error handling is delegated to RemoverApply_Error. Once it returns, execution
                // continues to the progress report below.
                RemoverApply_Error();
            }
            // Runs after both the normal and the caught-exception paths. ReportProgress raises
            // ProgressChanged on the thread that created the worker and throws
            // InvalidOperationException if the worker does not have WorkerReportsProgress enabled.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
