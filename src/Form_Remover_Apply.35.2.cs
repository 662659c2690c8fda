/*
 * Strips the Tablet PC flick-training component from a mounted Windows image by running shell
 * commands through the shared Remove_Process. For each component name pattern, the command lists
 * matching component folders, manifest files and registry keys. It then gives ownership and full
 * control of each match to the built-in Administrators group (S-1-5-32-544) with SetACL, and
 * deletes it. Every command is started and awaited in turn, so each deletion finishes before the
 * next query runs.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region REMOVE: Accesorios

        /// <summary>
        /// Takes no input. It relies on the form's shared fields (WR8_MountFolder, Folder_Apps,
        /// Remove_Process, component_Removed, folder_Removed). These must be set up before the
        /// call, since every command string is built from them.
        /// </summary>
        private void RemoveAccessories_TabletPCFlickLearningWizard()
        {
            //
            // VARIABLES
            //

            String MessageText = null;
            Exception exception = null;

            try
            {
                //
                // Tablet PC: FlickLearningWizard
                //

                component_Removed = "windows-t..flicklearningwizard";
                folder_Removed = "Windows\\winsxs";

                // The FOR /F loop uses tokens=* with an empty delimiter, so each output line
                // becomes %X whole and paths with spaces stay intact. The caret escapes the pipe
                // so findstr runs inside the loop's own command, not on the outer line. findstr /C
                // matches the component name as a literal substring of the full folder path.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('" + "DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                // The wait keeps the next Arguments change from racing a still-running command.
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\winsxs\\Manifests";

                // WHERE /r searches the Manifests tree recursively for file names containing the
                // pattern. For example, a manifest whose name contains
                // windows-t..flicklearningwizard is matched and then deleted.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('" + "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                // REG QUERY with /K and /F lists the keys under Winners whose names contain the
                // pattern. Each listed key is re-owned, given full control and then force-deleted.
                // Here SetACL works on registry objects (-ot reg) rather than files.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('" + "REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The second pattern repeats the same three steps (folders, manifests, Winners
                // keys) for the resources variant of the component.
                component_Removed = "windows-t..ingwizard.resources";

                folder_Removed = "Windows\\winsxs";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('" + "DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\winsxs\\Manifests";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('" + "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('" + "REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The pattern "Flick" becomes the wildcard *Flick*. It removes any file whose name
                // contains Flick under both the 32-bit and the 64-bit Ink folders.
                component_Removed = "Flick";

                folder_Removed = "Program Files (x86)\\Common Files\\Microsoft Shared\\Ink";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('" + "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Program Files\\Common Files\\Microsoft Shared\\Ink";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('" + "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"" + "') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + "DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //
                // CLOSE
                //

                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                exception = ex;
                MessageText = "" + exception.Message + "";
                // Any exception from building or starting a command stops the remaining steps and
                // goes to the form's error handler.
                RemoverApply_Error();
            }

            // Progress is reported on both the success path and the error path, so the background
            // worker's progress still advances after a failure.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        #endregion
    }
}
