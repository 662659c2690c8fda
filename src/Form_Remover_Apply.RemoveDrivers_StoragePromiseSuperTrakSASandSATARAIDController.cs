using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        // Create private string type Folder_Apps variable
        // Create private Process type Remove_Process variable
        // Create private integer type totalCompo variable
        // Create private string type WR8_MountFolder variable
        // Create private string type WR8_MountBootFolder variable
        // Create private string type component_Removed variable
        // Create private string type folder_Removed variable
        // Create private BackgroundWorker type bGW_RemoverApply variable
        // Create private CheckBox type ActivateBootMount variable

        #region "Drivers - StoragePromise SuperTrak SAS and SATA RAID Controller"
        // Start of the sub-procedure for the process of removing StoragePromise SuperTrak SAS and SATA RAID Controller from the installation and boot images
        private void RemoveDrivers_StoragePromiseSuperTrakSASandSATARAIDController()
        {
            // Create local Exception type remover_Error variable
            Exception remover_Error;
            // Create local string type remover_Error_String variable, set it null
            string remover_Error_String = null;
            // Set remover_Error null
            remover_Error = null;
            // Each step rebuilds Remove_Process.StartInfo.Arguments and calls Start again.
            // WaitForExit is called after each start, so every command ends before the next one starts.
            try
            {
                // Set component_Removed "stexstor"
                component_Removed = "stexstor";
                // Set folder_Removed "Windows\System32\DriverStore\FileRepository"
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                // Set Remove_Process arguments to take ownership as Administrator and delete all directories of specified folder_Removed directory with component_Removed specified at the installation image
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                // Remove_Process start
                Remove_Process.Start();
                // Wait Remove_Process to Exit
                Remove_Process.WaitForExit();
                // Set folder_Removed "Windows\winsxs"
                folder_Removed = @"Windows\winsxs";
                // Set Remove_Process arguments to take ownership as Administrator and delete all directories of specified folder_Removed directory with component_Removed specified at the installation image
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                // Remove_Process start
                Remove_Process.Start();
                // Wait Remove_Process to Exit
                Remove_Process.WaitForExit();
                // Set folder_Removed "Windows\Inf"
                folder_Removed = @"Windows\Inf";
                // Set Remove_Process arguments to take ownership as Administrator and delete any files with component_Removed specified at the installation image
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                // Remove_Process start
                Remove_Process.Start();
                // Wait Remove_Process to Exit
                Remove_Process.WaitForExit();
                // Set folder_Removed "Windows\System32\Drivers"
                folder_Removed = @"Windows\System32\Drivers";
                // Set Remove_Process arguments to take ownership as Administrator and delete any files with component_Removed specified at the installation image
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                // Remove_Process start
                Remove_Process.Start();
                // Wait Remove_Process to Exit
                Remove_Process.WaitForExit();
                // Set folder_Removed "Windows\System32\DriverStore"
                folder_Removed = @"Windows\System32\DriverStore";
                // Set Remove_Process arguments to take ownership as Administrator and delete any files with component_Removed specified at the installation image
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                // Remove_Process start
                Remove_Process.Start();
                // Wait Remove_Process to Exit
                Remove_Process.WaitForExit();
                // Set folder_Removed "Windows\winsxs\Manifests"
                folder_Removed = @"Windows\winsxs\Manifests";
                // Set Remove_Process arguments to take ownership as Administrator and delete any files with component_Removed specified at the installation image
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                // Remove_Process start
                Remove_Process.Start();
                // Wait Remove_Process to Exit
                Remove_Process.WaitForExit();
                // Set folder_Removed "WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners" registry key of "WR8_" named mounted hive
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // Set Remove_Process arguments to take ownership as Administrator and delete registry keys with component_Removed specified
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + @"*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                // Remove_Process start
                Remove_Process.Start();
                // Wait Remove_Process to Exit
                Remove_Process.WaitForExit();
                // Set folder_Removed "WR8_Software\Microsoft\Windows\CurrentVersion\Setup" registry key of "WR8_" named mounted hive
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
                // Set Remove_Process arguments to take ownership as Administrator and delete registry keys with component_Removed specified
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + @"*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                // Remove_Process start
                Remove_Process.Start();
                // Wait Remove_Process to Exit
                Remove_Process.WaitForExit();
                // Set folder_Removed "WR8_System\ControlSet001\Services" registry key of "WR8_" named mounted hive
                folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
                // Set Remove_Process arguments to take ownership as Administrator and delete registry keys with component_Removed specified
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + @"*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                // Remove_Process start
                Remove_Process.Start();
                // Wait Remove_Process to Exit
                Remove_Process.WaitForExit();
                // Set folder_Removed "WR8_System\DriverDatabase" registry key of "WR8_" named mounted hive
                folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                // Set Remove_Process arguments to take ownership as Administrator and delete registry keys with component_Removed specified
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + @"*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                // Remove_Process start
                Remove_Process.Start();
                // Wait Remove_Process to Exit
                Remove_Process.WaitForExit();
                // Close Remove_Process
                Remove_Process.Close();
                // If check ActivateBootMount is "Checked" then
                if (ActivateBootMount.Checked)
                {
                    // Set component_Removed "stexstor"
                    component_Removed = "stexstor";
                    // Set folder_Removed "Windows\System32"
                    folder_Removed = @"Windows\System32";
                    // Set Remove_Process arguments to take ownership as Administrator and delete all directories with component_Removed specified at the boot image
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    // Remove_Process start
                    Remove_Process.Start();
                    // Wait Remove_Process to Exit
                    Remove_Process.WaitForExit();
                    // Set folder_Removed "Windows\winsxs"
                    folder_Removed = @"Windows\winsxs";
                    // Set Remove_Process arguments to take ownership as Administrator and delete all directories with component_Removed specified at the boot image
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    // Remove_Process start
                    Remove_Process.Start();
                    // Wait Remove_Process to Exit
                    Remove_Process.WaitForExit();
                    // Set folder_Removed "Windows\Inf"
                    folder_Removed = @"Windows\Inf";
                    // Set Remove_Process arguments to take ownership as Administrator and delete any files with component_Removed specified at the boot image
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    // Remove_Process start
                    Remove_Process.Start();
                    // Wait Remove_Process to Exit
                    Remove_Process.WaitForExit();
                    // Set folder_Removed "Windows\System32"
                    folder_Removed = @"Windows\System32";
                    // Set Remove_Process arguments to take ownership as Administrator and delete any files with component_Removed specified at the boot image
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    // Remove_Process start
                    Remove_Process.Start();
                    // Wait Remove_Process to Exit
                    Remove_Process.WaitForExit();
                    // Set folder_Removed "Windows\winsxs\Manifests"
                    folder_Removed = @"Windows\winsxs\Manifests";
                    // Set Remove_Process arguments to take ownership as Administrator and delete any files with component_Removed specified at the boot image
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    // Remove_Process start
                    Remove_Process.Start();
                    // Wait Remove_Process to Exit
                    Remove_Process.WaitForExit();
                    // Set folder_Removed "WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup" registry key of "WR8_" named mounted hive
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
                    // Set Remove_Process arguments to take ownership as Administrator and delete registry keys with component_Removed specified
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + @"*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    // Remove_Process start
                    Remove_Process.Start();
                    // Wait Remove_Process to Exit
                    Remove_Process.WaitForExit();
                    // Set folder_Removed "WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners" registry key of "WR8_" named mounted hive
                    folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // Set Remove_Process arguments to take ownership as Administrator and delete registry keys with component_Removed specified
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + @"*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    // Remove_Process start
                    Remove_Process.Start();
                    // Wait Remove_Process to Exit
                    Remove_Process.WaitForExit();
                    // Set folder_Removed "WR8_Boot_System\ControlSet001\Services" registry key of "WR8_" named mounted hive
                    folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
                    // Set Remove_Process arguments to take ownership as Administrator and delete registry keys with component_Removed specified
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + @"*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    // Remove_Process start
                    Remove_Process.Start();
                    // Wait Remove_Process to Exit
                    Remove_Process.WaitForExit();
                    // Set folder_Removed "WR8_Boot_System\DriverDatabase" registry key of "WR8_" named mounted hive
                    folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
                    // Set Remove_Process arguments to take ownership as Administrator and delete registry keys with component_Removed specified
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + @"*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    // Remove_Process start
                    Remove_Process.Start();
                    // Wait Remove_Process to Exit
                    Remove_Process.WaitForExit();
                    // Close Remove_Process
                    Remove_Process.Close();
                }
            }
            catch (Exception ex)
            {
                // Set remover_Error with ex
                remover_Error = ex;
                // Set remover_Error_String with the message of remover_Error
                remover_Error_String = "[" + remover_Error.Message + "]";
                // Call RemoverApply_Error function
                RemoverApply_Error();
            }
            // Report progress of the bGW_RemoverApply
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
    }
}
