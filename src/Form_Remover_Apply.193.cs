/*
 * Applies the chosen setting for the WSService service to an offline Windows image whose hives are
 * loaded under HKEY_LOCAL_MACHINE\WR8_System and WR8_Software and whose files sit under
 * WR8_MountFolder. The mode comes from attribute 3 of the current list entry, picked by the shared
 * index i. Modes 1 to 4 only rewrite the service's Start values, while mode 5 deletes its files,
 * registry keys and side-by-side entries. Each deletion step rewrites the arguments of the shared
 * Remove_Process and starts it again, first setting the owner and granting full access with SetACL
 * from Folder_Apps, then deleting. The shared fields component_Removed and folder_Removed carry
 * the current name and location between steps, and progress is reported once at the end, even
 * after a failure.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Diagnostics;
using System.DirectoryServices;
using Microsoft.Win32;

namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
    {
		/// <summary>
		/// Reads i but never advances it, so the caller must point i at this component's element
		/// and have Xml_Temp_BelraTro_List loaded before calling.
		/// </summary>
		private void Services_WindowsStoreService() {
			// --------------------------------------------------------------------------------------------------------------------
			// WINDOWS-STORE-SERVICE
			// --------------------------------------------------------------------------------------------------------------------
			XmlDocument d_Xml_Document = null;
			// A second list, read from Temp.xml, used only in mode 5 to check whether Immersive
			// Control Panel removal is also selected.
			XmlNodeList Xml_Temp_BelraTro_List2 = null;
			try {
				// Set first so that every Start-value write below targets the Services\WSService
				// key.
				component_Removed = "WSService";
				// Modes are compared as exact strings, and a value outside 1 to 5 matches no
				// branch, so nothing changes but progress is still reported. Mode 1 writes Start 2
				// together with DelayedAutostart 1.
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1") {
					// The string "2" is passed with RegistryValueKind.DWord, so it is stored as
					// the number 2, not as text.
					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", "Start", (object) "2", RegistryValueKind.DWord);
					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", "DelayedAutostart", (object) "1", RegistryValueKind.DWord);
				}
				// Mode 2 keeps Start 2 but sets DelayedAutostart to 0, so a delay written earlier
				// by mode 1 does not linger.
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2") {
					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", "Start", (object) "2", RegistryValueKind.DWord);
					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", "DelayedAutostart", (object) "0", RegistryValueKind.DWord);
				}
				// Modes 3 and 4 only write Start and leave any existing DelayedAutostart value as
				// it was.
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3") {
					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", "Start", (object) "3", RegistryValueKind.DWord);
				}
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4") {
					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", "Start", (object) "4", RegistryValueKind.DWord);
				}
				// Mode 5 removes the service. Error_Code is used here as a flag, and "0" means the
				// extra registry cleanup below is skipped.
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5") {
					Error_Code = "0";
					d_Xml_Document = new XmlDocument();
					// A missing or malformed Temp.xml throws and lands in the catch, so none of
					// the removal steps run.
					d_Xml_Document.Load("" + Folder_Apps + @"\Temp.xml");
					Xml_Temp_BelraTro_List2 = d_Xml_Document.GetElementsByTagName("Element");
					int r = 0;
					// Scans every element without stopping at a match. For example, attributes
					// ("Remove - Modern UI Apps", "Immersive Control Panel", "OK") at positions 0,
					// 1 and 2 set the flag to "1". Attributes are read by position, so their order
					// in the XML matters.
					while (r < Xml_Temp_BelraTro_List2.Count) {
						if (Xml_Temp_BelraTro_List2.Item(r).Attributes.Item(0).InnerText == "Remove - Modern UI Apps") {
							if (Xml_Temp_BelraTro_List2.Item(r).Attributes.Item(2).InnerText == "true" || Xml_Temp_BelraTro_List2.Item(r).Attributes.Item(2).InnerText == "OK") {
								if (Xml_Temp_BelraTro_List2.Item(r).Attributes.Item(1).InnerText == "Immersive Control Panel") {
									Error_Code = "1";
								}
							}
						}
						r = r + 1;
					}
					// Only when the control panel removal is also selected are the service
					// binaries, its Services and EventLog keys, and the class and task keys
					// matching the GUIDs below deleted.
					if (Error_Code == "1") {
						// Registeries
						component_Removed = "WSService";
						folder_Removed = @"Windows\System32";
						// WHERE /r lists every file under the mounted folder whose name starts
						// with component_Removed. FOR /F with tokens=* passes each full path,
						// spaces included, as %X to two SetACL calls (owner, then a full-control
						// ACE) and then to DEL.
						Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
						Remove_Process.Start();
						folder_Removed = @"Windows\SysWOW64";
						Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
						Remove_Process.Start();
						// WaitForExit blocks on the command last started, here the SysWOW64 pass,
						// before the registry steps begin.
						Remove_Process.WaitForExit();
						// Registry targets go to SetACL with -ot reg and are removed with REG
						// DELETE /F, which does not prompt.
						folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\WSService";
						Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
						Remove_Process.Start();
						folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\EventLog\System\WSService";
						Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
						Remove_Process.Start();
						Remove_Process.WaitForExit();
						folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\WSService";
						Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
						Remove_Process.Start();
						// REG QUERY /S /K /F searches key names under Classes for the GUID
						// anywhere in the name. Each matching key is then unlocked and deleted.
						component_Removed = "E52C9A25-F3E8-49E4-BAA7-FAD0EF620129";
						folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
						Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
						Remove_Process.Start();
						Remove_Process.WaitForExit();
						// The next two GUIDs are searched under the task cache Tasks key, and each
						// removal is waited on before the fields are reused.
						component_Removed = "21B18A03-3D81-4DCC-812A-332469FECE87";
						folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Schedule\TaskCache\Tasks";
						Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
						Remove_Process.Start();
						Remove_Process.WaitForExit();
						component_Removed = "7C7CF1DA-F461-4850-96B2-ADCA8A67E59C";
						folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Schedule\TaskCache\Tasks";
						Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
						Remove_Process.Start();
						Remove_Process.WaitForExit();
					}
					// ---------------
					// Remove Files
					// ---------------
					Error_Code = "";
					component_Removed = "windows-store-service";
					folder_Removed = @"Windows\WinSxS";
					// DIR /A:D /B /S lists every directory under WinSxS, and findstr /C: keeps the
					// lines that contain the component name. Each matching folder is unlocked and
					// removed with RD /S /Q, run twice.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
					Remove_Process.Start();
					folder_Removed = @"Windows\WinSxS\Manifests";
					// This manifests pass wraps the name in wildcards on both sides, unlike the
					// System32 passes, which match only a prefix.
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
					Remove_Process.Start();
					// Keys under SideBySide\Winners whose names contain the component are removed
					// alongside its WinSxS folders and manifests.
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
					Remove_Process.Start();

					// The same three passes run for the resources package, and the shortened name
					// is matched exactly as written.
					component_Removed = "windows-s..e-service.resources";
					folder_Removed = @"Windows\WinSxS";
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
					Remove_Process.Start();
					folder_Removed = @"Windows\WinSxS\Manifests";
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
					Remove_Process.Start();
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					// The last two components only get the System32 and SysWOW64 prefix passes,
					// with a single wait after the final one.
					component_Removed = "WSMigPlugin";
					folder_Removed = @"Windows\System32";
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
					Remove_Process.Start();
					folder_Removed = @"Windows\SysWOW64";
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
					Remove_Process.Start();
					component_Removed = "WSLicensingService";
					folder_Removed = @"Windows\System32";
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
					Remove_Process.Start();
					folder_Removed = @"Windows\SysWOW64";
					Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// Close is reached only in mode 5, after the final wait.
					Remove_Process.Close();
				}
			} catch (Exception err) {
				// ------------------------------------------
				// Error : Information
				// ------------------------------------------
				string Error_Information = "" + err.Message + "";
				// The exception message is kept only in the local Error_Information.
				// RemoverApply_Error is called with no arguments, and execution then falls through
				// to the progress report.
				RemoverApply_Error();
			}
			// --------------------------------------------------------------------------------------------------------------------
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
	}
}
