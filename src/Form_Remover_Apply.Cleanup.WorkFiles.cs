/*
 * Removes one feature's files, side-by-side store folders and registry keys from a Windows image
 * mounted under WR8_MountFolder, using one shared Remove_Process to run a chain of command-line
 * steps one after another. Each step writes a search pattern into the component_Removed and
 * folder_Removed fields, builds an argument string from them, then starts the process and waits
 * for it to exit. Each command lists the matching paths, uses SetACL from Folder_Apps to take
 * ownership and grant full control on each one, and then deletes it. Later steps rely on field
 * values left by earlier ones, so the order of the assignments matters.
 */
namespace BelraTro
{
    using System;
    using System.Windows.Forms;
    using BelraTro.Properties;

    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Runs every removal step in a fixed order on the calling thread, blocking until each
        /// external command ends. Manifest files are skipped when
        /// ProtectWindowsFeaturesandNetFramework is checked; all the other steps always run. Exit
        /// codes are never read, so a command that matches or deletes nothing does not stop the
        /// later steps. Only an exception thrown in .NET, such as from Process.Start, ends the
        /// sequence early and leads to RemoverApply_Error.
        /// </summary>
        private void FeaturesCleanup_WorkFolders()
        {
            // Starts as null and collects exception messages in the catch block.
            string error = null;
            // Holds the last caught exception, and stays null when every step completes.
            Exception error1 = null;

            // Any exception skips all remaining steps, including the Close call at the end.
            try
            {
                // Checked is a bool, so "!= true" behaves like "not checked": the manifest files
                // are deleted only when the protection box is clear.
                if (ProtectWindowsFeaturesandNetFramework.Checked != true)
                {
                    // The pattern is matched literally against file names, double dot included,
                    // and WHERE puts a star before and after it, so any manifest whose name
                    // contains this text is selected.
                    this.component_Removed = "windows-e..riseclientsync-host";
                    // A relative path that is joined below as WR8_MountFolder plus a backslash
                    // plus this value, so every step works inside the mounted image and not on the
                    // running system.
                    this.folder_Removed = "Windows\\winsxs\\Manifests";
                    // FOR /F with "tokens=* delims= " takes each whole line that WHERE /r prints,
                    // a full file path, as %X, so paths with spaces stay intact. For each path the
                    // command sets the owner to the well-known Administrators SID S-1-5-32-544,
                    // then adds a full-control entry for that group, then runs DEL. Ownership
                    // comes first because the owner of an object can always rewrite its access
                    // list, which lets the ACE step succeed. DEL /A:A selects only files that
                    // carry the archive attribute.
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

                    // Start reuses the same Process object for each step; its StartInfo (other
                    // than Arguments) is set outside this method.
                    Remove_Process.Start();
                    // Waiting here keeps the steps strictly in sequence, because the next step
                    // overwrites Arguments and starts the process again.
                    Remove_Process.WaitForExit();

                    // Same manifest pass with the next pattern. The fields are overwritten before
                    // each step, so no step depends on the pattern of an earlier manifest step.
                    this.component_Removed = "windows-e..sync-host.resources";
                    this.folder_Removed = "Windows\\winsxs\\Manifests";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Each of the eight manifest patterns is handled the same way: search the
                    // Manifests folder, take ownership, grant access, delete.
                    this.component_Removed = "windows-e..clientsync-host-adm";
                    this.folder_Removed = "Windows\\winsxs\\Manifests";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    this.component_Removed = "windows-e..-host-adm.resources";
                    this.folder_Removed = "Windows\\winsxs\\Manifests";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Manifest files whose names contain this text are removed by the same WHERE,
                    // SetACL and DEL chain.
                    this.component_Removed = "windows-e..nc-host-gpextension";
                    this.folder_Removed = "Windows\\winsxs\\Manifests";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    this.component_Removed = "windows-e..extension.resources";
                    this.folder_Removed = "Windows\\winsxs\\Manifests";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Manifest files whose names contain this text are removed by the same chain
                    // as above.
                    this.component_Removed = "windows-e..host-shellnamespace";
                    this.folder_Removed = "Windows\\winsxs\\Manifests";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Last manifest pattern; this is the final step inside the protection check.
                    this.component_Removed = "windows-e..namespace.resources";
                    this.folder_Removed = "Windows\\winsxs\\Manifests";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                }

                // The rest of the method runs whatever the checkbox state. Each pattern from the
                // manifest pass is now used twice: first on matching folders under winsxs, then on
                // matching registry keys.
                this.component_Removed = "windows-e..riseclientsync-host";
                // Searching the whole winsxs tree means a folder anywhere below it whose full path
                // contains the pattern is selected, not only folders directly inside winsxs.
                this.folder_Removed = "Windows\\winsxs";
                // DIR /A:D /B /S prints the full path of every subfolder, and findstr /C: keeps
                // the lines that contain the pattern. The caret before the pipe escapes it, so the
                // pipe becomes part of the command that FOR runs and does not split the outer
                // command line. Each matching folder then gets new ownership, a full-control grant
                // on the folder and everything below it because of -rec cont_obj, and RD /S /Q,
                // which removes the whole tree without asking.
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

                // Blocks until all matching folders have been handled, before the registry step
                // reuses the process.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // An absolute registry path under HKEY_LOCAL_MACHINE with the key name
                // WR8_Software. It is not joined with WR8_MountFolder, so it names a location in
                // the live registry as written.
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // component_Removed is not reassigned here, so this step searches for the pattern
                // set just before the folder step. REG QUERY /S /K /F "*pattern*" searches key
                // names only, recursively, with wildcards on both sides. The SetACL calls use -ot
                // reg so they act on registry keys, and REG DELETE /F removes each key without
                // prompting.
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                // Registry keys are handled only after the folder step for the same pattern has
                // exited.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The folder and registry pair repeats for each pattern. Setting component_Removed
                // here also sets the search text for the registry step that follows.
                this.component_Removed = "windows-e..sync-host.resources";
                this.folder_Removed = "Windows\\winsxs";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // folder_Removed is switched back to the registry root after the folder step;
                // component_Removed keeps the value set at the start of this pair.
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Folder and registry pair for the next pattern, in the same folder-then-key
                // order.
                this.component_Removed = "windows-e..clientsync-host-adm";
                this.folder_Removed = "Windows\\winsxs";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Folder and registry pair for the next pattern; the registry step again reads
                // this component_Removed value.
                this.component_Removed = "windows-e..-host-adm.resources";
                this.folder_Removed = "Windows\\winsxs";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Folder and registry pair for the next pattern.
                this.component_Removed = "windows-e..nc-host-gpextension";
                this.folder_Removed = "Windows\\winsxs";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Folder and registry pair for the next pattern.
                this.component_Removed = "windows-e..extension.resources";
                this.folder_Removed = "Windows\\winsxs";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Folder and registry pair for the next pattern.
                this.component_Removed = "windows-e..host-shellnamespace";
                this.folder_Removed = "Windows\\winsxs";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Last folder and registry pair for the winsxs patterns.
                this.component_Removed = "windows-e..namespace.resources";
                this.folder_Removed = "Windows\\winsxs";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This pattern gets a star only after it, so only names that start with it match.
                // For example, WorkFolders.admx is selected and xWorkFolders.admx is not. It stays
                // in component_Removed for the System32 and SysWOW64 steps as well.
                this.component_Removed = "WorkFolders";
                // WHERE /r searches PolicyDefinitions recursively, so matching files in its
                // language subfolders are also found and deleted.
                this.folder_Removed = "Windows\\PolicyDefinitions";
                // Same WHERE, SetACL and DEL chain as the manifest pass, except that the pattern
                // has no leading star.
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + this.folder_Removed + "\" \"" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

                // Removes matching policy files before the search moves to the system folders.
                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // Only folder_Removed changes here; the WorkFolders prefix set earlier is reused,
                // so every file under System32 whose name starts with it is deleted.
                this.folder_Removed = "Windows\\System32";
                // Because the search is recursive, System32 is a large tree and this step may take
                // a long time; the method waits for it before going on.
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + this.folder_Removed + "\" \"" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Same prefix search under SysWOW64; if that folder does not exist in the image,
                // WHERE finds nothing and FOR runs no deletions.
                this.folder_Removed = "Windows\\SysWOW64";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + this.folder_Removed + "\" \"" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

                // The exit code of the failed or empty search is not checked, so the registry
                // steps still run.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // From here on every step searches key names under the Classes key below
                // WR8_Software. Each value is matched with a star before and after it, so any key
                // whose name contains the whole text, final character included, is selected.
                this.component_Removed = "179EE204-246C-4895-919F-5B1D2414B21Cf";
                // An absolute HKEY_LOCAL_MACHINE path like the SideBySide one, not placed under
                // the mount folder.
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                // REG QUERY /S /K /F lists matching key paths, and each one gets new ownership, a
                // full-control grant and REG DELETE /F. A deleted key takes its subkeys with it,
                // so a later line naming a subkey of an already deleted key only fails inside the
                // command.
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                // Each registry search waits for its deletions to finish before the next pattern
                // is set.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Next Classes search, using the same wildcard containment match.
                this.component_Removed = "47405ACE-008F-43AB-B6F0-91875029ADC7f";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Next Classes search by key-name containment.
                this.component_Removed = "6AD7D671-3199-4D10-9372-F44DAF1DC867f";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Next Classes search by key-name containment.
                this.component_Removed = "ECDB0924-4208-451E-8EE0-373C0956DE16f";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Next Classes search by key-name containment; a shorter form of this text is
                // searched again further down.
                this.component_Removed = "22AF56E3-F2E0-4A7E-AA0C-6B226EF5ABF8f";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Next Classes search. The pattern is lower case here; REG QUERY /F matches key
                // names without regard to case unless /C is given, which it is not here.
                this.component_Removed = "63260bce-a3fb-4a34-aa51-d4d8e877b62bf";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Next Classes search by key-name containment, in lower case like the one above.
                this.component_Removed = "97d47d56-3777-49fb-8e8f-90d7e30e1a1ef";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Next Classes search by key-name containment.
                this.component_Removed = "E61BF828-5E63-4287-BEF1-60B1A4FDE0E3f";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This text is a prefix of the pattern searched earlier, so with stars on both
                // sides it also matches any such key still present, plus keys that contain the
                // text without the final character.
                this.component_Removed = "22AF56E3-F2E0-4A7E-AA0C-6B226EF5ABF8";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Same containment rule as above, for the next pattern: a wider match than its
                // earlier longer form.
                this.component_Removed = "47405ACE-008F-43AB-B6F0-91875029ADC7";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Last registry search, again the shorter form of an earlier pattern.
                this.component_Removed = "E61BF828-5E63-4287-BEF1-60B1A4FDE0E3";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Close frees the resources held by Remove_Process after the last step. It is
                // reached only when no step threw, so the catch path leaves the process object
                // open.
                Remove_Process.Close();
            }
            catch (Exception e)
            {
                // Keeps the exception object; the remaining steps are not retried.
                error1 = e;
                // Concatenating a null string with a string gives just that string, so on the
                // first failure error holds only the message.
                error = error + e.Message + "";

                // RemoverApply_Error runs once per call, only when an exception was caught, after
                // which the method returns without running any further steps.
                RemoverApply_Error();
            }
        }

    }
}
