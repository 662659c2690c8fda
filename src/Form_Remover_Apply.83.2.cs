/*
 * Deletes three named network driver components from a Windows image mounted under
 * WR8_MountFolder, plus their matching keys under a fixed registry path. For each component the
 * same six steps run in a fixed order: directories in FileRepository, directories in winsxs, files
 * in Inf, DriverStore and winsxs\Manifests, then registry keys. Each step rewrites
 * Remove_Process's arguments into a shell FOR loop that lists matches and, for each one, runs
 * SetACL.exe twice (owner, then a full-control entry for the well-known Administrators SID
 * S-1-5-32-544) before deleting it. Steps are strictly sequential, and progress is reported
 * through bGW_RemoverApply once all of them finish or one throws.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{
		/// <summary>
		/// Directory holding SetACL.exe; it is pasted into each command line without quotes.
		/// </summary>
		string Folder_Apps;
		/// <summary>
		/// Reused for every step: only StartInfo.Arguments changes, so the file name and the other
		/// start settings come from however this process was set up before the call.
		/// </summary>
		Process Remove_Process;

		/// <summary>
		/// Value passed to ReportProgress after the removal finishes, whether or not it failed.
		/// </summary>
		int totalCompo;
		/// <summary>
		/// Root of the mounted image; each relative folder_Removed is appended after a backslash,
		/// so for example C:\Mount gives C:\Mount\Windows\Inf.
		/// </summary>
		string WR8_MountFolder;

		/// <summary>
		/// Shared by the command builders: both fields are read when an Arguments string is built,
		/// so each assignment must come before the commands that use it.
		/// </summary>
		string component_Removed;
		string folder_Removed;

		/// <summary>
		/// ReportProgress throws InvalidOperationException unless WorkerReportsProgress is enabled
		/// on this worker.
		/// </summary>
		BackgroundWorker bGW_RemoverApply;

		void RemoveDrivers_NetworkWirelessRealtek()
		{
			Exception error = null;

			string strError = null;

			try
			{
				// The first of three components; the later blocks repeat the same six steps with
				// only this name changed.
				component_Removed = "netwlan92de";
				// Removes whole directories first, so files found by the later WHERE searches are
				// the ones outside these folders.
				folder_Removed = @"Windows\System32\DriverStore\FileRepository";

				// DIR /A:D /B /S prints the full path of every directory below the root, and
				// findstr /C: keeps the lines that contain the name as a literal substring,
				// case-sensitively. The ^ stops the outer shell from acting on the pipe, so it
				// runs inside the FOR's own command. tokens=* with an empty delims keeps each
				// whole line, spaces included, as %X. Because ownership and the ACE are set before
				// RD, directories that the current account cannot touch can still be deleted.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// Same directory search as above, but rooted at winsxs.
				folder_Removed = @"Windows\winsxs";

				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				// This waits for the process started most recently. Each earlier process has
				// already been waited on before the next one starts.
				Remove_Process.WaitForExit();

				// From here on the steps remove files rather than directories.
				folder_Removed = @"Windows\Inf";

				// WHERE /r lists every file below the root whose name matches *name*, one full
				// path per line. DEL /A:A only selects files that carry the archive attribute, and
				// /F also removes read-only ones.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = @"Windows\System32\DriverStore";

				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = @"Windows\winsxs\Manifests";

				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// This path is used as given and is not prefixed with WR8_MountFolder, so it must
				// already exist in the running system's registry.
				folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

				// REG QUERY /S /K /F searches only key names, recursively, for the wildcard
				// pattern. SetACL runs with -ot reg against each reported key before REG DELETE /F
				// removes it without a prompt.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// Second component: it goes through the same six steps, in the same order, as the
				// first.
				component_Removed = "net818";
				folder_Removed = @"Windows\System32\DriverStore\FileRepository";

				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = @"Windows\winsxs";

				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = @"Windows\Inf";

				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = @"Windows\System32\DriverStore";

				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = @"Windows\winsxs\Manifests";

				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// Third and last component, with the same six steps again.
				component_Removed = "net819";
				folder_Removed = @"Windows\System32\DriverStore\FileRepository";

				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = @"Windows\winsxs";

				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = @"Windows\Inf";

				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = @"Windows\System32\DriverStore";

				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = @"Windows\winsxs\Manifests";

				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// Only reached when every step ran without throwing. On an exception the process
				// object is left open.
				Remove_Process.Close();
			}
			catch (Exception e)
			{
				// Only exceptions raised by Process calls land here. Exit codes are never checked,
				// so a shell command that fails inside the loop does not stop the steps that
				// follow. Any step after the throw is skipped.
				error = e;

				strError = "" + e.Message + "";

				RemoverApply_Error();
			}

			// Runs after both the success path and the error path, so the worker always reports
			// the same total.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
	}
}
