/*
 * Removes one driver package from a mounted offline Windows image by running a series of shell
 * commands, one after another, through one shared Process object. Each step puts a search root in
 * folder_Removed and builds a command line that lists matching directories, files or registry
 * keys. For each hit it takes ownership with SetACL.exe, grants full access and then deletes it.
 * The main image under WR8_MountFolder and its loaded hives are handled first; when
 * ActivateBootMount is checked, similar steps run against WR8_MountBootFolder and the boot hives.
 * An exception hands off to RemoverApply_Error, and progress is reported to the worker in both
 * cases.
 */
#region Using Directives
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

using Microsoft.Win32;

using BelraTro.Properties;
#endregion

namespace BelraTro
{
	/// <summary>
	/// Description of Remover_Apply.
	/// </summary>
	public partial class Form_Remover_Apply : Form
	{
		/// <summary>
		/// Directory that holds SetACL.exe; it is put unquoted into every command, so a path
		/// containing spaces would split the command there.
		/// </summary>
		string Folder_Apps;
		/// <summary>
		/// Shared process whose StartInfo is set up outside this method; each step only replaces
		/// Arguments before starting it.
		/// </summary>
		private Process Remove_Process;
		/// <summary>
		/// Value passed to ReportProgress once this component's removal ends.
		/// </summary>
		int totalCompo;
		/// <summary>
		/// Root folders of the mounted main image and the mounted boot image; registry paths do not
		/// use them.
		/// </summary>
		string WR8_MountFolder, WR8_MountBootFolder;
		/// <summary>
		/// Text searched for in paths and key names; every command in a step is built from it.
		/// </summary>
		string component_Removed;
		/// <summary>
		/// Search root of the current step, relative to a mount folder for file steps or a full
		/// HKLM path for registry steps.
		/// </summary>
		string folder_Removed;
		BackgroundWorker bGW_RemoverApply;
		/// <summary>
		/// Gates the second pass over the boot image.
		/// </summary>
		CheckBox ActivateBootMount;
		
		#region 3. Remove
		
		// NETWORK ----------------------------------
		//===========================================
		#region 3.1 Network
		void RemoveDrivers_NetworkEthernetNVIDIA()
		{
			#region 3.1.1 Network: Ethernet-Other
			// A single try covers every step, so an exception at any one of them skips all later
			// steps, including the boot pass.
			try {
				component_Removed = "netnvm";
				
				folder_Removed = @"Windows\WinSxS";
				// With WR8_MountFolder set to C:\Mount, the inner command is DIR /A:D /B /S
				// "C:\Mount\Windows\WinSxS" | findstr /C:"netnvm", which lists every directory
				// whose full path contains the text. The ^ escapes the pipe so it runs inside
				// FOR's quoted command. tokens=* with empty delims keeps each whole line, spaces
				// included, as %X. Ownership is set before the ACE, and & runs the removal even if
				// a SetACL call fails.
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
				Remove_Process.Start();
				// WaitForExit keeps the steps in order, because the next step overwrites the same
				// StartInfo.Arguments and reuses the process.
				Remove_Process.WaitForExit();
				
				folder_Removed = @"Windows\WinSxS";
				// WHERE /r recursively finds files whose names match *netnvm*. DEL /F /Q /A:A then
				// deletes only matches that carry the archive attribute.
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				folder_Removed = @"Windows\System32\DriverStore\FileRepository";
				// Same directory search and removal as the WinSxS step, rooted at the driver
				// store's package folders.
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				folder_Removed = @"Windows\Inf";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				folder_Removed = @"Windows\System32\DriverStore";
				// The whole DriverStore tree is searched for matching files, FileRepository
				// included.
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
				// REG QUERY /S /K /F matches only key names containing the text, anywhere below
				// the root. The hive must already be loaded under HKLM with this name for the
				// query to return keys. SetACL is run with -ot reg so the ownership and ACE
				// changes apply to registry keys.
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();				
				Remove_Process.WaitForExit();
				//DriverDatabase
				folder_Removed = @"HKLM\WR8_System\DriverDatabase";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				
				// Frees resources held from the last run; the boot pass below starts this same
				// object again with new Arguments.
				Remove_Process.Close();
				

				//BOOT MOUNT
				if(ActivateBootMount.Checked == true){		
					
					// Reassigned to the same value, so the boot pass matches the same text.
					component_Removed = "netnvm";
					folder_Removed = @"Windows\System32";
					// Directory search under System32 of the boot image, handled like the main
					// image's WinSxS step.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					
					folder_Removed = @"Windows\WinSxS";
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					
					folder_Removed = @"Windows\Inf";
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					
					folder_Removed = @"Windows\System32";
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					
					// File search limited to the manifests folder, after the directory pass over
					// all of WinSxS at the previous step.
					folder_Removed = @"Windows\WinSxS\Manifests";
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					
					
					//SOFTWARE
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\Setup";
					// REG accepts HKEY_LOCAL_MACHINE as well as HKLM, so this root lies in the
					// same hive space as the HKLM paths below.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					
					// Key-name search under SideBySide\Winners of the boot software hive, deleted
					// the same way as the Setup keys.
					folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					
					//SYSTEM
					folder_Removed = @"HKLM\WR8_Boot_System\ControlSet001\Services";
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					//DriverDatabase
					folder_Removed = @"HKLM\WR8_Boot_System\DriverDatabase";
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					Remove_Process.Close();
				}
			} catch(Exception e) {
				string error = @"" + e.Message + @"";
				// Any exception raised while starting or waiting on a process ends up here.
				// Commands that fail inside cmd do not raise exceptions, since exit codes are
				// never read.
				RemoverApply_Error();
			}
			// Runs after both the normal path and the catch, so the worker receives totalCompo
			// even when the steps stopped early.
			bGW_RemoverApply.ReportProgress(totalCompo);
			#endregion
		}
		
		#endregion
		#endregion
	}
}
