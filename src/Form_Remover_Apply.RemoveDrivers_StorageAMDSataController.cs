/*
 * Removes two AMD storage driver components, first "amdsata" and then "amdxata", from an offline
 * Windows image under WR8_MountFolder and, when ActivateBootMount is checked, from a second image
 * under WR8_MountBootFolder. Each pass writes a cmd command line into the shared
 * Remove_Process.StartInfo.Arguments, starts it and waits for it, so passes run strictly one after
 * another. The fields component_Removed and folder_Removed carry the current name and search root
 * from one step to the next. Every pass finds matching folders, files or registry keys, makes the
 * Administrators group their owner with SetACL, grants that group full control and then deletes
 * them.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Runs a fixed sequence of removal passes: ten for the main image (five file-system passes
        /// and four registry passes for "amdsata", then the same nine for "amdxata") and eighteen
        /// more for the boot image when that option is on. Each pass uses the same pattern: set
        /// component_Removed and folder_Removed, build the arguments, Start, then WaitForExit. No
        /// exit code is read, so a pass that deletes nothing or fails inside cmd still lets the
        /// next pass run. Only a .NET exception, for example from Process.Start, stops the sequence
        /// and reaches the catch block.
        /// </summary>
        private void RemoveDrivers_StorageAMDSataController()
        {
            // The caught exception is kept here so the catch block can add its Message to text.
            System.Exception e;
            string text = null;
            e = null;
            try
            {
                // component_Removed is a class field rather than a local, so the value set here is
                // what every following pass embeds in its search, until it is changed to "amdxata"
                // before the second round.
                component_Removed = "amdsata";
                // The first pass searches folders, not files. With WR8_MountFolder as, say,
                // D:\Mount, the DIR command lists every directory below
                // D:\Mount\Windows\System32\DriverStore\FileRepository.
                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                // FOR /F runs the quoted command and loops over its output lines, and "tokens=*
                // delims= " keeps each whole line, including spaces in paths, in %X. The caret in
                // ^| escapes the pipe, so it belongs to the inner DIR command and does not pipe
                // the FOR itself. DIR /A:D /B /S prints the full path of every subfolder. findstr
                // /C: keeps the lines that contain the name as a literal, case-sensitive substring
                // anywhere in the path, so subfolders of a matching folder are listed too. A
                // single % is the right form because this runs as a command line, not from a batch
                // file.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    this.WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" ^| findstr /C:\"",
                    component_Removed,
                    "\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                // This pass is waited for, so it has ended before the WinSxS pass begins.
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Same folder search as the previous pass, applied across the whole WinSxS tree of
                // the mounted image.
                folder_Removed = "Windows\\WinSxS";
                // For each matching folder, SetACL first makes S-1-5-32-544, the well-known SID of
                // the built-in Administrators group, the owner, recursing through containers and
                // objects. It then adds a full-control entry for that group. Ownership comes first
                // because an owner can always change the DACL, so the ACE step works even on
                // folders whose existing permissions deny the current account. Only after both
                // steps does RD /S /Q remove the folder and its contents without prompting.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    this.WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" ^| findstr /C:\"",
                    component_Removed,
                    "\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                this.Remove_Process.Start();
                // Start replaces the process that Remove_Process refers to, so this waits only for
                // the WinSxS pass just started. The FileRepository pass before it was already
                // awaited, so both folder passes have ended when the file passes below begin.
                this.Remove_Process.WaitForExit();
                // The passes from here on match file names instead of folder paths. WHERE /r
                // searches recursively under the root for files named like "*amdsata*", so a
                // folder whose name contains the string but holds differently named files is not
                // touched here.
                folder_Removed = "Windows\\Inf";
                // WHERE prints one full path per matching file. When nothing matches, it writes
                // only to standard error, FOR /F gets no lines and the body never runs. DEL /F
                // removes read-only files too, and /Q suppresses prompts. /A:A limits the deletion
                // to files that have the archive attribute, so a matching file without it survives
                // the pass even though its owner and ACL have already been changed.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    this.WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" \"*",
                    component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                this.Remove_Process.Start();
                // With /C, the shell exits once the whole FOR loop has finished, so this wait
                // returns only after every matching file has been processed.
                this.Remove_Process.WaitForExit();
                // Searches the driver binaries folder of the mounted image with the same file-name
                // match.
                folder_Removed = "Windows\\System32\\Drivers";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    this.WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" \"*",
                    component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // The root is all of DriverStore, which includes FileRepository. This pass catches
                // matching files that the earlier folder pass left behind, for example files
                // sitting in FileRepository folders whose own names do not contain the component
                // name.
                folder_Removed = "Windows\\System32\\DriverStore";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    this.WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" \"*",
                    component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Manifests inside WinSxS are files, so the WinSxS folder pass does not remove
                // them unless their parent folder also matched. This file pass removes them by
                // name.
                folder_Removed = "Windows\\WinSxS\\Manifests";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    this.WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" \"*",
                    component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // The registry passes use a key path, not a folder, so WR8_MountFolder is not part
                // of the command. They find something only if keys exist under this HKLM path when
                // the pass runs.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // REG QUERY /S /K /F "*amdsata*" searches this key and all its subkeys, matching
                // key names only, and prints each match as a full key path. SetACL runs with -ot
                // reg so owner and ACE changes apply to registry keys. REG DELETE /F then removes
                // each listed key and its subtree without asking. A key already removed together
                // with a matching parent fails quietly, because nothing reads the result.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    folder_Removed,
                    "\" /S /K /F \"*",
                    component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Same registry pass over the Setup key of the mounted image's software hive.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    folder_Removed,
                    "\" /S /K /F \"*",
                    component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Searches ControlSet001\Services, where service entries are kept by key name.
                // This set is the only control set searched.
                folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    folder_Removed,
                    "\" /S /K /F \"*",
                    component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Last "amdsata" pass on the main image. It covers DriverDatabase in the system
                // hive of the mounted image.
                folder_Removed = "HKLM\\WR8_System\\DriverDatabase";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    folder_Removed,
                    "\" /S /K /F \"*",
                    component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                // This wait comes before component_Removed changes. The registry passes for
                // "amdsata" have each been waited on, so all have ended when the "amdxata" passes
                // begin.
                this.Remove_Process.WaitForExit();
                // The second round repeats all nine main-image passes with the new name. Only
                // component_Removed changes: folder_Removed is reset to FileRepository on the next
                // line, so the sequence starts over from the first root.
                component_Removed = "amdxata";
                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                // Identical arguments to the first "amdsata" folder pass. Only component_Removed
                // differs, so findstr now keeps paths that contain "amdxata".
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    this.WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" ^| findstr /C:\"",
                    component_Removed,
                    "\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                // Each Start is paired with its own WaitForExit, so this folder pass ends before
                // the WinSxS folder pass is built and started.
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                folder_Removed = "Windows\\WinSxS";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    this.WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" ^| findstr /C:\"",
                    component_Removed,
                    "\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // File-name passes for "amdxata" follow the same order as before: Inf, Drivers,
                // DriverStore, then WinSxS\Manifests.
                folder_Removed = "Windows\\Inf";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    this.WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" \"*",
                    component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                folder_Removed = "Windows\\System32\\Drivers";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    this.WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" \"*",
                    component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // As in the first round, searching all of DriverStore also reaches files inside
                // FileRepository folders that were not removed by name.
                folder_Removed = "Windows\\System32\\DriverStore";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    this.WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" \"*",
                    component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                folder_Removed = "Windows\\WinSxS\\Manifests";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    this.WR8_MountFolder,
                    "\\",
                    folder_Removed,
                    "\" \"*",
                    component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // The "amdxata" registry passes use the same four keys and the same order as the
                // "amdsata" ones.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    folder_Removed,
                    "\" /S /K /F \"*",
                    component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    folder_Removed,
                    "\" /S /K /F \"*",
                    component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    folder_Removed,
                    "\" /S /K /F \"*",
                    component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Final main-image pass. After its wait, the main image has been processed for
                // both names.
                folder_Removed = "HKLM\\WR8_System\\DriverDatabase";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    folder_Removed,
                    "\" /S /K /F \"*",
                    component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Close frees the resources tied to the process that just ended. The boot-image
                // passes below still set new arguments on this same component and start it again.
                this.Remove_Process.Close();
                // The boot-image passes run only when the ActivateBootMount box is checked.
                // Otherwise control goes straight to the progress report at the end.
                if (this.ActivateBootMount.Checked)
                {
                    // component_Removed still holds "amdxata" from the main-image round, so it is
                    // set back to "amdsata" before the boot passes begin.
                    component_Removed = "amdsata";
                    // The boot-image folder pass starts from all of System32 rather than
                    // DriverStore\FileRepository. DIR /S over System32 still reaches
                    // FileRepository, along with any other matching folder under System32.
                    folder_Removed = "Windows\\System32";
                    // Same command shape as the main-image folder passes, but rooted at
                    // WR8_MountBootFolder instead of WR8_MountFolder.
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                        this.WR8_MountBootFolder,
                        "\\",
                        folder_Removed,
                        "\" ^| findstr /C:\"",
                        component_Removed,
                        "\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Folder pass over the boot image's WinSxS tree, with the same path-substring
                    // match.
                    folder_Removed = "Windows\\WinSxS";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                        this.WR8_MountBootFolder,
                        "\\",
                        folder_Removed,
                        "\" ^| findstr /C:\"",
                        component_Removed,
                        "\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // File-name pass over the boot image's Inf folder.
                    folder_Removed = "Windows\\Inf";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                        this.WR8_MountBootFolder,
                        "\\",
                        folder_Removed,
                        "\" \"*",
                        component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // One WHERE /r over all of System32 stands in for the separate Drivers and
                    // DriverStore file passes used for the main image, because both folders sit
                    // under System32.
                    folder_Removed = "Windows\\System32";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                        this.WR8_MountBootFolder,
                        "\\",
                        folder_Removed,
                        "\" \"*",
                        component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Manifest files in the boot image's WinSxS are removed by name here, as in
                    // the main image.
                    folder_Removed = "Windows\\WinSxS\\Manifests";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                        this.WR8_MountBootFolder,
                        "\\",
                        folder_Removed,
                        "\" \"*",
                        component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // This root is written as HKEY_LOCAL_MACHINE while the others use HKLM. REG
                    // accepts both spellings of the root key, so the search behaves the same. The
                    // boot passes read keys under names carrying a WR8_Boot_ prefix, so they never
                    // touch the main image's keys.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                        folder_Removed,
                        "\" /S /K /F \"*",
                        component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Boot-image SideBySide Winners keys whose names contain the current component
                    // name are deleted here.
                    folder_Removed = "HKLM\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                        folder_Removed,
                        "\" /S /K /F \"*",
                        component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Service keys of the boot image, again limited to ControlSet001.
                    folder_Removed = "HKLM\\WR8_Boot_System\\ControlSet001\\Services";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                        folder_Removed,
                        "\" /S /K /F \"*",
                        component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // The wait after the DriverDatabase pass means "amdxata" starts only once this
                    // last "amdsata" boot pass has ended. The earlier registry passes were each
                    // waited on after their own Start.
                    folder_Removed = "HKLM\\WR8_Boot_System\\DriverDatabase";
                    // Same REG QUERY and REG DELETE shape as the other registry passes, rooted at
                    // the boot image's DriverDatabase.
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                        folder_Removed,
                        "\" /S /K /F \"*",
                        component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Switches to the second name for the boot image. The nine boot passes below
                    // mirror the "amdsata" boot passes one for one.
                    component_Removed = "amdxata";
                    folder_Removed = "Windows\\System32";
                    // The folder pass starts again from System32 of the boot image, now keeping
                    // paths that contain "amdxata".
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                        this.WR8_MountBootFolder,
                        "\\",
                        folder_Removed,
                        "\" ^| findstr /C:\"",
                        component_Removed,
                        "\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // WinSxS folder pass for "amdxata" in the boot image.
                    folder_Removed = "Windows\\WinSxS";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                        this.WR8_MountBootFolder,
                        "\\",
                        folder_Removed,
                        "\" ^| findstr /C:\"",
                        component_Removed,
                        "\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Start of the boot-image file-name passes for "amdxata": Inf, System32 and
                    // WinSxS\Manifests, in the same order as before.
                    folder_Removed = "Windows\\Inf";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                        this.WR8_MountBootFolder,
                        "\\",
                        folder_Removed,
                        "\" \"*",
                        component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Covers Drivers, DriverStore and any other place under System32 where a file
                    // name contains "amdxata".
                    folder_Removed = "Windows\\System32";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                        this.WR8_MountBootFolder,
                        "\\",
                        folder_Removed,
                        "\" \"*",
                        component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Removes matching manifest files from the boot image's WinSxS.
                    folder_Removed = "Windows\\WinSxS\\Manifests";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                        this.WR8_MountBootFolder,
                        "\\",
                        folder_Removed,
                        "\" \"*",
                        component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Boot-image registry passes for "amdxata" start with the Setup key, again
                    // spelled with the full root name.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                        folder_Removed,
                        "\" /S /K /F \"*",
                        component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Same Winners search as the other boot passes, now for "amdxata".
                    folder_Removed = "HKLM\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                        folder_Removed,
                        "\" /S /K /F \"*",
                        component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Services keys of the boot image that match "amdxata".
                    folder_Removed = "HKLM\\WR8_Boot_System\\ControlSet001\\Services";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                        folder_Removed,
                        "\" /S /K /F \"*",
                        component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Last pass of the whole method when the boot option is on.
                    folder_Removed = "HKLM\\WR8_Boot_System\\DriverDatabase";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                        folder_Removed,
                        "\" /S /K /F \"*",
                        component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Releases the component's resources after the last boot pass. This is reached
                    // only when every pass ran without a .NET exception.
                    this.Remove_Process.Close();
                }
            }
            catch (Exception ex)
            {
                // Any exception thrown by a Start, a WaitForExit or the checkbox read lands here.
                // The passes after the failing one never run, and the Close calls in the try block
                // are skipped.
                e = ex;
                // Adds the exception message to text, which starts as null. String.Concat treats
                // null as empty, so text ends up holding just the message.
                text = string.Concat(new string[]
                {
                    text,
                    e.Message,
                    ""
                });
                // RemoverApply_Error is the error path for the form. The method does not rethrow,
                // so execution always continues to the progress report.
                this.RemoverApply_Error();
            }
            // Reports totalCompo as progress through bGW_RemoverApply. It runs after both a
            // successful run and a caught failure, so the caller sees progress either way.
            this.bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
