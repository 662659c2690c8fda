/*
 * Applies one configured choice for the NcdAutoSetup service to a Windows image whose files sit
 * under WR8_MountFolder and whose registry keys sit under HKLM\WR8_System and HKLM\WR8_Software.
 * The choice is read from attribute index 3 of the list entry at the shared index i. Values 1 to 4
 * only rewrite the service's start settings, while 5 deletes its component store folders,
 * manifests, side-by-side keys, binaries and service keys. Deletion runs as external command lines
 * through the shared Remove_Process, each waited on before the next starts. Exceptions go to
 * RemoverApply_Error, and progress is reported either way.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Resources;

namespace BelraTro
{
    public partial class Form_Remover_Apply : System.Windows.Forms.Form
    {
        /// <summary>
        /// Takes no arguments, so i, Xml_Temp_BelraTro_List, WR8_MountFolder, Folder_Apps and
        /// Remove_Process's start settings must already be prepared by the caller.
        /// </summary>
        void Services_NetworkConnectedDevicesAutoSetupService()
        {
            string errorMessage = null;
            Exception ex = default(Exception);

            try
            {
                // Doubles as the service key name for the registry writes below; branch 5
                // overwrites it twice for its own searches.
                component_Removed = "NcdAutoSetup";
                // The five tests are independent but compare the same text, so at most one branch
                // runs. Any other value, including an empty attribute, changes nothing. Value 1
                // gives Start 2 (automatic) with DelayedAutostart 1, meaning delayed automatic
                // start.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1")
                {
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", "Start", "2", Microsoft.Win32.RegistryValueKind.DWord);
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", "DelayedAutostart", "1", Microsoft.Win32.RegistryValueKind.DWord);
                }
                // Automatic start without delay, so DelayedAutostart is cleared to 0 in case an
                // earlier run set it.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2")
                {
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", "Start", "2", Microsoft.Win32.RegistryValueKind.DWord);
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", "DelayedAutostart", "0", Microsoft.Win32.RegistryValueKind.DWord);
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3")
                {
                    // Start 3 is manual start; DelayedAutostart is left as it was.
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", "Start", "3", Microsoft.Win32.RegistryValueKind.DWord);
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4")
                {
                    // Start 4 disables the service but keeps all of its files and keys.
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", "Start", "4", Microsoft.Win32.RegistryValueKind.DWord);
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5")
                {
                    // FULLNAME: WINDOWS-WINSXS-X,WINDOWS-WINSXS-MANIF-XML 

                    // FULLNAME: HKLM-R
                    component_Removed = "windows-ncdautosetup";
                    // The component store uses the lowercase component name, matched anywhere in a
                    // folder path.
                    folder_Removed = @"Windows\winsxs";
                    // Lists every folder under the mounted winsxs whose path contains the name.
                    // For each, it sets the owner to the Administrators group (S-1-5-32-544),
                    // grants it full control recursively, and only then removes the folder tree.
                    // Without the ownership change, RD can fail on protected folders.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\winsxs\Manifests";
                    // WHERE /r finds files matching *name* anywhere below Manifests. DEL /A:A
                    // selects only files that carry the archive attribute.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // Searches key names below the SideBySide Winners key of the mounted software
                    // hive, so the permission changes and REG DELETE apply to each matching key
                    // and its subkeys.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // FULLNAME: WINDOWS32-X,WINDOWS64-X,HKLM-R,HKLM-R2
                    component_Removed = @"NcdAutoSetup";
                    folder_Removed = @"Windows\System32";
                    // This pattern is a prefix match (NcdAutoSetup*), unlike the *name* patterns
                    // above. So only files whose names start with the service name are removed
                    // from System32.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\SysWOW64";
                    // Same prefix search and deletion for the 32-bit system folder.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\NcdAutoSetup";
                    // The service key path is fixed, so no search is needed. Its permissions are
                    // reset before REG DELETE.
                    Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\EventLog\System\NcdAutoSetup";
                    // Removes the service's event log source registration from the same offline
                    // hive.
                    Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                    Remove_Process.Start();
                    // Each process is waited for before the next one starts.
                    Remove_Process.WaitForExit(); // Esperem a què acabi d'executar-se per tancar-lo
                    Remove_Process.Close(); // Tanquem el procés perquè ja ha acabat
                }
            }

            catch (Exception error)
            {
                ex = error;
                errorMessage = "" + ex.Message + "";
                RemoverApply_Error();
            }
            // Runs after both success and a caught exception, so the caller's progress count still
            // advances when this step fails.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
