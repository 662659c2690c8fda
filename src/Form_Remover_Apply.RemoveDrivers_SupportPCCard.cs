/*
 * Strips every folder, file and registry key whose path or name contains the text "mf.inf" from a
 * mounted Windows image. When ActivateBootMount is checked, it repeats the sweep for a second
 * mounted boot image. Each step sets the target in component_Removed and folder_Removed, builds a
 * cmd command line into the shared Remove_Process.StartInfo.Arguments, and starts it. That command
 * lists the matches, gives ownership and full control to the built-in Administrators SID
 * S-1-5-32-544 using SetACL.exe from Folder_Apps, and then deletes them. Any exception goes to
 * RemoverApply_Error, and progress is reported at the end either way.
 */
using System;
using System.Windows.Forms;

namespace BelraTro {
	partial class Form_Remover_Apply
	{
		#region Part 07: Delete Driver components - PC Card Support

		/// <summary>
		/// When it finishes, it reports totalCompo to bGW_RemoverApply, so progress reaches that
		/// value even after a caught failure.
		/// </summary>
		void RemoveDrivers_SupportPCCard() {
			// Error and errorMessage are only filled in the catch block and never leave this
			// method.
			Exception Error = null;
			String errorMessage = null;
			try {
				#region Inf Components
				#region Windows\WinSxS\
				// component_Removed is the search text for every pass below, while folder_Removed
				// changes for each pass and is relative to the mount folder.
				component_Removed = "mf.inf";
				folder_Removed = @"Windows\WinSxS";

				// FOR /F with tokens=* and a space delimiter passes each whole output line to %X,
				// so paths with spaces stay intact. DIR /A:D /B /S prints the full paths of all
				// subfolders, findstr /C: keeps lines containing the literal text, and ^ escapes
				// the pipe so it runs inside the FOR list. Example: with WR8_MountFolder set to
				// C:\Mount, a folder C:\Mount\Windows\WinSxS\x_mf.inf_y matches, is taken over and
				// granted full control, then removed by RD /S /Q. Because the steps are joined
				// with &, a failing SetACL call does not stop the delete.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();

				folder_Removed = @"Windows\WinSxS";
				// This pass targets files rather than folders. WHERE /r searches the tree
				// recursively for names matching *mf.inf*, DEL /F /Q deletes them quietly even
				// when read-only, and /A:A limits deletion to files that carry the archive
				// attribute.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				// WaitForExit blocks until the command started last has exited, before the next
				// group's arguments are built.
				Remove_Process.WaitForExit();
				#endregion
				#region Windows\System32\DriverStore\FileRepository
				folder_Removed = @"Windows\System32\DriverStore\FileRepository";
				// findstr matches the text anywhere in the full path, so once a package folder
				// matches, every subfolder beneath it is listed too, and RD runs on each of them.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				#endregion
				#region Windows\Inf\
				folder_Removed = @"Windows\Inf";
				// The wildcards on both sides mean any file name containing the text matches, not
				// only the exact name. For example, a file named xmf.inf would also be deleted.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				#endregion
				#region Windows\System32\DriverStore
				folder_Removed = @"Windows\System32\DriverStore";
				// This recursive search covers all of DriverStore, including FileRepository, whose
				// matching folders were targeted by the pass above.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				#endregion
				#region Registry: Software/System for OS Drive
				// The registry passes use -ot reg so SetACL acts on keys. REG QUERY /S /K /F with
				// the wildcard pattern lists each key under the root whose name matches, and REG
				// DELETE /F removes it without prompting. The root lies under HKLM\WR8_Software,
				// so that hive has to be loaded at that name beforehand or the query prints no key
				// paths.
				folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				// Both ControlSet001 and ControlSet002 are swept, so a matching service key is
				// removed from each control set.
				folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				folder_Removed = @"HKLM\WR8_System\ControlSet002\Services";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				// This pass also removes keys under DriverDatabase whose names contain the inf
				// name.
				folder_Removed = @"HKLM\WR8_System\DriverDatabase";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Close releases the process handle held by Remove_Process, and the same object is
				// configured and started again in the boot section.
				Remove_Process.Close();
				#endregion
				#endregion
				#region System Remove for Boot Drive
				// The boot pass uses WR8_MountBootFolder and the WR8_Boot_ hives in place of the
				// first image's mount folder and hives. Its folder pass covers System32 and
				// WinSxS, and it also searches WinSxS\Manifests and SideBySide\Winners.
				if (ActivateBootMount.Checked) {
					#region Inf Components
					#region Windows\System32 and Windows\WinSxS folders
					// The search text is set again here, so this block does not depend on the
					// value left from the first image's passes.
					component_Removed = "mf.inf";
					folder_Removed = @"Windows\System32";

					// The folder pass over the boot image's whole System32 tree removes any
					// subfolder whose path contains the text, along with everything under it.
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
					Remove_Process.Start();

					folder_Removed = @"Windows\WinSxS";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					#endregion
					#region Windows\Inf\
					folder_Removed = @"Windows\Inf";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					Remove_Process.Start();
					#endregion
					#region Windows\System32
					folder_Removed = @"Windows\System32";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					Remove_Process.Start();
					folder_Removed = @"Windows\WinSxS\Manifests";
					// This is a file-only pass over the manifest store, so each manifest whose
					// name contains the text is deleted directly.
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					#endregion
					#region Registry: Software/System for Boot Drive
					// This root is written as HKEY_LOCAL_MACHINE rather than HKLM, and REG QUERY
					// accepts either form.
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					// SideBySide\Winners is swept only in the boot image's software hive.
					folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					folder_Removed = @"HKLM\WR8_Boot_System\ControlSet002\Services";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					// This waits for the last registry command of the boot image before Close, in
					// the same way as the first image's sequence.
					Remove_Process.WaitForExit();
					Remove_Process.Close();
					#endregion
					#endregion
				}
				#endregion
			} catch (Exception e1) {
				Error = e1;
				// errorMessage holds the exception text, but RemoverApply_Error is called with no
				// arguments, so neither local is passed to it.
				errorMessage = "" + e1.Message + "";
				RemoverApply_Error();
			}
			// This call sits outside the try, so it runs after success and after a handled failure
			// alike.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}

		#endregion
	}
}
