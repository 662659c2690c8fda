/*
 * Strips two keyboard layouts, Azeri Latin and Belarusian, out of a mounted Windows image by
 * running a series of command lines through the shared Remove_Process, one after another. Each
 * method follows the same fixed sequence of ten steps: a MIME registry value, side-by-side folders
 * and manifests, servicing and side-by-side registry keys, the layout DLL in two system folders,
 * and then the layout's keyboard key, DOS code value and locale value. Before each step it sets
 * the shared fields component_Removed and folder_Removed, builds a cmd argument string from them,
 * starts the process and blocks until it exits, so the steps never overlap. Registry paths go
 * through the hives mounted as WR8_Software and WR8_System, and file paths are rooted at
 * WR8_MountFolder. Both methods end by reporting totalCompo to bGW_RemoverApply, whether or not a
 * step threw.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Every step blocks on WaitForExit, so the call lasts as long as all ten commands
        /// together, and progress leaves the method only through bGW_RemoverApply.ReportProgress.
        /// </summary>
        void RemoveKeyboards_Azeri()
        {
            string errorRemove = null;
            Exception error = null;

            // Only .NET exceptions, such as a failed Process.Start, reach the catch; a command
            // inside the cmd line that fails does not, because exit codes are never read and the
            // "&" separators run the next command regardless.
            try
            {
                // 042C - Azeri (Latin)
                //Quita la entrada MIME del Registro de sistema
                component_Removed = "042C";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\MIME\\Database\\Rfc1766";
                // SetACL first makes the SID S-1-5-32-544 owner of the key, then grants it full
                // control, and only then does REG DELETE run, so the delete is not blocked by the
                // key's existing permissions. /V removes just the value named 042C from Rfc1766,
                // leaving the key and its other values in place, and /F skips the confirmation
                // prompt.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed
                    + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \""
                     + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""
                     + folder_Removed + "\" /F /V \"" + component_Removed + "\"";

                // WaitForExit keeps the steps in order: the same Remove_Process is reused for
                // every step, and the next one must not start before this command has finished.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //Quita los ficheros del fichero 'winsxs'.
                component_Removed = "042c_";
                folder_Removed = "Windows\\winsxs";
                // DIR /A:D /B /S lists every folder under winsxs by full path and findstr keeps
                // the lines containing "042c_"; the pipe is escaped as ^| so it belongs to the
                // command inside the FOR parentheses. With tokens=* and an empty delims, %X gets
                // each whole line, spaces included. For each folder SetACL takes ownership and
                // grants full control recursively, then RD /S /Q removes the tree.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder
                    + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" "
                     + "-ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" "
                     + "& RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //Quita los ficheros 'manifest' de la carpeta 'winsxs'.
                folder_Removed = "Windows\\winsxs\\Manifests";
                // component_Removed still holds "042c_" here, so WHERE /r lists every file under
                // Manifests whose name matches *042c_*; each file gets the owner and access change
                // in two SetACL calls before DEL deletes it. /A:A limits DEL to files that carry
                // the archive attribute.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\"
                    + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file "
                     + "-actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" "
                     + "-ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //Borra las claves del registro  PackageDetect del registro de sistema
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\PackageDetect";
                // REG QUERY /S /K /F searches key names below PackageDetect recursively for
                // *042c_*, and each matching key path becomes %X; the key is made deletable with
                // SetACL and removed whole, since REG DELETE gets no /V here.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\""
                    + " /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn "
                     + "setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" "
                     + "-ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //Borra las claves del registro 'Winners' del registro de sistema
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // Same pattern as the PackageDetect step, applied to the Winners keys and still
                // matching *042c_*.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                     + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //Quita los ficheros 'dll' del sistema
                component_Removed = "KBDAZEL.DLL";
                // The pattern switches to an exact file name, so WHERE /r finds every KBDAZEL.DLL
                // below System32 at any depth, and each copy is taken over and deleted.
                folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed
                    + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj "
                     + "-silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" "
                     + "-rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Repeats the DLL search under SysWOW64 with the same file name; if the folder
                // holds no match, the FOR body simply never runs.
                folder_Removed = "Windows\\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed
                    + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj "
                     + "-silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" "
                     + "-rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //Borra las claves de teclado del registro de sistema
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\0000042c";
                // Unlike the earlier registry steps, no /V is given, so REG DELETE removes the
                // whole 0000042c key under Keyboard Layouts with all its values and subkeys.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed
                    + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \""
                     + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""
                     + folder_Removed + "\" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // From here "0000042c" is a value name: the DosKeybCodes and Nls Locale steps
                // delete only that value, using /V, and keep their parent keys.
                component_Removed = "0000042c";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed
                    + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \""
                     + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed
                     + "\" /F /V \"" + component_Removed + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Reuses component_Removed from the step before, so the value removed here is also
                // 0000042c.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed
                    + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \""
                     + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \""
                     + component_Removed + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Close is reached only when every step ran without an exception.
                Remove_Process.Close();
            }
            catch (Exception e)
            {
                error = e;
                errorRemove = e.Message + "";
                // The exception is stored in locals only; RemoverApply_Error is called with no
                // arguments, and execution then falls through to the progress report.
                this.RemoverApply_Error();
            }

            // Runs on both the success and the failure path, reporting totalCompo as the progress
            // value, so the worker's progress handler hears from this method whatever happened.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Same ten steps as RemoveKeyboards_Azeri, with 0423 for the MIME value, "0423_" for
        /// side-by-side folders, manifests and registry keys, KBDBLR.DLL for the layout file and
        /// 00000423 for the keyboard key and values.
        /// </summary>
        void RemoveKeyboards_Belarusian()
        {
            string errorRemove = null;
            Exception error = null;

            try
            {
                // 0423 - Belarusian
                //Quita la entrada MIME del Registro de sistema
                component_Removed = "0423";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\MIME\\Database\\Rfc1766";
                // As in the Azeri method, ownership and full control are set before the delete,
                // and /V removes only the value 0423.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed
                    + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \""
                     + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""
                     + folder_Removed + "\" /F /V \"" + component_Removed + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //Quita los ficheros del fichero 'winsxs'.
                component_Removed = "0423_";
                folder_Removed = "Windows\\winsxs";
                // findstr keeps paths containing "0423_"; the trailing underscore narrows the
                // match, so a folder name holding 0423_ is picked up while one holding 04230 is
                // not.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder
                    + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" "
                     + "-ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" "
                     + "& RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //Quita los ficheros 'manifest' de la carpeta 'winsxs'.
                folder_Removed = "Windows\\winsxs\\Manifests";

                // Still matching *0423_*, now against file names below Manifests.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\"
                    + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file "
                     + "-actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" "
                     + "-ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //Borra las claves del registro  PackageDetect del registro de sistema
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\PackageDetect";

                // Recursive key-name search for *0423_* below PackageDetect, deleting each
                // matching key whole.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\""
                    + " /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn "
                     + "setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" "
                     + "-ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //Borra las claves del registro 'Winners' del registro de sistema
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // Same search and whole-key delete under Winners.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO "
                    + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
                     + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //Quita los ficheros 'dll' del sistema
                component_Removed = "KBDBLR.DLL";
                folder_Removed = "Windows\\System32";
                // Exact file name KBDBLR.DLL, searched at any depth below System32.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed
                    + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj "
                     + "-silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" "
                     + "-rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\SysWOW64";
                // Same DLL search below SysWOW64.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed
                    + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj "
                     + "-silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" "
                     + "-rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //Borra las claves de teclado del registro de sistema
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\00000423";
                // No /V, so the whole 00000423 layout key is removed.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed
                    + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \""
                     + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""
                     + folder_Removed + "\" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // From here 00000423 is a value name, removed with /V from DosKeybCodes and then
                // from Nls Locale.
                component_Removed = "00000423";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed
                    + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \""
                     + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed
                     + "\" /F /V \"" + component_Removed + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed
                    + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \""
                     + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \""
                     + component_Removed + "\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Only reached without an exception.
                Remove_Process.Close();
            }
            catch (Exception e)
            {
                error = e;
                errorRemove = e.Message + "";
                // On failure the remaining steps are skipped, but the progress report below still
                // runs.
                this.RemoverApply_Error();
            }

            // Progress goes out with totalCompo, as in the Azeri method.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
