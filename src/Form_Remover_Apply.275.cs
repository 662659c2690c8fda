/*
 * Applies a chosen setting for one Windows service, either WLAN AutoConfig or Work Folders, to an
 * offline Windows image whose registry and files sit under HKLM\WR8_System, HKLM\WR8_Software and
 * WR8_MountFolder. Each method reads a mode digit from the fourth attribute of XML node i in
 * Xml_Temp_BelraTro_List. Modes 1 to 4 rewrite the service's Start and DelayedAutostart values.
 * Mode 5 runs a series of cmd commands through the shared Remove_Process that take ownership of
 * matching files and keys with SetACL and then delete them. The form fields component_Removed and
 * folder_Removed are overwritten before each step, and every call ends by reporting totalCompo to
 * bGW_RemoverApply.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Diagnostics;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Handles WLAN AutoConfig (service key WlanSvc). The five mode checks are independent if
        /// statements on the same attribute, so at most one branch runs. Any value other than "1"
        /// to "5" changes nothing, but progress is still reported at the end.
        /// </summary>
        private void Services_WLANAutoConfigService()
        {
            // Any exception in any branch, whether from the XML lookup, a registry write or a
            // process start, is routed to RemoverApply_Error instead of leaving the method.
            try
            {
                // Seleziono La STRINGA da Rimuovere.
                component_Removed = "WlanSvc";
                
                #region Delayed_Auto
                // Attributes.Item(3) is the fourth attribute of the current node, and i is a form
                // field, so it must point at the WLAN entry before this method is called.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1")
                {
                    // Avvio Automatico.
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", @"Start", @"2", RegistryValueKind.DWord);
				
                    // Avvio Ritardato.
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", @"DelayedAutostart", @"1", RegistryValueKind.DWord);
                }
                #endregion
                #region Auto
                // Mode 2 differs from mode 1 only in writing DelayedAutostart as 0, so switching
                // from delayed to plain automatic start clears the flag left behind by mode 1.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2")
                {
                    // Avvio Automatico (Senza Ritardo).
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", @"Start", @"2", RegistryValueKind.DWord);
				
                    // Disabilitazione dell'Avvio Ritardato.
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", @"DelayedAutostart", @"0", RegistryValueKind.DWord);
                }
                #endregion
                #region Manual
                // Modes 3 and 4 write only Start and leave any existing DelayedAutostart value
                // unchanged.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3")
                {
                    // Avvio Manuale.
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", @"Start", @"3", RegistryValueKind.DWord);
                }
                #endregion
                #region Disabled
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4")
                {
                    // Disabilito il Servizio.
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", @"Start", @"4", RegistryValueKind.DWord);
                }
                #endregion
                #region Remove
                // Removal works in passes. Each pass sets component_Removed and folder_Removed,
                // builds a cmd line in which FOR /F runs a search, and for every result line %X
                // first makes S-1-5-32-544 (the built-in Administrators group) owner, recursively,
                // then grants it full control, and only then deletes the item. This ordering
                // matters because the delete would fail on items that Administrators cannot yet
                // modify.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5")
                {
                    #region WR8_#winxs Folder
                    // "windows-wlansvc" is matched as a substring of the full directory paths that
                    // DIR lists, so it catches every winsxs component directory whose path
                    // contains that text.
                    component_Removed = "windows-wlansvc";
                    folder_Removed = @"Windows\winsxs";
                    // "tokens=* delims= " makes %X hold the whole output line, so paths with
                    // spaces stay intact. The ^ before the pipe keeps cmd from splitting the outer
                    // command at that point, so the pipe runs inside the FOR's inner command. DIR
                    // /A:D /B /S lists only directories, as bare full paths, and findstr /C: keeps
                    // lines containing the literal text. Matching directories are removed with RD
                    // /S /Q.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
 
                    folder_Removed = @"Windows\winsxs\Manifests";
                    // WHERE /r searches the Manifests tree recursively for file names matching
                    // *windows-wlansvc*, with the text allowed anywhere in the name. The DEL /A:A
                    // switch selects only files whose archive attribute is set.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
            
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // REG QUERY /S /K /F searches key names only, recursively, with wildcards on
                    // both sides. Each matching key path under SideBySide\Winners is then taken
                    // over with SetACL -ot reg and deleted with REG DELETE /F, which skips the
                    // confirmation prompt.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // The WaitForExit calls are placed after groups of Start calls, so the method
                    // pauses at these points before it moves on to the next set of paths.
                    Remove_Process.WaitForExit();
                    #endregion
                    #region Windows Folder
                    // From here the search text is a file-name prefix without a leading wildcard:
                    // the pattern "wlansvc*" matches names that begin with wlansvc, such as
                    // wlansvc.dll or wlansvc.dll.mui.
                    component_Removed = "wlansvc";
                    // PolicyDefinitions is searched recursively, so matching files in its language
                    // subfolders are removed as well.
                    folder_Removed = @"Windows\PolicyDefinitions";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    #endregion
                    #region System32 Folder SysWOW64 Folder
                    // The same prefix search is run on System32 and then on SysWOW64, so each
                    // component name is removed from both the 64-bit and 32-bit system folders.
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    // The next passes repeat the System32 and SysWOW64 pair, each for a different
                    // name prefix assigned to component_Removed.
                    component_Removed = "wlanapi";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    component_Removed = "wlanmsm";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                
                    component_Removed = "wlansec";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    component_Removed = "wlanhlp";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    // The trailing dot narrows the pattern to "wfdprov.*". It matches wfdprov.dll
                    // but not a longer name such as wfdprovider.dll, which the plain prefix would
                    // also catch.
                    component_Removed = "wfdprov.";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // With the extension included, the pattern "wlan.mof*" matches wlan.mof and
                    // names that extend it, but not other wlan files.
                    component_Removed = "wlan.mof";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    #endregion
                    #region PLA_Folder
                    // The PLA folder is searched for files whose names begin with
                    // Report.System.Wireless.
                    component_Removed = "Report.System.Wireless";
                    folder_Removed = @"Windows\PLA";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    #endregion
                    #region Registry
                    // This name is reused both as an exact key-name match and in the fixed service
                    // key paths below.
                    component_Removed = "WlanSvc";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control";
                    // /E turns the /F search into an exact match, so under Control only keys named
                    // exactly WlanSvc are deleted, not keys that merely contain that text.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F /E """ + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
 
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\WlanSvc";
                    // For a single known key there is no FOR loop: SetACL and REG DELETE act
                    // directly on the full path held in folder_Removed.
                    Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                    Remove_Process.Start();

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\WlanSvc";
                    // This deletes the service definition key, the same key that modes 1 to 4
                    // write Start and DelayedAutostart to.
                    Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                    Remove_Process.Start();

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\EventLog\System\WlanSvc";
                    // Removes the WlanSvc event source entry from the System event log key.
                    Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    #endregion
                    // Close runs only at the end of the remove branch, so in modes 1 to 4
                    // Remove_Process is not touched.
                    Remove_Process.Close();
                }
                #endregion
            }
            catch (Exception)
            {
                // Errors are not rethrown. The progress report below runs after this handler, so
                // progress is reported whether the method succeeds or fails.
                RemoverApply_Error();
            }
            // The report happens outside the try block, so it runs once per call in every case,
            // including unknown mode values.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #region WorkFolders
        /// <summary>
        /// Handles the Work Folders service (key workfolderssvc). It uses the same mode attribute
        /// and the same registry writes as the WLAN method, but its removal branch searches fewer
        /// places and deletes registry keys by name.
        /// </summary>
        private void Services_WorkFoldersService()
        {
            // As above, any failure goes to RemoverApply_Error, and progress is still reported
            // afterwards.
            try
            {
                // Seleziono La STRINGA da Rimuovere.
                component_Removed = "workfolderssvc";
                
                #region Delayed_Auto
                // As in the WLAN method, this reads the fourth attribute of node i, and values "1"
                // and "2" both set Start to 2, differing only in DelayedAutostart.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1")
                {
                    // Avvio Automatico.
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", @"Start", @"2", RegistryValueKind.DWord);
                    
                    // Avvio Ritardato.
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", @"DelayedAutostart", @"1", RegistryValueKind.DWord);
                }
                #endregion
                #region Auto
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2")
                {
                    // Avvio Automatico (Senza Ritardo).
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", @"Start", @"2", RegistryValueKind.DWord);
                    
                    // Disabilitazione dell'Avvio Ritardato.
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", @"DelayedAutostart", @"0", RegistryValueKind.DWord);
                }
                #endregion
                #region Manual
                // Manual start writes 3 to Start and leaves DelayedAutostart as it was.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3")
                {
                    // Avvio Manuale.
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", @"Start", @"3", RegistryValueKind.DWord);
                }
                #endregion
                #region Disabled
                // Disabling writes 4 to Start and does not delete anything.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4")
                {
                    // Disabilito il Servizio.
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", @"Start", @"4", RegistryValueKind.DWord);
                }
                #endregion
                #region Remove
                // The removal branch is shorter here: a file search across three folders, then one
                // fixed service key and two key-name searches under Classes.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5")
                {
                    #region WR8_#winxs Folder
                    // Including ".dll" in the search text narrows the WHERE pattern to
                    // "workfolderssvc.dll*". That matches workfolderssvc.dll and
                    // workfolderssvc.dll.mui, but no other workfolderssvc files.
                    component_Removed = "workfolderssvc.dll";
                    // Unlike the WLAN branch, winsxs is searched here for files with WHERE rather
                    // than for directories with DIR, so matching files are deleted and their
                    // component directories are left in place.
                    folder_Removed = @"Windows\winsxs";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
 
                    // The same file pattern is then applied to System32 and SysWOW64.
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    // The method pauses here before the registry deletions start.
                    Remove_Process.WaitForExit();
                    #endregion
                    #region Registry
                    // Deleting the service key removes the values that modes 1 to 4 write for this
                    // service.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\workfolderssvc";
                    Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                    Remove_Process.Start();

                    // Keys under Classes whose names contain this text anywhere are found
                    // recursively and deleted. The wildcards on both sides also match keys whose
                    // names wrap the text in braces.
                    component_Removed = "712cedb9-16a4-4f79-801d-7de24d8c706ef";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // This is a second search of Classes, built the same way, for a different
                    // name.
                    component_Removed = "16986d82-12a9-4dd8-a72b-2a40d8a9ceeef";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    #endregion
                    // As in the WLAN method, Close is reached only when mode 5 completes without
                    // an exception.
                    Remove_Process.Close();
                }
                #endregion
            }
            catch (Exception)
            {
                // The exception detail is discarded, and RemoverApply_Error is the only error
                // path.
                RemoverApply_Error();
            }
            // Reports the same totalCompo value as the WLAN method, once per call, whatever branch
            // ran.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
    }
}
