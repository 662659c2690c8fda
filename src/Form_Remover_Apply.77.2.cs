/*
 * Deletes directories, files and registry keys whose names contain given component strings from a
 * mounted offline Windows image, by running a series of cmd command lines through one reused
 * Process. Each step sets folder_Removed and component_Removed and builds a FOR /F loop that lists
 * matching items. For each match, the loop has SetACL make the built-in Administrators group
 * owner, grants that group full control, and then deletes the item. The main image is processed
 * for two component strings, and the boot image only when ActivateBootMount is checked. Steps run
 * one after another, and progress is reported once at the end, even after an error.
 */
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.DirectoryServices;
using System.Windows.Forms;
using BelraTro.Properties;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
	{
		/// <summary>
		/// Directory that must contain SetACL.exe. Every command joins it to "\SetACL.exe" with no
		/// quotes.
		/// </summary>
		string Folder_Apps;

		/// <summary>
		/// Process reused for every step. Its StartInfo.Arguments is overwritten before each Start,
		/// so only the latest command string is ever run.
		/// </summary>
		Process Remove_Process;

		/// <summary>
		/// Value passed to ReportProgress when the method ends, whether or not a step failed.
		/// </summary>
		int totalCompo;

		/// <summary>
		/// Root of the mounted main image. File steps search beneath it joined with "\" and
		/// folder_Removed.
		/// </summary>
		string WR8_MountFolder;

		/// <summary>
		/// Root of the mounted boot image. It is used only by the steps inside the
		/// ActivateBootMount branch.
		/// </summary>
		string WR8_MountBootFolder;

		/// <summary>
		/// Text to match. DIR steps use it as a literal substring of the whole path through findstr
		/// /C:. WHERE and REG QUERY steps use it as a *text* wildcard on names.
		/// </summary>
		string component_Removed;

		/// <summary>
		/// For file steps, a path relative to a mount root. For registry steps, a full key path
		/// that only returns results if the hive is already loaded under that name in HKLM.
		/// </summary>
		string folder_Removed;

		BackgroundWorker bGW_RemoverApply;

		/// <summary>
		/// Its Checked state decides whether the boot image is processed as well.
		/// </summary>
		CheckBox ActivateBootMount;

		private void RemoveDrivers_NetworkEthernetSIS()
		{
			// Compared with ActivateBootMount.Checked, so the boot branch runs exactly when the
			// box is checked.
			bool flag = true;
			Exception error;
			try
			{
				// The first pass uses this string for eight steps (winsxs, FileRepository, Inf,
				// DriverStore, then three registry roots). The same eight steps repeat later for a
				// second string.
				this.component_Removed = "netg6";
				// Directory pass: each matching folder is handed over to Administrators and then
				// removed with RD /S /Q.
				this.folder_Removed = "Windows\\winsxs";
				// Example with WR8_MountFolder "C:\M": the inner command is DIR /A:D /B /S
				// "C:\M\Windows\winsxs" ^| findstr /C:"netg6", which lists every subfolder path
				// containing netg6. The caret keeps the pipe inside the quoted FOR subcommand
				// rather than piping the FOR itself. Single %X works because this is a command
				// line, not a batch file. tokens=* hands the whole line, spaces included, to %X.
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
				// Start() on the reused Process object launches a new cmd without waiting for the
				// previous one, so each launch is followed by a WaitForExit, which waits for the
				// most recently started process alone.
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// File pass over winsxs. Reassigning the same folder keeps each step
				// self-contained, since it does not rely on the previous value.
				this.folder_Removed = "Windows\\winsxs";
				// WHERE /r searches winsxs recursively for file names matching *netg6* and prints
				// full paths. Each file gets the same SetACL ownership and ACE changes, then DEL
				// /F /Q /A:A, which forces read-only files, skips prompts and selects only files
				// that carry the archive attribute.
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
				// Directory pass over the driver store repository, built the same way as the
				// winsxs directory pass.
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
				// File pass over Windows\Inf, where matching files are located by name pattern
				// rather than by folder.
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
				// File pass over the whole DriverStore tree. It also revisits FileRepository,
				// after its matching folders were already removed two steps earlier.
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
				// Registry pass. This path is not joined to any mount folder, so it reads the hive
				// loaded as HKLM\WR8_Software.
				this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
				// REG QUERY /S /K /F "*netg6*" walks the key recursively and returns only key
				// names matching the pattern. SetACL runs with -ot reg on each result before REG
				// DELETE /F removes it without prompting.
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
				// Same registry pass over the Services key of the hive loaded as HKLM\WR8_System.
				this.folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";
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
				// Same registry pass over DriverDatabase in the WR8_System hive, the last step for
				// the first string.
				this.folder_Removed = "HKLM\\WR8_System\\DriverDatabase";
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
				// Switches to the second string. The eight steps below repeat the first pass
				// exactly, only with this value.
				this.component_Removed = "netgb6";
				// The second pass starts again with the winsxs directory search, now filtered by
				// netgb6.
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
				this.Remove_Process.WaitForExit();
				// Driver store directory pass for the second string.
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
				// Inf file pass for the second string.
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
				// Whole DriverStore file pass for the second string.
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
				// Registry pass over the WR8_Software Setup key for the second string.
				this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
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
				// Registry pass over WR8_System Services for the second string.
				this.folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";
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
				// Final main-image step: DriverDatabase keys matching *netgb6*.
				this.folder_Removed = "HKLM\\WR8_System\\DriverDatabase";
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
				// Frees the resources tied to the last started process. StartInfo stays on the
				// object, so the boot steps can still set Arguments and call Start again.
				this.Remove_Process.Close();
				// Boot image steps run only when the box is checked. Otherwise the method goes
				// straight to ReportProgress.
				if (this.ActivateBootMount.Checked == flag)
				{
					// Must be reset here because component_Removed still holds netgb6 from the
					// main pass. The boot image is processed for netg6 only.
					this.component_Removed = "netg6";
					// Boot directory pass over all of System32, searched under WR8_MountBootFolder
					// instead of the main mount root.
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
					// Boot directory pass over winsxs.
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
					// Boot file pass over Inf.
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
					// Boot file pass over System32, which reaches files in subfolders too because
					// WHERE /r recurses.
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
					// Boot file pass over winsxs\Manifests only, the one file search in the boot
					// branch that is limited to a subfolder of winsxs.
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
					// The full HKEY_LOCAL_MACHINE root name is accepted by REG the same as the
					// HKLM short form used in the other steps. This reads the hive loaded as
					// WR8_Boot_Software.
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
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
					// Boot registry pass over SideBySide\Winners, a key that the main-image pass
					// never searches.
					this.folder_Removed = "HKLM\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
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
					// Boot registry pass over the Services key of the hive loaded as
					// WR8_Boot_System.
					this.folder_Removed = "HKLM\\WR8_Boot_System\\ControlSet001\\Services";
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
					// Last boot step: DriverDatabase keys in WR8_Boot_System matching *netg6*.
					this.folder_Removed = "HKLM\\WR8_Boot_System\\DriverDatabase";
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
					// Releases the last boot process the same way the main pass does after its
					// last step.
					this.Remove_Process.Close();
				}
			}
			catch (Exception ex)
			{
				// Any exception stops all remaining steps. Items already deleted by earlier
				// commands stay deleted.
				error = ex;
				string Exception_Info = "" + error.Message + "";
				// Hands error handling to RemoverApply_Error. Execution then continues to the
				// progress report below.
				this.RemoverApply_Error();
			}
			// Sits outside the try, so the worker reports totalCompo after both success and
			// failure.
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}
	}
}
