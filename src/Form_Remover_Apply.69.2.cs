/*
 * Strips modem driver support out of a Windows image mounted under WR8_MountFolder, covering both
 * its files and its registry keys. A single method walks a fixed list of steps. Each step sets the
 * shared fields component_Removed and folder_Removed, builds a cmd.exe line into Remove_Process,
 * starts it and waits for it to end before the next step. Every command lists the matching
 * folders, files or registry keys, uses SetACL to make the built-in Administrators group
 * (S-1-5-32-544) the owner with full access on each match, and then deletes it. After the steps,
 * or after a failure, progress is reported to bGW_RemoverApply with totalCompo.
 */
using System;
using System.Windows.Forms;

using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region _mdm (modem) folders + registries deleting process
        /// <summary>
        /// Steps run strictly in order. Exit codes are never checked, so a step that finds or
        /// deletes nothing does not stop the next one. If any Start throws, the remaining steps are
        /// skipped and control passes to the catch.
        /// </summary>
        private void RemoveDrivers_ModemSupport()
        {
            // These are set only in the catch, just before RemoverApply_Error runs.
            string errMessage = null; Exception exc = null;

            try
            {
                // component_Removed is the search text for every step until it is reassigned.
                // "_mdm" becomes findstr /C:"_mdm" for folder searches and the wildcard "*_mdm*"
                // for WHERE and REG QUERY. folder_Removed is relative to the mount folder in file
                // steps but is a full registry path in REG steps.
                component_Removed = "_mdm"; folder_Removed = @"Windows\winsxs";

                //Take ownership and full permission on all matching winsxs folders, then delete them
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder +
                            @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps +
                            "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                            "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // In the command, tokens=* with empty delims keeps each output line whole, so
                // paths with spaces reach SetACL intact. ^| escapes the pipe so it runs inside the
                // FOR query instead of piping the FOR itself. DIR /B /S prints full paths, so
                // findstr matches the text anywhere in the path, not only in the last folder name.
                // Each matched folder gets RD twice in a row.
                Remove_Process.Start(); Remove_Process.WaitForExit();

                //Take ownership and full permission on all matching manifest files, then delete them
                folder_Removed = @"Windows\winsxs\Manifests";
                // WHERE /r matches the wildcard against file names only, in Manifests and all its
                // subfolders, so SetACL works on single files here.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" +
                            component_Removed +
                            "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                            Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                // DEL /A:A selects only files with the archive attribute set; matching files
                // without that attribute are left in place.
                Remove_Process.Start(); Remove_Process.WaitForExit();

                //Take ownership and full permission on all matching winners subkeys, then delete them
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // REG QUERY /S /K /F searches only key names below the given key, at any depth.
                // Each printed key path becomes %X for SetACL -ot reg and for REG DELETE /F, which
                // removes the key and its subkeys without prompting. If the key is absent, nothing
                // reaches standard output and the loop body never runs.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" +
                component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                // Each command is waited on before the next starts, so the next group starts once
                // this query ends.
                Remove_Process.Start(); Remove_Process.WaitForExit();

                //Delete mdm components
                component_Removed = "mdm"; folder_Removed = @"Windows\System32\DriverStore\FileRepository";

                // "mdm" is contained in "_mdm", so this wider text also covers paths of the
                // earlier kind; here it is applied to the driver store repository.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder +
                            @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps +
                            "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                            "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start(); Remove_Process.WaitForExit();

                // component_Removed stays "mdm"; only the search root changes, and WHERE looks for
                // *mdm* file names through all of Inf.
                folder_Removed = @"Windows\Inf";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" +
                component_Removed +
                "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start(); Remove_Process.WaitForExit();

                //Delete c_modem components
                component_Removed = "c_modem"; folder_Removed = @"Windows\System32\DriverStore\FileRepository";

                // "c_modem" does not contain "mdm", so it needs its own pass through the same
                // folders and keys.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder +
                            @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps +
                            "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                            "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start(); Remove_Process.WaitForExit();

                // The winsxs folder pass is repeated with "c_modem", because the first pass
                // matched only "_mdm".
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder +
                            @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps +
                            "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                            "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start(); Remove_Process.WaitForExit();

                folder_Removed = @"Windows\Inf";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" +
                component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start(); Remove_Process.WaitForExit();

                // The same file-name search runs under Drivers, deleting single files rather than
                // folders.
                folder_Removed = @"Windows\System32\Drivers";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" +
                component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start(); Remove_Process.WaitForExit();

                // This searches DriverStore for files by name, while the earlier FileRepository
                // step removed whole folders whose path contained the text.
                folder_Removed = @"Windows\System32\DriverStore";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" +
                component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start(); Remove_Process.WaitForExit();

                // The manifest pass is repeated with "c_modem", since the earlier one matched only
                // "*_mdm*".
                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" +
                component_Removed +
                "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start(); Remove_Process.WaitForExit();

                //Modem drivers cleanup: COMPONENTS
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // The Winners query runs again with "c_modem", since the earlier pass under this
                // key matched only "_mdm".
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" +
                component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start(); Remove_Process.WaitForExit();

                //Modem driver cleanup: PACKAGE
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
                // The same key-name query and delete are applied under Setup in the WR8_Software
                // key.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" +
                component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start(); Remove_Process.WaitForExit();

                // The search root switches to the WR8_System key, starting with the Services
                // subkeys of ControlSet001.
                folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" +
                component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start(); Remove_Process.WaitForExit();

                // This is the last registry step; component_Removed and folder_Removed keep these
                // final values after the method ends.
                folder_Removed = @"HKLM\WR8_System\DriverDatabase";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" +
                component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps +
                "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start(); Remove_Process.WaitForExit();

                // Close frees the process resources once all steps have finished; it is skipped
                // when an earlier step throws.
                Remove_Process.Close();
            }
            catch (Exception ex) { exc = ex; errMessage = "" + exc.Message + ""; RemoverApply_Error(); }

            // This runs after the try completes and after the catch, so progress is reported
            // whether or not a step threw.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
    }
}
