/*
 * Removes modem support from a Windows image mounted under WR8_MountFolder, along with keys under
 * the WR8_Software and WR8_System keys below HKLM. RemoveDrivers_ModemSupport runs a fixed chain
 * of shell commands through the shared Remove_Process. For each step it sets the class members
 * component_Removed and folder_Removed, builds one FOR /F command line from them, starts it and
 * waits for it to end before building the next. Each command first lists matches: DIR piped to
 * findstr for folders, WHERE /r for files, REG QUERY for keys. For every match it then uses SetACL
 * from Folder_Apps to give the built-in Administrators group ownership and full access, and
 * deletes it. An exception at any step ends the chain and calls RemoverApply_Error, and progress
 * is reported whether or not the chain finished.
 */
using System;
using System.ServiceProcess;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Management;

namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{
		#region RemoveDrivers_ModemSupport

		/// <summary>
		/// Runs every removal step in a fixed order on the calling thread, blocking on each child
		/// process in turn. Before it is called, WR8_MountFolder and Folder_Apps must hold usable
		/// paths, and Remove_Process.StartInfo must be set up to run the /C command strings, since
		/// only Arguments is changed here. component_Removed and folder_Removed are overwritten at
		/// each step. After a normal finish they keep the last step's values: "c_modem" and the
		/// WR8_System DriverDatabase key.
		/// </summary>
		private void RemoveDrivers_ModemSupport() {
			// Filled only in the catch block below; when every step runs, both locals stay null.
			string errorLine = null;
			Exception error = null;
			// No child's exit code is read. A command that matches nothing, or whose deletion
			// fails inside the shell, still ends normally and the chain moves on. Only an
			// exception thrown by Start or WaitForExit reaches the catch.
			try {
				// First of five WinSxS groups, each handling one name in three steps: component
				// folders in WinSxS, manifest files in WinSxS\Manifests, then keys under
				// SideBySide\Winners. component_Removed is set once per group and only
				// folder_Removed changes between its steps. In every command the SetACL part makes
				// S-1-5-32-544, the built-in Administrators group, owner of the match and then
				// grants it full control, recursing into child folders and files with -rec
				// cont_obj. Ownership is set first because an owner can always rewrite the access
				// list.
				component_Removed = "windows-unimodem"; folder_Removed = @"Windows\WinSxS";
				// FOR /F runs the quoted inner command and hands each output line to the DO part
				// as %X. tokens=* keeps the whole line, so paths with spaces stay intact. The pipe
				// is written ^| so that it belongs to the inner command and does not split the
				// outer one. With a mount folder of C:\Mount, the inner command is DIR /A:D /B /S
				// "C:\Mount\Windows\WinSxS" | findstr /C:"windows-unimodem". That prints the full
				// path of every subfolder whose path contains the text; findstr compares
				// case-sensitively because no /I is given.
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
				// Each Start launches a new process and rebinds Remove_Process to it; the process
				// started before is no longer tracked, so each Start is followed by a wait. Arguments
				// are read only at Start, so changing them afterwards affects later launches only.
				Remove_Process.Start();
				// In this step RD /S /Q removes each matched folder tree without prompting, and it
				// is issued twice. If the first removal succeeded, the second only prints an
				// error. DIR /S also lists the subfolders of a matching folder, and their paths
				// contain the same text. Those paths reach the loop after their parent is gone,
				// and they too only produce errors.
				Remove_Process.WaitForExit();
				// Manifest files are matched by name rather than by folder path. With C:\Mount the
				// inner command is WHERE /r "C:\Mount\Windows\WinSxS\Manifests"
				// "*windows-unimodem*", which prints the full path of each matching file at any
				// depth. Here the owner and the access entry are set by two separate SetACL calls.
				// DEL /F also removes read-only files and /Q skips prompts. /A:A restricts the
				// delete to files that have the archive attribute set, so a match without it stays
				// in place.
				folder_Removed = @"Windows\WinSxS\Manifests";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// HKEY_LOCAL_MACHINE is written out in full in this group, while later steps use
				// HKLM; REG accepts both spellings of the root.
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
				// REG QUERY with /K searches key names only, /S searches every level below the
				// given key, and /F supplies the pattern *windows-unimodem*. Each key line it
				// prints is a full key path. SetACL takes that path with -ot reg, and REG DELETE
				// /F removes the key and all its subkeys without asking.
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed +
					@""" /S /K /F """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();

				// Waits for the Winners command started just above. The WinSxS folder and manifest
				// commands of this group have already ended.
				Remove_Process.WaitForExit();


				// Second WinSxS group, with the same three steps. The name includes the .. seen in
				// shortened WinSxS folder names. The WHERE and REG patterns put * on both sides of
				// it, so it is found inside longer names as well.
				component_Removed = "windows-u..em-config.resources"; folder_Removed = @"Windows\WinSxS";
				// Because component_Removed was changed on the line above, this string is built
				// with the new name. Arguments is fixed when it is assigned, so the component
				// assignment must always come before the Arguments lines that use it.
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Manifests pass for the same name; the WHERE pattern becomes
				// *windows-u..em-config.resources*.
				folder_Removed = @"Windows\WinSxS\Manifests";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// Winners pass for this name. Any subkey at any depth whose name contains
				// windows-u..em-config.resources is deleted together with everything under it.
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed +
					@""" /S /K /F """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();

				Remove_Process.WaitForExit();

				// Third WinSxS group. Its three steps run in the same order, folders, manifests,
				// keys, each waiting for the previous one.
				component_Removed = "windows-u..re-atmini.resources"; folder_Removed = @"Windows\WinSxS";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"Windows\WinSxS\Manifests";
				// The manifest search here looks for *windows-u..re-atmini.resources* anywhere
				// below WinSxS\Manifests.
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
				// Winners keys whose names contain windows-u..re-atmini.resources are found and
				// deleted.
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed +
					@""" /S /K /F """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();

				Remove_Process.WaitForExit();
				
				// Fourth WinSxS group, again three steps for one name.
				component_Removed = "windows-u..-core-tsp.resources"; folder_Removed = @"Windows\WinSxS";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"Windows\WinSxS\Manifests";
				// Manifest files whose names contain windows-u..-core-tsp.resources are owned,
				// opened up and deleted, subject to the archive-attribute filter on DEL.
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
				// Winners keys matching *windows-u..-core-tsp.resources* are removed in the same
				// way as in the groups above.
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed +
					@""" /S /K /F """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();

				Remove_Process.WaitForExit();
				
				// Last of the five WinSxS groups. After its Winners step the code moves on to the
				// System32 and SysWOW64 folders.
				component_Removed = "windows-u..dem-voice.resources"; folder_Removed = @"Windows\WinSxS";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"Windows\WinSxS\Manifests";
				// Manifests pass for windows-u..dem-voice.resources.
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
				// Winners pass for windows-u..dem-voice.resources, the last registry step before
				// the system-folder passes.
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed +
					@""" /S /K /F """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();

				Remove_Process.WaitForExit();

				// Removes folders whose path contains Windows-Unimodem-Config, first below
				// System32 and then below SysWOW64. Only folder_Removed changes between the two
				// steps, so the findstr text is the same in both. Since findstr is case-sensitive
				// here, the capital W, U and C must appear exactly as written. Unlike the WinSxS
				// folder steps, owner and access are set by two SetACL calls.
				component_Removed = "Windows-Unimodem-Config"; folder_Removed = @"Windows\System32";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// DIR /S walks every folder below SysWOW64. A path is kept when the text appears
				// in any part of it, so a matching folder also brings its subfolders into the
				// list; they are handled after the parent is already gone.
				folder_Removed = @"Windows\SysWOW64";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
				Remove_Process.Start();

				Remove_Process.WaitForExit();

				// From here on each name is a file name, searched with WHERE /r below System32 and
				// then below SysWOW64, with no registry step. The pattern *ModemMigPlugin* matches
				// any file name that contains the text. The lowercase modemmigplugin.dll is
				// searched again further down; files already deleted here are simply not listed
				// there.
				component_Removed = "ModemMigPlugin"; folder_Removed = @"Windows\System32";
				// With C:\Mount the inner command is WHERE /r "C:\Mount\Windows\System32"
				// "*ModemMigPlugin*". It recurses through every folder below System32, not just
				// the top level.
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// SysWOW64 pass with the same pattern. It runs as a separate process, started only
				// after the System32 pass has exited.
				folder_Removed = @"Windows\SysWOW64";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				
				Remove_Process.WaitForExit();

				// The pattern *mdminst.dll* also matches longer names that contain it; a name such
				// as mdminst.dll.mui, for example, would be listed and deleted.
				component_Removed = "mdminst.dll"; folder_Removed = @"Windows\System32";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Second pass for mdminst.dll, below SysWOW64.
				folder_Removed = @"Windows\SysWOW64";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// uicom.dll is handled by the same pair of passes, System32 first and SysWOW64
				// second.
				component_Removed = "uicom.dll"; folder_Removed = @"Windows\System32";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"Windows\SysWOW64";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();

				Remove_Process.WaitForExit();

				// modemui.dll, again in the System32 and SysWOW64 pair.
				component_Removed = "modemui.dll"; folder_Removed = @"Windows\System32";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"Windows\SysWOW64";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();

				Remove_Process.WaitForExit();

				// serialui.dll, with the same two passes. Each pass is its own cmd run, so one
				// pass deleting nothing does not affect the other.
				component_Removed = "serialui.dll"; folder_Removed = @"Windows\System32";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"Windows\SysWOW64";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// modemmigplugin.dll follows the two passes for ModemMigPlugin above. Anything
				// already deleted by those passes is absent from these listings.
				component_Removed = "modemmigplugin.dll"; folder_Removed = @"Windows\System32";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"Windows\SysWOW64";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// unimdmat.dll, searched below System32 and SysWOW64.
				component_Removed = "unimdmat.dll"; folder_Removed = @"Windows\System32";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"Windows\SysWOW64";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// The extension is part of the pattern, so only names containing unimdm.tsp match;
				// a file named unimdm.dll would not be listed.
				component_Removed = "unimdm.tsp"; folder_Removed = @"Windows\System32";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"Windows\SysWOW64";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// System32 is searched recursively, so this pass also reaches the drivers folder
				// and every other folder below System32.
				component_Removed = "rootmdm.sys"; folder_Removed = @"Windows\System32";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"Windows\SysWOW64";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// uniplat.dll, with the same two passes.
				component_Removed = "uniplat.dll"; folder_Removed = @"Windows\System32";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"Windows\SysWOW64";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// serwvdrv.dll, with the same two passes.
				component_Removed = "serwvdrv.dll"; folder_Removed = @"Windows\System32";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"Windows\SysWOW64";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();

				Remove_Process.WaitForExit();

				// Last of the per-file names. After its SysWOW64 pass the code turns to registry
				// keys named by GUID strings.
				component_Removed = "umdmxfrm.dll"; folder_Removed = @"Windows\System32";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"Windows\SysWOW64";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// Six REG steps follow. Each searches every key name under the WR8_Software
				// Classes key for one GUID string. The pattern has no braces around the GUID, so a
				// key named with the GUID in braces matches, as would any key containing it in a
				// longer name. A matching key is deleted along with all its subkeys.
				component_Removed = "4DF929E7-4C5E-4587-A598-7ED7B3D6E462"; folder_Removed = @"HKLM\WR8_Software\Classes";
				// With this GUID the query is REG QUERY "HKLM\WR8_Software\Classes" /S /K /F
				// "*4DF929E7-4C5E-4587-A598-7ED7B3D6E462*". Every key path it prints goes through
				// SetACL and then REG DELETE.
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed +
					@""" /S /K /F """ + @"*" + component_Removed + @"*""') DO " +
    				Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// Second GUID search under Classes. The same string is searched once more further
				// down.
				component_Removed = "3A614B00-FB18-46F3-950E-682A46A48B9F"; folder_Removed = @"HKLM\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed +
					@""" /S /K /F """ + @"*" + component_Removed + @"*""') DO " +
    				Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// Third GUID search under Classes.
				component_Removed = "A9710FB5-1840-4224-BD42-86831E28E43A"; folder_Removed = @"HKLM\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed +
					@""" /S /K /F """ + @"*" + component_Removed + @"*""') DO " +
    				Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// Fourth GUID search under Classes.
				component_Removed = "F6B928B3-C10C-4683-83F3-5C3838395E47"; folder_Removed = @"HKLM\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed +
					@""" /S /K /F """ + @"*" + component_Removed + @"*""') DO " +
    				Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// Same GUID as two steps above. This search only finds keys that the earlier one
				// left, and otherwise it deletes nothing.
				component_Removed = "3A614B00-FB18-46F3-950E-682A46A48B9F"; folder_Removed = @"HKLM\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed +
					@""" /S /K /F """ + @"*" + component_Removed + @"*""') DO " +
    				Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// Last GUID search under Classes before the driver-package groups.
				component_Removed = "E8054D20-497D-4E16-BF41-6E69FCD381A5"; folder_Removed = @"HKLM\WR8_Software\Classes";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed +
					@""" /S /K /F """ + @"*" + component_Removed + @"*""') DO " +
    				Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// Driver-package passes start here: package folders in DriverStore\FileRepository,
				// then files in Windows\Inf and System32\Drivers. With the bare text mdm, findstr
				// keeps any FileRepository path containing those three letters in any position, so
				// folders with mdm inside a longer word are removed too. This group has no
				// registry step.
				component_Removed = "mdm"; folder_Removed = @"Windows\System32\DriverStore\FileRepository";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// With C:\Mount the search is WHERE /r "C:\Mount\Windows\Inf" "*mdm*". Every file
				// below Inf whose name contains mdm is listed, whatever its extension.
				folder_Removed = @"Windows\Inf";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Files below System32\Drivers whose names contain mdm; this is the last step of
				// the mdm group.
				folder_Removed = @"Windows\System32\Drivers";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// The _mdm group narrows the text to places where mdm follows an underscore. It
				// repeats the FileRepository, Inf and Drivers passes and adds WinSxS folders,
				// DriverStore files and Manifests files, then five registry passes.
				component_Removed = "_mdm"; folder_Removed = @"Windows\System32\DriverStore\FileRepository";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// WinSxS folders whose full path contains _mdm are removed, each with its whole
				// tree.
				folder_Removed = @"Windows\WinSxS";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
				Remove_Process.Start();
				// This wait sits between the folder removals and the file searches. The WinSxS
				// folder command ends before the Inf search starts, as the FileRepository one did.
				Remove_Process.WaitForExit();
				// File passes begin here, starting with Inf files whose names contain _mdm.
				folder_Removed = @"Windows\Inf";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Files below System32\Drivers with _mdm in their names.
				folder_Removed = @"Windows\System32\Drivers";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// DriverStore is searched recursively. This pass therefore also reaches files
				// inside FileRepository folders that the folder step kept because their path
				// lacked _mdm, when the file name itself contains it.
				folder_Removed = @"Windows\System32\DriverStore";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Manifest files below WinSxS\Manifests whose names contain _mdm, the last file
				// pass of this group.
				folder_Removed = @"Windows\WinSxS\Manifests";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();

				Remove_Process.WaitForExit();

				// Setup and both control sets' Services are searched with the same *_mdm* key
				// pattern; DriverDatabase takes *mdm*, since its package keys start with the bare
				// name. A matching key is removed together with everything under it.
				folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
				// Winners keys whose names contain _mdm, searched in the same way as the final
				// steps of the WinSxS groups.
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed +
					@""" /S /K /F """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// Because of /S, every level below Setup is searched, and any key there whose name
				// contains _mdm is deleted with its subkeys.
				folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed +
					@""" /S /K /F """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// ControlSet001 and ControlSet002 under WR8_System are separate trees, so each
				// needs its own pass.
				folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed +
					@""" /S /K /F """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = @"HKLM\WR8_System\ControlSet002\Services";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed +
					@""" /S /K /F """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				folder_Removed = @"HKLM\WR8_System\DriverDatabase";
				// TrimStart drops only leading underscores: "_mdm" gives "mdm", and a name with no
				// leading underscore passes through unchanged.
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed +
					@""" /S /K /F """ + @"*" + component_Removed.TrimStart('_') + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();

				Remove_Process.WaitForExit();

				// The modemcsa group runs the same passes as the _mdm group: FileRepository and
				// WinSxS folders; Inf, Drivers, DriverStore and Manifests files; then Winners,
				// Setup, both control sets and DriverDatabase. Its name has no leading underscore,
				// so the DriverDatabase step uses it as it stands.
				component_Removed = "modemcsa"; folder_Removed = @"Windows\System32\DriverStore\FileRepository";
				// With C:\Mount the inner command is DIR /A:D /B /S
				// "C:\Mount\Windows\System32\DriverStore\FileRepository" | findstr /C:"modemcsa".
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// WinSxS folders whose full path contains modemcsa.
				folder_Removed = @"Windows\WinSxS";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Inf files whose names contain modemcsa.
				folder_Removed = @"Windows\Inf";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Files below System32\Drivers whose names contain modemcsa.
				folder_Removed = @"Windows\System32\Drivers";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Files anywhere below DriverStore whose names contain modemcsa, including any
				// left in kept FileRepository folders.
				folder_Removed = @"Windows\System32\DriverStore";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Manifest files whose names contain modemcsa; after this the group moves to the
				// registry.
				folder_Removed = @"Windows\WinSxS\Manifests";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();

				Remove_Process.WaitForExit();

				// Winners keys matching *modemcsa*.
				folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed +
					@""" /S /K /F """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// Setup keys at any depth matching *modemcsa*.
				folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed +
					@""" /S /K /F """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// Services keys in ControlSet001 matching *modemcsa*.
				folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed +
					@""" /S /K /F """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// Services keys in ControlSet002 matching *modemcsa*.
				folder_Removed = @"HKLM\WR8_System\ControlSet002\Services";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed +
					@""" /S /K /F """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// Here component_Removed goes into the DriverDatabase pattern directly, giving
				// *modemcsa*.
				folder_Removed = @"HKLM\WR8_System\DriverDatabase";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed +
					@""" /S /K /F """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();

				Remove_Process.WaitForExit();

				// The c_modem group has the same folder and file passes as the two groups above.
				// Its registry part searches Winners, Setup, ControlSet001 Services and
				// DriverDatabase, and it has no ControlSet002 step.
				component_Removed = "c_modem"; folder_Removed = @"Windows\System32\DriverStore\FileRepository";
				// findstr keeps any FileRepository path that contains c_modem, so a folder with
				// that text in the middle of its name is removed as well.
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// WinSxS folders whose full path contains c_modem.
				folder_Removed = @"Windows\WinSxS";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Inf files whose names contain c_modem.
				folder_Removed = @"Windows\Inf";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Files below System32\Drivers whose names contain c_modem.
				folder_Removed = @"Windows\System32\Drivers";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Files anywhere below DriverStore whose names contain c_modem.
				folder_Removed = @"Windows\System32\DriverStore";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Manifest files whose names contain c_modem, the last file pass in the method.
				folder_Removed = @"Windows\WinSxS\Manifests";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder +
					@"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();

				Remove_Process.WaitForExit();

				// Winners keys matching *c_modem*.
				folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed +
					@""" /S /K /F """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// Setup keys at any depth matching *c_modem*.
				folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Setup";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed +
					@""" /S /K /F """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// Services keys in ControlSet001 matching *c_modem*.
				folder_Removed = @"HKLM\WR8_System\ControlSet001\Services";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed +
					@""" /S /K /F """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// Final registry step: DriverDatabase keys matching *c_modem*, using the name
				// without trimming.
				folder_Removed = @"HKLM\WR8_System\DriverDatabase";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed +
					@""" /S /K /F """ + @"*" + component_Removed + @"*""') DO " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
					Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();

				// Waits for the DriverDatabase command started just above; the earlier commands of
				// this group have already ended when Close is reached.
				Remove_Process.WaitForExit();
				
				// Close frees the resources held for the last started process. It is reached only
				// when every step above finished without an exception.
				Remove_Process.Close();
			}
			catch (Exception error1)
			{
				// Keeps the exception in the locals above. The remaining steps and the Close call
				// are skipped, and the method continues after the catch.
				error = error1;
				errorLine = "" + error.Message + "";
				// Called once at most per run, right after the failing step, and before progress
				// is reported.
				RemoverApply_Error();
			}


			// Runs after both paths, a full chain or one stopped by an exception, so progress is
			// reported with totalCompo either way.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}

		#endregion
	}
}
