/*
 * Removes every trace of the component named in component_Removed from a mounted offline Windows
 * image, and optionally from a second mounted boot image, by running a fixed series of cmd.exe
 * commands through the shared Remove_Process. Each command searches one folder or registry branch
 * for matches, uses SetACL.exe from Folder_Apps to take ownership and grant full access on each
 * match, then deletes it. The form fields component_Removed, folder_Removed and Remove_Process are
 * shared by all steps, so each step must set folder_Removed and rebuild the arguments before
 * calling Start. Exceptions go to RemoverApply_Error, after which progress is reported to
 * bGW_RemoverApply with totalCompo.
 */
#region

using System;
using System.Security.Principal;
using System.Windows.Forms;

#endregion

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        void RemoveDrivers_StorageVIAIDEController()
        {
            // The checkbox is read once, before any command runs, so whether the boot-image branch
            // runs depends on its state at that moment and not on later changes.
            bool ActivateBootMount_Checked = ActivateBootMount.Checked ? true : false;
            // Both variables are filled only in the catch block below.
            Exception error = null; string expReason = null;

            try
            {
                // Used as a substring search in every query, so any directory path, file name or
                // key name containing this text is matched, not just exact names.
                component_Removed = "viaide";
                // Relative path, joined below to WR8_MountFolder to form the full folder under the
                // mounted image.
                folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                // FOR /F with tokens=* and an empty delims takes each output line whole, so paths
                // containing spaces stay intact as %X. DIR /A:D /B /S lists every subdirectory as
                // a bare full path, and the ^ escapes the pipe so it runs inside the FOR
                // subcommand instead of splitting the outer command. findstr /C: matches the
                // literal text anywhere in the path, and without /I the match is case-sensitive.
                // For each match, SetACL sets the owner and then adds a full-control entry, both
                // recursing through containers and objects, before RD removes the whole tree. A
                // single %X is used because cmd /C parses this as a command line, not a batch
                // file.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Start runs again on the same Process only after WaitForExit has seen the earlier
                // command end, so these commands do not overlap.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Same directory search and removal, now under winsxs.
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // From here the search switches from directories to files: WHERE /r walks the
                // folder recursively and returns the full path of each file whose name matches
                // *viaide*. DEL /F forces deletion of read-only files, and /A:A restricts it to
                // files with the archive attribute set.
                folder_Removed = @"Windows\Inf";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Same file search and deletion under the drivers folder.
                folder_Removed = @"Windows\System32\Drivers";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Searches the whole DriverStore by file name, so this also catches matching files
                // outside FileRepository that the directory pass did not remove.
                folder_Removed = @"Windows\System32\DriverStore";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // File pass over winsxs, picking up matching files that sit in directories whose
                // paths did not contain the search text.
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Registry paths are absolute HKLM paths, so no mount folder is prepended, and the
                // WR8_Software and WR8_System hives must already be present under HKLM for these
                // queries to match anything. REG QUERY /S /K /F searches key names only,
                // recursively, and SetACL switches to -ot reg so it edits registry permissions
                // before REG DELETE /F removes the key without prompting.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Only ControlSet001 is searched, so matching service keys in any other control
                // set are left untouched.
                folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Close releases what the process held from the last run. The boot branch below
                // starts the same Process object again, after assigning new arguments.
                Remove_Process.Close();
                // The boot branch repeats the same passes against WR8_MountBootFolder and the
                // WR8_Boot_Software and WR8_Boot_System hives.
                if (ActivateBootMount_Checked == true)
                {
                    // Assigned again with the same value, so the boot passes search for exactly
                    // the same text as the main image passes.
                    component_Removed = "viaide";
                    // This is a wider root than the main image's DriverStore path: any directory
                    // anywhere under System32 whose full path contains the search text is removed.
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = @"Windows\winsxs";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // File passes on the boot image cover Inf, System32 and winsxs. The
                    // DriverStore pass is already inside the System32 search here.
                    folder_Removed = @"Windows\Inf";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = @"Windows\winsxs";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Written in the long HKEY_LOCAL_MACHINE form, which REG accepts the same as
                    // HKLM.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // The boot registry passes run Setup before Winners, the reverse of the main
                    // image order. Each pass stands alone, so the order does not change which keys
                    // are removed.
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
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
            }
            catch (Exception e)
            {
                // This catches only exceptions raised in this process, such as a failure to start
                // cmd.exe. A command that fails inside cmd.exe does not throw, because exit codes
                // are never checked.
                error = e;
                expReason = e.Message + "";
                RemoverApply_Error();
            }
            // Reached after all steps succeed, or after RemoverApply_Error returns, so the worker
            // reports totalCompo in both cases.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
