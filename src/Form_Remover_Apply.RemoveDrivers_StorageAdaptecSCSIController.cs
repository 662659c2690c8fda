/*
 * Deletes every trace of the adpu320 storage driver from an offline Windows image by running a
 * series of command lines, one after another, through the shared Remove_Process. Each step sets
 * folder_Removed, builds a command that finds matching folders, files or registry keys, and then
 * for each match takes ownership, grants full control and deletes it. The main image under
 * WR8_MountFolder is always processed. The boot image under WR8_MountBootFolder is processed only
 * when ActivateBootMount is checked. Any exception stops the remaining steps and goes to
 * RemoverApply_Error, and progress is reported afterwards either way.
 */
using Microsoft.Win32;
using System;
using System.Windows.Forms;
namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
		#region "RemoveDrivers_StorageAdaptecSCSIController"
		/// <summary>
		/// Runs synchronously. Each WaitForExit has no timeout, so a command that never ends blocks
		/// this method and the progress report that follows it.
		/// </summary>
		private void RemoveDrivers_StorageAdaptecSCSIController()
        {
			Exception adaptecSCSIController_Error;
			string adaptecSCSIController_ErrorMessage = null;
			// Both error locals are set only in the catch block, and neither is read after it
			// within this method.
			adaptecSCSIController_Error = null;
			try
            {
				// ms_id = 13.1
                component_Removed = "adpu320";

				// Folder passes: DIR /A:D /B /S prints the full path of every subdirectory, and
				// findstr /C keeps lines containing the literal, case-sensitive text in
				// component_Removed. Because the whole path is matched, children of a matching
				// folder are listed too. RD /S on the parent removes them first, so the later RD
				// calls on those children find nothing.
				folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
					// tokens=* with an empty delims keeps each output line whole, so paths with
					// spaces reach %X intact. Ownership is set before the full-control ACE is
					// added because an owner can always rewrite a DACL. Deletion comes last
					// because it needs that access. -rec cont_obj applies both changes to every
					// folder and file below %X.
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			// Calling Start again rebinds Remove_Process to the new process, so each command is
			// waited for before the next one starts.
			Remove_Process.Start();
			Remove_Process.WaitForExit();
				
				// Same folder pass over WinSxS, with the same component text. A side-by-side
				// folder is removed whenever its name contains adpu320 anywhere.
				folder_Removed = "Windows\\WinSxS";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit(); // W8
						
				folder_Removed = "Windows\\Inf";
					// File passes: WHERE /r searches the folder recursively for names matching
					// *adpu320* and prints full paths. If WR8_MountFolder were C:\Mount, this
					// searches C:\Mount\Windows\Inf, and a hit such as
					// C:\Mount\Windows\Inf\adpu320.inf gets two SetACL calls and then DEL. DEL
					// /A:A only selects files that have the Archive attribute.
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
				
				// Driver binaries in System32\Drivers matched by the same wildcard.
				folder_Removed = "Windows\\System32\\Drivers";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
				
				// Recursive, so this also reaches files left in DriverStore subfolders that the
				// earlier folder pass did not delete.
				folder_Removed = "Windows\\System32\\DriverStore";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
				
				folder_Removed = "Windows\\WinSxS\\Manifests";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit(); // W8
					
					// Registry passes: REG QUERY /S /K /F searches key names only, recursively,
					// for the wildcard pattern. The hive path must already be loaded under HKLM
					// with this name. If it is not, REG QUERY writes only to stderr, FOR /F reads
					// no lines, and nothing is deleted.
					folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
						// SetACL runs with -ot reg here so that it changes key security rather
						// than file security. REG DELETE /F removes each matched key without
						// asking.
						Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
				
					folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
						Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
				
					// Only ControlSet001 is searched, so service keys are removed from that
					// control set alone.
					folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
						Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
				
					folder_Removed = @"HKLM\WR8_System\DriverDatabase";
						Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit(); // W8
			// Releases the resources held by the last started process. StartInfo is kept, so the
			// boot branch below can still set Arguments and Start again.
			Remove_Process.Close();
					
			// Repeats the removal on the second mounted image. It uses the WR8_Boot_* hive names
			// and WR8_MountBootFolder as the root.
			if(ActivateBootMount.Checked == true)
			{
				
				// ms_id = 13.2
					component_Removed = "adpu320";

				// Here the folder pass scans all of System32 instead of only FileRepository, so
				// any matching directory under it is removed.
				folder_Removed = "Windows\\System32";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
					
				folder_Removed = "Windows\\WinSxS";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit(); // W8
						
				folder_Removed = "Windows\\Inf";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
					
				// The recursive WHERE over all of System32 also covers the Drivers and DriverStore
				// files that the main image handles in separate passes.
				folder_Removed = "Windows\\System32";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
					
				folder_Removed = "Windows\\WinSxS\\Manifests";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
			Remove_Process.Start();
			Remove_Process.WaitForExit(); // W8
						
						// Written with the full HKEY_LOCAL_MACHINE root name, which REG accepts
						// the same as HKLM.
						folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
							Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
						
						folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
							Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
						
						folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
							Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit();
						
						folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
							Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
			Remove_Process.Start();
			Remove_Process.WaitForExit(); // W8
			// Reached only when the boot branch ran. Otherwise the earlier Close is the last one.
			Remove_Process.Close();

			} // := BM_Enable
			}
			catch (Exception adaptecSCSIController_Error_try)
            {
				// An exception from any Start call, for example when the process cannot be
				// launched, ends all remaining passes at once. Steps already run are not undone.
				adaptecSCSIController_Error = adaptecSCSIController_Error_try;
				adaptecSCSIController_ErrorMessage = "" + adaptecSCSIController_Error.Message + "";
				// Error handling is left to RemoverApply_Error. This method keeps only the
				// exception message in a local.
				RemoverApply_Error();
            }
			
			// Outside the try, so progress is reported with totalCompo whether the removal
			// succeeded or failed.
			bGW_RemoverApply.ReportProgress(totalCompo);

        } // RemoveDrivers_StorageAdaptecSCSIController
		#endregion
    }
}
