using System;
using System.Windows.Forms;
using Microsoft.Win32;
namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {

        private void Services_SystemEventNotificationService()
        {
            String message;
            Exception e;

            e = null;

            try
            {
                component_Removed = "SENS";
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1")
                {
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
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "Start", "3", RegistryValueKind.DWord);
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4")
                {
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "Start", "4", RegistryValueKind.DWord);
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5")
                {
                    ////////////// REMOVE FILES ////////////////////
                    component_Removed = "windows-sens-service";

                    // Remove WinSxS Files
                    folder_Removed = "Windows\\WinSxS";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('DIR /A:D /B /S " + "\"" + "" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:" + "\"" + "" + component_Removed + "" + "\"" + "') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"" + "";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Remove Manifest Files
                    folder_Removed = "Windows\\WinSxS\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + "" + WR8_MountFolder + "\\" + folder_Removed + "" + "\" " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"" + "";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Remove SxS Winner Keys
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + "" + folder_Removed + "" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\"" + " /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Remove DLL
                    component_Removed = "Sens.dll";

                    // Remove System32 files
                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + "" + WR8_MountFolder + "\\" + folder_Removed + "" + "\" " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"" + "";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Remove SysWOW64 files
                    folder_Removed = "Windows\\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + "" + WR8_MountFolder + "\\" + folder_Removed + "" + "\" " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"" + "";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    ////////////// REMOVE KEYS //////////////////////

                    // Remove service key
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\SENS";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "" + folder_Removed + "" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "" + folder_Removed + "" + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + "" + folder_Removed + "" + "\"" + " /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Remove Notifications key
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Winlogon\Notifications\Components\Sens";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "" + folder_Removed + "" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "" + folder_Removed + "" + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + "" + folder_Removed + "" + "\"" + " /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.Close();
                }

            }

            catch (Exception ex)
            {
                e = ex;
                message = "" + e.Message + "";
                RemoverApply_Error();
            }

            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
