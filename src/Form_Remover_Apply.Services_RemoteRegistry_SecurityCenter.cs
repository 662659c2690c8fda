/*
 * Applies a per-service choice, read from the current XML list entry, to a Windows image whose
 * files lie under WR8_MountFolder and whose registry is reached under
 * HKEY_LOCAL_MACHINE\WR8_System and HKEY_LOCAL_MACHINE\WR8_Software. Each of the three methods
 * reads the fourth attribute of node i. Values 1 to 4 rewrite the service's Start value, and for 1
 * and 2 its DelayedAutostart value as well. Value 5 deletes the service's component folders,
 * manifests, side-by-side keys, binaries and service key. Deletion goes through the shared
 * Remove_Process, waiting for each command to exit before the next, or through parameterless
 * cleanup helpers fed via the shared component_Removed and folder_Removed fields. Every method
 * ends by reporting totalCompo to bGW_RemoverApply, even after a caught error.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;
namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Handles the RemoteRegistry entry. Each branch compares the same attribute text with a
        /// different literal, so at most one runs. Any other text, including an empty one, changes
        /// nothing but still reports progress. A node with fewer than four attributes makes the
        /// lookup fail inside the try, and the failure is reported through RemoverApply_Error.
        /// </summary>
        private void Services_RemoteRegistryService()
        {
            Exception e = null;

            string str2 = null;

            try
            {

                // component_Removed starts as the service key name so the mode 1 to 4 branches can
                // build the Services path; the mode 5 branch reassigns it several times.
                component_Removed = "RemoteRegistry";

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1")
                {
                    // Mode 1: Start 2 is automatic start, and DelayedAutostart 1 makes it delayed.
                    // SetValue converts the string "2" to a DWORD 2 and creates the key or value
                    // if it is missing.
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "DelayedAutostart", "1", RegistryValueKind.DWord);
                }
                // Mode 2: automatic start without delay. DelayedAutostart is written as 0 rather
                // than removed, so an earlier delayed setting is cleared.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2")
                {
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "DelayedAutostart", "0", RegistryValueKind.DWord);
                }
                // Mode 3 writes Start 3, which is manual start; DelayedAutostart is left as it
                // was.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3")
                {
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "3", RegistryValueKind.DWord);
                }
                // Mode 4 writes Start 4, which disables the service.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4")
                {
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "4", RegistryValueKind.DWord);
                }
                // Mode 5 removes the service from the image instead of reconfiguring it. Each step
                // below sets the shared fields, rebuilds StartInfo.Arguments, starts the process
                // and waits for it, so the steps run strictly one after another.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5")
                {
                    // Search text for the component's folders, manifests and side-by-side keys;
                    // every step below matches it as part of a name rather than as a whole name.
                    component_Removed = "windows-remoteregistry-service";

                    folder_Removed = "Windows\\WinSxS";
                    // DIR /A:D /B /S lists every directory under the mounted WinSxS folder with
                    // its full path, and findstr keeps lines containing the search text; the pipe
                    // is escaped as ^| so it runs inside the FOR command. tokens=* with empty
                    // delims keeps paths with spaces whole. For each match, the executable in
                    // Folder_Apps makes the Administrators group (S-1-5-32-544) owner, grants it
                    // full control recursively, then RD deletes the tree.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    // Waiting here keeps the next step from overwriting Arguments and starting the
                    // process again while this command is still running.
                    Remove_Process.WaitForExit();

                    folder_Removed = "Windows\\WinSxS\\Manifests";
                    // WHERE /r searches the mounted Manifests folder recursively for files
                    // matching *text*. Each hit is re-owned and granted full control, then deleted
                    // with DEL /F /Q /A:A, which selects only files carrying the archive
                    // attribute.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    // The same pattern applied to registry keys: REG QUERY /S /K /F lists keys
                    // under the SideBySide Winners key whose names match the wildcard. Each listed
                    // key is re-owned with -ot reg, granted full control and removed with REG
                    // DELETE /F.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Second pass, for the resources component: the folder, manifest and Winners
                    // steps above are repeated unchanged with this search text.
                    component_Removed = "windows-r..y-service.resources";

                    folder_Removed = "Windows\\WinSxS";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = "Windows\\WinSxS\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();



                    // Third pass, for the service binaries: any file whose name contains regsvc,
                    // at any depth under System32 and then SysWOW64, since WHERE /r recurses.
                    component_Removed = "regsvc";

                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = "Windows\\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();



                    // The service key is deleted by its exact path, so no FOR loop is needed, but
                    // the same order of take ownership, grant full control, then delete is kept.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\RemoteRegistry";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The RemoteRegistry source key under EventLog\System is removed the same way.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\EventLog\\System\\RemoteRegistry";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();



                    // Close releases the process resources after the last step. The other two
                    // methods here start the same Remove_Process object again after setting new
                    // arguments.
                    Remove_Process.Close();
                }

            }
            catch (Exception ex)
            {

                e = ex;
                str2 = "" + e.Message + "";

                // RemoverApply_Error takes no arguments, so the caught exception and its message
                // go no further than these locals. Control then falls through to the progress
                // report.
                RemoverApply_Error();

            }


            // Reached after success and after a caught error alike, so the worker's progress moves
            // on for this entry either way.
            bGW_RemoverApply.ReportProgress(totalCompo);

        }

        /// <summary>
        /// Handles the seclogon entry with the same mode 1 to 5 layout as the RemoteRegistry
        /// method; only the names and the removal targets differ.
        /// </summary>
        private void Services_SecondaryLogonService()
        {
            Exception e = null;

            string str2 = null;

            try
            {

                component_Removed = "seclogon";

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1")
                {
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "DelayedAutostart", "1", RegistryValueKind.DWord);
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2")
                {
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "DelayedAutostart", "0", RegistryValueKind.DWord);
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3")
                {
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "3", RegistryValueKind.DWord);
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4")
                {
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "4", RegistryValueKind.DWord);
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5")
                {
                    // Search texts for the core and resources passes; the WinSxS folder, manifest
                    // and Winners steps that use them match those of the RemoteRegistry removal.
                    component_Removed = "windows-secondarylogonservice";

                    folder_Removed = "Windows\\WinSxS";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = "Windows\\WinSxS\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    component_Removed = "windows-s..onservice.resources";

                    folder_Removed = "Windows\\WinSxS";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = "Windows\\WinSxS\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();



                    // The resources pass overwrote component_Removed, so it is set back to the
                    // service name before the Drivers search.
                    component_Removed = "seclogon";

                    // Files matching *seclogon* are searched only under System32\Drivers, not
                    // across all of System32 and SysWOW64 as in the RemoteRegistry removal.
                    folder_Removed = "Windows\\System32\\Drivers";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The key path is written out in full here, so this step does not depend on
                    // component_Removed. No event log key is deleted for this service.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\seclogon";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();



                    Remove_Process.Close();
                }

            }
            catch (Exception ex)
            {

                e = ex;
                str2 = "" + e.Message + "";

                RemoverApply_Error();

            }


            // Runs on both the success and the error path, as in the other methods.
            bGW_RemoverApply.ReportProgress(totalCompo);

        }

        /// <summary>
        /// Handles the wscsvc entry with the same mode 1 to 4 writes. Mode 5 hands removal to
        /// Manifests_Cleanup, Files_Cleanup and Registry_Cleanup instead of building command lines
        /// here. The helpers are called with no arguments and the shared fields are assigned
        /// directly before each call, so each assignment must stay ahead of its call.
        /// </summary>
        private void Services_SecurityCenterService()
        {
            try
            {
                component_Removed = "wscsvc";

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1")
                {
                    // The verbatim strings build the same Services key paths as the escaped
                    // strings in the methods above; the appended empty string adds nothing.
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed
                        + @"", @"Start", @"2", Microsoft.Win32.RegistryValueKind.DWord);

                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed
                        + @"", @"DelayedAutostart", @"1", Microsoft.Win32.RegistryValueKind.DWord);
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2")
                {
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed
                        + @"", @"Start", @"2", Microsoft.Win32.RegistryValueKind.DWord);

                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed
                        + @"", @"DelayedAutostart", @"0", Microsoft.Win32.RegistryValueKind.DWord);
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3")
                {
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed
                        + @"", @"Start", @"3", Microsoft.Win32.RegistryValueKind.DWord);
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4")
                {
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed
                        + @"", @"Start", @"4", Microsoft.Win32.RegistryValueKind.DWord);
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5")
                {
                    component_Removed = "windows-securitycenter-core";
                    Manifests_Cleanup();

                    // folder_Removed here is the full relative path of one file,
                    // Windows\System32\wscsvc.dll, not a folder to search.
                    component_Removed = "wscsvc.dll";
                    folder_Removed = @"Windows\System32\" + component_Removed + @"";
                    Files_Cleanup();

                    // Builds the resource name from the previous value, so wscsvc.dll becomes
                    // wscsvc.dll.mui. If Language_Extract held en-US, folder_Removed would become
                    // Windows\System32\en-US\wscsvc.dll.mui.
                    component_Removed = @"" + component_Removed + @".mui";
                    folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed + @"";
                    Files_Cleanup();

                    // For the registry step, component_Removed holds the full key path rather than
                    // a bare name, and folder_Removed is not reassigned.
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + @"wscsvc";
                    Registry_Cleanup();
                }
            }
            catch (System.Exception e)
            {
                // The message is kept only in this local; RemoverApply_Error receives nothing from
                // it.
                string errorMessage = @"" + e.Message + @"";

                RemoverApply_Error();
            }

            // Reached after success and after a caught error, matching the other two methods.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
