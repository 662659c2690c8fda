/*
 * Applies one user-chosen setting for the Quality Windows Audio Video Experience service to an
 * offline Windows image whose registry hives are loaded under the WR8_System and WR8_Software
 * keys. The choice is read from the fourth attribute of the XML list item at the shared index i.
 * Values 1 to 4 set the service's start mode in the loaded hive. Value 5 removes the component's
 * WinSxS folders, manifests, side-by-side registry entries, binaries and service keys by running
 * shell commands through the shared Remove_Process. Any exception goes to RemoverApply_Error, and
 * progress is reported afterwards in every case.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Xml;
using System.ComponentModel;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {

		void Services_QualityWindowsAudioVideoExperienceService()
		{
			// Service key name used by choices 1 to 4; choice 5 overwrites this shared field and
			// folder_Removed several times as it moves through its steps.
			component_Removed = "QWAVE";

			//===================================================================
			//== Automatic (Delayed Start) - Quality Windows Audio Video Experience (qWAVE)
			try {
				// Each value is tested separately, so at most one branch runs; any other value
				// leaves the image unchanged but still reports progress.
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1") {
					// Start 2 is automatic; DelayedAutostart 1 defers it, while choice 2 writes 0
					// to undo a previous delay.
					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "Start", "2", RegistryValueKind.DWord);
					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "DelayedAutostart", "1", RegistryValueKind.DWord);
				}
			//===================================================================
			//== Automatic - Quality Windows Audio Video Experience (qWAVE)
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2") {
					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "Start", "2", RegistryValueKind.DWord);
					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "DelayedAutostart", "0", RegistryValueKind.DWord);
				}
			//===================================================================
			//== Manual - Quality Windows Audio Video Experience (qWAVE)
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3") {
					// Start 3 is manual and 4 is disabled; DelayedAutostart is left as it was.
					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "Start", "3", RegistryValueKind.DWord);
				}
			//===================================================================
			//== Disable Component - Quality Windows Audio Video Experience (qWAVE)
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4") {
					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "Start", "4", RegistryValueKind.DWord);
				}
			//===================================================================
			//== Remove Component - Quality Windows Audio Video Experience (qWAVE)
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5") {
					component_Removed = "windows-qwave";
					folder_Removed = @"Windows\WinSxS";

					// FOR /F with "tokens=* delims= " passes each full path, spaces included, as
					// %X; the pipe is escaped with ^ so that it runs inside the listing command.
					// Every WinSxS directory whose path contains windows-qwave is first given an
					// owner of S-1-5-32-544, the built-in Administrators group, then granted full
					// access, and only then removed. Setting the owner first lets the access grant
					// succeed on protected folders.
					Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + "" + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + " ^| findstr /C:" + '"' + "" + component_Removed + "" + '"' + "') DO " + '"' + Folder_Apps + "\\SetACL.exe" + '"' + " -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + '"' + Folder_Apps + "\\SetACL.exe" + '"' + " -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"' + "";
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					folder_Removed = @"Windows\WinSxS\Manifests";

					// WHERE /r lists every file under Manifests whose name contains the component
					// text; DEL /A:A only matches files with the archive attribute set.
					Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + "" + WR8_MountFolder + @"\" + folder_Removed + "" + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + '"' + Folder_Apps + "\\SetACL.exe" + '"' + " -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + '"' + Folder_Apps + "\\SetACL.exe" + '"' + " -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"' + "";
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

					// REG QUERY /S /K /F prints the matching key paths under Winners, and SetACL
					// is called with -ot reg so that ownership and access are changed on keys
					// rather than files before REG DELETE.
					Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + "" + folder_Removed + "" + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + '"' + Folder_Apps + "\\SetACL.exe" + '"' + " -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + '"' + Folder_Apps + "\\SetACL.exe" + '"' + " -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					// The shorter "qwave" pattern matches any System32 or SysWOW64 file whose name
					// contains it, so this also removes files such as the driver, not only the
					// user-mode binaries.
					component_Removed = "qwave";
					folder_Removed = @"Windows\System32";

					Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + "" + WR8_MountFolder + @"\" + folder_Removed + "" + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + '"' + Folder_Apps + "\\SetACL.exe" + '"' + " -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + '"' + Folder_Apps + "\\SetACL.exe" + '"' + " -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"' + "";
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					folder_Removed = @"Windows\SysWOW64";

					Remove_Process.StartInfo.Arguments = "/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + "" + WR8_MountFolder + @"\" + folder_Removed + "" + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + '"' + Folder_Apps + "\\SetACL.exe" + '"' + " -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + '"' + Folder_Apps + "\\SetACL.exe" + '"' + " -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"' + "";
					Remove_Process.Start();
					// This waits only for the last started command; the earlier ones were already
					// awaited.
					Remove_Process.WaitForExit();

					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\QWAVE";

					// These service keys are fixed paths, so no search is used. The whole command
					// after /C is wrapped in an extra pair of quotes, because cmd strips the first
					// and last quote and this keeps the inner quoted paths intact.
					Remove_Process.StartInfo.Arguments = "/C " + '"' + '"' + Folder_Apps + "\\SetACL.exe" + '"' + " -on " + '"' + "" + folder_Removed + "" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + '"' + Folder_Apps + "\\SetACL.exe" + '"' + " -on " + '"' + "" + folder_Removed + "" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "" + folder_Removed + "" + '"' + " /F" + '"';
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\QWAVEdrv";

					Remove_Process.StartInfo.Arguments = "/C " + '"' + '"' + Folder_Apps + "\\SetACL.exe" + '"' + " -on " + '"' + "" + folder_Removed + "" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + '"' + Folder_Apps + "\\SetACL.exe" + '"' + " -on " + '"' + "" + folder_Removed + "" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "" + folder_Removed + "" + '"' + " /F" + '"';
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					// Releases the process handle once every removal step has finished.
					Remove_Process.Close();
				}

			} catch (Exception e) {
				var str = "" + e.Message + "";
				// The message is not shown; failure handling is left to RemoverApply_Error.
				RemoverApply_Error();
			}

			// Runs after both success and a caught exception, so the overall progress advances
			// once per component.
			bGW_RemoverApply.ReportProgress(totalCompo);

		}
    }
}
