/*
 * Removes the Character Map and ClearType Tuner accessories from a Windows image mounted at
 * WR8_MountFolder, and removes related registry keys found under HKLM\WR8_Software. Both methods
 * reuse the shared Remove_Process and launch one command line per location. Each step sets
 * component_Removed to the name fragment to match and folder_Removed to where to search. It then
 * builds an argument string that lists the matching paths, makes the built-in Administrators group
 * owner with full control using SetACL.exe from Folder_Apps, and deletes each match. Commands are
 * started in small groups, and only the last start in each group is waited on. Exceptions go to
 * RemoverApply_Error, and both methods then report totalCompo through bGW_RemoverApply.
 */
namespace BelraTro {
    using Microsoft.Win32;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Resources;
    using System.Windows.Forms;

    public partial class Form_Remover_Apply : Form {

        /// <summary>
        /// Removes Character Map in four stages. First come its component store folders, manifests
        /// and Winners registry keys, then files whose names contain charmap, then its Start Menu
        /// shortcut, and last a set of .uce data files in System32 and SysWOW64. Only
        /// StartInfo.Arguments is set here, so the executable and other start options come from
        /// however Remove_Process was set up beforehand.
        /// </summary>
        private void RemoveAccessories_CharacterMap() {
            // text is null, so the string built in the catch block is just the exception message.
            const string text = null;
            Exception e = null;
            try {
                // component_Removed and folder_Removed are form fields, not locals, so their last
                // values stay set after this method returns. Each command string reads them at the
                // moment it is built.
                this.component_Removed = "windows-charmap";
                this.folder_Removed = "Windows\\winsxs";
                // FOR /F with tokens=* runs the DO part once per output line, with %X holding the
                // whole line. DIR /A:D /B /S prints the full path of every directory under winsxs,
                // and findstr /C: keeps the lines containing the literal text. For each kept path,
                // SetACL makes S-1-5-32-544 (the built-in Administrators group) owner and grants
                // it full control recursively, and then RD /S /Q deletes the tree. With
                // WR8_MountFolder set to D:\Mount, the listing root is D:\Mount\Windows\winsxs.
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Start does not wait for the command to finish, and the next Start follows at
                // once, so the commands of one group can run at the same time.
                this.Remove_Process.Start();
                this.folder_Removed = "Windows\\winsxs\\Manifests";
                // WHERE /r searches the Manifests folder recursively for file names matching
                // *windows-charmap*. DEL /F /Q /A:A deletes without prompting, forces deletion of
                // read-only files, and selects only files that carry the archive attribute.
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // REG QUERY /S /K /F searches key names below the Winners key for the wildcard and
                // prints the matching key paths. SetACL then works with -ot reg instead of -ot
                // file, and REG DELETE /F removes each key without prompting. This path has no
                // WR8_MountFolder prefix, so it addresses HKLM\WR8_Software in the registry of the
                // machine running the command.
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                // WaitForExit applies only to the process from the most recent Start, here the
                // registry pass. This is where the first group is treated as finished before the
                // fragment changes to charmap.
                this.Remove_Process.WaitForExit();
                this.component_Removed = "charmap";
                this.folder_Removed = "Windows\\System32";
                // The bare fragment charmap is used, so *charmap* matches any file at any depth
                // under System32 whose name contains it, including files in subfolders.
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                // The SysWOW64 pass reuses component_Removed, so that field must not change
                // between the System32 and SysWOW64 searches.
                this.folder_Removed = "Windows\\SysWOW64";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.component_Removed = "Character Map.lnk";
                // This name is matched by the DIR /A:-D listing below, which lists files only
                // and filters them through a literal findstr match.
                this.folder_Removed = "ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Accessories\\System Tools";
                // This search uses WHERE /r with the pattern *Character Map.lnk*, and the pattern
                // is quoted so that the space stays part of it. It looks through the System Tools
                // folder and all of its subfolders.
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.folder_Removed = "Users\\Default\\AppData\\Roaming\\Microsoft\\Windows\\Start Menu";
                // DEL removes each matching shortcut file found at any depth below this
                // folder.
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:-D /B /S \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.folder_Removed = "Windows\\ServiceProfiles";
                // ServiceProfiles gets the same file-only DIR listing and literal findstr match,
                // so a shortcut with this name in any service profile folder is deleted.
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:-D /B /S \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                // Waits for the ServiceProfiles pass before the .uce stages begin.
                this.Remove_Process.WaitForExit();
                // From here on, each .uce name gets its own pair of WHERE searches, System32 then
                // SysWOW64, followed by a wait. The pattern wraps the name in asterisks, so
                // *bopomofo.uce* also matches longer names that contain it.
                this.component_Removed = "bopomofo.uce";
                this.folder_Removed = "Windows\\System32";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.folder_Removed = "Windows\\SysWOW64";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Same two-folder pattern as the previous stage. Only component_Removed changes,
                // and folder_Removed is set again because the previous stage left it at SysWOW64.
                this.component_Removed = "gb2312.uce";
                this.folder_Removed = "Windows\\System32";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.folder_Removed = "Windows\\SysWOW64";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // kanji_ has no extension, so *kanji_* matches every file under those folders
                // whose name contains kanji_, whatever its extension.
                this.component_Removed = "kanji_";
                this.folder_Removed = "Windows\\System32";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.folder_Removed = "Windows\\SysWOW64";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.component_Removed = "korean.uce";
                this.folder_Removed = "Windows\\System32";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.folder_Removed = "Windows\\SysWOW64";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.component_Removed = "ShiftJIS.uce";
                this.folder_Removed = "Windows\\System32";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.folder_Removed = "Windows\\SysWOW64";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.component_Removed = "SubRange.uce";
                this.folder_Removed = "Windows\\System32";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.folder_Removed = "Windows\\SysWOW64";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.component_Removed = "ideograf.uce";
                this.folder_Removed = "Windows\\System32";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.folder_Removed = "Windows\\SysWOW64";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Close is reached only when every Start ran without throwing. If an exception
                // occurs earlier, control jumps to the catch block and this call is skipped.
                this.Remove_Process.Close();
            }
            catch (Exception ex) {
                e = ex;
                string str2 = text + e.Message;
                // Only exceptions thrown by this code, such as a failed Start, reach this point.
                // Failures inside the commands themselves do not, because exit codes and output
                // are not read here.
                this.RemoverApply_Error();
            }
            // This call sits outside the try block, so totalCompo is reported both after success
            // and after RemoverApply_Error has run.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Removes ClearType Tuner in four parts: its component store folders, its manifests and
        /// Winners keys, files in System32 and SysWOW64 whose names contain cttune, and keys under
        /// HKLM\WR8_Software\Classes whose names contain cttunesvr or one of four GUID strings. It
        /// follows the same steps, error handling and progress report as the Character Map method.
        /// </summary>
        private void RemoveAccessories_CleartypeTuner() {
            string text = null;
            Exception e = null;
            try {
                this.component_Removed = "windows-cttune";
                this.folder_Removed = "Windows\\winsxs";
                // Same DIR and findstr listing as for Character Map, here keeping directory paths
                // under winsxs that contain windows-cttune.
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                this.Remove_Process.Start();
                this.folder_Removed = "Windows\\winsxs\\Manifests";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                // No wait follows the Winners query here, so the cttune file searches may start
                // while that registry pass is still running.
                this.Remove_Process.Start();
                this.component_Removed = "cttune";
                this.folder_Removed = "Windows\\System32";
                // *cttune* matches any file name containing cttune, and that includes names
                // containing cttunesvr.
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.folder_Removed = "Windows\\SysWOW64";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                // This wait covers only the SysWOW64 search started just before it.
                this.Remove_Process.WaitForExit();
                // The GUID string is matched as a substring of key names anywhere under Classes.
                // Because the pattern is *GUID*, a key whose name wraps the GUID in braces still
                // matches.
                this.component_Removed = "C3A34354-660F-41EE-B072-2AEA5E3A80AF";
                this.folder_Removed = "HKLM\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                // cttunesvr is a key-name fragment here as well, so any Classes key whose name
                // merely contains it is deleted.
                this.component_Removed = "cttunesvr";
                this.folder_Removed = "HKLM\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.component_Removed = "32BA16FD-77D9-4AFB-9C9F-703E92AD4BFF";
                this.folder_Removed = "HKLM\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                // This wait covers only the third Classes query. The two queries started before it
                // are not waited on individually.
                this.Remove_Process.WaitForExit();
                // The last two GUID queries form one more group under Classes, which ends with the
                // wait below.
                this.component_Removed = "5A6046F6-7B79-435B-908E-0C252F8FFACD";
                this.folder_Removed = "HKLM\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.component_Removed = "7CDB4C42-D09D-4532-AF9D-B941DF2F3E24";
                this.folder_Removed = "HKLM\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + this.Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // As in the Character Map method, Close is reached only on the path where no
                // exception was thrown.
                this.Remove_Process.Close();
            }
            catch (Exception ex) {
                e = ex;
                string str2 = text + e.Message;
                this.RemoverApply_Error();
            }
            // Runs after both the success path and the catch path, so the caller always receives a
            // progress report with totalCompo.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
    }
}
