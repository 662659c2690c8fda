/*
 * Strips Brazilian Portuguese language resources from an offline Windows image mounted at
 * WR8_MountFolder, and optionally from a second image at WR8_MountBootFolder. Each step sets
 * component_Removed (the search text) and folder_Removed (a folder or registry key), builds a
 * cmd-style /C command line into the shared Remove_Process, starts it and waits for it to exit
 * before the next step begins. Matching folders, files or registry keys are first re-owned and
 * given a full-control entry through SetACL.exe in Folder_Apps, then removed with RD, DEL or REG
 * DELETE. An exception stops the remaining steps and goes to RemoverApply_Error, and progress is
 * reported to bGW_RemoverApply afterwards either way.
 */
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.DirectoryServices.ActiveDirectory;
using System.Security.Principal;
using System.Linq;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
		/// <summary>
		/// Blocks until every spawned command has exited. Each step assigns only the field it
		/// changes and keeps the other from the step before, so moving or reordering a step can
		/// change which text or folder it actually uses.
		/// </summary>
		private void RemoveLanguages_ptBR()
		{
			// Compared with ActivateBootMount.Checked, so the boot-image section runs only while
			// that box is ticked.
			bool isChecked = true;
			Exception e;
			string winMessage = null;
			e = null;
			try
			{
				// findstr /C does a literal, case-sensitive match against the full path printed by
				// DIR, so this exact casing is what the next four folder scans look for.
				component_Removed = "pt-BR";
				folder_Removed = "Program Files\\Common Files\\microsoft shared\\ink";
				// Example with WR8_MountFolder C:\Mount: FOR /F first runs DIR /A:D /B /S on
				// C:\Mount\Program Files\Common Files\microsoft shared\ink, which prints every
				// subfolder's full path on its own line. findstr keeps the lines containing pt-BR,
				// and tokens=* passes each whole line to %X. The caret makes the pipe part of the
				// inner command instead of splitting the outer /C line. %X takes a single percent
				// sign because this is a command line, not a batch file.
				Remove_Process.StartInfo.Arguments = string.Concat(new string[]
				{
					"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
					this.WR8_MountFolder,
					"\\",
					folder_Removed,
					"\" ^| findstr /C:\"",
					component_Removed,
					"\"') DO ",
					this.Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
				});
				// Waiting keeps the steps from overlapping, because the next step rewrites
				// Arguments on this same Process object. For each matched folder, SetACL sets the
				// owner and adds a full-control entry for SID S-1-5-32-544 through the whole tree
				// (-rec cont_obj), so that RD /S /Q can then delete it. FOR /F collects all DIR
				// output before the loop body runs, so subfolders of a match that is already
				// deleted are still visited, and their RD finds nothing.
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// Only the folder changes here; the search text stays "pt-BR" from the first scan.
				folder_Removed = "Windows\\Boot";
				Remove_Process.StartInfo.Arguments = string.Concat(new string[]
				{
					"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
					this.WR8_MountFolder,
					"\\",
					folder_Removed,
					"\" ^| findstr /C:\"",
					component_Removed,
					"\"') DO ",
					this.Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
				});
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				folder_Removed = "Windows\\System32";
				Remove_Process.StartInfo.Arguments = string.Concat(new string[]
				{
					"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
					this.WR8_MountFolder,
					"\\",
					folder_Removed,
					"\" ^| findstr /C:\"",
					component_Removed,
					"\"') DO ",
					this.Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
				});
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				folder_Removed = "Windows\\SysWOW64";
				Remove_Process.StartInfo.Arguments = string.Concat(new string[]
				{
					"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
					this.WR8_MountFolder,
					"\\",
					folder_Removed,
					"\" ^| findstr /C:\"",
					component_Removed,
					"\"') DO ",
					this.Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
				});
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// Switches to lowercase for the winsxs scan because findstr /C is case-sensitive.
				// The WHERE and REG QUERY steps that follow also search for this value.
				component_Removed = "pt-br";
				folder_Removed = "Windows\\winsxs";
				Remove_Process.StartInfo.Arguments = string.Concat(new string[]
				{
					"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
					this.WR8_MountFolder,
					"\\",
					folder_Removed,
					"\" ^| findstr /C:\"",
					component_Removed,
					"\"') DO ",
					this.Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
				});
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				folder_Removed = "Windows\\BitLockerDiscoveryVolumeContents";
				// File form: WHERE /r lists every file under the folder whose name matches
				// *pt-br*, one full path per line. If the folder is missing or nothing matches,
				// WHERE writes only to stderr, which FOR /F does not read, so the body never runs.
				// SetACL runs twice, once for the owner and once for the access entry. DEL /F /Q
				// /A:A then removes the file, forcing read-only files and limiting the deletion to
				// files with the archive attribute set.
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
				// The directory scan of winsxs removes only folders whose path contains pt-br.
				// Loose files with that text in their names inside Backup, FileMaps and Manifests
				// are removed by these WHERE steps.
				folder_Removed = "Windows\\WinSxS\\Backup";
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
				folder_Removed = "Windows\\winsxs\\FileMaps";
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
				folder_Removed = "Windows\\winsxs\\Manifests";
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
				// The path starts with HKEY_LOCAL_MACHINE\WR8_Software, so this step acts only if
				// a hive is loaded under that name. Otherwise REG QUERY finds nothing and the loop
				// body never runs.
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\PackageDetect";
				// REG QUERY /S /K /F "*pt-br*" searches key names only, recursively, and matches
				// without regard to case unless /C is given. It prints the full path of each
				// matching key. SetACL with -ot reg opens up the key tree, and REG DELETE /F then
				// removes the key and its subkeys without a prompt.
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
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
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
				// A second, shorter search text for the winsxs folders, Manifests files and
				// Winners keys. It catches names that contain this text rather than pt-br, and
				// findstr still matches it case-sensitively.
				component_Removed = "tuguese";
				folder_Removed = "Windows\\winsxs";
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
					"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
				});
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				folder_Removed = "Windows\\winsxs\\Manifests";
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
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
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
				// WHERE wraps the text as *7pt-BR.*, so only files under ELS whose names contain
				// that exact run of characters, dot included, are deleted.
				component_Removed = "7pt-BR.";
				folder_Removed = "Windows\\Globalization\\ELS";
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
				// Same file form, now under Windows\SKB\LanguageModels, matching names that
				// contain lm.pt-BR.
				component_Removed = "lm.pt-BR";
				folder_Removed = "Windows\\SKB\\LanguageModels";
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
				// Used as a registry value name here, not as a search pattern. It stays in
				// component_Removed until the Classes search reassigns it, and the ContentIndex
				// step does not read it.
				component_Removed = "0416";
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\MIME\\Database\\Rfc1766";
				// No FOR loop here. SetACL targets the Rfc1766 key itself, recursively, and REG
				// DELETE /V removes only the single value named 0416, leaving the key and its
				// other values in place.
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
				{
					"/C ",
					this.Folder_Apps,
					"\\SetACL.exe -on \"",
					folder_Removed,
					"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
					this.Folder_Apps,
					"\\SetACL.exe -on \"",
					folder_Removed,
					"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"",
					folder_Removed,
					"\" /F /V \"",
					component_Removed,
					"\""
				});
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// Deletes the whole Portuguese_Brazil key under ControlSet001 in the hive loaded
				// as WR8_System, after the same owner and access change.
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\ContentIndex\\Language\\Portuguese_Brazil";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
				{
					"/C ",
					this.Folder_Apps,
					"\\SetACL.exe -on \"",
					folder_Removed,
					"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
					this.Folder_Apps,
					"\\SetACL.exe -on \"",
					folder_Removed,
					"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"",
					folder_Removed,
					"\" /F"
				});
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// Searches every key under Classes whose name contains this identifier and deletes
				// each match together with its subkeys.
				component_Removed = "DC4701DE-1014-44CC-85A6-253F2B30FB9E";
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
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
				// Same search with a second identifier. folder_Removed is assigned the same
				// Classes path it already holds.
				component_Removed = "A25A5CCD-80F4-4E02-AADD-7F39CC55E737";
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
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
				// Releases the resources tied to the last started process. The boot section below
				// sets new Arguments and starts the same object again.
				this.Remove_Process.Close();
				// Repeats a subset of the steps above against WR8_MountBootFolder and the
				// WR8_Boot_Software hive. It leaves out the ink, BitLocker, "tuguese", ELS, SKB,
				// ContentIndex and Classes steps.
				if (this.ActivateBootMount.Checked == isChecked)
				{
					// Reset is required because the main section left the second Classes
					// identifier in component_Removed. Without it, these folder scans would search
					// for that text.
					component_Removed = "pt-BR";
					folder_Removed = "Windows\\Boot";
					// Same folder scan as in the main section, but rooted at WR8_MountBootFolder.
					Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
						this.WR8_MountBootFolder,
						"\\",
						folder_Removed,
						"\" ^| findstr /C:\"",
						component_Removed,
						"\"') DO ",
						this.Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\""
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					folder_Removed = "Windows\\System32";
					Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
						this.WR8_MountBootFolder,
						"\\",
						folder_Removed,
						"\" ^| findstr /C:\"",
						component_Removed,
						"\"') DO ",
						this.Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\""
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					folder_Removed = "Windows\\SysWOW64";
					Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
						this.WR8_MountBootFolder,
						"\\",
						folder_Removed,
						"\" ^| findstr /C:\"",
						component_Removed,
						"\"') DO ",
						this.Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\""
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					// Lowercase again, for the case-sensitive findstr scan of winsxs and for the
					// WHERE and REG QUERY steps after it.
					component_Removed = "pt-br";
					folder_Removed = "Windows\\winsxs";
					Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
						this.WR8_MountBootFolder,
						"\\",
						folder_Removed,
						"\" ^| findstr /C:\"",
						component_Removed,
						"\"') DO ",
						this.Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\""
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					folder_Removed = "Windows\\WinSxS\\Backup";
					Remove_Process.StartInfo.Arguments = string.Concat(new string[]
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
					folder_Removed = "Windows\\winsxs\\FileMaps";
					Remove_Process.StartInfo.Arguments = string.Concat(new string[]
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
					folder_Removed = "Windows\\winsxs\\Manifests";
					Remove_Process.StartInfo.Arguments = string.Concat(new string[]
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
					// Boot-image registry steps need a hive loaded as WR8_Boot_Software, just as
					// the main section needs WR8_Software.
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\PackageDetect";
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
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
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
					// As in the main section, only the value named 0416 is deleted from Rfc1766;
					// the key itself stays.
					component_Removed = "0416";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Classes\\MIME\\Database\\Rfc1766";
					this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C ",
						this.Folder_Apps,
						"\\SetACL.exe -on \"",
						folder_Removed,
						"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						this.Folder_Apps,
						"\\SetACL.exe -on \"",
						folder_Removed,
						"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"",
						folder_Removed,
						"\" /F /V \"",
						component_Removed,
						"\""
					});
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					// Reached only when the boot section ran without an exception.
					this.Remove_Process.Close();
				}
			}
			catch (Exception ex)
			{
				// An exception from Start or WaitForExit skips every remaining step. Exit codes
				// are never read, so a command that runs but deletes nothing does not land here.
				e = ex;
				// Concatenating empty strings leaves the message text unchanged.
				// RemoverApply_Error is called without arguments.
				winMessage = "" + e.Message + "";
				RemoverApply_Error();
			}
			// Sits after the try/catch, so totalCompo is reported whether the steps completed or
			// an exception was caught.
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}
    }
}
