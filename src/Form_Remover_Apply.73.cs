/*
 * Strips one printer or scanner driver package out of a Windows image mounted at WR8_MountFolder,
 * and out of the registry keys under HKLM\WR8_Software and HKLM\WR8_System. Each of the four
 * methods runs the same seven shell passes through the shared Remove_Process object, changing only
 * the driver name. Each pass takes ownership of the matches, grants full control and then deletes
 * them. The methods talk to each other only through the form fields component_Removed and
 * folder_Removed, which each pass overwrites before it builds its command line. Every method ends
 * by reporting totalCompo to the bGW_RemoverApply worker, even after a failure.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{
		/// <summary>
		/// Removes every trace of the "prncacl" driver in a fixed order. Folders under WinSxS go
		/// first, then loose WinSxS files, then SideBySide Winners keys, then DriverDatabase keys.
		/// The driver-store folders and the Inf and DriverStore files follow last.
		/// </summary>
		void RemoveDrivers_PrinterCanon()
		{
			try
			{
				// The leading underscore makes the WinSxS and Winners matches need "_prncacl" with
				// the underscore. Component names there carry the driver name after an underscore,
				// so a bare "prncacl" elsewhere in a path won't match.
				component_Removed = "_prncacl";
				folder_Removed = @"Windows\WinSxS";
				// DIR /A:D /B /S lists the full path of every folder under WinSxS. findstr /C:
				// keeps lines holding the literal text, and the pipe is written ^| so the FOR
				// command passes it on. FOR /F with tokens=* feeds each whole path into %X. For
				// each path, the Administrators group (S-1-5-32-544) is made owner and given full
				// rights recursively, and then RD /S /Q removes the tree. The match is on the
				// whole path, so subfolders of a removed folder are also listed, and their
				// commands find nothing left to remove.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				// Each pass must finish before Arguments is overwritten and Start is called again
				// on the same Process object, or two passes would run at once.
				Remove_Process.WaitForExit();
				
				folder_Removed = @"Windows\WinSxS";
				// WHERE /r searches recursively for file names matching "*_prncacl*" and prints
				// full paths. DEL /F /Q /A:A deletes only the matched files that carry the archive
				// attribute. If WHERE finds nothing, the loop body never runs.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
				// REG QUERY /S /K /F searches only key names, recursively, for the wildcard
				// pattern. The same owner and permission steps run with -ot reg before REG DELETE
				// /F removes each key. If the key is absent from HKLM, the query prints no keys
				// and nothing is deleted.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				folder_Removed = @"HKLM\WR8_System\DriverDatabase";
				// TrimStart('_') drops only the leading underscores for this query. "_prncacl"
				// becomes "prncacl", so DriverDatabase keys are matched on the bare driver name.
				// The field itself keeps the underscore until the next assignment.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed.TrimStart('_') + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// From here on the bare name is stored, so the FileRepository, Inf and DriverStore
				// passes match "prncacl" anywhere in a folder or file path.
				component_Removed = "prncacl";
				folder_Removed = @"Windows\System32\DriverStore\FileRepository";
				// Same folder pass as the WinSxS one, but it runs over DriverStore\FileRepository
				// with the bare name.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				folder_Removed = @"Windows\Inf";
				// Loose files under Windows\Inf whose names contain "prncacl" are deleted. The
				// same owner and rights steps run on each file first.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				folder_Removed = @"Windows\System32\DriverStore";
				// This searches the whole DriverStore tree, FileRepository included, for any
				// matching files that the folder pass left behind.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Close is reached only when every pass succeeds. If a pass throws, control jumps
				// to the catch block with the process still open.
				Remove_Process.Close();
			}
			catch (Exception)
			{
				// Any exception from building or starting a pass ends the remaining passes for
				// this driver. RemoverApply_Error handles it, and there is no retry.
				RemoverApply_Error();
			}
			
			// This sits outside the try, so the worker reports totalCompo whether the removal
			// finished or failed.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
		
		/// <summary>
		/// Same seven passes as the Canon printer method, with the "wiaca00j" names.
		/// </summary>
		void RemoveDrivers_ScannerCanon()
		{
			try
			{
				// Unlike the other drivers, the name here includes ".inf". WinSxS and Winners
				// therefore need "_wiaca00j.inf" as one literal piece, and DriverDatabase, after
				// the trim, needs "wiaca00j.inf".
				component_Removed = "_wiaca00j.inf";
				folder_Removed = @"Windows\WinSxS";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				folder_Removed = @"Windows\WinSxS";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				folder_Removed = @"HKLM\WR8_System\DriverDatabase";
				// TrimStart turns "_wiaca00j.inf" into "wiaca00j.inf" here, keeping the extension.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed.TrimStart('_') + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// The later file and folder passes use "wiaca00j" without the extension, so they
				// match more widely than the passes above.
				component_Removed = "wiaca00j";
				folder_Removed = @"Windows\System32\DriverStore\FileRepository";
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
				// Closing here releases the handles of the last pass. It happens only when nothing
				// above threw.
				Remove_Process.Close();
			}
			catch (Exception)
			{
				RemoverApply_Error();
			}
			
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
		
		/// <summary>
		/// Same seven passes as the Canon printer method, with the "prndlcl" names.
		/// </summary>
		void RemoveDrivers_PrinterDell()
		{
			try
			{
				// "_prndlcl" drives the WinSxS folder, WinSxS file and Winners key passes. The
				// DriverDatabase query sees "prndlcl" after the trim.
				component_Removed = "_prndlcl";
				folder_Removed = @"Windows\WinSxS";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				folder_Removed = @"Windows\WinSxS";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				folder_Removed = @"HKLM\WR8_System\DriverDatabase";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed.TrimStart('_') + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// The bare name widens the driver-store, Inf and DriverStore matches to any path
				// containing "prndlcl".
				component_Removed = "prndlcl";
				folder_Removed = @"Windows\System32\DriverStore\FileRepository";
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
				Remove_Process.Close();
			}
			catch (Exception)
			{
				// As in the other methods, a failure skips every later pass, but the progress
				// report below still runs.
				RemoverApply_Error();
			}
			
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
		
		/// <summary>
		/// Same seven passes as the Canon printer method, with the "wiadl00" names.
		/// </summary>
		void RemoveDrivers_ScannerDell()
		{
			try
			{
				// "_wiadl00" has no extension, so the WHERE patterns become "*_wiadl00*" and match
				// any file name carrying that text.
				component_Removed = "_wiadl00";
				folder_Removed = @"Windows\WinSxS";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				folder_Removed = @"Windows\WinSxS";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				folder_Removed = @"HKLM\WR8_System\DriverDatabase";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed.TrimStart('_') + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// Without the underscore, "wiadl00" matches any folder or file path containing it
				// in FileRepository, Inf and DriverStore.
				component_Removed = "wiadl00";
				folder_Removed = @"Windows\System32\DriverStore\FileRepository";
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
				// The process object is closed here, after the last pass of the last of the four
				// methods.
				Remove_Process.Close();
			}
			catch (Exception)
			{
				RemoverApply_Error();
			}
			
			// totalCompo is passed as it stands and is not changed in these methods, so every
			// method reports the same value.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
	}
}
