/*
 * Sets the start type of the WSearch service in an offline Windows image, or removes the service's
 * files and registry entries from it, depending on the option read from the fourth attribute of
 * the XML list item at the shared index i. Options 1 to 4 write Start and DelayedAutostart values
 * under the hive loaded as WR8_System. Option 5 runs a chain of cmd command lines through the
 * shared Remove_Process, waiting for each to finish before building the next. The shared fields
 * component_Removed and folder_Removed hold the name and location for the current step, and each
 * is overwritten by the next. Progress is reported after the try block, so it is reported whether
 * or not an exception was caught.
 */
using System;
using System.Security.Cryptography;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        // ### START - REMOVER_APPLY_WINDOWS_SERVICES ### //
        private void Services_WindowsIndexingService()
        {
            string strText;
            Exception e = default(Exception);
            try
            {
                ////Adjustments in Windows Services
                component_Removed = "WSearch";
                // Modifications
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1")
                {
                    // Option 1: Start 2 is automatic, and DelayedAutostart 1 delays that automatic
                    // start. Because the kind is DWord, the string "2" is stored as the number 2.
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed + "", "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed + "", "DelayedAutostart", "1", RegistryValueKind.DWord);
                }
                // Modifications
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2")
                {
                    // Option 2: automatic start with DelayedAutostart set to 0, so the service
                    // starts without delay.
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed + "", "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed + "", "DelayedAutostart", "0", RegistryValueKind.DWord);
                }
                // Modifications
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3")
                {
                    // Option 3: Start 3 is manual (demand) start. DelayedAutostart is not written
                    // and keeps whatever value it had.
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed + "", "Start", "3", RegistryValueKind.DWord);
                }
                // Modifications
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4")
                {
                    // Option 4: Start 4 disables the service. Any value other than 1 to 5 matches
                    // none of these checks and changes nothing.
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed + "", "Start", "4", RegistryValueKind.DWord);
                }
                // Modifications & Removals
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5")
                {
                    // Option 5 removes rather than reconfigures. Manifest files are deleted only
                    // while the protection checkbox is clear; the folders, Winners keys, service
                    // key and task entry below are removed in either case.
                    if (this.ProtectWindowsFeaturesandNetFramework.Checked == false)
                    {
                        // windowssearch
                        component_Removed = "windowssearch";
                        folder_Removed = "Windows\\WinSxS\\Manifests";
                        // For every file under the image's WinSxS\Manifests whose name contains
                        // component_Removed, SetACL first makes BUILTIN\Administrators (well-known
                        // SID S-1-5-32-544) the owner, then grants it full control, and only then
                        // does DEL remove the file. tokens=* with empty delims keeps each path
                        // whole even when it contains spaces.
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                        Remove_Process.Start();
                        // WaitForExit keeps the steps in strict order: each command finishes
                        // before Arguments is replaced and the process is started again.
                        Remove_Process.WaitForExit();
                        // windows-search
                        component_Removed = "windows-search";
                        folder_Removed = "Windows\\WinSxS\\Manifests";
                        // The asterisks added around component_Removed let WHERE match the name
                        // anywhere in a file name, e.g. "*windows-search*".
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        // windows-s...ilenotify.resources
                        component_Removed = "windows-s..ilenotify.resources";
                        folder_Removed = "Windows\\WinSxS\\Manifests";
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                    }
                    // windowssearch
                    component_Removed = "windowssearch";
                    folder_Removed = "Windows\\WinSxS";
                    // This step matches folders rather than files. DIR lists every directory under
                    // WinSxS, and findstr keeps the paths that contain the name. The pipe is
                    // written as ^| so it runs inside the FOR command instead of splitting the
                    // outer command line.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    // The same name is then searched among the key names under SideBySide\Winners.
                    // REG QUERY /K /F supplies each matching key path, which is taken over and
                    // granted full control with the reg object type, and then deleted.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // windows-search
                    component_Removed = "windows-search";
                    folder_Removed = "Windows\\WinSxS";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // windows-s...ilenotify.resources
                    component_Removed = "windows-s..ilenotify.resources";
                    folder_Removed = "Windows\\WinSxS";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // WSearchMigPlugin
                    component_Removed = "WSearchMigPlugin";
                    folder_Removed = "Windows\\WinSxS";
                    // WSearchMigPlugin is matched as files anywhere under WinSxS, not as folders,
                    // so WHERE and DEL are used instead of DIR and RD.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\WSearch";
                    // The service key is addressed by its exact path, so no FOR search is needed.
                    // Options 1 to 4 keep this key and only edit its values.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // {5AA2CA6A-C7B1-4F9E-BB49-5CCC5D0787E4}
                    component_Removed = "5AA2CA6A-C7B1-4F9E-BB49-5CCC5D0787E4";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Schedule\\TaskCache\\Tasks";
                    // Removes the task cache keys under Schedule\TaskCache\Tasks whose names
                    // contain this GUID.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Close releases the process component after the last command of option 5.
                    // Options 1 to 4 never start it.
                    Remove_Process.Close();
                }
            }
            catch (Exception ex)
            {
                // Only .NET exceptions reach this block, such as a failing Registry.SetValue or
                // process start. A command that fails inside cmd does not throw, and its exit code
                // is not read here. The message is kept in strText before RemoverApply_Error is
                // called.
                e = ex;
                strText = "" + e.Message + "";
                RemoverApply_Error();
            }
            // End-Try-Catch
            bGW_RemoverApply.ReportProgress(totalCompo);
            // :: END OF REMOVER_APPLY_WINDOWS_SERVICES :: //
        }
    }
}
