/*
 * Applies one chosen setting for the tablet input service to an offline Windows image whose hives
 * are mounted under the WR8_System and WR8_Software names. The setting comes from the fourth
 * attribute of item i in Xml_Temp_BelraTro_List, so i must point at this component's node before
 * the call. Values 1 to 4 only rewrite the service's start settings. Value 5 removes its files,
 * component-store entries and registry keys by running cmd commands through the shared
 * Remove_Process. Progress is reported whether or not an error occurred.
 */
using System;
using System.Windows.Forms;
using System.Xml.XPath;
using Microsoft.Win32;

namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{
		/// <summary>
		/// Runs on the background worker that owns bGW_RemoverApply. Apart from the registry writes
		/// and the Remove_Process runs, it only updates the class fields component_Removed and
		/// folder_Removed.
		/// </summary>
		private void Services_TouchKeyboardandHandwritingPanelService()
		{
			Exception e;
			string t = null;
			e = null;
			try
			{
				// Registry.SetValue builds the full key path from this name and creates the key if
				// it is missing. Modes 1 and 2 therefore add the service key even when the image
				// lacks it.
				component_Removed = "TabletInputService";
				// Attribute index 3 is compared against fixed strings. Any other value, including
				// an empty one, changes nothing and falls through to the progress report.
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1")
				{
					// Registry.SetValue converts the string "2" to an integer because DWord is
					// requested. Mode 1 writes Start 2 with DelayedAutostart 1, and mode 2 writes
					// Start 2 with DelayedAutostart 0.
					Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "2", RegistryValueKind.DWord);
					Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "DelayedAutostart", "1", RegistryValueKind.DWord);
				}
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2")
				{
					Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "2", RegistryValueKind.DWord);
					Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "DelayedAutostart", "0", RegistryValueKind.DWord);
				}
				// Modes 3 and 4 set only Start. Any DelayedAutostart value already in the key
				// stays as it is.
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3")
				{
					Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "3", RegistryValueKind.DWord);
				}
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4")
				{
					Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "4", RegistryValueKind.DWord);
				}
				// Each command below follows the same pattern. First it finds the matching
				// objects, then it gives ownership to the SID in the command, grants that SID full
				// access recursively, and only then deletes, because the delete can fail on
				// objects the current account cannot change.
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5")
				{
					component_Removed = "windows-t..platform-input-core";
					folder_Removed = "Windows\\WinSxS";
					// FOR /F with tokens=* and an empty delims puts each whole output line in %X,
					// so paths with spaces stay intact. The pipe is escaped as ^| so it runs
					// inside the FOR command and not in the outer shell. DIR /A:D /B /S lists
					// every directory under WinSxS, and findstr keeps those whose full path
					// contains the component text.
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
					Remove_Process.Start();
					folder_Removed = "Windows\\WinSxS\\Manifests";
					// WHERE /r searches the manifest folder recursively for file names containing
					// the component text. DEL with /A:A only matches files that have the archive
					// attribute set.
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					Remove_Process.Start();
					folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
					// REG QUERY /S /K /F lists every key under Winners whose name matches the
					// pattern. Each printed key path becomes the target for SetACL in reg mode and
					// for REG DELETE.
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					// Repeats the same three passes, over WinSxS folders, manifests and Winners
					// keys, for the resources package.
					component_Removed = "windows-t..nput-core.resources";
					folder_Removed = "Windows\\WinSxS";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
					Remove_Process.Start();
					folder_Removed = "Windows\\WinSxS\\Manifests";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					Remove_Process.Start();
					folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					// Removes files with this name from both system folders of the image.
					component_Removed = "TabSvc";
					folder_Removed = "Windows\\System32";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					Remove_Process.Start();
					folder_Removed = "Windows\\SysWOW64";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					Remove_Process.Start();
					// This name is also searched in WinSxS as plain files, on top of the System32
					// and SysWOW64 passes.
					component_Removed = "TabletPCPlatformInput";
					folder_Removed = "Windows\\System32";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					Remove_Process.Start();
					folder_Removed = "Windows\\SysWOW64";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					Remove_Process.Start();
					// Every command from the first WinSxS pass up to here is started back to back
					// on the same Process object. The first WaitForExit comes after this WinSxS
					// pass.
					folder_Removed = "Windows\\WinSxS";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\TabletInputService";
					// From here each command targets one fixed key path and waits for its own exit
					// before the next one starts. It deletes the service key, its EventLog source
					// and its Minimal and SafeBoot Network entries.
					Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\EventLog\\System\\TabletInputService";
					Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Minimal\\Network\\TabletInputService";
					Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\SafeBoot\\Network\\TabletInputService";
					Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// TabletInputService-1 and TabletInputService-2 are value names inside the
					// firewall's static restricted-services key, not subkeys.
					component_Removed = "TabletInputService-1";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\SharedAccess\\Parameters\\FirewallPolicy\\RestrictedServices\\Static\\System";
					// /V makes REG DELETE remove only the named value. The System key itself and
					// its other values stay in place.
					Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					component_Removed = "TabletInputService-2";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\SharedAccess\\Parameters\\FirewallPolicy\\RestrictedServices\\Static\\System";
					Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// Close releases the resources held by Remove_Process. This runs only on the
					// mode 5 path, after the last wait.
					Remove_Process.Close();
				}
			}
			catch (Exception ex)
			{
				// The exception message is copied into the local t, and RemoverApply_Error is
				// called. The exception does not escape, so later components still run.
				e = ex;
				t = "" + e.Message + "";
				RemoverApply_Error();
			}
			// This call sits outside the try block, so totalCompo is reported after success, after
			// a caught error, and for an unmatched setting.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
	}
}
