/*
 * Removes four fonts from a Windows image mounted under WR8_MountFolder, one method per font. Each
 * method builds a command-line argument string and launches it through the shared Remove_Process.
 * The steps run in the same order every time: component directories under winsxs, matching
 * manifest files, matching keys under the SideBySide Winners path of the WR8_Software registry
 * path, font files under Windows\Fonts, and finally named values under the Fonts key. Before each
 * delete, SetACL.exe from Folder_Apps sets the owner and adds a full-control entry on the target,
 * so the delete is not refused. The fields component_Removed and folder_Removed are scratch state
 * that each step overwrites, and every method ends by reporting totalCompo through
 * bGW_RemoverApply.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// Start Fonts
        private void RemoveFonts_Gabriola()
        {
            string errorMessage;
            Exception exception1;
            errorMessage = null;
            exception1 = null;
            // The try covers every Start call, so an exception from launching any step skips the
            // rest of this font's steps and goes to RemoverApply_Error. Commands that were already
            // launched keep running.
            try
            {
                // This text is matched as a plain substring of each directory path, so every
                // winsxs folder whose name contains it is caught, whatever else the name holds.
                this.component_Removed = "windows-font-truetype-gabriola";
                this.folder_Removed = "Windows\\winsxs";
                // Trace with WR8_MountFolder "D:\Mount": DIR /A:D /B /S lists every directory
                // below D:\Mount\Windows\winsxs as a full path, and findstr /C: keeps the lines
                // holding the literal text. FOR /F with tokens=* and empty delims hands each whole
                // line, spaces included, to %X. The caret escapes the pipe so it runs inside the
                // FOR's command. One SetACL call sets both owner and ACE recursively, then RD /S
                // /Q runs twice.
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Start on the same Process object launches a new process with the current
                // StartInfo and rebinds the object to it. Nothing waits here, so this launch and
                // the next ones can overlap.
                this.Remove_Process.Start();
                // component_Removed carries over from the directory step and only the search root
                // changes, so the same component text now selects manifest files.
                this.folder_Removed = "Windows\\winsxs\\Manifests";
                // WHERE /r walks the Manifests tree for files matching *component* and prints
                // their full paths. Owner and ACE are set by two separate SetACL calls, then DEL
                // /F /Q /A:A removes each file, forcing read-only ones.
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                // This path has no mount-folder prefix because it is a registry path. The step
                // therefore depends on HKEY_LOCAL_MACHINE\WR8_Software being reachable under that
                // exact name when the command runs.
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // REG QUERY /S /K /F "*component*" searches subkey names recursively under Winners
                // and prints each matching key path. Each key gets owner and ACE via SetACL with
                // -ot reg, then REG DELETE /F removes it with its subkeys and without a prompt.
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                // WaitForExit applies only to the process the object is bound to now, which is
                // this registry step. The winsxs and manifest launches before it are not waited on
                // directly.
                this.Remove_Process.WaitForExit();
                // From here the match text switches to the font's file-name part. For example, the
                // *Gabriola* WHERE pattern below selects every file under Windows\Fonts whose name
                // contains Gabriola.
                this.component_Removed = "Gabriola";
                this.folder_Removed = "Windows\\Fonts";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                // REG DELETE /V takes an exact value name rather than a pattern, so each font face
                // needs its own step, as the methods below show with several faces.
                this.component_Removed = "Gabriola (TrueType)";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                // There is no FOR loop here, so both SetACL calls target the Fonts key itself,
                // recursively with -rec cont_obj. Permissions therefore change across the whole
                // key, not just on the one value being deleted.
                this.Remove_Process.StartInfo.Arguments = "/C " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + this.folder_Removed + "\" /F /V \"" + this.component_Removed + "\"";
                this.Remove_Process.Start();
                // This wait covers only the value-deletion process started last. Close then
                // releases the object's hold on that process before the next font method starts
                // Remove_Process again.
                this.Remove_Process.WaitForExit();
                this.Remove_Process.Close();
            }
            catch (Exception exception2)
            {
                Exception exception = exception2;
                exception1 = exception;
                errorMessage = "" + exception1.Message + "";
                this.RemoverApply_Error();
            }
            // This line sits outside the try/catch, so it runs after both the success path and the
            // error path, and the worker reports progress exactly once per font. totalCompo is
            // passed unchanged; this method does not change it.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Follows the same stage order as RemoveFonts_Gabriola, but deletes two Fonts values, the
        /// regular and Bold faces. Any other Gadugi value in that key stays, even though the file
        /// step deletes every file whose name contains the match text.
        /// </summary>
        private void RemoveFonts_Gadugi()
        {
            string errorMessage;
            Exception exception1;
            errorMessage = null;
            exception1 = null;
            try
            {
                this.component_Removed = "windows-font-truetype-gadugi";
                this.folder_Removed = "Windows\\winsxs";
                // Same recursive directory listing and substring filter as the other fonts; only
                // component_Removed differs, so any winsxs folder name containing
                // "windows-font-truetype-gadugi" is removed.
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                this.Remove_Process.Start();
                this.folder_Removed = "Windows\\winsxs\\Manifests";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                // This launch starts right after the directory step without waiting, so manifest
                // deletion can run while winsxs folders are still being removed.
                this.Remove_Process.Start();
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                // This wait holds back the Fonts-folder stage until the Winners key deletion has
                // finished.
                this.Remove_Process.WaitForExit();
                this.component_Removed = "gadugi";
                this.folder_Removed = "Windows\\Fonts";
                // The pattern becomes *gadugi*, so every file in Windows\Fonts whose name contains
                // it is deleted, covering all faces of the family in that folder.
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.component_Removed = "Gadugi (TrueType)";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                this.Remove_Process.StartInfo.Arguments = "/C " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + this.folder_Removed + "\" /F /V \"" + this.component_Removed + "\"";
                this.Remove_Process.Start();
                // folder_Removed is set again to the same key so the argument string is built the
                // same way. The recursive SetACL pass over the whole Fonts key therefore runs a
                // second time before this value is deleted.
                this.component_Removed = "Gadugi Bold (TrueType)";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";

                this.Remove_Process.StartInfo.Arguments = "/C " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + this.folder_Removed + "\" /F /V \"" + this.component_Removed + "\"";
                this.Remove_Process.Start();
                // Only this second value deletion is awaited. The first one, started just above,
                // is not waited on separately.
                this.Remove_Process.WaitForExit();
                this.Remove_Process.Close();
            }
            catch (Exception exception2)
            {
                Exception exception = exception2;
                exception1 = exception;
                errorMessage = "" + exception1.Message + "";
                this.RemoverApply_Error();
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Same sequence as RemoveFonts_Gadugi, with two Fonts values deleted, the regular and Bold
        /// faces of Gautami, and the same waits after the Winners step and after the last value.
        /// </summary>
        private void RemoveFonts_Gautami()
        {
            string errorMessage;
            Exception exception1;
            errorMessage = null;
            exception1 = null;
            try
            {
                this.component_Removed = "windows-font-truetype-gautami";
                this.folder_Removed = "Windows\\winsxs";
                // The substring "windows-font-truetype-gautami" picks out winsxs directories. Each
                // match is handed to SetACL and then to the two RD calls as a full path.
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                this.Remove_Process.Start();
                this.folder_Removed = "Windows\\winsxs\\Manifests";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // Every key under Winners whose name contains the component text is deleted
                // recursively. A key that does not match keeps its permissions, because SetACL
                // runs only on the paths the query prints.
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.component_Removed = "gautami";
                this.folder_Removed = "Windows\\Fonts";
                // The file search uses *gautami*, so the regular and Bold font files are both
                // removed by this single WHERE loop.
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.component_Removed = "Gautami (TrueType)";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                this.Remove_Process.StartInfo.Arguments = "/C " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + this.folder_Removed + "\" /F /V \"" + this.component_Removed + "\"";
                this.Remove_Process.Start();
                // The value name includes the face and the " (TrueType)" suffix exactly. A face
                // stored under any other value name is left in place.
                this.component_Removed = "Gautami Bold (TrueType)";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                this.Remove_Process.StartInfo.Arguments = "/C " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + this.folder_Removed + "\" /F /V \"" + this.component_Removed + "\"";
                this.Remove_Process.Start();
                // Waits on the Bold value deletion only, then Close releases the object for reuse
                // by the next font method.
                this.Remove_Process.WaitForExit();
                this.Remove_Process.Close();
            }
            catch (Exception exception2)
            {
                Exception exception = exception2;
                exception1 = exception;
                errorMessage = "" + exception1.Message + "";
                this.RemoverApply_Error();
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Same sequence again, but the Fonts stage deletes four values: regular, Bold, Bold Italic
        /// and Italic. That means four SetACL passes over the Fonts key and four REG DELETE calls,
        /// launched back to back with only the last one awaited.
        /// </summary>
        private void RemoveFonts_Georgia()
        {
            string errorMessage;
            Exception exception1;
            errorMessage = null;
            exception1 = null;
            try
            {
                this.component_Removed = "windows-font-truetype-georgia";
                this.folder_Removed = "Windows\\winsxs";
                // Directories whose path contains "windows-font-truetype-georgia" are taken over
                // and removed. Because the match is a substring, any longer name containing it is
                // removed too.
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                this.Remove_Process.Start();
                this.folder_Removed = "Windows\\winsxs\\Manifests";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                // The Winners deletion must finish before the Georgia font files are searched for
                // and deleted.
                this.Remove_Process.WaitForExit();
                this.component_Removed = "georgia";
                this.folder_Removed = "Windows\\Fonts";
                // *georgia* matches every file under Windows\Fonts whose name contains the text,
                // so all four faces' files are removed in this one loop.
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.component_Removed = "Georgia (TrueType)";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                this.Remove_Process.StartInfo.Arguments = "/C " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + this.folder_Removed + "\" /F /V \"" + this.component_Removed + "\"";
                this.Remove_Process.Start();
                this.component_Removed = "Georgia Bold (TrueType)";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                this.Remove_Process.StartInfo.Arguments = "/C " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + this.folder_Removed + "\" /F /V \"" + this.component_Removed + "\"";
                this.Remove_Process.Start();
                // Face names are spelled out in full, for example "Georgia Bold Italic
                // (TrueType)". Changing a face list means adding or removing one block like this
                // per value.
                this.component_Removed = "Georgia Bold Italic (TrueType)";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                this.Remove_Process.StartInfo.Arguments = "/C " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + this.folder_Removed + "\" /F /V \"" + this.component_Removed + "\"";
                this.Remove_Process.Start();
                this.component_Removed = "Georgia Italic (TrueType)";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                this.Remove_Process.StartInfo.Arguments = "/C " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + this.folder_Removed + "\" /F /V \"" + this.component_Removed + "\"";
                this.Remove_Process.Start();
                // Only the Italic value deletion, the last one started, is waited on before Close
                // releases the process.
                this.Remove_Process.WaitForExit();
                this.Remove_Process.Close();
            }
            catch (Exception exception2)
            {
                Exception exception = exception2;
                exception1 = exception;
                errorMessage = "" + exception1.Message + "";
                this.RemoverApply_Error();
            }
            // Reports progress whether or not the catch block ran, so the worker advances past
            // Georgia even if a launch threw.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
    }
}
