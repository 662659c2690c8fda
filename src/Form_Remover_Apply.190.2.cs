/*
 * Removes Slovenian language folders, files and registry entries from a mounted Windows image, and
 * from a second mounted boot image when ActivateBootMount is checked. Each step stores a search
 * term in component_Removed and a location in folder_Removed. It then builds a cmd command line
 * from those fields plus WR8_MountFolder or WR8_MountBootFolder and Folder_Apps, writes it into
 * Remove_Process.StartInfo.Arguments and starts the process. Each match first gets its owner and a
 * full-control entry set by SetACL.exe and is then deleted with RD, DEL or REG DELETE. An
 * exception stops the remaining steps and goes to RemoverApply_Error, and progress is reported
 * afterwards either way.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Only StartInfo.Arguments is set here, so the executable and other start settings are
        /// whatever Remove_Process already holds when this runs.
        /// </summary>
        void RemoveLanguages_slSI()
        {
            /* Slovenian */
            bool ActivateBootMountBool = true;

            // e and errorReport are filled only in the catch block.
            Exception e = null;

            string errorReport = null;

            try
            {
                // Directory passes match with findstr /C:, a literal, case-sensitive substring
                // test, so this mixed-case term only finds paths containing exactly sl-SI.
                component_Removed = "sl-SI";

                // Relative to the mount folder, so with WR8_MountFolder set to D:\Mount the DIR
                // target becomes D:\Mount\Program Files\Common Files\microsoft shared\ink.
                folder_Removed = "Program Files\\Common Files\\microsoft shared\\ink";

                // DIR /A:D /B /S prints the full path of every subdirectory, and the escaped ^|
                // runs findstr inside the FOR's own command instead of piping the FOR itself.
                // tokens=* with an empty delims keeps each whole line, spaces included, in %X.
                // SetACL then sets owner and ACE recursively (-rec cont_obj), and because & runs
                // the next command whatever the last one returned, the second RD /S /Q is another
                // attempt on anything the first left behind.
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps +
                "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

                // No wait follows, so the next passes can be launched while this one is still
                // running.
                Remove_Process.Start();

                // Same directory pass, with only the folder changed; the Arguments string must be
                // rebuilt because it was built from the old folder_Removed value.
                folder_Removed = "Windows\\Boot";

                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps +
                "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

                Remove_Process.Start();

                folder_Removed = "Windows\\System32";

                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps +
                "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

                Remove_Process.Start();

                folder_Removed = "Windows\\SysWOW64";

                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps +
                "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

                Remove_Process.Start();

                // Waits for the most recently started pass (SysWOW64) before the search term
                // changes.
                Remove_Process.WaitForExit();

                // Lower case suits the case-sensitive findstr match in the winsxs pass below; the
                // WHERE and REG QUERY passes that follow reuse this form.
                component_Removed = "sl-si";

                folder_Removed = "Windows\\winsxs";

                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps +
                "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

                Remove_Process.Start();

                // File passes begin here, using WHERE instead of DIR.
                folder_Removed = "Windows\\BitLockerDiscoveryVolumeContents";

                // WHERE /r lists every file under the folder whose name matches *sl-si*. Each file
                // gets its owner and then its ACE from two separate SetACL calls. DEL /F /Q then
                // forces quiet deletion of read-only files, but /A:A selects only files carrying
                // the archive attribute. If the folder does not exist, WHERE prints nothing usable
                // to the loop and no file is touched.
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps +
                "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();

                // The mixed spelling of WinSxS and winsxs makes no difference, since file system
                // paths here are matched without regard to case.
                folder_Removed = "Windows\\WinSxS\\Backup";

                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps +
                "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();

                folder_Removed = "Windows\\winsxs\\FileMaps";

                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps +
                "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();

                // Manifests is the last file pass before the registry passes.
                folder_Removed = "Windows\\winsxs\\Manifests";

                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps +
                "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();

                // Registry passes read keys under HKLM\WR8_Software, so they only find anything
                // while a hive is loaded at that name.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\PackageDetect";

                // REG QUERY /S /K /F "*sl-si*" searches key names only, recursively. Each printed
                // key path becomes %X, and -ot reg tells SetACL that the target is a registry key
                // before REG DELETE /F removes it.
                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps +
                "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                Remove_Process.Start();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps +
                "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                Remove_Process.Start();
                // Lets the registry searches finish before the single-key steps below run.
                Remove_Process.WaitForExit();
                
                // Used here as a value name, not as a search pattern.
                component_Removed = "0424";

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\MIME\\Database\\Rfc1766";

                // No loop is used; SetACL is applied to the Rfc1766 key itself, and REG DELETE /V
                // removes only the value named by component_Removed, leaving the key in place.
                Remove_Process.StartInfo.Arguments =
                "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed +
                "\" /F /V \"" + component_Removed + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                // Reads the system hive loaded as WR8_System; this step deletes the whole key with
                // its subkeys rather than a value.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\ContentIndex\\Language\\Slovenian_Default";

                Remove_Process.StartInfo.Arguments =
                "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                "\\SetACL.exe -on \"" + folder_Removed +
                "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";

                // Not waited on before the GUID passes start.
                Remove_Process.Start();
                
                // The GUID is wrapped as *GUID* in the /F filter, so any key name under Classes
                // that contains it matches, including one written with braces.
                component_Removed = "022B358F-06B8-4E0D-ADD9-655A8F1E9EDD";

                // Searching all of Classes recursively makes this one of the larger registry walks
                // in the method.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps +
                "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                Remove_Process.Start();
                
                // Second GUID, searched and deleted the same way as the first.
                component_Removed = "8A899610-150A-40DB-B57A-940EDB3203CE";

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                Remove_Process.StartInfo.Arguments =
                "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps +
                "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                Remove_Process.Start();

                // Waits for the last started command before the handle is released.
                Remove_Process.WaitForExit();
                
                // Close releases what is tied to the last started process; the same object is
                // configured and started again in the boot block.
                Remove_Process.Close();

                // The boot block repeats only part of the work: there are no ink, BitLocker,
                // ContentIndex or GUID passes.
                if (ActivateBootMount.Checked == ActivateBootMountBool)
                {
                    // The term goes back to mixed case because findstr in the directory passes
                    // below is case-sensitive.
                    component_Removed = "sl-SI";

                    folder_Removed = "Windows\\Boot";

                    // Paths are now rooted at WR8_MountBootFolder, and each match gets four
                    // chained RD attempts instead of two.
                    Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    
                    folder_Removed = "Windows\\System32";

                    Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

                    Remove_Process.Start();

                    folder_Removed = "Windows\\SysWOW64";

                    Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // Switched to lower case for the winsxs directory search, as in the main image
                    // pass.
                    component_Removed = "sl-si";

                    folder_Removed = "Windows\\winsxs";

                    Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

                    Remove_Process.Start();

                    folder_Removed = "Windows\\WinSxS\\Backup";

                    // Same WHERE-based file pass as the main image, rooted at the boot mount.
                    Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    folder_Removed = "Windows\\winsxs\\FileMaps";

                    Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

                    Remove_Process.Start();

                    folder_Removed = "Windows\\winsxs\\Manifests";

                    Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // Registry passes here read the boot image's software hive, loaded as
                    // WR8_Boot_Software.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\PackageDetect";

                    Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                    Remove_Process.Start();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                    Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // Removes the same value name from the boot image's Rfc1766 key.
                    component_Removed = "0424";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Classes\\MIME\\Database\\Rfc1766";

                    Remove_Process.StartInfo.Arguments =
                    "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                    "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed +
                    "\" /F /V \"" + component_Removed + "\"";

                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // Releases the process handle after the final boot-image command has exited.
                    Remove_Process.Close();
                }
            }
            catch (Exception e1)
            {
                // One exception ends every remaining step in the try block, so later folders and
                // keys are left as they are.
                e = e1;

                // Appends the exception message to errorReport.
                errorReport = errorReport + e.Message + "";

                // Called after the message is captured in errorReport.
                RemoverApply_Error();
            }

            // Runs after both success and a caught failure, reporting totalCompo as the progress
            // value.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
