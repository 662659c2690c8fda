/*
 * Strips two components out of a mounted Windows image by running a series of cmd-style command
 * lines, one at a time, through the shared Remove_Process. Each step first sets the shared fields
 * component_Removed (the text to match) and folder_Removed (where to look). It then builds a
 * command that finds matching component-store folders, manifest files, loose system files or
 * registry keys under WR8_MountFolder or HKLM, uses SetACL from Folder_Apps to take ownership and
 * grant full access to each hit, and deletes it. Each method then closes Remove_Process, sends any
 * exception to RemoverApply_Error and reports totalCompo to bGW_RemoverApply.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{
		/// <summary>
		/// Removes every folder, file, registry key and value found by the steps below. Each step
		/// runs after the one before it has finished. A step that finds nothing does nothing, so
		/// calling this on an image without the component leaves the image unchanged.
		/// </summary>
		void RemoveAccessories_DiskImageBurningTool()
		{
			// These two locals receive the exception and its message in the catch block. Only
			// RemoverApply_Error is called from there.
			string error_ReturnCode = null;
			Exception exeption_Error = null;
			
			// A command that runs but fails, such as a SetACL or DEL that exits with an error,
			// does not throw here, because exit codes are never read. Only a failure to start or
			// wait on Remove_Process reaches the catch block, and it skips all remaining steps.
			try
			{
				#region Component . . . IsoBurn
				
				// component_Removed and folder_Removed are fields, not locals, so each value stays
				// in place until it is reassigned. Several later steps depend on this and reuse
				// the previous search text without setting it again.
				component_Removed = "windows-isoburn";
				// File steps insert folder_Removed between WR8_MountFolder and a backslash. It
				// must therefore be a path relative to the image root, with no leading backslash.
				folder_Removed = "Windows\\winsxs";
				// FOR /F with "tokens=* delims= " takes each whole output line of the quoted
				// command as %X, so paths with spaces stay whole. DIR /A:D /B /S lists every
				// subfolder path under winsxs, and findstr /C: keeps the paths that contain the
				// search text. The pipe is written as ^| so it belongs to the inner command and
				// not to the outer one. SetACL runs recursively on folders and files (cont_obj).
				// The steps are joined with &, so the delete runs even if SetACL fails.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				// Each Start on the same Process is awaited before the next Start, so the steps
				// launched in one group run in order.
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// This step still uses the "windows-isoburn" text set above, but now matches file
				// names under Manifests instead of folder names.
				folder_Removed = "Windows\\winsxs\\Manifests";
				// WHERE /r searches the folder recursively for names matching "*text*" and prints
				// full paths. DEL /F /Q /A:A then deletes only matched files that have the archive
				// attribute set, forcing read-only ones and skipping the prompt.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// Registry steps use the key path as it is. WR8_MountFolder is not prefixed, so
				// the image's hive has to be loaded under this HKLM name for the query to find
				// anything.
				folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
				// REG QUERY /S /K /F "*text*" searches the key names, not the values, of every
				// subkey below Winners. Each matched key path goes through SetACL with -ot reg and
				// is then removed with REG DELETE /F, which deletes the key and its subtree
				// without asking.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				
				// The System32 and SysWOW64 deletes below start only after the Winners query run
				// has ended.
				Remove_Process.WaitForExit();
				
				// This switches to the shorter text "isoburn", so the System32 and SysWOW64
				// searches match any file name that contains it. For example, a file named
				// isoburn.exe, or one in a language subfolder, would match, because WHERE /r also
				// searches subfolders.
				component_Removed = "isoburn";
				
				folder_Removed = "Windows\\System32";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// This uses the same pattern and commands as the System32 step, applied to the
				// SysWOW64 tree of the image.
				folder_Removed = "Windows\\SysWOW64";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				
				Remove_Process.WaitForExit();
				
				// The steps from here on target one fixed key each, so no FOR loop is needed.
				// Ownership and ACL are changed on the key and its subkeys before REG DELETE
				// removes the whole key.
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Windows.IsoFile";
				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
				Remove_Process.Start();
				
				Remove_Process.WaitForExit();
				
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Applications\\isoburn.exe";
				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
				Remove_Process.Start();
				
				Remove_Process.WaitForExit();
				
				// The native IsoBurn key and the Wow6432Node IsoBurn key are handled as two
				// separate steps. Deleting one of them does not touch the other.
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\IsoBurn";
				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
				Remove_Process.Start();
				
				Remove_Process.WaitForExit();
				
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\IsoBurn";
				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
				Remove_Process.Start();
				
				Remove_Process.WaitForExit();
				
				// Here component_Removed holds a value name, not a search pattern. It is passed
				// directly to REG DELETE /V.
				component_Removed = "Windows Disc Image Burner";
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\RegisteredApplications";
				// Only the value named in component_Removed is deleted, and the
				// RegisteredApplications key stays. SetACL still changes the owner and adds the
				// full-access entry on the whole key and all its subkeys, so those permission
				// changes remain after the value is gone.
				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
				Remove_Process.Start();
				
				Remove_Process.WaitForExit();
				
				// Close releases the resources of the last process run. The DiskQuota method then
				// calls Start on the same Remove_Process again with new Arguments.
				Remove_Process.Close();
				#endregion
			}
			catch (Exception exception_Error)
			{
				exeption_Error = exception_Error;
				error_ReturnCode = "" + exeption_Error.Message + "";
				// After an error, any steps already run stay applied and the rest are skipped, so
				// the image can be left partly stripped.
				RemoverApply_Error();
			}
			// This runs whether the steps succeeded or failed, so progress moves on to totalCompo
			// even after an error.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
		
		/// <summary>
		/// Applies the same winsxs-folder, manifest and Winners sequence to four component texts in
		/// turn. It then deletes loose files in PolicyDefinitions, System32 and SysWOW64, and
		/// removes class, event-log and GPExtensions keys.
		/// </summary>
		void RemoveAccessories_DiskQuota()
		{
			string error_ReturnCode = null;
			Exception exeption_Error = null;
			
			try
			{
				#region Component . . . DiskQuotaSupport
				
				// The first of four passes that each set component_Removed and then reuse it for
				// the folder, manifest and Winners steps that follow.
				component_Removed = "windows-shell-diskquotasupport";
				folder_Removed = "Windows\\winsxs";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				folder_Removed = "Windows\\winsxs\\Manifests";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// This is a separate pass because "windows-dskquota" is not a substring of
				// "windows-shell-diskquotasupport", so the first pass did not match it.
				component_Removed = "windows-dskquota";
				folder_Removed = "Windows\\winsxs";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				folder_Removed = "Windows\\winsxs\\Manifests";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				
				Remove_Process.WaitForExit();
				
				// The two dots are part of the search text. findstr /C: and the WHERE wildcard
				// "*...*" both treat this text as a fixed literal.
				component_Removed = "windows-d..quota-adm.resources";
				folder_Removed = "Windows\\winsxs";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				folder_Removed = "Windows\\winsxs\\Manifests";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// The fourth pass. Its Winners query is followed by an extra WaitForExit before
				// the PolicyDefinitions step changes both fields.
				component_Removed = "windows-dskquoui";
				folder_Removed = "Windows\\winsxs";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				folder_Removed = "Windows\\winsxs\\Manifests";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				
				Remove_Process.WaitForExit();
				
				// WHERE /r searches PolicyDefinitions and its subfolders. For example, both a
				// DiskQuota.admx at the top and a same-named file in a language subfolder would
				// match "*DiskQuota*".
				component_Removed = "DiskQuota";
				folder_Removed = "Windows\\PolicyDefinitions";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// "dskquoui" and "dskquota" each get their own System32 and SysWOW64 passes,
				// because neither text contains the other.
				component_Removed = "dskquoui";
				folder_Removed = "Windows\\System32";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				folder_Removed = "Windows\\SysWOW64";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// Only component_Removed changes here. The pattern "*dskquota*" is applied to both
				// trees again.
				component_Removed = "dskquota";
				folder_Removed = "Windows\\System32";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				folder_Removed = "Windows\\SysWOW64";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				
				Remove_Process.WaitForExit();
				
				// Each identifier is searched recursively by key name under the image's Classes
				// key. Every key whose name contains it is deleted at any depth, not only at the
				// top level.
				component_Removed = "1fb2a002-4c6c-4de7-85c2-cb8db9a4f728";
				folder_Removed = "HKLM\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// Each of these queries reassigns folder_Removed to the same Classes path, so it
				// does not depend on the value the previous step left.
				component_Removed = "7988B573-EC89-11cf-9C00-00AA00A14F56";
				folder_Removed = "HKLM\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				component_Removed = "7988B571-EC89-11cf-9C00-00AA00A14F56";
				folder_Removed = "HKLM\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				component_Removed = "DiskQuota";
				// This searches the key names under EventLog\Application in the image's
				// ControlSet001. It leaves the other control sets alone.
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\EventLog\\Application";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				
				Remove_Process.WaitForExit();
				
				// "*Microsoft.DiskQuota*" matches any Classes subkey whose name contains this
				// text, including longer names that start with it.
				component_Removed = "Microsoft.DiskQuota";
				folder_Removed = "HKLM\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// component_Removed is set once here and reused by the Wow6432Node step below. The
				// same identifier is therefore removed from both GPExtensions trees.
				component_Removed = "3610eda5-77ef-11d2-8dc5-00c04fa31a66";
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Winlogon\\GPExtensions";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// Only folder_Removed changes. It relies on component_Removed still holding the
				// identifier set in the previous step.
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows NT\\CurrentVersion\\Winlogon\\GPExtensions";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				component_Removed = "7988B57C-EC89-11cf-9C00-00AA00A14F56";
				folder_Removed = "HKLM\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				
				// The final wait covers only the last Classes query. The steps started before it
				// have each been awaited already when Close is called.
				Remove_Process.WaitForExit();
				
				// This Close runs only on the success path. If a step throws, control jumps to the
				// catch block and Close is never reached.
				Remove_Process.Close();
				#endregion
			}
			catch (Exception exception_Error)
			{
				exeption_Error = exception_Error;
				error_ReturnCode = "" + exeption_Error.Message + "";
				// Only the exception's message is kept locally. Nothing is passed to
				// RemoverApply_Error.
				RemoverApply_Error();
			}
			// This is reported after the try and catch, so the worker is told the same progress
			// value whether or not the removal finished.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
	}
}
