/*
 * Applies one configuration choice for the Remote Access Connection Manager service group (RasMan,
 * RasAuto, RasAcd) to a Windows installation whose registry hives sit under
 * HKEY_LOCAL_MACHINE\WR8_System and \WR8_Software and whose files sit below WR8_MountFolder. The
 * choice is the fourth attribute of the current entry in Xml_Temp_BelraTro_List. Values 1 to 4
 * rewrite the services' Start and DelayedAutostart values in place. Value 5 runs a long series of
 * command lines through the shared Remove_Process, one at a time. Each command takes ownership of
 * matching files, folders or keys, grants full control, then deletes them.
 */
#region USINGS

using System;
using System.Diagnostics;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Principal;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Microsoft.Win32;
using Timer = System.Timers.Timer;

#endregion

namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{
		#region COMPONENT REMOVER - GET REMOTE ACCESS MANAGER SERVICES

		/// <summary>
		/// Reads the mode from attribute index 3 of item i, where i and the XML list are form state
		/// set by the caller. It then runs the matching branch and finally reports progress to
		/// bGW_RemoverApply. Each branch is a separate if, but the values "1" to "5" differ, so at
		/// most one branch runs. Any other value, including an empty one, changes nothing and goes
		/// straight to the progress report.
		/// </summary>
		private void Services_RemoteAccessManagerServices()
		{
			// Get services
			string error = null;
			// Holds the caught exception and its message so that the catch block can pass the
			// failure on through RemoverApply_Error.
			Exception e = null; // get error message if one happen
			// The try only sees exceptions raised in this process, such as a registry write or
			// Process.Start failing. The exit codes of the command lines started below are never
			// read, so a command that fails inside the command interpreter does not land here.
			try
			{
				// component_Removed is a form field, not a local. Every step below overwrites it,
				// and its value is read at the moment each path or argument string is built. Here
				// it names the service key used by the registry writes in modes 1 to 4.
				component_Removed = "RasMan"; //Remote Access Manager
				// automatic (delayed start)
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1")
				{
					// Mode 1 sets Start to 2 together with DelayedAutostart 1. Registry.SetValue
					// opens the path given, creating the key if it is missing. The string value is
					// converted to a number because the kind is DWord. The writes go to the
					// WR8_System key, not to the running system's own HKLM\SYSTEM.
					Registry.SetValue(
						string.Concat(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\", component_Removed, @""), "Start",
						"2", RegistryValueKind.DWord);
					Registry.SetValue(
						string.Concat(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\", component_Removed, @""), "DelayedAutostart",
						"1", RegistryValueKind.DWord);

					// RasAuto and RasAcd receive the same two values as RasMan, so all three
					// services end up with the same start mode.
					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\RasAuto", "Start", "2",
						RegistryValueKind.DWord);
					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\RasAuto", "DelayedAutostart", "1",
						RegistryValueKind.DWord);

					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\RasAcd", "Start", "2",
						RegistryValueKind.DWord);
					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\RasAcd", "DelayedAutostart", "1",
						RegistryValueKind.DWord);
				}

				// change
				// automatic
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2")
				{
					// Mode 2 also writes Start 2 but sets DelayedAutostart to 0, so the services
					// start automatically without the delay.
					Registry.SetValue(
						string.Concat(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\", component_Removed, @""), "Start",
						"2", RegistryValueKind.DWord);
					// DelayedAutostart is written explicitly as 0 here, so a delay flag left by an
					// earlier mode 1 is cleared.
					Registry.SetValue(
						string.Concat(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\", component_Removed, @""), "DelayedAutostart",
						"0", RegistryValueKind.DWord);

					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\RasAuto", "Start", "2",
						RegistryValueKind.DWord);
					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\RasAuto", "DelayedAutostart", "0",
						RegistryValueKind.DWord);

					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\RasAcd", "Start", "2",
						RegistryValueKind.DWord);
					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\RasAcd", "DelayedAutostart", "0",
						RegistryValueKind.DWord);
				}

				// change
				// manual
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3")
				{
					// Modes 3 and 4 only write Start. Any DelayedAutostart value already under
					// these keys is left as it was.
					Registry.SetValue(
						string.Concat(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\", component_Removed, @""), "Start",
						"3", RegistryValueKind.DWord);

					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\RasAuto", "Start", "3",
						RegistryValueKind.DWord);

					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\RasAcd", "Start", "3",
						RegistryValueKind.DWord);
				}

				// change
				// disabled
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4")
				{
					// Start 4 marks all three services disabled. Their files and keys stay in
					// place; only mode 5 removes anything.
					Registry.SetValue(
						string.Concat(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\", component_Removed, @""), "Start",
						"4", RegistryValueKind.DWord);

					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\RasAuto", "Start", "4",
						RegistryValueKind.DWord);

					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\RasAcd", "Start", "4",
						RegistryValueKind.DWord);
				}

				// remove
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5")
				{
					// The checkbox only guards the two manifest deletions for windows-rasauto and
					// windows-rasman. The folder and SideBySide steps for those same names further
					// down run whether or not it is checked.
					if (ProtectWindowsFeaturesandNetFramework.Checked == false)
					{
						// Example of the WHERE step: with a mount folder M, the search is WHERE /r
						// "M\Windows\winsxs\Manifests" "*windows-rasauto*". This lists the full
						// path of every file under that folder whose name contains the text. Each
						// path becomes %X for one pass of the DO part.
						component_Removed = "windows-rasauto"; // remove .manifest/.mum
						folder_Removed = @"Windows\winsxs\Manifests";
						// Builds the cmd command line (/C, FOR /F, %X), so Remove_Process must be
						// set up elsewhere to run the command interpreter. "tokens=* delims= "
						// keeps each whole output line, including spaces, as one path. Then there
						// are three steps, joined with &. SetACL makes S-1-5-32-544 (the
						// well-known SID of the local Administrators group) the owner, then grants
						// that group full control. Last, DEL /F /Q removes the file; /A:A limits
						// it to files carrying the archive attribute. Owner comes before the ACE
						// so the permission change is allowed.
						Remove_Process.StartInfo.Arguments =
							string.Concat(@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """, WR8_MountFolder, @"\",
								folder_Removed, "\" \"*", component_Removed, @"*""') DO ", Folder_Apps,
								@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ",
								Folder_Apps,
								@"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");
						// The same Process object is reused for every command. Only
						// StartInfo.Arguments changes between runs, so each run must finish before
						// the next one replaces the arguments.
						Remove_Process.Start();
						Remove_Process.WaitForExit();

						component_Removed = "windows-rasman"; // remove .manifest/.mum
						folder_Removed = @"Windows\winsxs\Manifests";
						Remove_Process.StartInfo.Arguments =
							string.Concat(@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """, WR8_MountFolder, @"\",
								folder_Removed, "\" \"*", component_Removed, @"*""') DO ", Folder_Apps,
								@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ",
								Folder_Apps,
								@"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");
						Remove_Process.Start();
						Remove_Process.WaitForExit();
					}

					// From here, the same three steps repeat for each component name: delete
					// matching WinSxS folders, delete matching manifest files, then delete
					// matching SideBySide\Winners keys. Some names skip one of these steps.
					component_Removed = "windows-systempropertiesremote"; // remove folder
					folder_Removed = @"Windows\winsxs";
					// DIR /A:D /B /S prints the full path of every subfolder under
					// M\Windows\winsxs. findstr /C: keeps the lines containing the component text
					// as a literal substring. The pipe is written as ^| so cmd passes it into the
					// FOR command rather than splitting the line. Each matching folder is taken
					// over and then removed with RD /S /Q.
					Remove_Process.StartInfo.Arguments =
						string.Concat(@"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """, WR8_MountFolder, @"\", folder_Removed,
							"\" ^| findstr /C:\"", component_Removed, @"""') DO ", Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ",
							Folder_Apps, @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""");
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					// component_Removed is not reassigned, so this manifest search still uses the
					// name set for the folder step just above.
					folder_Removed = @"Windows\winsxs\Manifests"; // remove .manifest
					Remove_Process.StartInfo.Arguments =
						string.Concat(@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """, WR8_MountFolder, @"\",
							folder_Removed, "\" \"*", component_Removed, @"*""') DO ", Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ",
							Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					// This is an absolute registry path under the WR8_Software hive. Unlike the
					// file steps, it is not joined with WR8_MountFolder.
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
					// REG QUERY /S /K /F "*name*" searches key names only, recursively, below
					// Winners. Each output line goes through FOR /F as %X. SetACL then runs with
					// -ot reg to take ownership and grant full control, and REG DELETE /F removes
					// that key without prompting.
					Remove_Process.StartInfo.Arguments =
						string.Concat(@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """, folder_Removed, @""" /S /K /F ""*",
							component_Removed, @"*""') DO ", Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ",
							Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F");
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					component_Removed = "windows-sysdmremote.resources"; // remove folder
					folder_Removed = @"Windows\winsxs";
					Remove_Process.StartInfo.Arguments =
						string.Concat(@"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """, WR8_MountFolder, @"\", folder_Removed,
							"\" ^| findstr /C:\"", component_Removed, @"""') DO ", Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ",
							Folder_Apps, @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""");
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					folder_Removed = @"Windows\winsxs\Manifests"; // remove .manifest
					Remove_Process.StartInfo.Arguments =
						string.Concat(@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """, WR8_MountFolder, @"\",
							folder_Removed, "\" \"*", component_Removed, @"*""') DO ", Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ",
							Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
					Remove_Process.StartInfo.Arguments =
						string.Concat(@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """, folder_Removed, @""" /S /K /F ""*",
							component_Removed, @"*""') DO ", Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ",
							Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F");
					Remove_Process.Start();
					// WaitForExit blocks only on the most recent Start, so every command is awaited
					// right after it starts.
					Remove_Process.WaitForExit();

					// For windows-rasauto and windows-rasman, only the folder and Winners steps
					// run here. Their manifest files are handled solely in the checkbox-guarded
					// block above.
					component_Removed = "windows-rasauto"; // remove folder
					folder_Removed = @"Windows\winsxs";
					Remove_Process.StartInfo.Arguments =
						string.Concat(@"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """, WR8_MountFolder, @"\", folder_Removed,
							"\" ^| findstr /C:\"", component_Removed, @"""') DO ", Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ",
							Folder_Apps, @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""");
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
					Remove_Process.StartInfo.Arguments =
						string.Concat(@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """, folder_Removed, @""" /S /K /F ""*",
							component_Removed, @"*""') DO ", Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ",
							Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F");
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					component_Removed = "windows-rasman"; // remove folder
					folder_Removed = @"Windows\winsxs";
					Remove_Process.StartInfo.Arguments =
						string.Concat(@"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """, WR8_MountFolder, @"\", folder_Removed,
							"\" ^| findstr /C:\"", component_Removed, @"""') DO ", Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ",
							Folder_Apps, @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""");
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
					Remove_Process.StartInfo.Arguments =
						string.Concat(@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """, folder_Removed, @""" /S /K /F ""*",
							component_Removed, @"*""') DO ", Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ",
							Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F");
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					// The names here are matched literally: WHERE and REG /F treat only * and ? as
					// wildcards, and findstr /C: takes the text as a fixed string. The dots
					// therefore have to appear in the real names for anything to match.
					component_Removed = "windows-r..rvice-mui.resources"; // remove folder
					folder_Removed = @"Windows\winsxs";
					Remove_Process.StartInfo.Arguments =
						string.Concat(@"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """, WR8_MountFolder, @"\", folder_Removed,
							"\" ^| findstr /C:\"", component_Removed, @"""') DO ", Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ",
							Folder_Apps, @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""");
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					folder_Removed = @"Windows\winsxs\Manifests"; // remove .manifest
					Remove_Process.StartInfo.Arguments =
						string.Concat(@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """, WR8_MountFolder, @"\",
							folder_Removed, "\" \"*", component_Removed, @"*""') DO ", Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ",
							Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
					Remove_Process.StartInfo.Arguments =
						string.Concat(@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """, folder_Removed, @""" /S /K /F ""*",
							component_Removed, @"*""') DO ", Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ",
							Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F");
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					// Same folder, manifest and Winners sequence as above, for the next component
					// name.
					component_Removed = "windows-t..services-remotepage"; // remove folder
					folder_Removed = @"Windows\winsxs";
					Remove_Process.StartInfo.Arguments =
						string.Concat(@"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """, WR8_MountFolder, @"\", folder_Removed,
							"\" ^| findstr /C:\"", component_Removed, @"""') DO ", Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ",
							Folder_Apps, @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""");
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					folder_Removed = @"Windows\winsxs\Manifests"; // remove .manifest
					Remove_Process.StartInfo.Arguments =
						string.Concat(@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """, WR8_MountFolder, @"\",
							folder_Removed, "\" \"*", component_Removed, @"*""') DO ", Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ",
							Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
					Remove_Process.StartInfo.Arguments =
						string.Concat(@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """, folder_Removed, @""" /S /K /F ""*",
							component_Removed, @"*""') DO ", Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ",
							Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F");
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					// Last of the WinSxS name groups; after this, the steps move to loose files
					// under System32 and SysWOW64.
					component_Removed = "windows-t..emotepage.resources"; // remove folder
					folder_Removed = @"Windows\winsxs";
					Remove_Process.StartInfo.Arguments =
						string.Concat(@"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """, WR8_MountFolder, @"\", folder_Removed,
							"\" ^| findstr /C:\"", component_Removed, @"""') DO ", Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ",
							Folder_Apps, @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""");
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					folder_Removed = @"Windows\winsxs\Manifests"; // remove .manifest
					Remove_Process.StartInfo.Arguments =
						string.Concat(@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """, WR8_MountFolder, @"\",
							folder_Removed, "\" \"*", component_Removed, @"*""') DO ", Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ",
							Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
					Remove_Process.StartInfo.Arguments =
						string.Concat(@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """, folder_Removed, @""" /S /K /F ""*",
							component_Removed, @"*""') DO ", Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ",
							Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F");
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					// remove files
					component_Removed = "SystemPropertiesRemote";
					// Each file name below is searched twice: once under Windows\System32 and once
					// under Windows\SysWOW64, both below the mount folder, each with WHERE /r and
					// "*name*". Any file whose name contains the text is deleted, including files
					// in deeper subfolders.
					folder_Removed = @"Windows\System32";
					Remove_Process.StartInfo.Arguments =
						string.Concat(@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """, WR8_MountFolder, @"\",
							folder_Removed, "\" \"*", component_Removed, @"*""') DO ", Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ",
							Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					// Second pass of the same name over SysWOW64; component_Removed is unchanged
					// from the System32 pass.
					folder_Removed = @"Windows\SysWOW64";
					Remove_Process.StartInfo.Arguments =
						string.Concat(@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """, WR8_MountFolder, @"\",
							folder_Removed, "\" \"*", component_Removed, @"*""') DO ", Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ",
							Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					// Same pair of passes for the next name.
					component_Removed = "Remotepg";
					folder_Removed = @"Windows\System32";
					Remove_Process.StartInfo.Arguments =
						string.Concat(@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """, WR8_MountFolder, @"\",
							folder_Removed, "\" \"*", component_Removed, @"*""') DO ", Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ",
							Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					folder_Removed = @"Windows\SysWOW64";
					Remove_Process.StartInfo.Arguments =
						string.Concat(@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """, WR8_MountFolder, @"\",
							folder_Removed, "\" \"*", component_Removed, @"*""') DO ", Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ",
							Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					// "*rasauto*" in the next pair would also match a name such as rasautou.exe.
					// Files containing rasautou are therefore already gone by the time that
					// broader pattern runs.
					component_Removed = "rasautou";
					folder_Removed = @"Windows\System32";
					Remove_Process.StartInfo.Arguments =
						string.Concat(@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """, WR8_MountFolder, @"\",
							folder_Removed, "\" \"*", component_Removed, @"*""') DO ", Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ",
							Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					folder_Removed = @"Windows\SysWOW64";
					Remove_Process.StartInfo.Arguments =
						string.Concat(@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """, WR8_MountFolder, @"\",
							folder_Removed, "\" \"*", component_Removed, @"*""') DO ", Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ",
							Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					// This pattern catches every remaining file whose name contains rasauto in
					// either folder.
					component_Removed = "rasauto";
					folder_Removed = @"Windows\System32";
					Remove_Process.StartInfo.Arguments =
						string.Concat(@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """, WR8_MountFolder, @"\",
							folder_Removed, "\" \"*", component_Removed, @"*""') DO ", Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ",
							Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					folder_Removed = @"Windows\SysWOW64";
					Remove_Process.StartInfo.Arguments =
						string.Concat(@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """, WR8_MountFolder, @"\",
							folder_Removed, "\" \"*", component_Removed, @"*""') DO ", Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ",
							Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					// Same System32 and SysWOW64 pair for the next name.
					component_Removed = "rasadhlp";
					folder_Removed = @"Windows\System32";
					Remove_Process.StartInfo.Arguments =
						string.Concat(@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """, WR8_MountFolder, @"\",
							folder_Removed, "\" \"*", component_Removed, @"*""') DO ", Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ",
							Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					folder_Removed = @"Windows\SysWOW64";
					Remove_Process.StartInfo.Arguments =
						string.Concat(@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """, WR8_MountFolder, @"\",
							folder_Removed, "\" \"*", component_Removed, @"*""') DO ", Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ",
							Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					// Same pair for rasacd; this is the last System32/SysWOW64 pair.
					component_Removed = "rasacd";
					folder_Removed = @"Windows\System32";
					Remove_Process.StartInfo.Arguments =
						string.Concat(@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """, WR8_MountFolder, @"\",
							folder_Removed, "\" \"*", component_Removed, @"*""') DO ", Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ",
							Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					folder_Removed = @"Windows\SysWOW64";
					Remove_Process.StartInfo.Arguments =
						string.Concat(@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """, WR8_MountFolder, @"\",
							folder_Removed, "\" \"*", component_Removed, @"*""') DO ", Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ",
							Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					// This pattern has no leading asterisk, unlike the others, so only names that
					// begin with the text match. Example: rasman.dll matches rasman*, but a file
					// named windows-rasman.manifest does not.
					component_Removed = "rasman";
					folder_Removed = @"Windows\winsxs";
					// The search root is all of Windows\winsxs, searched recursively. Matching
					// files in any component folder still left there are deleted.
					Remove_Process.StartInfo.Arguments =
						string.Concat(@"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """, WR8_MountFolder, @"\",
							folder_Removed, "\" \"", component_Removed, @"*""') DO ", Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ",
							Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					// remove left-over registry parent keys,values
					// class id
					component_Removed = "F0152790-D56E-4445-850E-4F3117DB740C";
					// Searches every key name under the Classes key of the WR8_Software hive that
					// contains this identifier, at any depth, and deletes each match the same way
					// as the Winners steps.
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
					Remove_Process.StartInfo.Arguments =
						string.Concat(@"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """, folder_Removed, @""" /S /K /F ""*",
							component_Removed, @"*""') DO ", Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ",
							Folder_Apps,
							@"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F");
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					// services
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\RasAuto";
					// From here on, each key path is fixed, so no FOR loop is needed. The key is
					// taken over and given full control with -rec cont_obj, so subkeys are covered
					// too, and then it is deleted with REG DELETE /F. If the key does not exist,
					// the commands fail inside cmd and the method moves on.
					Remove_Process.StartInfo.Arguments =
						string.Concat(@"/C ", Folder_Apps,
							@"\SetACL.exe -on """,
							folder_Removed,
							@""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps,
							@"\SetACL.exe -on """,
							folder_Removed,
							@""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """,
							folder_Removed, @""" /F");
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					// Each service key is followed by its entry under EventLog\System, so both go
					// in the same pass.
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\EventLog\System\RasAuto";
					Remove_Process.StartInfo.Arguments =
						string.Concat(@"/C ", Folder_Apps,
							@"\SetACL.exe -on """,
							folder_Removed,
							@""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps,
							@"\SetACL.exe -on """,
							folder_Removed,
							@""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """,
							folder_Removed, @""" /F");
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					// Same take-ownership and delete sequence for the RasAcd service key.
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\RasAcd";
					Remove_Process.StartInfo.Arguments =
						string.Concat(@"/C ", Folder_Apps,
							@"\SetACL.exe -on """,
							folder_Removed,
							@""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps,
							@"\SetACL.exe -on """,
							folder_Removed,
							@""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """,
							folder_Removed, @""" /F");
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					// Removes the EventLog\System entry for RasAcd.
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\EventLog\System\RasAcd";
					Remove_Process.StartInfo.Arguments =
						string.Concat(@"/C ", Folder_Apps,
							@"\SetACL.exe -on """,
							folder_Removed,
							@""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps,
							@"\SetACL.exe -on """,
							folder_Removed,
							@""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """,
							folder_Removed, @""" /F");
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					// This deletes the RasMan service key that modes 1 to 4 write to. After mode
					// 5, running one of those modes would recreate a bare key holding only the
					// values they set.
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\RasMan";
					Remove_Process.StartInfo.Arguments =
						string.Concat(@"/C ", Folder_Apps,
							@"\SetACL.exe -on """,
							folder_Removed,
							@""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps,
							@"\SetACL.exe -on """,
							folder_Removed,
							@""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """,
							folder_Removed, @""" /F");
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					// Spelled Rasman here but RasMan above; registry key names are
					// case-insensitive, so either spelling finds the same key.
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\EventLog\System\Rasman";
					Remove_Process.StartInfo.Arguments =
						string.Concat(@"/C ", Folder_Apps,
							@"\SetACL.exe -on """,
							folder_Removed,
							@""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps,
							@"\SetACL.exe -on """,
							folder_Removed,
							@""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """,
							folder_Removed, @""" /F");
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					// The path contains spaces; the string.Concat below wraps it in quotes in all
					// three places it is used, so each command receives it as one argument.
					folder_Removed =
						@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Controls Folder\System\shellex\PropertySheetHandlers\Remote Sessions CPL Extension";
					Remove_Process.StartInfo.Arguments =
						string.Concat(@"/C ", Folder_Apps,
							@"\SetACL.exe -on """,
							folder_Removed,
							@""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps,
							@"\SetACL.exe -on """,
							folder_Removed,
							@""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """,
							folder_Removed, @""" /F");
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					// Same fixed-key removal applied to the RemoteAccess service key and then its
					// event log entry.
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\RemoteAccess";
					Remove_Process.StartInfo.Arguments =
						string.Concat(@"/C ", Folder_Apps,
							@"\SetACL.exe -on """,
							folder_Removed,
							@""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps,
							@"\SetACL.exe -on """,
							folder_Removed,
							@""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """,
							folder_Removed, @""" /F");
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\EventLog\System\RemoteAccess";
					Remove_Process.StartInfo.Arguments =
						string.Concat(@"/C ", Folder_Apps,
							@"\SetACL.exe -on """,
							folder_Removed,
							@""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps,
							@"\SetACL.exe -on """,
							folder_Removed,
							@""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """,
							folder_Removed, @""" /F");
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					// Same fixed-key removal applied to the RasClient service key and then its
					// event log entry.
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\RasClient";
					Remove_Process.StartInfo.Arguments =
						string.Concat(@"/C ", Folder_Apps,
							@"\SetACL.exe -on """,
							folder_Removed,
							@""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps,
							@"\SetACL.exe -on """,
							folder_Removed,
							@""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """,
							folder_Removed, @""" /F");
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\EventLog\System\RasClient";
					Remove_Process.StartInfo.Arguments =
						string.Concat(@"/C ", Folder_Apps,
							@"\SetACL.exe -on """,
							folder_Removed,
							@""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & ", Folder_Apps,
							@"\SetACL.exe -on """,
							folder_Removed,
							@""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """,
							folder_Removed, @""" /F");
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					// Close releases the resources of the Process object once the whole mode 5
					// sequence has finished. It is reached only on that path.
					Remove_Process.Close();
				}
			}
				//end
			catch (Exception ex)
			{
				// Any exception stops the remaining steps of the current mode. The steps already
				// run are not undone.
				e = ex;
				error = "" + e.Message + "";
				RemoverApply_Error();
			}
			// Runs after success, after a caught error, and when no mode matched. The worker
			// therefore gets one progress report per call, using the value in totalCompo.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}

		#endregion COMPONENT REMOVER - GET REMOTE ACCESS MANAGER SERVICES
	}
}
