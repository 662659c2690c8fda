/*
 * Applies a chosen state for the SharedAccess service to a Windows image, driven by the fourth
 * attribute of the entry at index i in Xml_Temp_BelraTro_List. Values 1 to 4 write Start and
 * DelayedAutostart under HKLM\WR8_System\ControlSet001\Services\SharedAccess through the registry
 * API. Value 5 instead deletes the component's folders, files and registry keys under
 * WR8_MountFolder by running shell commands through Remove_Process, and each command takes
 * ownership for the Administrators group, grants it full control, then deletes. The shared fields
 * component_Removed and folder_Removed are overwritten step by step to build each command, and
 * progress goes to bGW_RemoverApply on both the success and the error path.
 */
namespace BelraTro
{
    using System;
    using System.Diagnostics;
    using System.Security.AccessControl;
    using System.Windows.Forms;
    using Microsoft.Win32;

    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Relies on the form fields i, WR8_MountFolder and Folder_Apps being set before the call.
        /// Every branch compares the same attribute text against a different string, so at most one
        /// branch runs.
        /// </summary>
        private void Services_InternetConnectionSharingService()
        {
            var errMsg = "";

            try
            {
                // Internet Connection Sharing Service [Disable] <> [DEMAND_START (if service needed)] <> [AUTO_START]
                component_Removed = "SharedAccess";
                // Value "1" gives Start 2 (automatic) with DelayedAutostart 1. CreateSubKey opens
                // the key or creates it when absent, so the values are written even if the service
                // key does not yet exist.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes[3].InnerText == "1")
                {
                    RegistryKey Key_WR8_Services_Key;
                    Key_WR8_Services_Key = Registry.LocalMachine.CreateSubKey(@"WR8_System\ControlSet001\Services\" + component_Removed + "");
                    Key_WR8_Services_Key.SetValue("Start", (int)2, RegistryValueKind.DWord);
                    Key_WR8_Services_Key.SetValue("DelayedAutostart", (int)1, RegistryValueKind.DWord);
                    Key_WR8_Services_Key.Close();
                }
                // Value "2" is automatic start without delay. DelayedAutostart is written as 0
                // explicitly so that a flag left by an earlier "1" is cleared.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes[3].InnerText == "2")
                {
                    RegistryKey Key_WR8_Services_Key;
                    Key_WR8_Services_Key = Registry.LocalMachine.CreateSubKey(@"WR8_System\ControlSet001\Services\" + component_Removed + "");
                    Key_WR8_Services_Key.SetValue("Start", (int)2, RegistryValueKind.DWord);
                    Key_WR8_Services_Key.SetValue("DelayedAutostart", (int)0, RegistryValueKind.DWord);
                    Key_WR8_Services_Key.Close();
                }
                // Value "3" is demand start. Only Start is written, and any existing
                // DelayedAutostart value stays as it was.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes[3].InnerText == "3")
                {
                    RegistryKey Key_WR8_Services_Key;
                    Key_WR8_Services_Key = Registry.LocalMachine.CreateSubKey(@"WR8_System\ControlSet001\Services\" + component_Removed + "");
                    Key_WR8_Services_Key.SetValue("Start", (int)3, RegistryValueKind.DWord);
                    Key_WR8_Services_Key.Close();
                }
                // Value "4" disables the service. For example, an attribute of "4" leaves Start =
                // 4 under ...\Services\SharedAccess.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes[3].InnerText == "4")
                {
                    RegistryKey Key_WR8_Services_Key;
                    Key_WR8_Services_Key = Registry.LocalMachine.CreateSubKey(@"WR8_System\ControlSet001\Services\" + component_Removed + "");
                    Key_WR8_Services_Key.SetValue("Start", (int)4, RegistryValueKind.DWord);
                    Key_WR8_Services_Key.Close();
                }
                // Value "5" removes the component from the image instead of changing its start
                // type.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes[3].InnerText == "5")
                {
                    // Folder: "C:\Windows\winsxs"
                    component_Removed = "windows-sharedaccess";
                    folder_Removed = @"Windows\winsxs";
                    // FOR /F with tokens=* and an empty delims keeps each output line whole, so
                    // paths with spaces survive. The ^| escapes the pipe so it runs inside the
                    // FOR's inner command. DIR /A:D /B /S lists every subfolder with its full
                    // path, and findstr keeps those containing component_Removed. S-1-5-32-544 is
                    // the built-in Administrators group. Ownership is set before the ACE is added
                    // so the grant can be applied to protected folders, and RD then removes each
                    // tree.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    // Folder: "C:\Windows\winsxs\Manifests"
                    folder_Removed = @"Windows\winsxs\Manifests";
                    // WHERE /r finds files whose names match *component_Removed* anywhere below
                    // the folder. DEL /F /Q /A:A forces deletion without prompting, limited to
                    // files with the archive attribute.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    // Registry Key: "HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners"
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // REG QUERY /S /K /F lists every key under Winners whose name contains the
                    // component text. Each listed key is taken over and then deleted with REG
                    // DELETE /F.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();

                    // ICS WIM Boot
                    // Folders
                    component_Removed = "icsxml";
                    // Same folder search as for winsxs, now for "icsxml", run in System32 and then
                    // in SysWOW64.
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();

                    // Files
                    component_Removed = "ipnathlp";
                    // File search by the name part "ipnathlp" in both system folders.
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    // WaitForExit blocks only until the most recently started command ends.
                    // Earlier commands started on the same Process object are not awaited one by
                    // one.
                    Remove_Process.WaitForExit();

                    // Repeats the file removal for "icsunattend" in both system folders.
                    component_Removed = "icsunattend";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    // Registry: "HKLM\WR8_System\ControlSet001\Services\SharedAccess"
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\SharedAccess";
                    // A fixed key path is used here instead of a search. The -rec cont_obj option
                    // applies owner and ACE changes to every subkey, so REG DELETE can remove the
                    // whole tree.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                    Remove_Process.Start();
                    // Registry: "HKLM\WR8_System\ControlSet001\Services\EventLog\System\SharedAccess"
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\EventLog\System\SharedAccess";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                    Remove_Process.Start();
                    // Registry: "HKLM\WR8_System\ControlSet001\Services\EventLog\System\IPNATHLP"
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\EventLog\System\IPNATHLP";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                    Remove_Process.Start();
                    // Waits for the last registry deletion before the process object is closed.
                    Remove_Process.WaitForExit();

                    // Releases the resources held for the last process started through
                    // Remove_Process.
                    Remove_Process.Close();
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the registry API or from starting a process land here, and
                // RemoverApply_Error is called once per failure.
                errMsg = "" + ex.Message + "";
                RemoverApply_Error();
            }

            // Runs after both the normal and the error path, so each call reports progress once
            // with totalCompo.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
