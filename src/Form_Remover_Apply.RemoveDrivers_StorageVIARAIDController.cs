/*
 * Strips the vsmraid driver from a mounted Windows image by launching cmd.exe through the shared
 * Remove_Process object once per location, waiting for each launch to exit before the next is
 * built. Each launch lists matches with DIR piped to findstr, with WHERE, or with REG QUERY. For
 * every match it runs SetACL to give ownership and full control to the Administrators SID, then
 * deletes the match. The first pass covers WR8_MountFolder and the hives loaded as WR8_Software
 * and WR8_System; a second pass over WR8_MountBootFolder and the WR8_Boot_ hives runs only when
 * ActivateBootMount is checked. Progress goes to bGW_RemoverApply after both passes or after an
 * error.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;

namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{
		#region REMOVE_COMPONENTS_PROCESSING

		//VIA/RAID CONTROLLER/////////////////////////////////////////////////

		private void RemoveDrivers_StorageVIARAIDController()
		{

			Exception e = null;
			string errorMessage = null;

			/////////////////

			try
			{
				// component_Removed is the search text for every step of both passes. findstr /C:
				// matches it as a literal, case-sensitive substring of the full path, so any
				// directory path containing vsmraid matches, but one containing only VSMRAID would
				// not.
				component_Removed = "vsmraid";
				folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";

				// DIR /A:D /B /S prints the full path of every subdirectory. FOR /F with tokens=*
				// takes each printed line whole as %X. The caret escapes the pipe so it runs
				// inside the IN command rather than splitting the outer cmd line. %X has one
				// percent sign because cmd /C runs it, not a batch file. The & separators run each
				// later command even if an earlier SetACL call fails.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + '\"' + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:" + '"' + component_Removed + '"' + "') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				/////

				folder_Removed = "Windows\\WinSxS";

				// Whole directories under WinSxS whose paths contain the text are removed with
				// their contents. The Manifests step further down catches single files by name.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + '\"' + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:" + '"' + component_Removed + '"' + "') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();

				// Waits on the process started last; each earlier launch was waited for in turn.
				Remove_Process.WaitForExit();

				/////

				folder_Removed = "Windows\\Inf";

				// WHERE /r matches file names against *name*, so folders are not touched here. DEL
				// /A deletes matched files whatever their attributes.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + '\"' + WR8_MountFolder + "\\" + folder_Removed + "\" " + '"' + "*" + component_Removed + "*" + '"' + "') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				/////

				folder_Removed = "Windows\\System32\\Drivers";

				// Every file below Drivers whose name contains the text is matched, at any depth,
				// because WHERE /r recurses.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + '\"' + WR8_MountFolder + "\\" + folder_Removed + "\" " + '"' + "*" + component_Removed + "*" + '"' + "') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				/////

				folder_Removed = "Windows\\System32\\DriverStore";

				// The first step removed matching directories only under FileRepository. This one
				// deletes matching files anywhere in DriverStore, including any left outside
				// removed directories.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + '\"' + WR8_MountFolder + "\\" + folder_Removed + "\" " + '"' + "*" + component_Removed + "*" + '"' + "') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				/////

				folder_Removed = "Windows\\WinSxS\\Manifests";

				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + '\"' + WR8_MountFolder + "\\" + folder_Removed + "\" " + '"' + "*" + component_Removed + "*" + '"' + "') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
				Remove_Process.Start();

				Remove_Process.WaitForExit();

				/////

				folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

				// REG QUERY /S /K /F searches key names only, at every depth, and without /C the
				// match ignores case. It prints each matching key's full path, which FOR /F passes
				// to SetACL with -ot reg. REG DELETE /F then removes that key and its subkeys
				// without a prompt. The offline hives must already be loaded under these names
				// when this runs.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";

				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// Only ControlSet001 is searched; no other control set in the hive is touched.
				folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";

				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = "HKLM\\WR8_System\\DriverDatabase";

				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();

				/////

				Remove_Process.WaitForExit();

				// Close frees the resources of the finished process. The same object and StartInfo
				// are reused by the boot pass, which only replaces the Arguments before each
				// Start.
				Remove_Process.Close();

				/////

				if (ActivateBootMount.Checked)
				{
					// The same search text is set again, so the boot pass matches exactly what the
					// first pass matched.
					component_Removed = "vsmraid";
					folder_Removed = "Windows\\System32";

					// Unlike the first pass, which scanned only FileRepository, this searches all
					// of System32 in the boot image for matching directories.
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + '\"' + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:" + '"' + component_Removed + '"' + "') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					/////

					folder_Removed = "Windows\\WinSxS";

					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + '\"' + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:" + '"' + component_Removed + '"' + "') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
					Remove_Process.Start();

					Remove_Process.WaitForExit();

					/////

					folder_Removed = "Windows\\Inf";

					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + '\"' + WR8_MountBootFolder + "\\" + folder_Removed + "\" " + '"' + "*" + component_Removed + "*" + '"' + "') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					/////

					folder_Removed = "Windows\\System32";

					// WHERE /r here covers every file under System32 of the boot image, including
					// its Drivers and DriverStore folders. The first pass needed separate steps
					// for those.
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + '\"' + WR8_MountBootFolder + "\\" + folder_Removed + "\" " + '"' + "*" + component_Removed + "*" + '"' + "') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					/////

					folder_Removed = "Windows\\WinSxS\\Manifests";

					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + '\"' + WR8_MountBootFolder + "\\" + folder_Removed + "\" " + '"' + "*" + component_Removed + "*" + '"' + "') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A \"%X\"";
					Remove_Process.Start();

					Remove_Process.WaitForExit();

					/////

					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";

					// REG accepts the long HKEY_LOCAL_MACHINE root as well as HKLM, so this key
					// resolves to the same hive root as the others.
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					folder_Removed = "HKLM\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					/////

					folder_Removed = "HKLM\\WR8_Boot_System\\ControlSet001\\Services";

					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					folder_Removed = "HKLM\\WR8_Boot_System\\DriverDatabase";

					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();

					/////

					Remove_Process.WaitForExit();

					// The object is closed again after the boot pass, so both branches end with
					// the process closed before progress is reported.
					Remove_Process.Close();
				}
			}
			catch (Exception er)
			{
				// Any exception from starting or waiting on cmd ends every remaining step,
				// including the boot pass. Failures of the commands inside cmd raise nothing here,
				// since only the exit of cmd itself is awaited.
				e = er;
				errorMessage = "" + e.Message + "";
				RemoverApply_Error();
			}

			// totalCompo is reported whether the passes finished or the catch ran, so the worker's
			// progress moves on in both cases.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}

		#endregion REMOVE_COMPONENTS_PROCESSING
	}
}
