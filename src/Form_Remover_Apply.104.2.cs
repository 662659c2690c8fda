/*
 * Strips the LSI SCSI controller driver ("lsi_scsi") out of a mounted Windows image by running a
 * series of command lines through the shared Remove_Process object. Each step sets the class
 * fields component_Removed and folder_Removed, builds a FOR /F loop that lists the matching
 * directories, files or registry keys, and runs these actions on each match: take ownership for
 * the Administrators SID S-1-5-32-544, grant it full control, then delete. Steps run one after
 * another, because each waits for its process to exit. A second, similar pass runs on the boot
 * image only when the ActivateBootMount checkbox is ticked. Any exception jumps to the error
 * handler, and progress is reported either way.
 */
using System;
using System.Windows.Forms;
using System.Security.Principal;

namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{
		/// <summary>
		/// Runs when this component is chosen for removal, and touches only paths under
		/// WR8_MountFolder and WR8_MountBootFolder plus keys under the HKLM subkeys named in the
		/// steps.
		/// </summary>
		void RemoveDrivers_StorageLSISCSIController() // Remove Storage Drivers: LSI SCSI Controller Drivers
		{
			// Reference value for the checkbox test further down, so the boot pass runs only when
			// Checked is true.
			bool bol = true;
			Exception exp = null;
			string exp2 = null;
			try
			{
				// Substring every step searches for, and it is the same in both passes. DIR output
				// is filtered with findstr /C:, which matches the literal text anywhere in the
				// full path and is case-sensitive by default. WHERE and REG /F match against names
				// instead.
				component_Removed = "lsi_scsi";
				// folder_Removed is a class field. It is overwritten before each step, so after
				// this method it holds whichever path was used last.
				folder_Removed = @"Windows\System32\DriverStore\FileRepository";
				// Directory pass. DIR /A:D /B /S prints the full path of every subfolder. If
				// WR8_MountFolder is D:\Mount, a folder
				// D:\Mount\Windows\System32\DriverStore\FileRepository\lsi_scsi.inf_x is printed,
				// passes findstr, gets its owner and ACL reset recursively, then is removed with
				// RD /S /Q.
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
				Remove_Process.Start();
				// Waiting keeps the steps strictly in sequence. The next Arguments value is built
				// only after this command has finished, and the shared process object tracks one
				// run at a time.
				Remove_Process.WaitForExit();
				// Same directory pass over the component store. It runs before the file passes, so
				// files that lived inside folders removed here are already gone when WHERE scans
				// later.
				folder_Removed = @"Windows\winsxs";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"Windows\Inf";
				// File pass. WHERE /r walks the folder recursively and prints the full path of
				// every file whose name matches *lsi_scsi*, for example the driver's .inf and .pnf
				// files. The ACL is reset on each file, then DEL /F /Q /A:A removes it, and /A:A
				// selects files that have the archive attribute set.
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"Windows\System32\Drivers";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// This pattern catches files left directly in the DriverStore tree after the
				// FileRepository folders were removed above.
				folder_Removed = @"Windows\System32\DriverStore";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"Windows\winsxs\Manifests";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
				// Registry pass. REG QUERY /S /K /F searches key names only, recursively, and
				// prints full key paths. SetACL is run with -ot reg on each path, and REG DELETE
				// /F removes the key without prompting. These keys sit under WR8_Software, so that
				// hive must already be loaded under HKLM, or the query finds nothing to act on.
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// The service entries for the driver live under ControlSet001 of the image's
				// loaded system hive.
				folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"HKLM\WR8_System\DriverDatabase";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Runs after the main image's last step and before the optional boot pass reuses
				// the same object.
				Remove_Process.Close();
				// Only when the checkbox is ticked does the same cleanup run against
				// WR8_MountBootFolder and the WR8_Boot_* hives.
				if (ActivateBootMount.Checked == bol) // Selected ActivateBootMount checkbox, if checkbox is selected run code below
				{
					// Set again to the same value, so the boot pass does not rely on the field
					// still holding what the main pass left.
					component_Removed = "lsi_scsi";
					folder_Removed = @"Windows\System32";
					// Unlike the main pass, the directory search here covers all of
					// Windows\System32, not only DriverStore\FileRepository, so it takes in any
					// DriverStore folder below it.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					folder_Removed = @"Windows\winsxs";
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					folder_Removed = @"Windows\Inf";
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					folder_Removed = @"Windows\System32";
					// Likewise covers every file under System32, which takes the place of the
					// separate Drivers and DriverStore file steps used for the main image.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					folder_Removed = @"Windows\winsxs\Manifests";
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// Spelled HKEY_LOCAL_MACHINE rather than HKLM, and REG accepts both root
					// names.
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// Ends the boot pass. It is reached only when the checkbox was ticked.
					Remove_Process.Close();
				} // Selected ActivateBootMount checkbox, if checkbox is selected run code above
			}
			catch (Exception exp1) // Catch exception
			{
				// An exception from any step skips every step after it, and any steps that already
				// ran are not undone.
				exp = exp1;
				exp2 = "" + exp.Message + "";
				// Error handling is left to RemoverApply_Error, which is called with no arguments.
				RemoverApply_Error();
			} // Catch exception
			// Sits outside the try/catch, so totalCompo is reported as progress whether the
			// removal succeeded or failed.
			bGW_RemoverApply.ReportProgress(totalCompo);
		} // Remove Storage Drivers: LSI SCSI Controller Drivers
	}
}
