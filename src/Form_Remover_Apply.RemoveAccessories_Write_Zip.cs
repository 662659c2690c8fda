/*
 * Deletes two features from a mounted Windows image under WR8_MountFolder: the write.exe files
 * with their side-by-side folders, manifests and registry keys, and zipfldr.dll with its SendTo
 * shortcuts, file-type classes and shell entries. Each step writes a path into folder_Removed and
 * often a search term into component_Removed, builds a cmd command line from them, starts the
 * shared Remove_Process and waits for it before the next step reassigns the fields. A step either
 * searches for matching folders, files or registry keys and treats each match, or names one fixed
 * target; either way SetACL takes ownership, grants full control, then the item is deleted. Both
 * methods end by reporting totalCompo to bGW_RemoverApply, even after an error.
 */
using System;
using System.Windows.Forms;

namespace BelraTro {
    public partial class Form_Remover_Apply : Form {
        /// <summary>
        /// Runs seven commands in fixed order: winsxs folders, manifests and SideBySide Winners
        /// keys found by the text windows-write, then three fixed write.exe paths and the App Paths
        /// key. The registry steps read HKLM\WR8_Software, so that key must exist when this runs;
        /// if REG QUERY finds nothing, its error goes to stderr, FOR /F reads only stdout, and the
        /// loop body does not run.
        /// </summary>
        private void RemoveAccessories_Write() {
            // An exception from any step skips every later step of this method. Nothing here reads
            // the exit code of a run, so a command that fails inside the shell does not throw, and
            // the next step still runs.
            try {
                // Both fields are read when the argument string on the next line is built, so they
                // must be set first; with these values the search covers <mount>\Windows\winsxs.
                component_Removed = "windows-write"; folder_Removed = "Windows\\winsxs";
                // The arguments are cmd syntax: /C runs the line and then exits, and %X has one
                // percent sign because it is typed on a command line, not in a batch file. The
                // caret keeps the pipe to findstr inside the FOR's quoted command instead of
                // piping the whole FOR. DIR /A:D /B /S prints the full path of every folder below
                // winsxs, findstr /C: keeps lines containing windows-write as a literal string,
                // and tokens=* hands each whole line, spaces included, to %X.
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                                                     "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Start returns without waiting, so WaitForExit holds the code until this command
                // ends before the next one starts.
                Remove_Process.Start(); Remove_Process.WaitForExit();
                // Only folder_Removed changes; component_Removed keeps windows-write, so the next
                // search looks for files whose names contain that text.
                folder_Removed = "Windows\\winsxs\\Manifests";
                // WHERE /r walks the Manifests folder recursively and prints the full path of each
                // file matching *windows-write*. The owner is set before the ACE because, once it
                // owns the item, the group named by the well-known SID S-1-5-32-544 (built-in
                // Administrators) can rewrite its permissions, and the full-control entry then
                // lets DEL remove the file. The & joins run each command whether or not the
                // previous one succeeded.
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                                                     "DEL /F /Q /A:A \"%X\"";
                // This is a registry path, so unlike the file steps it is used without
                // WR8_MountFolder in front.
                Remove_Process.Start(); Remove_Process.WaitForExit(); folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // REG QUERY /S /K /F lists, recursively, the full names of keys whose names
                // contain windows-write. Each listed key goes to SetACL with -ot reg, which treats
                // the name as a registry object, and is then removed by REG DELETE /F, which skips
                // the confirmation prompt.
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                                                     "REG DELETE \"%X\" /F";
                // WaitForExit waits on the process this object started last. The commands started
                // before it were each waited on already.
                Remove_Process.Start(); Remove_Process.WaitForExit(); folder_Removed = "Windows\\write.exe";
                // From here each target is one fixed path, so there is no FOR loop and the path is
                // written out three times. For example, Windows\write.exe becomes
                // <WR8_MountFolder>\Windows\write.exe in both SetACL calls and in DEL. If the file
                // is absent, the three commands fail inside the shell and the method moves on.
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                     Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                                                     "DEL /F /Q /A:A \"" + WR8_MountFolder + "\\" + folder_Removed + "\"";
                // Same three commands for the copy under System32. The field is reassigned only
                // after the previous run has ended, so that command line was already used.
                Remove_Process.Start(); Remove_Process.WaitForExit(); folder_Removed = "Windows\\System32\\write.exe";
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                     Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                                                     "DEL /F /Q /A:A \"" + WR8_MountFolder + "\\" + folder_Removed + "\"";
                // Last file target: the copy under SysWOW64.
                Remove_Process.Start(); Remove_Process.WaitForExit(); folder_Removed = "Windows\\SysWOW64\\write.exe";
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                     Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                                                     "DEL /F /Q /A:A \"" + WR8_MountFolder + "\\" + folder_Removed + "\"";
                // A fixed registry key: SetACL uses -ot reg, and REG DELETE /F removes the key
                // together with its subkeys and values.
                Remove_Process.Start(); Remove_Process.WaitForExit(); folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\App Paths\\WRITE.EXE";
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                     Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                                                     "REG DELETE \"" + folder_Removed + "\" /F";
                // Close runs only after the seventh run has ended. If an earlier step threw, it is
                // skipped and the catch takes over.
                Remove_Process.Start(); Remove_Process.WaitForExit(); Remove_Process.Close();
            } catch (Exception e) { string errorMessage = "" + e.Message + ""; RemoverApply_Error(); }
            // This sits outside the try, so progress is reported after success and after an error
            // alike. The catch builds a local message string and calls RemoverApply_Error before
            // control reaches here.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Works in three phases on the same process object. First come the side-by-side folders,
        /// manifests and Winners keys for windows-zipfldr; then the zipfldr.dll files and the
        /// SendTo shortcut in three profiles; then registry keys, fixed ones first, followed by
        /// searches by substring and by GUID text. component_Removed is reassigned only where the
        /// search term changes, so a step that changes only folder_Removed keeps the previous term.
        /// </summary>
        private void RemoveAccessories_Zip() {
            try {
                // The first three steps mirror the write removal with windows-zipfldr as the term,
                // so any folder below winsxs whose full path contains that text is removed.
                component_Removed = "windows-zipfldr"; folder_Removed = "Windows\\winsxs";
                // findstr compares against the full path printed by DIR /B /S, so a match anywhere
                // in the path counts. Each matching folder is removed with RD /S /Q, which deletes
                // its whole tree without asking.
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     "FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                                                     "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start(); Remove_Process.WaitForExit();
                // Manifests are files, so this step uses WHERE and DEL instead of DIR and RD.
                folder_Removed = "Windows\\winsxs\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                                                     "DEL /F /Q /A:A \"%X\"";
                // The Winners keys are searched with the same windows-zipfldr term.
                Remove_Process.Start(); Remove_Process.WaitForExit(); folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                                                     "REG DELETE \"%X\" /F";
                // Both fields change here. The term becomes zipfldr.dll and the root becomes
                // System32, so WHERE /r returns every file under <mount>\Windows\System32 whose
                // name contains zipfldr.dll, including files in subfolders.
                Remove_Process.Start(); Remove_Process.WaitForExit(); component_Removed = "zipfldr.dll"; folder_Removed = "Windows\\System32";
                // The pattern wraps the term in asterisks, giving *zipfldr.dll*, so names with
                // text before or after it also match.
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                                                     "DEL /F /Q /A:A \"%X\"";
                // Only the root changes. The term stays zipfldr.dll, and the same search runs
                // under SysWOW64.
                Remove_Process.Start(); Remove_Process.WaitForExit(); folder_Removed = "Windows\\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                                                     "DEL /F /Q /A:A \"%X\"";
                // The new term contains spaces and parentheses. Because it sits inside the double
                // quotes of the WHERE pattern, it is passed as a single argument and does not
                // close the FOR's IN clause. The first SendTo folder searched is the one under
                // Users\Default.
                Remove_Process.Start(); Remove_Process.WaitForExit(); component_Removed = "Compressed (zipped) Folder.ZFSendToTarget"; folder_Removed = "Users\\Default\\AppData\\Roaming\\Microsoft\\Windows\\SendTo";
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                                                     "DEL /F /Q /A:A \"%X\"";
                // Same term in the next profile: the LocalService SendTo folder.
                Remove_Process.Start(); Remove_Process.WaitForExit(); folder_Removed = "Windows\\ServiceProfiles\\LocalService\\AppData\\Roaming\\Microsoft\\Windows\\SendTo";
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                                                     "DEL /F /Q /A:A \"%X\"";
                // Same term again for the NetworkService SendTo folder. After this run the file
                // phase is over.
                Remove_Process.Start(); Remove_Process.WaitForExit(); folder_Removed = "Windows\\ServiceProfiles\\NetworkService\\AppData\\Roaming\\Microsoft\\Windows\\SendTo";
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     "FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                                                     "DEL /F /Q /A:A \"%X\"";
                // Fixed class keys follow, one extension per step: .arc, .arj, .lzh, .z, .zip and
                // .zoo. Each key is owned, opened to full control and deleted with its subkeys. A
                // missing key only makes the three commands fail in the shell.
                Remove_Process.Start(); Remove_Process.WaitForExit(); folder_Removed = "HKLM\\WR8_Software\\Classes\\.arc";
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                     Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                                                     "REG DELETE \"" + folder_Removed + "\" /F";
                Remove_Process.Start(); Remove_Process.WaitForExit(); folder_Removed = "HKLM\\WR8_Software\\Classes\\.arj";
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                     Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                                                     "REG DELETE \"" + folder_Removed + "\" /F";
                Remove_Process.Start(); Remove_Process.WaitForExit(); folder_Removed = "HKLM\\WR8_Software\\Classes\\.lzh";
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                     Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                                                     "REG DELETE \"" + folder_Removed + "\" /F";
                Remove_Process.Start(); Remove_Process.WaitForExit(); folder_Removed = "HKLM\\WR8_Software\\Classes\\.z";
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                     Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                                                     "REG DELETE \"" + folder_Removed + "\" /F";
                Remove_Process.Start(); Remove_Process.WaitForExit(); folder_Removed = "HKLM\\WR8_Software\\Classes\\.zip";
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                     Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                                                     "REG DELETE \"" + folder_Removed + "\" /F";
                Remove_Process.Start(); Remove_Process.WaitForExit(); folder_Removed = "HKLM\\WR8_Software\\Classes\\.zoo";
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                     Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                                                     "REG DELETE \"" + folder_Removed + "\" /F";
                // The application entry for zipfldr.dll under Classes\Applications is removed the
                // same way.
                Remove_Process.Start(); Remove_Process.WaitForExit(); folder_Removed = "HKLM\\WR8_Software\\Classes\\Applications\\zipfldr.dll";
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                     Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                                                     "REG DELETE \"" + folder_Removed + "\" /F";
                // The key name contains a slash. Because it is quoted, it reaches SetACL and REG
                // as a single path.
                Remove_Process.Start(); Remove_Process.WaitForExit(); folder_Removed = "HKLM\\WR8_Software\\Classes\\MIME\\Database\\Content Type\\application/x-zip-compressed";
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                     Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                                                     "REG DELETE \"" + folder_Removed + "\" /F";
                // Searching resumes here. The term becomes Windows.zip, and REG QUERY lists every
                // key under the CommandStore shell path whose name contains it.
                Remove_Process.Start(); Remove_Process.WaitForExit(); component_Removed = "Windows.zip"; folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell";
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                                                     "REG DELETE \"%X\" /F";
                // The term stays Windows.zip while the same search repeats under the Wow6432Node
                // copy of that path.
                Remove_Process.Start(); Remove_Process.WaitForExit(); folder_Removed = "HKLM\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell";
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                                                     "REG DELETE \"%X\" /F";
                // Searches every key below HKLM\WR8_Software\Classes whose name contains this GUID
                // text. No /C is passed, so REG QUERY matches without regard to case.
                Remove_Process.Start(); Remove_Process.WaitForExit(); component_Removed = "E88DCCE0-B7B3-11d1-A9F0-00AA0060FA31"; folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                                                     "REG DELETE \"%X\" /F";
                Remove_Process.Start(); Remove_Process.WaitForExit();
                // The root is set again to the same Classes path; in this step and the next three
                // only the GUID term differs.
                component_Removed = "BD472F60-27FA-11cf-B8B4-444553540000"; folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                                                     "REG DELETE \"%X\" /F";
                Remove_Process.Start(); Remove_Process.WaitForExit();
                component_Removed = "888DCA60-FC0A-11CF-8F0F-00C04FD7D062"; folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                                                     "REG DELETE \"%X\" /F";
                Remove_Process.Start(); Remove_Process.WaitForExit();
                // Lowercase GUID text is found in keys stored in any case, since the search
                // ignores case.
                component_Removed = "b8cdcb65-b1bf-4b42-9428-1dfdb7ee92af"; folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                                                     "REG DELETE \"%X\" /F";
                Remove_Process.Start(); Remove_Process.WaitForExit();
                component_Removed = "ed9d80b9-d157-457b-9192-0e7280313bf0"; folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C " +
                                                     "FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
                                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                                                     "REG DELETE \"%X\" /F";
                // The last search is awaited before Close.
                Remove_Process.Start(); Remove_Process.WaitForExit(); Remove_Process.Close();
            } catch (Exception e) { string errorMessage = "" + e.Message + ""; RemoverApply_Error(); }
            // As in the write removal, this runs after the try block whether or not a step threw,
            // so each call reports totalCompo once.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
