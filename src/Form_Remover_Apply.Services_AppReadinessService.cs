/*
 * Applies one choice for the AppReadiness service to a mounted offline Windows image. The mode
 * comes from attribute 3 of the list entry at index i. Modes 1 to 4 rewrite the service's Start
 * and DelayedAutostart values in the offline SYSTEM hive. Mode 5 removes files, WinSxS payloads
 * and registry keys through a chain of shell commands run by Remove_Process, and each run is
 * awaited before the next argument string is built. The shared fields component_Removed and
 * folder_Removed are overwritten step by step to build those strings, Error_Code carries a
 * Temp.xml check between steps, and progress is reported after the work or after an exception is
 * handled.
 */
using System;
using System.Diagnostics;
using System.Xml;

namespace BelraTro
{
    public partial class Form_Remover_Apply : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reads this.i, Xml_Temp_BelraTro_List, Folder_Apps and WR8_MountFolder from the form, so
        /// i must already index the AppReadiness entry before the call. It returns nothing; its
        /// results are registry writes, deleted files and keys, and the final progress report.
        /// </summary>
        private void Services_AppReadinessService()
        {
            // Used only as the index of the loop over the Element nodes of Temp.xml.
            int j;
            XmlNodeList nodeList = null;
            XmlDocument tempXml = null;
            // Receives the exception message in the catch block.
            string errorMessage = null;
            try
            {
                // Set before any branch so the Services paths used by modes 1 to 4 end in
                // \Services\AppReadiness.
                this.component_Removed = "AppReadiness";
                // The five checks compare the same attribute against different literals, so at
                // most one branch runs. Any other value, such as "0" or an empty string, skips
                // straight to the progress report.
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "1")
                {
                    // Paths go to ControlSet001 inside the hive mounted as WR8_System under HKLM,
                    // not to the running system's own hive. Start 2 is automatic start, and
                    // DelayedAutostart 1 delays it. The strings are written as DWord numbers.
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + this.component_Removed + @"", "Start", "2", Microsoft.Win32.RegistryValueKind.DWord);
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + this.component_Removed + @"", "DelayedAutostart", "1", Microsoft.Win32.RegistryValueKind.DWord);
                }
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "2")
                {
                    // Also Start 2, but DelayedAutostart is written explicitly as 0, so a delay
                    // left by an earlier mode-1 run is cleared and the service starts
                    // automatically without delay.
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + this.component_Removed + @"", "Start", "2", Microsoft.Win32.RegistryValueKind.DWord);
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + this.component_Removed + @"", "DelayedAutostart", "0", Microsoft.Win32.RegistryValueKind.DWord);
                }
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "3")
                {
                    // Start 3 is manual start. DelayedAutostart is not touched in this mode.
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + this.component_Removed + @"", "Start", "3", Microsoft.Win32.RegistryValueKind.DWord);
                }
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "4")
                {
                    // Start 4 disables the service. Its files and keys stay in place, so a later
                    // run with mode 1, 2 or 3 can turn it back on.
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + this.component_Removed + @"", "Start", "4", Microsoft.Win32.RegistryValueKind.DWord);
                }
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "5")
                {
                    // Reset to "0" before the scan so that a "1" left by an earlier step cannot
                    // decide this one.
                    this.Error_Code = "0";
                    tempXml = new System.Xml.XmlDocument();
                    // Temp.xml in Folder_Apps is read fresh on every call. If the file is missing
                    // or malformed, Load throws, the catch runs, and none of the removal steps
                    // below take place.
                    tempXml.Load(@"" + this.Folder_Apps + @"\Temp.xml");
                    nodeList = tempXml.GetElementsByTagName("Element");
                    // There is no break, so every Element is visited. A match leaves Error_Code at
                    // "1" for the rest of the loop.
                    for (j = 0; j < nodeList.Count; j += 1)
                    {
                        // Attributes are read by position: 0 is the category, 2 the state and 1
                        // the item name. For example, an Element with values ("Remove - Modern UI
                        // Apps", "Immersive Control Panel", "true") sets Error_Code to "1". The
                        // attribute order in Temp.xml must therefore stay fixed.
                        if (nodeList.Item(j).Attributes.Item(0).InnerText == "Remove - Modern UI Apps")
                        {
                            if (nodeList.Item(j).Attributes.Item(2).InnerText == "true" || nodeList.Item(j).Attributes.Item(2).InnerText == "OK")
                            {
                                if (nodeList.Item(j).Attributes.Item(1).InnerText == "Immersive Control Panel")
                                {
                                    this.Error_Code = "1";
                                }
                            }
                        }
                    }
                    // Service files and registry keys are deleted only when the Temp.xml check
                    // matched. Otherwise only the three WinSxS component passes after this block
                    // run.
                    if (this.Error_Code == "1")
                    {
                        this.component_Removed = "AppReadiness";
                        // Relative to WR8_MountFolder, so the search covers the mounted image's
                        // Windows folder.
                        this.folder_Removed = "Windows";
                        // DIR /A:D /B /S lists every directory under the folder as a bare full
                        // path. findstr /C: keeps only lines that contain the literal text, and
                        // the caret makes the pipe part of the inner command. tokens=* with an
                        // empty delims hands each whole line, spaces included, to %X. SetACL then
                        // makes S-1-5-32-544, the built-in Administrators group, the owner, grants
                        // it full control recursively, and RD removes the tree. Because the
                        // commands are joined with &, each one runs even if the one before it
                        // fails.
                        this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ^| findstr /C:""" + this.component_Removed + @"""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();
                        // With WHERE /r, the pattern "AppReadiness.dll*" matches AppReadiness.dll
                        // itself and longer names that start with it, for example
                        // AppReadiness.dll.mui in a language subfolder.
                        this.component_Removed = "AppReadiness.dll";
                        this.folder_Removed = @"Windows\System32";
                        // WHERE /r searches the folder recursively and prints full paths. The same
                        // take-ownership, grant and delete chain is then used for files, and DEL
                        // /F /Q /A:A forces deletion without prompting of files that carry the
                        // archive attribute.
                        this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" """ + this.component_Removed + @"*""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                        // Each Start is followed by WaitForExit, so the System32, SysWOW64 and
                        // FileMaps passes run one after another.
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();
                        // component_Removed is left unchanged, so the same file pattern is
                        // searched again, this time under SysWOW64.
                        this.folder_Removed = @"Windows\SysWOW64";
                        this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" """ + this.component_Removed + @"*""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();
                        // The pattern becomes "appreadiness_*" for the search under
                        // WinSxS\FileMaps.
                        this.component_Removed = "appreadiness_";
                        this.folder_Removed = @"Windows\WinSxS\FileMaps";
                        this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" """ + this.component_Removed + @"*""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();
                        // From here folder_Removed holds a full registry path instead of a folder.
                        // SetACL runs with -ot reg, and REG DELETE /F removes the key and its
                        // subkeys without asking.
                        this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\AppReadiness";
                        this.Remove_Process.StartInfo.Arguments = @"/C " + this.Folder_Apps + @"\SetACL.exe -on """ + this.folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on """ + this.folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + this.folder_Removed + @""" /F";
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();
                        // An event publisher key named by a fixed GUID, taken as it stands, in the
                        // hive mounted as WR8_Software.
                        this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\WINEVT\Publishers\{f0be35f8-237b-4814-86b5-ade51192e503}";
                        this.Remove_Process.StartInfo.Arguments = @"/C " + this.Folder_Apps + @"\SetACL.exe -on """ + this.folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on """ + this.folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + this.folder_Removed + @""" /F";
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();
                        // The Admin, Debug and Operational channel keys are removed one at a time,
                        // each with its own ownership and grant step.
                        this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\WINEVT\Channels\Microsoft-Windows-AppReadiness/Admin";
                        this.Remove_Process.StartInfo.Arguments = @"/C " + this.Folder_Apps + @"\SetACL.exe -on """ + this.folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on """ + this.folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + this.folder_Removed + @""" /F";
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();
                        this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\WINEVT\Channels\Microsoft-Windows-AppReadiness/Debug";
                        this.Remove_Process.StartInfo.Arguments = @"/C " + this.Folder_Apps + @"\SetACL.exe -on """ + this.folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on """ + this.folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + this.folder_Removed + @""" /F";
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();
                        this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\WINEVT\Channels\Microsoft-Windows-AppReadiness/Operational";
                        this.Remove_Process.StartInfo.Arguments = @"/C " + this.Folder_Apps + @"\SetACL.exe -on """ + this.folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on """ + this.folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + this.folder_Removed + @""" /F";
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();
                        // A second AppReadiness key under Control, separate from the Services key
                        // removed earlier.
                        this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\AppReadiness";
                        this.Remove_Process.StartInfo.Arguments = @"/C " + this.Folder_Apps + @"\SetACL.exe -on """ + this.folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on """ + this.folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + this.folder_Removed + @""" /F";
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();
                        // The next six passes differ only in the GUID. REG QUERY /S /K /F
                        // "*<guid>*" searches every subkey name under Classes that contains the
                        // GUID text, and each result line is passed to %X for the ownership, grant
                        // and delete chain.
                        this.component_Removed = "88283d7c-46f4-47d5-8fc2-db0b5cf0cb54";
                        this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();
                        // The same Classes search and delete as above, with the next GUID.
                        this.component_Removed = "9c212ed3-cfd2-4676-92d8-3fbb2c3a8379";
                        this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();
                        this.component_Removed = "29B6A139-CF48-4840-8D2F-E08C7C949B44";
                        this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();
                        this.component_Removed = "71810574-B03B-49CA-A1D6-9CA263536563";
                        this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();
                        this.component_Removed = "96080BE3-6332-4825-92EF-BA6C9AC6D91D";
                        this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();
                        this.component_Removed = "DE8ED432-FD92-47A6-9C73-738C7B466C69";
                        this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();
                    }
                    // Cleared once the block ends, so the value does not carry over into whatever
                    // runs after this method.
                    this.Error_Code = "";
                    // The WinSxS passes run for mode 5 whether or not the Temp.xml check matched.
                    // Each of the three component names gets three passes: directories under
                    // winsxs, manifest files, and SideBySide\Winners keys. The ".." in each name
                    // is matched as literal text.
                    this.component_Removed = "windows-a..-service.deployment";
                    this.folder_Removed = @"Windows\winsxs";
                    // The same directory chain as for the Windows folder, here filtering winsxs
                    // directories on the component name.
                    this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ^| findstr /C:""" + this.component_Removed + @"""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = @"Windows\winsxs\Manifests";
                    // The pattern wraps the name in * on both sides, so any text before or after
                    // it in a manifest file name still matches.
                    this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // REG QUERY /S /K /F finds Winners subkeys whose names contain the component
                    // text. Each one is taken over, granted and deleted.
                    this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    // The directory, manifest and registry passes are each awaited, so all three
                    // finish before the next component starts.
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // The second component name goes through the same three passes.
                    this.component_Removed = "windows-a..ice.instrumentation";
                    this.folder_Removed = @"Windows\winsxs";
                    this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ^| findstr /C:""" + this.component_Removed + @"""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = @"Windows\winsxs\Manifests";
                    this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // The third and last component name, with the same three passes.
                    this.component_Removed = "windows-a..s-service.resources";
                    this.folder_Removed = @"Windows\winsxs";
                    this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ^| findstr /C:""" + this.component_Removed + @"""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = @"Windows\winsxs\Manifests";
                    this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + this.WR8_MountFolder + @"\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    this.Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + this.Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Close releases the process resources after the last run. This happens only
                    // on the mode-5 path.
                    this.Remove_Process.Close();
                }
            }
            catch (Exception ex)
            {
                // Any exception from the XML load, registry writes or process calls ends up here.
                // Steps already done are not undone, and RemoverApply_Error handles the reporting.
                errorMessage = @"" + ex.Message + @"";
                this.RemoverApply_Error();
            }
            // Reached after success, after a handled exception, and when no mode matched, so the
            // progress bar moves forward once for this component in every case.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
    }
}
