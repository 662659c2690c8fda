/*
 * Removes the network-remoteapplications component sets: folders and files under WR8_MountFolder,
 * and registry keys under HKEY_LOCAL_MACHINE\WR8_Software. Every step sets the shared fields
 * component_Removed and folder_Removed and builds a cmd command line from them into
 * Remove_Process.StartInfo.Arguments. It then starts that process and waits for it to exit before
 * the next step changes the fields. Three command shapes recur: DIR piped to findstr ending in RD,
 * WHERE ending in DEL, and REG QUERY ending in REG DELETE. Each shape runs SetACL.exe from
 * Folder_Apps to take ownership and grant full control before it removes a match. An exception
 * skips the remaining steps and calls RemoverApply_Error, and progress is reported with totalCompo
 * in both cases.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace BelraTro
{
	public partial class Form_Remover_Apply : System.Windows.Forms.Form
	{
		/// <summary>
		/// Runs a fixed sequence of external commands on one reused Process object and returns
		/// nothing. Its only outputs are the removed folders, files and keys, the last values left
		/// in component_Removed and folder_Removed, and the progress report at the end.
		/// </summary>
		private void RemoveNetwork_RemoteApplications()
		{
			// One try block covers every step, so the first Start or WaitForExit that throws ends
			// the whole sequence; steps already run are not undone.
			try {
				//network-remoteapplications-cmdline (Set Component)
				component_Removed = "windows-t..lservices-workspace"; folder_Removed = @"Windows\WinSxS"; //Directory
				// The cmd line, /C run once then exit: DIR /A:D /B /S prints the full path of
				// every subfolder under WR8_MountFolder\Windows\WinSxS, and findstr /C: keeps only
				// lines containing component_Removed. The pipe is escaped with ^ so it belongs to
				// the inner command and not the FOR line. tokens=* with a space delimiter hands
				// each whole path to %X. For each match, SetACL sets the owner to S-1-5-32-544
				// (the built-in Administrators group) recursively, grants that SID full control,
				// then RD /S /Q removes the folder tree. Example: with WR8_MountFolder C:\Mount, a
				// folder C:\Mount\Windows\WinSxS\a_windows-t..lservices-workspace_b matches.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed  + "\"') DO \"" + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                // Start takes whatever Arguments holds at this moment. The next assignment only
                // affects the next Start, and each command is waited for before the next starts.
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // Same component, now searched as files under the Manifests folder instead of
                // folders under WinSxS.
                folder_Removed = @"Windows\WinSxS\Manifests"; //File
				// WHERE /r searches WR8_MountFolder\Windows\WinSxS\Manifests recursively for names
				// matching *component_Removed* and prints full paths. Each match gets the same
				// owner and ACL change, with -ot file. DEL /F /Q /A:A then removes it: /F allows
				// read-only files, /Q skips the prompt, and /A:A selects only files with the
				// archive attribute. If WHERE finds nothing, it prints no paths and the FOR body
				// never runs.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed+ "*\"') DO \"" + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // Registry paths are not joined to WR8_MountFolder; they name a key under
                // HKEY_LOCAL_MACHINE directly, so WR8_Software must exist there for the query to
                // find anything.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners"; //Registry
				// REG QUERY with /S /K /F "*pattern*" searches key names only, recursively below
				// folder_Removed, and prints the full path of each match. Each printed line
				// becomes %X for SetACL with -ot reg, and REG DELETE /F then removes that key and
				// its subkeys without a prompt. An error from REG QUERY goes to stderr, which FOR
				// /F does not read, so a missing key yields no iterations.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();				

				// Waits for the Winners registry step to end before the fields are changed for the
				// resources set.
				Remove_Process.WaitForExit();
				//network-remoteapplications-client-resources (Set Component)
				component_Removed = "windows-t..workspace.resources";
				// The next three steps repeat the directory, manifest and registry passes above
				// with the resources name.
				folder_Removed = @"Windows\WinSxS"; //Directory
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed  + "\"') DO \"" + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // The manifest search for the resources name, using the same WHERE and DEL shape
                // as the first set.
                folder_Removed = @"Windows\WinSxS\Manifests"; //File
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed+ "*\"') DO \"" + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();

                Remove_Process.WaitForExit();
                // Registry pass for the resources name under the same Winners key.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners"; //Registry
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();

                // This waits for the process started most recently. Each earlier command in the
                // batch was waited for before the next one was started.
                Remove_Process.WaitForExit();
				
				//network-remoteapplications-misc (Set Components)
                component_Removed = "TSWorkSpace";
                // The misc set searches outside WinSxS. Because findstr /C: is given no /I, this
                // folder match is case-sensitive on TSWorkSpace.
                folder_Removed = @"Windows\schemas"; //Directory
				// Same DIR, findstr and RD shape as the first step, rooted at
				// WR8_MountFolder\Windows\schemas.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed  + "\"') DO \"" + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
				Remove_Process.Start();

                Remove_Process.WaitForExit();
                // This value contains spaces, but findstr /C: treats the whole string as one
                // literal, so it matches only folder paths that contain it exactly.
                component_Removed = "RemoteApp and Desktop Connections Update";
                // Scheduled task folders are searched in System32 first, then in SysWOW64 in the
                // next step, with the same component string.
                folder_Removed = @"Windows\System32\Tasks"; //Scheduled Tasks Dir           
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed  + "\"') DO \"" + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // Only folder_Removed changes here; component_Removed keeps the task name set two
                // steps above.
                folder_Removed = @"Windows\SysWOW64\Tasks"; //Scheduled Tasks Dir           
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed  + "\"') DO \"" + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();

                    
				//Files
                Remove_Process.WaitForExit();
				// File passes use WHERE with a wildcard pattern, so this value becomes
				// *TSWorkspace* in the search below.
				component_Removed = "TSWorkspace";
                // WHERE /r walks the whole System32 tree below the mount folder, so a match in any
                // subfolder is deleted, not just one in System32 itself.
                folder_Removed = @"Windows\System32"; //File
				// Same WHERE, SetACL and DEL /A:A command as the manifest passes; only the search
				// root and pattern differ.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed+ "*\"') DO \"" + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
					
                // Same file search over SysWOW64, started once the System32 search has ended.
                Remove_Process.WaitForExit();
                // component_Removed still holds TSWorkspace from the System32 step.
                folder_Removed = @"Windows\SysWOW64"; //File
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed+ "*\"') DO \"" + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
					
				// The server set from here on uses only registry passes; each GUID is wrapped in
				// asterisks by the /F pattern, so key names containing it in any form match.
				Remove_Process.WaitForExit();
				//network-remoteapplications-server (Set Components)
				component_Removed = "4D2F9B6F-1E52-4711-A382-6A8B1A003DE6";
                // The first nine GUID searches run under Winlogon\GPExtensions; the remaining
                // steps search under WR8_Software\Classes.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Winlogon\GPExtensions";
				// Every registry step from here uses the same REG QUERY, SetACL and REG DELETE
				// line; only component_Removed and folder_Removed change.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				
				Remove_Process.WaitForExit();
				// Several GUIDs in this group are searched again later under Classes, in separate
				// passes with that key as folder_Removed.
				component_Removed = "7940ACF8-60BA-4213-A7C3-F3B400EE266D";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Winlogon\GPExtensions";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				
				Remove_Process.WaitForExit();
				component_Removed = "116ABC1A-F7DB-45A7-ADDA-D5A57A08C6FF";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Winlogon\GPExtensions";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();

				Remove_Process.WaitForExit();
				component_Removed = "33F3C8F8-27A1-4DF3-A525-E89CB18881A5";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Winlogon\GPExtensions";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
                // Each GUID step is waited for before the next one starts; this wait covers the
                // last step of the group.
                Remove_Process.WaitForExit();
                
				component_Removed = "984F9804-3314-4FA4-AC8C-E688D4133C51";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Winlogon\GPExtensions";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				
				Remove_Process.WaitForExit();
				component_Removed = "59CDB915-8232-46AD-B38B-497B8B0463AD";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Winlogon\GPExtensions";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				
				Remove_Process.WaitForExit();
				component_Removed = "22B6E688-B3A5-44FC-B0CE-69F20653CD61";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Winlogon\GPExtensions";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();

				Remove_Process.WaitForExit();
				component_Removed = "3DECD5DD-A27B-48DC-8BAA-2682CFA265FF";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Winlogon\GPExtensions";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
                // Each following step starts with its fields already set, only after this wait has
                // returned.
                Remove_Process.WaitForExit();

				component_Removed = "165D4642-1278-4486-A3FD-439F5888FCA3";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Winlogon\GPExtensions";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				component_Removed = "1D428C79-6E2E-4351-A361-C0401A03A0BA";
                // Classes is searched recursively with /S, so a GUID match at any depth below it
                // is deleted, including nested keys such as those under CLSID.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();	
                
                
                	
				Remove_Process.WaitForExit();
				// This pass targets its own GUID under Classes; the wait above it ensures the
				// previous key deletion has finished.
				component_Removed = "F2C4CDB0-2714-42AD-A948-2ED958A322E3";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
                
				Remove_Process.WaitForExit();
				// This repeats the Classes search for the GUID used two steps earlier; only keys
				// still matching at this point are acted on.
				component_Removed = "1D428C79-6E2E-4351-A361-C0401A03A0BA";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				component_Removed = "B91E9062-52BE-4D45-ADF3-FCAEF08E9478";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				
				Remove_Process.WaitForExit();
				component_Removed = "7071EC00-663B-4BC1-A1FA-B97F3B917C55";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();

                Remove_Process.WaitForExit();
                // Not a GUID: the pattern becomes *Workspace.* and matches any key name under
                // Classes that contains that text, with the dot taken literally.
                component_Removed = "Workspace.";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				// The wait before this step means the GUID deletions above are complete, so keys
				// they removed are not listed again here.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();


				Remove_Process.WaitForExit();
				component_Removed = "3B4BE995-61E3-430C-8977-0B21E4427BE7";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
                Remove_Process.WaitForExit();

				component_Removed = "8A95E9F1-1C07-4711-8DDA-10A35B26271E";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();

				Remove_Process.WaitForExit();
				component_Removed = "E444E1B9-502C-44f9-B714-30DA330D0E8E";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();

				Remove_Process.WaitForExit();
				component_Removed = "3C3F40BC-60EB-4567-B90C-480C87C21AC1";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();

				Remove_Process.WaitForExit();
				// This GUID and the following six were also searched under GPExtensions; these
				// passes apply the same removal under Classes.
				component_Removed = "7940ACF8-60BA-4213-A7C3-F3B400EE266D";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				component_Removed = "116ABC1A-F7DB-45A7-ADDA-D5A57A08C6FF";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
						
				Remove_Process.WaitForExit();
				component_Removed = "33F3C8F8-27A1-4DF3-A525-E89CB18881A5";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();

				Remove_Process.WaitForExit();
				component_Removed = "984F9804-3314-4FA4-AC8C-E688D4133C51";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				
				Remove_Process.WaitForExit();
				component_Removed = "59CDB915-8232-46AD-B38B-497B8B0463AD";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
                        
				component_Removed = "22B6E688-B3A5-44FC-B0CE-69F20653CD61";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();

				Remove_Process.WaitForExit();
				component_Removed = "3DECD5DD-A27B-48DC-8BAA-2682CFA265FF";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();							
						
				Remove_Process.WaitForExit();
				component_Removed = "165D4642-1278-4486-A3FD-439F5888FCA3";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();	
				
				Remove_Process.WaitForExit();
				// From here on the Classes passes use GUIDs and names that were not searched
				// earlier in this method.
				component_Removed = "241D7C96-F8BF-4F85-B01F-E2B043341A4B";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();	
				Remove_Process.WaitForExit();
				
				
				component_Removed = "BBC035D1-E5A1-44F5-A166-E70DAED1CB02";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				
				Remove_Process.WaitForExit();
				component_Removed = "2BB8B28A-58DC-449C-A89B-DAEFD0A8933D";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();

				Remove_Process.WaitForExit();
				// The pattern *.wcx* matches key names containing .wcx, such as the extension key
				// itself and any name that merely contains it.
				component_Removed = ".wcx";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				
				Remove_Process.WaitForExit();
				// Last registry pass; the *wcxfile* pattern catches key names that contain
				// wcxfile.
				component_Removed = "wcxfile";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				// The final wait ensures the last REG DELETE has finished before the process
				// object is closed.
				Remove_Process.WaitForExit();
				
				// Close releases the resources of the process component. It is reached only if
				// every step succeeded, because an exception jumps to the catch block first.
				Remove_Process.Close();
				
				
			} catch (Exception) {
				// The exception object is discarded; RemoverApply_Error is the only handling. Any
				// steps after the failing call are skipped, and earlier changes remain in place.
				RemoverApply_Error();
			}
			// Runs after both success and failure, reporting totalCompo, which this method reads
			// but never changes. Progress therefore moves on even when a step threw.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
	}
}
