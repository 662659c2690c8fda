using System;
using System.ComponentModel;
using System.Security.Principal;
using System.Windows.Forms;
using System.DirectoryServices;
using System.Data.OleDb;

using Microsoft.Win32;

using System.Xml.Serialization;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region Drivers_Removal

        #region Video_Scanner_Drivers

        /// <summary>
        /// Strips the wiaxx00 scanner component from the mounted image: winsxs folders and files,
        /// the Winners and DriverDatabase registry keys, then DriverStore and Inf files. Progress
        /// is reported whether or not an exception occurred.
        /// </summary>
        private void RemoveDrivers_ScannerXerox()
        {
            #region Try

            try
            {
                // Delete Components

                #region Folder_winsxs

                /// Winners branch

                // Delete folder files from Windows\winsxs
                // Component wiaxx00

                component_Removed = "_wiaxx00";
                folder_Removed = @"Windows\winsxs";

                // Each directory whose full path contains "_wiaxx00" gets an owner and ACE change
                // and is then removed. The owner is set first because the owner may always rewrite
                // the ACL, so the full-control ACE for S-1-5-32-544 (BUILTIN\Administrators) can
                // then be granted and RD is allowed to delete. "^|" escapes the pipe so it runs
                // inside the FOR's command instead of splitting the outer cmd line. "tokens=*
                // delims=" keeps paths with spaces whole. The single "%X" works only because this
                // runs through cmd /C and not from a batch file.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                Remove_Process.Start();

                // *system32* files + Manifest

                folder_Removed = @"Windows\winsxs";

                // WHERE /r matches file names against a wildcard pattern. For example,
                // WR8_MountFolder "D:\Mount" gives WHERE /r "D:\Mount\Windows\winsxs"
                // "*_wiaxx00*". DEL /A:A selects only files that carry the archive attribute.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();

                #endregion Folder_winsxs

                #region Registry_Component

                /// Winners branch

                // Delete registry keys from registry hive
                // Component wiaxx00

                // Winners branch on WR81 Software key

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                // REG QUERY /S /K /F searches key names only, recursively, and prints full key
                // paths that feed %X. These paths exist only while the image's SOFTWARE hive is
                // loaded as HKLM\WR8_Software. With nothing loaded or no match, the loop body
                // never runs.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();

                // DriverDatabase branch on WR81 System broken key

                folder_Removed = @"HKLM\WR8_System\DriverDatabase";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();
                // WaitForExit applies to the process started most recently on Remove_Process. The
                // groups above are started one after another without waiting in between.
                Remove_Process.WaitForExit();

                #endregion Registry_Component

                #region Driver_Files

                /// DriverStore\FileRepository branch

                // Delete folder files from Windows\System32\DriverStore\FileRepository folder
                // Component wiaxx00

                component_Removed = "wiaxx00";
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                Remove_Process.Start();

                /// Inf branch

                // Delete inf files from Windows\Inf folder
                // Component wiaxx00

                folder_Removed = @"Windows\Inf";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();

                /// DriversStore branch

                // Delete driver files of the component from Windows\System32\DriverStore folder

                folder_Removed = @"Windows\System32\DriverStore";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();

                #endregion Driver_Files
            #endregion Try
            #region Catch

            }
            catch (Exception e)
            {
                // Only failures to launch or drive cmd reach this catch. Errors inside the cmd
                // commands are silenced by -silent and by unchecked exit codes, so they never
                // throw.
                string message = @"" + e.Message + @"";

                RemoverApply_Error();
            }

            #endregion Catch

            // This runs after both the success path and the catch, so the progress count always
            // advances by totalCompo.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        #endregion Video_Scanner_Drivers

        #region Processors_Drivers

        /// <summary>
        /// Removes the amdk8 driver, the AMD microcode component and the mcupdate_AuthenticAMD
        /// files and keys from the mounted image. When ActivateBootMount is checked, it repeats the
        /// amdk8 part on the mounted boot image. Progress is reported whether or not an exception
        /// occurred.
        /// </summary>
        private void RemoveDrivers_ProcessorAMD()
        {
            bool ActivateBootValue = true;

            #region Try

            try
            {
                // Delete Components

                #region AMD_K8

                #region DriverFiles

                component_Removed = "amdk8";
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                Remove_Process.Start();

                folder_Removed = @"Windows\winsxs";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\Inf";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();

                folder_Removed = @"Windows\System32\Drivers";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();

                folder_Removed = @"Windows\System32\DriverStore";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();

                // System32 compatibility *system32* files + Manifest

                folder_Removed = @"Windows\winsxs\Manifests";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                #endregion DriverFiles

                #region SoftwareRegHive

                // This runs after the file deletions have been waited on, and component_Removed is
                // still "amdk8" from the DriverFiles step.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();

                #endregion SoftwareRegHive

                #region SystemRegHive

                // This search is limited to ControlSet001 of the loaded SYSTEM hive, so other
                // control sets are not searched.
                folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();

                // DriverDatabase branch on WR81 System broken key

                folder_Removed = @"HKLM\WR8_System\DriverDatabase";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();

                Remove_Process.WaitForExit();

                #endregion SystemRegHive

                #endregion AMD_K8

                #region AMD_Microcode

                // The string is used exactly as written, both as the findstr search text and
                // inside the WHERE and REG patterns, e.g. "*windows-m..update-authenticamd*".
                component_Removed = @"windows-m..update-authenticamd";
                folder_Removed = @"Windows\winsxs";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                Remove_Process.Start();

                folder_Removed = @"Windows\winsxs";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();

                Remove_Process.WaitForExit();

                #endregion AMD_Microcode

                #region AMD_Files

                // DriverDatabase keys are matched on "AuthenticAMD_" before the files are searched
                // with the longer "mcupdate_AuthenticAMD" name below.
                component_Removed = @"AuthenticAMD_";
                folder_Removed = @"HKLM\WR8_System\DriverDatabase";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                Remove_Process.Start();

                Remove_Process.WaitForExit();

                component_Removed = @"mcupdate_AuthenticAMD";
                folder_Removed = @"Windows\System32";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();

                // Remove 32Bits Component support

                folder_Removed = @"Windows\SysWOW64";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Close releases the process resources held by Remove_Process. The boot branch
                // below starts it again with new arguments.
                Remove_Process.Close();

                #endregion AMD_Files

                #region Boot_Mount

                // ActivateBootValue is always true, so the boot image is processed only when the
                // checkbox is checked. This branch needs WR8_MountBootFolder mounted and the boot
                // hives loaded as WR8_Boot_Software and WR8_Boot_System.
                if (ActivateBootMount.Checked == ActivateBootValue)
                {
                    #region AMD_K8

                    #region Wims_removal

                    #region Mount_Boot_Wims_removal

                    component_Removed = "amdk8";
                    folder_Removed = @"Windows\System32";

                    // In the boot image the directory search starts at Windows\System32 and not at
                    // FileRepository, so any directory below System32 whose path contains "amdk8"
                    // is removed.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                    Remove_Process.Start();

                    folder_Removed = @"Windows\winsxs";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";

                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\Inf";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                    Remove_Process.Start();

                    folder_Removed = @"Windows\System32";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                    Remove_Process.Start();

                    folder_Removed = @"Windows\winsxs\Manifests";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";

                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // Boot_Software_Hive

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                    Remove_Process.Start();

                    folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                    Remove_Process.Start();

                    // Boot_System_Hive

                    folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                    Remove_Process.Start();

                    folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    Remove_Process.Close();

                    #endregion Mount_Boot_Wims_removal

                    #endregion Wims_removal

                    #endregion AMD_K8
                }

                #endregion Boot_Mount
            #endregion Try
            #region Catch

            }
            catch (Exception e)
            {
                string message = @"" + e.Message + @"";

                RemoverApply_Error();
            }

            #endregion Catch

            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        #endregion Processors_Drivers

        #endregion Drivers_Removal
    }
}
