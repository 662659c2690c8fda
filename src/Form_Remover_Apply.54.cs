/*
 * Strips named driver components out of an offline, mounted Windows image by running command lines
 * through one shared Process. Each step writes the target name into component_Removed and a
 * relative folder or registry key into folder_Removed, then builds a /C command. That command
 * finds the matching directories, files or keys, makes the Administrators group owner with SetACL,
 * grants it full control and deletes the match. Starts are grouped into batches that end with
 * WaitForExit, and a routine ends with Close. Each routine reports totalCompo to bGW_RemoverApply
 * when it finishes, even after a caught error.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Directory holding SetACL.exe; it is joined unquoted in front of \\SetACL.exe in every
        /// command built here.
        /// </summary>
        private string Folder_Apps;
        /// <summary>
        /// Single Process reused for every command: only StartInfo.Arguments changes between
        /// starts, so the executable and other start settings are whatever was set on it before
        /// these routines run.
        /// </summary>
        private Process Remove_Process;
        /// <summary>
        /// Passed unchanged to ReportProgress at the end of each routine; neither routine here
        /// changes it.
        /// </summary>
        private int totalCompo;
        /// <summary>
        /// Roots of the main and boot mounted images; paths are built as root + "\\" +
        /// folder_Removed, so the roots are expected without a trailing backslash.
        /// </summary>
        private string WR8_MountFolder, WR8_MountBootFolder;
        /// <summary>
        /// Scratch state shared by every step: component_Removed is the search text and
        /// folder_Removed the relative folder or key. Each command reads both when its string is
        /// built, so the assignments must come before the line that uses them.
        /// </summary>
        private string component_Removed, folder_Removed;
        /// <summary>
        /// Receives the progress report; ReportProgress throws InvalidOperationException if the
        /// worker was not set to report progress, and that call sits outside the try blocks.
        /// </summary>
        private BackgroundWorker bGW_RemoverApply;
        /// <summary>
        /// When checked, enables the extra boot-image pass in RemoveDrivers_IEEE1667Support.
        /// </summary>
        private CheckBox ActivateBootMount;

        /// <summary>
        /// Removes ehstorpwddrv and then ehstortcgdrv from the main image, each with the same ten
        /// commands: two directory purges, four file purges and four registry purges. If
        /// ActivateBootMount is checked, it then removes ehstorcertdrv from the boot image and its
        /// hives.
        /// </summary>
        private void RemoveDrivers_IEEE1667Support()
        {
            // Fixed at true, so the later comparison is only a test of ActivateBootMount.Checked.
            bool estado = true;
            // Both are filled in only by the catch block.
            Exception ex; string txtDspRm; txtDspRm = null; ex = null;

            try
            {
                //Windows Security Features - Support For Encrypted Removable Storage Devices
                component_Removed = "ehstorpwddrv"; folder_Removed = "Windows\\System32\\DriverStore\\FileRepository"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""; Remove_Process.Start();
                // Same purge over WinSxS, started without waiting for the previous command.
                folder_Removed = "Windows\\WinSxS"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""; Remove_Process.Start();
                // WaitForExit waits only on the process started last, so earlier starts in this
                // batch may still be running when it returns; it closes the directory batch before
                // the file purges.
                Remove_Process.WaitForExit();
                // File purge: WHERE /r walks the folder for names matching *component*. For
                // example, with component ehstorpwddrv and root M the search is WHERE /r
                // "M\Windows\Inf" "*ehstorpwddrv*". After the ownership and ACE changes, DEL /F /Q
                // /A:A deletes only matches with the archive attribute set, forcing read-only
                // ones.
                folder_Removed = "Windows\\Inf"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""; Remove_Process.Start();
                folder_Removed = "Windows\\System32\\Drivers"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""; Remove_Process.Start();
                folder_Removed = "Windows\\System32\\DriverStore"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""; Remove_Process.Start();
                folder_Removed = "Windows\\WinSxS\\Manifests"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""; Remove_Process.Start();
                // Ends the file batch before the registry purges start.
                Remove_Process.WaitForExit();
                // Registry purge: REG QUERY /S /K /F searches key names only, recursively, for
                // *component*. Each reported key path gets the same owner and ACE treatment with
                // -ot reg, then REG DELETE /F removes it without prompting. WR8_Software and
                // WR8_System are hive names under HKLM, so the image's hives must already be
                // loaded there or the query finds nothing.
                folder_Removed = "HKLM\\WR8_Software" + "\\" + "Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
                folder_Removed = "HKLM\\WR8_Software" + "\\" + "Microsoft\\Windows\\CurrentVersion\\Setup"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
                // ControlSet001 is named directly because a loaded offline SYSTEM hive has no
                // CurrentControlSet link.
                folder_Removed = "HKLM\\WR8_System" + "\\" + "ControlSet001\\Services"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
                folder_Removed = "HKLM\\WR8_System" + "\\" + "DriverDatabase"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
                // Ends the registry batch for the first component before the second component's
                // commands start.
                Remove_Process.WaitForExit();

                // Second component; folder_Removed is reassigned on every line, so only
                // component_Removed carries over into the same sequence of ten commands.
                component_Removed = "ehstortcgdrv"; folder_Removed = "Windows\\System32\\DriverStore\\FileRepository"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""; Remove_Process.Start();
                folder_Removed = "Windows\\WinSxS"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""; Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "Windows\\Inf"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""; Remove_Process.Start();
                folder_Removed = "Windows\\System32\\Drivers"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""; Remove_Process.Start();
                folder_Removed = "Windows\\System32\\DriverStore"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""; Remove_Process.Start();
                folder_Removed = "Windows\\WinSxS\\Manifests"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""; Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKLM\\WR8_Software" + "\\" + "Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
                folder_Removed = "HKLM\\WR8_Software" + "\\" + "Microsoft\\Windows\\CurrentVersion\\Setup"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
                folder_Removed = "HKLM\\WR8_System" + "\\" + "ControlSet001\\Services"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
                folder_Removed = "HKLM\\WR8_System" + "\\" + "DriverDatabase"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
                // Waits on the last registry command of the main-image pass.
                Remove_Process.WaitForExit();
                // Releases the resources of the last started process once the main-image work is
                // done.
                Remove_Process.Close();

                // Boot-image pass, run only when ActivateBootMount is checked.
                if (ActivateBootMount.Checked == estado)
                {
                    // Roots come from WR8_MountBootFolder, and the directory search starts at
                    // Windows\\System32. Because DIR /S recurses, that one walk also covers
                    // DriverStore\\FileRepository beneath it.
                    component_Removed = "ehstorcertdrv"; folder_Removed = "Windows\\System32"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""; Remove_Process.Start();
                    folder_Removed = "Windows\\WinSxS"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""; Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "Windows\\Inf"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""; Remove_Process.Start();
                    // A single file walk over all of System32 takes the place of the separate
                    // Drivers and DriverStore searches used for the main image.
                    folder_Removed = "Windows\\System32"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""; Remove_Process.Start();
                    folder_Removed = "Windows\\WinSxS\\Manifests"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""; Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // The long HKEY_LOCAL_MACHINE form works the same as HKLM for REG. The boot
                    // hives must be loaded as WR8_Boot_Software and WR8_Boot_System.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software" + "\\" + "Microsoft\\Windows\\CurrentVersion\\Setup"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
                    folder_Removed = "HKLM\\WR8_Boot_Software" + "\\" + "Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
                    folder_Removed = "HKLM\\WR8_Boot_System" + "\\" + "ControlSet001\\Services"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
                    folder_Removed = "HKLM\\WR8_Boot_System" + "\\" + "DriverDatabase"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
                    // Waits on the last boot-image registry command before Close.
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();

                }
            }
            catch (Exception exce)
            {
                // Any exception thrown while building or starting a command skips every later step
                // in the try block, including the boot pass.
                ex = exce;
                // The message stays in a local variable; RemoverApply_Error is called with no
                // arguments.
                txtDspRm = "" + ex.Message + ""; RemoverApply_Error();
            }
            // Reached after success and after a caught exception, so the worker gets a progress
            // report for this step either way.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes isapnp files and registry keys from the main image only. There is no boot pass
        /// and no directory purge: every file step uses WHERE, so only files whose own names match
        /// are deleted.
        /// </summary>
        private void RemoveDrivers_ISASupport()
        {
            // Both are filled in only by the catch block.
            Exception ex; string txtDspRm; txtDspRm = null; ex = null;

            try
            {
                //IsaPnp - Legacy PnP ISA Bus Enumerator - Isapnp.sys
                component_Removed = "isapnp"; folder_Removed = "Windows\\System32\\Drivers"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""; Remove_Process.Start();
                // WHERE recursion inside FileRepository deletes matching files but leaves their
                // package directories in place.
                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""; Remove_Process.Start();
                // Waits on the FileRepository search only; the Drivers command started earlier may
                // still be running.
                Remove_Process.WaitForExit();
                // WinSxS is also searched with WHERE, so component directories there stay and only
                // matching file names inside them are deleted.
                folder_Removed = "Windows\\WinSxS"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""; Remove_Process.Start();
                // Registry purge on the loaded software hive, using the same REG QUERY, SetACL and
                // REG DELETE chain as the file-system steps.
                folder_Removed = "HKLM\\WR8_Software" + "\\" + "Microsoft\\Windows\\CurrentVersion\\Setup"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Services keys whose names contain isapnp are deleted from ControlSet001.
                folder_Removed = "HKLM\\WR8_System" + "\\" + "ControlSet001\\Services"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
                // Narrower root than the IEEE 1667 routine, which searches all of DriverDatabase;
                // here only package keys under DriverPackages can match.
                folder_Removed = "HKLM\\WR8_System" + "\\" + "DriverDatabase\\DriverPackages"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
                // Waits on the DriverPackages command, the last one started in this routine.
                Remove_Process.WaitForExit();
                // Releases the process resources after the last wait.
                Remove_Process.Close();
            }
            catch (Exception exce)
            {
                // An exception skips the remaining starts and the Close call.
                ex = exce;
                // Message kept locally; RemoverApply_Error takes no arguments.
                txtDspRm = "" + ex.Message + ""; RemoverApply_Error();
            }

            // Runs after success or a caught failure, reporting the unchanged totalCompo.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
