/*
 * Applies the chosen setting for the workfolderssvc service to an image whose hives are loaded
 * under HKEY_LOCAL_MACHINE as WR8_System and WR8_Software. The choice is read from the fourth
 * attribute of the list entry at the shared index i. Values 1 to 4 set the service's Start value,
 * and 5 deletes its DLL, the DLL's localized .mui files and its registry keys. Deletion works
 * through shared fields: component_Removed and folder_Removed must be set before each call to
 * Files_Cleanup or Registry_Cleanup, which read them. Progress is reported to the background
 * worker after every run, whether or not anything matched or failed.
 */
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        private void Services_WorkFoldersService()
        {
            try
            {
                component_Removed = "workfolderssvc";

                // Value 1 gives automatic start (Start 2) with DelayedAutostart 1, so the service
                // starts late in boot; value 2 is automatic without delay.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1")
                {
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed
                        + @"", @"Start", @"2", Microsoft.Win32.RegistryValueKind.DWord);

                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed
                        + @"", @"DelayedAutostart", @"1", Microsoft.Win32.RegistryValueKind.DWord);
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2")
                {
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed
                        + @"", @"Start", @"2", Microsoft.Win32.RegistryValueKind.DWord);

                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed
                        + @"", @"DelayedAutostart", @"0", Microsoft.Win32.RegistryValueKind.DWord);
                }

                // Start 3 is manual start; any value outside 1 to 5 falls through every branch and
                // changes nothing.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3")
                {
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed
                        + @"", @"Start", @"3", Microsoft.Win32.RegistryValueKind.DWord);
                }

                // Start 4 disables the service but leaves its files and keys in place.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4")
                {
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed
                        + @"", @"Start", @"4", Microsoft.Win32.RegistryValueKind.DWord);
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5")
                {
                    component_Removed = "workfolderssvc.dll";
                    folder_Removed = @"Windows\System32\" + component_Removed + @"";
                    Files_Cleanup();
                    folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                    Files_Cleanup();

                    // Appends to the DLL name, so the next two cleanups look for
                    // workfolderssvc.dll.mui inside the Language_Extract subfolder of each system
                    // folder.
                    component_Removed = @"" + component_Removed + @".mui";

                    folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed + @"";
                    Files_Cleanup();

                    folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed + @"";
                    Files_Cleanup();

                    // component_Removed is reused here to hold a full key path rather than a file
                    // name.
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + @"workfolderssvc";
                    Registry_Cleanup();

                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\TypeLib\{16986d82-12a9-4dd8-a72b-2a40d8a9ceee}";
                    Registry_Cleanup();

                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\WINEVT\Publishers\{34a3697e-0f10-4e48-af3c-f869b5babebb}";
                    Registry_Cleanup();
                }
            }
            catch (System.Exception e)
            {
                // The message is kept only in a local; RemoverApply_Error is called without it.
                string errorMessage = @"" + e.Message + @"";

                RemoverApply_Error();
            }

            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
