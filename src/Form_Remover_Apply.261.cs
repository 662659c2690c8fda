/*
 * Removes or reconfigures two Windows services, SNMP Trap and SSDP Discovery, inside an offline
 * Windows image that is mounted at WR8_MountFolder, with its hives reachable under
 * HKEY_LOCAL_MACHINE\WR8_System and WR8_Software. Each method reads a mode string from attribute
 * index 3 of the XML node at position i in Xml_Temp_BelraTro_List. Modes "1" to "4" only rewrite
 * the service's Start settings. Mode "5" runs a fixed series of shell commands through
 * Remove_Process to take ownership of and delete the component's folders, manifests, side-by-side
 * keys, binaries and service keys. Every command reads the shared fields component_Removed and
 * folder_Removed, so each one must be set before its command line is built, and bGW_RemoverApply
 * gets one ReportProgress call per method, whether it succeeds or fails.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Applies the chosen mode to the SNMPTRAP service of the mounted image, then reports
        /// progress.
        /// </summary>
        private void Services_SNMPTrap()
        {
            string t = null;
            Exception e = null;
            try
            {
                // Holds the service key name for modes 1 to 4, and the first SetValue paths are
                // built from it. Mode 5 overwrites it several times with search patterns, so it no
                // longer names the service by the end.
                this.component_Removed = "SNMPTRAP";
                // The mode is compared as text against "1" to "5", and the value can equal at most
                // one of them. Any other value, such as "0" or an empty string, changes nothing
                // but still reaches ReportProgress. A node with fewer than four attributes makes
                // the lookup fail, and control goes to the catch block.
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "1")
                {
                    // Start 2 is automatic start in the Windows service model. SetValue creates
                    // the key when it is missing and turns the string "2" into a DWORD because the
                    // DWord kind is given.
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + this.component_Removed + @"", "Start", "2", Microsoft.Win32.RegistryValueKind.DWord);
                    // Start 2 together with DelayedAutostart 1 gives delayed automatic start, so
                    // mode 1 is the delayed variant and mode 2 is plain automatic.
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + this.component_Removed + @"", "DelayedAutostart", "1", Microsoft.Win32.RegistryValueKind.DWord);
                }
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "2")
                {
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + this.component_Removed + @"", "Start", "2", Microsoft.Win32.RegistryValueKind.DWord);
                    // Mode 2 resets DelayedAutostart to 0 so that a delay left from an earlier
                    // mode 1 run does not stay active.
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + this.component_Removed + @"", "DelayedAutostart", "0", Microsoft.Win32.RegistryValueKind.DWord);
                }
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "3")
                {
                    // Start 3 is manual start. DelayedAutostart is left unchanged here.
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + this.component_Removed + @"", "Start", "3", Microsoft.Win32.RegistryValueKind.DWord);
                }
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "4")
                {
                    // Start 4 disables the service but keeps all of its files and keys.
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + this.component_Removed + @"", "Start", "4", Microsoft.Win32.RegistryValueKind.DWord);
                }
                // Mode 5 deletes the component outright and does not touch Start. Every step
                // follows the same pattern: list the matching paths, make the Administrators SID
                // S-1-5-32-544 the owner, grant it full control, then delete each path.
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "5")
                {
                    // Substring searched for among the winsxs directory names of the image.
                    this.component_Removed = "windows-snmp-trap-service";
                    this.folder_Removed = @"Windows\winsxs";
                    // DIR /A:D /B /S prints the full path of every directory under winsxs, and
                    // findstr keeps the lines that contain the component string. FOR /F with
                    // tokens=* passes each whole line, spaces included, as %X to SetACL and RD.
                    // Ownership has to be taken first, because RD would fail on folders the
                    // process cannot modify.
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    this.Remove_Process.Start();
                    // WaitForExit makes the steps run one after another. Without it, the next
                    // Arguments assignment and Start would reuse Remove_Process while the earlier
                    // command is still running.
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = @"Windows\winsxs\Manifests";
                    // WHERE /r searches Manifests recursively for file names matching *component*,
                    // and each match is deleted with DEL /F /Q /A:A once the ACL has changed.
                    // Directories are handled only by the earlier RD step.
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // REG QUERY /S /K /F lists the key names under SideBySide\Winners that match
                    // the pattern, and SetACL with -ot reg and REG DELETE /F then remove each key.
                    // This works in the WR8_Software hive of the image, not in the running
                    // system's Software hive.
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Second pattern, for the resource packages. The same three steps,
                    // directories, manifests and Winners keys, are repeated for it.
                    this.component_Removed = "windows-s..p-service.resources";
                    this.folder_Removed = @"Windows\winsxs";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = @"Windows\winsxs\Manifests";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Binary name pattern. In System32 and SysWOW64 the WHERE mask is snmptrap*
                    // with no leading star, so it matches names that start with snmptrap, such as
                    // snmptrap.exe, and nothing that only contains it.
                    this.component_Removed = "snmptrap";
                    this.folder_Removed = @"Windows\System32";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" \"" + this.component_Removed + "*\"') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // SysWOW64 holds the 32-bit copies on a 64-bit image. On an image without that
                    // folder, WHERE finds nothing and the loop body does not run.
                    this.folder_Removed = @"Windows\SysWOW64";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" \"" + this.component_Removed + "*\"') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Fixed key path with no FOR loop, so SetACL and REG DELETE run once on this
                    // exact service key. The & separators make the later commands run even if an
                    // earlier one fails.
                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\SNMPTRAP";
                    this.Remove_Process.StartInfo.Arguments = "/C " + this.Folder_Apps + @"\SetACL.exe -on """ + this.folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on """ + this.folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + this.folder_Removed + @""" /F";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Removes the event-log source registration of the service so that the image
                    // does not keep a source entry for the deleted service.
                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\EventLog\System\SNMPTRAP";
                    this.Remove_Process.StartInfo.Arguments = "/C " + this.Folder_Apps + @"\SetACL.exe -on """ + this.folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on """ + this.folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + this.folder_Removed + @""" /F";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // In the firewall steps, component_Removed holds a value name, not a search
                    // pattern.
                    this.component_Removed = "SNMPTRAP-1";
                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\SharedAccess\Parameters\FirewallPolicy\RestrictedServices\Static\System";
                    // REG DELETE with /V removes only the named value from
                    // RestrictedServices\Static\System and keeps the key, which other services'
                    // rules share. The ownership change still applies to the whole key.
                    this.Remove_Process.StartInfo.Arguments = "/C " + this.Folder_Apps + @"\SetACL.exe -on """ + this.folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on """ + this.folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + this.folder_Removed + @""" /F /V """ + this.component_Removed + @"""";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // The same value deletion for the second of the three numbered rule entries,
                    // SNMPTRAP-1 to SNMPTRAP-3.
                    this.component_Removed = "SNMPTRAP-2";
                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\SharedAccess\Parameters\FirewallPolicy\RestrictedServices\Static\System";
                    this.Remove_Process.StartInfo.Arguments = "/C " + this.Folder_Apps + @"\SetACL.exe -on """ + this.folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on """ + this.folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + this.folder_Removed + @""" /F /V """ + this.component_Removed + @"""";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.component_Removed = "SNMPTRAP-3";
                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\SharedAccess\Parameters\FirewallPolicy\RestrictedServices\Static\System";
                    this.Remove_Process.StartInfo.Arguments = "/C " + this.Folder_Apps + @"\SetACL.exe -on """ + this.folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on """ + this.folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + this.folder_Removed + @""" /F /V """ + this.component_Removed + @"""";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Close is called only at the end of mode 5 and releases the handle of the
                    // last process. Modes 1 to 4 never start the process.
                    this.Remove_Process.Close();
                }
            }
            catch (Exception ex)
            {
                // Any failure, whether in the XML lookup, a registry write or a process start,
                // stops the remaining steps of this method. RemoverApply_Error is called after
                // that, and commands that already finished are not undone.
                e = ex;
                t = "" + e.Message;
                RemoverApply_Error();
            }
            // Runs after both success and failure, so the background worker gets exactly one
            // progress report for this component with the current totalCompo value.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Applies the chosen mode to the SSDPSRV service of the mounted image, using the same mode
        /// rules and command patterns as the SNMP Trap method.
        /// </summary>
        private void Services_SSDPDiscoveryService()
        {
            string t = null;
            Exception e = null;
            try
            {
                // Key name under ControlSet001\Services that the mode 1 to 4 writes use.
                this.component_Removed = "SSDPSRV";
                // The same mode values as above: 1 is delayed automatic, 2 is automatic, 3 is
                // manual, 4 is disabled and 5 is removal. Unmatched values leave the image
                // unchanged.
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "1")
                {
                    // Registry.SetValue writes through the static HKEY_LOCAL_MACHINE path. It
                    // creates the SSDPSRV key when it is missing, rather than failing.
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + this.component_Removed + @"", "Start", "2", Microsoft.Win32.RegistryValueKind.DWord);
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + this.component_Removed + @"", "DelayedAutostart", "1", Microsoft.Win32.RegistryValueKind.DWord);
                }
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "2")
                {
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + this.component_Removed + @"", "Start", "2", Microsoft.Win32.RegistryValueKind.DWord);
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + this.component_Removed + @"", "DelayedAutostart", "0", Microsoft.Win32.RegistryValueKind.DWord);
                }
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "3")
                {
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + this.component_Removed + @"", "Start", "3", Microsoft.Win32.RegistryValueKind.DWord);
                }
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "4")
                {
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + this.component_Removed + @"", "Start", "4", Microsoft.Win32.RegistryValueKind.DWord);
                }
                // Removal order: winsxs folders, manifests and Winners keys for the package, then
                // the binaries in three name groups, then a winsxs file sweep, and last the
                // service and event-log keys.
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "5")
                {
                    // Package substring for both the winsxs directory search and the manifest and
                    // Winners searches that follow.
                    this.component_Removed = "windows-upnpssdp";
                    this.folder_Removed = @"Windows\winsxs";
                    // Each full directory path that contains windows-upnpssdp is taken over and
                    // removed with RD /S /Q, which deletes the whole subtree of every match.
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = @"Windows\winsxs\Manifests";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Key matching uses *windows-upnpssdp* in the software hive of the image. A
                    // key is deleted only if its name contains the pattern.
                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Unlike the SNMP Trap method, the binary masks here are *name*, with stars on
                    // both sides, so any file whose name contains ssdpapi matches, including names
                    // with prefixes or suffixes.
                    this.component_Removed = "ssdpapi";
                    this.folder_Removed = @"Windows\System32";
                    // Each matching file under System32 is taken over, given full control and
                    // force-deleted. WHERE /r also goes down into subfolders such as language
                    // resource folders.
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // The same removal in SysWOW64 for the 32-bit copies. component_Removed is
                    // still ssdpapi at this point.
                    this.folder_Removed = @"Windows\SysWOW64";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Second binary group. It is searched in System32 and then SysWOW64, like the
                    // first group.
                    this.component_Removed = "ssdpsrv";
                    this.folder_Removed = @"Windows\System32";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = @"Windows\SysWOW64";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.component_Removed = "UPnPSSDP";
                    this.folder_Removed = @"Windows\System32";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = @"Windows\SysWOW64";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();

                    // This pass searches winsxs again with WHERE, which matches file names rather
                    // than directory names. It removes UPnPSSDP files inside any winsxs subfolder,
                    // including folders whose names did not match windows-upnpssdp.
                    this.folder_Removed = @"Windows\winsxs";
                    // Same file pattern as the System32 step: the mask *UPnPSSDP* under the winsxs
                    // root of the mounted image, with each hit taken over and deleted.
                    this.Remove_Process.StartInfo.Arguments =
                        "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + @"\" + this
                        .folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                        this.Folder_Apps +
                        @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();

                    // Fixed path deletion of the whole SSDPSRV service key, subkeys included, in
                    // the system hive of the image.
                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\SSDPSRV";
                    this.Remove_Process.StartInfo.Arguments = "/C " + this.Folder_Apps + @"\SetACL.exe -on """ + this.folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on """ + this.folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + this.folder_Removed + @""" /F";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Removes the event-log source key for SSDPSRV. Unlike the SNMP Trap method,
                    // no firewall rule values are deleted here.
                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\EventLog\System\SSDPSRV";
                    this.Remove_Process.StartInfo.Arguments = "/C " + this.Folder_Apps + @"\SetACL.exe -on """ + this.folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on """ + this.folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + this.folder_Removed + @""" /F";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Releases the process handle after the last removal command. It is reached
                    // only in mode 5.
                    this.Remove_Process.Close();
                }
            }
            catch (Exception ex)
            {
                e = ex;
                t = "" + e.Message;
                // Calls the shared error handler. The local values t and e set above are not
                // passed to it.
                RemoverApply_Error();
            }
            // The progress report runs once per call, after either path, so the caller's progress
            // count moves forward even when the removal failed part way.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
    }
}
