/*
 * Applies one list entry's choice for the PcaSvc service to a Windows directory tree under
 * WR8_MountFolder and to the registry trees under HKLM\WR8_System and HKLM\WR8_Software. The entry
 * either sets a start mode in the service's key or asks for removal of the service's winsxs
 * folders, manifests, binaries and registry keys. The current entry is read through the shared
 * index i and the field Xml_Temp_BelraTro_List. Each removal runs through the one shared
 * Remove_Process object by rewriting its StartInfo.Arguments, so component_Removed and
 * folder_Removed serve as scratch state for building each command line. Errors go to
 * RemoverApply_Error, and progress is then reported to bGW_RemoverApply whether or not an error
 * was caught.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Net.NetworkInformation;
using System.Management;
using Microsoft.Win32;
 namespace BelraTro {
	public partial class Form_Remover_Apply : Form  {
		/// <summary>
		/// Works on the list entry at index i, so callers must set i and Xml_Temp_BelraTro_List
		/// first. When the entry asks for removal, Remove_Process, WR8_MountFolder and Folder_Apps
		/// must also be ready. Nothing is returned: the only results are registry writes, deleted
		/// files and keys, and the progress report.
		/// </summary>
		private void Services_ProgramCompatibilityAssistantService() {//Program Compatibility Assistant Service
			string errorMessage = null;
			Exception ex = null;
			// Everything from the XML read to the last removal command is inside one try, so the
			// first exception skips all later steps for this entry.
			try {
				// This is the service key name. It is concatenated into every start-mode path
				// below, so modes 1 to 4 all write under Services\PcaSvc. Mode 5 reuses the same
				// field for other names.
				component_Removed = "PcaSvc";
				// The entry's fourth attribute (index 3) holds the chosen mode as text. Each if
				// tests it separately, and because the values differ, at most one branch runs. Any
				// other text writes nothing and falls through to the progress report. If there is
				// no fourth attribute, Item(3) returns null, reading InnerText throws, and control
				// lands in the catch.
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1") {//Automatic (Delayed).
					// Registry.SetValue creates the key if it is missing, and because the kind is
					// DWord it converts the string "2" to the number 2. The path goes through
					// WR8_System\ControlSet001, so the write changes that tree and not
					// HKLM\SYSTEM.
					Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", @"Start", @"2", RegistryValueKind.DWord);//Automatic.
					// Delayed start needs both values: Start 2 together with DelayedAutostart 1.
					// Start 2 on its own gives plain automatic start.
					Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", @"DelayedAutostart", @"1", RegistryValueKind.DWord);
				}
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2") {//Automatic.
					// Mode 2 writes the same Start value as mode 1. The two modes differ only in
					// the DelayedAutostart value written next.
					Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", @"Start", @"2", RegistryValueKind.DWord);
					// Writing 0 here clears a delayed flag that an earlier mode-1 run may have
					// left, so mode 2 always ends as plain automatic start.
					Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", @"DelayedAutostart", @"0", RegistryValueKind.DWord);
				}
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3") {//Manual.
					// Mode 3 writes only Start 3 and leaves any existing DelayedAutostart value as
					// it is. Windows reads that flag only for services set to automatic start.
					Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", @"Start", @"3", RegistryValueKind.DWord);//Manual.
				}
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4") {//Disable.
					// Start 4 marks the service disabled. As in mode 3, DelayedAutostart is not
					// touched.
					Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", @"Start", @"4", RegistryValueKind.DWord);//Disable.
				}
				// Mode 5 removes the service instead of configuring it. It runs a fixed sequence
				// of command lines, one group per component. A group usually searches the winsxs
				// folder, its Manifests subfolder and the SideBySide Winners key for names
				// containing component_Removed. Every Start reuses Remove_Process with new
				// arguments, so the arguments must be set before each Start.
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5") {//Remove.
					//Windows-AppLocker-PCAServiceApphelp-Package
					component_Removed = "windows-a..-experience-apphelp";
					// In the folder pass, folder_Removed is relative to WR8_MountFolder. With a
					// mount folder of C:\Mount, for example, the DIR below lists every directory
					// under C:\Mount\Windows\winsxs.
					folder_Removed = @"Windows\winsxs";//Folder.
					// FOR /F with tokens=* and empty delims passes each whole output line, spaces
					// included, to %X. DIR /A:D /B /S prints the full path of every subdirectory,
					// and findstr /C: keeps lines that contain component_Removed as a literal
					// string, so its dots match only dots. ^| escapes the pipe so it runs inside
					// FOR's command. For each match, SetACL makes S-1-5-32-544, the built-in
					// Administrators group, owner of the folder tree and then grants it full
					// control, so that RD /S /Q can remove the folder. The steps are joined with
					// &, so each runs even if the previous one fails.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
					// Start returns as soon as the command is launched, so the manifest pass below
					// is started without waiting for this folder pass to end.
					Remove_Process.Start();
					// The manifest pass matches the same component name against file names in
					// winsxs\Manifests instead of folder names.
					folder_Removed = @"Windows\winsxs\Manifests";//File.
					// WHERE /r walks the folder recursively and prints the full path of every file
					// matching *name*. For each hit, DEL /F also deletes read-only files, /Q
					// suppresses prompts, and /A:A limits deletion to files that carry the archive
					// attribute.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
					Remove_Process.Start();
					// In the registry pass, folder_Removed holds a registry path written with the
					// short HKLM root, which reg.exe accepts. The key lies under WR8_Software, not
					// HKLM\SOFTWARE.
					folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";//Registry.
					// REG QUERY /S /K /F searches only key names, recursively, for the wildcard
					// pattern and prints the full path of each matching key. FOR passes each path
					// to SetACL with -ot reg, which changes ownership and access on the key tree
					// before REG DELETE /F removes it without a prompt.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
					Remove_Process.Start();
					// WaitForExit waits for the command last started through Remove_Process, here
					// the registry pass. The sequence pauses at this point before the next
					// component group is launched.
					Remove_Process.WaitForExit();
					//Windows-AppLocker-PCAServiceApphelp-Package-Resources
					component_Removed = "windows-a..e-apphelp.resources";
					folder_Removed = @"Windows\winsxs";//Folder.
					// The resources name and the package name in the previous group are not
					// substrings of each other, so each group matches only names that contain its
					// own string.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
					Remove_Process.Start();
					folder_Removed = @"Windows\winsxs\Manifests";//File.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
					Remove_Process.Start();
					folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";//Registry.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
					// This group ends without a WaitForExit. Its registry pass may still be
					// running when the next group starts, and the next pause comes after that
					// group.
					Remove_Process.Start();
					//Windows-AppLocker-PCAServiceAssitant-Package
					component_Removed = "windows-a..atibility-assistant";
					folder_Removed = @"Windows\winsxs";//Folder.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
					Remove_Process.Start();
					folder_Removed = @"Windows\winsxs\Manifests";//File.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
					Remove_Process.Start();
					folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";//Registry.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					//Windows-AppLocker-PCAServiceAssitant-Package-Resources
					component_Removed = "windows-a..assistant.resources";
					folder_Removed = @"Windows\winsxs";//Folder.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
					Remove_Process.Start();
					folder_Removed = @"Windows\winsxs\Manifests";//File.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
					Remove_Process.Start();
					folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";//Registry.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
					Remove_Process.Start();
					//Windows-AppLocker-PCAServiceAssitantUI-Package
					component_Removed = "windows-a..bility-assistant-ui";
					// From this group on, only the Manifests and Winners passes run. No winsxs
					// folder is searched for these names.
					folder_Removed = @"Windows\winsxs\Manifests";//File.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
					Remove_Process.Start();
					folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";//Registry.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					//Windows-AppLocker-PCAServiceAssitantUI-Package-Resources
					component_Removed = "windows-a..istant-ui.resources";
					// WHERE wraps the name in asterisks, so a manifest name must contain the whole
					// string, dots included, to be deleted.
					folder_Removed = @"Windows\winsxs\Manifests";//File.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
					Remove_Process.Start();
					folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";//Registry.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
					Remove_Process.Start();
					//Windows-AppLocker-PCAServiceAssitantDB-Package
					component_Removed = "windows-a..bility-assistant-db";
					folder_Removed = @"Windows\winsxs\Manifests";//File.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
					Remove_Process.Start();
					folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";//Registry.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
					Remove_Process.Start();
					// This wait follows the DB group's registry pass and pauses the sequence
					// before the ADM groups start.
					Remove_Process.WaitForExit();
					//Windows-AppLocker-PCAServiceAssitantADM-Package
					component_Removed = "windows-a..ility-assistant-adm";
					folder_Removed = @"Windows\winsxs\Manifests";//File.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
					Remove_Process.Start();
					folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";//Registry.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
					Remove_Process.Start();
					//Windows-AppLocker-PCAServiceAssitantADM-Package-Resources
					component_Removed = "windows-a..stant-adm.resources";
					folder_Removed = @"Windows\winsxs\Manifests";//File.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
					Remove_Process.Start();
					folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";//Registry.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					//Apphlpdm.dll
					component_Removed = "Apphlpdm";
					// The binary file pass runs WHERE /r over System32 and all its subfolders for
					// *Apphlpdm*. Every matching file in the subfolders is deleted as well, not
					// only the file named in the comment above.
					folder_Removed = @"Windows\System32";//Folder.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
					Remove_Process.Start();
					// The same pattern is applied to SysWOW64. If that folder does not exist under
					// the mount folder, WHERE prints its error to the error stream, which FOR /F
					// does not read, so the loop runs no command.
					folder_Removed = @"Windows\SysWOW64";//Folder for 32 platforms.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
					Remove_Process.Start();
					//pcaui.exe
					component_Removed = "pcaui";
					folder_Removed = @"Windows\System32";//Folder.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
					Remove_Process.Start();
					folder_Removed = @"Windows\SysWOW64";//Folder for 32 platforms.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					//pcasvc.dll
					component_Removed = "pcasvc";
					folder_Removed = @"Windows\System32";//Folder.
					// *pcasvc* is searched first in System32 and then in SysWOW64, the same
					// two-folder pattern used for the other binaries.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
					Remove_Process.Start();
					folder_Removed = @"Windows\SysWOW64";//Folder for 32 platforms.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
					Remove_Process.Start();
					//pcadm.dll
					component_Removed = "pcadm";
					folder_Removed = @"Windows\System32";//Folder.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
					Remove_Process.Start();
					folder_Removed = @"Windows\SysWOW64";//Folder for 32 platforms.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
					Remove_Process.Start();
					// Pauses the sequence after the pcadm group, before the pcalua search starts.
					Remove_Process.WaitForExit();
					//pcalua.exe
					component_Removed = "pcalua";
					folder_Removed = @"Windows\System32";//Folder.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
					Remove_Process.Start();
					folder_Removed = @"Windows\SysWOW64";//Folder for 32 platforms.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
					Remove_Process.Start();
					//pcaevts.dll
					component_Removed = "pcaevts";
					folder_Removed = @"Windows\System32";//Folder.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
					Remove_Process.Start();
					folder_Removed = @"Windows\SysWOW64";//Folder for 32 platforms.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
					Remove_Process.Start();
					// Pauses the sequence after the pcaevts group, before the pcacli search
					// starts.
					Remove_Process.WaitForExit();
					//pcacli.dll
					component_Removed = "pcacli";
					folder_Removed = @"Windows\System32";//Folder.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
					Remove_Process.Start();
					folder_Removed = @"Windows\SysWOW64";//Folder for 32 platforms.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
					Remove_Process.Start();
					//pcaui.dll
					component_Removed = "pcaui";
					// This is a second search for *pcaui*. After the earlier pcaui group it can
					// act only on files that group did not delete, for example files skipped by
					// the /A:A filter.
					folder_Removed = @"Windows\System32";//Folder.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
					Remove_Process.Start();
					folder_Removed = @"Windows\SysWOW64";//Folder for 32 platforms.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					//pcamain.exe
					component_Removed = "pcamain";
					// pcamain is searched only under apppatch and its subfolders. There is no
					// SysWOW64 pass for it.
					folder_Removed = @"Windows\apppatch";//Folder.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
					Remove_Process.Start();
					//pca.adm
					component_Removed = "pca.adm";
					// WHERE treats the dot in *pca.adm* literally, so any file under
					// PolicyDefinitions whose name contains pca.adm matches.
					folder_Removed = @"Windows\PolicyDefinitions";//Folder.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					//Compatibility Registry HKLM
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\AppCompatFlags";//Registry.
					// Without /V, REG DELETE removes the AppCompatFlags key with all its subkeys
					// and values. SetACL first gives Administrators ownership and full control of
					// the whole tree so the deletion can reach every subkey.
					Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
					// The service-key deletion below is launched without waiting for this command
					// to finish.
					Remove_Process.Start();
					//Program Compatibility Assistant Service HKLM
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\PcaSvc";//Registry.
					Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
					Remove_Process.Start();
					//Shared Access Firewall RestrictedServices PCASVC
					component_Removed = "PcaSvc-1";
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\SharedAccess\Parameters\FirewallPolicy\RestrictedServices\Static\System";//Registry.
					// With /V, REG DELETE removes only the named value. The System key and its
					// other values stay, although the SetACL steps still change ownership and
					// access on the whole key tree.
					Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
					Remove_Process.Start();
					// The second value gets its own command on the same key. The wait after it is
					// the next pause in the sequence.
					component_Removed = "PcaSvc-2";
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\SharedAccess\Parameters\FirewallPolicy\RestrictedServices\Static\System";//Registry.
					Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					//Diagnostic Scenario Key GUIDs
					component_Removed = "5EC13D8E-4B3F-422E-A7E7-3121A1D90C7A";
					// This uses the full HKEY_LOCAL_MACHINE root, which reg.exe accepts just as it
					// accepts HKLM.
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\WDI\Scenarios";//Registry.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
					Remove_Process.Start();
					component_Removed = "63e0d0f7-ac2f-493b-a7f2-2f3ccdb66fca";
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\WDI\Scenarios";//Registry.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
					Remove_Process.Start();
					component_Removed = "4CB314DF-C11F-47d7-9C04-65FB0051561B";
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\WDI\Scenarios";//Registry.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
					Remove_Process.Start();
					component_Removed = "EEF54E71-0661-422d-9A98-82FD4940B820";
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\WDI\Scenarios";//Registry.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
					Remove_Process.Start();
					// In the GUID part, a wait follows every fourth search, which keeps the number
					// of concurrently launched searches small.
					Remove_Process.WaitForExit();
					component_Removed = "E7558269-3FA5-46ed-9F4D-3C6E282DDE55";
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\WDI\Scenarios";//Registry.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
					Remove_Process.Start();
					component_Removed = "b059b83f-d946-4b13-87ca-4292839dc2f2";
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\WDI\Scenarios";//Registry.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
					Remove_Process.Start();
					component_Removed = "d4263c98-310c-4d97-ba39-b55354f08584";
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\WDI\Scenarios";//Registry.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
					Remove_Process.Start();
					component_Removed = "30336ed4-e327-447c-9de0-51b652c86108";
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\WDI\Scenarios";//Registry.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					component_Removed = "d39b6336-cfcb-483b-8c76-7c3e7d02bcb8";
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\WDI\Scenarios";//Registry.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
					Remove_Process.Start();
					component_Removed = "16A1ADC1-9B7F-4CD9-94B3-D8296AB1B130";
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\WDI\Scenarios";//Registry.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
					Remove_Process.Start();
					component_Removed = "c02afc2b-e24e-4449-ad76-bcc2c2575ead";
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\WDI\Scenarios";//Registry.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
					Remove_Process.Start();
					component_Removed = "712ABB2D-D806-4B42-9682-26DA01D8B307";
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\WDI\Scenarios";//Registry.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					component_Removed = "AD8AA069-A01B-40A0-BA40-948D1D8DEDC5";
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\WDI\Scenarios";//Registry.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
					Remove_Process.Start();
					// This final wait covers the last GUID search. Close then releases
					// Remove_Process's resources. Close is reached only on the mode-5 path when no
					// exception occurred, so the other modes leave Remove_Process untouched.
					Remove_Process.WaitForExit();
					Remove_Process.Close();
				}
			} catch (Exception ex_variable) {
				// Commands that were already launched keep running after an exception, because
				// nothing here stops them. Only the steps not yet reached are skipped.
				ex = ex_variable;
				errorMessage = @"" + ex.Message + @"";
				// RemoverApply_Error takes no arguments, so it receives neither local variable.
				// Execution then continues to the progress report.
				RemoverApply_Error();
			}
			// This runs after success and after a caught error alike, passing totalCompo as the
			// progress value. It sits outside the try, so an exception thrown here is not routed
			// to RemoverApply_Error.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
	}
}
