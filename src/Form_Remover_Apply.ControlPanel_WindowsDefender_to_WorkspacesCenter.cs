/*
 * Deletes registry keys and image files that match fixed search texts, working in the registry
 * under HKLM\WR8_Software and the folder WR8_MountFolder. Each step sets component_Removed to the
 * search text and folder_Removed to a key or a relative folder, then writes a /C command line into
 * Remove_Process.StartInfo.Arguments, starts it and waits for it to finish. Each command lists the
 * matches and runs SetACL.exe from Folder_Apps twice per match, setting the built-in
 * Administrators SID S-1-5-32-544 as owner and then granting it full control, before deleting the
 * match. Every method reuses the one Remove_Process object and these shared fields, so a step has
 * to finish before the next one rewrites Arguments. After the try block, whether it completed or
 * fell into RemoverApply_Error, each method reports totalCompo through bGW_RemoverApply.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{
		/// <summary>
		/// Searches three roots in turn for keys whose names contain component_Removed:
		/// WR8_Software\Classes, then the ControlPanel NameSpace key in its native form and then in
		/// its Wow6432Node form.
		/// </summary>
		void RemoveAccessories_ControlPanelWindowsDefender()
		{
			try
			{
				// The text is wrapped in asterisks in the /F filter below, so it matches anywhere
				// inside a key name, not only a whole name.
				component_Removed = "D8559EB9-20C0-410E-BEDA-7ED416AECC2A";
				// REG accepts both the short HKLM form used here and the full HKEY_LOCAL_MACHINE
				// form used for the later roots.
				folder_Removed = @"HKLM\WR8_Software\Classes";
				// FOR /F with tokens=* takes each output line of REG QUERY whole as %X, and a
				// single percent sign is used because the line runs directly after /C rather than
				// from a batch file. /S recurses and /K restricts matching to key names. The first
				// SetACL call sets the owner and the second adds the full-control ACE, both with
				// -rec cont_obj so that subkeys are covered. REG DELETE /F then removes the key
				// without a prompt. Example: this step runs REG QUERY "HKLM\WR8_Software\Classes"
				// /S /K /F "*D8559EB9-20C0-410E-BEDA-7ED416AECC2A*".
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				// Waiting keeps the steps in order, so the next root is queried only after this
				// root's deletions have finished.
				Remove_Process.WaitForExit();
				
				// Only folder_Removed changes here, and component_Removed carries over from the
				// first step.
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// This is the same NameSpace path under Wow6432Node, so keys listed in either
				// registry view are found.
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				
				// The process launched last is waited on here. The two earlier launches were
				// awaited right after they started.
				Remove_Process.WaitForExit();
				// Close releases the process resources once, after the last wait of the method.
				Remove_Process.Close();
				
			}
			catch (Exception)
			{
				// An exception from any start or wait arrives here, and the steps of this method
				// that have not yet run are skipped.
				RemoverApply_Error();
			}
			// This runs after both the normal path and the catch, so progress is reported even
			// when a step threw.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
		
		/// <summary>
		/// Runs the same three-root removal as the Defender method, with a different search text.
		/// </summary>
		void RemoveAccessories_ControlPanelWindowsFirewall()
		{
			try
			{
				component_Removed = "4026492F-2F69-46B8-B9BF-5654FC07E423";
				folder_Removed = @"HKLM\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				
				Remove_Process.WaitForExit();
				Remove_Process.Close();
				
			}
			catch (Exception)
			{
				RemoverApply_Error();
			}
			// As in each method here, this runs whether or not the try block threw.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
		
		/// <summary>
		/// Runs the same three-root removal again, this time with a lower-case search text.
		/// </summary>
		void RemoveAccessories_ControlPanelWindowsUpdate()
		{
			try
			{
				// The lower case still matches upper-case key names, because /F without /C
				// compares case-insensitively.
				component_Removed = "36eef7db-88ad-4e81-ad49-0e313f0c35f8";
				folder_Removed = @"HKLM\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				
				Remove_Process.WaitForExit();
				Remove_Process.Close();
				
			}
			catch (Exception)
			{
				RemoverApply_Error();
			}
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
		
		/// <summary>
		/// Runs the same three-root removal for another search text.
		/// </summary>
		void RemoveAccessories_ControlPanelWirelessDevices()
		{
			try
			{
				component_Removed = "C2B136E2-D50E-405C-8784-363C582BF43E";
				folder_Removed = @"HKLM\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				
				Remove_Process.WaitForExit();
				Remove_Process.Close();
				
			}
			catch (Exception)
			{
				RemoverApply_Error();
			}
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
		
		/// <summary>
		/// Only the two NameSpace roots are searched here.
		/// RemoveAccessories_ControlPanelWorkspacesCenterFiles searches the Classes root for this
		/// same text.
		/// </summary>
		void RemoveAccessories_ControlPanelWorkspacesCenter()
		{
			try
			{
				component_Removed = "241D7C96-F8BF-4F85-B01F-E2B043341A4B";
				// The first root here is the native NameSpace key, since there is no Classes pass
				// in this method.
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// The Wow6432Node copy of the NameSpace key is the last root, and its process is
				// the one awaited before Close.
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				
				Remove_Process.WaitForExit();
				Remove_Process.Close();
				
			}
			catch (Exception)
			{
				RemoverApply_Error();
			}
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
		
		/// <summary>
		/// Runs eleven steps in a fixed order. For each of two folder-name texts it clears matching
		/// WinSxS folders, then matching manifest files, then matching SideBySide Winners keys.
		/// Next it deletes files matching RADCUI.dll under System32 and then under SysWOW64. Last,
		/// it runs one Classes key pass for each of three GUID texts.
		/// </summary>
		void RemoveAccessories_ControlPanelWorkspacesCenterFiles()
		{
			try
			{
				component_Removed = "windows-t..es-workspace-radcui";
				// The folder is relative, and WR8_MountFolder plus a backslash is put in front of
				// it when the command is built.
				folder_Removed = @"Windows\WinSxS";
				// DIR /A:D /B /S lists every directory under the folder as a bare full path. The
				// caret escapes the pipe so that it runs inside the command quoted for FOR rather
				// than splitting the outer line. findstr /C: keeps the lines that contain the
				// text. SetACL uses -ot file because these are folders, and RD /S /Q removes each
				// matched folder tree without a prompt.
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// Manifests are files, so this step uses WHERE /r, which searches subfolders and
				// prints the full path of each file matching *text*. DEL /F includes read-only
				// files, /Q suppresses prompts and /A:A selects files that have the archive
				// attribute.
				folder_Removed = @"Windows\WinSxS\Manifests";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// Winners key names are matched with the same substring filter that the Classes
				// searches use.
				folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// The second text repeats the WinSxS folder, manifest and Winners steps in the
				// same order.
				component_Removed = "windows-t..ce-radcui.resources";
				folder_Removed = @"Windows\WinSxS";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = @"Windows\WinSxS\Manifests";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// Example: if WR8_MountFolder is M, this step runs WHERE /r "M\Windows\System32"
				// "*RADCUI.dll*". Because of /r and the trailing asterisk, it also finds files in
				// subfolders and longer names such as RADCUI.dll.mui.
				component_Removed = "RADCUI.dll";
				folder_Removed = @"Windows\System32";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// This repeats the file search under SysWOW64, and component_Removed is unchanged
				// from the System32 step.
				folder_Removed = @"Windows\SysWOW64";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// Each of the three remaining texts gets a single REG QUERY pass, and only under
				// Classes.
				component_Removed = "241D7C96-F8BF-4F85-B01F-E2B043341A4B";
				folder_Removed = @"HKLM\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				component_Removed = "BBC035D1-E5A1-44F5-A166-E70DAED1CB02";
				folder_Removed = @"HKLM\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				component_Removed = "2BB8B28A-58DC-449C-A89B-DAEFD0A8933D";
				folder_Removed = @"HKLM\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// This one Close follows the eleventh wait, so every step reuses the same open
				// Process object until here.
				Remove_Process.Close();
				
			}
			catch (Exception)
			{
				// A failure in any of the eleven steps skips the steps after it, and anything
				// already deleted stays deleted.
				RemoverApply_Error();
			}
			// Progress is reported once per method, after all of its steps or after the catch.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
	}
}
