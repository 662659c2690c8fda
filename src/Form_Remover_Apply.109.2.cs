/*
 * Deletes every trace of the sisraid4 storage driver from a mounted Windows image and, when the
 * boot-image option is checked, from the mounted boot image as well. Each step puts a new command
 * line into the shared Remove_Process, starts it and waits for it to exit, so the steps run one
 * after another. A step finds matching folders, files or registry keys, gives the Administrators
 * group ownership and full control of each one, and then deletes it. Folders are removed first,
 * then loose files, then registry keys. Any exception goes to RemoverApply_Error, and progress is
 * reported when the method ends either way.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region Remove Drivers - Storage SISraid4 SiS SATA Controller
        /// <summary>
        /// Runs the whole clean-up on the calling thread, blocking until every command has
        /// finished. component_Removed and folder_Removed are shared fields, overwritten step by
        /// step, and each command line is built from their current values.
        /// </summary>
        void RemoveDrivers_StorageSISSATAController()
        {
            try
            {
                // Every search below matches on this substring. A folder or file is picked up if
                // its path contains it, and a registry key if its name contains it.
                component_Removed = "sisraid4";

                // ---------- Remove Files ----------
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                // FOR /F with tokens=* and an empty delims keeps each output line whole, so paths
                // that contain spaces reach %X intact. DIR /A:D /B /S lists every subfolder by
                // full path, and findstr /C: keeps the lines that contain the component text as a
                // literal string. For each hit, SetACL first makes S-1-5-32-544, the built-in
                // Administrators group, the owner and then grants it full control, recursing into
                // the contents. Ownership comes first so the permission change is allowed, and RD
                // /S /Q then removes the folder tree.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                // Remove_Process is reused for every step, so each Start has to follow the
                // previous WaitForExit. Otherwise the next command line would overwrite the
                // arguments while a command is still running.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Runs the same folder search and delete as the previous step, but over the
                // component store folders of the image.
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\Inf";
                // Here WHERE /r searches the folder recursively for file names that match
                // *sisraid4* and prints full paths, so this step handles single files, such as the
                // driver's setup information files, rather than folders. DEL /F /Q /A:A deletes
                // read-only files without prompting, but only files that have the archive
                // attribute set.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\System32\Drivers";
                // Runs the same file search, this time for the driver binaries under
                // System32\Drivers.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Looks across the whole DriverStore tree. It catches files that are still there
                // after the FileRepository folders were removed in the first step.
                folder_Removed = @"Windows\System32\DriverStore";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\winsxs\Manifests";
                // Removes manifest files whose names contain the component text. The winsxs folder
                // pass earlier only removed folders, so these files are still present.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // ---------- Removed Registry ----------

                // REG - HKLM\SOFTWARE
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // REG QUERY /S /K /F searches only key names, recursively, for the wildcard
                // pattern and prints the full key path of each match. The SetACL calls use -ot
                // reg, so owner and permissions are set on the key and its subkeys before REG
                // DELETE /F removes it without a prompt. Nothing is found unless a hive is present
                // at this HKLM\WR8_Software path.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Runs the same key search and delete under the image's Setup key.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // REG - HKLM\SYSTEM
                folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
                // Finds service keys in ControlSet001 of the image's System hive. A driver is
                // registered there under its own service name.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                // Removes entries for the component from the driver database in the image's System
                // hive.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Releases the process resources after the last command for the main image. The
                // boot-image branch below starts the same object again with new arguments.
                Remove_Process.Close();




                // -------------------------------------------- ---------------------- -------------------------------------------- //
                // -------------------------------------------- Boot ("Boot.wim") Mount -------------------------------------------- //
                if (ActivateBootMount.Checked == true)
                {
                    // ---------- Remove Files ----------

                    component_Removed = "sisraid4";


                    // The boot image is searched from Windows\System32 as a whole, not from the
                    // DriverStore\FileRepository subfolder that the main image uses, so any
                    // matching folder below System32 is removed.
                    folder_Removed = @"Windows\System32";
                    // Uses the same folder search and delete as the main image, but rooted at
                    // WR8_MountBootFolder.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\winsxs";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\Inf";
                    // Removes setup information files in the boot image whose names contain the
                    // component text.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Does a second pass over System32, this time for files. It covers the Drivers
                    // and DriverStore files that the main image handles in two separate steps.
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\winsxs\Manifests";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();




                    // ---------- Removed Registry ----------

                    // REG - HKLM\SOFTWARE
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
                    // Uses the full HKEY_LOCAL_MACHINE root name. REG QUERY accepts both this and
                    // the HKLM short form, so the result is the same. The boot-image hives are
                    // expected under the WR8_Boot_ names.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // REG - HKLM\SYSTEM
                    folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
                    // Removes the driver's service keys from the boot image's System hive.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Releases the process after the last boot-image command. It is only reached
                    // when the checkbox is set.
                    Remove_Process.Close();
                }
            }
            catch (Exception e)
            {
                // Builds a string from the exception message. The error handling itself is done by
                // RemoverApply_Error, and any command still to run after the failure is skipped.
                string log_Print = "" + e.Message + "";
                RemoverApply_Error();
            }
            // Sits outside the try block, so progress is reported with totalCompo whether the
            // clean-up finished or threw.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
    }
}
