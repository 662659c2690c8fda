/*
 * Strips text-prediction components from a Windows image mounted under WR8_MountFolder, and from
 * registry keys under HKLM\WR8_Software, by running a series of cmd command lines through the
 * shared Remove_Process. Each step writes a search name into component_Removed and a root into
 * folder_Removed, then builds an argument string from them and starts the process. Each path the
 * commands list is handed to SetACL.exe from Folder_Apps, which makes the Administrators group
 * (S-1-5-32-544) its owner and grants that group full control, and is then deleted. An exception
 * ends the sequence and calls RemoverApply_Error, and progress is reported with totalCompo either
 * way.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{
	    /// <summary>
	    /// Reads WR8_MountFolder and Folder_Apps and overwrites component_Removed and
	    /// folder_Removed at every step, so after a normal return those two fields hold the values
	    /// of the last GUID search. Only StartInfo.Arguments is set here, in cmd syntax (/C, FOR
	    /// /F, ^|); the executable and the other StartInfo settings of Remove_Process come from
	    /// outside this method.
	    /// </summary>
	    private void RemoveAccessories_TabletPCTextPrediction()
		{
			string text = null;
			// No step reads the result of the one before. An exception from any call, such as
			// Start failing to launch the process, jumps to the catch and skips every remaining
			// step, including the Close at the end.
			try
			{
				// The search name is matched as a substring: DIR output is filtered through
				// findstr, and the WHERE and REG QUERY patterns wrap the name in asterisks.
				// findstr without /I is case-sensitive, so the casing here must match the names on
				// disk.
				this.component_Removed = "windows-textprediction";
				// Relative to the image root, because the command below prepends WR8_MountFolder
				// and a backslash. With WR8_MountFolder set to "D:\Mount", for example, the
				// searched tree is "D:\Mount\Windows\winsxs".
				this.folder_Removed = "Windows\\winsxs";
				// DIR /A:D /B /S prints the full path of every directory below the root, one per
				// line, and findstr keeps the lines that contain the name. FOR /F with tokens=*
				// and empty delims hands each whole line, spaces included, to %X. The pipe is
				// written ^| so cmd keeps it inside the quoted FOR command instead of splitting
				// the outer line there. For each match, SetACL first makes Administrators the
				// owner, which lets it add the full-control entry next, and then RD /S /Q removes
				// the directory tree.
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
				// Launches the directory pass without waiting for it. The next two commands for
				// the same name are started on this same Process object while this one may still
				// be running.
				this.Remove_Process.Start();
				// This pass searches for files, whereas the winsxs pass above lists directories
				// only.
				this.folder_Removed = "Windows\\winsxs\\Manifests";
				// WHERE /r searches the folder recursively and prints the full path of each file
				// whose name matches the pattern, for example "*windows-textprediction*". The two
				// SetACL calls keep the owner-then-permission order, and DEL /F /Q /A:A removes
				// the file: /F allows read-only files, and /A:A limits deletion to files that
				// carry the archive attribute. The commands are joined with a single &, so DEL
				// runs even when SetACL fails. %X takes one percent sign because it runs on a
				// command line, not from a batch file.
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
				// Calling Start again launches a new process with the arguments just set. From
				// here on, the Process object refers to that new process, not to the earlier one.
				this.Remove_Process.Start();
				// A registry path, used without WR8_MountFolder. It names a key that has to be
				// present under HKLM when this runs.
				this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
				// REG QUERY with /S /K /F "*name*" walks the key recursively and prints the full
				// path of each subkey whose name matches, and FOR /F passes each output line to
				// %X. SetACL is given -ot reg so it works on registry keys. REG DELETE /F removes
				// the key and its subkeys without asking.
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
				// Blocks only until the process started last, the registry pass, has exited. The
				// winsxs directory and manifest passes started just before are not waited on and
				// may still be running when the next name is set.
				this.Remove_Process.WaitForExit();
				// From here on, each name goes through the same three passes as above: winsxs
				// directories, then Manifests files, then SideBySide Winners keys, with a wait
				// after the third. The name is passed unchanged, dots included, into all three
				// patterns.
				this.component_Removed = "windows-t..predictionengine";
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
				// This wait sits between groups, so each group's registry pass ends before the
				// next name's passes start.
				this.Remove_Process.WaitForExit();
				// Within a group, each folder_Removed assignment must come before its Arguments
				// line, because the argument string is built from the field's value at that
				// moment.
				this.component_Removed = "windows-t..ediction-deployment";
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
				// Setting component_Removed once per group is enough because all three argument
				// strings of the group read it. Leaving out this assignment would rerun the
				// previous name's searches.
				this.component_Removed = "windows-t..ictionengine-events";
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
				// An empty search result is not an error. FOR /F runs its body zero times and the
				// process exits normally.
				this.component_Removed = "windows-t..ionengine.resources";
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
				// Every directory below a matched one also contains the name in its full path, so
				// findstr lists it too. FOR /F collects all output before running any body, so by
				// the time a child's line is processed, RD has already removed it with its parent
				// and its commands find nothing.
				this.component_Removed = "windows-t..ventextservice-core";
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
				// The process output and exit code are never read here, so a pass that deletes
				// nothing and one that deletes everything look the same to this method.
				this.component_Removed = "windows-t..vice-core.resources";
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
				// The SetACL switch -rec cont_obj applies the owner and permission changes to the
				// matched directory and everything beneath it. That is what allows RD /S /Q to
				// clear the whole tree.
				this.component_Removed = "windows-t..textservice-amharic";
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
				this.component_Removed = "windows-t..extservice-tigrinya";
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
				// This is the last of the winsxs names. The remaining steps use other roots and
				// leave out the manifest and Winners passes.
				this.component_Removed = "windows-t..riventextservice-yi";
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
				// Searches Program Files for directories whose path contains TableTextService.
				// Only the directory pass runs for this name; there is no manifest or registry
				// search.
				this.component_Removed = "TableTextService";
				this.folder_Removed = "Program Files";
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
				// Runs the same search in the 32-bit Program Files folder. folder_Removed changes
				// here, but component_Removed stays TableTextService.
				this.folder_Removed = "Program Files (x86)";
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
				// Like the waits between winsxs groups, this covers only the pass started last,
				// the Program Files (x86) one.
				this.Remove_Process.WaitForExit();
				// Unlike the other folder roots, this value already includes WR8_MountFolder. It
				// is used directly as a path rather than appended to the mount folder inside a
				// command.
				this.folder_Removed = this.WR8_MountFolder + "\\Windows\\SKB";
				// No search here. The fixed SKB folder gets the owner change, the full-control
				// entry and RD /S /Q directly, with its path quoted each time. If the folder is
				// absent, the commands fail on their own and the method carries on.
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
				{
					"/C ",
					this.Folder_Apps,
					"\\SetACL.exe -on \"",
					this.folder_Removed,
					"\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
					this.Folder_Apps,
					"\\SetACL.exe -on \"",
					this.folder_Removed,
					"\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"",
					this.folder_Removed,
					"\" & RD /S /Q \"",
					this.folder_Removed,
					"\""
				});
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// Searches both system folders for files whose names contain msTextPrediction. It
				// uses the same WHERE, SetACL and DEL chain as the manifest passes.
				this.component_Removed = "msTextPrediction";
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
				// SysWOW64 gets the same file search. The wait below covers only this pass, not
				// the System32 one started just before it.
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
				// A single known key, written with the full hive name. It is passed to SetACL and
				// REG DELETE as it stands, with no search.
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\TPG\\LanguageModel";
				// REG DELETE /F removes the key and all its subkeys. If the key does not exist,
				// the command fails and the process simply exits.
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
					"\" /F"
				});
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// Searches every key name under HKLM\WR8_Software\Classes for this GUID string, at
				// any depth because of /S. The asterisks around it in the pattern let a key named
				// with braces, such as "{C6465C2C-7943-452a-9A57-F61DB6B452E9}", still match, and
				// each matching key is deleted.
				this.component_Removed = "C6465C2C-7943-452a-9A57-F61DB6B452E9";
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
				// A second GUID, searched and deleted under Classes in the same way. The wait
				// below ends before Close is called.
				this.component_Removed = "E429B25A-E5D3-4D1F-9BE3-0C608477E3A1";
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
				// Releases the Process object's resources once the last pass has exited. It is
				// reached only when no step threw.
				this.Remove_Process.Close();
			}
			catch (Exception e)
			{
				text = string.Concat(new string[]
				{
					e.Message,
					""
				});
				// Reports the failure through the form's error handler. The steps after the one
				// that threw are not run.
				this.RemoverApply_Error();
			}
			// Runs after both the try and the catch, so progress is reported with totalCompo
			// whether or not the removal finished.
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}
	}
}
