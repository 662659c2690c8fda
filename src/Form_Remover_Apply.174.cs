/*
 * Applies one chosen setting for the NcdAutoSetup service to an offline Windows image, based on
 * the fourth attribute of the XML list entry at index i. Choices 1 to 4 set the service's start
 * values in the System hive loaded under HKLM\WR8_System. Choice 5 deletes the component's WinSxS
 * folders and manifests, its SideBySide Winners keys, its binaries, and its service and event log
 * keys. Each deletion is a cmd.exe run through the shared Remove_Process, and each run finishes
 * before the next starts. Any exception goes to RemoverApply_Error, and progress is reported
 * afterwards in every case.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Resources;
using System.Security.Principal;
using System.Drawing.Drawing2D;
using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        private void Services_NetworkConnectedDevicesAutoSetupService()
	    {

		    String Error_Msg = null;

		    Exception exception_thrown = null;

		    try
		    {
				component_Removed = "NcdAutoSetup";
				// The same attribute is tested against each choice in turn. A value outside 1 to 5
				// writes nothing and goes straight to the progress report.
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1")
				{
					// Start 2 makes the service automatic, and DelayedAutostart 1 delays it.
					// Choice 2 below sets Start 2 as well but clears the delay.
					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "Start", "2", RegistryValueKind.DWord);
					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "DelayedAutostart", "1", RegistryValueKind.DWord);
				}
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2")
				{
					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "Start", "2", RegistryValueKind.DWord);
					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "DelayedAutostart", "0", RegistryValueKind.DWord);
				}
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3")
				{
					// Start 3 is manual start. DelayedAutostart is left as it was.
					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "Start", "3", RegistryValueKind.DWord);
				}
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4")
				{
					// Start 4 disables the service.
					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "Start", "4", RegistryValueKind.DWord);
				}
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5")
				{

					//WinSXS
					component_Removed = "windows-ncdautosetup";
					folder_Removed = @"Windows\WinSxS";


					// FOR /F runs its DO part once for each line printed by DIR /B /S piped to
					// findstr, that is, for each directory path containing the name. The ^ escapes
					// the pipe inside the quoted command. Each path is given to the Administrators
					// group (S-1-5-32-544) with full control, recursively, and is then removed
					// with RD.
					Remove_Process.StartInfo.Arguments =
						"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""
						+ WR8_MountFolder
						+ @"\"
						+ folder_Removed
						+ "\" ^| findstr /C:\""
						+ component_Removed
						+ "\"') DO "
						+ Folder_Apps
						+ "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
						+ Folder_Apps
						+ "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
					Remove_Process.Start();
					// Waiting keeps the steps in order, because the next step overwrites Arguments
					// on this same Process object.
					Remove_Process.WaitForExit();


					folder_Removed = @"Windows\WinSxS\Manifests";

					// WHERE /r lists every file under Manifests whose name contains the component.
					// Each one is re-owned and then deleted with DEL /F.
					Remove_Process.StartInfo.Arguments =
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
						+ WR8_MountFolder
						+ @"\"
						+ folder_Removed
						+ "\" \"*"
						+ component_Removed
						+ "*\"') DO "
						+ Folder_Apps
						+ "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
						+ Folder_Apps
						+ "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					//Regisrty
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
					// REG QUERY /S /K /F lists the subkeys of Winners whose names contain the
					// component. Each listed key is re-owned and then removed with REG DELETE /F.
					Remove_Process.StartInfo.Arguments =
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""
						+ folder_Removed
						+ "\" /S /K /F \"*"
						+ component_Removed
						+ "*\"') DO "
						+ Folder_Apps
						+ "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
						+ Folder_Apps
						+ "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					Remove_Process.WaitForExit();


					//Binary
					component_Removed = "NcdAutoSetup";
					folder_Removed = @"Windows\System32";
					// This pattern is a prefix match, name*. A file such as NcdAutoSetup.dll
					// matches, but a file that only contains the name in its middle does not.
					Remove_Process.StartInfo.Arguments =
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
						+ WR8_MountFolder
						+ @"\"
						+ folder_Removed
						+ "\" \""
						+ component_Removed
						+ "*\"') DO "
						+ Folder_Apps
						+ "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
						+ Folder_Apps
						+ "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					Remove_Process.Start();
					Remove_Process.WaitForExit();


					folder_Removed = @"Windows\SysWOW64";
					// The same prefix search is repeated for the 32-bit system folder.
					Remove_Process.StartInfo.Arguments =
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""
						+ WR8_MountFolder
						+ @"\"
						+ folder_Removed
						+ "\" \""
						+ component_Removed
						+ "*\"') DO "
						+ Folder_Apps
						+ "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
						+ Folder_Apps
						+ "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					///Service
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\NcdAutoSetup";
					// This targets one fixed key, so there is no FOR loop. Ownership and the
					// full-control entry are applied recursively before REG DELETE /F removes the
					// key.
					Remove_Process.StartInfo.Arguments =
					"/C "
					+ Folder_Apps
					+ "\\SetACL.exe -on \""
					+ folder_Removed
					+ "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
					+ Folder_Apps
					+ "\\SetACL.exe -on \""
					+ folder_Removed
					+ "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""
					+ folder_Removed
					+ "\" /F";
					Remove_Process.Start();
					Remove_Process.WaitForExit();

					// The service's event log source registration is removed the same way.
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\EventLog\System\NcdAutoSetup";
					Remove_Process.StartInfo.Arguments =
						"/C "
						+ Folder_Apps
						+ "\\SetACL.exe -on \""
						+ folder_Removed
						+ "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "
						+ Folder_Apps
						+ "\\SetACL.exe -on \""
						+ folder_Removed
						+ "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \""
						+ folder_Removed
						+ "\" /F";
					Remove_Process.Start();


					Remove_Process.WaitForExit();
					Remove_Process.Close();

				}
      		}
		    catch (Exception ex)
		    {
			    // The message is added to the local Error_Msg, and handling is passed to
			    // RemoverApply_Error.
			    exception_thrown = ex;
			    if (exception_thrown != null)
			    {
				    Error_Msg = Error_Msg + exception_thrown.Message + "";
				    this.RemoverApply_Error();
			    }
		    }
            // This runs whether or not an exception was caught, and it always reports totalCompo.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
