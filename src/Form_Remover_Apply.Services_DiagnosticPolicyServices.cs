/*
 * Applies one setting from the current list entry to the diagnostic policy service (DPS) and its
 * two host services (WdiSystemHost and WdiServiceHost) in a mounted offline image. The fourth
 * attribute of that entry picks the action: values "1" to "4" rewrite the services' start settings
 * in the image's registry, and "5" removes the component. Removal deletes its side-by-side
 * folders, manifests and registry entries, the wdi folders and the dps.dll files, and then the
 * three service keys. Each step first takes ownership and grants full access with SetACL, then
 * deletes. The fields `component_Removed`, `folder_Removed` and `Remove_Process` are reused as
 * scratch for every step, so the order of assignments matters.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;

namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{

		/// <summary>
		/// Runs for list entry `i`, which the caller must set first; `WR8_MountFolder` and
		/// `Folder_Apps` must hold the mounted image root and the folder containing SetACL.exe. Any
		/// exception is reported through `RemoverApply_Error` and does not stop the progress report
		/// at the end.
		/// </summary>
		private void Services_DiagnosticPolicyServices()
		{
			string text = null;
			try
			{
				// This service name is concatenated into the registry paths for modes 1 to 4; mode
				// 5 overwrites it before building its commands.
				component_Removed = "DPS";
				// Each mode test rereads attribute index 3, so a missing attribute throws and goes
				// to the catch block. A value outside "1" to "5" writes nothing but still reports
				// progress.
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1")
				{
					// The keys sit under HKLM\WR8_System, not HKLM\SYSTEM, so only the loaded
					// image hive changes, never the running system. Because the kind is DWord, the
					// string "2" is stored as the number 2. Registry.SetValue creates a missing
					// key instead of failing.
					Microsoft.Win32.Registry.SetValue(("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed) + "", "Start", "2", Microsoft.Win32.RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue(("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed) + "", "DelayedAutostart", "1", Microsoft.Win32.RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\WdiSystemHost", "Start", "2", Microsoft.Win32.RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\WdiSystemHost", "DelayedAutostart", "1", Microsoft.Win32.RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\WdiServiceHost", "Start", "2", Microsoft.Win32.RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\WdiServiceHost", "DelayedAutostart", "1", Microsoft.Win32.RegistryValueKind.DWord);
				}
				// Same start value as mode 1, but DelayedAutostart is written as 0 rather than 1
				// for all three services.
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2")
				{
					Microsoft.Win32.Registry.SetValue(("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed) + "", "Start", "2", Microsoft.Win32.RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue(("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed) + "", "DelayedAutostart", "0", Microsoft.Win32.RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\WdiSystemHost", "Start", "2", Microsoft.Win32.RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\WdiSystemHost", "DelayedAutostart", "0", Microsoft.Win32.RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\WdiServiceHost", "Start", "2", Microsoft.Win32.RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\WdiServiceHost", "DelayedAutostart", "0", Microsoft.Win32.RegistryValueKind.DWord);
				}
				// Modes 3 and 4 write only Start. A DelayedAutostart value left by an earlier mode
				// 1 run stays in the hive.
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3")
				{
					Microsoft.Win32.Registry.SetValue(("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed) + "", "Start", "3", Microsoft.Win32.RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\WdiSystemHost", "Start", "3", Microsoft.Win32.RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\WdiServiceHost", "Start", "3", Microsoft.Win32.RegistryValueKind.DWord);
				}
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4")
				{
					Microsoft.Win32.Registry.SetValue(("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed) + "", "Start", "4", Microsoft.Win32.RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\WdiSystemHost", "Start", "4", Microsoft.Win32.RegistryValueKind.DWord);
					Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\WdiServiceHost", "Start", "4", Microsoft.Win32.RegistryValueKind.DWord);
				}
				// Mode 5 removes the component. Four component name patterns each get three
				// passes: winsxs folders, manifest files and SideBySide Winners keys. The wdi
				// folders, dps.dll files and service keys follow.
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5")
				{
					// This text is matched literally by findstr, and with wildcards by WHERE and
					// REG QUERY, so it must stay a substring of the names in the image.
					component_Removed = "windows-d..frastructure-server";
					folder_Removed = "Windows\\winsxs";
					// Lists every directory under the image's winsxs folder and keeps paths
					// containing the component text. The pipe is escaped as ^| so cmd runs it
					// inside the FOR clause. For each match, SetACL sets the owner and adds a
					// full-access entry recursively, then RD deletes the tree.
					Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" ^| findstr /C:\"",
						component_Removed,
						"\"') DO \"",
						Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
					});
					// Start does not wait, so this cmd instance can still be running when the next
					// command in the chain starts.
					Remove_Process.Start();
					// The manifest pass comes after the folder pass, but the two are not ordered
					// by a wait.
					folder_Removed = "Windows\\winsxs\\Manifests";
					// WHERE /r searches recursively for files matching "*name*". Each hit gets the
					// same ownership and ACL change as the folders, then is deleted with DEL /F
					// /Q. The /A:A switch limits DEL to files with the archive attribute.
					Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" \"*",
						component_Removed,
						"*\"') DO \"",
						Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					Remove_Process.Start();
					// The second half of this path must match the hive name loaded for the image's
					// software hive, just as WR8_System does for its system hive.
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
					// REG QUERY /S /K /F lists every key below Winners whose name matches the
					// pattern. SetACL runs on registry objects (-ot reg) before REG DELETE /F
					// removes each key.
					Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						folder_Removed,
						"\" /S /K /F \"*",
						component_Removed,
						"*\"') DO \"",
						Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					Remove_Process.Start();
					// The ".resources" pattern gets the same three passes as the server pattern
					// above.
					component_Removed = "windows-d..re-server.resources";
					folder_Removed = "Windows\\winsxs";
					Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" ^| findstr /C:\"",
						component_Removed,
						"\"') DO \"",
						Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
					});
					Remove_Process.Start();
					folder_Removed = "Windows\\winsxs\\Manifests";
					Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" \"*",
						component_Removed,
						"*\"') DO \"",
						Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					Remove_Process.Start();
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
					Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						folder_Removed,
						"\" /S /K /F \"*",
						component_Removed,
						"*\"') DO \"",
						Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					Remove_Process.Start();
					// WaitForExit waits only for the last process started, here the Winners pass
					// for the resources pattern. Earlier passes may still be running.
					Remove_Process.WaitForExit();
					// The client patterns repeat the three-pass sequence used for the server
					// patterns.
					component_Removed = "windows-d..frastructure-client";
					folder_Removed = "Windows\\winsxs";
					Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" ^| findstr /C:\"",
						component_Removed,
						"\"') DO \"",
						Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
					});
					Remove_Process.Start();
					folder_Removed = "Windows\\winsxs\\Manifests";
					Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" \"*",
						component_Removed,
						"*\"') DO \"",
						Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					Remove_Process.Start();
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
					Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						folder_Removed,
						"\" /S /K /F \"*",
						component_Removed,
						"*\"') DO \"",
						Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					Remove_Process.Start();
					component_Removed = "windows-d..re-client.resources";
					folder_Removed = "Windows\\winsxs";
					Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" ^| findstr /C:\"",
						component_Removed,
						"\"') DO \"",
						Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
					});
					Remove_Process.Start();
					folder_Removed = "Windows\\winsxs\\Manifests";
					Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" \"*",
						component_Removed,
						"*\"') DO \"",
						Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					Remove_Process.Start();
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
					Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						folder_Removed,
						"\" /S /K /F \"*",
						component_Removed,
						"*\"') DO \"",
						Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
					Remove_Process.Start();
					// Waiting here means the last client registry pass has finished before the wdi
					// folders are changed.
					Remove_Process.WaitForExit();
					// Unlike the winsxs passes, this one targets a single known path, so no FOR
					// loop or search is needed.
					folder_Removed = ("" + WR8_MountFolder) + "\\Windows\\System32\\wdi";
					// The whole command is wrapped in an extra pair of quotes because cmd /C
					// removes the first and last quote of a command that begins with a quote.
					// Without them, the quoted SetACL path would lose its quotes. SetACL takes
					// ownership and grants full access on the folder tree, then RD removes it.
					Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C \"\"",
						Folder_Apps,
						"\\SetACL.exe\" -on \"",
						folder_Removed,
						"\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						Folder_Apps,
						"\\SetACL.exe\" -on \"",
						folder_Removed,
						"\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"",
						folder_Removed,
						"\" & RD /S /Q \"",
						folder_Removed,
						"\"\""
					});
					// Each wdi removal is awaited before the next one starts.
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// Same steps for the 32-bit system folder of the image.
					folder_Removed = ("" + WR8_MountFolder) + "\\Windows\\SysWOW64\\wdi";
					Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C \"\"",
						Folder_Apps,
						"\\SetACL.exe\" -on \"",
						folder_Removed,
						"\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						Folder_Apps,
						"\\SetACL.exe\" -on \"",
						folder_Removed,
						"\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"",
						folder_Removed,
						"\" & RD /S /Q \"",
						folder_Removed,
						"\"\""
					});
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// The pattern is "dps.dll*" with no leading wildcard. It matches names that
					// begin with dps.dll, such as dps.dll itself or dps.dll.mui in a language
					// subfolder, but not names that only contain it.
					component_Removed = "dps.dll";
					folder_Removed = "Windows\\System32";
					// WHERE /r walks System32 and all of its subfolders, so copies of the file in
					// nested folders are deleted too.
					Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" \"",
						component_Removed,
						"*\"') DO \"",
						Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					Remove_Process.Start();
					// component_Removed still holds "dps.dll", so the same file pattern is applied
					// to SysWOW64.
					folder_Removed = "Windows\\SysWOW64";
					Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						WR8_MountFolder,
						"\\",
						folder_Removed,
						"\" \"",
						component_Removed,
						"*\"') DO \"",
						Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						Folder_Apps,
						"\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
					Remove_Process.Start();
					// This wait ensures that the file deletions are finished before the service
					// keys, which reference dps.dll, are removed.
					Remove_Process.WaitForExit();
					// Deletes the whole DPS service key from the image hive. It gets the same
					// ownership and ACL change first, and uses the same outer quote wrapping as
					// the wdi folder commands.
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\DPS";
					Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C \"\"",
						Folder_Apps,
						"\\SetACL.exe\" -on \"",
						folder_Removed,
						"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						Folder_Apps,
						"\\SetACL.exe\" -on \"",
						folder_Removed,
						"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"",
						folder_Removed,
						"\" /F\""
					});
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// The two host service keys are removed the same way, and each deletion is
					// awaited.
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\WdiSystemHost";
					Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C \"\"",
						Folder_Apps,
						"\\SetACL.exe\" -on \"",
						folder_Removed,
						"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						Folder_Apps,
						"\\SetACL.exe\" -on \"",
						folder_Removed,
						"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"",
						folder_Removed,
						"\" /F\""
					});
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\WdiServiceHost";
					Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C \"\"",
						Folder_Apps,
						"\\SetACL.exe\" -on \"",
						folder_Removed,
						"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"",
						Folder_Apps,
						"\\SetACL.exe\" -on \"",
						folder_Removed,
						"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"",
						folder_Removed,
						"\" /F\""
					});
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// Close is reached only on the mode 5 path after the final wait. Modes 1 to 4
					// never start the process.
					Remove_Process.Close();
				}
			}
			catch (Exception e)
			{
				text = "" + e.Message + "";
				// e.Message is only copied into a local; `RemoverApply_Error` receives nothing
				// about which step failed. Process commands that fail inside cmd raise no
				// exception here.
				RemoverApply_Error();
			}
			// Runs after both success and the catch block, so the background worker always
			// advances by `totalCompo` for this entry.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
	}
}
