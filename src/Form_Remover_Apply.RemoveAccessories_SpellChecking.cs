/*
 * Strips spell-checking and autocorrect items out of a Windows directory tree rooted at
 * WR8_MountFolder and out of registry keys under HKLM\WR8_Software. It does this by running one
 * shared Remove_Process again and again, each time with a new shell command line. Each step sets
 * the class members component_Removed and folder_Removed, splices them with WR8_MountFolder and
 * Folder_Apps into a FOR /F loop, then starts the process and blocks until it exits before the
 * next step is built. Inside each loop, SetACL.exe from Folder_Apps takes ownership of each match
 * and grants full control, then RD, DEL or REG DELETE removes it. Any exception ends the sequence
 * and goes to RemoverApply_Error, and progress is reported through bGW_RemoverApply either way.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {

        #region Begin Remove Process

        /// <summary>
        /// Runs every removal step in a fixed order, and returns only after all of them finish or
        /// one throws, because each step waits for its process to exit. Most search texts get the
        /// same three passes: matching directories under Windows\winsxs, matching files under
        /// Windows\winsxs\Manifests, then matching keys under the SideBySide\Winners key. The last
        /// groups use only some of these passes: directories in Windows\Globalization, files in
        /// System32 and SysWOW64, and keys under Classes.
        /// </summary>
        private void RemoveAccessories_SpellChecking()
        {
            Exception exception_Remove;
            string errorMessage;
            exception_Remove = null;
            try
            {
                // component_Removed is the text each pass searches for and folder_Removed is the
                // place it searches. Both are class members, not locals, so their last values stay
                // visible to the rest of the class after this method returns or throws.
                component_Removed = "windows-spelling";
                // Root of the directory pass. The path has no drive or leading separator because
                // it is appended to WR8_MountFolder after a backslash; with WR8_MountFolder =
                // "D:\Mount" the listing starts at D:\Mount\Windows\winsxs.
                folder_Removed = "Windows\\winsxs";
                // Directory pass. DIR /A:D /B /S prints the full path of every directory below the
                // root, and findstr /C keeps the lines that contain component_Removed anywhere in
                // the path, case-sensitively since findstr has no /I here. The pipe is escaped as
                // ^| so it belongs to the inner command and does not split the outer one. For each
                // match, -ownr sets the owner to the fixed SID, the ace action grants that SID
                // p:full, and RD /S /Q removes the tree. The & separators run each command whether
                // or not the one before it failed.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder, "\\", folder_Removed, "\" ^| findstr /C:\"", component_Removed, "\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"" });
                // Start launches a new process from the current StartInfo each time, so Arguments
                // must be assigned before this call. Reusing the one Process object lets every
                // step share whatever file name and other start settings it already carries.
                this.Remove_Process.Start();
                // Blocking here keeps the steps strictly sequential, so no two removal commands
                // run at once and the next assignment to Arguments cannot overlap a running pass.
                // The exit code is not read, so a command that fails inside the shell raises no
                // exception; only a failure to start or wait on the process reaches the catch
                // block.
                this.Remove_Process.WaitForExit();
                // The second pass looks for files, not directories, under the Manifests folder of
                // the same root.
                folder_Removed = "Windows\\winsxs\\Manifests";
                // File pass. WHERE /r lists the full path of every file below the root whose name
                // matches *component_Removed*, so the text may occur anywhere in the file name,
                // but a match in a parent folder name alone does not count, unlike the findstr
                // match in the directory pass. SetACL again runs with -ot file before DEL. /F lets
                // read-only files be deleted, /Q suppresses prompts, and /A:A limits deletion to
                // files that have the archive attribute set.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Registry pass. The path starts with HKLM and is used as is, without
                // WR8_MountFolder, so the keys searched are whatever exists under
                // HKLM\WR8_Software when the command runs.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // REG QUERY with /S /K /F "*text*" walks every subkey of the root and prints the
                // full name of each key whose name matches the wildcard, and each printed line
                // becomes %X. SetACL runs with -ot reg to take ownership of the key and grant full
                // control to the same fixed SID as the file passes, then REG DELETE /F removes the
                // key and its subkeys without asking. Ownership comes first because the owner of
                // an object can always rewrite its access list, which the second SetACL call
                // needs.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                // Same three passes with a new search text. folder_Removed is reassigned before
                // every pass and component_Removed at the start of every group, so each group
                // depends on no value left by its neighbours.
                component_Removed = "windows-s..tionaries-directory";
                folder_Removed = "Windows\\winsxs";
                // The whole argument string is rebuilt for every pass from the current member
                // values, so nothing from the previous command line carries over.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder, "\\", folder_Removed, "\" ^| findstr /C:\"", component_Removed, "\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                folder_Removed = "Windows\\winsxs\\Manifests";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                component_Removed = "windows-s..spellcheck.binaries";
                folder_Removed = "Windows\\winsxs";
                // FOR /F runs DIR and findstr to completion before the first removal, so the list
                // is fixed in advance. When one matching directory contains another, the inner
                // path is still visited after RD has removed its parent; that RD and the SetACL
                // calls before it fail on the missing path, and the loop moves on.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder, "\\", folder_Removed, "\" ^| findstr /C:\"", component_Removed, "\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                folder_Removed = "Windows\\winsxs\\Manifests";
                // When nothing matches, WHERE prints no paths to standard output, so the loop body
                // never runs and the pass ends without deleting anything and without raising an
                // exception here.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // The search text matches anywhere in a key name because it is wrapped in * on
                // both sides. REG QUERY /F without /C compares case-insensitively, so the casing
                // of component_Removed matters less here than in the directory pass.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                component_Removed = "windows-s..ries-catalan-update";
                folder_Removed = "Windows\\winsxs";
                // Each listed path reaches SetACL and RD inside double quotes, so names containing
                // spaces stay whole; tokens=* with a space delimiter keeps the entire output line
                // in %X instead of cutting it at the first space.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder, "\\", folder_Removed, "\" ^| findstr /C:\"", component_Removed, "\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                folder_Removed = "Windows\\winsxs\\Manifests";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                component_Removed = "windows-s..pellcheck.resources";
                folder_Removed = "Windows\\winsxs";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder, "\\", folder_Removed, "\" ^| findstr /C:\"", component_Removed, "\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                folder_Removed = "Windows\\winsxs\\Manifests";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                // Every pass matches its text as a substring, so a shorter text like this one can
                // match more paths and keys than the longer names above.
                component_Removed = "windows-s..onaries";
                folder_Removed = "Windows\\winsxs";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder, "\\", folder_Removed, "\" ^| findstr /C:\"", component_Removed, "\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                folder_Removed = "Windows\\winsxs\\Manifests";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                component_Removed = "windows-s..naries";
                folder_Removed = "Windows\\winsxs";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder, "\\", folder_Removed, "\" ^| findstr /C:\"", component_Removed, "\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                folder_Removed = "Windows\\winsxs\\Manifests";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                component_Removed = "windows-s..ling-spellcheck-etw";
                folder_Removed = "Windows\\winsxs";
                // -rec cont_obj makes SetACL apply the owner and access change to the directory
                // and to everything below it, which is what lets RD /S remove the whole tree.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder, "\\", folder_Removed, "\" ^| findstr /C:\"", component_Removed, "\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                folder_Removed = "Windows\\winsxs\\Manifests";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                component_Removed = "windows-s..ling-host.resources";
                folder_Removed = "Windows\\winsxs";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder, "\\", folder_Removed, "\" ^| findstr /C:\"", component_Removed, "\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                folder_Removed = "Windows\\winsxs\\Manifests";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                component_Removed = "windows-s..ionaries-deployment";
                folder_Removed = "Windows\\winsxs";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder, "\\", folder_Removed, "\" ^| findstr /C:\"", component_Removed, "\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                folder_Removed = "Windows\\winsxs\\Manifests";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                component_Removed = "windows-s..ictionaries";
                folder_Removed = "Windows\\winsxs";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder, "\\", folder_Removed, "\" ^| findstr /C:\"", component_Removed, "\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                folder_Removed = "Windows\\winsxs\\Manifests";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                component_Removed = "windows-s..dictionaries";
                folder_Removed = "Windows\\winsxs";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder, "\\", folder_Removed, "\" ^| findstr /C:\"", component_Removed, "\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                folder_Removed = "Windows\\winsxs\\Manifests";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                // This text has no "windows-s.." prefix, so the group matches any directory path,
                // file name or key name under the three roots that contains it.
                component_Removed = "autocorrect_";
                folder_Removed = "Windows\\winsxs";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder, "\\", folder_Removed, "\" ^| findstr /C:\"", component_Removed, "\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                folder_Removed = "Windows\\winsxs\\Manifests";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                // Only a directory pass runs for this text, rooted at Windows\Globalization
                // instead of winsxs; no file or registry pass follows.
                component_Removed = "SpellDictionaries";
                folder_Removed = "Windows\\Globalization";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder, "\\", folder_Removed, "\" ^| findstr /C:\"", component_Removed, "\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                // For this text and the next one, only file passes run, once under
                // Windows\System32 and once under Windows\SysWOW64, so matching files in either
                // folder are deleted, while directories and registry keys with the name are left
                // in place.
                component_Removed = "MsSpellCheckingHost";
                folder_Removed = "Windows\\System32";
                // WHERE /r descends into every subfolder of System32, so matching files anywhere
                // in that tree are deleted, not only those directly inside it.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                folder_Removed = "Windows\\SysWOW64";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                component_Removed = "MsSpellCheckingFacility";
                folder_Removed = "Windows\\System32";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                folder_Removed = "Windows\\SysWOW64";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                // Registry-only group: the text is matched as part of key names anywhere below the
                // Classes key, and each matching key is deleted together with its subkeys.
                component_Removed = "F1425A67-1545-44A2-AB59-8DF1020452D9";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                // Same registry-only pass with a second search text under the same root.
                component_Removed = "7AB36653-1796-484B-BDFA-E74F1DB7C1DC";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                // Releases the Process object's resources. It sits at the end of the try block, so
                // it is reached only when every Start and WaitForExit before it returned normally.
                this.Remove_Process.Close();
            }
            catch (Exception exception_Remove_Object)
            {
                exception_Remove = exception_Remove_Object;
                errorMessage = "" + exception_Remove.Message + "";
                // Hands control to the form's error routine with no arguments. At this point
                // component_Removed and folder_Removed still hold the step that was being built or
                // run when the exception was thrown.
                this.RemoverApply_Error();
            }
            // Runs after the try and the catch alike, so bGW_RemoverApply reports totalCompo as
            // progress both after a full run and after an exception.
            this.bGW_RemoverApply.ReportProgress(totalCompo);
        }

        #endregion Begin Remove Process

    }
}
