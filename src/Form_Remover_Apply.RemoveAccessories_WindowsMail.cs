/*
 * Removes a set of components from a mounted offline image under WR8_MountFolder and from registry
 * keys under HKLM\WR8_Software by launching a long series of shell commands through the shared
 * Remove_Process object. Each step stores a name pattern in component_Removed and a search root in
 * folder_Removed. It then builds a FOR /F command line from those two fields plus WR8_MountFolder
 * and Folder_Apps, and starts it. That command lists matching folders (DIR piped to findstr),
 * files (WHERE /r) or registry keys (REG QUERY); for each match it hands ownership and full
 * control to the built-in Administrators group with SetACL.exe and then deletes it. Launches are
 * grouped: several starts are issued back to back before one WaitForExit, and any exception ends
 * the sequence, goes to RemoverApply_Error and is followed by a progress report through
 * bGW_RemoverApply.
 */
using System;
using System.DirectoryServices.AccountManagement;
using System.Linq;
using System.Security.Principal;
using System.Windows.Forms;

namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{
		/// <summary>
		/// Blocks the calling thread at each WaitForExit until the awaited command exits. Only
		/// StartInfo.Arguments is changed here, so Remove_Process.StartInfo must already name a
		/// program that accepts the /C command lines built below. WR8_MountFolder and Folder_Apps
		/// must be set before the call, and for the registry steps the keys under HKLM\WR8_Software
		/// must exist or those steps find nothing.
		/// </summary>
		private void RemoveAccessories_WindowsMail()
		{
			// Stays null unless the catch block runs; there it only carries the caught exception
			// so its message can be read.
			Exception error;
			// Starts as null; string concatenation treats null as empty, so after a failure this
			// holds just the exception message.
			string text = null;
			error = null;
			// One try covers every step. The first exception, for example from Start when the
			// configured program cannot be launched, skips all remaining steps and the Close call
			// at the end. Commands already started are separate processes and the exception does
			// not stop them.
			try
			{
				// The concat below reads component_Removed when the Arguments string is built, so
				// each pattern must be assigned before the steps that use it. One value stays in
				// effect until the next assignment: here "windows-mail" feeds the winsxs folder
				// search, the Manifests file search and the SideBySide Winners key search.
				this.component_Removed = "windows-mail";
				// For folder and file steps this is a path relative to WR8_MountFolder, joined to
				// it with one backslash. Registry steps reuse the same field to hold a full key
				// path instead.
				this.folder_Removed = "Windows\\winsxs";
				// With WR8_MountFolder "D:\mnt" and Folder_Apps "C:\bin", the arguments read: /C
				// FOR /F "tokens=* delims= " %X IN ('DIR /A:D /B /S "D:\mnt\Windows\winsxs" ^|
				// findstr /C:"windows-mail"') DO C:\bin\SetACL.exe -on "%X" ... & RD /S /Q "%X" &
				// RD /S /Q "%X". DIR prints every folder below the root as a full path, findstr
				// keeps the lines containing the text, and each kept line becomes %X. The caret
				// keeps the pipe inside the inner command. tokens=* passes the whole line, so
				// paths with spaces stay intact.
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
				// For each %X the DO chain calls SetACL.exe twice. -actn setowner makes the
				// well-known built-in Administrators SID S-1-5-32-544 the owner, then -actn ace
				// grants that SID full control; -rec cont_obj applies both to subfolders and
				// files, and -silent suppresses SetACL's output. The & separators run every
				// command whatever the previous result was, so RD still runs when SetACL fails. On
				// a command line a FOR variable takes one percent sign, which is why %X is written
				// that way.
				this.Remove_Process.Start();
				// Only the root changes; "windows-mail" stays as the pattern, and the next command
				// searches this tree for files rather than folders.
				this.folder_Removed = "Windows\\winsxs\\Manifests";
				// WHERE /r walks every folder under the root and prints the full path of each file
				// whose name matches "*windows-mail*", that is, contains the text anywhere;
				// file-name matching ignores case. Each printed path becomes %X. The chain ends in
				// DEL /F /Q /A:A: /F also deletes read-only files, /Q skips prompts, and /A:A
				// selects only files whose archive attribute is set.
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
				// Start returns as soon as the command is launched, and the next lines rebuild
				// Arguments while it may still be running. The running command keeps the command
				// line it was started with, so later changes to StartInfo do not affect it.
				this.Remove_Process.Start();
				// Registry roots are complete key paths and are not joined with WR8_MountFolder.
				// If the key is absent, REG QUERY writes only to its error stream, FOR /F reads no
				// lines, and the DO chain never runs.
				this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
				// REG QUERY /S searches every subkey of the root, /K limits matching to key names,
				// and /F "*windows-mail*" keeps names containing the text; REG matches without
				// regard to case unless /C is given. Each printed key path becomes %X. SetACL runs
				// with -ot reg on the key and its subkeys, and REG DELETE /F removes the key with
				// everything below it without a prompt.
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
				// This is the third launch for "windows-mail"; none of the three has been waited
				// for, so they may run at the same time.
				this.Remove_Process.Start();
				// WaitForExit applies to the process this object started last, here the registry
				// step. The two file commands launched before it are not waited on and may still
				// be running when the next group begins.
				this.Remove_Process.WaitForExit();
				// A new pattern starts the next group, which repeats the same three searches. The
				// text goes unchanged to findstr, WHERE and REG, and each tool applies its own
				// matching rules to it.
				this.component_Removed = "windows-m..-comm-dll.resources";
				this.folder_Removed = "Windows\\winsxs";
				// No /I is given to findstr, so this folder match is case-sensitive: only paths
				// that contain the pattern in exactly this casing are kept. The WHERE and REG
				// steps that follow match the same text without regard to case.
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
				// When findstr keeps no lines, the FOR loop simply ends; a pattern with no matches
				// costs one directory scan and deletes nothing.
				this.Remove_Process.Start();
				// Returns to the Manifests tree with the new pattern; WHERE searches file names,
				// so this matches files whose own names contain the text, not folders.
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
				// If DIR and findstr yield three folder paths, the DO chain runs three times: six
				// SetACL calls and six RD calls, one pair of each per path.
				this.Remove_Process.Start();
				this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
				// Folder_Apps is inserted without quotes in front of \SetACL.exe, so the command
				// line names the tool correctly only when that folder path has no spaces.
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
				// Third launch of this group, started while the two file commands may still run;
				// the registry and file commands touch different stores.
				this.Remove_Process.Start();
				// Ends the second group; as before, only the Winners key command is awaited.
				this.Remove_Process.WaitForExit();
				// Third group: the same folder, manifest-file and Winners-key searches, now for
				// names containing this text.
				this.component_Removed = "windows-m..-core-dll.resources";
				this.folder_Removed = "Windows\\winsxs";
				// DIR lists nested folders too. FOR /F collects the whole command output before
				// running any DO chain, and a folder's line appears before its subfolders' lines.
				// A subfolder of a folder that RD already removed is therefore still handed over
				// later, and its SetACL and RD calls find nothing.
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
				// Started without waiting; the file search below may begin while this folder
				// deletion is still walking winsxs.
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
				// The manifest files matched here are separate from the winsxs folders matched
				// above, which is why both searches run for each pattern.
				this.Remove_Process.Start();
				// The Winners root is searched once per pattern; a key is found when its name
				// contains the text, at any depth below the root.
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
				// Launches the last command of the third group.
				this.Remove_Process.Start();
				// Waits for the Winners step only, as with the earlier groups.
				this.Remove_Process.WaitForExit();
				// Any path containing this text also contains "windows-mail", which the first
				// group's case-sensitive findstr already matched. This pass therefore only sees
				// folders, files or keys that earlier passes left in place.
				this.component_Removed = "windows-mail-comm-dll";
				this.folder_Removed = "Windows\\winsxs";
				// Each match gets RD /S /Q twice in a row. When the first call removes the folder,
				// the second finds no such path and only reports that on its error stream, which
				// FOR /F does not read.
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
				// Same pattern as the second group, so these three searches repeat that group's
				// work. They can only find what the earlier pass did not remove; on a tree that is
				// already clean, every command runs with nothing to delete.
				this.component_Removed = "windows-m..-comm-dll.resources";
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
				// A repeated run is harmless for the file search as well: WHERE prints nothing to
				// standard output when no file matches, so no DEL runs.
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
				// The registry root for this repeat is the same Winners key as before.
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
				// Closes the repeat group by waiting on its registry command.
				this.Remove_Process.WaitForExit();
				// The folder search for this pattern keeps any path that contains it, including
				// paths where only a parent folder's name contains it; all subfolders under such a
				// folder are listed too.
				this.component_Removed = "windows-inetres";
				this.folder_Removed = "Windows\\winsxs";
				// With the example root D:\mnt, a kept line might read D:\mnt\Windows\winsxs\<name
				// containing windows-inetres>. That whole line becomes %X, and RD /S /Q removes it
				// with its contents.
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
				// Leaves winsxs for Program Files. DIR lists every folder below D:\mnt\Program
				// Files, and findstr keeps "...\Windows Mail" and each of its subfolders, such as
				// "...\Windows Mail\en-US", because their paths contain the text too. The parent's
				// line comes first, so its RD removes the subfolders before their own lines are
				// processed.
				this.component_Removed = "Windows Mail";
				this.folder_Removed = "Program Files";
				// findstr matches anywhere in the full path, so a folder that merely lies below
				// one named "Windows Mail" is also deleted. A folder named "windows mail" in
				// different casing is not matched here.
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
				// First of two launches for this pattern; it is not awaited and overlaps the (x86)
				// search.
				this.Remove_Process.Start();
				// The same folder search over the second program folder. If the image has no such
				// folder, DIR reports only an error, findstr keeps nothing, and no deletion runs.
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
				// Waits only for the (x86) search; the Program Files search started just before is
				// not waited on individually.
				this.Remove_Process.WaitForExit();
				// Case-sensitive findstr again: only paths containing "Stationery" with a capital
				// S are kept, under each of the two roots below.
				this.component_Removed = "Stationery";
				this.folder_Removed = "Program Files\\Common Files\\microsoft shared";
				// The root differs from the (x86) one only in the casing of "microsoft shared".
				// Folder lookup ignores case, so both forms find the folder; only the pattern
				// itself is matched case-sensitively.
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
				// Same pattern under the (x86) tree, started while the previous search may still
				// be running.
				this.folder_Removed = "Program Files (x86)\\Common Files\\Microsoft Shared";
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
				// Ends the Stationery group by waiting on the (x86) search.
				this.Remove_Process.WaitForExit();
				// Switches to file searches in the system folders. WHERE /r descends into every
				// subfolder of System32, so matching files in nested folders are deleted too, not
				// only those directly inside it.
				this.component_Removed = "msoert2";
				this.folder_Removed = "Windows\\System32";
				// For each file found, SetACL runs with -ot file on that single file; -rec
				// cont_obj has no subtree to walk, and DEL then removes it if its archive
				// attribute is set.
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
				// Same file pattern in SysWOW64. If the image has no such folder, WHERE prints
				// only an error and nothing is deleted.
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
				// Second of the msoert2 pair; the wait below covers this launch only.
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// With "*msoeacct*", any file whose name contains the text matches, whatever comes
				// before or after it, including the extension.
				this.component_Removed = "msoeacct";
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
				// No WaitForExit follows this SysWOW64 step; the ACCTRES steps are launched next
				// while it may still be running.
				this.Remove_Process.Start();
				// WHERE's name matching ignores case, so this upper-case pattern also matches
				// lower-case file names containing the same letters.
				this.component_Removed = "ACCTRES";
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
				// Three file searches have been launched since the last wait; only the last one,
				// the ACCTRES SysWOW64 search, is awaited here.
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// The short pattern "*msoe*" matches any file under this folder whose name
				// contains those four letters. The earlier folder search for "Windows Mail" in
				// Program Files already targeted this root; if it removed the folder, WHERE finds
				// no root and nothing runs.
				this.component_Removed = "msoe";
				this.folder_Removed = "Program Files\\Windows Mail";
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
				// Started right after the 64-bit Program Files search and not awaited on its own.
				this.Remove_Process.Start();
				this.folder_Removed = "Program Files (x86)\\Windows Mail";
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
				// One pattern is searched in three roots in a row, with a wait only after the
				// last.
				this.component_Removed = "INETRES";
				// WHERE /r also descends into subfolders of PolicyDefinitions, so matching files
				// there are deleted along with the top-level ones.
				this.folder_Removed = "Windows\\PolicyDefinitions";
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
				// Same INETRES pattern in System32; any file with the text anywhere in its name,
				// at any depth, matches.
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
				// Waits for the SysWOW64 INETRES search only; the PolicyDefinitions and System32
				// searches started earlier are not waited on individually.
				this.Remove_Process.WaitForExit();
				// Another System32 and SysWOW64 pair, with no wait between the two and none after
				// the second; the WinMail steps start right away.
				this.component_Removed = "inetcomm";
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
				// Back to the Windows Mail folders; any file whose name contains "WinMail" in any
				// casing matches.
				this.component_Removed = "WinMail";
				this.folder_Removed = "Program Files\\Windows Mail";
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
				// The wait after this launch covers it but not the 64-bit launch just before.
				this.folder_Removed = "Program Files (x86)\\Windows Mail";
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
				// Searches the shared System folders under both program trees for files containing
				// this text.
				this.component_Removed = "DirectDB";
				this.folder_Removed = "Program Files\\Common Files\\System";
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
				// Started without waiting; the oeimport steps follow immediately.
				this.folder_Removed = "Program Files (x86)\\Common Files\\System";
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
				// Another search in the Windows Mail folders, which may already be gone after the
				// earlier folder deletion.
				this.component_Removed = "oeimport";
				this.folder_Removed = "Program Files\\Windows Mail";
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
				this.folder_Removed = "Program Files (x86)\\Windows Mail";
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
				// Waits for the (x86) oeimport search only.
				this.Remove_Process.WaitForExit();
				// This pattern has no space or hyphen, so file names containing "Windows Mail" or
				// "windows-mail" do not match it; only names with the joined form do.
				this.component_Removed = "WindowsMail";
				this.folder_Removed = "Windows\\PolicyDefinitions";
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
				// The earlier winsxs steps removed folders found with a case-sensitive findstr.
				// This step is a case-insensitive file search across the whole winsxs tree, so it
				// deletes files containing "windows-mail" in any casing wherever they lie,
				// including in folders whose own names do not match.
				this.component_Removed = "Windows-Mail";
				this.folder_Removed = "Windows\\winsxs";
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
				// WHERE treats only * and ? as wildcards, so the dot here is matched literally.
				// Any file under Users\Default\AppData\Roaming\Microsoft\Windows\SendTo whose name
				// contains this text, extension included, is deleted.
				this.component_Removed = "Mail Recipient.MAPIMail";
				this.folder_Removed = "Users\\Default\\AppData\\Roaming\\Microsoft\\Windows\\SendTo";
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
				// The same pattern is searched through the whole ServiceProfiles tree, at any
				// depth.
				this.folder_Removed = "Windows\\ServiceProfiles";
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
				// Waits on the ServiceProfiles search before the registry-only part of the
				// sequence begins.
				this.Remove_Process.WaitForExit();
				// Registry steps from here use the same REG QUERY form as the Winners steps. REG's
				// /F match ignores case, unlike the case-sensitive findstr match that used this
				// text on Program Files.
				this.component_Removed = "Windows Mail";
				this.folder_Removed = "HKLM\\WR8_Software\\Clients\\Mail";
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
				// This root is broad: /S searches every subkey under it, so any key anywhere below
				// whose name contains "Windows Mail" is deleted together with its whole subtree.
				this.folder_Removed = "HKLM\\WR8_Software\\Microsoft";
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
				// This pattern includes the braces, so it matches key names containing the braced
				// form. The surrounding asterisks also let it match inside longer names.
				this.component_Removed = "{44BBA840-CC51-11CF-AAFA-00AA00B6015C}";
				this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Active Setup\\Installed Components";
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
				// Waits only for the Installed Components search; the Clients\Mail and Microsoft
				// searches launched before it are not awaited individually.
				this.Remove_Process.WaitForExit();
				// Adds /E to the REG QUERY switches, which asks REG to report exact matches only;
				// here it is combined with the asterisks around the pattern.
				this.component_Removed = "Internet Account Manager";
				this.folder_Removed = "HKLM\\WR8_Software\\Microsoft";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
				{
					"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
					this.folder_Removed,
					"\" /S /K /F \"*",
					this.component_Removed,
					"*\" /E') DO ",
					this.Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
					this.Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
				});
				this.Remove_Process.Start();
				// No asterisks, and /E is given, so only keys named exactly "WAB" (case ignored)
				// are reported. A key whose name merely contains "WAB" within a longer name is not
				// matched.
				this.component_Removed = "WAB";
				this.folder_Removed = "HKLM\\WR8_Software\\Microsoft";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
				{
					"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
					this.folder_Removed,
					"\" /S /K /F \"",
					this.component_Removed,
					"\" /E') DO ",
					this.Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
					this.Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
				});
				this.Remove_Process.Start();
				// Waits for the WAB search before the Classes searches start.
				this.Remove_Process.WaitForExit();
				// From here the Classes root is searched for one GUID-shaped text at a time,
				// without braces. With "*...*" it matches the braced key names and any longer name
				// containing the text, at any depth below Classes, and each match is deleted with
				// its subkeys.
				this.component_Removed = "8D4B04E1-1331-11d0-81B8-00C04FD85AB4";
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
				// Registry steps now come in pairs: two launches, then a wait on the second,
				// repeated for each pair of patterns.
				this.Remove_Process.Start();
				this.component_Removed = "1438E821-B6D2-11D0-8D86-00C04FD6202B";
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
				// Waits for the second Classes search of the pair only.
				this.Remove_Process.WaitForExit();
				this.component_Removed = "39981129-C287-11D0-8D8C-00C04FD6202B";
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
				// The pattern mixes upper- and lower-case hex digits; REG's search ignores case,
				// so key names that spell "11d1" as "11D1" match as well.
				this.component_Removed = "101A8FB9-F1B9-11d1-9A56-00C04FA309D4";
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
				// Each Classes search prints full key paths such as
				// HKEY_LOCAL_MACHINE\WR8_Software\Classes\<subkey>\<matching name>, and that whole
				// line is passed to SetACL and REG DELETE.
				this.component_Removed = "BE09F473-7FEB-11d2-9962-00C04FA309D4";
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
				this.component_Removed = "6F74FDC5-E366-11d1-9A4E-00C04FA309D4";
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
				// When a matching key sits under another matching key, the parent's line comes
				// first; REG DELETE removes the child with it, so the child's own line finds no
				// key.
				this.component_Removed = "6F74FDC6-E366-11d1-9A4E-00C04FA309D4";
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
				this.component_Removed = "CAE80521-F685-11d1-AF32-00C04FA31B90";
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
				// Each pattern triggers a full recursive scan of Classes, so every pair adds two
				// complete scans of that hive.
				this.component_Removed = "626BAFE6-E5D6-11D1-B1DD-006097D503D9";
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
				this.component_Removed = "39AE2AEA-D4D5-4DA0-AE47-C020E1BE4BE5";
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
				// This dotted pattern matches key names that contain "WindowsMail." followed by
				// anything; the same pattern runs again later.
				this.component_Removed = "WindowsMail.";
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
				// Another mixed-case GUID text; the case-insensitive match covers any spelling of
				// its hex letters.
				this.component_Removed = "233A9694-667E-11d1-9DFB-006097D50408";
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
				this.component_Removed = "A08AF898-C2A3-11d1-BE23-00C04FA31009";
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
				this.component_Removed = "8F0C5675-AEEF-11d0-84F0-00C04FD43F8F";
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
				this.component_Removed = "2BD40F38-DE45-429D-9D04-24F7C24C78FD";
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
				this.component_Removed = "E70C92A9-4BFD-11d1-8A95-00C04FB951F3";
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
				// Written in lower case; since REG ignores case, upper-case key names with the
				// same digits match too.
				this.component_Removed = "44da8435-b187-4dd6-8f32-9341eb7e4c3c";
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
				this.component_Removed = "A1235F60-7019-45f8-A667-A0412E831B46";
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
				this.component_Removed = "2C50087D-D9A9-4FCD-9CF9-58F50440CAEA";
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
				this.component_Removed = "5642F741-46B7-4A22-B496-F064E4C5F302";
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
				this.component_Removed = "DECAED7F-2DA8-4074-B62A-DB6D8C82C385";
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
				this.component_Removed = "E202D31E-A9AC-4A36-B531-59A5A64C6DDA";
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
				this.component_Removed = "5CF8E3FE-674A-4e8c-8F10-2E6FC10B2F22";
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
				this.component_Removed = "B8C80C9B-A548-4CC6-91ED-AE75E2A4D965";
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
				// This pattern differs from the previous E70C92A9 one and from the next E70C92AC
				// one in a single hex digit; each is searched in its own step, and neither search
				// finds the keys of the other.
				this.component_Removed = "E70C92AA-4BFD-11D1-8A95-00C04FB951F3";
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
				// Last of the three closely spaced patterns; the wait below covers this launch
				// only.
				this.component_Removed = "E70C92AC-4BFD-11D1-8A95-00C04FB951F3";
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
				// /E is given again, with asterisks around ".eml"; the search is limited to the
				// PropertyHandlers subtree rather than the whole Microsoft key.
				this.component_Removed = ".eml";
				this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\PropertySystem\\PropertyHandlers";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
				{
					"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
					this.folder_Removed,
					"\" /S /K /F \"*",
					this.component_Removed,
					"*\" /E') DO ",
					this.Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
					this.Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
				});
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// Same form as the .eml step, under the same PropertyHandlers root.
				this.component_Removed = ".nws";
				this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\PropertySystem\\PropertyHandlers";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
				{
					"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
					this.folder_Removed,
					"\" /S /K /F \"*",
					this.component_Removed,
					"*\" /E') DO ",
					this.Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
					this.Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
				});
				this.Remove_Process.Start();
				// Only the tail of a GUID: every key under Classes whose name contains this text
				// matches, whatever its leading groups are. For example, both
				// {AAAAAAAA-0001-11d0-8252-00C04FD85AB4} and
				// {BBBBBBBB-0002-11d0-8252-00C04FD85AB4} would be deleted.
				this.component_Removed = "11d0-8252-00C04FD85AB4";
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
				this.component_Removed = "5A580C11-E5EB-11d1-A86E-0000F8084F96";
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
				this.component_Removed = "1372A97E-2034-41ee-A6C1-1B68FAFA75A1";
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
				this.component_Removed = "7A0CC021-2939-4379-AA82-12AECC3538F6";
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
				this.component_Removed = "BB847B8A-054A-11d2-A894-0000F8084F96";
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
				this.component_Removed = "EA678830-235D-11d2-A8B6-0000F8084F96";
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
				this.component_Removed = "05300401-BCBC-11d0-85E3-00C04FD85AB4";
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
				// A short word pattern: because REG's search ignores case and matches anywhere in
				// the name, any key under Classes whose name contains "mhtml" in any casing is
				// removed with its subkeys.
				this.component_Removed = "mhtml";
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
				this.component_Removed = "64577982-86D7-11d1-BDFC-00C04FA31009";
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
				// Same pattern as the earlier "WindowsMail." step. This pass can only find keys
				// that step left, and on an already cleaned hive it deletes nothing.
				this.component_Removed = "WindowsMail.";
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
				this.component_Removed = "f8b8412b-dea3-4130-b36c-5e8be73106ac";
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
				this.component_Removed = "BFD468D2-D0A0-4bdc-878C-E69C2F5B435D";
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
				this.component_Removed = "b9815375-5d7f-4ce2-9245-c9d4da436930";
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
				this.component_Removed = "92dbad9f-5025-49b0-9078-2d78f935e341";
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
				this.component_Removed = "1C82EAD9-508E-11D1-8DCF-00C04FB951F9";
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
				this.component_Removed = "B0D17FC2-7BC4-11d1-BDFA-00C04FA31009";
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
				this.component_Removed = "5FA29220-36A1-40f9-89C6-F4B384B7642E";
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
				this.component_Removed = "6A98B73E-8C4D-11D1-BDFF-00C04FA31009";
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
				this.component_Removed = "1C82EAD8-508E-11D1-8DCF-00C04FB951F9";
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
				// Another partial GUID tail; as with the earlier one, every key name that ends its
				// GUID with this text matches, whatever the first group is.
				this.component_Removed = "A1DF-11CE-8098-00AA0047BE5D";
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
				this.component_Removed = "4A16043F-676D-11d2-994E-00C04FA309D4";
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
				this.component_Removed = "0A522732-A626-11D0-8D60-00C04FD6202B";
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
				this.component_Removed = "A1006DE3-2173-11d2-9A7C-00C04FA309D4";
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
				this.component_Removed = "E8167EE2-AB45-4BAA-BD03-12590436D789";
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
				// Returns to the winsxs, Manifests and Winners trio used at the start, now for
				// this pattern; the folder part again uses case-sensitive findstr.
				this.component_Removed = "windows-ie-hotmailapi";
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
				// Same trio for the resources variant of the pattern, launched without waiting for
				// the three steps just started.
				this.component_Removed = "windows-i..otmailapi.resources";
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
				// The file search covers every subfolder of both program roots below, for names
				// containing this text in any casing.
				this.component_Removed = "hmmapi";
				this.folder_Removed = "Program Files\\Internet Explorer";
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
				this.folder_Removed = "Program Files (x86)\\Internet Explorer";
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
				// Searches all keys under the Microsoft root for names containing this text; the
				// dot is part of what REG matches.
				this.component_Removed = "hotmail.com";
				this.folder_Removed = "HKLM\\WR8_Software\\Microsoft";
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
				// Final pattern; under Clients\Mail any key whose name contains "Hotmail" in any
				// casing is deleted with its subkeys.
				this.component_Removed = "Hotmail";
				this.folder_Removed = "HKLM\\WR8_Software\\Clients\\Mail";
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
				// The last wait covers only this final registry search; commands launched earlier
				// in its group may still be running.
				this.Remove_Process.WaitForExit();
				// Releases the Process object's resources; it runs only when every step above
				// finished without an exception. Closing does not end any command that is still
				// running.
				this.Remove_Process.Close();
			}
			catch (Exception ex)
			{
				// Catches any exception from the steps above; every remaining step is skipped,
				// including the Close call.
				error = ex;
				// text was null, so this leaves it equal to the exception message; the empty
				// strings around it add nothing.
				text = text + "" + error.Message + "";
				// Called once for the failure, after which the method falls through to the
				// progress report instead of returning early.
				this.RemoverApply_Error();
			}
			// Outside the try, so it runs after a normal finish and after a caught exception
			// alike, passing totalCompo to bGW_RemoverApply.ReportProgress.
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}
	}
}
