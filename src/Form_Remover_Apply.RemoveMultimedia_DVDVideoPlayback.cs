/*
 * Deletes a fixed set of folders, files and registry keys under the folder in WR8_MountFolder and
 * the key HKEY_LOCAL_MACHINE\WR8_Software by running a long series of command-line jobs through
 * the shared Remove_Process. For each job it sets the class fields component_Removed and
 * folder_Removed, builds a cmd-style argument string from them plus WR8_MountFolder and
 * Folder_Apps, then starts the process and blocks until it exits. Each job has the same shape: a
 * search command lists matching paths, and for each path SetACL makes the Administrators group the
 * owner, grants it full control, and then the path is removed with RD, DEL or REG DELETE. The jobs
 * run one after another. The background worker's progress is reported with totalCompo both when
 * the run finishes and when an exception ends it early.
 */
using System;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;
using System.Xml.XPath;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Runs the jobs in a fixed order. First, four winsxs components each get a directory pass,
        /// a Manifests file pass and a SideBySide\Winners registry pass. Next, three file names are
        /// each deleted from System32 and then from SysWOW64. Last come nine registry passes under
        /// Classes, one per GUID text. The method returns nothing; when something fails,
        /// RemoverApply_Error is called.
        /// </summary>
        private void RemoveMultimedia_DVDVideoPlayback()
        {
            Exception exception1;
            string message = null;
            exception1 = null;
            try
            {
                // component_Removed is the search text for every command until it is next
                // reassigned. It must be set before the Concat that reads it, because the argument
                // string takes its current value when it is built, and a later assignment does not
                // change a string that has already been built.
                this.component_Removed = "windows-directshow-dvd";
                // folder_Removed is relative here, and the directory and file passes prefix it
                // with WR8_MountFolder and a backslash. For example, a mount folder of C:\Mount
                // gives C:\Mount\Windows\winsxs as the search root.
                this.folder_Removed = "Windows\\winsxs";
                // In the directory pass, DIR /A:D /B /S prints the full path of every directory
                // under winsxs, one per line, and findstr /C: keeps only the lines that contain
                // component_Removed. The ^ escapes the pipe so that it belongs to the command
                // inside the FOR quotes rather than to the outer command line. FOR /F with
                // tokens=* passes each whole line to the loop body as %X; a single percent sign is
                // the form used on a command line rather than in a batch file.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountFolder, @"\", this.folder_Removed, "\" ^| findstr /C:\"", this.component_Removed, "\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"" });
                // For each %X, the loop body built above runs SetACL twice and then RD. The
                // setowner step makes the group with the well-known SID S-1-5-32-544 (built-in
                // Administrators) the owner, and the ace step then grants that group full control,
                // both recursing over subfolders and files with -rec cont_obj. Ownership is taken
                // first because an owner can always rewrite an object's permissions, so the ace
                // step can succeed even where the current ACL denies access.
                this.Remove_Process.Start();
                // WaitForExit blocks this thread until the job ends, so the next Arguments
                // assignment and Start happen only after every matching folder has been handled.
                // The steps inside the loop are joined with &, so each runs whatever the previous
                // one returned, and RD /S /Q removes a whole tree without prompting.
                this.Remove_Process.WaitForExit();
                // Manifests lies inside winsxs but needs its own pass: the files in it are not
                // listed by DIR /A:D above, and the folder's own name does not contain the
                // component text.
                this.folder_Removed = @"Windows\winsxs\Manifests";
                // In the file pass, WHERE /r walks the folder recursively and prints the full path
                // of each file whose name matches *component*, so the text may appear anywhere in
                // the name. The same two SetACL steps follow. DEL /F /Q /A:A then forces deletion
                // of read-only files without a prompt, but it selects only files that carry the
                // archive attribute.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, @"\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Registry passes use folder_Removed as a full key path and do not add
                // WR8_MountFolder. They can act only where a key named WR8_Software exists under
                // HKEY_LOCAL_MACHINE.
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // REG QUERY with /S /K /F "*text*" searches every subkey below Winners and prints
                // the full path of each key whose name matches. The -ot reg option tells SetACL
                // that these paths are registry keys, and REG DELETE /F removes each key with its
                // subkeys without asking.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
                this.Remove_Process.Start();
                // WaitForExit waits only for the command started last on Remove_Process. The
                // folder and manifest commands started just before it were each awaited, so
                // every step of a group finishes before the next one starts.
                this.Remove_Process.WaitForExit();
                // The same three passes repeat for the next winsxs component, with only
                // component_Removed changing. folder_Removed must be reset here because the
                // registry pass left it holding a key path. When findstr matches nothing, FOR /F
                // gets no lines, so the loop body never runs and the job ends without changes.
                this.component_Removed = "windows-d..vdsupport.resources";
                this.folder_Removed = "Windows\\winsxs";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountFolder, @"\", this.folder_Removed, "\" ^| findstr /C:\"", this.component_Removed, "\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = @"Windows\winsxs\Manifests";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, @"\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // This third winsxs component is handled by the same directory, Manifests and
                // Winners passes, in the same order, each awaited before the next starts.
                this.component_Removed = "windows-d..w-dvdplay.resources";
                this.folder_Removed = "Windows\\winsxs";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountFolder, @"\", this.folder_Removed, "\" ^| findstr /C:\"", this.component_Removed, "\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = @"Windows\winsxs\Manifests";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, @"\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // This fourth and last winsxs component gets the same three passes. After its
                // Winners pass, the method leaves winsxs and turns to single files in the system
                // folders.
                this.component_Removed = "windows-d..-dvdupgrd.resources";
                this.folder_Removed = "Windows\\winsxs";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountFolder, @"\", this.folder_Removed, "\" ^| findstr /C:\"", this.component_Removed, "\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = @"Windows\winsxs\Manifests";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, @"\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // From here, each name gets only file passes, first over System32 and then over
                // SysWOW64, both under the mount folder; there is no winsxs or registry pass for
                // these names.
                this.component_Removed = "qdvd";
                // For example, with component_Removed set to qdvd and a mount folder of C:\Mount,
                // the search becomes WHERE /r "C:\Mount\Windows\System32" "*qdvd*". Any file whose
                // name contains qdvd, in any subfolder of System32, is then taken over and
                // deleted.
                this.folder_Removed = @"Windows\System32";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, @"\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // SysWOW64 is searched with the same pattern as System32. FOR /F reads only the
                // standard output of the inner command, so a folder that does not exist or holds
                // no match adds no paths to the loop.
                this.folder_Removed = @"Windows\SysWOW64";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, @"\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // The second name gets the same pair of passes, and folder_Removed is set back to
                // System32 because the previous pass left it on SysWOW64.
                this.component_Removed = "dvdupgrd";
                this.folder_Removed = @"Windows\System32";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, @"\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = @"Windows\SysWOW64";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, @"\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // The third and last name repeats the System32 and then SysWOW64 passes. After it,
                // only registry work remains.
                this.component_Removed = "dvdplay";
                this.folder_Removed = @"Windows\System32";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, @"\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = @"Windows\SysWOW64";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, @"\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // From here, only registry passes run, under Classes in WR8_Software, one per GUID
                // text. The GUID is matched as a substring of key names through the *text*
                // wildcard, so names that wrap it in braces or add a prefix also match.
                this.component_Removed = "9B8C4620-2C1A-11D0-8493-00A02438AD48";
                // folder_Removed is set to the same Classes path before every GUID pass. Each pass
                // therefore builds its command from its own assignments and does not depend on the
                // pass before it.
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                // Because /S searches every level below Classes, a GUID that appears as a key name
                // under several branches yields several paths. Each of those keys is taken over
                // and deleted in turn within this one job.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.component_Removed = "FCC152B7-F372-11D0-8E00-00C04FD7C08B";
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.component_Removed = "565DCEF2-AFC5-11D2-8853-0000F80883E3";
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.component_Removed = "A73BEEB2-B0B7-11D2-8853-0000F80883E3";
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.component_Removed = "0E681C52-CD03-11D2-8853-0000F80883E3";
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.component_Removed = "3FF23902-CD1F-11D2-8853-0000F80883E3";
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.component_Removed = "F963C5CF-A659-4A93-9638-CAF3CD277D13";
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.component_Removed = "6E8D4A20-310C-11D0-B79A-00AA003767A7";
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // This pass searches Classes for the same GUID text as the first Classes pass and
                // deletes any matching key that still exists when it runs.
                this.component_Removed = "9B8C4620-2C1A-11D0-8493-00A02438AD48";
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Close is inside the try block, so it runs only when every job started and was
                // awaited without an exception. It releases the resources that Remove_Process
                // holds.
                this.Remove_Process.Close();
            }
            catch (Exception exception)
            {
                // Only exceptions raised while building arguments or while starting or waiting on
                // the process reach this block, and they skip every later job. A job that runs but
                // fails inside cmd returns an exit code that is never checked, so it raises
                // nothing here.
                exception1 = exception;
                message = "" + exception1.Message + "";
                // After the error handler returns, execution continues to the progress report
                // below rather than leaving the method.
                this.RemoverApply_Error();
            }
            // This runs on both the success path and the error path, reporting totalCompo once the
            // jobs are done or were cut short.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
    }
}
