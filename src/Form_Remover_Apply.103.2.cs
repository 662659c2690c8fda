/*
 * Strips the lsi_sas storage driver out of a mounted Windows image by running a series of shell
 * command lines through the shared Remove_Process object, one at a time. Each command lists
 * folders, files or registry keys whose names contain the component text. For each match it makes
 * the Administrators group the owner, grants that group full control and then deletes the match.
 * The image under WR8_MountFolder is handled whenever ProtectVMware is unchecked, and the image
 * under WR8_MountBootFolder is handled as well when ActivateBootMount is checked. The fields
 * component_Removed and folder_Removed are overwritten to build each command, and progress is
 * reported at the end whatever happened.
 */
using Microsoft.Win32;
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        private void RemoveDrivers_StorageLSISASController()
        {
            try
            {
                // When ProtectVMware is checked nothing is removed, and control falls straight
                // through to the progress report at the end.
                if (ProtectVMware.Checked == false)
                {
                    //Remove driver
                    component_Removed = "lsi_sas";
                    folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                    // FOR /F with tokens=* hands each output line whole to %X. DIR /A:D /B /S
                    // lists every subfolder below the path as a bare full path, and findstr /C:
                    // keeps lines containing the literal text. Without /I, findstr matches
                    // case-sensitively, so only a lowercase lsi_sas matches. The pipe is escaped
                    // with ^ so it belongs to the listing command inside the quotes rather than to
                    // the FOR. For each folder, ownership goes to the well-known Administrators
                    // SID and full control is granted recursively before RD /S /Q deletes the
                    // tree. The & operator runs each step whether or not the one before it
                    // succeeded.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";


                    // Start does not block, so each command is waited for before the next
                    // one is started.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The same folder pass is repeated under winsxs. findstr tests the full path,
                    // so any folder whose path contains lsi_sas anywhere is removed, not only a
                    // folder with exactly that name.
                    folder_Removed = @"Windows\winsxs";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";


                    Remove_Process.Start();

                    // WaitForExit waits only for the process most recently started on this object.
                    // The earlier Start calls are each waited for right after they start.
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\Inf";
                    // From here the search switches from folders to files. WHERE /r walks the
                    // folder recursively and prints the full path of each file matching *lsi_sas*,
                    // comparing names case-insensitively. DEL /F also deletes read-only files and
                    // /Q suppresses prompts. /A:A limits deletion to files that carry the archive
                    // attribute, so a matching file without that attribute stays in place.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";


                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\System32\Drivers";
                    // The same file pass, now over System32\Drivers.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";


                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\System32\DriverStore";
                    // WHERE matches file names rather than whole paths, so this pass reaches
                    // matching files inside DriverStore folders whose paths did not contain the
                    // text in the earlier folder pass.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";


                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\winsxs\Manifests";

                    // winsxs was already searched for folders; this pass catches matching files
                    // under Manifests, which the folder pass does not list.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";


                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    //Remove keys
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // REG QUERY /S /K /F searches the key recursively, matches only key names
                    // against the pattern and prints each matching key's full path for %X. SetACL
                    // runs with -ot reg so ownership and permissions change on the key and its
                    // subkeys. REG DELETE /F then removes the key without asking for confirmation.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";


                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";


                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
                    // Only ControlSet001 is searched here, so other control sets under the same
                    // hive are not touched.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";


                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";


                    Remove_Process.Start();

                    //Wait for end.
                    Remove_Process.WaitForExit();

                    // Close releases the resources held for the last process. The boot-image
                    // branch below starts the same object again with new arguments.
                    Remove_Process.Close();

                    // This branch sits inside the ProtectVMware check, so a checked ProtectVMware
                    // also skips the boot image even when ActivateBootMount is checked.
                    if (ActivateBootMount.Checked == true)
                    {
                        component_Removed = "lsi_sas";
                        folder_Removed = @"Windows\System32";
                        // This folder pass covers all of Windows\System32 instead of only
                        // DriverStore\FileRepository. As a result, any folder anywhere under
                        // System32 whose path contains lsi_sas is removed from the boot image.
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";


                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        folder_Removed = @"Windows\winsxs";

                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";


                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        folder_Removed = @"Windows\Inf";
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";


                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        folder_Removed = @"Windows\System32";
                        // WHERE /r over System32 also recurses into Drivers and DriverStore. This
                        // single pass therefore covers what two separate file passes cover for the
                        // main image.
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";


                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        folder_Removed = @"Windows\winsxs\Manifests";

                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";


                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        //Remove keys
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
                        // REG accepts HKEY_LOCAL_MACHINE and HKLM as the same root, so this long
                        // form reaches the same place as the HKLM paths used elsewhere.
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";


                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";


                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";


                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";


                        Remove_Process.Start();

                        //Wait for end.
                        Remove_Process.WaitForExit();

                        // The boot-image commands end here, and the process resources are released
                        // again before the method reports progress.
                        Remove_Process.Close();
                    }
                }
            }
            catch (Exception)
            {
                // An exception from any step skips every remaining step, and the failure is handed
                // to RemoverApply_Error. There is no per-step recovery, so later folders and keys
                // stay in the image.
                RemoverApply_Error();
            }

            // This call sits outside the try, so the background worker receives totalCompo whether
            // removal ran, was skipped because of ProtectVMware, or failed.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
