/*
 * Removes Arabic (0401) and Armenian (042B) keyboard support from a Windows image mounted under
 * WR8_MountFolder and from its registry hives loaded under HKLM\WR8_Software and HKLM\WR8_System.
 * Each step writes its target into the shared fields folder_Removed and component_Removed, builds
 * a cmd-style "/C" command line into Remove_Process.StartInfo.Arguments, then starts the process
 * and waits for it to exit before the next step reuses the same process object. Every command
 * first makes the Administrators group owner with full control through SetACL, then deletes winsxs
 * component folders, manifests, servicing and SideBySide keys, keyboard DLLs, and finally layout
 * keys and locale values. A thrown exception skips the remaining steps and calls
 * RemoverApply_Error, and progress is reported with totalCompo either way.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{
		//
		// REMOVE Arabic Keyboards
		//
		private void RemoveKeyboards_arSA()
		{
			string errorMessage = String.Empty;
			Exception ex = null;
			
			// Every step sits in one try block, so the first exception skips all later steps. A
			// command that fails inside the child process does not throw here, because the exit
			// code is never read, so later steps still run.
			try
			{
				// REMOVE System files
				component_Removed = "0401_";
				// component_Removed is the text matched in this step and the next three.
				// folder_Removed changes per step and is joined to WR8_MountFolder for file paths.
				// Both must be assigned before the Arguments string is built from them.
				folder_Removed = "Windows\\winsxs";
				// FOR /F runs the quoted DIR and loops over each output line as %X; tokens=* with
				// empty delims keeps paths with spaces whole, and ^| escapes the pipe so findstr
				// filters inside the FOR. DIR /A:D /B /S lists every folder under winsxs by full
				// path, and findstr /C: keeps those containing the literal text, so subfolders of
				// a matched folder also match. For each match, SetACL sets the Administrators SID
				// S-1-5-32-544 as owner and grants it full control recursively, then RD /S /Q runs
				// up to four times; once the folder is gone, the later RDs simply fail.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
				                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
				                                     "& RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				// Start uses the StartInfo just set. WaitForExit keeps steps from overlapping,
				// because the next step overwrites Arguments on the same process object.
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// REMOVE MANIFEST Files
				folder_Removed = "Windows\\winsxs\\Manifests";
				// WHERE /r searches the Manifests tree recursively for file names matching *0401_*
				// and prints their full paths. Owner and ACE are set in two separate SetACL calls
				// here. DEL /F also removes read-only files, but /A:A limits deletion to files
				// that have the archive attribute set, so a matching file without it stays.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
				                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
				                                     "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
				                                     "& DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// REMOVE REGISTRY PackageDetect
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\PackageDetect";
				// Registry steps use no mount folder; the key path expects the image's software
				// hive to be loaded under HKLM\WR8_Software. REG QUERY /S /K /F lists every key
				// below PackageDetect whose name matches *0401_*. FOR /F reads only standard
				// output, so a missing root key gives no iterations. Each listed key is taken
				// over, then REG DELETE /F removes it with all its subkeys and no prompt.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
				                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
				                                     "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
				                                     "& REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// REMOVE REGISTRY Winners
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
				// Same search, takeover and delete as for PackageDetect, applied to the SideBySide
				// Winners keys whose names contain 0401_.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
				                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
				                                     "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
				                                     "& REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// *
				// Delete KBD Files
				// *
				component_Removed = "KBDA1.DLL";
				folder_Removed = "Windows\\System32";
				// The WHERE pattern here is the exact DLL name with no wildcards. It is searched
				// recursively from System32, so copies in System32's subfolders are deleted too.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO " +
				                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
				                                     "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
				                                     "& DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// The same DLL is then searched under SysWOW64. component_Removed is unchanged, so
				// only folder_Removed needs resetting.
				folder_Removed = "Windows\\SysWOW64";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO " +
				                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
				                                     "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
				                                     "& DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// *
				// Delete KBD Files
				// *
				component_Removed = "KBDA2.DLL";
				folder_Removed = "Windows\\System32";
				// KBDA2.DLL goes through the same System32 then SysWOW64 pair, driven by the new
				// component_Removed value.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO " +
				                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
				                                     "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
				                                     "& DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = "Windows\\SysWOW64";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO " +
				                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
				                                     "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
				                                     "& DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// *
				// Delete KBD Files
				// *
				component_Removed = "KBDA3.DLL";
				folder_Removed = "Windows\\System32";
				// KBDA3.DLL is the third and last Arabic DLL handled in the same two passes.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO " +
				                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
				                                     "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
				                                     "& DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = "Windows\\SysWOW64";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO " +
				                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
				                                     "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
				                                     "& DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// *
				// Delete KBD ID from Registry
				// *
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\00000401";
				// With no FOR loop, SetACL and REG DELETE act on one fixed key path in the system
				// hive loaded under HKLM\WR8_System. The & chain runs each command whether or not
				// the previous one succeeded, so a missing key only produces failing commands and
				// the step still ends normally.
				Remove_Process.StartInfo.Arguments = "/C " +
				                                     Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
				                                     "& " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
				                                     "& REG DELETE \"" + folder_Removed + "\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Layout 00000401 is removed from both ControlSet001 and ControlSet002. The same
				// pair follows for 00010401 and 00020401, giving six key deletions in all.
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\00000401";
				Remove_Process.StartInfo.Arguments = "/C " +
				                                     Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
				                                     "& " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
				                                     "& REG DELETE \"" + folder_Removed + "\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\00010401";
				Remove_Process.StartInfo.Arguments = "/C " +
				                                     Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
				                                     "& " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
				                                     "& REG DELETE \"" + folder_Removed + "\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\00010401";
				Remove_Process.StartInfo.Arguments = "/C " +
				                                     Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
				                                     "& " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
				                                     "& REG DELETE \"" + folder_Removed + "\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\00020401";
				Remove_Process.StartInfo.Arguments = "/C " +
				                                     Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
				                                     "& " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
				                                     "& REG DELETE \"" + folder_Removed + "\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\00020401";
				Remove_Process.StartInfo.Arguments = "/C " +
				                                     Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
				                                     "& " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
				                                     "& REG DELETE \"" + folder_Removed + "\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// ReportProgress & Close
				Remove_Process.Close();
			} catch(Exception e) {
				ex = e;
				// The message is appended to a local string and RemoverApply_Error is called. The
				// exception is not rethrown, so execution falls through to the progress report.
				errorMessage += "" + e.Message + "";
				RemoverApply_Error();
			}
			// Reached after success and after a caught exception alike, so totalCompo is reported
			// in both cases.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
		
		//
		// REMOVE Armenian Keyboards
		//
		private void RemoveKeyboards_Armenian()
		{
			string errorMessage = String.Empty;
			Exception ex = null;
			
			try
			{
				// REMOVE Language Code 042B
				component_Removed = "042B";
				// Only the value named 042B is deleted from Rfc1766, because /V limits REG DELETE
				// to that value. SetACL still takes ownership of the whole Rfc1766 key
				// recursively. Registry value names are case-insensitive, so case does not affect
				// which value is matched here.
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\MIME\\Database\\Rfc1766";
				Remove_Process.StartInfo.Arguments = "/C " +
				                                     Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
				                                     "& " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
				                                     "& REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// REMOVE System files
				component_Removed = "042b_";
				folder_Removed = "Windows\\winsxs";
				// The search text is lower-case 042b_, and findstr without /I is case-sensitive,
				// so a winsxs folder whose path holds 042B_ in upper case is not matched.
				// Otherwise the step works as in the Arabic removal.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
				                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
				                                     "& RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// REMOVE MANIFEST Files
				folder_Removed = "Windows\\winsxs\\Manifests";
				// Manifests whose names contain 042b_ are removed the same way as the 0401_ ones,
				// under the same DEL /A:A archive-attribute filter.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
				                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
				                                     "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
				                                     "& DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// REMOVE REGISTRY PackageDetect
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\PackageDetect";
				// PackageDetect keys, and then SideBySide Winners keys, whose names match *042b_*
				// are taken over and deleted with all their subkeys.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
				                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
				                                     "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
				                                     "& REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// REMOVE REGISTRY Winners
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " +
				                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
				                                     "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
				                                     "& REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// *
				// Delete KBD Files
				// *
				component_Removed = "KBDARME.DLL";
				folder_Removed = "Windows\\System32";
				// KBDARME.DLL and then KBDARMW.DLL are each deleted by exact name from System32
				// and then SysWOW64.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO " +
				                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
				                                     "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
				                                     "& DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = "Windows\\SysWOW64";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO " +
				                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
				                                     "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
				                                     "& DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// *
				// Delete KBD Files
				// *
				component_Removed = "KBDARMW.DLL";
				folder_Removed = "Windows\\System32";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO " +
				                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
				                                     "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
				                                     "& DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = "Windows\\SysWOW64";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO " +
				                                     Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
				                                     "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
				                                     "& DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// *
				// Delete KBD ID from Registry
				// *
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\0000042b";
				// Only ControlSet001 is touched for Armenian. Each layout key deletion is followed
				// by value deletions in DosKeybCodes and Nls\Locale.
				Remove_Process.StartInfo.Arguments = "/C " +
				                                     Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
				                                     "& " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
				                                     "& REG DELETE \"" + folder_Removed + "\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// component_Removed now serves as a registry value name. It must be set before the
				// next two Arguments strings are built, because both delete the value with this
				// name, here 0000042b.
				component_Removed = "0000042b";
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
				// /V deletes only the 0000042b value, so DosKeybCodes and its other values remain.
				// SetACL still reassigns owner and rights on the whole key recursively.
				Remove_Process.StartInfo.Arguments = "/C " +
				                                     Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
				                                     "& " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
				                                     "& REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// component_Removed is reused unchanged, so this deletes the value named 0000042b
				// from Nls\Locale.
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
				Remove_Process.StartInfo.Arguments = "/C " +
				                                     Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
				                                     "& " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
				                                     "& REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\0001042b";
				// Second Armenian layout: key 0001042b is deleted with its subkeys, then the value
				// of the same name is removed from DosKeybCodes and Locale.
				Remove_Process.StartInfo.Arguments = "/C " +
				                                     Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
				                                     "& " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
				                                     "& REG DELETE \"" + folder_Removed + "\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Reassigned before the two value deletions below. Without it, those steps would
				// repeat the 0000042b deletions instead of removing 0001042b.
				component_Removed = "0001042b";
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
				Remove_Process.StartInfo.Arguments = "/C " +
				                                     Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
				                                     "& " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
				                                     "& REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
				Remove_Process.StartInfo.Arguments = "/C " +
				                                     Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
				                                     "& " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
				                                     "& REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// ReportProgress & Close
				Remove_Process.Close();
			} catch(Exception e) {
				ex = e;
				errorMessage += "" + e.Message + "";
				// As in the Arabic removal, the first thrown exception skips the remaining steps,
				// and RemoverApply_Error is called without rethrowing.
				RemoverApply_Error();
			}
			// Runs whether or not an exception was caught, reporting totalCompo as in the Arabic
			// method.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
	}
}
