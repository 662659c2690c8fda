/*
 * Applies the chosen setting for the BITS service to a Windows image mounted under
 * WR8_MountFolder, whose registry hives are loaded as HKEY_LOCAL_MACHINE\WR8_System and
 * WR8_Software. The fourth attribute of the current XML list entry (index i) selects either a
 * service start mode, written directly with Registry.SetValue, or full removal. Removal is a chain
 * of command lines sent through the shared Remove_Process. Each one finds files, folders or
 * registry keys by name, gives ownership and full control to the Administrators group with SetACL,
 * then deletes them. Errors go to RemoverApply_Error, and progress is reported through
 * bGW_RemoverApply after the try block, on the error path too.
 */
using Microsoft.Win32;
using System;
using System.DirectoryServices;
using System.Media;
using System.Windows.Forms;
namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Relies on the fields i, Xml_Temp_BelraTro_List, Remove_Process, WR8_MountFolder and
        /// Folder_Apps being set before the call. It overwrites the shared fields component_Removed
        /// and folder_Removed, so after a removal they hold the last identifier and the Classes
        /// path.
        /// </summary>
        private void Services_BackgroundIntelligentTransferService() { Exception exn; string exnMsg = null;
                exn = null;
                // An exception from the XML lookup, a registry write or a process launch skips
                // every later step, so the remaining commands of the removal chain are not
                // started.
                try
                {
                    // Service key name used by the four start-mode branches, giving for example
                    // HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\BITS.
                    component_Removed = "BITS";
                    // Option 1 sets Start 2 (automatic) plus DelayedAutostart 1, which gives a
                    // delayed automatic start. The values are passed as strings, and with
                    // RegistryValueKind.DWord SetValue converts "2" to the number 2. Attribute
                    // index 3 is the fourth attribute by position, so the attribute order in the
                    // XML matters. A value outside 1 to 5 changes nothing in the image.
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1") { Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "Start", "2", RegistryValueKind.DWord); Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "DelayedAutostart", "1", RegistryValueKind.DWord); }
                    // Option 2 is plain automatic start. DelayedAutostart is written as 0, so a
                    // delay left by an earlier option 1 is cleared.
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2") { Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "Start", "2", RegistryValueKind.DWord); Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "DelayedAutostart", "0", RegistryValueKind.DWord); }
                    // Option 3 sets Start 3, which is manual (demand) start. DelayedAutostart is
                    // left as it was.
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3") { Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "Start", "3", RegistryValueKind.DWord); }
                    // Option 4 sets Start 4, which disables the service.
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4") { Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "Start", "4", RegistryValueKind.DWord); }
                    // Option 5 removes the component from the image instead of configuring it.
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5")
                    {
                        // Name fragment matched against component store folder names, manifest
                        // file names and SideBySide winner keys in the next three commands.
                        component_Removed = "windows-bits";
                        folder_Removed = @"Windows\winsxs";
                        // FOR /F with tokens=* and empty delims puts each whole output line,
                        // spaces included, into %X. DIR /A:D /B /S lists every folder under winsxs
                        // as a bare full path. The pipe is escaped as ^| so it belongs to the
                        // inner command, where findstr keeps lines containing the fragment as a
                        // literal, case-sensitive substring. For each match SetACL makes
                        // S-1-5-32-544, the built-in Administrators group, the owner and grants it
                        // full control through subfolders and files, then RD removes the tree.
                        // Commands joined by & run even if the one before fails.
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                        Remove_Process.Start();
                        // WHERE /r searches the Manifests folder recursively for file names
                        // matching *windows-bits*. Each hit is unlocked the same way and deleted
                        // with DEL /F /Q, where /A:A limits deletion to files that carry the
                        // archive attribute.
                        folder_Removed = @"Windows\winsxs\Manifests"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                        Remove_Process.Start();
                        // REG QUERY /S /K /F searches key names below Winners for the fragment and
                        // prints full key paths. FOR passes each path to SetACL with -ot reg and
                        // then to REG DELETE /F, which removes the key without a prompt.
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                        Remove_Process.Start();
                        // Each WaitForExit blocks on the command launched just before it through
                        // Remove_Process. Commands started earlier without a wait may still be
                        // running, so these searches can overlap.
                        Remove_Process.WaitForExit();
                        // Second name fragment. Any file whose name contains it under Downloader,
                        // System32 or SysWOW64 is deleted by the next three commands.
                        component_Removed = "qmgr";
                        folder_Removed = @"ProgramData\Microsoft\Network\Downloader";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                        Remove_Process.Start();
                        folder_Removed = @"Windows\System32"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                        Remove_Process.Start();
                        // SysWOW64 is searched the same way. If WHERE finds nothing there, FOR
                        // receives no lines on standard output and no deletion runs.
                        folder_Removed = @"Windows\SysWOW64"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        // Deletes the service key itself by its fixed path, without a search.
                        // Ownership and full control come first, then REG DELETE /F removes the
                        // key together with its subkeys.
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\BITS"; Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                        Remove_Process.Start();
                        // From here each step searches the whole Classes tree of the image for
                        // keys whose names contain the given identifier, and deletes them as at
                        // the SideBySide step. The identifier is wrapped in wildcards on both
                        // sides, so any key name containing it is removed.
                        component_Removed = "1ecca34c-e88a-44e3-8d6a-8921bde9e452";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        component_Removed = "bb6df56b-cace-11dc-9992-0019b93a3a84"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                        Remove_Process.Start();
                        component_Removed = "659cdea7-489e-11d9-a9cd-000d56965251"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        component_Removed = "03ca98d6-ff5d-49b8-abc6-03dd84127020"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                        Remove_Process.Start();
                        component_Removed = "6d18ad12-bde3-4393-b311-099c346e6df9"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        component_Removed = "F087771F-D74F-4C1A-BB8A-E16ACA9124EA"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                        Remove_Process.Start();
                        component_Removed = "4991d34b-80a1-4291-83b6-3328366b9097"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        component_Removed = "69AD4AEE-51BE-439b-A92C-86AE490E8B30"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                        Remove_Process.Start();
                        // The AppID key named after the service is removed by fixed path, like the
                        // service key.
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\AppID\BITS"; Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        component_Removed = "1AF4F612-3B71-466F-8F58-7B6F73AC57AD"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                        Remove_Process.Start();
                        component_Removed = "5CE34C0D-0DC9-4C1F-897C-DAA1B78CEE7C"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        component_Removed = "01B7BD23-FB88-4A77-8490-5891D3E4653A"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                        Remove_Process.Start();
                        component_Removed = "97EA99C7-0186-4AD4-8DF9-C5B4E0ED6B22"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        component_Removed = "CA51E165-C365-424C-8D41-24AAA4FF3C40"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                        Remove_Process.Start();
                        component_Removed = "59F5553C-2031-4629-BB18-2645A6970947"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        component_Removed = "5CE34C0D-0DC9-4C1F-897C-DAA1B78CEE7C"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                        Remove_Process.Start();
                        component_Removed = "16F41C69-09F5-41D2-8CD8-3C08C47BC8A8"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        component_Removed = "37668D37-507E-4160-9316-26306D150B12"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                        Remove_Process.Start();
                        component_Removed = "19C613A0-FCB8-4F28-81AE-897C3D078F81"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        component_Removed = "CA29D251-B4BB-4679-A3D9-AE8006119D54"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                        Remove_Process.Start();
                        component_Removed = "1DED80A7-53EA-424F-8A04-17FEA9ADC4F5"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                        Remove_Process.Start();
                        component_Removed = "084F6593-3800-4E08-9B59-99FA59ADDF82"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        component_Removed = "D993E603-4AA4-47C5-8665-C20D39C2BA4F"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                        Remove_Process.Start();
                        component_Removed = "8BAEBA9D-8F1C-42C4-B82C-09AE79980D25"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes"; Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        // Close frees the handle of the last launched command. It is only reached
                        // on the removal path, so options 1 to 4 never touch Remove_Process.
                        Remove_Process.Close();
                    }
                }
                catch (Exception ex)
                {
                    exn = ex;
                    exnMsg = "" + exn.Message + "";
                    // On failure the handler is called and the method continues to the progress
                    // report instead of rethrowing.
                    RemoverApply_Error();
                }
            // Runs after both the success path and the catch path, so the worker reports
            // totalCompo for this component either way. The value comes from the shared field and
            // is not changed here.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
