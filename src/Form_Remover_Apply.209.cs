/*
 * Strips one component group from the Windows image mounted at WR8_MountFolder by running a chain
 * of cmd commands through the shared Remove_Process. For four winsxs component names it deletes
 * the matching component folders, the matching manifest files, and the matching keys under
 * SideBySide\Winners. It then deletes loose files whose names contain PresentationSettings or
 * MobilePCPresentationSettings. The fields component_Removed and folder_Removed are overwritten
 * before each command and read while its argument string is built. Each Start is followed by
 * WaitForExit, so the steps run strictly one after another. Progress is reported at the end
 * whether or not an exception was caught.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{
		#region Methods

		/// <summary>
		/// Runs every removal step in a fixed order on the same Process object, reassigning
		/// StartInfo.Arguments before each Start. Exit codes are never read, so a command that
		/// fails inside cmd does not stop the later steps. Only an exception thrown in .NET, for
		/// example by Start, leaves the sequence early.
		/// </summary>
		private void RemoveMultimedia_MobilePCPresentation()
		{
			// Filled only in the catch block with the exception message.
			string LogCon_AddRemove_Error = null;
			Exception e = null;
			
			try
			{
				#region Component Removal (part I)

				// Both fields are read only when the argument string below is concatenated, so
				// they must be set first. Changing them after Start has no effect on the running
				// command.
				component_Removed = "windows-m..resentationsettings";
				folder_Removed = "Windows\\winsxs";
				
				#region Remove Folders
				// The arguments use cmd syntax. DIR /A:D /B /S lists the full path of every
				// directory under winsxs, and the pipe, escaped as ^| inside the FOR, keeps the
				// paths that contain the component text. For each path, SetACL makes the
				// Administrators group (SID S-1-5-32-544) the owner and grants it full control,
				// recursively over containers and objects. RD /S /Q then removes the tree.
				// Subfolders of a match are listed too, because their paths contain the same text;
				// once the parent has been removed, their RD finds nothing.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				// Waiting here keeps the next step from reassigning Arguments and restarting the
				// process while this command is still running.
				Remove_Process.WaitForExit();
				#endregion
				
				#region Remove Manifest
				folder_Removed = "Windows\\winsxs\\Manifests";
				// WHERE /r searches the Manifests folder recursively for file names matching the
				// wildcard *component* and prints full paths. Each path gets the same owner and
				// ACE change before DEL. The /A:A switch limits the delete to files that carry the
				// archive attribute.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				#endregion
				
				#region Remove Registry SxS
				// This path is not prefixed with WR8_MountFolder, so it works on whatever key
				// exists at HKLM\WR8_Software when the command runs. If that key is absent, the
				// query matches nothing.
				folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
				// REG QUERY /S /K /F searches subkey names recursively for the wildcard pattern.
				// SetACL is run with -ot reg to take ownership of and grant access to each key
				// before REG DELETE /F removes it without a prompt.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				#endregion
				#endregion
				
				#region Component Removal (part II)

				// Part II repeats the folder, manifest and registry steps for the resources
				// variant of the component name.
				component_Removed = "windows-m..nsettings.resources";
				folder_Removed = "Windows\\winsxs";
				
				#region Remove Folders
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				#endregion
				
				#region Remove Manifest
				folder_Removed = "Windows\\winsxs\\Manifests";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				#endregion
				
				#region Remove Registry SxS
				folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				#endregion
				
				#region Waits
				Remove_Process.WaitForExit();
				#endregion
				#endregion
				
				#region Component Removal (part III)

				// Part III covers two names, the adm component and its resources. Each gets the
				// same three steps.
				component_Removed = "windows-m..ntationsettings-adm";
				folder_Removed = "Windows\\winsxs";
				
				#region Remove Folders
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				#endregion
				
				#region Remove Manifest
				folder_Removed = "Windows\\winsxs\\Manifests";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				#endregion
				
				#region Remove Registry SxS
				folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				#endregion
				
				// Only component_Removed and folder_Removed change here. The command templates
				// below are identical to the ones above.
				component_Removed = "windows-m..tings-adm.resources";
				folder_Removed = "Windows\\winsxs";
				
				#region Remove Folders
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				#endregion
				
				#region Remove Manifest
				folder_Removed = "Windows\\winsxs\\Manifests";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				#endregion
				
				#region Remove Registry SxS
				folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				#endregion
				
				#region Waits
				Remove_Process.WaitForExit();
				#endregion
				#endregion
				
				#region Component Removal (part IV)

				// Part IV works on loose files instead of winsxs. Because WHERE uses
				// *PresentationSettings*, any file whose name contains that text matches, such as
				// PresentationSettings.exe or a longer name that includes it.
				component_Removed = "PresentationSettings";
				folder_Removed = "Windows\\System32";
				
				#region Remove Binaries
				// System32 is searched recursively, so matches in its subfolders are deleted as
				// well.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// Repeats the same search and delete under SysWOW64 for the same name.
				folder_Removed = "Windows\\SysWOW64";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				#endregion
				
				// The longer name is searched separately under PolicyDefinitions, System32 and
				// SysWOW64. The shorter pattern above covered only System32 and SysWOW64.
				component_Removed = "MobilePCPresentationSettings";
				folder_Removed = "Windows\\PolicyDefinitions";
				
				#region Remove Binaries
				// /r descends into the subfolders of PolicyDefinitions, so matching files inside
				// them are removed along with the top-level files.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				folder_Removed = "Windows\\System32";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				folder_Removed = "Windows\\SysWOW64";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				#endregion
				
				#region Waits
				Remove_Process.WaitForExit();
				#endregion
				#endregion
				
				// Releases the resources held by the Process object after the last command. This
				// line is reached only when no exception was thrown.
				Remove_Process.Close();
			}
			catch (Exception e2)
			{
				// Any exception skips the remaining steps, including Close, and control comes
				// here.
				e = e2;
				LogCon_AddRemove_Error = "" + e.Message + "";
				// Error handling is passed to RemoverApply_Error.
				RemoverApply_Error();
			}
			
			// Runs after both the normal path and the catch. It passes totalCompo as the progress
			// value to the BackgroundWorker's ProgressChanged handler.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}

		#endregion
	}
}
