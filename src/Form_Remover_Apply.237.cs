/*
 * Applies the chosen setting for the Beep service to a Windows image mounted at WR8_MountFolder,
 * writing to registry paths under HKEY_LOCAL_MACHINE\WR8_System, WR8_Software and WR8_Default. The
 * setting comes from attribute index 3 of entry i in Xml_Temp_BelraTro_List. Values 1 to 4 rewrite
 * the service start type, and 5 removes the driver's files and registry entries through a chain of
 * cmd commands run on the shared Remove_Process. Progress is reported at the end whether or not a
 * step failed.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Win32;
using System.DirectoryServices;
namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{
	    private void Services_BeepService()
	    {
	        string msg="";
	        Exception e=null;
	        try
	        {
	            // Registry.SetValue creates this service key under WR8_System if it does not exist
	            // yet.
	            component_Removed="Beep";
	            // Each value 1 to 5 matches exactly one branch. Any other text, such as an empty
	            // attribute, changes nothing, and only progress is reported.
	            if(Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText=="1")
	            {
	                // Value 1 sets Start 2 (automatic) with DelayedAutostart 1, giving a delayed
	                // automatic start. SetValue converts the string "2" to a DWORD.
	                Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\"+component_Removed+@"","Start", "2",RegistryValueKind.DWord);
	                Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\"+component_Removed+@"","DelayedAutostart", "1",RegistryValueKind.DWord);
	            }
	            if(Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText=="2")
	            {
	                Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\"+component_Removed+@"","Start", "2",RegistryValueKind.DWord);
	                // Value 2 keeps the automatic start but clears the delay to 0.
	                Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\"+component_Removed+@"","DelayedAutostart", "0",RegistryValueKind.DWord);
	            }
	            if(Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText=="3")
	            {
	                // Value 3 sets manual start. DelayedAutostart is left as it was.
	                Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\"+component_Removed+@"","Start", "3",RegistryValueKind.DWord);
	            }
	            if(Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText=="4")
	            {
	                // Value 4 disables the service.
	                Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\"+component_Removed+@"","Start", "4",RegistryValueKind.DWord);
	            }
	            if(Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText=="5")
	            {
	                // The winsxs and SideBySide steps match this longer package name. The driver
	                // steps further down switch to "beep".
	                component_Removed="windows-beepsys";
	                folder_Removed=@"Windows\winsxs";
	                //1.1.Remove Beep Driver - Winsxs Folders
	                Remove_Process.StartInfo.Arguments="/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \""+WR8_MountFolder+"\\"+folder_Removed+"\" ^| findstr /C:\""+component_Removed+"\"') DO "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
	                // Each command is awaited before the next one starts.
	                Remove_Process.Start();
	                // The loop takes every directory under winsxs whose path contains the name,
	                // sets its owner to the built-in Administrators group (S-1-5-32-544), grants
	                // that group full control recursively with SetACL, then deletes it.
	                Remove_Process.WaitForExit();
	                //1.2.Remove Beep Driver - Winsxs Manifest
	                folder_Removed=@"Windows\winsxs\Manifests";
	                // WHERE /r lists files matching the wildcard. DEL /A:A only selects files that
	                // have the archive attribute.
	                Remove_Process.StartInfo.Arguments="/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+WR8_MountFolder+"\\"+folder_Removed+"\" \"*"+component_Removed+"*\"') DO "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
	                Remove_Process.Start();
	                Remove_Process.WaitForExit();
	                // C. Registry cleanup
	                //1.5. Remove beep Driver - SideBySide Software Hive Winners
	                folder_Removed=@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
	                // REG QUERY /S /K /F lists subkeys under Winners whose names contain the
	                // package name. Each listed key is taken over and force-deleted.
	                Remove_Process.StartInfo.Arguments="/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \""+folder_Removed+"\" /S /K /F \"*"+component_Removed+"*\"') DO "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
	                Remove_Process.Start();
	                Remove_Process.WaitForExit();
	                // 2. Components Entries
	                ////2.1.Files drivers - Windows\System32\Drivers
	                component_Removed="beep";
	                // Here folder_Removed is a path relative to the mount folder, but in the
	                // registry steps it is a full key path. Each step overwrites it before use.
	                folder_Removed=@"Windows\System32\Drivers";
	                // Any file under Drivers whose name contains "beep", for example beep.sys, is
	                // taken over and deleted.
	                Remove_Process.StartInfo.Arguments="/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \""+WR8_MountFolder+"\\"+folder_Removed+"\" \"*"+component_Removed+"*\"') DO "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
	                Remove_Process.Start();
	                Remove_Process.WaitForExit();
	                ////2.2.Registry component services - HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\Beep
	                folder_Removed=@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\Beep";
	                // A single known key needs no loop. Ownership and full control are set on the
	                // key and its subkeys before REG DELETE removes it.
	                Remove_Process.StartInfo.Arguments="/C "+Folder_Apps+@"\SetACL.exe -on """+folder_Removed+@""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on """+folder_Removed+@""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """+folder_Removed+"\" /F";
	                Remove_Process.Start();
	                Remove_Process.WaitForExit();
	                ////2.3.Registry component services - HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\EventLog\System\Beep
	                folder_Removed=@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\EventLog\System\beep";
	                Remove_Process.StartInfo.Arguments="/C "+Folder_Apps+@"\SetACL.exe -on """+folder_Removed+@""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on """+folder_Removed+@""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """+folder_Removed+"\" /F";
	                Remove_Process.Start();
	                Remove_Process.WaitForExit();
	                //3.1.Registry Software Settings - Beep Sound - HKEY_LOCAL_MACHINE\WR8_Default\Control Panel\Sound
	                folder_Removed=@"HKEY_LOCAL_MACHINE\WR8_Default\Control Panel\Sound";
	                // /V limits the deletion to the Beep value, so the Sound key itself remains.
	                Remove_Process.StartInfo.Arguments="/C "+Folder_Apps+@"\SetACL.exe -on """+folder_Removed+@""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+Folder_Apps+@"\SetACL.exe -on """+folder_Removed+@""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """+folder_Removed+"\" /F /V \"Beep\"";
	                Remove_Process.Start();
	                // The process is closed only after the last removal command.
	                Remove_Process.WaitForExit();Remove_Process.Close();
	            }
	        }
	        catch(Exception ee)
	        {
	            // A failing step skips all later steps, and RemoverApply_Error handles the error.
	            e=ee;msg=""+e.Message+"";
	            RemoverApply_Error();
	        }
	        // Runs after success and after a caught exception alike, passing totalCompo.
	        bGW_RemoverApply.ReportProgress(totalCompo);
	    }
	}
}
