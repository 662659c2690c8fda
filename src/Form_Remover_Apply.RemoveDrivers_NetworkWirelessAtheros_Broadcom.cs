/*
 * Strips two sets of wireless network drivers from a Windows image mounted under WR8_MountFolder
 * by running command-line steps one at a time through the shared Remove_Process. For each driver
 * name, a method sets component_Removed and folder_Removed and then builds cmd arguments that find
 * matching folders, files or registry keys. Each match is given to the Administrators group as
 * owner with full control, using SetACL.exe from Folder_Apps, and is then deleted. Each step waits
 * for its process to exit before the next Arguments string is assigned, so the steps run strictly
 * in order. Both methods pass any exception to RemoverApply_Error and then report totalCompo
 * through bGW_RemoverApply, whether or not a step failed.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{
		/// <summary>
		/// Removes every match for the names athw8 and then netathr, running the same six steps for
		/// each name. The steps cover matching folders under FileRepository and WinSxS, matching
		/// files under Inf, DriverStore and WinSxS\Manifests, and matching keys under the
		/// SideBySide Winners key. Folder steps use DIR piped to findstr and RD; file steps use
		/// WHERE and DEL; the registry step uses REG QUERY and REG DELETE.
		/// </summary>
		private void RemoveDrivers_NetworkWirelessAtheros()
		{
			// e and errorMessage start as null and receive values only inside the catch block.
			Exception e = null;
			string errorMessage = null;
			try
			{
				// component_Removed is the substring that every step searches for; it stays fixed
				// for the next six steps and changes only when the method moves on to the next
				// driver name.
				this.component_Removed = "athw8";
				// folder_Removed is relative to the image root; the command prefixes it with
				// WR8_MountFolder and a backslash, so a mount folder of C:\Mount gives
				// C:\Mount\Windows\System32\DriverStore\FileRepository.
				this.folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
				// FOR /F with tokens=* hands each whole output line to %X, so a path with spaces
				// stays one value, and the single % works because cmd runs it as a command line,
				// not a batch file. DIR /A:D /B /S prints the full path of every folder below the
				// root; ^| escapes the pipe so findstr runs inside the FOR's command, and /C:
				// keeps lines containing athw8 as a literal, case-sensitive substring. SetACL
				// first makes S-1-5-32-544, the built-in Administrators group, owner of the tree,
				// then grants it full control, and only then RD /S /Q deletes without prompting.
				this.Remove_Process.StartInfo.Arguments = string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountFolder), "\\"), this.folder_Removed), "\" ^| findstr /C:\""), this.component_Removed), "\"') DO "), this.Folder_Apps), "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "), this.Folder_Apps), "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
				// Start launches a new process from the current StartInfo, so Arguments must be
				// assigned before each Start for the step to run the intended command.
				this.Remove_Process.Start();
				// WaitForExit blocks until this command finishes; without it the next Start would
				// be issued while this deletion is still running, and later steps could overlap
				// with it or run out of order.
				this.Remove_Process.WaitForExit();
				// Same folder search run against WinSxS. DIR /S also lists folders nested inside a
				// matched folder, because their full paths contain the name too; once the parent
				// is removed, RD on those entries has nothing left to delete.
				this.folder_Removed = "Windows\\WinSxS";
				this.Remove_Process.StartInfo.Arguments = string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountFolder), "\\"), this.folder_Removed), "\" ^| findstr /C:\""), this.component_Removed), "\"') DO "), this.Folder_Apps), "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "), this.Folder_Apps), "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// File steps switch from DIR to WHERE /r, which walks the folder recursively and
				// prints the full path of every file whose name matches *athw8*. Windows file-name
				// matching is case-insensitive, unlike the findstr filter used in the folder
				// steps.
				this.folder_Removed = "Windows\\Inf";
				// Ownership and the ACE are set on each file as before. DEL /F also deletes
				// read-only files and /Q suppresses the prompt. /A:A selects only files that have
				// the archive attribute set, so a matching file without that attribute is left in
				// place.
				this.Remove_Process.StartInfo.Arguments = string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder), "\\"), this.folder_Removed), "\" \"*"), this.component_Removed), "*\"') DO "), this.Folder_Apps), "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "), this.Folder_Apps), "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// Searching all of DriverStore catches matching files outside FileRepository,
				// which the folder step above does not touch, and any matching files that are
				// still inside it.
				this.folder_Removed = "Windows\\System32\\DriverStore";
				this.Remove_Process.StartInfo.Arguments = string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder), "\\"), this.folder_Removed), "\" \"*"), this.component_Removed), "*\"') DO "), this.Folder_Apps), "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "), this.Folder_Apps), "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// Manifests is searched for files separately even though it lies under WinSxS,
				// because the earlier WinSxS step removed only folders whose paths matched, not
				// individual files.
				this.folder_Removed = "Windows\\WinSxS\\Manifests";
				this.Remove_Process.StartInfo.Arguments = string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder), "\\"), this.folder_Removed), "\" \"*"), this.component_Removed), "*\"') DO "), this.Folder_Apps), "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "), this.Folder_Apps), "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// Unlike the file steps, this path is a registry key and is not prefixed with
				// WR8_MountFolder. It names a key under HKLM called WR8_Software; if that key is
				// absent when the command runs, REG QUERY yields no keys and nothing is deleted.
				this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
				// REG QUERY /S /K /F searches key names only, recursively, for *athw8* and prints
				// each matching key's full path for FOR to pass as %X. SetACL runs with -ot reg,
				// so ownership and the full-control ACE apply to the key and its subkeys, and REG
				// DELETE /F then removes the key without asking.
				this.Remove_Process.StartInfo.Arguments = string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed), "\" /S /K /F \"*"), this.component_Removed), "*\"') DO "), this.Folder_Apps), "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "), this.Folder_Apps), "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// Switching component_Removed starts the same six steps for the second name.
				// folder_Removed is reset to FileRepository because the previous step left it
				// holding the registry key path.
				this.component_Removed = "netathr";
				this.folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
				this.Remove_Process.StartInfo.Arguments = string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountFolder), "\\"), this.folder_Removed), "\" ^| findstr /C:\""), this.component_Removed), "\"') DO "), this.Folder_Apps), "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "), this.Folder_Apps), "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.folder_Removed = "Windows\\WinSxS";
				this.Remove_Process.StartInfo.Arguments = string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountFolder), "\\"), this.folder_Removed), "\" ^| findstr /C:\""), this.component_Removed), "\"') DO "), this.Folder_Apps), "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "), this.Folder_Apps), "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.folder_Removed = "Windows\\Inf";
				this.Remove_Process.StartInfo.Arguments = string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder), "\\"), this.folder_Removed), "\" \"*"), this.component_Removed), "*\"') DO "), this.Folder_Apps), "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "), this.Folder_Apps), "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.folder_Removed = "Windows\\System32\\DriverStore";
				this.Remove_Process.StartInfo.Arguments = string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder), "\\"), this.folder_Removed), "\" \"*"), this.component_Removed), "*\"') DO "), this.Folder_Apps), "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "), this.Folder_Apps), "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.folder_Removed = "Windows\\WinSxS\\Manifests";
				this.Remove_Process.StartInfo.Arguments = string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder), "\\"), this.folder_Removed), "\" \"*"), this.component_Removed), "*\"') DO "), this.Folder_Apps), "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "), this.Folder_Apps), "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// The registry pass for netathr; its pattern *netathr* does not match keys that
				// contain only athw8, so each name needs its own pass.
				this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
				this.Remove_Process.StartInfo.Arguments = string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed), "\" /S /K /F \"*"), this.component_Removed), "*\"') DO "), this.Folder_Apps), "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "), this.Folder_Apps), "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// Close frees the resources held by Remove_Process. It is reached only when all
				// twelve commands finish without an exception, since a throw jumps straight to the
				// catch block.
				this.Remove_Process.Close();
			}
			catch (Exception exception)
			{
				// An exception from building the arguments, from Start or from WaitForExit lands
				// here and skips the remaining steps; commands that already ran have had their
				// effect and are not undone.
				e = exception;
				// Concatenating empty strings leaves errorMessage equal to e.Message.
				errorMessage = string.Concat(string.Concat("", e.Message), "");
				// Error handling is handed to RemoverApply_Error, which receives no argument from
				// this call.
				this.RemoverApply_Error();
			}
			// Runs after both the success path and the catch path, passing totalCompo to
			// bGW_RemoverApply as the progress value, so progress is reported even when a step
			// failed.
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}

		/// <summary>
		/// Same six-step pattern as the Atheros method, run for three names in turn: netbc63,
		/// netbc64 and bcmdhd, giving eighteen commands in total.
		/// </summary>
		private void RemoveDrivers_NetworkWirelessBroadcom()
		{
			Exception e = null;
			string errorMessage = null;
			try
			{
				this.component_Removed = "netbc63";
				this.folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
				// Here the SetACL path is wrapped in quotes, so cmd still reads it as a single
				// program name when the Folder_Apps path contains spaces; apart from that, the
				// command matches the Atheros folder step.
				this.Remove_Process.StartInfo.Arguments = string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountFolder), "\\"), this.folder_Removed), "\" ^| findstr /C:\""), this.component_Removed), "\"') DO \""), this.Folder_Apps), "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \""), this.Folder_Apps), "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.folder_Removed = "Windows\\WinSxS";
				this.Remove_Process.StartInfo.Arguments = string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountFolder), "\\"), this.folder_Removed), "\" ^| findstr /C:\""), this.component_Removed), "\"') DO \""), this.Folder_Apps), "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \""), this.Folder_Apps), "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.folder_Removed = "Windows\\Inf";
				// WHERE with the pattern *netbc63* matches any file whose name contains netbc63
				// anywhere, not only names that start with it.
				this.Remove_Process.StartInfo.Arguments = string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder), "\\"), this.folder_Removed), "\" \"*"), this.component_Removed), "*\"') DO \""), this.Folder_Apps), "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \""), this.Folder_Apps), "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.folder_Removed = "Windows\\System32\\DriverStore";
				this.Remove_Process.StartInfo.Arguments = string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder), "\\"), this.folder_Removed), "\" \"*"), this.component_Removed), "*\"') DO \""), this.Folder_Apps), "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \""), this.Folder_Apps), "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.folder_Removed = "Windows\\WinSxS\\Manifests";
				this.Remove_Process.StartInfo.Arguments = string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder), "\\"), this.folder_Removed), "\" \"*"), this.component_Removed), "*\"') DO \""), this.Folder_Apps), "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \""), this.Folder_Apps), "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
				// The registry step keeps the quoted SetACL path as well. The pattern *netbc63*
				// does not match a key whose name contains only netbc64, so the next pass is
				// needed to remove those keys.
				this.Remove_Process.StartInfo.Arguments = string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed), "\" /S /K /F \"*"), this.component_Removed), "*\"') DO \""), this.Folder_Apps), "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \""), this.Folder_Apps), "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// Second name: folder_Removed goes back to FileRepository and the same six steps
				// repeat in the same order.
				this.component_Removed = "netbc64";
				this.folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
				this.Remove_Process.StartInfo.Arguments = string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountFolder), "\\"), this.folder_Removed), "\" ^| findstr /C:\""), this.component_Removed), "\"') DO \""), this.Folder_Apps), "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \""), this.Folder_Apps), "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.folder_Removed = "Windows\\WinSxS";
				this.Remove_Process.StartInfo.Arguments = string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountFolder), "\\"), this.folder_Removed), "\" ^| findstr /C:\""), this.component_Removed), "\"') DO \""), this.Folder_Apps), "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \""), this.Folder_Apps), "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.folder_Removed = "Windows\\Inf";
				this.Remove_Process.StartInfo.Arguments = string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder), "\\"), this.folder_Removed), "\" \"*"), this.component_Removed), "*\"') DO \""), this.Folder_Apps), "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \""), this.Folder_Apps), "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.folder_Removed = "Windows\\System32\\DriverStore";
				this.Remove_Process.StartInfo.Arguments = string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder), "\\"), this.folder_Removed), "\" \"*"), this.component_Removed), "*\"') DO \""), this.Folder_Apps), "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \""), this.Folder_Apps), "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.folder_Removed = "Windows\\WinSxS\\Manifests";
				this.Remove_Process.StartInfo.Arguments = string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder), "\\"), this.folder_Removed), "\" \"*"), this.component_Removed), "*\"') DO \""), this.Folder_Apps), "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \""), this.Folder_Apps), "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
				this.Remove_Process.StartInfo.Arguments = string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed), "\" /S /K /F \"*"), this.component_Removed), "*\"') DO \""), this.Folder_Apps), "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \""), this.Folder_Apps), "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// Third name. After its six steps, component_Removed and folder_Removed keep
				// bcmdhd and the Winners key path, since nothing resets them.
				this.component_Removed = "bcmdhd";
				this.folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
				this.Remove_Process.StartInfo.Arguments = string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountFolder), "\\"), this.folder_Removed), "\" ^| findstr /C:\""), this.component_Removed), "\"') DO \""), this.Folder_Apps), "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \""), this.Folder_Apps), "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.folder_Removed = "Windows\\WinSxS";
				this.Remove_Process.StartInfo.Arguments = string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountFolder), "\\"), this.folder_Removed), "\" ^| findstr /C:\""), this.component_Removed), "\"') DO \""), this.Folder_Apps), "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \""), this.Folder_Apps), "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.folder_Removed = "Windows\\Inf";
				this.Remove_Process.StartInfo.Arguments = string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder), "\\"), this.folder_Removed), "\" \"*"), this.component_Removed), "*\"') DO \""), this.Folder_Apps), "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \""), this.Folder_Apps), "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.folder_Removed = "Windows\\System32\\DriverStore";
				this.Remove_Process.StartInfo.Arguments = string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder), "\\"), this.folder_Removed), "\" \"*"), this.component_Removed), "*\"') DO \""), this.Folder_Apps), "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \""), this.Folder_Apps), "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.folder_Removed = "Windows\\WinSxS\\Manifests";
				this.Remove_Process.StartInfo.Arguments = string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder), "\\"), this.folder_Removed), "\" \"*"), this.component_Removed), "*\"') DO \""), this.Folder_Apps), "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \""), this.Folder_Apps), "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
				this.Remove_Process.StartInfo.Arguments = string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed), "\" /S /K /F \"*"), this.component_Removed), "*\"') DO \""), this.Folder_Apps), "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \""), this.Folder_Apps), "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// Reached only after all eighteen commands have run without an exception.
				this.Remove_Process.Close();
			}
			catch (Exception exception)
			{
				e = exception;
				errorMessage = string.Concat(string.Concat("", e.Message), "");
				// As in the Atheros method, remaining steps are skipped and the process is not
				// closed on this path.
				this.RemoverApply_Error();
			}
			// Reports totalCompo whether the steps completed or the catch block ran.
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}
	}
}
