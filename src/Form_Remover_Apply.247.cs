/*
 * Applies one list entry's chosen setting for the Hyper-V guest integration services to a Windows
 * image mounted in WR8_MountFolder, with registry edits going to keys under
 * HKEY_LOCAL_MACHINE\WR8_System and HKEY_LOCAL_MACHINE\WR8_Software. The entry at the shared index
 * i in Xml_Temp_BelraTro_List holds a mode in its fourth attribute. Modes 1 to 4 rewrite the start
 * type of seven services, while mode 5 deletes Hyper-V files, folders, service keys and class
 * keys. Deletions run through the shared Remove_Process, whose command line is rebuilt from the
 * shared fields component_Removed and folder_Removed before each start. Progress is reported
 * through bGW_RemoverApply once the work ends, after success or failure alike.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;


namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{
		/// <summary>
		/// Reads the entry at the current value of the field i, so the caller has to set i to the
		/// entry being applied before calling. An index outside the list, or an entry with fewer
		/// than four attributes, throws inside the try and lands in the catch below. The four mode
		/// checks compare one InnerText against different strings, so at most one branch runs. Any
		/// other text, such as "0", changes nothing before progress is reported.
		/// </summary>
		private void Services_HyperVServices()
		{
			Exception value;
			string text = null;
			value = null;
			try
			{
				// The first service name is kept in component_Removed because the first two writes
				// of modes 1 and 2, and the first write of modes 3 and 4, build their key path
				// from it. Mode 5 overwrites this field, so later code should not rely on it still
				// holding this name.
				component_Removed = "vmicguestinterface";
				if (Xml_Temp_BelraTro_List[i].Attributes[3].InnerText == "1")
				{
					// Mode 1 sets Start to 2, the automatic start type, with DelayedAutostart 1,
					// which asks for that automatic start to be delayed. Registry.SetValue creates
					// a missing key. With RegistryValueKind.DWord, the string "2" is converted to
					// the number 2. Text that cannot be read as a number would throw and skip
					// every remaining step.
					Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "Start", "2", RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "DelayedAutostart", "1", RegistryValueKind.DWord);
					// The same pair of values then goes to the six sibling services, so all seven
					// keys end up with one start type. The seven names recur in all five branches
					// and must be kept in step.
					Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmicheartbeat", "Start", "2", RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmicheartbeat", "DelayedAutostart", "1", RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmickvpexchange", "Start", "2", RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmickvpexchange", "DelayedAutostart", "1", RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmicrdv", "Start", "2", RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmicrdv", "DelayedAutostart", "1", RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmicshutdown", "Start", "2", RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmicshutdown", "DelayedAutostart", "1", RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmictimesync", "Start", "2", RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmictimesync", "DelayedAutostart", "1", RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmicvss", "Start", "2", RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmicvss", "DelayedAutostart", "1", RegistryValueKind.DWord);
				}
				// Mode 2 keeps Start at 2 but writes DelayedAutostart 0, which gives an undelayed
				// automatic start.
				if (Xml_Temp_BelraTro_List[i].Attributes[3].InnerText == "2")
				{
					Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "Start", "2", RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "DelayedAutostart", "0", RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmicheartbeat", "Start", "2", RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmicheartbeat", "DelayedAutostart", "0", RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmickvpexchange", "Start", "2", RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmickvpexchange", "DelayedAutostart", "0", RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmicrdv", "Start", "2", RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmicrdv", "DelayedAutostart", "0", RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmicshutdown", "Start", "2", RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmicshutdown", "DelayedAutostart", "0", RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmictimesync", "Start", "2", RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmictimesync", "DelayedAutostart", "0", RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmicvss", "Start", "2", RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmicvss", "DelayedAutostart", "0", RegistryValueKind.DWord);
				}
				// Mode 3 sets Start to 3, the manual (demand) start type. DelayedAutostart is not
				// written here, so whatever value an earlier run left in each key stays in place.
				if (Xml_Temp_BelraTro_List[i].Attributes[3].InnerText == "3")
				{
					Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "Start", "3", RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmicheartbeat", "Start", "3", RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmickvpexchange", "Start", "3", RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmicrdv", "Start", "3", RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmicshutdown", "Start", "3", RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmictimesync", "Start", "3", RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmicvss", "Start", "3", RegistryValueKind.DWord);
				}
				// Mode 4 sets Start to 4, the disabled start type, for the same seven services,
				// again leaving DelayedAutostart untouched.
				if (Xml_Temp_BelraTro_List[i].Attributes[3].InnerText == "4")
				{
					Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "Start", "4", RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmicheartbeat", "Start", "4", RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmickvpexchange", "Start", "4", RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmicrdv", "Start", "4", RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmicshutdown", "Start", "4", RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmictimesync", "Start", "4", RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmicvss", "Start", "4", RegistryValueKind.DWord);
				}
				// Mode 5 removes Hyper-V pieces from the image instead of configuring them. Each
				// step assigns component_Removed and folder_Removed first and only then builds
				// Arguments, because the string is concatenated at that moment. Changing a field
				// after the line is built has no effect on the command.
				if (Xml_Temp_BelraTro_List[i].Attributes[3].InnerText == "5")
				{
					// When the ProtectWindowsFeaturesandNetFramework check box is ticked, the
					// winsxs\Manifests files for hyper-v and VMConnect stay in place, but the rest
					// of mode 5 still runs.
					if (!ProtectWindowsFeaturesandNetFramework.Checked)
					{
						component_Removed = "hyper-v";
						folder_Removed = @"Windows\winsxs\Manifests";
						// The FOR /F loop runs WHERE /r to list each file under the mounted folder
						// whose name contains the search text. The "tokens=* delims= " option
						// takes each whole output line as %X, so paths with spaces stay intact.
						// For each path, SetACL.exe makes the built-in Administrators group (SID
						// S-1-5-32-544) the owner, then grants it full control, then DEL removes
						// the file. The commands are joined by &, so each runs even if the one
						// before it fails. DEL /A:A limits deletion to files that have the archive
						// attribute. Example: with WR8_MountFolder at C:\Mount, this search is
						// WHERE /r "C:\Mount\Windows\winsxs\Manifests" "*hyper-v*".
						Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
						// Start launches the process with the current StartInfo. Reusing the one
						// Process object means each new Arguments value applies only to the next
						// Start call.
						Remove_Process.Start();
						// WaitForExit blocks this worker thread until the loop finishes, so the
						// next command starts only after this one ends.
						Remove_Process.WaitForExit();
						component_Removed = "VMConnect";
						folder_Removed = @"Windows\winsxs\Manifests";
						// Same search and delete for names containing VMConnect, each on its own
						// pass over the Manifests folder.
						Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
						Remove_Process.Start();
						Remove_Process.WaitForExit();
					}
					// From here on, mode 5 runs whatever the state of the check box.
					// folder_Removed is set to the winsxs root, so the search below covers all of
					// winsxs, not only Manifests.
					component_Removed = "hyper-v";
					folder_Removed = @"Windows\winsxs";
					// DIR /A:D /B /S lists every directory under winsxs as a bare full path, and
					// findstr /C: keeps the ones containing the literal text hyper-v. The pipe is
					// written ^| so that cmd passes it into the FOR command instead of splitting
					// the outer line. Each matching folder gets its ownership and ACE applied
					// recursively (-rec cont_obj), and RD /S /Q then removes it with its contents
					// without prompting.
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// The same hyper-v text is then searched among key names under
					// SideBySide\Winners in WR8_Software. REG QUERY /S /K /F limits the match to
					// key names across all subkeys. Each hit is taken over with -ot reg before REG
					// DELETE /F removes it without confirmation.
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// component_Removed switches to VMConnect, and folder_Removed goes back to the
					// winsxs root for the directory pass.
					component_Removed = "VMConnect";
					folder_Removed = @"Windows\winsxs";
					// For VMConnect the findstr match adds /I, so folder names match whatever
					// their letter case.
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /I /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
					Remove_Process.Start();
					// Winners keys whose names contain VMConnect are removed the same way as the
					// hyper-v keys above.
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// From here on, each name is searched twice, first under System32 and then
					// under SysWOW64, with the same take-over and DEL steps. The * on each side of
					// the name in the WHERE pattern also matches longer names that contain it,
					// such as vmicres.dll.mui in a language subfolder.
					component_Removed = "vmicres.dll";
					folder_Removed = @"Windows\System32";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					Remove_Process.Start();
					// Only folder_Removed changes before the second build. The same
					// component_Removed value is reused, so the SysWOW64 pass looks for the same
					// name.
					folder_Removed = @"Windows\SysWOW64";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// icsvc.dll gets the same two-folder pass.
					component_Removed = "icsvc.dll";
					folder_Removed = @"Windows\System32";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					Remove_Process.Start();
					folder_Removed = @"Windows\SysWOW64";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// A name without an extension, like this one, matches any file whose name
					// contains the text, whatever its extension.
					component_Removed = "VmApplicationHealthMonitorProxy";
					folder_Removed = @"Windows\System32";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					Remove_Process.Start();
					folder_Removed = @"Windows\SysWOW64";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					component_Removed = "vmictimeprovider";
					folder_Removed = @"Windows\System32";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					Remove_Process.Start();
					folder_Removed = @"Windows\SysWOW64";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					component_Removed = "vmrdvcore";
					folder_Removed = @"Windows\System32";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					Remove_Process.Start();
					folder_Removed = @"Windows\SysWOW64";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					component_Removed = "SnapInAbout";
					folder_Removed = @"Windows\System32";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					Remove_Process.Start();
					folder_Removed = @"Windows\SysWOW64";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// The space in this name survives because the pattern is quoted inside the
					// WHERE command and FOR takes whole lines as %X.
					component_Removed = "Hyper-V Manager.lnk";
					folder_Removed = @"Windows\System32";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					Remove_Process.Start();
					folder_Removed = @"Windows\SysWOW64";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					component_Removed = "RemoteFileBrowse";
					folder_Removed = @"Windows\System32";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					Remove_Process.Start();
					folder_Removed = @"Windows\SysWOW64";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// VMConnect was already matched as winsxs folders and Winners keys above. This
					// pass covers files in System32 and SysWOW64.
					component_Removed = "VMConnect";
					folder_Removed = @"Windows\System32";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					Remove_Process.Start();
					folder_Removed = @"Windows\SysWOW64";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// The seven service keys whose start types modes 1 to 4 set are now deleted
					// outright. These commands act on a fixed key path rather than on search
					// results, so no FOR loop is needed.
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmicguestinterface";
					// -rec cont_obj applies the new owner and the full-control entry to every
					// subkey first, so REG DELETE /F can remove the whole tree in one call.
					Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmicheartbeat";
					Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmickvpexchange";
					Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmicrdv";
					Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmicshutdown";
					Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmictimesync";
					Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// vmicvss is the last of the seven, so after this step none of the service
					// keys written by modes 1 to 4 remain.
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmicvss";
					Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// Keys under WR8_Software\Classes whose names contain this identifier text are
					// found with a recursive REG QUERY on key names. Each match is taken over and
					// deleted.
					component_Removed = "132b42fb-871b-4077-ae2e-bf7fd772385e";
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					// The second identifier goes through the same search and delete over the
					// Classes tree.
					component_Removed = "087798c4-3c0a-48d4-abc9-ed60912fa139";
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// Close releases the resources Remove_Process holds once the last command has
					// run. It is reached only at the end of mode 5, since modes 1 to 4 never start
					// the process.
					Remove_Process.Close();
				}
			}
			catch (Exception ex)
			{
				// Any exception from a registry write or a process start ends the branch at that
				// step. Writes and deletions already made stay in the image, and the remaining
				// ones are skipped. The message is appended to text, and RemoverApply_Error is
				// called.
				value = ex;
				text = (text ?? "") + ex.Message + "";
				RemoverApply_Error();
			}
			// This call sits outside the try, so totalCompo is reported after success, after a
			// handled failure, and when the mode matched no branch. ReportProgress throws
			// InvalidOperationException if the worker does not have WorkerReportsProgress enabled,
			// and that exception is not caught here.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
	}
}
