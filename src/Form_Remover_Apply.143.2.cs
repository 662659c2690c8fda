/*
 * Removes two keyboard-layout groups from an offline Windows image mounted at WR8_MountFolder by
 * running a long chain of command lines through the Remove_Process process object. Each step
 * stores a match string in component_Removed and a target path in folder_Removed, builds cmd-style
 * arguments from them, then starts the process and waits, so every step sees the previous one
 * finished. Before each delete, SetACL.exe from Folder_Apps takes ownership for the group named by
 * SID S-1-5-32-544 and grants it full control, so the files and keys can then be removed. Registry
 * steps act on hives expected under HKEY_LOCAL_MACHINE as WR8_Software and WR8_System. Both
 * methods report totalCompo to bGW_RemoverApply when done, whether or not an exception was caught.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Removes several things from the image, in order: winsxs folders, FileMaps and Manifests
        /// files, and servicing registry subkeys whose names contain "0809_" and then "0452_"; the
        /// KBDUK* files in System32 and SysWOW64; and the layout keys and values for 00000809 and
        /// 00000452 in both ControlSet001 and ControlSet002. Exit codes are never read, so a
        /// command that matches nothing or cannot delete simply lets the next one start. Only a
        /// thrown exception stops the sequence early.
        /// </summary>
        private void RemoveKeyboards_enGB()
        {
            Exception exception;
            string str = null;
            exception = null;
            // One try block covers every step, so the first exception abandons all the steps after
            // it.
            try
            {
                // component_Removed is a shared field that is read when each Arguments string is
                // built, so it must be set before the concatenation. It stays "0809_" for the next
                // five steps until it is reassigned.
                this.component_Removed = "0809_";
                // Relative to WR8_MountFolder, and the file steps join the two with one backslash.
                // For example, a mount folder of C:\Mount gives C:\Mount\Windows\winsxs.
                this.folder_Removed = "Windows\\winsxs";
                // FOR /F with tokens=* hands each whole output line to %X, so paths containing
                // spaces stay in one piece. The pipe is escaped as ^| so it runs inside the IN
                // ('...') query instead of splitting the outer command. DIR /A:D /B /S lists every
                // subdirectory with its full path, and findstr /C: keeps those that contain the
                // literal text. SetACL sets owner and ACE recursively (-rec cont_obj) before RD
                // removes the tree. The & operator runs each command whatever the previous one
                // returned.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" ^| findstr /C:\"", this.component_Removed, "\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"" });
                // Each Start is followed by WaitForExit, so the commands in this group run one
                // after another.
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Reassigning folder_Removed cannot affect the previous command, because its
                // arguments were already built into a finished string.
                this.folder_Removed = "Windows\\winsxs\\FileMaps";
                // WHERE /r searches the folder recursively for files whose names match *0809_* and
                // prints their full paths. Here owner and ACE are set in two separate SetACL
                // calls. DEL /A:A selects only files that have the archive attribute, so matches
                // without it stay in place.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = "Windows\\winsxs\\Manifests";
                // Same command shape as the FileMaps step, aimed at the winsxs\Manifests folder.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Registry paths are used as written, without WR8_MountFolder. The hive must
                // already be present under HKLM as WR8_Software, and nothing in this method loads
                // it. If the key is missing, REG QUERY fails and the loop body never runs.
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\PackageDetect";
                // REG QUERY /S /K /F searches subkey names below PackageDetect recursively for
                // *0809_*. Each printed key path becomes %X, is handed to SetACL as a registry
                // object (-ot reg), and is then deleted with all its subkeys by REG DELETE /F,
                // which also suppresses the confirmation prompt.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // Same search and delete under SideBySide\Winners, the last of the five steps for
                // this prefix.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
                this.Remove_Process.Start();
                // WaitForExit keeps the next component's commands from starting before the last
                // one of this group has finished.
                this.Remove_Process.WaitForExit();
                // The same five steps as above, now for paths and keys containing "0452_".
                this.component_Removed = "0452_";
                // Reset to winsxs because folder_Removed still holds the Winners registry path
                // from the step before.
                this.folder_Removed = "Windows\\winsxs";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" ^| findstr /C:\"", this.component_Removed, "\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = "Windows\\winsxs\\FileMaps";
                // WHERE and DEL now match *0452_*, since component_Removed was changed above.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = "Windows\\winsxs\\Manifests";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\PackageDetect";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // From here on the match is a file-name prefix rather than a substring.
                this.component_Removed = "KBDUK";
                this.folder_Removed = "Windows\\System32";
                // The pattern is "KBDUK*" with no leading wildcard, so only files whose names
                // start with KBDUK match. KBDUK.DLL would match, but a name that only contains
                // KBDUK further in would not.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Same removal in SysWOW64. If that folder does not exist in the image, WHERE
                // finds nothing and the step has no effect.
                this.folder_Removed = "Windows\\SysWOW64";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // A fixed key, so there is no FOR loop: SetACL and REG DELETE act on this one
                // path, deleting the key together with all its subkeys.
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\00000809";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"", this.folder_Removed, "\" /F" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Both control sets are handled because each is a separate key tree holding its
                // own copy of this key.
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\00000809";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"", this.folder_Removed, "\" /F" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // component_Removed now holds a value name rather than a search pattern; it is
                // passed to REG DELETE /V.
                this.component_Removed = "00000809";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                // SetACL still takes ownership of the whole DosKeybCodes key recursively, but REG
                // DELETE /V removes only the single value named 00000809, leaving the key and its
                // other values in place.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"", this.folder_Removed, "\" /F /V \"", this.component_Removed, "\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // ControlSet002 copy of the same single-value delete.
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"", this.folder_Removed, "\" /F /V \"", this.component_Removed, "\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Same single-value delete of 00000809, this time in the Nls\Locale key.
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"", this.folder_Removed, "\" /F /V \"", this.component_Removed, "\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"", this.folder_Removed, "\" /F /V \"", this.component_Removed, "\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // The 00000452 layout keys are deleted whole while component_Removed still holds
                // 00000809. These two steps read only folder_Removed, so that older value does not
                // reach their command lines.
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\00000452";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"", this.folder_Removed, "\" /F" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\00000452";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"", this.folder_Removed, "\" /F" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Must be set before the next four value deletions, which pass it to /V.
                this.component_Removed = "00000452";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"", this.folder_Removed, "\" /F /V \"", this.component_Removed, "\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // ControlSet002 copy of the DosKeybCodes value delete for 00000452.
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"", this.folder_Removed, "\" /F /V \"", this.component_Removed, "\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"", this.folder_Removed, "\" /F /V \"", this.component_Removed, "\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Last step: the ControlSet002 Locale value for 00000452.
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"", this.folder_Removed, "\" /F /V \"", this.component_Removed, "\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Reached only when every step above ran without an exception; the catch path
                // skips it.
                this.Remove_Process.Close();
            }
            catch (Exception exception1)
            {
                exception = exception1;
                str = string.Concat("", exception.Message, "");
                // Any exception from building the arguments, Start or WaitForExit lands here and
                // skips all remaining steps. RemoverApply_Error is then called with no arguments.
                this.RemoverApply_Error();
            }
            // Runs after both the success path and the catch path, so totalCompo is reported even
            // when the steps stopped early.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Removes the US English ("0409_") winsxs folders and manifests and the 0409 MIME language
        /// value. Unlike the UK layout steps, it does not touch FileMaps, the servicing registry
        /// keys or the keyboard layout keys.
        /// </summary>
        private void RemoveKeyboards_enUS()
        {
            Exception exception;
            string str = null;
            exception = null;
            try
            {
                // Substring match on the full path: any winsxs folder or manifest whose path
                // contains "0409_" is removed, whatever comes before those digits.
                this.component_Removed = "0409_";
                // Only winsxs is searched for folders; FileMaps is not touched for this component.
                this.folder_Removed = "Windows\\winsxs";
                // Uses the combined SetACL call, with both the owner and the ACE action in one
                // invocation, and then runs RD /S /Q on each matched folder.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" ^| findstr /C:\"", this.component_Removed, "\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Reassigned before the next Arguments string is built, because the concatenation
                // reads the field at that moment.
                this.folder_Removed = "Windows\\winsxs\\Manifests";
                // WHERE /r with *0409_* returns the full paths of matching files. DEL /A:A deletes
                // only those that carry the archive attribute.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
                this.Remove_Process.Start();
                // Waits for the manifest command. The folder command before it was waited for too,
                // so both have finished when the registry step begins.
                this.Remove_Process.WaitForExit();
                // Drops the underscore because here it is a value name for REG DELETE /V, not a
                // search pattern.
                this.component_Removed = "0409";
                // Read from a hive expected under HKLM as WR8_Software; the mount folder is not
                // part of this path.
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\MIME\\Database\\Rfc1766";
                // No loop here: ownership and full control are set on the whole Rfc1766 key
                // recursively, and then only the value named 0409 is deleted.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"", this.folder_Removed, "\" /F /V \"", this.component_Removed, "\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Closed only on the success path, as in the UK method.
                this.Remove_Process.Close();
            }
            catch (Exception exception1)
            {
                exception = exception1;
                str = string.Concat("", exception.Message, "");
                // An exception from any step skips the rest, including Close, and calls
                // RemoverApply_Error.
                this.RemoverApply_Error();
            }
            // Reported after either path, so the progress count advances even when a step threw.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
    }
}
