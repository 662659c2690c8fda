/*
 * Turns one XML-selected mode into edits of a mounted Windows image, for two services: the Remote
 * Registry service and the Secondary Logon service. Each method reads the mode from attribute 3 of
 * node i in Xml_Temp_BelraTro_List. Modes 1 to 4 write only the service's Start value, and mode 1
 * or 2 also writes DelayedAutostart. Mode 5 runs a series of cmd command lines through the shared
 * Remove_Process: each takes ownership of matching files and registry keys, grants full access,
 * then deletes them. The methods share the fields component_Removed, folder_Removed and i, so each
 * step sets them just before building its command. Both methods end by reporting totalCompo to
 * bGW_RemoverApply, on success or failure.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Handles Remote Registry for the current list item i. Mode values other than "1" to "5"
        /// match no branch, so nothing is changed, but progress is still reported.
        /// </summary>
        private void Services_RemoteRegistryService()
        {
            string errormessage = null;

            Exception ex = null;

            try
            {
                // This service key name is used by modes 1 to 4. Mode 5 overwrites it with package
                // and file name patterns.
                component_Removed = "RemoteRegistry";

                // The service values are written under HKLM\WR8_System\ControlSet001, which is the
                // loaded image hive and not the running system's CurrentControlSet. Start 2 is
                // automatic start, and DelayedAutostart 1 delays it.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1")
                {
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "DelayedAutostart", "1", RegistryValueKind.DWord);
                }

                // Mode 2 is automatic start without delay, so DelayedAutostart is written as 0 to
                // clear any earlier delayed setting.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2")
                {
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "DelayedAutostart", "0", RegistryValueKind.DWord);
                }

                // Start 3 is manual start. DelayedAutostart is left as it is.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3")
                {
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "3", RegistryValueKind.DWord);
                }

                // Start 4 is disabled.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4")
                {
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "4", RegistryValueKind.DWord);
                }
               
                // Mode 5 deletes the component from the image instead of configuring it. The same
                // three-step pattern repeats for each package name: component folders in winsxs,
                // manifest files, then the SideBySide Winners registry keys.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5")
                {
                    // Each search below matches this text as a substring. WHERE and REG QUERY wrap
                    // it in * wildcards, and findstr /C: looks for it inside each full directory
                    // path.
                    component_Removed = "windows-remoteregistry-service";

                    folder_Removed = @"Windows\winsxs";

                    // Builds the command line from the mount root plus a backslash plus the
                    // subfolder. For example, with a mount folder of C:\Mount, the search lists
                    // every directory below C:\Mount\Windows\winsxs. The ^ escapes the pipe so it
                    // runs inside the FOR's command. Each matched path becomes %X; single % is the
                    // form cmd accepts outside a batch file. SetACL makes S-1-5-32-544 (the
                    // built-in Administrators group) the owner and grants it full control,
                    // recursively, before RD removes the folder.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

                    // Starting again on the same Process object reuses StartInfo, which is why
                    // Arguments must be replaced before each Start.
                    Remove_Process.Start();

                    folder_Removed = @"Windows\winsxs\Manifests";

                    // WHERE /r searches this folder recursively for file names containing the
                    // pattern. Each matched file is taken over and then deleted with DEL /F.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

                    Remove_Process.Start();

                    // For this step folder_Removed holds a registry path. SetACL is called with
                    // -ot reg, and matches are removed with REG DELETE.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                    // REG QUERY /S /K /F lists every subkey whose name contains the pattern.
                    // tokens=* with empty delims passes each whole output line to the loop as %X.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                    Remove_Process.Start();

                    // The resources package name is used exactly as written as the search text for
                    // the next three steps.
                    component_Removed = "windows-r..y-service.resources";                    

                    folder_Removed = @"Windows\winsxs";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

                    Remove_Process.Start();

                    folder_Removed = @"Windows\winsxs\Manifests";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

                    Remove_Process.Start();

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                    Remove_Process.Start();

                    // WaitForExit waits on the process started most recently, before the next file
                    // search begins.
                    Remove_Process.WaitForExit();

                    // The service's own binaries are then removed from both System32 and SysWOW64,
                    // by any file name containing this text.
                    component_Removed = "regsvc";

                    folder_Removed = @"Windows\System32";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

                    Remove_Process.Start();

                    folder_Removed = @"Windows\SysWOW64";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

                    Remove_Process.Start();

                    // Waits for the SysWOW64 deletion before the service registry keys are
                    // removed.
                    Remove_Process.WaitForExit();

                    // Targets one exact key, so no FOR loop is needed. Ownership and access are
                    // set recursively on the key, then REG DELETE /F removes the whole key.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\RemoteRegistry";

                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";

                    Remove_Process.Start();

                    // Also removes the event log source key for this service.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\EventLog\System\RemoteRegistry";

                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";

                    Remove_Process.Start();

                    // Waits for the last REG DELETE, then Close frees the process resources. A
                    // later method can start Remove_Process again only after new arguments are
                    // set.
                    Remove_Process.WaitForExit();

                    // Close runs only on the mode 5 path. Modes 1 to 4 never start the process.
                    Remove_Process.Close();

                }
            }
            catch (Exception ex1)
            {
                // Any exception from the registry writes or a process start stops the remaining
                // steps. Steps already done are not undone.
                ex = ex1;

                errormessage = "" + ex.Message + "";

                // Error handling is left to RemoverApply_Error. The caught exception text is not
                // passed to it.
                RemoverApply_Error();
            }

            // Outside the try, so the background worker gets the totalCompo progress value whether
            // the method succeeded or failed.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }


        /// <summary>
        /// Same mode handling as the Remote Registry method, applied to the Secondary Logon service
        /// key and its packages.
        /// </summary>
        private void Services_SecondaryLogonService()
        {
            string errormessage = null;

            Exception ex = null;

            try
            {
                // The service key name used by modes 1 to 4 and later by the final key deletion.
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

                // Mode 5 removes the two winsxs packages, then the seclogon binaries, then the
                // service key. Unlike the Remote Registry method, only Windows\System32\Drivers is
                // searched for files, and no event log key is deleted.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5")
                {
                    // Substring searched in winsxs folder paths, manifest file names and Winners
                    // key names.
                    component_Removed = "windows-secondarylogonservice";

                    folder_Removed = @"Windows\winsxs";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    
                    Remove_Process.Start();

                    folder_Removed = @"Windows\winsxs\Manifests";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

                    Remove_Process.Start();

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                    Remove_Process.Start();

                    // The resources package pattern is used exactly as written for the next
                    // winsxs, manifest and Winners steps.
                    component_Removed = "windows-s..onservice.resources";
                    
                    folder_Removed = @"Windows\winsxs";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

                    Remove_Process.Start();

                    folder_Removed = @"Windows\winsxs\Manifests";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

                    Remove_Process.Start();

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                    Remove_Process.Start();

                    // Waits for the last Winners key deletion before switching the pattern back to
                    // the service file name.
                    Remove_Process.WaitForExit();

                    // Restores the short name, because the file search below matches *seclogon*
                    // and component_Removed still holds the resources pattern.
                    component_Removed = "seclogon";
                    
                    // WHERE /r searches only below Windows\System32\Drivers, so seclogon files
                    // elsewhere in System32 do not match this step.
                    folder_Removed = @"Windows\System32\Drivers";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

                    Remove_Process.Start();

                    // Exact service key, handled the same way as in the Remote Registry method:
                    // take ownership, grant access, then delete the key with REG DELETE /F.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\seclogon";

                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";

                    Remove_Process.Start();

                    // Waits for the key deletion to finish before closing the shared process
                    // object.
                    Remove_Process.WaitForExit();

                    Remove_Process.Close();

                }
            }
            catch (Exception ex1)
            {
                ex = ex1;

                errormessage = "" + ex.Message + "";

                // As in the Remote Registry method, steps already done stay done, and only the
                // remaining steps are skipped.
                RemoverApply_Error();
            }

            // Runs on every path, including mode values that matched no branch.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
