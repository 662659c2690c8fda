/*
 * Removes disk-cleanup items from a mounted image by running a fixed list of command lines, one
 * after another, through the shared Remove_Process object. Each step writes a target name into
 * component_Removed and a search root into folder_Removed, builds StartInfo.Arguments from those
 * fields plus WR8_MountFolder and Folder_Apps, then starts the process and waits for it to exit.
 * File steps search below WR8_MountFolder, while registry steps query HKLM keys exactly as
 * written. Every matched path goes to SetACL.exe twice, to set the owner and then add a
 * full-access entry for the SID in the command, before it is deleted. After the last step, or
 * after the first exception, progress is reported with totalCompo.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Blocks the calling thread until every child process has exited. Only Arguments is set
        /// here, so Remove_Process must already be set up to run these "/C ..." command lines.
        /// </summary>
        private void RemoveAccessories_DiskSpaceCleaner()
        {
            string text = null;
            // One try block covers every step, so the first exception abandons all later steps. A
            // command that runs but fails or matches nothing raises no exception, because exit
            // codes are never read, and the sequence just moves on.
            try
            {
                // component_Removed and folder_Removed are fields read when Arguments is built, so
                // both must be set before each string.Concat. A step that changes only
                // folder_Removed, like the Manifests step below, reuses the previous component
                // name.
                this.component_Removed = "windows-dataclen";
                this.folder_Removed = "Windows\\winsxs";
                // DIR /A:D /B /S prints every directory under winsxs as one full path per line,
                // and findstr /C: keeps the lines containing windows-dataclen, matched
                // case-sensitively anywhere in the path. With WR8_MountFolder as C:\Mount the
                // inner command is DIR /A:D /B /S "C:\Mount\Windows\winsxs" ^| findstr
                // /C:"windows-dataclen". The caret keeps the pipe inside the FOR's command rather
                // than splitting the outer line. A single %X is the form FOR takes on a command
                // line rather than in a batch file, and tokens=* passes each whole line, inner
                // spaces included.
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
                // Start is called again on the same object for each step, and WaitForExit waits
                // only for the process it was last started with. Each step is awaited before the
                // next one is started.
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Same name, now searched as files: WHERE /r walks Manifests recursively and
                // prints the full path of every file matching *windows-dataclen*. Unlike the
                // findstr filter above, WHERE ignores case.
                this.folder_Removed = "Windows\\winsxs\\Manifests";
                // DEL /A:A selects only files that have the archive attribute set, so a matched
                // file without it is not deleted by this step.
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
                // REG QUERY /S /K /F searches key names only, recursively and without regard to
                // case since /C is absent, and each output line becomes %X. The path is not joined
                // with WR8_MountFolder, so the HKLM\WR8_Software key must already exist in the
                // registry when this runs. SetACL uses -ot reg here, and REG DELETE /F removes
                // each matched key and its subkeys without prompting.
                this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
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

                // The shorter name dataclen is searched in System32 and then in SysWOW64 as two
                // separate runs. The wildcards on both sides mean any file whose name merely
                // contains dataclen is deleted, not only an exact name.
                this.component_Removed = "dataclen";
                this.folder_Removed = "Windows\\System32";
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
                // Identical to the System32 step except for the root; component_Removed is still
                // dataclen.
                this.folder_Removed = "Windows\\SysWOW64";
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

                // Six fixed identifiers follow, each removed the same way from every key under
                // HKLM\WR8_Software\Classes whose name contains it. Because the pattern is
                // *identifier*, a key named {identifier} in braces matches, as does any longer key
                // name holding it as a substring.
                this.component_Removed = "C0E13E61-0CC6-11d1-BBB6-0060978B2AE6";
                this.folder_Removed = "HKLM\\WR8_Software\\Classes";
                // Each of these queries walks the whole Classes tree with /S, and REG DELETE
                // removes the full matched key, so any values or subkeys stored under it go too.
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

                // folder_Removed is assigned again though its value is unchanged; because every
                // step sets both fields itself, a step can be moved or dropped without changing
                // what the others build.
                this.component_Removed = "60F6E464-4DEF-11d2-B2D9-00C04F8EEC8C";
                this.folder_Removed = "HKLM\\WR8_Software\\Classes";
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

                // Only component_Removed differs from the previous step; the command text and
                // search root are the same.
                this.component_Removed = "60F6E465-4DEF-11d2-B2D9-00C04F8EEC8C";
                this.folder_Removed = "HKLM\\WR8_Software\\Classes";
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

                this.component_Removed = "60F6E466-4DEF-11d2-B2D9-00C04F8EEC8C";
                this.folder_Removed = "HKLM\\WR8_Software\\Classes";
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

                // Still under Classes; each identifier gets its own full query, so six identifiers
                // mean six separate recursive searches.
                this.component_Removed = "60F6E467-4DEF-11d2-B2D9-00C04F8EEC8C";
                this.folder_Removed = "HKLM\\WR8_Software\\Classes";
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

                this.component_Removed = "A9B48EAC-3ED8-11d2-8216-00C04FB687DA";
                this.folder_Removed = "HKLM\\WR8_Software\\Classes";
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

                // The same key search and deletion as the other identifier steps, with only the
                // searched text changed.
                this.component_Removed = "24400D16-5754-11d2-8218-00C04FB687DA";
                this.folder_Removed = "HKLM\\WR8_Software\\Classes";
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

                // Last identifier step; the next step goes back to searching files for a new
                // component name.
                this.component_Removed = "0B2C35D2-C8BC-4470-BFC0-D6BB1235E5CE";
                this.folder_Removed = "HKLM\\WR8_Software\\Classes";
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

                // Repeats the winsxs directory, Manifests file and SideBySide\Winners key steps,
                // now for windows-cleanmgr.
                this.component_Removed = "windows-cleanmgr";
                this.folder_Removed = "Windows\\winsxs";
                // DIR /S lists a parent before its children, so when a matching directory contains
                // matching subdirectories, RD /S /Q on the parent removes them, and the later FOR
                // lines for those children find nothing left to remove.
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
                // REG matches the /F text in key names without regard to case, so keys spelled
                // with any capitalisation of windows-cleanmgr match.
                this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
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

                // cleanmgr is searched in System32 and then SysWOW64; a file named cleanmgr.exe,
                // if present, matches *cleanmgr*, as does any file in subfolders that WHERE /r
                // reaches.
                this.component_Removed = "cleanmgr";
                this.folder_Removed = "Windows\\System32";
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
                // Only the root changes; component_Removed is still cleanmgr from the System32
                // step.
                this.folder_Removed = "Windows\\SysWOW64";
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

                // The pattern becomes *Disk Cleanup.lnk*. Because the whole pattern is quoted, the
                // space stays part of one WHERE argument instead of splitting it into two
                // patterns.
                this.component_Removed = "Disk Cleanup.lnk";
                // ProgramData is joined under WR8_MountFolder like the Windows paths, so the
                // shortcut is looked for inside the mounted tree.
                this.folder_Removed = "ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Administrative Tools";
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

                // These paths use the long HKEY_LOCAL_MACHINE root, which REG accepts the same as
                // HKLM. Keys containing cleanuppath are searched first in the native view and
                // then, in the next step, under Wow6432Node.
                this.component_Removed = "cleanuppath";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\MyComputer";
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
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\MyComputer";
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

                // Same two-view pair for keys containing Windows.CleanUp under CommandStore\shell.
                // In REG's /F pattern only * and ? act as wildcards, so the dot is matched
                // literally.
                this.component_Removed = "Windows.CleanUp";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell";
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
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell";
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

                // No FOR loop or search is used here: SetACL runs once on the fixed InboxApp key,
                // recursively over its subkeys. REG DELETE /V then removes only the value named by
                // component_Removed and leaves the key in place. If that value is absent, REG
                // DELETE fails, nothing checks it, and the next step runs.
                this.component_Removed = "F2F872BD2FAC6E88_Disk_Cleanup_lnk_x86.lnk";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                // folder_Removed appears three times in this string: as the SetACL target for the
                // owner change, as the target for the access entry, and as the key passed to REG
                // DELETE.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
				{
					"/C ",
					this.Folder_Apps,
					"\\SetACL.exe -on \"",
					this.folder_Removed,
					"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
					this.Folder_Apps,
					"\\SetACL.exe -on \"",
					this.folder_Removed,
					"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"",
					this.folder_Removed,
					"\" /F /V \"",
					this.component_Removed,
					"\""
				});
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                // Same value deletion for the second name. Ownership and access are applied to the
                // InboxApp key again, so this step does not depend on the one before it having
                // run.
                this.component_Removed = "F2F872BD2FAC6E88_Disk_Cleanup_lnk_amd64.lnk";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
				{
					"/C ",
					this.Folder_Apps,
					"\\SetACL.exe -on \"",
					this.folder_Removed,
					"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
					this.Folder_Apps,
					"\\SetACL.exe -on \"",
					this.folder_Removed,
					"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"",
					this.folder_Removed,
					"\" /F /V \"",
					this.component_Removed,
					"\""
				});
                this.Remove_Process.Start();

                this.Remove_Process.WaitForExit();
                // Close is reached only after the final wait on the path with no exception. It
                // releases what the last run holds, while the Remove_Process object stays
                // referenced by the field.
                this.Remove_Process.Close();
            }
            catch (Exception e)
            {
                // An exception from any Start or WaitForExit lands here with the remaining steps
                // skipped. The message is kept in text, and RemoverApply_Error is called before
                // progress is reported below.
                text = string.Concat("", e.Message, "");
                this.RemoverApply_Error();
            }
            // Runs after both the try and the catch, so totalCompo is reported whether every step
            // ran or an exception cut the sequence short.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
    }
}
