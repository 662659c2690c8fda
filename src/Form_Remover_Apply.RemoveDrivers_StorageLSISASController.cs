/*
 * Removes the lsi_sas storage driver from a mounted offline Windows image, and optionally from a
 * second mounted boot image, by running one shell command line per location through the shared
 * Remove_Process object. Each command line lists matching folders, files or registry keys, makes
 * the built-in Administrators group (S-1-5-32-544) their owner with SetACL, grants that group full
 * control, and then deletes the item. The fields component_Removed and folder_Removed hold the
 * search text and the search root for the step being built. Every Start is followed by
 * WaitForExit, so the steps run one after another in the order written. Progress is reported once
 * at the end whether the work ran, was skipped or failed.
 */
namespace BelraTro
{
    #region USING_DIRECTIVES

    using Microsoft.Win32;
    using System;
    using System.Data.OleDb;
    using System.DirectoryServices;
    using System.Security.Principal;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    #endregion USING_DIRECTIVES

    public partial class Form_Remover_Apply : Form
    {
        private void RemoveDrivers_StorageLSISASController()
        {
            Exception exceptionError = default(Exception);
            String exception_Message = null;
            exceptionError = null;
            try
            {
                // When ProtectVMware is checked, nothing is removed and the method only reports
                // progress at the end.
                if (ProtectVMware.Checked == false)
                {
                    // The search text is matched as a substring, so any path or key name
                    // containing lsi_sas qualifies, not only an exact name.
                    component_Removed = "lsi_sas";

                    // First search root: driver package folders under the image's DriverStore
                    // FileRepository, deleted as whole directories.
                    folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                    // With WR8_MountFolder set to C:\Mount, the inner command is DIR /A:D /B /S
                    // "C:\Mount\Windows\System32\DriverStore\FileRepository" ^| findstr
                    // /C:"lsi_sas", which yields every folder whose full path contains lsi_sas.
                    // The caret escapes the pipe so it runs inside the FOR subcommand. "tokens=*
                    // delims= " keeps each whole line, spaces included, in %X. Ownership is set
                    // before the ACE is added, and the ACE before RD, because the change of owner
                    // is what allows the permission change that lets the delete succeed.
                    Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\") + folder_Removed + ("\" ^| findstr /C:\"" + (component_Removed + ("\"') DO " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"")))))));

                    // Start reuses the same Process object for each step. WaitForExit has to
                    // return before Arguments is overwritten for the next step.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Same folder search and delete as above, but under WinSxS, where component
                    // folders carry the driver name in their path.
                    folder_Removed = "Windows\\WinSxS";
                    Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\") + folder_Removed + ("\" ^| findstr /C:\"" + (component_Removed + ("\"') DO " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"")))))));

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    #region Remove_Drivers_OEM_Folder
                    // From here on, the search is for files rather than folders. WHERE /r searches
                    // the tree recursively for names matching *lsi_sas*, and DEL removes each hit.
                    folder_Removed = "Windows\\Inf";
                    // DEL /A:A selects only files whose archive attribute is set, and /F also
                    // removes read-only ones. With -ot file, SetACL applies to each individual
                    // file path returned by WHERE.
                    Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\") + folder_Removed + ("\" \"*" + (component_Removed + ("*\"') DO " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"")))))));

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The same file search runs over the image's System32\Drivers folder, where a
                    // .sys file with the driver name would be found.
                    folder_Removed = "Windows\\System32\\Drivers";
                    Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\") + folder_Removed + ("\" \"*" + (component_Removed + ("*\"') DO " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"")))))));

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // This repeats the file search across the whole DriverStore tree, so loose
                    // files that match are caught even when their folder name did not match in the
                    // first step.
                    folder_Removed = "Windows\\System32\\DriverStore";
                    Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\") + folder_Removed + ("\" \"*" + (component_Removed + ("*\"') DO " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"")))))));

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Manifest files that name the component are removed so that WinSxS no longer
                    // lists it.
                    folder_Removed = "Windows\\WinSxS\\Manifests";
                    Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\") + folder_Removed + ("\" \"*" + (component_Removed + ("*\"') DO " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"")))))));

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    #endregion Remove_Drivers_OEM_Folder

                    #region Remove_Drivers_Registry
                    // Registry steps query keys under HKLM\WR8_Software, which must already be
                    // loaded as a hive from the image. If the key is absent, REG QUERY prints
                    // nothing to standard output and the loop body does not run. /K /F "*lsi_sas*"
                    // matches key names only, and /S searches the tree recursively.
                    folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    // With -ot reg, SetACL targets registry keys. The same order of owner, then
                    // ACE, then REG DELETE /F is kept so that protected keys can be deleted
                    // without a prompt.
                    Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + (folder_Removed + ("\" /S /K /F \"*" + (component_Removed + ("*\"') DO " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F")))))))));

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                    Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + (folder_Removed + ("\" /S /K /F \"*" + (component_Removed + ("*\"') DO " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F")))))))));

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Service entries for the driver live under ControlSet001\Services in the
                    // image's loaded System hive.
                    folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";
                    Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + (folder_Removed + ("\" /S /K /F \"*" + (component_Removed + ("*\"') DO " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F")))))))));

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // DriverDatabase keys that match the name tie the removed driver package to
                    // the image's driver store.
                    folder_Removed = "HKLM\\WR8_System\\DriverDatabase";
                    Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + (folder_Removed + ("\" /S /K /F \"*" + (component_Removed + ("*\"') DO " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F")))))))));

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    #endregion Remove_Drivers_Registry

                    // This releases the process resources once the main image is finished.
                    // StartInfo is still read and reused by the boot-image steps that follow.
                    Remove_Process.Close();

                    // The boot image is processed only when ActivateBootMount is checked. Its
                    // paths are rooted at WR8_MountBootFolder, and its hives are loaded as
                    // WR8_Boot_Software and WR8_Boot_System.
                    if (ActivateBootMount.Checked)
                    {
                        component_Removed = "lsi_sas";

                        // Here, folder deletion searches all of the boot image's System32 folder,
                        // not only its FileRepository.
                        folder_Removed = "Windows\\System32";
                        Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\") + folder_Removed + ("\" ^| findstr /C:\"" + (component_Removed + ("\"') DO " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"")))))));

                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        folder_Removed = "Windows\\WinSxS";
                        Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\") + folder_Removed + ("\" ^| findstr /C:\"" + (component_Removed + ("\"') DO " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"")))))));

                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        #region Remove_Drivers_OEM_Folder
                        // The file searches in the boot image follow the pattern of the main image
                        // but cover Inf, System32 as a whole, and WinSxS Manifests.
                        folder_Removed = "Windows\\Inf";
                        Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\") + folder_Removed + ("\" \"*" + (component_Removed + ("*\"') DO " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"")))))));

                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        folder_Removed = "Windows\\System32";
                        Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\") + folder_Removed + ("\" \"*" + (component_Removed + ("*\"') DO " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"")))))));

                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        folder_Removed = "Windows\\WinSxS\\Manifests";
                        Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\") + folder_Removed + ("\" \"*" + (component_Removed + ("*\"') DO " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"")))))));

                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        #endregion Remove_Drivers_OEM_Folder

                        #region Remove_Drivers_Registry
                        // This key path is written with HKEY_LOCAL_MACHINE in full, which REG
                        // QUERY accepts as well as the HKLM short form used in the other steps.
                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                        Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + (folder_Removed + ("\" /S /K /F \"*" + (component_Removed + ("*\"') DO " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F")))))))));

                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        folder_Removed = "HKLM\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                        Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + (folder_Removed + ("\" /S /K /F \"*" + (component_Removed + ("*\"') DO " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F")))))))));

                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        folder_Removed = "HKLM\\WR8_Boot_System\\ControlSet001\\Services";
                        Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + (folder_Removed + ("\" /S /K /F \"*" + (component_Removed + ("*\"') DO " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F")))))))));

                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        folder_Removed = "HKLM\\WR8_Boot_System\\DriverDatabase";
                        Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + (folder_Removed + ("\" /S /K /F \"*" + (component_Removed + ("*\"') DO " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + (Folder_Apps + ("\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F")))))))));

                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        #endregion Remove_Drivers_Registry

                        // The process resources are released again after the boot-image steps.
                        Remove_Process.Close();
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception, such as a Start failure when the executable is missing, skips the
                // remaining steps. The error is then handed to RemoverApply_Error.
                exceptionError = e;
                exception_Message = "" + exceptionError.Message + "";
                RemoverApply_Error();
            }
            // This runs after the try/catch on success, on failure, and when the work was skipped,
            // so the background worker always receives totalCompo from this method.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
