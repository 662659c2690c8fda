/*
 * Deletes four driver components, found by the name patterns adp94xx, adpahci, arc. and arcsas,
 * from a Windows folder tree under WR8_MountFolder and from registry keys under HKLM whose names
 * begin WR8_. When ActivateBootMount is checked, it repeats the work for the tree under
 * WR8_MountBootFolder and for keys beginning WR8_Boot_. Each step builds a command line in cmd
 * syntax into Remove_Process.StartInfo.Arguments, starts it and waits for it, so the steps run
 * strictly one after another. The instance fields component_Removed and folder_Removed carry the
 * current pattern and search root into each argument string, so both must be set before that
 * string is built. An exception ends the sequence and calls RemoverApply_Error, and progress is
 * reported in either case.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// For the tree under WR8_MountFolder this runs ten commands per pattern in a fixed order,
        /// 40 in all. Two are directory passes (FileRepository, winsxs), four are file passes (Inf,
        /// System32\Drivers, DriverStore, winsxs\Manifests) and four are registry passes (Winners,
        /// Setup, Services, DriverDatabase). The arc. group adds one Registry_Cleanup call. With
        /// the boot option on, nine more per pattern run for WR8_MountBootFolder, 36 in all.
        /// Nothing is returned, and no exit code is read. To add a pattern, copy a whole group and
        /// change only the component_Removed assignment at its head.
        /// </summary>
        private void RemoveDrivers_StorageAdaptecRAIDController()
        {
            Exception ex = null;
            string message = null;
            try
            {
                // component_Removed is the pattern that every following argument string reads at
                // the moment it is built. It stays "adp94xx" for the next ten commands, until the
                // reassignment that opens the adpahci group. The directory passes hand it to
                // findstr as a literal. The file and registry passes wrap it in asterisks, so the
                // same text works in both forms.
                this.component_Removed = "adp94xx";
                // folder_Removed is a path relative to the mount root, and the concatenation below
                // joins the two with a single backslash. If WR8_MountFolder were D:\Img, the
                // search root would become "D:\Img\Windows\System32\DriverStore\FileRepository".
                // The quotes placed around that root in the command keep a mount path that
                // contains spaces as one argument.
                this.folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                // With WR8_MountFolder D:\Img, the inner command is DIR /A:D /B /S
                // "D:\Img\Windows\System32\DriverStore\FileRepository" ^| findstr /C:"adp94xx".
                // DIR /A:D /B /S prints the full path of every directory below the root. The caret
                // makes the pipe part of that inner command, not a pipe of the whole FOR. findstr
                // /C: keeps lines that contain the pattern as a literal, case-sensitive substring
                // of the full path. FOR /F with "tokens=* delims= " turns each whole line, leading
                // spaces stripped, into one %X value, so paths with spaces stay whole.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" ^| findstr /C:\"",
                    this.component_Removed,
                    "\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                // Start returns as soon as the process is launched. The argument string is fixed
                // when Start is called, so the assignment to StartInfo.Arguments that follows
                // affects only the next Start. WaitForExit on this object waits for the process
                // started most recently, so each command is waited on right after its Start.
                this.Remove_Process.Start();
                // WaitForExit has no timeout, so this thread stays blocked as long as the search
                // and deletions take, and a command that never ends holds up every later step. The
                // exit code is not checked, so a failed deletion does not stop the next pass.
                this.Remove_Process.WaitForExit();
                // The winsxs pass uses the same directory search on a wider root. DIR /A:D lists
                // directories only, so loose files directly in winsxs\Manifests are not touched
                // here. The file pass on that folder further down removes them.
                this.folder_Removed = "Windows\\winsxs";
                // In the DO part, the first SetACL.exe call makes S-1-5-32-544, the well-known SID
                // of the built-in Administrators group, owner of %X and of everything below it
                // (-rec cont_obj). The second call grants that group full control. Ownership comes
                // first because an owner may rewrite the access list, so the grant can succeed
                // even where the old list shut the caller out. The & separator runs each command
                // whether or not the previous one succeeded, so RD /S /Q, which removes the folder
                // and its contents without prompting, is always tried.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" ^| findstr /C:\"",
                    this.component_Removed,
                    "\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                this.Remove_Process.Start();
                // This wait ends the folder group. The file group below starts only after the
                // winsxs folder command has exited. The FileRepository command started earlier was
                // awaited on its own.
                this.Remove_Process.WaitForExit();
                // From here the passes use a second template that looks for files by name instead
                // of directories by path. These file passes follow the directory passes of the
                // same group.
                this.folder_Removed = "Windows\\Inf";
                // With WR8_MountFolder D:\Img, the inner command is WHERE /r "D:\Img\Windows\Inf"
                // "*adp94xx*". It walks every folder below the root and prints the full path of
                // each file whose name matches. Only the file name is tested against the wildcard,
                // not the folders above it. DEL /F also removes read-only files, /Q suppresses
                // prompts, and /A:A limits the delete to files whose archive attribute is set.
                // Ownership and full control are set on each file first, in the same order as in
                // the directory passes.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // System32\Drivers is searched recursively, so matches in any subfolder are
                // deleted, not just top-level ones. If nothing matches, WHERE writes no path to
                // standard output, so FOR /F gets no lines and the DO part never runs. The command
                // simply exits and the next pass starts.
                this.folder_Removed = "Windows\\System32\\Drivers";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // The DriverStore root contains FileRepository, whose matching folders the first
                // pass already tried to remove. This pass deletes any remaining file under
                // DriverStore whose name holds the pattern, at whatever depth.
                this.folder_Removed = "Windows\\System32\\DriverStore";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // winsxs\Manifests gets its own file pass because the earlier winsxs pass removes
                // only directories. Files here whose names contain the pattern are deleted one by
                // one.
                this.folder_Removed = "Windows\\winsxs\\Manifests";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Registry passes search keys, not the mount folder, so WR8_MountFolder plays no
                // part in them. The + joins the parts into
                // "HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners".
                // folder_Removed now holds a key path, so it has to be reset before the next
                // directory or file pass reads it.
                this.folder_Removed = "HKLM\\WR8_" + "Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // REG QUERY /S walks every subkey below the root. /K restricts the /F search to
                // key names, not value names or data, and the surrounding asterisks make it a
                // substring match. REG's /F search ignores case unless /C is given. Each reported
                // key becomes %X. SetACL.exe with -ot reg takes ownership and grants the
                // Administrators group full control on the key and its subkeys. REG DELETE /F then
                // removes the key and everything under it without asking. FOR /F skips blank
                // output lines.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Same registry template with
                // "HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup" as root. Any key at
                // any depth below it whose name contains adp94xx is taken over and deleted along
                // with its subkeys.
                this.folder_Removed = "HKLM\\WR8_" + "Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // The services root is searched by its numbered control set name, ControlSet001. A
                // key here whose name contains the pattern is removed with all its subkeys and
                // values, so nothing registered under that name is left beneath this root.
                this.folder_Removed = "HKLM\\WR8_" + "System\\ControlSet001\\Services";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // This is the last registry root of the group, "HKLM\WR8_System\DriverDatabase".
                // REG QUERY /S prints a key before the keys below it. If a parent and its child
                // both match, deleting the parent takes the child too, and the later iteration for
                // the child finds no key. Its commands fail, but & lets the loop go on.
                this.folder_Removed = "HKLM\\WR8_" + "System\\DriverDatabase";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Second pattern. The same ten passes follow in the same order with only
                // component_Removed changed. Everything the adp94xx group matched is already gone
                // before adpahci is searched, and no group reads another group's results.
                this.component_Removed = "adpahci";
                // This reset is required because folder_Removed still holds the DriverDatabase key
                // path from the last registry pass. The directory template joins whatever that
                // field holds to WR8_MountFolder.
                this.folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" ^| findstr /C:\"",
                    this.component_Removed,
                    "\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // findstr tests the whole path, so any directory with adpahci in any segment of
                // its path is listed. DIR /S prints a parent before its subfolders. Once RD
                // removes a matched parent, the later lines for its subfolders name paths that no
                // longer exist, and their commands do nothing.
                this.folder_Removed = "Windows\\winsxs";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" ^| findstr /C:\"",
                    this.component_Removed,
                    "\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // The adpahci file passes run in the same order as the first group's: Inf,
                // Drivers, DriverStore, Manifests. Each waits for the one before it, so two
                // deletions never run against the tree at the same time.
                this.folder_Removed = "Windows\\Inf";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // The root here is "<mount>\Windows\System32\Drivers" and the wildcard is
                // "*adpahci*". The pattern matches anywhere in a file name, so a name with text
                // before or after adpahci is deleted too.
                this.folder_Removed = "Windows\\System32\\Drivers";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = "Windows\\System32\\DriverStore";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Manifest files whose names contain adpahci are removed here. Directories under
                // winsxs were handled by the directory pass above.
                this.folder_Removed = "Windows\\winsxs\\Manifests";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Registry passes for adpahci run in the same order as before: Winners, Setup,
                // Services, DriverDatabase. The HKLM prefix and the key path are joined at run
                // time and passed to REG QUERY unchanged.
                this.folder_Removed = "HKLM\\WR8_" + "Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = "HKLM\\WR8_" + "Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Services pass for adpahci. It removes every key below ControlSet001\Services
                // whose name contains the pattern, together with its subkeys.
                this.folder_Removed = "HKLM\\WR8_" + "System\\ControlSet001\\Services";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = "HKLM\\WR8_" + "System\\DriverDatabase";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Third pattern. "arc." includes the period, so findstr keeps only paths that
                // contain arc followed by a dot. A folder named arc.inf_x86_1 matches, but
                // arcsas.inf_x86_1 does not, because s follows arc. Everything named with arcsas
                // is left for the fourth group.
                this.component_Removed = "arc.";
                // Reset from the key path left by the last registry pass back to the
                // FileRepository path, as at the start of every group.
                this.folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" ^| findstr /C:\"",
                    this.component_Removed,
                    "\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = "Windows\\winsxs";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" ^| findstr /C:\"",
                    this.component_Removed,
                    "\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // In the file passes the pattern becomes "*arc.*", a wildcard in which the period
                // is literal. A file named arc.sys matches, but arcsas.sys does not.
                this.folder_Removed = "Windows\\Inf";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = "Windows\\System32\\Drivers";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Files below DriverStore whose names contain "arc." are deleted at any depth,
                // including any left inside FileRepository after the folder pass.
                this.folder_Removed = "Windows\\System32\\DriverStore";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = "Windows\\winsxs\\Manifests";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Of the four registry passes for arc., three (Winners, Setup, Services) run
                // before the Registry_Cleanup call further down, and DriverDatabase runs after it.
                this.folder_Removed = "HKLM\\WR8_" + "Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = "HKLM\\WR8_" + "Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Services pass for arc.; it is followed by the Registry_Cleanup call below.
                this.folder_Removed = "HKLM\\WR8_" + "System\\ControlSet001\\Services";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // The service key is named plain "arc", which the "arc." pattern does not match.
                this.component_Removed = "HKLM\\WR8_System\\ControlSet001\\Services\\arc";
                // While Registry_Cleanup runs, component_Removed holds the full key path
                // "HKLM\WR8_System\ControlSet001\Services\arc" instead of a name pattern. No
                // command is built or started between the assignment and this call, so no argument
                // string reads the field in that state.
                this.Registry_Cleanup();
                // The pattern must be restored before the DriverDatabase argument string is built.
                // Otherwise REG QUERY /F would be given a whole key path wrapped in asterisks.
                this.component_Removed = "arc.";
                // DriverDatabase is the only registry root searched for arc. after the cleanup
                // call.
                this.folder_Removed = "HKLM\\WR8_" + "System\\DriverDatabase";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Fourth and last pattern, arcsas. It runs the full ten passes with no extra
                // cleanup call.
                this.component_Removed = "arcsas";
                // Same reset of folder_Removed from a key path back to the FileRepository path.
                this.folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" ^| findstr /C:\"",
                    this.component_Removed,
                    "\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = "Windows\\winsxs";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" ^| findstr /C:\"",
                    this.component_Removed,
                    "\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // File passes for arcsas use the wildcard "*arcsas*", so a name such as arcsas.sys
                // matches here even though the arc. group skipped it.
                this.folder_Removed = "Windows\\Inf";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = "Windows\\System32\\Drivers";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = "Windows\\System32\\DriverStore";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = "Windows\\winsxs\\Manifests";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                    this.WR8_MountFolder,
                    "\\",
                    this.folder_Removed,
                    "\" \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Registry passes for arcsas, in the standard order.
                this.folder_Removed = "HKLM\\WR8_" + "Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = "HKLM\\WR8_" + "Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = "HKLM\\WR8_" + "System\\ControlSet001\\Services";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // This is the last command on the main tree. When it exits, the fields hold
                // "arcsas" and this DriverDatabase path. If the boot branch is skipped, they keep
                // those values after the method returns.
                this.folder_Removed = "HKLM\\WR8_" + "System\\DriverDatabase";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                {
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                    this.folder_Removed,
                    "\" /S /K /F \"*",
                    this.component_Removed,
                    "*\"') DO ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                    this.Folder_Apps,
                    "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Close releases the process object's resources once the main tree is done. If the
                // boot branch runs, it goes on using the same Remove_Process object.
                this.Remove_Process.Close();
                // ActivateBootMount.Checked is read only once, after all 40 main commands have
                // run.
                if (this.ActivateBootMount.Checked)
                {
                    // The boot branch runs the same four patterns in the same order, with
                    // WR8_MountBootFolder as file root and keys beginning WR8_Boot_. Each pattern
                    // gets nine passes instead of ten. One Windows\System32 root stands in for
                    // FileRepository in the directory passes, and for Drivers plus DriverStore in
                    // the file passes.
                    this.component_Removed = "adp94xx";
                    // The directory pass covers all of Windows\System32, which includes
                    // DriverStore\FileRepository. Any directory in that subtree whose path
                    // contains adp94xx is removed, not only those in the driver store.
                    this.folder_Removed = "Windows\\System32";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                        this.WR8_MountBootFolder,
                        "\\",
                        this.folder_Removed,
                        "\" ^| findstr /C:\"",
                        this.component_Removed,
                        "\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // winsxs directory pass on the boot tree, again listing directories only.
                    this.folder_Removed = "Windows\\winsxs";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                        this.WR8_MountBootFolder,
                        "\\",
                        this.folder_Removed,
                        "\" ^| findstr /C:\"",
                        this.component_Removed,
                        "\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // The boot file passes begin with Inf. This template differs from the main one
                    // only in reading WR8_MountBootFolder.
                    this.folder_Removed = "Windows\\Inf";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                        this.WR8_MountBootFolder,
                        "\\",
                        this.folder_Removed,
                        "\" \"*",
                        this.component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // One recursive WHERE over Windows\System32 covers both System32\Drivers and
                    // System32\DriverStore, which the main tree searches separately, and every
                    // other folder below System32.
                    this.folder_Removed = "Windows\\System32";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                        this.WR8_MountBootFolder,
                        "\\",
                        this.folder_Removed,
                        "\" \"*",
                        this.component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Manifest files on the boot tree whose names contain the pattern are deleted
                    // here.
                    this.folder_Removed = "Windows\\winsxs\\Manifests";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                        this.WR8_MountBootFolder,
                        "\\",
                        this.folder_Removed,
                        "\" \"*",
                        this.component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // The root key is spelled HKEY_LOCAL_MACHINE here, while the other boot roots
                    // use HKLM; REG QUERY accepts either form. The boot passes run Setup before
                    // Winners, the reverse of the main order. The two are separate subtrees, so
                    // the swap changes which matches go first but not the result.
                    this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_" + "Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                        this.folder_Removed,
                        "\" /S /K /F \"*",
                        this.component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // The parts join to
                    // "HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners".
                    this.folder_Removed =
                        "HKLM\\WR8_Boot_" + "Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                        this.folder_Removed,
                        "\" /S /K /F \"*",
                        this.component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Boot services root "HKLM\WR8_Boot_System\ControlSet001\Services". Any key
                    // below it whose name contains the pattern is taken over and deleted with its
                    // subkeys.
                    this.folder_Removed = "HKLM\\WR8_Boot_" + "System\\ControlSet001\\Services";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                        this.folder_Removed,
                        "\" /S /K /F \"*",
                        this.component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Last boot registry pass for adp94xx.
                    this.folder_Removed = "HKLM\\WR8_Boot_" + "System\\DriverDatabase";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                        this.folder_Removed,
                        "\" /S /K /F \"*",
                        this.component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // adpahci on the boot tree. folder_Removed is reset from the DriverDatabase
                    // key path to Windows\System32 on the next line.
                    this.component_Removed = "adpahci";
                    this.folder_Removed = "Windows\\System32";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                        this.WR8_MountBootFolder,
                        "\\",
                        this.folder_Removed,
                        "\" ^| findstr /C:\"",
                        this.component_Removed,
                        "\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = "Windows\\winsxs";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                        this.WR8_MountBootFolder,
                        "\\",
                        this.folder_Removed,
                        "\" ^| findstr /C:\"",
                        this.component_Removed,
                        "\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = "Windows\\Inf";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                        this.WR8_MountBootFolder,
                        "\\",
                        this.folder_Removed,
                        "\" \"*",
                        this.component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // As in the adp94xx group, a single System32 file pass here stands in for the
                    // two separate passes on the main tree.
                    this.folder_Removed = "Windows\\System32";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                        this.WR8_MountBootFolder,
                        "\\",
                        this.folder_Removed,
                        "\" \"*",
                        this.component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = "Windows\\winsxs\\Manifests";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                        this.WR8_MountBootFolder,
                        "\\",
                        this.folder_Removed,
                        "\" \"*",
                        this.component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Setup comes before Winners again, with the long root name, matching the
                    // other boot groups.
                    this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_" + "Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                        this.folder_Removed,
                        "\" /S /K /F \"*",
                        this.component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed =
                        "HKLM\\WR8_Boot_" + "Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                        this.folder_Removed,
                        "\" /S /K /F \"*",
                        this.component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = "HKLM\\WR8_Boot_" + "System\\ControlSet001\\Services";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                        this.folder_Removed,
                        "\" /S /K /F \"*",
                        this.component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = "HKLM\\WR8_Boot_" + "System\\DriverDatabase";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                        this.folder_Removed,
                        "\" /S /K /F \"*",
                        this.component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // arc. on the boot tree works as in the main tree. Used as a findstr literal
                    // and as "*arc.*" elsewhere, it excludes arcsas names, which the last group
                    // handles.
                    this.component_Removed = "arc.";
                    this.folder_Removed = "Windows\\System32";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                        this.WR8_MountBootFolder,
                        "\\",
                        this.folder_Removed,
                        "\" ^| findstr /C:\"",
                        this.component_Removed,
                        "\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = "Windows\\winsxs";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                        this.WR8_MountBootFolder,
                        "\\",
                        this.folder_Removed,
                        "\" ^| findstr /C:\"",
                        this.component_Removed,
                        "\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = "Windows\\Inf";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                        this.WR8_MountBootFolder,
                        "\\",
                        this.folder_Removed,
                        "\" \"*",
                        this.component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = "Windows\\System32";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                        this.WR8_MountBootFolder,
                        "\\",
                        this.folder_Removed,
                        "\" \"*",
                        this.component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = "Windows\\winsxs\\Manifests";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                        this.WR8_MountBootFolder,
                        "\\",
                        this.folder_Removed,
                        "\" \"*",
                        this.component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_" + "Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                        this.folder_Removed,
                        "\" /S /K /F \"*",
                        this.component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed =
                        "HKLM\\WR8_Boot_" + "Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                        this.folder_Removed,
                        "\" /S /K /F \"*",
                        this.component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Boot Services pass for arc., run before the boot cleanup call just as in the
                    // main tree.
                    this.folder_Removed = "HKLM\\WR8_Boot_" + "System\\ControlSet001\\Services";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                        this.folder_Removed,
                        "\" /S /K /F \"*",
                        this.component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // The service key is named plain "arc", which the "arc." pattern does not match.
                    this.component_Removed = "HKLM\\WR8_Boot_System\\ControlSet001\\Services\\arc";
                    // Boot_Registry_Cleanup runs while component_Removed holds
                    // "HKLM\WR8_Boot_System\ControlSet001\Services\arc". No command is built or
                    // started between that assignment and this call.
                    this.Boot_Registry_Cleanup();
                    // Restoring "arc." before the boot DriverDatabase argument string is built
                    // keeps that pass a search by name.
                    this.component_Removed = "arc.";
                    this.folder_Removed = "HKLM\\WR8_Boot_" + "System\\DriverDatabase";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                        this.folder_Removed,
                        "\" /S /K /F \"*",
                        this.component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // arcsas is the last boot pattern, and its nine passes end the method's work.
                    this.component_Removed = "arcsas";
                    this.folder_Removed = "Windows\\System32";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                        this.WR8_MountBootFolder,
                        "\\",
                        this.folder_Removed,
                        "\" ^| findstr /C:\"",
                        this.component_Removed,
                        "\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = "Windows\\winsxs";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                        this.WR8_MountBootFolder,
                        "\\",
                        this.folder_Removed,
                        "\" ^| findstr /C:\"",
                        this.component_Removed,
                        "\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = "Windows\\Inf";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                        this.WR8_MountBootFolder,
                        "\\",
                        this.folder_Removed,
                        "\" \"*",
                        this.component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = "Windows\\System32";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                        this.WR8_MountBootFolder,
                        "\\",
                        this.folder_Removed,
                        "\" \"*",
                        this.component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = "Windows\\winsxs\\Manifests";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                        this.WR8_MountBootFolder,
                        "\\",
                        this.folder_Removed,
                        "\" \"*",
                        this.component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_" + "Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                        this.folder_Removed,
                        "\" /S /K /F \"*",
                        this.component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed =
                        "HKLM\\WR8_Boot_" + "Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                        this.folder_Removed,
                        "\" /S /K /F \"*",
                        this.component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = "HKLM\\WR8_Boot_" + "System\\ControlSet001\\Services";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                        this.folder_Removed,
                        "\" /S /K /F \"*",
                        this.component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // This is the last command of the method. Afterwards the fields hold "arcsas"
                    // and "HKLM\WR8_Boot_System\DriverDatabase".
                    this.folder_Removed = "HKLM\\WR8_Boot_" + "System\\DriverDatabase";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                        this.folder_Removed,
                        "\" /S /K /F \"*",
                        this.component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Second Close, matching the one after the main tree.
                    this.Remove_Process.Close();
                }
            }
            catch (Exception exception)
            {
                // An exception from any step jumps here and skips all remaining steps. Matches
                // deleted by earlier commands stay deleted.
                ex = exception;
                message = "" + ex.Message + "";
                // RemoverApply_Error is the only error report here. When it returns, control falls
                // through to the progress report just as on a normal finish.
                this.RemoverApply_Error();
            }
            // This runs on both the success and the error path, reporting totalCompo as the
            // progress value once the steps finish or stop.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
    }
}
