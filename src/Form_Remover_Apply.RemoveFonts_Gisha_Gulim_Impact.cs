/*
 * Strips the Gisha, Gulim and Impact fonts out of a Windows image mounted under WR8_MountFolder by
 * running a series of shell command lines through the one shared Remove_Process. Each method sets
 * the component_Removed and folder_Removed fields, builds StartInfo.Arguments from them together
 * with WR8_MountFolder and Folder_Apps, and starts the process. The steps run in a fixed order:
 * side-by-side store folders, manifest files, SideBySide\Winners keys, files in the Fonts folder,
 * and then named font registry values. Before anything is deleted, SetACL.exe from Folder_Apps
 * gives the target's ownership and full control to the built-in Administrators group
 * (S-1-5-32-544). Any .NET exception goes to RemoverApply_Error, and every method ends by
 * reporting progress on bGW_RemoverApply.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{
		/// <summary>
		/// Removes Gisha regular and Gisha bold in three groups. Inside a group, the processes are
		/// started one after another, and WaitForExit is called only after the group's last
		/// command. Process.Start on the same instance binds it to the newly started process, so
		/// each WaitForExit waits only for the latest command. Earlier commands in the group are
		/// not awaited and may run at the same time as later ones.
		/// </summary>
		private void RemoveFonts_Gisha()
		{
			Exception e = null;
			string text = null;
			try
			{
				// component_Removed is the substring looked for in side-by-side folder names,
				// manifest file names and Winners key names. folder_Removed is a path relative to
				// WR8_MountFolder in the file steps but a full registry path in the registry
				// steps.
				this.component_Removed = "windows-font-truetype-gisha";
				this.folder_Removed = "Windows\\winsxs";
				// This local only aliases the Remove_Process field, so setting Arguments through
				// it changes the shared process. FileName and the other StartInfo settings come
				// from elsewhere; the arguments here are written as a /C command line for the
				// command shell.
				Process remove_Process = this.Remove_Process;
				// FOR /F runs DIR /A:D /B /S to list every directory under <mount>\Windows\winsxs
				// as a full path. The pipe is escaped as ^| so it belongs to the inner command,
				// and findstr /C: keeps only the lines that contain the component name. For each
				// match %X, SetACL sets the owner and a full-control ACE recursively, then RD /S
				// /Q removes the tree. tokens=* with an empty delimiter keeps paths that contain
				// spaces whole. Example: with WR8_MountFolder set to C:\Mount, DIR lists
				// C:\Mount\Windows\winsxs.
				remove_Process.StartInfo.Arguments = string.Concat(new string[]
				{
					"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
					this.WR8_MountFolder,
					"\\",
					this.folder_Removed,
					"\" ^| findstr /C:\"",
					this.component_Removed,
					"\"') DO ",
					this.Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
				});
				// This command is not awaited, so the manifest step below can start while the
				// directory sweep is still running.
				this.Remove_Process.Start();
				// The same component name is now searched for as a file-name fragment inside the
				// Manifests folder.
				this.folder_Removed = "Windows\\winsxs\\Manifests";
				remove_Process = this.Remove_Process;
				// WHERE /r searches recursively for "*name*" and returns each matching file as %X.
				// SetACL runs twice here, once for the owner and once for the ACE, joined with &.
				// DEL /F /Q /A:A then deletes the file without prompting, forcing read-only files,
				// and matches only files that have the archive attribute set.
				remove_Process.StartInfo.Arguments = string.Concat(new string[]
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
				// The registry steps work on keys under HKEY_LOCAL_MACHINE\WR8_Software, not on
				// the running system's SOFTWARE hive. This path is used as written, with no
				// WR8_MountFolder prefix.
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
				remove_Process = this.Remove_Process;
				// REG QUERY /S /K /F "*name*" searches every subkey of Winners, matching key names
				// only, and prints each matching key path. FOR /F passes each printed line to
				// SetACL with -ot reg and then to REG DELETE /F, which removes the key and its
				// subkeys without asking.
				remove_Process.StartInfo.Arguments = string.Concat(new string[]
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
				// Waits for the Winners command, the last one started in this group, before the
				// fields are reused for the bold variant.
				this.Remove_Process.WaitForExit();
				// The bold variant uses a shortened name containing "..", and goes through the
				// same folder, manifest and Winners steps as the regular name.
				this.component_Removed = "windows-f..-truetype-gishabold";
				this.folder_Removed = "Windows\\winsxs";
				remove_Process = this.Remove_Process;
				remove_Process.StartInfo.Arguments = string.Concat(new string[]
				{
					"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
					this.WR8_MountFolder,
					"\\",
					this.folder_Removed,
					"\" ^| findstr /C:\"",
					this.component_Removed,
					"\"') DO ",
					this.Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
				});
				this.Remove_Process.Start();
				this.folder_Removed = "Windows\\winsxs\\Manifests";
				remove_Process = this.Remove_Process;
				remove_Process.StartInfo.Arguments = string.Concat(new string[]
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
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
				remove_Process = this.Remove_Process;
				remove_Process.StartInfo.Arguments = string.Concat(new string[]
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
				// Ends the bold group, so the Fonts-folder and font-value steps below start only
				// after this Winners command has exited.
				this.Remove_Process.WaitForExit();
				// In the Fonts folder the match is only the bare stem. WHERE therefore returns
				// every file whose name contains "gisha", regular and bold alike, and each one is
				// deleted.
				this.component_Removed = "gisha";
				this.folder_Removed = "Windows\\Fonts";
				remove_Process = this.Remove_Process;
				remove_Process.StartInfo.Arguments = string.Concat(new string[]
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
				// Font values are deleted by exact name, not by search. SetACL takes ownership of
				// the whole Fonts key and grants full control recursively, then REG DELETE /V
				// removes only the value named by component_Removed. The name must match exactly,
				// including the " (TrueType)" suffix. If the value is missing, REG DELETE fails,
				// but no exit code is read, so the later commands still run.
				this.component_Removed = "Gisha (TrueType)";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
				remove_Process = this.Remove_Process;
				remove_Process.StartInfo.Arguments = string.Concat(new string[]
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
				// Like the other value deletions, this process is started and left running while
				// the next command is built.
				this.Remove_Process.Start();
				// Second value in the same Fonts key. Its process is the one that WaitForExit
				// below waits on before Close.
				this.component_Removed = "Gisha Bold (TrueType)";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
				remove_Process = this.Remove_Process;
				remove_Process.StartInfo.Arguments = string.Concat(new string[]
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
				// Close releases the resources tied to Remove_Process. It is reached only if every
				// Start above succeeded, because an exception jumps straight to the catch.
				this.Remove_Process.Close();
			}
			catch (Exception ex)
			{
				// Only .NET-side failures reach this catch, for example Start being unable to
				// launch the process. Failures of the shell commands themselves are never seen,
				// because their exit codes are not read.
				e = ex;
				text += e.Message;
				this.RemoverApply_Error();
			}
			// Sits after the try/catch, so it runs on both the success path and the error path,
			// reporting totalCompo as the progress value.
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}

		/// <summary>
		/// Removes Gulim. First comes one side-by-side group, ended by WaitForExit. Then the
		/// Fonts-folder files are deleted, followed by ten named registry values across the Fonts,
		/// Console\TrueTypeFont and FontMapper keys. Only the last of those ten commands is
		/// awaited.
		/// </summary>
		private void RemoveFonts_Gulim()
		{
			Exception e = null;
			string text = null;
			try
			{
				// Runs the same folder, manifest and Winners sweep as RemoveFonts_Gisha, for one
				// component name.
				this.component_Removed = "windows-font-truetype-gulim";
				this.folder_Removed = "Windows\\winsxs";
				Process remove_Process = this.Remove_Process;
				remove_Process.StartInfo.Arguments = string.Concat(new string[]
				{
					"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
					this.WR8_MountFolder,
					"\\",
					this.folder_Removed,
					"\" ^| findstr /C:\"",
					this.component_Removed,
					"\"') DO ",
					this.Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
				});
				this.Remove_Process.Start();
				this.folder_Removed = "Windows\\winsxs\\Manifests";
				remove_Process = this.Remove_Process;
				remove_Process.StartInfo.Arguments = string.Concat(new string[]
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
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
				remove_Process = this.Remove_Process;
				remove_Process.StartInfo.Arguments = string.Concat(new string[]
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
				// Waits for the Winners command before component_Removed is switched to the short
				// file-name stem.
				this.Remove_Process.WaitForExit();
				// With "gulim" as the stem, WHERE deletes every file under the mounted
				// Windows\Fonts folder whose name contains it.
				this.component_Removed = "gulim";
				this.folder_Removed = "Windows\\Fonts";
				remove_Process = this.Remove_Process;
				remove_Process.StartInfo.Arguments = string.Concat(new string[]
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
				// This single value name lists several families. REG DELETE /V needs the whole
				// string, and the ampersands in it sit inside double quotes, so the shell treats
				// them as text rather than as command separators.
				this.component_Removed = "Gulim & GulimChe & Dotum & DotumChe (TrueType)";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
				remove_Process = this.Remove_Process;
				remove_Process.StartInfo.Arguments = string.Concat(new string[]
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
				// The value named "949" under Console\TrueTypeFont is deleted by exact name,
				// through the same SetACL-then-REG-DELETE pattern.
				this.component_Removed = "949";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Console\\TrueTypeFont";
				remove_Process = this.Remove_Process;
				remove_Process.StartInfo.Arguments = string.Concat(new string[]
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
				// FontMapper holds separate values for the plain and "@"-prefixed names of Gulim,
				// GulimChe, Dotum and DotumChe. Each of these eight values gets its own command,
				// and each command repeats the same SetACL calls on the whole FontMapper key.
				this.component_Removed = "Gulim";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\FontMapper";
				remove_Process = this.Remove_Process;
				remove_Process.StartInfo.Arguments = string.Concat(new string[]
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
				this.component_Removed = "GulimChe";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\FontMapper";
				remove_Process = this.Remove_Process;
				remove_Process.StartInfo.Arguments = string.Concat(new string[]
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
				// An "@"-prefixed name is a distinct value name, so it needs its own REG DELETE;
				// deleting "Gulim" leaves "@Gulim" in place.
				this.component_Removed = "@Gulim";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\FontMapper";
				remove_Process = this.Remove_Process;
				remove_Process.StartInfo.Arguments = string.Concat(new string[]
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
				this.component_Removed = "@GulimChe";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\FontMapper";
				remove_Process = this.Remove_Process;
				remove_Process.StartInfo.Arguments = string.Concat(new string[]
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
				this.component_Removed = "Dotum";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\FontMapper";
				remove_Process = this.Remove_Process;
				remove_Process.StartInfo.Arguments = string.Concat(new string[]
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
				this.component_Removed = "DotumChe";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\FontMapper";
				remove_Process = this.Remove_Process;
				remove_Process.StartInfo.Arguments = string.Concat(new string[]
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
				this.component_Removed = "@Dotum";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\FontMapper";
				remove_Process = this.Remove_Process;
				remove_Process.StartInfo.Arguments = string.Concat(new string[]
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
				this.component_Removed = "@DotumChe";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\FontMapper";
				remove_Process = this.Remove_Process;
				remove_Process.StartInfo.Arguments = string.Concat(new string[]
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
				// Only the @DotumChe command is awaited. The value deletions started before it are
				// not tracked before Close.
				this.Remove_Process.WaitForExit();
				this.Remove_Process.Close();
			}
			catch (Exception ex)
			{
				e = ex;
				text += e.Message;
				this.RemoverApply_Error();
			}
			// Reports totalCompo whether or not an exception was caught above.
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}

		/// <summary>
		/// Removes Impact in the same order as the other two methods. The side-by-side group is
		/// awaited first, then the Fonts-folder files, the Fonts value and one
		/// FontMapper\FamilyDefaults value are deleted, with a wait only on the last.
		/// </summary>
		private void RemoveFonts_Impact()
		{
			Exception e = null;
			string text = null;
			try
			{
				// Runs the folder, manifest and Winners sweep for the Impact component name.
				this.component_Removed = "windows-font-truetype-impact";
				this.folder_Removed = "Windows\\winsxs";
				Process remove_Process = this.Remove_Process;
				remove_Process.StartInfo.Arguments = string.Concat(new string[]
				{
					"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
					this.WR8_MountFolder,
					"\\",
					this.folder_Removed,
					"\" ^| findstr /C:\"",
					this.component_Removed,
					"\"') DO ",
					this.Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
				});
				this.Remove_Process.Start();
				this.folder_Removed = "Windows\\winsxs\\Manifests";
				remove_Process = this.Remove_Process;
				remove_Process.StartInfo.Arguments = string.Concat(new string[]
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
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
				remove_Process = this.Remove_Process;
				remove_Process.StartInfo.Arguments = string.Concat(new string[]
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
				// After the side-by-side group has exited, the Fonts-folder files whose names
				// contain "impact" are deleted.
				this.component_Removed = "impact";
				this.folder_Removed = "Windows\\Fonts";
				remove_Process = this.Remove_Process;
				remove_Process.StartInfo.Arguments = string.Concat(new string[]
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
				// Deletes the exact value name, including the " (TrueType)" suffix, from the Fonts
				// key.
				this.component_Removed = "Impact (TrueType)";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
				remove_Process = this.Remove_Process;
				remove_Process.StartInfo.Arguments = string.Concat(new string[]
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
				// Deletes the value named "Decorative" from FontMapper\FamilyDefaults. Here SetACL
				// targets only that subkey, not the whole FontMapper key.
				this.component_Removed = "Decorative";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\FontMapper\\FamilyDefaults";
				remove_Process = this.Remove_Process;
				remove_Process.StartInfo.Arguments = string.Concat(new string[]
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
				// Releases the process after waiting on the FamilyDefaults command.
				this.Remove_Process.Close();
			}
			catch (Exception ex)
			{
				e = ex;
				text += e.Message;
				this.RemoverApply_Error();
			}
			// Reports the same progress value as the other two methods, on both the success path
			// and the error path.
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}
	}
}
