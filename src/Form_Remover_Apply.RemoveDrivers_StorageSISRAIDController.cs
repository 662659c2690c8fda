/*
 * Removes every file, directory and registry key whose name contains the sisraid2 component string
 * from an offline Windows image. It does this by running a series of cmd command lines, one at a
 * time, through the shared Remove_Process. Each step stores its search root in folder_Removed and
 * builds a FOR /F loop over the matching items. For each hit, the loop takes ownership for the
 * Administrators group with SetACL, grants that group full control, and then deletes the item. The
 * image under WR8_MountFolder and its WR8_ registry hives are always processed. When
 * ActivateBootMount is checked, the same treatment is repeated for WR8_MountBootFolder and the
 * WR8_Boot_ hives.
 */
#region Using directives

using System.Windows.Forms;
using System.DirectoryServices;
using System;

#endregion

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Runs every removal step in a fixed order and then reports progress. It assumes the
        /// images are already mounted and their hives already loaded under the HKLM names used
        /// below. If a root is absent, its search prints nothing to standard output, so that loop
        /// runs zero times.
        /// </summary>
        private void RemoveDrivers_StorageSISRAIDController()
        {

            // Both locals are assigned only in the catch block.
            Exception Error = null;
            string ErrorMessage = null;

            // An exception at any step skips every later step, including the whole boot image
            // pass.
            try
            {
                // Every search below matches on this substring. findstr /C: compares
                // case-sensitively, while the WHERE and REG /F wildcards ignore case.
                component_Removed = "sisraid2";

                // Directories are searched first, so whole driver package folders go before the
                // file-level passes look for leftovers.
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";

                // DIR /A:D /B /S prints the full path of every subdirectory, and findstr keeps the
                // lines containing the component string. The ^ escapes the pipe so the inner
                // command gets it and the outer cmd does not. tokens=* with an empty delimiter
                // passes each whole line as %X. For a hit path P, the line expands to SetACL
                // setowner on P, SetACL ace on P, then RD on P twice. The commands are joined with
                // &, so each one runs even if the one before it fails.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ +
                                         WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" +
                                         component_Removed + @"""') DO " +
                                         Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                         Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                                         @"RD /S /Q ""%X"" & RD /S /Q ""%X""";

                // Ownership is set before the ACE because the owner can always rewrite a DACL, and
                // full control is then needed for RD to succeed.
                Remove_Process.Start();
                // Waiting is required because Arguments is overwritten by the next step, and later
                // searches depend on earlier deletions having finished.
                Remove_Process.WaitForExit();

                // findstr matches the full path, so any directory under WinSxS whose path contains
                // the string is removed, along with its subtree.
                folder_Removed = @"Windows\WinSxS";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ +
                                         WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" +
                                         component_Removed + @"""') DO " +
                                         Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                         Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                                         @"RD /S /Q ""%X"" & RD /S /Q ""%X""";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // From here on, individual files are removed rather than directories.
                folder_Removed = @"Windows\Inf";

                // WHERE /r lists, recursively, the full path of each file named *sisraid2*. DEL /F
                // also removes read-only files, but /A:A limits deletion to files whose archive
                // attribute is set.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                                         WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " +
                                         Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                         Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                                         @"DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Catches driver binaries whose file names contain the component string.
                folder_Removed = @"Windows\System32\Drivers";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                                         WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " +
                                         Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                         Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                                         @"DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Searches the whole DriverStore tree, so it also reaches matching files outside
                // the FileRepository folders already deleted above.
                folder_Removed = @"Windows\System32\DriverStore";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                                         WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " +
                                         Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                         Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                                         @"DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The directory pass over WinSxS cannot reach matching manifest files, because
                // they are files, so this file pass handles them.
                folder_Removed = @"Windows\WinSxS\Manifests";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                                         WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " +
                                         Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                         Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                                         @"DEL /F /Q /A:A ""%X""";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Registry roots carry no mount prefix, because the hive is addressed through its
                // loaded path under HKLM.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners" ;

                // REG QUERY /S /K /F searches key names only, recursively, and prints each
                // matching key path, which becomes %X. SetACL is switched to -ot reg for these
                // keys. REG DELETE /F removes the key without prompting.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                                         folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                                         Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                         Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                                         @"REG DELETE ""%X"" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Same key-name search, under the Setup branch of the loaded software hive.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                                         folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                                         Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                         Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                                         @"REG DELETE ""%X"" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Only ControlSet001 is searched, so matching service keys in any other control
                // set are left alone.
                folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                                         folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                                         Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                         Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                                         @"REG DELETE ""%X"" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Driver database entries whose key names contain the component string are deleted
                // here.
                folder_Removed = @"HKLM\WR8_System\DriverDatabase";

                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                                         folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                                         Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                         Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                                         @"REG DELETE ""%X"" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Close releases the process resources after the last main-image step. The same
                // Process object and its StartInfo are reused by the boot pass below.
                Remove_Process.Close();

                // The boot image pass runs only when this checkbox is checked.
                if (ActivateBootMount.Checked)
                {
                    // Set again to the same value, so the boot pass matches exactly what the main
                    // pass matched.
                    component_Removed = "sisraid2";

                    // The boot pass scans all of System32 for directories, which takes in
                    // DriverStore\FileRepository as well.
                    folder_Removed = @"Windows\System32";

                    // Same directory command as the main pass, but rooted at WR8_MountBootFolder
                    // instead of WR8_MountFolder.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ +
                                             WR8_MountBootFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" +
                                             component_Removed + @"""') DO " +
                                             Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                             Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                                             @"RD /S /Q ""%X"" & RD /S /Q ""%X""";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\WinSxS";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ +
                                             WR8_MountBootFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" +
                                             component_Removed + @"""') DO " +
                                             Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                             Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                                             @"RD /S /Q ""%X"" & RD /S /Q ""%X""";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The file passes that follow use the same WHERE and DEL command as the main
                    // image, rooted at the boot mount.
                    folder_Removed = @"Windows\Inf";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                                             WR8_MountBootFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " +
                                             Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                             Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                                             @"DEL /F /Q /A:A ""%X""";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // A single recursive file search over System32 stands in for the separate
                    // Drivers and DriverStore passes used on the main image.
                    folder_Removed = @"Windows\System32";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                                             WR8_MountBootFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " +
                                             Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                             Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                                             @"DEL /F /Q /A:A ""%X""";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Removes matching manifest files left after the WinSxS directory pass.
                    folder_Removed = @"Windows\WinSxS\Manifests";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +
                                             WR8_MountBootFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " +
                                             Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                             Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                                             @"DEL /F /Q /A:A ""%X""";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // REG accepts both the long root name and HKLM, so this path reaches the same
                    // Setup branch of the boot software hive.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                                             folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                                             Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                             Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                                             @"REG DELETE ""%X"" /F";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // SideBySide Winners keys in the boot software hive are searched by key name
                    // only.
                    folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                                             folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                                             Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                             Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                                             @"REG DELETE ""%X"" /F";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // As in the main pass, only ControlSet001 of the boot system hive is searched.
                    folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                                             folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                                             Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                             Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                                             @"REG DELETE ""%X"" /F";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // This is the last boot image step, and it is followed by Close.
                    folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +
                                             folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " +
                                             Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                             Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & " +
                                             @"REG DELETE ""%X"" /F";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
            }
            catch (Exception e)
            {
                // The exception is kept here, and then RemoverApply_Error is called to handle the
                // failure.
                Error = e;
                ErrorMessage = e.Message + "";
                RemoverApply_Error();
            }

            // This sits outside the try, so totalCompo is reported whether the steps completed or
            // an exception cut them short.
            bGW_RemoverApply.ReportProgress(totalCompo);

            return;
        }

    }

}
