/*
 * Applies one saved choice for the Beep service to the registry and files under WR8_MountFolder,
 * reading the choice from attribute 3 of list item i. Values 1 to 4 set the service's start mode
 * under the WR8_System services key. Value 5 removes the component: its WinSxS folders and
 * manifests, its SideBySide Winners keys, its driver files, its service and event log keys, and
 * the Beep sound value. Each removal step runs Remove_Process to completion before the next one
 * begins. Errors go to RemoverApply_Error, and progress is reported in every case.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Win32;
using System.Security.Principal;
using BelraTro;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Uses the fields component_Removed and folder_Removed as scratch values. It rewrites them
        /// before each step, so the order of the assignments below matters.
        /// </summary>
        private void Services_BeepService()
        {
            //Service: Beep Service
            try
            {
                //services
                component_Removed = "Beep";
                // The five value checks are separate ifs with exact string matches. Any value
                // other than "1" to "5" changes nothing but still reaches the progress report.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1")
                {
                    // Start 2 is automatic start, and DelayedAutostart 1 delays it. Value "1"
                    // therefore means automatic (delayed).
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", 2, RegistryValueKind.DWord);
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "DelayedAutostart", 1, RegistryValueKind.DWord);
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2")
                {
                    // Also automatic, but DelayedAutostart is written as 0, which clears any delay
                    // left by an earlier "1".
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", 2, RegistryValueKind.DWord);
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "DelayedAutostart", 0, RegistryValueKind.DWord);
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3")
                {
                    // Start 3 is manual start. DelayedAutostart is left as it was.
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", 3, RegistryValueKind.DWord);
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4")
                {
                    // Start 4 disables the service.
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", 4, RegistryValueKind.DWord);
                }

                // Value 5 removes files and keys rather than setting Start. component_Removed is
                // renamed first because the package names on disk differ from the service name.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5")
                {
                    //services        
                    component_Removed = "windows-beepsys";

                    //binaries (our)
                    folder_Removed = @"Windows\WinSxS";
                    // The DIR output is piped through findstr, with the pipe escaped as ^| inside
                    // FOR. findstr has no /I here, so it matches the folder path case-sensitively.
                    // "tokens=* delims= " keeps paths that contain spaces whole. For each match,
                    // ownership passes to the Administrators SID S-1-5-32-544, full control is
                    // granted recursively, and then RD runs. The commands are joined with &, so
                    // each one runs even if the one before it fails.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\WinSxS\Manifests";
                    // WHERE /r finds files whose names contain the component. DEL /A:A selects
                    // only files that have the archive attribute.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    //registries
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // REG QUERY /S /K /F lists every key under Winners whose name matches the
                    // pattern. Each one is taken over and then deleted.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();


                    //services        
                    component_Removed = "beep";

                    //binaries (our) 
                    folder_Removed = @"Windows\System32\Drivers";
                    // From here component_Removed is "beep", so any driver file whose name
                    // contains that text is matched.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    //registries
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\Beep";
                    // A fixed key path, so no search is needed. The ACL changes come before REG
                    // DELETE so that the delete has rights to the key.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\EventLog\System\beep";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Default\Control Panel\Sound";
                    // /V deletes only the value named Beep. The Sound key itself stays.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"Beep\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // The process object is closed only on this branch. For values 1 to 4 it is
                    // never started.
                    Remove_Process.Close();
                }
            }
            catch (Exception e)
            {
                string ErrorOut = "" + e.Message + "";
                // The exception text goes into a local variable, and the handling is left to
                // RemoverApply_Error. Execution then carries on to ReportProgress, so a failure
                // still advances the progress count.
                RemoverApply_Error();
            }

            //Report Progress
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

    }
}
