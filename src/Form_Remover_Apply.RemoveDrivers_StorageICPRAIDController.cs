/*
 * Removes the iirsp storage driver from a mounted Windows image, and optionally from a second
 * mounted boot image, by running one shell command line per location through the shared
 * Remove_Process. Each pass sets folder_Removed and builds an argument string in which a FOR /F
 * loop lists matching directories, files or registry keys. For each match the loop takes ownership
 * and grants full control with SetACL from Folder_Apps, then deletes it. Passes run strictly one
 * after another, and the boot-image passes run only when ActivateBootMount is checked. An
 * exception ends the remaining passes and calls RemoverApply_Error, and progress is reported with
 * totalCompo on both paths.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{
		/// <summary>
		/// Blocks its caller until every external command ends. Only exceptions thrown here, such
		/// as from Start, reach the catch: a command that fails just exits, and its exit code is
		/// never read.
		/// </summary>
		private void RemoveDrivers_StorageICPRAIDController()
		{
			try
			{
				// Every pass searches for this substring. folder_Removed and component_Removed are
				// shared fields rewritten by each pass, so each argument string must be built
				// after both are set.
				this.component_Removed = "iirsp";
				this.folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
				// With WR8_MountFolder set to C:\Mount, this lists every directory under
				// C:\Mount\Windows\System32\DriverStore\FileRepository whose full path contains
				// iirsp. The ^ escapes the pipe so findstr runs inside the quoted FOR command
				// instead of splitting the outer line. tokens=* delims= keeps each whole line, so
				// a path with spaces stays one %X. & runs each following command whether or not
				// the previous one succeeded, so the RD calls still run if a SetACL call fails.
				this.Remove_Process.StartInfo.Arguments = string.Concat(checked(new string[]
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
				}));
				// Start does not wait, so WaitForExit holds the next command back until this one
				// has finished.
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// WinSxS gets the same directory pass. findstr matches iirsp anywhere in the path,
				// so subfolders of a matching folder are listed too.
				this.folder_Removed = "Windows\\WinSxS";
				this.Remove_Process.StartInfo.Arguments = string.Concat(checked(new string[]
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
				}));
				this.Remove_Process.Start();
				// WaitForExit blocks until the WinSxS pass has finished. The FileRepository pass
				// started before it has already finished.
				this.Remove_Process.WaitForExit();
				// From here the passes switch to WHERE /r with the pattern *iirsp*, which matches
				// file names rather than directory paths, and each hit is deleted with DEL instead
				// of RD.
				this.folder_Removed = "Windows\\Inf";
				this.Remove_Process.StartInfo.Arguments = string.Concat(checked(new string[]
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
				}));
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.folder_Removed = "Windows\\System32\\Drivers";
				this.Remove_Process.StartInfo.Arguments = string.Concat(checked(new string[]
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
				}));
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// DriverStore is searched again, this time for files, which catches iirsp-named
				// files in folders whose paths did not contain iirsp and were therefore skipped by
				// the earlier RD pass.
				this.folder_Removed = "Windows\\System32\\DriverStore";
				this.Remove_Process.StartInfo.Arguments = string.Concat(checked(new string[]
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
				}));
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// Manifests is searched for files after the WinSxS directory pass, since files
				// here whose folder path lacks iirsp were not removed by that pass.
				this.folder_Removed = "Windows\\WinSxS\\Manifests";
				this.Remove_Process.StartInfo.Arguments = string.Concat(checked(new string[]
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
				}));
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// Registry passes use absolute keys rather than WR8_MountFolder. REG QUERY /S /K
				// /F searches subkey names only, recursively. If the key does not exist, nothing
				// reaches standard output, FOR /F reads no lines and the loop body never runs.
				// SetACL switches to -ot reg so that the owner and the ACE apply to keys.
				this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
				this.Remove_Process.StartInfo.Arguments = string.Concat(checked(new string[]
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
				}));
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
				this.Remove_Process.StartInfo.Arguments = string.Concat(checked(new string[]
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
				}));
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// Under Services, each subkey whose name contains iirsp is removed together with
				// everything below it, since REG DELETE /F deletes the whole key without
				// prompting.
				this.folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";
				this.Remove_Process.StartInfo.Arguments = string.Concat(checked(new string[]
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
				}));
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.folder_Removed = "HKLM\\WR8_System\\DriverDatabase";
				this.Remove_Process.StartInfo.Arguments = string.Concat(checked(new string[]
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
				}));
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// Every registry command has now finished, and Close then releases the
				// Process resources before any boot-image work begins.
				this.Remove_Process.Close();
				// The boot passes mirror the main-image ones but take paths from
				// WR8_MountBootFolder and keys from the WR8_Boot_ hives. They start only after
				// every main-image pass has finished.
				if (this.ActivateBootMount.Checked)
				{
					this.component_Removed = "iirsp";
					// Here the directory pass covers all of System32, not just DriverStore, so
					// every folder under it whose path contains iirsp is removed.
					this.folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = string.Concat(new string[] { 
                        "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountBootFolder, "\\", this.folder_Removed, "\" ^| findstr /C:\"", this.component_Removed, "\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, 
                        "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                     });
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					this.folder_Removed = "Windows\\WinSxS";
                    Remove_Process.StartInfo.Arguments = string.Concat(new string[] { 
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountBootFolder, "\\", this.folder_Removed, "\" ^| findstr /C:\"", this.component_Removed, "\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, 
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                     });
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					this.folder_Removed = "Windows\\Inf";
                    Remove_Process.StartInfo.Arguments = string.Concat(new string[] { 
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountBootFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, 
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                     });
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					// This file search also covers all of System32, which spans both Drivers and
					// DriverStore; the main image searched those two separately.
					this.folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = string.Concat(new string[] { 
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountBootFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, 
                    "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                     });
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					this.folder_Removed = "Windows\\WinSxS\\Manifests";
                    Remove_Process.StartInfo.Arguments = string.Concat(new string[] { 
                        "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountBootFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, 
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                     });
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					// HKEY_LOCAL_MACHINE and HKLM name the same root for REG, so this key is
					// written in the long form but is queried the same way.
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";
                    Remove_Process.StartInfo.Arguments = string.Concat(new string[] { 
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, 
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                     });
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					this.folder_Removed = "HKLM\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = string.Concat(new string[] { 
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, 
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                     });
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					this.folder_Removed = "HKLM\\WR8_Boot_System\\ControlSet001\\Services";
                    Remove_Process.StartInfo.Arguments = string.Concat(new string[] { 
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, 
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                     });
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					this.folder_Removed = "HKLM\\WR8_Boot_System\\DriverDatabase";
                    Remove_Process.StartInfo.Arguments = string.Concat(new string[] { 
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, 
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                     });
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					// Close is reached only on this branch. When the checkbox is unchecked, the
					// Close before the branch is the last call on Remove_Process.
					this.Remove_Process.Close();
				}
			}
			catch (Exception)
			{
				// An exception skips every pass after the failing one, and passes already done are
				// not undone.
				this.RemoverApply_Error();
			}
			// Runs after the try/catch, so progress is reported with totalCompo whether the passes
			// completed or RemoverApply_Error was called.
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}
	}
}
