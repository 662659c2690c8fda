/*
 * Applies one XML list entry's choice for the QWAVE service to the mounted image: the entry at
 * index i in Xml_Temp_BelraTro_List has its fourth attribute read as a mode from "1" to "5". Modes
 * 1 to 4 only rewrite the service's start settings under HKLM\WR8_System. Mode 5 runs a series of
 * command lines through the shared Remove_Process that take ownership of, then delete, matching
 * folders, manifests, files and registry keys. The fields component_Removed and folder_Removed
 * hold the current pattern and location and are rewritten before each command.
 */
namespace BelraTro
{
    using Microsoft.Win32;
    using System;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class Form_Remover_Apply : Form
    {
		private void Services_QualityWindowsAudioVideoExperienceService()
		{
			try {
				// Modes 1 to 4 use this service key name; mode 5 replaces it with other search
				// patterns.
				component_Removed = "QWAVE";
				// A Start value of 2 means automatic start, and DelayedAutostart 1 delays it; mode
				// "2" below writes 0 to get a plain automatic start.
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1") {
					Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "2", RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "DelayedAutostart", "1", RegistryValueKind.DWord);
				}
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2") {
					Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "2", RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "DelayedAutostart", "0", RegistryValueKind.DWord);
				}
				// Start 3 is manual (demand) start and Start 4 is disabled; in both of these modes
				// the DelayedAutostart value is left as it was.
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3") {
					Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "3", RegistryValueKind.DWord);
				}
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4") {
					Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "4", RegistryValueKind.DWord);
				}
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5") {
					component_Removed = "windows-qwave";
					folder_Removed = "Windows\\winsxs";
					// Lists every subdirectory under winsxs in the mounted image whose path
					// contains "windows-qwave". For each one, SetACL makes the built-in
					// Administrators group (S-1-5-32-544) the owner, grants it full control, and
					// then the folder tree is removed.
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					folder_Removed = "Windows\\winsxs\\Manifests";
					// WHERE /r yields the full path of each manifest file whose name contains the
					// pattern, and each file gets the same owner and permission change before DEL.
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
					// REG QUERY /S /K /F prints each key below Winners whose name matches, and
					// each printed key is passed to SetACL and REG DELETE.
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// The shorter pattern "qwave" matches plain file names, for example a
					// qwave.dll in System32 or SysWOW64.
					component_Removed = "qwave";
					folder_Removed = "Windows\\System32";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					folder_Removed = "Windows\\SysWOW64";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// The two service keys are named directly, so these commands skip the FOR
					// loop.
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\QWAVE";
					Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
					Remove_Process.Start();
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\QWAVEdrv";
					// Remove_Process is reused, so Arguments must be set before each Start; each
					// Start runs whatever command line was set last.
					Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// Close releases the process resources after the last command.
					Remove_Process.Close();
				}
			}
			catch (Exception ex) {
				// On any exception the error handler runs, and the method still goes on to report
				// progress.
				string text = "" + ex.Message + "";
				RemoverApply_Error();
			}

			// Reports totalCompo through the background worker on every path, including a mode
			// outside "1" to "5" where nothing was changed.
			this.bGW_RemoverApply.ReportProgress(totalCompo);
		}
	}
}
