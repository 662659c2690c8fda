/*
 * Removes two component groups from an offline Windows image mounted at WR8_MountFolder, along
 * with their entries in a registry hive loaded under HKLM\WR8_Software. Each step writes
 * component_Removed and folder_Removed, builds a cmd.exe /C command line from them into the shared
 * Remove_Process's StartInfo.Arguments, and starts it. That command finds matching folders, files
 * or keys, makes the built-in Administrators group (SID S-1-5-32-544) their owner, grants it full
 * control with SetACL.exe from Folder_Apps, and deletes them. Starts come in batches closed by
 * WaitForExit, and each method ends by reporting totalCompo to bGW_RemoverApply whether or not a
 * step threw.
 */
using System;
using System.ComponentModel;
using System.Security.Principal;
using System.Windows.Forms;
namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{
		/// <summary>
		/// Strips the webcam experience component: its WinSxS folders and manifests, its SideBySide
		/// winner keys, its resources entries, WebcamUi and CameraSettingsUIHost files in System32
		/// and SysWOW64, and matching servicing, event channel and Classes keys. Steps run in
		/// source order, and an exception skips every later step as well as the final Close.
		/// </summary>
		private void RemoveAccessories_WebcamExperience()
		{
			Exception ex;
			string errorMessage;
			ex = null;
			try
			{
				// The command string reads these fields when it is concatenated, so reassigning
				// them afterwards does not change a process that has already started.
				this.component_Removed = "windows-webcamexperience";
				this.folder_Removed = "Windows\\winsxs";
				// FOR /F runs the body once per output line, and tokens=* keeps full paths even
				// when they contain spaces. DIR /A:D /B /S lists every directory below winsxs, and
				// findstr /C: keeps lines that contain the literal, case-sensitive text. The pipe
				// is written as ^| so it belongs to the inner command. With WR8_MountFolder C:\M,
				// the search root is C:\M\Windows\winsxs. If nothing matches, the body never runs.
				// %X takes one percent sign because this is a command line, not a batch file.
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" ^| findstr /C:\"", this.component_Removed, "\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"" });
				// Calling Start again on the same Process object binds it to a new process while
				// the previous one keeps running. Commands started between two WaitForExit calls
				// can therefore overlap.
				this.Remove_Process.Start();
				this.folder_Removed = "Windows\\winsxs\\Manifests";
				// WHERE /r searches the Manifests tree recursively for file names that contain the
				// text on both sides of the wildcards. DEL /A:A only selects files that have the
				// archive attribute set.
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
				this.Remove_Process.Start();
				// Registry paths are used without WR8_MountFolder. They only match if the image's
				// hive is already loaded as HKLM\WR8_Software; otherwise REG QUERY prints nothing
				// and nothing is deleted.
				this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
				// REG QUERY /S /K /F "*text*" searches key names only, recursively, and ignores
				// case because /C is absent. -ot reg makes SetACL act on each found key before REG
				// DELETE /F removes it without a prompt.
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
				this.Remove_Process.Start();
				// Waits only for the last process started in this batch, the registry pass, before
				// the next name's commands are set up.
				this.Remove_Process.WaitForExit();
				// The dots are matched literally by findstr /C: and by WHERE, so only names that
				// contain exactly this text are removed.
				this.component_Removed = "windows-w..xperience.resources";
				this.folder_Removed = "Windows\\winsxs";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" ^| findstr /C:\"", this.component_Removed, "\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"" });
				this.Remove_Process.Start();
				this.folder_Removed = "Windows\\winsxs\\Manifests";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
				this.Remove_Process.Start();
				this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// Files are searched for in both System32 and SysWOW64, so copies in either tree
				// are deleted.
				this.component_Removed = "WebcamUi";
				this.folder_Removed = "Windows\\System32";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
				this.Remove_Process.Start();
				this.folder_Removed = "Windows\\SysWOW64";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.component_Removed = "CameraSettingsUIHost";
				this.folder_Removed = "Windows\\System32";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
				this.Remove_Process.Start();
				this.folder_Removed = "Windows\\SysWOW64";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// Only registry keys are cleared for this name and the next one; no file pass runs
				// for them.
				this.component_Removed = "Windows-WebcamExperience";
				this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
				this.Remove_Process.Start();
				this.component_Removed = "Windows-WebcamProvider";
				this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\WINEVT\\Channels";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// Each of these identifiers is matched as a substring of key names anywhere under
				// Classes. Every key that contains it is deleted together with its subtree.
				this.component_Removed = "3B0D5E34-3906-4b7d-946C-7BDE844499AE";
				this.folder_Removed = "HKLM\\WR8_Software\\Classes";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
				this.Remove_Process.Start();
				this.component_Removed = "77B56877-5BAB-4750-93A6-81122DFD2766";
				this.folder_Removed = "HKLM\\WR8_Software\\Classes";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
				this.Remove_Process.Start();
				this.component_Removed = "C0496B8F-22D5-4BED-9146-99C4AB6C3949";
				this.folder_Removed = "HKLM\\WR8_Software\\Classes";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
				this.Remove_Process.Start();
				this.component_Removed = "1E9A63AE-3D91-4C08-B7B8-535E24E4B4F0";
				this.folder_Removed = "HKLM\\WR8_Software\\Classes";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
				this.Remove_Process.Start();
				this.component_Removed = "57804CEE-0B00-49AC-94FD-F26E474CCE16";
				this.folder_Removed = "HKLM\\WR8_Software\\Classes";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
				this.Remove_Process.Start();
				// This mid-list wait splits the seven Classes lookups into a batch of five and a
				// batch of two.
				this.Remove_Process.WaitForExit();
				this.component_Removed = "44838BA6-68C6-4951-8CD5-1DD1B4787B53";
				this.folder_Removed = "HKLM\\WR8_Software\\Classes";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
				this.Remove_Process.Start();
				this.component_Removed = "53A2A994-97C2-4545-A9CE-0FD6405EA2B2";
				this.folder_Removed = "HKLM\\WR8_Software\\Classes";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// Releases the process object once the last batch has finished. It is skipped when
				// a step throws.
				this.Remove_Process.Close();
			}
			catch (Exception exception)
			{
				ex = exception;
				errorMessage = string.Concat(string.Concat("", ex.Message), "");
				// Failures are passed to RemoverApply_Error and the exception is not rethrown, so
				// control continues to the progress report.
				this.RemoverApply_Error();
			}
			// Runs after both success and failure and always passes totalCompo as the progress
			// value. It sits outside the try, so an exception thrown here reaches the caller.
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}

		/// <summary>
		/// Removes the getting-started shell component: WinSxS folders, manifests and SideBySide
		/// winner keys, then OobeFldr files from System32 and SysWOW64. It follows the same
		/// step-and-wait pattern as the webcam removal.
		/// </summary>
		private void RemoveAccessories_WelcomeCenter()
		{
			Exception ex;
			string errorMessage;
			ex = null;
			try
			{
				this.component_Removed = "desktop_shell-gettingstarted";
				this.folder_Removed = "Windows\\winsxs";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" ^| findstr /C:\"", this.component_Removed, "\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"" });
				this.Remove_Process.Start();
				this.folder_Removed = "Windows\\winsxs\\Manifests";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
				this.Remove_Process.Start();
				this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });
				this.Remove_Process.Start();
				// This wait also separates the WinSxS passes from the OobeFldr passes, which reuse
				// component_Removed and folder_Removed.
				this.Remove_Process.WaitForExit();
				this.component_Removed = "OobeFldr";
				this.folder_Removed = "Windows\\System32";
				// Unlike the other file searches, this pattern has no leading *, so WHERE matches
				// only names that begin with OobeFldr. A name with any text before OobeFldr is
				// left in place.
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
				this.Remove_Process.Start();
				this.folder_Removed = "Windows\\SysWOW64";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.Remove_Process.Close();
			}
			catch (Exception exception)
			{
				ex = exception;
				errorMessage = string.Concat(string.Concat("", ex.Message), "");
				this.RemoverApply_Error();
			}
			// As in the webcam method, totalCompo is reported even after an error was handled.
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}
	}
}
