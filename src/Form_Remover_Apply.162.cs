/*
 * Applies one setting for the AeLookupSvc service to a Windows image whose files sit under
 * WR8_MountFolder and whose registry is reached through the WR8_System and WR8_Software keys under
 * HKEY_LOCAL_MACHINE. The fourth attribute of list node i picks the action. Values 1 to 4 rewrite
 * the service's start settings through Registry.SetValue, and 5 removes the service and related
 * components by running a long series of command lines through the shared Remove_Process. The
 * component_Removed and folder_Removed fields carry each target into the next command and into
 * Registry_Cleanup_Recursive, so they must be set before every use. Failures go to
 * RemoverApply_Error, and progress is reported on bGW_RemoverApply in both cases.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{
		/// <summary>
		/// Needs the shared index i to point at a node of Xml_Temp_BelraTro_List that has at least
		/// four attributes. Otherwise Item returns null, the following InnerText access throws, and
		/// the catch block handles it. Every path ends in the ReportProgress call after the
		/// try/catch, including the path where nothing matches.
		/// </summary>
		private void Services_ApplicationExperienceService()
		{
			// Both locals are written only inside the catch block, with the caught exception and
			// its message.
			Exception ex = null;
			string text6 = null;
			try
			{
				// component_Removed is set before the mode test, so for modes 1 to 4 it supplies
				// the service key name in the ControlSet001\Services path. Mode 5 later overwrites
				// it with other targets.
				string name34 = "AeLookupSvc";
				component_Removed = name34;
				// Mode "1" sets Start to 2 (automatic) with DelayedAutostart 1, which is the
				// standard delayed automatic start. With RegistryValueKind.DWord, the string "2"
				// is converted and stored as the number 2.
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1")
				{
					Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "2", RegistryValueKind.DWord);
					Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "DelayedAutostart", "1", RegistryValueKind.DWord);
				}
				// Mode "2" also sets Start to 2 but writes DelayedAutostart 0. Without that second
				// write, a delayed flag left by an earlier mode "1" would stay in the key.
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2")
				{
					Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "2", RegistryValueKind.DWord);
					Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "DelayedAutostart", "0", RegistryValueKind.DWord);
				}
				// Mode "3" sets Start to 3, manual start. DelayedAutostart is left untouched, so
				// an earlier value stays in the key but does nothing while Start is not 2.
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3")
				{
					Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "3", RegistryValueKind.DWord);
				}
				// Mode "4" sets Start to 4, which disables the service. Each of these if blocks
				// compares the attribute text exactly, so only one of them can match. Text such as
				// "0", "01" or " 4" matches none, and the method then only reports progress.
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4")
				{
					Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "4", RegistryValueKind.DWord);
				}
				// Mode "5" deletes the service and its related parts from the image instead of
				// reconfiguring it. Each step sets the two shared fields and then starts a command
				// built from them, so the order of assignment before each Start call matters.
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5")
				{
					// The event channel cleanup runs first, through Registry_Cleanup_Recursive.
					// That method takes no arguments, so it runs with whatever component_Removed
					// and folder_Removed hold at the moment of the call.
					string name35 = "Windows-Application-Experience";
					component_Removed = name35;
					string name36 = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\WINEVT\\Channels";
					folder_Removed = name36;
					Registry_Cleanup_Recursive();
					// First use of the directory template. DIR /A:D /B /S lists every folder under
					// the mount path plus folder_Removed as a full path. findstr /C: keeps only
					// lines that contain component_Removed as a literal substring, and FOR /F runs
					// the DO part once per kept line.
					string name37 = "windows-a..ence-lookup-service";
					component_Removed = name37;
					string name38 = "Windows\\WinSxS";
					folder_Removed = name38;
					// In "tokens=* delims= " each output line is taken whole, with leading spaces
					// trimmed, so a path containing spaces stays one %X value. The pipe is written
					// as ^| so that cmd passes it into the FOR's inner command. %X has a single
					// percent sign because this is a command line, not a batch file. For each
					// folder, SetACL.exe makes the built-in Administrators group (S-1-5-32-544)
					// owner, then grants it full control. The -rec cont_obj option applies both
					// steps to all subfolders and files before RD /S /Q removes the tree.
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" ^| findstr /C:\"",
						component_Removed,
						"\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
					});
					// Start returns as soon as the command is launched, so the next block can
					// build and start its own command while this one is still running.
					Remove_Process.Start();
					// The Manifests folder holds files, so the file template is used. WHERE /r
					// lists every file under the folder whose name matches *component*, and DEL
					// deletes each one. /A:A limits DEL to files that carry the archive attribute.
					string name39 = "Windows\\WinSxS\\Manifests";
					folder_Removed = name39;
					// Example: with a mount folder of D:\Img, the search root becomes
					// D:\Img\Windows\WinSxS\Manifests and the pattern becomes
					// *windows-a..ence-lookup-service*. Any manifest file whose name contains that
					// text anywhere is taken over and deleted.
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					Remove_Process.Start();
					// The registry template uses the short HKLM prefix because reg.exe parses it.
					// The mount folder is not added here, since the image registry is already
					// reached through the WR8_Software key.
					string name40 = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
					folder_Removed = name40;
					// REG QUERY with /S /K /F "*name*" searches all subkeys by key name only. It
					// prints each matching key as a full HKEY_LOCAL_MACHINE path, which SetACL.exe
					// with -ot reg and then REG DELETE /F take as %X.
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						folder_Removed,
						"\" /S /K /F \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					Remove_Process.Start();
					// Each component is handled twice: once by its base name and once by its
					// .resources name. Both pass through the same three steps: folders under
					// WinSxS, files under Manifests, and keys under SideBySide\Winners.
					string name41 = "windows-a..p-service.resources";
					component_Removed = name41;
					string name42 = "Windows\\WinSxS";
					folder_Removed = name42;
					// The shared folder_Removed is reset to the WinSxS root here because the
					// previous block left it pointing at the Winners registry key. Without the
					// reset, the DIR search would run against that registry path joined to the
					// mount folder.
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" ^| findstr /C:\"",
						component_Removed,
						"\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
					});
					Remove_Process.Start();
					string name43 = "Windows\\WinSxS\\Manifests";
					folder_Removed = name43;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					Remove_Process.Start();
					string name44 = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
					folder_Removed = name44;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						folder_Removed,
						"\" /S /K /F \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					Remove_Process.Start();
					// WaitForExit waits only on the process that Remove_Process started most
					// recently. The commands started since the previous wait may still be running
					// in parallel, so these waits set the pace for groups of about six commands
					// instead of for each one.
					Remove_Process.WaitForExit();
					// The next component goes through the same three-step pattern.
					// component_Removed changes first, and folder_Removed is set again before each
					// step.
					string name45 = "windows-a..ence-infrastructure";
					component_Removed = name45;
					string name46 = "Windows\\WinSxS";
					folder_Removed = name46;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" ^| findstr /C:\"",
						component_Removed,
						"\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
					});
					// findstr without /I compares case-sensitively. A WinSxS folder whose name
					// uses different capitals from this lower-case fragment would not be listed,
					// and so would not be removed.
					Remove_Process.Start();
					string name47 = "Windows\\WinSxS\\Manifests";
					folder_Removed = name47;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					// WHERE matches file names without regard to case. For a single component, the
					// Manifests step can therefore catch names in any capitals, while the DIR and
					// findstr step cannot.
					Remove_Process.Start();
					string name48 = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
					folder_Removed = name48;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						folder_Removed,
						"\" /S /K /F \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					// If REG QUERY finds no key, FOR still iterates over whatever lines it prints.
					// No key path reaches REG DELETE in that case, so a missing component produces
					// no deletion here.
					Remove_Process.Start();
					// The resources entry for the infrastructure component follows. It repeats the
					// same steps with only component_Removed changed, so any change to the command
					// templates has to be made in every copy.
					string name49 = "windows-a..structure.resources";
					component_Removed = name49;
					string name50 = "Windows\\WinSxS";
					folder_Removed = name50;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" ^| findstr /C:\"",
						component_Removed,
						"\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
					});
					// As with every Start in this method, the exit code is never read. A failed
					// SetACL or RD inside the command line is not seen by the C# code and does not
					// reach the catch block.
					Remove_Process.Start();
					string name51 = "Windows\\WinSxS\\Manifests";
					folder_Removed = name51;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					Remove_Process.Start();
					string name52 = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
					folder_Removed = name52;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						folder_Removed,
						"\" /S /K /F \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					Remove_Process.Start();
					// Waiting here lets the infrastructure removals finish before the mitigations
					// group begins, which keeps the number of running command windows down.
					Remove_Process.WaitForExit();
					// This fragment begins with "microsoft-", unlike the others. findstr matches
					// it as a substring of each full folder path, so a folder is found only if its
					// name contains the whole text.
					string name53 = "microsoft-windows-a..erience-mitigations";
					component_Removed = name53;
					string name54 = "Windows\\WinSxS";
					folder_Removed = name54;
					// Because the match is a substring of the full path, a folder that matches
					// also makes all of its subfolders match. After the parent's RD /S /Q, those
					// later iterations find nothing left to remove.
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" ^| findstr /C:\"",
						component_Removed,
						"\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
					});
					Remove_Process.Start();
					string name55 = "Windows\\WinSxS\\Manifests";
					folder_Removed = name55;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					Remove_Process.Start();
					string name56 = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
					folder_Removed = name56;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						folder_Removed,
						"\" /S /K /F \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					Remove_Process.Start();
					// The resources counterpart of the mitigations component goes through the same
					// folder, manifest and Winners passes.
					string name57 = "windows-a..tigations.resources";
					component_Removed = name57;
					string name58 = "Windows\\WinSxS";
					folder_Removed = name58;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" ^| findstr /C:\"",
						component_Removed,
						"\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
					});
					Remove_Process.Start();
					string name59 = "Windows\\WinSxS\\Manifests";
					folder_Removed = name59;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					Remove_Process.Start();
					string name60 = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
					folder_Removed = name60;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						folder_Removed,
						"\" /S /K /F \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					Remove_Process.Start();
					// Another group boundary. The second mitigations fragment that follows is
					// shorter and different from the one above, so it can match folders the first
					// one did not.
					Remove_Process.WaitForExit();
					// The fragment here ends in "ence-mitigations" rather than
					// "erience-mitigations". Both run, so any folder matching either text is
					// removed.
					string name61 = "windows-a..ence-mitigations";
					component_Removed = name61;
					string name62 = "Windows\\WinSxS";
					folder_Removed = name62;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" ^| findstr /C:\"",
						component_Removed,
						"\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
					});
					Remove_Process.Start();
					string name63 = "Windows\\WinSxS\\Manifests";
					folder_Removed = name63;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					Remove_Process.Start();
					string name64 = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
					folder_Removed = name64;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						folder_Removed,
						"\" /S /K /F \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					Remove_Process.Start();
					// The program-data component is next. Its folders, manifests and Winners keys
					// are cleared in the same order as the components before it.
					string name65 = "windows-a..rience-program-data";
					component_Removed = name65;
					string name66 = "Windows\\WinSxS";
					folder_Removed = name66;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" ^| findstr /C:\"",
						component_Removed,
						"\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
					});
					Remove_Process.Start();
					string name67 = "Windows\\WinSxS\\Manifests";
					folder_Removed = name67;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					Remove_Process.Start();
					string name68 = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
					folder_Removed = name68;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						folder_Removed,
						"\" /S /K /F \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					Remove_Process.Start();
					// The wait at this point separates the program-data base entries from its
					// resources entries.
					Remove_Process.WaitForExit();
					// The resources name for program-data goes through the same three passes.
					string name69 = "windows-a..gram-data.resources";
					component_Removed = name69;
					string name70 = "Windows\\WinSxS";
					folder_Removed = name70;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" ^| findstr /C:\"",
						component_Removed,
						"\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
					});
					Remove_Process.Start();
					string name71 = "Windows\\WinSxS\\Manifests";
					folder_Removed = name71;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					Remove_Process.Start();
					string name72 = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
					folder_Removed = name72;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						folder_Removed,
						"\" /S /K /F \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					Remove_Process.Start();
					// The common-logger component is next, using the same template order.
					string name73 = "windows-a..ience-common-logger";
					component_Removed = name73;
					string name74 = "Windows\\WinSxS";
					folder_Removed = name74;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" ^| findstr /C:\"",
						component_Removed,
						"\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
					});
					Remove_Process.Start();
					string name75 = "Windows\\WinSxS\\Manifests";
					folder_Removed = name75;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					Remove_Process.Start();
					string name76 = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
					folder_Removed = name76;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						folder_Removed,
						"\" /S /K /F \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					Remove_Process.Start();
					// The process must finish before component_Removed changes again. The new
					// value is only read when the next Arguments string is built, so a running
					// command keeps the text it was started with.
					Remove_Process.WaitForExit();
					// The resources name of the logger component goes through the three passes.
					string name77 = "windows-a..on-logger.resources";
					component_Removed = name77;
					string name78 = "Windows\\WinSxS";
					folder_Removed = name78;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" ^| findstr /C:\"",
						component_Removed,
						"\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
					});
					Remove_Process.Start();
					string name79 = "Windows\\WinSxS\\Manifests";
					folder_Removed = name79;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					Remove_Process.Start();
					string name80 = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
					folder_Removed = name80;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						folder_Removed,
						"\" /S /K /F \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					Remove_Process.Start();
					// The telemetry-agent component is next. Its resources entry follows after the
					// next wait.
					string name81 = "windows-a..ion-telemetry-agent";
					component_Removed = name81;
					string name82 = "Windows\\WinSxS";
					folder_Removed = name82;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" ^| findstr /C:\"",
						component_Removed,
						"\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
					});
					Remove_Process.Start();
					string name83 = "Windows\\WinSxS\\Manifests";
					folder_Removed = name83;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					Remove_Process.Start();
					string name84 = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
					folder_Removed = name84;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						folder_Removed,
						"\" /S /K /F \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// Resources entry for the telemetry-agent component.
					string name85 = "windows-a..try-agent.resources";
					component_Removed = name85;
					string name86 = "Windows\\WinSxS";
					folder_Removed = name86;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" ^| findstr /C:\"",
						component_Removed,
						"\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
					});
					Remove_Process.Start();
					string name87 = "Windows\\WinSxS\\Manifests";
					folder_Removed = name87;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					Remove_Process.Start();
					string name88 = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
					folder_Removed = name88;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						folder_Removed,
						"\" /S /K /F \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					Remove_Process.Start();
					// The ait-static component goes through the same WinSxS, Manifests and Winners
					// passes.
					string name89 = "windows-a..perience-ait-static";
					component_Removed = name89;
					string name90 = "Windows\\WinSxS";
					folder_Removed = name90;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" ^| findstr /C:\"",
						component_Removed,
						"\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
					});
					Remove_Process.Start();
					string name91 = "Windows\\WinSxS\\Manifests";
					folder_Removed = name91;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					Remove_Process.Start();
					string name92 = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
					folder_Removed = name92;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						folder_Removed,
						"\" /S /K /F \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					Remove_Process.Start();
					// A wait, then the last WinSxS component, the apphelp-events entry.
					Remove_Process.WaitForExit();
					// This is the last fragment cleared from WinSxS. After it, the targets change
					// from component folders to scheduled tasks, log folders and single binaries.
					string name93 = "windows-a..ture-apphelp-events";
					component_Removed = name93;
					string name94 = "Windows\\WinSxS";
					folder_Removed = name94;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" ^| findstr /C:\"",
						component_Removed,
						"\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
					});
					Remove_Process.Start();
					string name95 = "Windows\\WinSxS\\Manifests";
					folder_Removed = name95;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					Remove_Process.Start();
					string name96 = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
					folder_Removed = name96;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						folder_Removed,
						"\" /S /K /F \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					Remove_Process.Start();
					// In the Tasks tree, the folder name contains a space. findstr /C: treats the
					// whole text "Application Experience" as one literal string, whereas without
					// /C: the space would split it into two alternative words.
					string name97 = "Application Experience";
					component_Removed = name97;
					string name98 = "Windows\\System32\\Tasks";
					folder_Removed = name98;
					// Only folders are matched here. A task file stored directly under Tasks with
					// this name would not be listed by DIR /A:D, so only a task folder and its
					// contents are removed.
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" ^| findstr /C:\"",
						component_Removed,
						"\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
					});
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// "AIT" is matched case-sensitively as a substring of full folder paths.
					// Example: a folder at ...\LogFiles\AIT matches, and so does any deeper path
					// below it.
					string name99 = "AIT";
					component_Removed = name99;
					string name100 = "Windows\\System32\\LogFiles";
					folder_Removed = name100;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" ^| findstr /C:\"",
						component_Removed,
						"\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
					});
					Remove_Process.Start();
					// component_Removed stays "AIT" while the root switches to
					// ProgramData\Microsoft\Windows, so the same name is searched for in a second
					// tree before the wait.
					string name101 = "ProgramData\\Microsoft\\Windows";
					folder_Removed = name101;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" ^| findstr /C:\"",
						component_Removed,
						"\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
					});
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// The file template is now used for single executables and libraries. With
					// wildcards on both sides, *sdbinst.exe* also matches names such as
					// sdbinst.exe.mui in language subfolders, because WHERE /r searches all
					// subfolders.
					string name102 = "sdbinst.exe";
					component_Removed = name102;
					string name103 = "Windows\\System32";
					folder_Removed = name103;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					Remove_Process.Start();
					// Each binary is searched for twice: once under System32 and once under
					// SysWOW64, where the 32-bit copies live. Only folder_Removed changes between
					// the two commands.
					string name104 = "Windows\\SysWOW64";
					folder_Removed = name104;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					Remove_Process.Start();
					// The shim engine library comes next and is deleted from both system folders
					// with the same pattern rules.
					string name105 = "shimeng.dll";
					component_Removed = name105;
					string name106 = "Windows\\System32";
					folder_Removed = name106;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					Remove_Process.Start();
					string name107 = "Windows\\SysWOW64";
					folder_Removed = name107;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// The library for the service is removed now, after the service's WinSxS
					// entries are already gone. Its Services key is deleted near the end of this
					// branch.
					string name108 = "aelupsvc.dll";
					component_Removed = name108;
					string name109 = "Windows\\System32";
					folder_Removed = name109;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					Remove_Process.Start();
					string name110 = "Windows\\SysWOW64";
					folder_Removed = name110;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					Remove_Process.Start();
					// aeinv.dll is removed from both system folders. Any file whose name contains
					// this text is deleted along with it.
					string name111 = "aeinv.dll";
					component_Removed = name111;
					string name112 = "Windows\\System32";
					folder_Removed = name112;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					Remove_Process.Start();
					string name113 = "Windows\\SysWOW64";
					folder_Removed = name113;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					Remove_Process.Start();
					// devinv.dll follows with the same two-folder search.
					string name114 = "devinv.dll";
					component_Removed = name114;
					string name115 = "Windows\\System32";
					folder_Removed = name115;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					Remove_Process.Start();
					string name116 = "Windows\\SysWOW64";
					folder_Removed = name116;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// aepdu.dll is removed from both system folders.
					string name117 = "aepdu.dll";
					component_Removed = name117;
					string name118 = "Windows\\System32";
					folder_Removed = name118;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					Remove_Process.Start();
					string name119 = "Windows\\SysWOW64";
					folder_Removed = name119;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					Remove_Process.Start();
					// aeevts.dll is removed from both system folders, after the wait above.
					string name120 = "aeevts.dll";
					component_Removed = name120;
					string name121 = "Windows\\System32";
					folder_Removed = name121;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					Remove_Process.Start();
					string name122 = "Windows\\SysWOW64";
					folder_Removed = name122;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// aitagent.exe is removed from both system folders. Its log folders were
					// already removed by the AIT directory passes above.
					string name123 = "aitagent.exe";
					component_Removed = name123;
					string name124 = "Windows\\System32";
					folder_Removed = name124;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					Remove_Process.Start();
					string name125 = "Windows\\SysWOW64";
					folder_Removed = name125;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					Remove_Process.Start();
					// The compatibility databases are searched only under Windows\apppatch. WHERE
					// /r still descends into its subfolders, so copies there are deleted as well.
					string name126 = "sysmain.sdb";
					component_Removed = name126;
					string name127 = "Windows\\apppatch";
					folder_Removed = name127;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// msimain.sdb is deleted from the apppatch tree.
					string name128 = "msimain.sdb";
					component_Removed = name128;
					string name129 = "Windows\\apppatch";
					folder_Removed = name129;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					Remove_Process.Start();
					// pcamain.sdb is deleted, and then a wait closes this group of databases.
					string name130 = "pcamain.sdb";
					component_Removed = name130;
					string name131 = "Windows\\apppatch";
					folder_Removed = name131;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// The shim libraries in apppatch follow, two per group between waits.
					string name132 = "AcGenral.dll";
					component_Removed = name132;
					string name133 = "Windows\\apppatch";
					folder_Removed = name133;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					Remove_Process.Start();
					// AcWinRT.dll is deleted from apppatch and its subfolders.
					string name134 = "AcWinRT.dll";
					component_Removed = name134;
					string name135 = "Windows\\apppatch";
					folder_Removed = name135;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// acspecfc.dll is deleted from apppatch. Its name is written in lower case,
					// but WHERE matches it in any case.
					string name136 = "acspecfc.dll";
					component_Removed = name136;
					string name137 = "Windows\\apppatch";
					folder_Removed = name137;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					Remove_Process.Start();
					// AcXtrnal.dll is deleted, followed by a wait.
					string name138 = "AcXtrnal.dll";
					component_Removed = name138;
					string name139 = "Windows\\apppatch";
					folder_Removed = name139;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// AcLayers.dll is the last file target. It is started without a wait, so it
					// may still be running while the registry deletions below begin.
					string name140 = "AcLayers.dll";
					component_Removed = name140;
					string name141 = "Windows\\apppatch";
					folder_Removed = name141;
					Remove_Process.StartInfo.Arguments = string.Concat(new object[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" \"*",
						component_Removed,
						"*\"') DO ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					Remove_Process.Start();
					// The direct key template follows. It runs no search: folder_Removed is the
					// exact key, SetACL.exe takes ownership and grants full control on it and on
					// every subkey, and REG DELETE /F removes the whole tree without a prompt. The
					// full HKEY_LOCAL_MACHINE name is used, which both tools accept.
					string name142 = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\AppCompatFlags";
					folder_Removed = name142;
					// This form uses string.Concat over string values only, because no mount path
					// is involved. Each path is quoted, which keeps the space in "Windows NT"
					// inside a single argument.
					Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"", folder_Removed, "\" /F"
					});
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// The service's own key is deleted here, so in mode 5 any Start or
					// DelayedAutostart value that modes 1 to 4 would have written is removed along
					// with it.
					string name143 = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\AeLookupSvc";
					folder_Removed = name143;
					Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"", folder_Removed, "\" /F"
					});
					Remove_Process.Start();
					// The service's event log source entry is deleted next. It is started without
					// waiting on the previous key removal, since the two keys are separate.
					string name144 = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\EventLog\\System\\AeLookupSvc";
					folder_Removed = name144;
					Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"", folder_Removed, "\" /F"
					});
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// The AITEventLog autologger session key is the last registry target.
					string name145 = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\WMI\\Autologger\\AITEventLog";
					folder_Removed = name145;
					Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"", folder_Removed, "\" /F"
					});
					Remove_Process.Start();
					// The final wait makes sure the last deletion has finished before Close
					// releases the resources held by Remove_Process. Close is called only in this
					// branch.
					Remove_Process.WaitForExit();
					Remove_Process.Close();
				}
			}
			catch (Exception ex2)
			{
				// Any exception from the XML lookups, Registry.SetValue or Process.Start ends up
				// here and skips every remaining step. Commands that were already started keep
				// running, because nothing here stops them.
				ex = ex2;
				text6 = "" + ex.Message + "";
				RemoverApply_Error();
			}
			// Runs after both the success path and the catch block, for every mode, including text
			// that matched no mode. totalCompo is passed as is; this method never changes it.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
	}
}
