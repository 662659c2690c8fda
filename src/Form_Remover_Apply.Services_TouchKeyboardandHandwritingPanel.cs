/*
 * Applies the chosen setting for the tablet input service to an image mounted at WR8_MountFolder,
 * whose registry is reachable under HKLM\WR8_System and HKLM\WR8_Software. The fourth attribute of
 * list entry i selects the action. Values 1 to 4 only rewrite the service's Start and
 * DelayedAutostart values. Value 5 deletes the component's winsxs folders, manifests, SideBySide
 * winner keys, service binaries, service registry keys and firewall rule values, all through the
 * shared Remove_Process. The fields component_Removed and folder_Removed are overwritten before
 * each command line is built, so each block depends on the assignments just above it.
 */
#region Using directives
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
#endregion

namespace BelraTro
{
	/// <summary>
	/// Applying Removal, Service and Optional Features Removal changes
	/// </summary>
    public partial class Form_Remover_Apply : Form
    {
		#region "Services - Touch_Keyboard_and_Handwriting_Panel_Service"
		//=======================================================
        //SERVICE STARTS HERE
        //=======================================================
        private void Services_TouchKeyboardandHandwritingPanelService()
        {
            // Any exception, such as a failing registry write or process start, is sent to
            // RemoverApply_Error, and the progress report after the catch still runs.
            try
            {
                // This shared field is read by every value 1 to 4 branch to build the service key
                // path, so it has to be set before the checks below; the value 5 branch overwrites
                // it.
                component_Removed = "TabletInputService";
                // The fourth attribute of the current entry holds the choice. The five checks are
                // separate ifs on exclusive strings, so at most one branch runs, and any other
                // value changes nothing.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1")
                {
                    // Start 2 with DelayedAutostart 1 is the registry form of automatic start with
                    // a delay. The string "2" is written as a DWORD, and Registry.SetValue creates
                    // the key if it is missing.
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + @"", "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + @"", "DelayedAutostart", "1", RegistryValueKind.DWord);
                }

                // Value 2 keeps Start at 2 but clears DelayedAutostart, which gives a plain
                // automatic start.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2")
                {
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + @"", "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + @"", "DelayedAutostart", "0", RegistryValueKind.DWord);
                }

                // Value 3 writes Start 3, the demand (manual) start type, and leaves any existing
                // DelayedAutostart value as it was.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3")
                {
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + @"", "Start", "3", RegistryValueKind.DWord);
                }

                // Value 4 writes Start 4, the disabled start type.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText ==  "4")
                {
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + @"", "Start", "4", RegistryValueKind.DWord);
                }

