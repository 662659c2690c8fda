/*
 * Strips one group of components from a Windows image mounted at WR8_MountFolder, and from
 * registry keys under HKEY_LOCAL_MACHINE\WR8_Software, by running a long, fixed sequence of
 * cmd.exe commands through the shared Remove_Process object. Each step writes the search text into
 * component_Removed and the search root into folder_Removed, builds
 * Remove_Process.StartInfo.Arguments from those fields, then starts the process and waits for it.
 * Every command takes one of three forms: a DIR listing filtered by findstr that removes folders,
 * a WHERE search that deletes files, or a REG QUERY that deletes keys. In each form, SetACL.exe
 * from Folder_Apps first makes the Administrators group the owner of each match and gives it full
 * control. If an exception is thrown, the sequence ends in the catch block, and the final progress
 * report to bGW_RemoverApply is sent on both paths.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{
		#region Methods

		/// <summary>
		/// Takes no input and returns nothing. Its effects are the changes the commands make on
		/// disk and in the registry, a call to RemoverApply_Error on an exception, and one progress
		/// report at the end. Only Arguments is set here, so Remove_Process must already have a
		/// StartInfo whose program accepts the cmd.exe /C syntax used below.
		/// </summary>
		private void RemoveNetwork_RemoteApplications()
		{
			Exception ex;
			string errorMessage;
			ex = null;
			// The try block covers every step, so the first exception skips all later steps,
			// including the Close call at the end.
			try
			{
				// First group. The same text is matched by findstr as a substring of full folder
				// paths and by WHERE and REG QUERY inside a wildcard. It stays unchanged for the
				// next three steps while folder_Removed changes.
				this.component_Removed = "windows-t..lservices-workspace";
				// This path is relative to the image root, and the command joins it to
				// WR8_MountFolder with a backslash. For example, a mount folder of C:\Mount gives
				// C:\Mount\Windows\winsxs as the DIR root.
				this.folder_Removed = "Windows\\winsxs";
				// DIR /A:D /B /S prints the full path of every subfolder under the root, one per
				// line. The ^ escapes the pipe so cmd passes it to the inner command instead of
				// splitting the FOR, and findstr /C: keeps only lines containing the literal text.
				// Because tokens=* is used with an empty delims, %X is the whole line and paths
				// with spaces stay intact. For each path, SetACL sets the owner to S-1-5-32-544,
				// the well-known Administrators SID, and grants that group full control on the
				// folder and its contents. RD /S /Q then removes the tree without prompting.
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" ^| findstr /C:\"", this.component_Removed, "\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"" });
				// Each Start launches a new process from the current StartInfo, so one Process
				// object serves every step and only Arguments changes between starts.
				this.Remove_Process.Start();
				// WaitForExit has no timeout. It returns once cmd.exe finishes the whole FOR loop,
				// and a command that never ends holds the method here. The exit code is never
				// read, so a failed SetACL, RD or DEL inside the loop raises no exception and the
				// sequence moves on.
				this.Remove_Process.WaitForExit();
				// Same text as before, but now the Manifests folder is searched for files instead
				// of folders.
				this.folder_Removed = "Windows\\winsxs\\Manifests";
				// WHERE /r walks the tree under the root and prints the full path of each file
				// whose name matches *text*, so the text can appear anywhere in the name; for
				// example, abc matches x_abc_1.manifest. When nothing matches, WHERE writes to
				// standard error, which FOR /F does not read, so the loop body never runs. DEL /F
				// /Q /A:A deletes each match, where /F allows read-only files and /A:A limits
				// deletion to files with the archive attribute. A matching file without that
				// attribute is left in place.
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// Registry steps use a fixed key path instead of a path inside the image, so
				// WR8_MountFolder plays no part. If the WR8_Software key does not exist under
				// HKEY_LOCAL_MACHINE, REG QUERY fails on standard error and nothing is deleted.
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
				// REG QUERY /S /K /F "*text*" searches key names only, at every depth below the
				// root, and prints each match's full path on its own line; the surrounding *
				// characters make it a contains-match. SetACL runs with -ot reg on the key and its
				// subkeys, and REG DELETE /F removes the key with all its subkeys and values
				// without asking. FOR /F reads the whole output before the loop starts, so a match
				// nested under a key deleted earlier in the loop reaches REG DELETE after its
				// parent is already gone.
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// Second group: the same three searches (winsxs folders, Manifests files and
				// SideBySide Winners keys) run again for a second text.
				this.component_Removed = "windows-t..workspace.resources";
				this.folder_Removed = "Windows\\winsxs";
				// The parts of the loop body are joined with & rather than &&, so each one runs
				// even if the one before it fails. RD or DEL is still attempted when SetACL could
				// not change the owner.
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" ^| findstr /C:\"", this.component_Removed, "\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// folder_Removed is set before Arguments is built because the concatenation reads
				// the field at that moment. Changing the field after the string is built has no
				// effect on that step.
				this.folder_Removed = "Windows\\winsxs\\Manifests";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
				// The registry SetACL calls differ from the file calls only in -ot reg, so -on
				// receives the key path exactly as REG QUERY printed it.
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
				this.Remove_Process.Start();
				// Each command is waited for before the next one starts, so the group has finished
				// when the next group begins.
				this.Remove_Process.WaitForExit();
				// From here on, the search roots change from step to step. The findstr match is
				// case-sensitive because /I is not given, so under Windows\schemas only paths with
				// exactly this capitalization are removed.
				this.component_Removed = "TSWorkSpace";
				this.folder_Removed = "Windows\\schemas";
				// A folder matched here is deleted together with everything under it, because RD
				// /S removes the whole tree, not just the folders whose own names contain the
				// text.
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" ^| findstr /C:\"", this.component_Removed, "\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// This text contains spaces. findstr still treats it as one string because /C:
				// takes everything inside the quotes, and the folder paths it matches reach %X
				// intact because of tokens=*.
				this.component_Removed = "RemoteApp and Desktop Connections Update";
				this.folder_Removed = "Windows\\System32\\Tasks";
				// %X uses a single percent sign because the command runs directly under cmd /C,
				// not from a batch file, where FOR variables need %%.
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" ^| findstr /C:\"", this.component_Removed, "\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// Only folder_Removed changes, so the same text is searched again in the SysWOW64
				// Tasks folder.
				this.folder_Removed = "Windows\\SysWOW64\\Tasks";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" ^| findstr /C:\"", this.component_Removed, "\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// This step switches to the WHERE file search across all of System32. That is a
				// full recursive walk of a large tree, so it can take noticeably longer than the
				// narrower steps above.
				this.component_Removed = "TSWorkspace";
				this.folder_Removed = "Windows\\System32";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// The same file search is repeated under SysWOW64, with the text still set by the
				// step before.
				this.folder_Removed = "Windows\\SysWOW64";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// Starts a run of steps that each search the GPExtensions key for one GUID text.
				// Each step is a separate REG QUERY /S over the same parent, and component_Removed
				// is the only value that changes. Any key whose name contains the text anywhere is
				// deleted.
				this.component_Removed = "4D2F9B6F-1E52-4711-A382-6A8B1A003DE6";
				// folder_Removed is assigned the same value in each of these steps, so one step
				// can be moved or removed without changing the root used by the steps after it.
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Winlogon\\GPExtensions";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.component_Removed = "7940ACF8-60BA-4213-A7C3-F3B400EE266D";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Winlogon\\GPExtensions";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.component_Removed = "116ABC1A-F7DB-45A7-ADDA-D5A57A08C6FF";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Winlogon\\GPExtensions";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.component_Removed = "33F3C8F8-27A1-4DF3-A525-E89CB18881A5";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Winlogon\\GPExtensions";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.component_Removed = "984F9804-3314-4FA4-AC8C-E688D4133C51";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Winlogon\\GPExtensions";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.component_Removed = "59CDB915-8232-46AD-B38B-497B8B0463AD";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Winlogon\\GPExtensions";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.component_Removed = "22B6E688-B3A5-44FC-B0CE-69F20653CD61";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Winlogon\\GPExtensions";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.component_Removed = "3DECD5DD-A27B-48DC-8BAA-2682CFA265FF";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Winlogon\\GPExtensions";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.component_Removed = "165D4642-1278-4486-A3FD-439F5888FCA3";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Winlogon\\GPExtensions";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// From here on, the root is the whole Classes key, searched recursively for each
				// text in turn. Each step walks that entire subtree again, so the running time
				// grows with the number of steps. Several GUID texts already searched under
				// GPExtensions above are matched here under Classes as well.
				this.component_Removed = "1D428C79-6E2E-4351-A361-C0401A03A0BA";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.component_Removed = "F2C4CDB0-2714-42AD-A948-2ED958A322E3";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.component_Removed = "1D428C79-6E2E-4351-A361-C0401A03A0BA";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.component_Removed = "B91E9062-52BE-4D45-ADF3-FCAEF08E9478";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.component_Removed = "7071EC00-663B-4BC1-A1FA-B97F3B917C55";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// This text is not a GUID. The pattern *Workspace.* matches any key below Classes
				// whose name contains Workspace followed by the dot, so a name ending in Workspace
				// with no dot is not matched. Without /C, REG QUERY /F ignores case.
				this.component_Removed = "Workspace.";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.component_Removed = "3B4BE995-61E3-430C-8977-0B21E4427BE7";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.component_Removed = "8A95E9F1-1C07-4711-8DDA-10A35B26271E";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// The lowercase letter in this text changes nothing, because the search here
				// ignores case.
				this.component_Removed = "E444E1B9-502C-44f9-B714-30DA330D0E8E";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.component_Removed = "3C3F40BC-60EB-4567-B90C-480C87C21AC1";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.component_Removed = "7940ACF8-60BA-4213-A7C3-F3B400EE266D";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.component_Removed = "116ABC1A-F7DB-45A7-ADDA-D5A57A08C6FF";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.component_Removed = "33F3C8F8-27A1-4DF3-A525-E89CB18881A5";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.component_Removed = "984F9804-3314-4FA4-AC8C-E688D4133C51";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.component_Removed = "59CDB915-8232-46AD-B38B-497B8B0463AD";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.component_Removed = "22B6E688-B3A5-44FC-B0CE-69F20653CD61";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.component_Removed = "3DECD5DD-A27B-48DC-8BAA-2682CFA265FF";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.component_Removed = "165D4642-1278-4486-A3FD-439F5888FCA3";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// This text and the next two are searched only under Classes, not under
				// GPExtensions.
				this.component_Removed = "241D7C96-F8BF-4F85-B01F-E2B043341A4B";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.component_Removed = "BBC035D1-E5A1-44F5-A166-E70DAED1CB02";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.component_Removed = "2BB8B28A-58DC-449C-A89B-DAEFD0A8933D";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// With a wildcard on both sides, this matches any key name containing .wcx, not
				// only a key named exactly .wcx, so a name such as .wcxabc is also removed.
				this.component_Removed = ".wcx";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// Matches any key name below Classes that contains wcxfile, in any letter case.
				this.component_Removed = "wcxfile";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"", this.Folder_Apps, "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// Reached only when every step returned without throwing. Close frees the
				// resources the Process object holds from the last run.
				this.Remove_Process.Close();
			}
			catch (Exception exception1)
			{
				// Any exception from building the arguments, from Start or from WaitForExit ends
				// up here, for example when the configured program cannot be launched. Failures
				// inside the cmd.exe commands never reach this point.
				Exception exception = exception1;
				// Concatenating with empty strings leaves the text equal to exception.Message.
				errorMessage = string.Concat("", exception.Message, "");
				// RemoverApply_Error takes no arguments, so anything it reports comes from state
				// outside this method. The steps after the failing one are not run.
				this.RemoverApply_Error();
			}
			// Runs after both the success path and the error path, so each call of this method
			// sends exactly one report. ReportProgress passes totalCompo as the progress value and
			// throws InvalidOperationException if WorkerReportsProgress on the BackgroundWorker is
			// false.
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}

		#endregion Methods
	}
}
