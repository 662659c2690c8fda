/*
 * Applies one service setting from the current list entry to the Windows folder tree under
 * WR8_MountFolder and to the registry keys under HKLM\WR8_System and HKLM\WR8_Software. The shared
 * index i picks the entry in Xml_Temp_BelraTro_List, and its fourth attribute either sets the
 * AppReadiness start type or, for mode 5, deletes the service along with its files, event-log
 * keys, class keys and side-by-side components. Deletions run as shell command lines through the
 * shared Remove_Process. Each command is started and waited on before the next Arguments string is
 * built, and each one takes ownership, grants full access, then deletes. Part of the deletion runs
 * only if Temp.xml marks Immersive Control Panel for removal, and progress is reported at the end
 * whether or not an error occurred.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region Methods

        /// <summary>
        /// Handles the list entry at the shared index i, so the caller must set i and
        /// Xml_Temp_BelraTro_List first. The mode text in attribute 3 is compared with the literals
        /// "1" to "5" in separate if blocks, so at most one block runs. Any other value changes
        /// nothing, and only the progress report at the end happens.
        /// </summary>
        private void Services_AppReadinessService()
        {
            try
            {
                // Used as the key name under ControlSet001\Services for modes 1 to 4. Mode 5
                // overwrites this field several times, so each later step sets it again before
                // use.
                component_Removed = "AppReadiness";

                // Mode 1: Start 2 with DelayedAutostart 1 is the Windows service encoding for an
                // automatic start that is delayed. Because RegistryValueKind.DWord is given, the
                // string values are written as DWORD numbers.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1")
                {
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "Start", "2", Microsoft.Win32.RegistryValueKind.DWord);
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "DelayedAutostart", "1", Microsoft.Win32.RegistryValueKind.DWord);
                }

                // Mode 2 writes the same automatic start but sets DelayedAutostart to 0, so an
                // earlier delayed setting is switched off rather than left in place.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2")
                {
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "Start", "2", Microsoft.Win32.RegistryValueKind.DWord);
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "DelayedAutostart", "0", Microsoft.Win32.RegistryValueKind.DWord);
                }

                // Mode 3 writes Start 3, a manual start, and leaves any DelayedAutostart value as
                // it was.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3")
                {
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "Start", "3", Microsoft.Win32.RegistryValueKind.DWord);
                }

                // Mode 4 writes Start 4, which disables the service.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4")
                {
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "Start", "4", Microsoft.Win32.RegistryValueKind.DWord);
                }

                // Mode 5 removes the service instead of changing its start type. The steps run in
                // a fixed order: event channel cleanup, then an AppReadiness removal gated on
                // Temp.xml, then three side-by-side component groups.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5")
                {
                    component_Removed = "Windows-AppReadiness";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\WINEVT\Channels";
                    // The call passes no arguments, so the name and registry root it works on can
                    // only come from component_Removed and folder_Removed, which must be set just
                    // before it.
                    Registry_Cleanup_Recursive();

                    // Error_Code is reused here as a flag: "0" means no match has been found yet,
                    // and "1" means the AppReadiness files and keys below are to be deleted.
                    Error_Code = "0";

                    var Xml_Unvalid_Lines = new System.Xml.XmlDocument();
                    // Temp.xml is read from disk at this point, so the check sees the selections
                    // as currently saved. A missing or malformed file throws, and the catch then
                    // ends the method.
                    Xml_Unvalid_Lines.Load(Folder_Apps + @"\Temp.xml");

                    // Each Element's attributes are read by position: 0 as the group, 1 as the
                    // item name and 2 as its state.
                    var Xml_Temp_BelraTro_List_UI_Apps = Xml_Unvalid_Lines.GetElementsByTagName("Element");

                    // This loop's i is a local counter, separate from the shared index used above.
                    // The loop scans every Element and never breaks, so a match anywhere sets the
                    // flag. For example, an element with attributes ("Remove - Modern UI Apps",
                    // "Immersive Control Panel", "OK") sets it to "1".
                    for (int i = 0; i < Xml_Temp_BelraTro_List_UI_Apps.Count; i++)
                    {
                        if (Xml_Temp_BelraTro_List_UI_Apps.Item(i).Attributes.Item(0).InnerText == "Remove - Modern UI Apps")
                        {
                            // Both "true" and "OK" count as selected; any other state text leaves
                            // the flag at "0".
                            if (Xml_Temp_BelraTro_List_UI_Apps.Item(i).Attributes.Item(2).InnerText == "true" || Xml_Temp_BelraTro_List_UI_Apps.Item(i).Attributes.Item(2).InnerText == "OK")
                            {
                                if (Xml_Temp_BelraTro_List_UI_Apps.Item(i).Attributes.Item(1).InnerText == "Immersive Control Panel")
                                {
                                    Error_Code = "1";
                                }
                            }
                        }
                    }

                    // Everything in this block is skipped unless the scan found the selection, but
                    // the side-by-side cleanup after it still runs.
                    if (Error_Code == "1")
                    {
                        // Resets the field from the event-channel name set for mode 5 back to the
                        // plain service name, which the folder search below matches on.
                        component_Removed = "AppReadiness";
                        folder_Removed = "Windows";

                        // In FOR /F, each line printed by the inner command becomes %X, and
                        // tokens=* with empty delims keeps paths that contain spaces whole. The
                        // pipe is escaped with ^ so that it belongs to the inner command. DIR /A:D
                        // /B /S lists every folder under the Windows tree, and findstr /C: keeps
                        // the paths that contain the name as a literal substring. Each kept path
                        // gets a new owner, then full access, then is removed. The & separators
                        // run each part whether or not the previous one succeeded.
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                        Remove_Process.Start();
                        // Waiting keeps the commands strictly in sequence, because Remove_Process
                        // is reused and its Arguments are rewritten for the next step straight
                        // afterwards.
                        Remove_Process.WaitForExit();

                        // WHERE /r with the pattern name plus * matches files whose names start
                        // with AppReadiness.dll, which includes longer names such as a .dll.mui.
                        // DEL with /A:A matches only files that carry the archive attribute.
                        component_Removed = @"AppReadiness.dll";
                        folder_Removed = @"Windows\System32";

                        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        // Repeats the same file search in SysWOW64, reusing the component_Removed
                        // value from the System32 step.
                        folder_Removed = @"Windows\SysWOW64";

                        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        component_Removed = @"appreadiness_";
                        // Files under WinSxS\FileMaps whose names begin with this prefix are
                        // deleted in the same way.
                        folder_Removed = @"Windows\WinSxS\FileMaps";

                        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\AppReadiness";

                        // Fixed registry keys are deleted directly, without a search. Ownership
                        // and full access are applied to the key and all its subkeys first, so REG
                        // DELETE /F can then remove the whole tree without a prompt.
                        Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        // This is the event-log publisher key for the GUID shown. The next three
                        // steps delete the Admin, Debug and Operational channel keys by exact
                        // name.
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\WINEVT\Publishers\{f0be35f8-237b-4814-86b5-ade51192e503}";

                        Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\WINEVT\Channels\Microsoft-Windows-AppReadiness/Admin";

                        Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\WINEVT\Channels\Microsoft-Windows-AppReadiness/Debug";

                        Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\WINEVT\Channels\Microsoft-Windows-AppReadiness/Operational";

                        Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        // Control\AppReadiness is a separate key from the Services entry deleted
                        // above, and it is removed in the same way.
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\AppReadiness";

                        Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        component_Removed = @"88283d7c-46f4-47d5-8fc2-db0b5cf0cb54";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                        // REG QUERY /S /K /F with *GUID* searches the key names under Classes
                        // recursively for the text anywhere in the name. Each printed key path is
                        // given a new owner and full access, then deleted. The same pattern
                        // repeats for the next five GUIDs, with only component_Removed changing.
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        component_Removed = @"9c212ed3-cfd2-4676-92d8-3fbb2c3a8379";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        component_Removed = @"29B6A139-CF48-4840-8D2F-E08C7C949B44";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        component_Removed = @"71810574-B03B-49CA-A1D6-9CA263536563";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        component_Removed = @"96080BE3-6332-4825-92EF-BA6C9AC6D91D";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        component_Removed = @"DE8ED432-FD92-47A6-9C73-738C7B466C69";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();
                    }

                    // Clears the shared flag after use, so any code that reads Error_Code
                    // afterwards sees neither "0" nor "1" from this method.
                    Error_Code = "";

                    // From here on, mode 5 runs regardless of the Temp.xml check. Each
                    // side-by-side component name goes through three steps: matching folders under
                    // WinSxS, then matching manifest files, then matching keys under
                    // SideBySide\Winners. The name is matched as literal text, dots included.
                    component_Removed = @"windows-a..-service.deployment";
                    folder_Removed = @"Windows\WinSxS";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\WinSxS\Manifests";

                    // The pattern here is *name*, so the name may appear anywhere in a manifest
                    // file name. The AppReadiness.dll searches above used prefix-only patterns.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // HKLM is the short root name that REG accepts for HKEY_LOCAL_MACHINE, so this
                    // is the same hive used by the other steps.
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // The second component goes through the same three steps. folder_Removed must
                    // be switched back from the registry path to the WinSxS folder before the
                    // folder search.
                    component_Removed = @"windows-a..ice.instrumentation";
                    folder_Removed = @"Windows\WinSxS";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\WinSxS\Manifests";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // The third component is handled identically, in the same folder, manifest,
                    // registry order.
                    component_Removed = @"windows-a..s-service.resources";
                    folder_Removed = @"Windows\WinSxS";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\WinSxS\Manifests";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // The shared process is closed only at the end of mode 5, because modes 1 to 4
                    // never start it.
                    Remove_Process.Close();
                }
            }

            catch (Exception ex)
            {
                // The exception's message is copied, and reporting is left to RemoverApply_Error.
                // Execution then falls through to the progress report.
                var Mensagem = ex;
                string Error_Message = "" + Mensagem.Message + "";
                RemoverApply_Error();
            }
            // Runs after both success and failure and reports totalCompo as the progress value.
            // ReportProgress throws if the worker was not set to report progress.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        #endregion
    }
}
