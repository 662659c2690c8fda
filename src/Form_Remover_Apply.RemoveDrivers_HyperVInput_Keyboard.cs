/*
 * Removes two driver components from an offline Windows image by running shell commands through
 * the shared Remove_Process, one pass per location, each pass waiting for the last to finish. Each
 * pass lists matching folders, files or registry keys and then, for every match, runs SetACL.exe
 * from Folder_Apps to take ownership and grant full access, then deletes it. Both methods follow
 * the same fixed order: FileRepository and WinSxS folders, then Inf, DriverStore and
 * WinSxS\Manifests files, then SideBySide\Winners keys. The component name and current location
 * are kept in the shared fields component_Removed and folder_Removed, so only one of these methods
 * may run at a time.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Clears every trace of the component named wvmbushid from the mounted image under
        /// WR8_MountFolder and from the registry key listed below. Progress is reported once at the
        /// end, whether the passes succeeded or not.
        /// </summary>
        private void RemoveDrivers_HyperVInput()
        {
            string errorMessage;
            Exception ex = null;
            // If any Start or WaitForExit call throws, the remaining passes and the Close call are
            // skipped and control goes straight to the catch block.
            try
            {
                // The name is matched as a substring. findstr /C: compares it literally against
                // each full path, and WHERE and REG QUERY wrap it in asterisks, so any longer name
                // containing it also matches.
                component_Removed = "wvmbushid";
                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                // DIR /A:D /B /S prints the full path of every folder below the target, and the
                // escaped ^| keeps the pipe inside the FOR's quoted command. tokens=* passes each
                // whole line, spaces included, as %X, and the single percent sign is the form used
                // when the command is given directly rather than from a batch file. The commands
                // are joined with &, so each one runs even if the one before it failed.
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" ^| findstr /C:\"",
                    component_Removed,
                    "\"') DO \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                this.Remove_Process.Start();
                // Each pass must finish before Arguments is overwritten and the object started
                // again. Without this wait, passes would overlap and a later delete could race an
                // earlier ownership change.
                this.Remove_Process.WaitForExit();
                // This is the same folder pass, run over WinSxS, and it again matches any folder
                // whose full path contains the component name.
                folder_Removed = "Windows\\WinSxS";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" ^| findstr /C:\"",
                    component_Removed,
                    "\"') DO \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                folder_Removed = "Windows\\Inf";
                // File passes use WHERE /r with a *name* pattern, which returns full paths of
                // matching files in all subfolders. DEL /A:A picks only files that have the
                // archive attribute set, so a match without that attribute is left in place.
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" \"*",
                    component_Removed,
                    "*\"') DO \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                this.Remove_Process.Start();
                // Waits for the process started just above. The two directory passes started
                // earlier have already been awaited.
                this.Remove_Process.WaitForExit();
                // WHERE /r here also walks FileRepository, so this pass catches matching files
                // that sit in folders the earlier folder pass did not match by name.
                folder_Removed = "Windows\\System32\\DriverStore";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" \"*",
                    component_Removed,
                    "*\"') DO \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Manifests lies inside WinSxS, but this is a file pass by file name, while the
                // earlier WinSxS pass deleted folders only.
                folder_Removed = "Windows\\WinSxS\\Manifests";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" \"*",
                    component_Removed,
                    "*\"') DO \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // The key path is not prefixed with WR8_MountFolder, so the hive must already be
                // loaded at this HKLM path when the pass runs. REG QUERY /S /K /F walks all
                // subkeys and lists those whose names match *name*. SetACL uses -ot reg here
                // instead of file.
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    folder_Removed,
                    "\" /S /K /F \"*",
                    component_Removed,
                    "*\"') DO \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Frees the process resources after the last pass. The same object is configured
                // again by the next removal method.
                this.Remove_Process.Close();
            }
            catch (Exception ex2)
            {
                // Any exception goes to RemoverApply_Error. errorMessage is built from the message
                // text, but only inside this block.
                ex = ex2;
                errorMessage = "" + ex.Message + "";
                RemoverApply_Error();
            }
            // This runs after both success and failure, so the progress count moves on even if
            // some passes were skipped.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }


        /// <summary>
        /// Runs the same six passes in the same order as the method above, with only
        /// component_Removed changed to whyperkbd. A change to one pass string usually has to be
        /// made in both methods.
        /// </summary>
        private void RemoveDrivers_HyperVKeyboard()
        {
            string errorMessage;
            Exception ex = null;
            try
            {
                // This value replaces the one left by the previous method. From here on every pass
                // below reads it through the shared field.
                component_Removed = "whyperkbd";
                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" ^| findstr /C:\"",
                    component_Removed,
                    "\"') DO \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                folder_Removed = "Windows\\WinSxS";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" ^| findstr /C:\"",
                    component_Removed,
                    "\"') DO \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                folder_Removed = "Windows\\Inf";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" \"*",
                    component_Removed,
                    "*\"') DO \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                folder_Removed = "Windows\\System32\\DriverStore";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" \"*",
                    component_Removed,
                    "*\"') DO \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                folder_Removed = "Windows\\WinSxS\\Manifests";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" \"*",
                    component_Removed,
                    "*\"') DO \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    folder_Removed,
                    "\" /S /K /F \"*",
                    component_Removed,
                    "*\"') DO \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
                    Folder_Apps,
                    "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Closes the shared process object, as at the end of the input method.
                this.Remove_Process.Close();
            }
            catch (Exception ex2)
            {
                ex = ex2;
                errorMessage = "" + ex.Message + "";
                RemoverApply_Error();
            }
            // As above, this reports progress even when the catch block has run.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

    }
}
