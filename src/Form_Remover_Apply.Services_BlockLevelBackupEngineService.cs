using System;
namespace BelraTro {
    public partial class Form_Remover_Apply: System.Windows.Forms.Form {
        private void Services_BlockLevelBackupEngineService() {
            string errorMessage = null;
            Exception errorWR8 = null;
            try {
                component_Removed = "wbengine";
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1") {
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001" + "\\Services\\" + component_Removed, "Start", "2", Microsoft.Win32.RegistryValueKind.DWord);
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001" + "\\Services\\" + component_Removed, "DelayedAutostart", "1", Microsoft.Win32.RegistryValueKind.DWord);
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2") {
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001" + "\\Services\\" + component_Removed, "Start", "2", Microsoft.Win32.RegistryValueKind.DWord);
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001" + "\\Services\\" + component_Removed, "DelayedAutostart", "0", Microsoft.Win32.RegistryValueKind.DWord);
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3") {
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001" + "\\Services\\" + component_Removed, "Start", "3", Microsoft.Win32.RegistryValueKind.DWord);
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4") {
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001" + "\\Services\\" + component_Removed, "Start", "4", Microsoft.Win32.RegistryValueKind.DWord);
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5") {
                    component_Removed = "windows-blb";
                    folder_Removed = "Windows\\winsxs";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "" + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "Windows\\winsxs\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "" + "\" \"*" + component_Removed + "" + "*\"') DO " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows" + "\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "" + "*\"') DO " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "windows-b..roxy-main.resources";
                    folder_Removed = "Windows\\winsxs";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "" + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "Windows\\winsxs\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "" + "\" \"*" + component_Removed + "" + "*\"') DO " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows" + "\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "" + "*\"') DO " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "windows-b..gine-main.resources";
                    folder_Removed = "Windows\\winsxs";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "" + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "Windows\\winsxs\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "" + "\" \"*" + component_Removed + "" + "*\"') DO " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows" + "\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "" + "*\"') DO " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "windows-b..ents-main.resources";
                    folder_Removed = "Windows\\winsxs";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "" + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "Windows\\winsxs\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "" + "\" \"*" + component_Removed + "" + "*\"') DO " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows" + "\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "" + "*\"') DO " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "wbengine";
                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "" + "\" \"*" + component_Removed + "" + "*\"') DO " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "Windows\\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "" + "\" \"*" + component_Removed + "" + "*\"') DO " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "blb_ps";
                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "" + "\" \"*" + component_Removed + "" + "*\"') DO " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "Windows\\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "" + "\" \"*" + component_Removed + "" + "*\"') DO " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "blbres";
                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "" + "\" \"*" + component_Removed + "" + "*\"') DO " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "Windows\\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "" + "\" \"*" + component_Removed + "" + "*\"') DO " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "wbadmin";
                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "" + "\" \"*" + component_Removed + "" + "*\"') DO " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "Windows\\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "" + "\\" + folder_Removed + "" + "\" \"*" + component_Removed + "" + "*\"') DO " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001" + "\\Services\\wbengine";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "" + "\\SetACL.exe -on \"" + folder_Removed + "" + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "" + "\\SetACL.exe -on \"" + folder_Removed + "" + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "" + "\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001" + "\\Services\\EventLog\\System\\wbengine";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "" + "\\SetACL.exe -on \"" + folder_Removed + "" + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "" + "\\SetACL.exe -on \"" + folder_Removed + "" + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "" + "\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "37734C4D-FFA8-4139-9AAC-60FBE55BF3DF";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "" + "*\"') DO " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec c" + "ont_obj -silent & " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot reg -actn ace" + " -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "C3B65D83-FB15-4e3f-BA04-097D1E2B5AC1";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "" + "*\"') DO " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec c" + "ont_obj -silent & " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot reg -actn ace" + " -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "E3633C03-DF7A-41E0-B903-CC349A05E021";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "" + "*\"') DO " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec c" + "ont_obj -silent & " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot reg -actn ace" + " -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "A2DBE0E9-E0F7-4A8F-9F9B-471C1CD02136";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "" + "*\"') DO " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec c" + "ont_obj -silent & " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot reg -actn ace" + " -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "82EC4AAB-3E3F-47B5-85F2-AB0025BB1E9C";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "" + "*\"') DO " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec c" + "ont_obj -silent & " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot reg -actn ace" + " -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "E3633C03-DF7A-41E0-B903-CC349A05E021";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "" + "*\"') DO " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec c" + "ont_obj -silent & " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot reg -actn ace" + " -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "15B38462-B483-4888-90A0-DB1EAA601968";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "" + "*\"') DO " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec c" + "ont_obj -silent & " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot reg -actn ace" + " -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "84E21552-143F-42C8-9122-4EFD7A33C317";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "" + "*\"') DO " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec c" + "ont_obj -silent & " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot reg -actn ace" + " -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "11EC2CAE-0BFE-4027-9234-9052CDC269F3";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "" + "*\"') DO " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec c" + "ont_obj -silent & " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot reg -actn ace" + " -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "1A83A276-BEED-4655-8596-EC297A9083CA";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "" + "*\"') DO " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec c" + "ont_obj -silent & " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot reg -actn ace" + " -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "73E1F2F6-4562-4af7-B2FD-6427643AF458";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "" + "\" /S /K /F \"*" + component_Removed + "" + "*\"') DO " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec c" + "ont_obj -silent & " + Folder_Apps + "" + "\\SetACL.exe -on \"%X\" -ot reg -actn ace" + " -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
            } catch (Exception ex) {
                errorWR8 = ex;
                errorMessage = errorMessage + errorWR8.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
