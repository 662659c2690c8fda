/*
 * Strips two driver components out of an offline Windows image by running one cmd /C command line
 * per location through the shared Remove_Process. Each command lists matches under a folder of the
 * mounted image (WR8_MountFolder, or WR8_MountBootFolder for the boot image) or under a key of a
 * hive loaded beneath HKLM. For each match it makes the Administrators group owner with SetACL.exe
 * from Folder_Apps, grants that group full control, then deletes the folder, file or key. The
 * shared fields component_Removed (the name fragment) and folder_Removed (where to search) are set
 * before each command is built, and every Start is followed by WaitForExit, so the passes run
 * strictly one after another.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {

        /// <summary>
        /// Removes the ramdisk component from the main image only: WinSxS folders and manifests,
        /// the SideBySide Winners keys under WR8_Software, then DriverStore folders and inf files.
        /// Unlike the pen-digitizer removal below, it has no boot-image branch.
        /// </summary>
        private void RemoveDrivers_RamDiskSupport()
        {

            Exception ex = null;
            String error = null;
            try
            {
                /* Remove RAMDISK */

                /* Remove RamDisk folders & files from SxS */
                component_Removed = "_ramdisk";
                // folder_Removed is relative here and is joined to WR8_MountFolder with a
                // backslash when the command is built. The leading underscore in "_ramdisk"
                // narrows the WinSxS match to paths where the fragment follows an underscore.
                folder_Removed = "Windows\\WinSxS";
                // DIR /A:D /B /S prints every subfolder of the tree as a bare full path, and the
                // escaped ^| keeps the pipe inside the FOR's quoted command instead of applying it
                // to the whole line. findstr /C: treats the fragment as one literal string and,
                // without /I, matches case-sensitively. Each matching line becomes %X whole,
                // spaces included. The DO body is chained with &, so every step runs even if the
                // previous one failed: owner becomes S-1-5-32-544 (built-in Administrators), that
                // group gets full control recursively, then the tree is removed.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // The WinSxS folder pass is waited on here, so it has finished before the
                // manifest pass begins.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Manifests are single files rather than folders, so this pass uses WHERE /r,
                // which prints the full path of each file under the tree whose name matches
                // *_ramdisk*, and deletes with DEL instead of RD.
                folder_Removed = "Windows\\WinSxS\\Manifests";
                // DEL /F also removes read-only files, and /A:A selects only files that have the
                // archive attribute set.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                /* Remove RAMDISK registry */
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // Here folder_Removed holds an absolute registry key, not a path under the mount
                // folder. REG QUERY /S /K /F searches key names only, at any depth, for the
                // wildcard pattern and prints each match as a full key path. SetACL switches to
                // -ot reg for these, and REG DELETE /F removes each key with its subkeys without
                // prompting. If the hive is not loaded, REG sends only an error to stderr, which
                // FOR /F does not read, so the body never runs.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // WaitForExit waits only for the process from the latest Start. Earlier launches
                // in this method are each waited on right after their Start.
                Remove_Process.WaitForExit();


                /* Remove ramdisk files from DriverStore and inf */
                component_Removed = "ramdisk";
                // Dropping the underscore widens the match: a folder named ramdisk_x and every
                // folder beneath it all contain "ramdisk" in their full paths.
                folder_Removed = "Windows\\System32\\DriverStore";
                // FOR /F gathers the whole listing before running the body. DIR /S prints a folder
                // before the folders inside it, so a matched parent is removed first; the later RD
                // calls for its children then just fail on paths that no longer exist, and no
                // result is checked.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Setting the fragment again keeps this pass self-contained, so it still searches
                // for "ramdisk" even if the pass above is moved.
                component_Removed = "ramdisk";
                folder_Removed = "Windows\\inf";
                // WHERE matches file names against *ramdisk* without regard to case, so any file
                // in the inf tree with that fragment anywhere in its name is deleted.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                /* Release the process */
                Remove_Process.Close();

            }
            catch (Exception e)
            {
                // Only exceptions raised in this method land here, such as a Start that cannot
                // launch the process. A command that runs but fails inside cmd exits normally,
                // because no exit code is read. Any passes after the one that threw are skipped.
                ex = e;
                error = "" + e.Message + "";
                // After the error handler returns, execution continues past the catch, so
                // totalCompo is reported on failure as well as on success.
                RemoverApply_Error();
            }

            /* Send status to UI thread */
            bGW_RemoverApply.ReportProgress(totalCompo); //total


        }

        /// <summary>
        /// Removes the "hiddigi" pen-digitizer packages from the main image. When ActivateBootMount
        /// is checked, it also removes them from the boot image and its WR8_Boot_* hives.
        /// </summary>
        private void RemoveDrivers_SerialPenWacom()
        {

            Exception ex = null;
            String error = null;
            try
            {
                /* Remove some Driver Store Packages */
                component_Removed = "hiddigi";
                // component_Removed stays "hiddigi" for every pass in this method. FileRepository
                // is searched first with the same folder-listing command as the ramdisk passes.
                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                /* Remove HidDigitizer folders & files from SxS */
                folder_Removed = "Windows\\WinSxS";
                // Same folder pass over WinSxS; any matching folder is taken over and removed with
                // its contents.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "Windows\\inf";
                // File pass: only files are deleted here, so any folder names matching the
                // fragment in inf are left to no pass.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // This file pass covers the whole DriverStore, so it also catches matching files
                // outside the FileRepository folders deleted above.
                folder_Removed = "Windows\\System32\\DriverStore";
                // This starts only after the passes above have finished, so it does not overlap
                // the folder deletions under the same tree.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "Windows\\WinSxS\\Manifests";
                // Manifest files for the component are deleted after the WinSxS folders, matching
                // the ramdisk order.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                /* HidDigitizer registry */
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // REG accepts the short HKLM root as well as HKEY_LOCAL_MACHINE, so both forms
                // used in this document reach the same keys.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKLM\\WR8_System\\DriverDatabase";
                // DriverDatabase lives in the image's system hive, loaded as WR8_System, so its
                // matching keys are removed there rather than under WR8_Software.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                /* Release the process */
                Remove_Process.Close();

                /* Remove compatibility for Boot */
                if (ActivateBootMount.Checked) {

                    /* Remove some files and folders into System32 and SxS */
                    component_Removed = "hiddigi";
                    // Boot-image passes search from WR8_MountBootFolder; the main mount is not
                    // touched again. The folder pass covers all of System32, so matching
                    // DriverStore folders there are included without a separate DriverStore pass.
                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "Windows\\WinSxS";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Windows\Inf differs only in case from the main image's Windows\inf; Windows
                    // path lookups ignore case, so both reach the same kind of folder.
                    folder_Removed = "Windows\\Inf";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "Windows\\System32";
                    // File pass over all of System32, run after its folder pass so that only files
                    // left outside removed folders remain to match.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "Windows\\WinSxS\\Manifests";
                    // Manifest files are handled last among the boot file passes, as in the main
                    // image.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    /* Remove HidDigitizer registry */
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                    // The boot image's Setup key is searched here, a location the main-image
                    // passes do not cover.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "HKLM\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    // Same Winners search as the main image, but against the boot software hive
                    // loaded as WR8_Boot_Software.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "HKLM\\WR8_Boot_System\\ControlSet001\\Services";
                    // Both ControlSet001 and ControlSet002 are searched so a matching service key
                    // is removed from each control set the boot system hive holds. A control set
                    // that does not exist yields no output and so no deletions.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "HKLM\\WR8_Boot_System\\ControlSet002\\Services";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "HKLM\\WR8_Boot_System\\DriverDatabase";
                    // DriverDatabase in the boot system hive is the last pass; the process is
                    // closed only after it has finished.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    /* Release the process */
                    Remove_Process.Close();
                }

            }
            catch (Exception e)
            {
                // Same handling as the ramdisk method: an exception in a main-image pass also
                // skips the whole boot branch.
                ex = e;
                error = "" + e.Message + "";
                // Execution then falls through to the progress report, so the worker reports
                // totalCompo whether or not the boot branch ran.
                RemoverApply_Error();
            }

            /* Send status to UI thread */
            bGW_RemoverApply.ReportProgress(totalCompo); //total
        }


    }
}
