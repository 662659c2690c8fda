/*
 * Applies one entry of the component list to the SENS service of a mounted offline image. The
 * entry's fourth attribute selects the mode: 1 to 4 rewrite the service's start settings in the
 * image's registry hive, and 5 deletes the service's side-by-side folders, manifests and winner
 * keys, its DLL in both system folders, and its service and Winlogon notification keys. The list
 * index i, the mount paths and the scratch fields component_Removed and folder_Removed all come
 * from form state, and the scratch fields are overwritten between steps. Progress is reported
 * afterwards whether the work succeeded or failed.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;


namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {

        #region --- Services ---

        private void Services_SystemEventNotificationService()
        {
                Exception e;
                string t = null;
                e = null;
                try
                {
                    // Set first so that the registry paths in modes 1 to 4 resolve to the SENS
                    // service key.
                    component_Removed = "SENS";
                    // Mode 1 gives Start 2 with DelayedAutostart 1, which is automatic start with
                    // a delay. SetValue stores the strings as DWORD numbers.
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1")
                    {
                        Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", ("Start"), "2", RegistryValueKind.DWord);
                        Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", ("DelayedAutostart"), "1", RegistryValueKind.DWord);

                    }
                    // Mode 2 is plain automatic start. DelayedAutostart is written as 0 so that a
                    // delay left over from an earlier mode 1 does not stay in effect.
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2")
                    {
                        Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", ("Start"), "2", RegistryValueKind.DWord);
                        Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", ("DelayedAutostart"), "0", RegistryValueKind.DWord);
                    }
                    // Mode 3 is manual start. DelayedAutostart is left as it is.
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3")
                    {
                        Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", ("Start"), "3", RegistryValueKind.DWord);
                    }
                    // Mode 4 disables the service.
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4")
                    {
                        Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", ("Start"), "4", RegistryValueKind.DWord);
                    }
                    // Mode 5 removes the service. Each value is tested on its own, so any other
                    // value, such as "0" or an empty string, changes nothing.
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5")
                    {

                        component_Removed = "windows-sens-service";
                        folder_Removed = "Windows\\winsxs";
                        // Lists all directories under winsxs recursively and keeps those whose
                        // path contains the component name. The ^ escapes the pipe inside FOR, and
                        // "tokens=* delims= " keeps paths that contain spaces whole. Each match is
                        // given to the builtin Administrators group (S-1-5-32-544), granted full
                        // control recursively, and then removed as a tree.
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"" + @"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                        Remove_Process.Start();
                        // Waiting keeps the steps strictly in order, because the same process
                        // object is reused by overwriting its Arguments.
                        Remove_Process.WaitForExit();

                        folder_Removed = "Windows\\winsxs\\Manifests";
                        // WHERE /r finds manifest files whose names contain the component name.
                        // Each one gets the same ownership and access steps and is then deleted.
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                        // REG QUERY /S /K /F matches key names under Winners only. Each matching
                        // key is made writable and then deleted.
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        // The pattern *Sens.dll* matches any file name containing that text. It is
                        // searched in System32 and then in SysWOW64.
                        component_Removed = "Sens.dll";
                        folder_Removed = "Windows\\System32";
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        folder_Removed = "Windows\\SysWOW64";
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();


                        // The literal "SENS" is needed here because component_Removed now holds
                        // the DLL name. This key is a fixed path, so no search is run.
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + "SENS";
                        Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
             
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Winlogon\Notifications\Components\" + "Sens";
                        Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        // Runs only in mode 5, after the last removal step.
                        Remove_Process.Close();
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from a registry write or a process start ends up here. The
                    // remaining steps are skipped and the error handler is called.
                    e = ex;
                    t = "" + e.Message + "";
                    RemoverApply_Error();
                }

                // Sits outside the try, so progress is reported for the entry after both success
                // and failure.
                bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
    }


}
