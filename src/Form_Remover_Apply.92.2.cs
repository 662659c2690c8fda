/*
 * Strips named driver components out of an offline Windows image mounted at WR8_MountFolder, and
 * out of its registry hives loaded under HKLM\WR8_Software and HKLM\WR8_System. Each step puts a
 * search root in folder_Removed and a name fragment in component_Removed. It then builds a cmd FOR
 * /F line that lists every match and, for each one, uses SetACL.exe from Folder_Apps to give
 * ownership and full control to the built-in Administrators group (S-1-5-32-544) before deleting
 * it. All steps reuse the shared Remove_Process, and an exception skips the remaining steps but
 * progress is still reported.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Removes everything matching "iaioi2c" in nine steps: directories first, then loose
        /// files, then registry keys.
        /// </summary>
        private void RemoveDrivers_ProcessorIntelAtom()
        {
            String Resultado = null;
            Exception e = null;

            try {
                // findstr /C: and the WHERE and REG patterns below all treat this value as a
                // literal substring, so a match can fall anywhere in a path or key name.
                component_Removed = "iaioi2c";
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                // The ^| keeps the pipe inside the quoted FOR /F set, so DIR /A:D /B /S lists
                // every subdirectory's full path and findstr filters it. tokens=* with an empty
                // delimiter hands each whole line, spaces included, to %X. With WR8_MountFolder
                // "C:\Mount" the root is "C:\Mount\Windows\System32\DriverStore\FileRepository".
                // The owner is set before the ACE so that the new owner can rewrite the
                // permissions that would block RD.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"" + "%X" + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + "%X" + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"" + "%X" + "\" & RD /S /Q \"" + "%X\"";
                // Start does not wait, so each step waits for its cmd to exit before the next
                // step is launched.
                Remove_Process.Start(); Remove_Process.WaitForExit();

                // Subdirectories of a matched directory are listed as well; once the parent is
                // gone their commands target missing paths, and the & separators let the loop
                // carry on.
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"" + "%X" + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + "%X" + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"" + "%X" + "\" & RD /S /Q \"" + "%X\"";
                Remove_Process.Start(); Remove_Process.WaitForExit();

                folder_Removed = @"Windows\Inf";
                // WHERE /r prints the full path of each file under this root whose name matches
                // *iaioi2c*. DEL /F /Q /A:A then deletes it without prompting, forcing read-only
                // files, but only when the file carries the archive attribute.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"" + "%X" + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + "%X" + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"" + "%X" + "\"";
                Remove_Process.Start(); Remove_Process.WaitForExit();

                folder_Removed = @"Windows\System32\Drivers";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"" + "%X" + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + "%X" + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"" + "%X" + "\"";
                Remove_Process.Start(); Remove_Process.WaitForExit();

                // Runs after the FileRepository directories are gone, so it only meets matching
                // files outside those removed directories.
                folder_Removed = @"Windows\System32\DriverStore";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"" + "%X" + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + "%X" + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"" + "%X" + "\"";
                Remove_Process.Start(); Remove_Process.WaitForExit();

                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"" + "%X" + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + "%X" + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"" + "%X" + "\"";
                // WaitForExit waits for this step to finish, as it does for every step before
                // it.
                Remove_Process.Start(); Remove_Process.WaitForExit();

                // These key paths carry no WR8_MountFolder prefix, so they reach the image only if
                // its hives are already loaded under these names. If the key is missing, REG QUERY
                // reports to stderr, which FOR /F does not read, so nothing is deleted.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // REG QUERY /S /K /F searches key names for the wildcard pattern; each matched key
                // gets its owner and ACE set with -ot reg before REG DELETE /F removes it and its
                // subkeys.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"" + "%X" + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + "%X" + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + "%X\" /F";
                Remove_Process.Start(); Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"" + "%X" + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + "%X" + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + "%X\" /F";
                Remove_Process.Start(); Remove_Process.WaitForExit();

                // Only ControlSet001 is searched.
                folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"" + "%X" + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + "%X" + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + "%X\" /F";
                Remove_Process.Start(); Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"" + "%X" + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + "%X" + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + "%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Close runs only when every step finished, because an exception jumps straight to
                // the catch.
                Remove_Process.Close();
            }
            catch (Exception ex) {
                e = ex;
                Resultado = "" + e.Message + "";
                // component_Removed and folder_Removed still hold the values of the step that was
                // running when RemoverApply_Error is called.
                RemoverApply_Error();
            }

            // Reached after success and after a handled error alike, so the worker always receives
            // totalCompo.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes RAM disk support, matching "_ramdisk" in the component store and the plain
        /// "ramdisk" in the driver store and INF folder.
        /// </summary>
        private void RemoveDrivers_RamDiskSupport()
        {
            String Resultado = null;
            Exception e = null;

            try {
                // The leading underscore narrows the winsxs and registry matches: a name that
                // begins with "ramdisk" has no underscore before it and is left for the later
                // steps.
                component_Removed = "_ramdisk";
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"" + "%X" + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + "%X" + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"" + "%X" + "\" & RD /S /Q \"" + "%X\"";
                Remove_Process.Start();

                folder_Removed = @"Windows\winsxs\Manifests";
                // The pattern becomes "*_ramdisk*", and WHERE matches it against file names, so
                // only manifests with that fragment in their names are deleted.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + "*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"" + "%X" + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + "%X" + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"" + "%X\"";
                Remove_Process.Start();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"" + "%X" + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + "%X" + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + "%X\" /F";
                Remove_Process.Start(); Remove_Process.WaitForExit();

                // Without the underscore, any DriverStore directory path or INF file name that
                // contains "ramdisk" at any position matches.
                component_Removed = "ramdisk";
                folder_Removed = @"Windows\System32\DriverStore";
                // findstr without /I compares case-sensitively, so a path spelled "RamDisk" passes
                // through this filter untouched.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"" + "%X" + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + "%X" + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"" + "%X" + "\" & RD /S /Q \"" + "%X\"";
                Remove_Process.Start(); Remove_Process.WaitForExit();

                component_Removed = "ramdisk";
                folder_Removed = @"Windows\inf";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "\"" + "*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"" + "%X" + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + "%X" + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"" + "%X\"";
                // As in the method above, Close is skipped when a step throws.
                Remove_Process.Start(); Remove_Process.WaitForExit(); Remove_Process.Close();
            }
            catch (Exception ex) {
                e = ex;
                Resultado = "" + e.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
