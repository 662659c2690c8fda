using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.DirectoryServices;
using System.Security.Principal;
using System.Security.AccessControl;

namespace BelraTro {
public partial class Form_Remover_Apply : System.Windows.Forms.Form {

private void FeaturesCleanup_WindowsPowerShell() {
	string error;
	Exception exp = null;
	
	try {
		if (ProtectWindowsFeaturesandNetFramework.Checked == false) {
			component_Removed = "powershel";
			folder_Removed = "Windows\\winsxs\\Manifests";
			Remove_Process.StartInfo.Arguments = ("/C FOR /F " +
			"\"tokens=* delims= \" " +
			"%X IN " +
			"('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " +
			"\"*" + component_Removed + "*\"') DO " +
			Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
			Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
			"DEL /F /Q /A:A \"%X\"");
			Remove_Process.Start();
			Remove_Process.WaitForExit();
		}
		
		component_Removed = "powershel";
		folder_Removed = "Windows\\winsxs";
		Remove_Process.StartInfo.Arguments = ("/C FOR /F " +
		"\"tokens=* delims= \" " +
		"%X IN " +
		"('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| " +
		"findstr /C:\"" + component_Removed + "\"') DO " +
		Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
		Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
		"RD /S /Q \"%X\" & RD /S /Q \"%X\"");
		Remove_Process.Start();
		Remove_Process.WaitForExit();
		
		folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
		Remove_Process.StartInfo.Arguments = ("/C FOR /F " +
		"\"tokens=* delims= \" " +
		"%X IN " +
		"('REG QUERY \"" + folder_Removed + "\" /S /K /F " +
		"\"*" + component_Removed + "*\"') DO " +
		Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
		Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
		"REG DELETE \"%X\" /F");
		Remove_Process.Start();
		Remove_Process.WaitForExit();
		
		component_Removed = "PowerShell";
		folder_Removed = "Windows\\Microsoft.NET\\assembly";
		Remove_Process.StartInfo.Arguments = ("/C FOR /F " +
		"\"tokens=* delims= \" " +
		"%X IN " +
		"('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| " +
		"findstr /C:\"" + component_Removed + "\"') DO " +
		Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
		Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
		"RD /S /Q \"%X\" & RD /S /Q \"%X\"");
		Remove_Process.Start();
		Remove_Process.WaitForExit();
		
		component_Removed = "WindowsPowerShell";
		folder_Removed = "Program Files";
		Remove_Process.StartInfo.Arguments = ("/C FOR /F " +
		"\"tokens=* delims= \" " +
		"%X IN " +
		"('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| " +
		"findstr /C:\"" + component_Removed + "\"') DO " +
		Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
		Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
		"RD /S /Q \"%X\" & RD /S /Q \"%X\"");
		Remove_Process.Start();
		Remove_Process.WaitForExit();
		
		folder_Removed = "Program Files (x86)";
		Remove_Process.StartInfo.Arguments = ("/C FOR /F " +
		"\"tokens=* delims= \" " +
		"%X IN " +
		"('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| " +
		"findstr /C:\"" + component_Removed + "\"') DO " +
		Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
		Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
		"RD /S /Q \"%X\" & RD /S /Q \"%X\"");
		Remove_Process.Start();
		Remove_Process.WaitForExit();

		folder_Removed = "Windows\\System32";
		Remove_Process.StartInfo.Arguments = ("/C FOR /F " +
		"\"tokens=* delims= \" " +
		"%X IN " +
		"('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| " +
		"findstr /C:\"" + component_Removed + "\"') DO " +
		Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
		Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
		"RD /S /Q \"%X\" & RD /S /Q \"%X\"");
		Remove_Process.Start();
		Remove_Process.WaitForExit();
		
		folder_Removed = "Windows\\SysWOW64";
		Remove_Process.StartInfo.Arguments = ("/C FOR /F " +
		"\"tokens=* delims= \" " +
		"%X IN " +
		"('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| " +
		"findstr /C:\"" + component_Removed + "\"') DO " +
		Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
		Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
		"RD /S /Q \"%X\" & RD /S /Q \"%X\"");
		Remove_Process.Start();
		Remove_Process.WaitForExit();
		
		component_Removed = "PowerShell";
		folder_Removed = "Windows\\diagnostics";
		Remove_Process.StartInfo.Arguments = ("/C FOR /F " +
		"\"tokens=* delims= \" " +
		"%X IN " +
		"('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " +
		"\"*" + component_Removed + "*\"') DO " +
		Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
		Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
		"DEL /F /Q /A:A \"%X\"");
		Remove_Process.Start();
		Remove_Process.WaitForExit();

		folder_Removed = "Windows\\Help";
		Remove_Process.StartInfo.Arguments = ("/C FOR /F " +
		"\"tokens=* delims= \" " +
		"%X IN " +
		"('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " +
		"\"*" + component_Removed + "*\"') DO " +
		Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
		Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
		"DEL /F /Q /A:A \"%X\"");
		Remove_Process.Start();
		Remove_Process.WaitForExit();
	
		folder_Removed = "Windows\\PolicyDefinitions";
		Remove_Process.StartInfo.Arguments = ("/C FOR /F " +
		"\"tokens=* delims= \" " +
		"%X IN " +
		"('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " +
		"\"*" + component_Removed + "*\"') DO " +
		Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
		Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
		"DEL /F /Q /A:A \"%X\"");
		Remove_Process.Start();
		Remove_Process.WaitForExit();
		
		folder_Removed = "Windows\\System32\\migwiz";
		Remove_Process.StartInfo.Arguments = ("/C FOR /F " +
		"\"tokens=* delims= \" " +
		"%X IN " +
		"('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " +
		"\"*" + component_Removed + "*\"') DO " +
		Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
		Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
		"DEL /F /Q /A:A \"%X\"");
		Remove_Process.Start();
		Remove_Process.WaitForExit();

		folder_Removed = "Windows\\System32\\wdi";
		Remove_Process.StartInfo.Arguments = ("/C FOR /F " +
		"\"tokens=* delims= \" " +
		"%X IN " +
		"('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " +
		"\"*" + component_Removed + "*\"') DO " +
		Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
		Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
		"DEL /F /Q /A:A \"%X\"");
		Remove_Process.Start();
		Remove_Process.WaitForExit();

		component_Removed = "PowerShell";
		folder_Removed = "ProgramData\\Microsoft\\Windows\\Start Menu";
		Remove_Process.StartInfo.Arguments = ("/C FOR /F " +
		"\"tokens=* delims= \" " +
		"%X IN " +
		"('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " +
		"\"*" + component_Removed + "*\"') DO " +
		Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
		Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
		"DEL /F /Q /A:A \"%X\"");
		Remove_Process.Start();
		Remove_Process.WaitForExit();

		folder_Removed = "Users\\Default\\AppData\\Local\\Microsoft\\Windows\\WinX";
		Remove_Process.StartInfo.Arguments = ("/C FOR /F " +
		"\"tokens=* delims= \" " +
		"%X IN " +
		"('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " +
		"\"*" + component_Removed + "*\"') DO " +
		Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
		Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
		"DEL /F /Q /A:A \"%X\"");
		Remove_Process.Start();
		Remove_Process.WaitForExit();

		component_Removed = "Microsoft.PowerShell";
		folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
		Remove_Process.StartInfo.Arguments = ("/C FOR /F " +
		"\"tokens=* delims= \" " +
		"%X IN " +
		"('REG QUERY \"" + folder_Removed + "\" /S /K /F " +
		"\"*" + component_Removed + "*\"') DO " +
		Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
		Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
		"REG DELETE \"%X\" /F");
		Remove_Process.Start();
		Remove_Process.WaitForExit();

		component_Removed = "PowerShell";
		folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft";
		Remove_Process.StartInfo.Arguments = ("/C FOR /F " +
		"\"tokens=* delims= \" " +
		"%X IN " +
		"('REG QUERY \"" + folder_Removed + "\" /S /K /F " +
		"\"*" + component_Removed + "*\"') DO " +
		Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
		Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
		"REG DELETE \"%X\" /F");
		Remove_Process.Start();
		Remove_Process.WaitForExit();

		folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\EventLog";
		Remove_Process.StartInfo.Arguments = ("/C FOR /F " +
		"\"tokens=* delims= \" " +
		"%X IN " +
		"('REG QUERY \"" + folder_Removed + "\" /S /K /F " +
		"\"*" + component_Removed + "*\"') DO " +
		Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
		Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
		"REG DELETE \"%X\" /F");	
		Remove_Process.Start();
		Remove_Process.WaitForExit();
		
		Remove_Process.Close();
	} catch (Exception e) {
		exp = e;
		error = ("" + e.Message + "");
		RemoverApply_Error();
	}
}

private void FeaturesCleanup_WindowsSearch() {
	string error;
	Exception exp = null;
	
	try {
		if (ProtectWindowsFeaturesandNetFramework.Checked == false) {
			component_Removed = "windowssearch";
			folder_Removed = "Windows\\winsxs\\Manifests";
			Remove_Process.StartInfo.Arguments = ("/C FOR /F " +
			"\"tokens=* delims= \" " +
			"%X IN " +
			"('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " +
			"\"*" + component_Removed + "*\"') DO " +
			Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
			Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
			"DEL /F /Q /A:A \"%X\"");
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			component_Removed = "windows-search";
			folder_Removed = "Windows\\winsxs\\Manifests";
			Remove_Process.StartInfo.Arguments = ("/C FOR /F " +
			"\"tokens=* delims= \" " +
			"%X IN " +
			"('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " +
			"\"*" + component_Removed + "*\"') DO " +
			Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
			Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
			"DEL /F /Q /A:A \"%X\"");
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			component_Removed = "windows-s..ilenotify.resources";
			folder_Removed = "Windows\\winsxs\\Manifests";
			Remove_Process.StartInfo.Arguments = ("/C FOR /F " +
			"\"tokens=* delims= \" " +
			"%X IN " +
			"('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " +
			"\"*" + component_Removed + "*\"') DO " +
			Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
			Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
			"DEL /F /Q /A:A \"%X\"");
			Remove_Process.Start();
			Remove_Process.WaitForExit();

			component_Removed = "WindowsSearchEngine";
			folder_Removed = "Windows\\winsxs";
			Remove_Process.StartInfo.Arguments = ("/C FOR /F " +
			"\"tokens=* delims= \" " +
			"%X IN " +
			"('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " +
			"\"*" + component_Removed + "*\"') DO " +
			Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
			Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
			"DEL /F /Q /A:A \"%X\"");
			Remove_Process.Start();
			Remove_Process.WaitForExit();
		}

		component_Removed = "windowssearch";
		folder_Removed = "Windows\\winsxs";
		Remove_Process.StartInfo.Arguments = ("/C FOR /F " +
		"\"tokens=* delims= \" " +
		"%X IN " +
		"('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| " +
		"findstr /C:\"" + component_Removed + "\"') DO " +
		Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
		Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
		"RD /S /Q \"%X\" & RD /S /Q \"%X\"");
		Remove_Process.Start();
		Remove_Process.WaitForExit();

		folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
		Remove_Process.StartInfo.Arguments = ("/C FOR /F " +
		"\"tokens=* delims= \" " +
		"%X IN " +
		"('REG QUERY \"" + folder_Removed + "\" /S /K /F " +
		"\"*" + component_Removed + "*\"') DO " +
		Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
		Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
		"REG DELETE \"%X\" /F");	
		Remove_Process.Start();
		Remove_Process.WaitForExit();

		component_Removed = "windows-search";
		folder_Removed = "Windows\\winsxs";
		Remove_Process.StartInfo.Arguments = ("/C FOR /F " +
		"\"tokens=* delims= \" " +
		"%X IN " +
		"('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| " +
		"findstr /C:\"" + component_Removed + "\"') DO " +
		Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
		Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
		"RD /S /Q \"%X\" & RD /S /Q \"%X\"");
		Remove_Process.Start();
		Remove_Process.WaitForExit();

		folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
		Remove_Process.StartInfo.Arguments = ("/C FOR /F " +
		"\"tokens=* delims= \" " +
		"%X IN " +
		"('REG QUERY \"" + folder_Removed + "\" /S /K /F " +
		"\"*" + component_Removed + "*\"') DO " +
		Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
		Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
		"REG DELETE \"%X\" /F");	
		Remove_Process.Start();
		Remove_Process.WaitForExit();

		component_Removed = "windows-s..ilenotify.resources";
		folder_Removed = "Windows\\winsxs";
		Remove_Process.StartInfo.Arguments = ("/C FOR /F " +
		"\"tokens=* delims= \" " +
		"%X IN " +
		"('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| " +
		"findstr /C:\"" + component_Removed + "\"') DO " +
		Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
		Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
		"RD /S /Q \"%X\" & RD /S /Q \"%X\"");
		Remove_Process.Start();
		Remove_Process.WaitForExit();

		folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
		Remove_Process.StartInfo.Arguments = ("/C FOR /F " +
		"\"tokens=* delims= \" " +
		"%X IN " +
		"('REG QUERY \"" + folder_Removed + "\" /S /K /F " +
		"\"*" + component_Removed + "*\"') DO " +
		Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
		Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
		"REG DELETE \"%X\" /F");
		Remove_Process.Start();
		Remove_Process.WaitForExit();

		component_Removed = "WSearchMigPlugin";
		folder_Removed = "Windows\\winsxs";
		Remove_Process.StartInfo.Arguments = ("/C FOR /F " +
		"\"tokens=* delims= \" " +
		"%X IN " +
		"('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " +
		"\"*" + component_Removed + "*\"') DO " +
		Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
		Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
		"DEL /F /Q /A:A \"%X\"");
		Remove_Process.Start();
		Remove_Process.WaitForExit();
		
		Remove_Process.Close();
	} catch (Exception e) {
		exp = e;
		error = ("" + e.Message + "");
		RemoverApply_Error();
	}
}
}
}