                // Value 5 removes the component from the image instead of reconfiguring it, and
                // each removal step reuses the same Process object with new arguments.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5")
                {
                    //=======================================================
                    //FEATURE STARTS HERE - TABLET PC INPUT SERVICE
                    //=======================================================
                    //Remove assemblies
                    component_Removed = "windows-t..platform-input-core";
                    // The path is relative to the mount folder, so the search targets the image
                    // and not the running system.
                    folder_Removed = "Windows\\winsxs";

                    // FOR /F runs the quoted command and binds each whole output line (tokens=*
                    // with empty delimiters) to %X. DIR /A:D /B /S lists every directory under
                    // winsxs as a full path, and findstr /C: keeps those containing the component
                    // name as a literal substring; the pipe is escaped with ^ so it belongs to the
                    // inner command. For each path, SetACL takes ownership and grants full access
                    // recursively, then RD deletes the tree. The commands are joined with &, so
                    // each runs even if the one before it fails.
                    Remove_Process.StartInfo.Arguments = "/C "
                        + "FOR /F \"tokens=* delims= \" %X"
                        + " "
                        + "IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe"
                        + " "
                        + "-on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                        + " & " + Folder_Apps + "\\SetACL.exe"
                        + " "
                        + "-on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                        + " "
                        + "& RD /S /Q \"%X\" & RD /S /Q \"%X\""
                        + "";
                    // Started without waiting, so this search can still be running when the next
                    // arguments are assigned and started.
                    Remove_Process.Start();

                    // Manifests are individual files, not folders, so this step uses a file search
                    // and DEL instead of DIR and RD.
                    folder_Removed = "Windows\\winsxs\\Manifests";

                    // WHERE /r searches recursively for files matching *component*. DEL /F /Q /A:A
                    // force-deletes them quietly but only selects files that carry the archive
                    // attribute.
                    Remove_Process.StartInfo.Arguments = "/C "
                        + "FOR /F \"tokens=* delims= \" %X"
                        + " "
                        + "IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe"
                        + " "
                        + "-on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                        + " & " + Folder_Apps + "\\SetACL.exe"
                        + " "
                        + "-on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                        + " "
                        + "& DEL /F /Q /A:A \"%X\""
                        + "";
                    Remove_Process.Start();

                    // A registry path this time. HKLM here is the short root that REG accepts, and
                    // the search runs inside the WR8_Software key, not the host's software hive.
                    folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                    // REG QUERY /S /K /F searches subkey names recursively for the wildcard
                    // pattern. Each printed key path goes to SetACL with -ot reg, and then REG
                    // DELETE /F removes the key. Output lines that are not key paths also reach
                    // the loop body as %X.
                    Remove_Process.StartInfo.Arguments = "/C "
                        + "FOR /F \"tokens=* delims= \" %X"
                        + " "
                        + "IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe"
                        + " "
                        + "-on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                        + " & " + Folder_Apps + "\\SetACL.exe"
                        + " "
                        + "-on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                        + " "
                        + "& REG DELETE \"%X\" /F"
                        + "";
                    Remove_Process.Start();

                    //Remove resources
                    component_Removed = "windows-t..nput-core.resources";
                    // The same three steps (winsxs folders, manifests, SideBySide keys) are
                    // repeated for the resources component name.
                    folder_Removed = "Windows\\winsxs";

                    Remove_Process.StartInfo.Arguments = "/C "
                        + "FOR /F \"tokens=* delims= \" %X"
                        + " "
                        + "IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe"
                        + " "
                        + "-on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                        + " & " + Folder_Apps + "\\SetACL.exe"
                        + " "
                        + "-on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                        + " "
                        + "& RD /S /Q \"%X\" & RD /S /Q \"%X\""
                        + "";
                    Remove_Process.Start();

                    folder_Removed = "Windows\\winsxs\\Manifests";

                    Remove_Process.StartInfo.Arguments = "/C "
                        + "FOR /F \"tokens=* delims= \" %X"
                        + " "
                        + "IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe"
                        + " "
                        + "-on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                        + " & " + Folder_Apps + "\\SetACL.exe"
                        + " "
                        + "-on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                        + " "
                        + "& DEL /F /Q /A:A \"%X\""
                        + "";
                    Remove_Process.Start();

                    folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                    Remove_Process.StartInfo.Arguments = "/C "
                        + "FOR /F \"tokens=* delims= \" %X"
                        + " "
                        + "IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe"
                        + " "
                        + "-on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                        + " & " + Folder_Apps + "\\SetACL.exe"
                        + " "
                        + "-on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                        + " "
                        + "& REG DELETE \"%X\" /F"
                        + "";
                    Remove_Process.Start();

                    //Remove services
                    component_Removed = "TabSvc";
                    // Service binaries are matched by name fragment under System32 and then
                    // SysWOW64, using the same file-search pattern as the manifests.
                    folder_Removed = "Windows\\System32";

                    // Every file whose name contains the fragment is deleted, so a broader
                    // fragment would remove more files.
                    Remove_Process.StartInfo.Arguments = "/C "
                       + "FOR /F \"tokens=* delims= \" %X"
                       + " "
                       + "IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe"
                       + " "
                       + "-on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                       + " & " + Folder_Apps + "\\SetACL.exe"
                       + " "
                       + "-on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                       + " "
                       + "& DEL /F /Q /A:A \"%X\""
                       + "";
                    Remove_Process.Start();

                    // The same search in the 32-bit system folder of the image.
                    folder_Removed = "Windows\\SysWOW64";

                    Remove_Process.StartInfo.Arguments = "/C "
                       + "FOR /F \"tokens=* delims= \" %X"
                       + " "
                       + "IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe"
                       + " "
                       + "-on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                       + " & " + Folder_Apps + "\\SetACL.exe"
                       + " "
                       + "-on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                       + " "
                       + "& DEL /F /Q /A:A \"%X\""
                       + "";
                    Remove_Process.Start();

                    // A second name fragment, searched in System32, SysWOW64 and winsxs.
                    component_Removed = "TabletPCPlatformInput";
                    folder_Removed = "Windows\\System32";

                    Remove_Process.StartInfo.Arguments = "/C "
                       + "FOR /F \"tokens=* delims= \" %X"
                       + " "
                       + "IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe"
                       + " "
                       + "-on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                       + " & " + Folder_Apps + "\\SetACL.exe"
                       + " "
                       + "-on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                       + " "
                       + "& DEL /F /Q /A:A \"%X\""
                       + "";
                    Remove_Process.Start();

                    folder_Removed = "Windows\\SysWOW64";

                    Remove_Process.StartInfo.Arguments = "/C "
                       + "FOR /F \"tokens=* delims= \" %X"
                       + " "
                       + "IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe"
                       + " "
                       + "-on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                       + " & " + Folder_Apps + "\\SetACL.exe"
                       + " "
                       + "-on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                       + " "
                       + "& DEL /F /Q /A:A \"%X\""
                       + "";
                    Remove_Process.Start();

                    // This file search runs over all of winsxs, not just Manifests, so matching
                    // files in any component folder are deleted.
                    folder_Removed = "Windows\\winsxs";

                    Remove_Process.StartInfo.Arguments = "/C "
                       + "FOR /F \"tokens=* delims= \" %X"
                       + " "
                       + "IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe"
                       + " "
                       + "-on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                       + " & " + Folder_Apps + "\\SetACL.exe"
                       + " "
                       + "-on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                       + " "
                       + "& DEL /F /Q /A:A \"%X\""
                       + "";
                    Remove_Process.Start();
                    // Only the process started just above is waited on. From here on, each
                    // registry step waits for exit before the next command line is assigned.
                    Remove_Process.WaitForExit();
                    
                    //Remove tablet input service registry keys
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\TabletInputService";

                    // There is no FOR loop here: the known service key is passed straight to
                    // SetACL for ownership and full access, then deleted with all its subkeys.
                    // This needs the HKEY_LOCAL_MACHINE form because SetACL receives the path as
                    // written.
                    Remove_Process.StartInfo.Arguments = "/C "
                       + Folder_Apps + "\\SetACL.exe"
                       + " "
                       + "-on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                       + " & " + Folder_Apps + "\\SetACL.exe"
                       + " "
                       + "-on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                       + " "
                       + "& REG DELETE \"" + folder_Removed + "\" /F"
                       + "";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The service's event log source key under the System log.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\EventLog\\System\\TabletInputService";

                    Remove_Process.StartInfo.Arguments = "/C "
                       + Folder_Apps + "\\SetACL.exe"
                       + " "
                       + "-on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                       + " & " + Folder_Apps + "\\SetACL.exe"
                       + " "
                       + "-on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                       + " "
                       + "& REG DELETE \"" + folder_Removed + "\" /F"
                       + "";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The service's entry in the Minimal safe-boot list is deleted in the same
                    // way.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Minimal\\Network\\TabletInputService";

                    Remove_Process.StartInfo.Arguments = "/C "
                       + Folder_Apps + "\\SetACL.exe"
                       + " "
                       + "-on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                       + " & " + Folder_Apps + "\\SetACL.exe"
                       + " "
                       + "-on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                       + " "
                       + "& REG DELETE \"" + folder_Removed + "\" /F"
                       + "";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The service's entry in the Network safe-boot list is deleted in the same
                    // way.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\SafeBoot\\Network\\TabletInputService";

                    Remove_Process.StartInfo.Arguments = "/C "
                       + Folder_Apps + "\\SetACL.exe"
                       + " "
                       + "-on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                       + " & " + Folder_Apps + "\\SetACL.exe"
                       + " "
                       + "-on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                       + " "
                       + "& REG DELETE \"" + folder_Removed + "\" /F"
                       + "";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    //Remove tablet input service firewall rule
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\SharedAccess\\Parameters\\FirewallPolicy\\RestrictedServices\\Static\\System";
                    // Here component_Removed names a registry value and folder_Removed a key.
                    // Ownership and access are changed on the whole Static\System key, but REG
                    // DELETE /V removes only the named value.
                    component_Removed = "TabletInputService-1";

                    // If the value does not exist, REG DELETE fails, and because the process exit
                    // code is not read, the method carries on.
                    Remove_Process.StartInfo.Arguments = "/C "
                       + Folder_Apps + "\\SetACL.exe"
                       + " "
                       + "-on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                       + " & " + Folder_Apps + "\\SetACL.exe"
                       + " "
                       + "-on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                       + " "
                       + "& REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\""
                       + "";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The second firewall rule value goes through the same key, with only the
                    // value name changed.
                    component_Removed = "TabletInputService-2";

                    Remove_Process.StartInfo.Arguments = "/C "
                       + Folder_Apps + "\\SetACL.exe"
                       + " "
                       + "-on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent"
                       + " & " + Folder_Apps + "\\SetACL.exe"
                       + " "
                       + "-on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent"
                       + " "
                       + "& REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\""
                       + "";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Releases the resources of the last started process. The Process object
                    // itself stays in the field for later callers.
                    Remove_Process.Close();
                }
            }
            catch (Exception ex)
            {
                // The exception message is written into a local writer that goes no further in
                // this method; the error handling itself happens in RemoverApply_Error.
                StringWriter strWr = new StringWriter();
                strWr.Write("");
                strWr.Write(ex.Message);
                strWr.Write("");

                // Called once for any exception in the try block, whichever step threw it.
                RemoverApply_Error();
            }

            // Reports totalCompo as progress on both the success and the error path, and also when
            // the attribute value matched no branch.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
		//=======================================================
        //SERVICE ENDS HERE
        //=======================================================
		#endregion
    }
}
