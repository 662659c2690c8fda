/*
 * Applies one Windows Error Reporting setting to an offline Windows image mounted at
 * WR8_MountFolder, whose System and Software hives must be loaded under HKLM\WR8_System and
 * HKLM\WR8_Software. The fourth attribute of the current list item picks the action. Values 1 to 4
 * only rewrite the WerSvc start settings. Value 5 deletes component-store folders, manifests and
 * side-by-side keys, system binaries, data folders and registry keys. Each deletion is a cmd
 * command line set on the shared Remove_Process and started, with SetACL first handing the target
 * to the Administrators group, and a Temp.xml record can keep wersvc.dll and its service key.
 */
using System;
using System.Diagnostics;
using PrivilegeSet;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;


namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {

        /// <summary>
        /// Works on the item at index i of Xml_Temp_BelraTro_List, so i must point at this entry
        /// before the call. The shared fields component_Removed, folder_Removed and Error_Code are
        /// overwritten and keep the last values set here.
        /// </summary>
        private void Services_WindowsErrorReportingService()
        {
            try
            {
                // WerSvc is the service key name used by modes 1 to 4; mode 5 replaces it with
                // component names before its first command.
                component_Removed = "WerSvc";
                
                // Attribute 3 is read by position and compared as exact text, so "01" or " 1"
                // matches no branch. A value outside 1 to 5 changes nothing, and only the final
                // progress report runs. Modes 1 and 2 both set Start to 2 (automatic) and differ
                // only in DelayedAutostart.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1") {
                    // The write goes to ControlSet001 of the loaded image hive, not the running
                    // system. If the WerSvc key is missing, Registry.SetValue creates it, and the
                    // explicit DWord kind stores the value as a DWORD.
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "Start", "2", Microsoft.Win32.RegistryValueKind.DWord);
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "DelayedAutostart", "1", Microsoft.Win32.RegistryValueKind.DWord);
                }
                // Mode 2 writes DelayedAutostart 0 rather than leaving it alone, so a 1 left by a
                // mode-1 apply on the same image does not carry over.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2") {
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "Start", "2", Microsoft.Win32.RegistryValueKind.DWord);
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "DelayedAutostart", "0", Microsoft.Win32.RegistryValueKind.DWord);
                }
                // Mode 3 sets Start to 3, a demand start; DelayedAutostart is not touched, as it
                // only has effect when Start is 2.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3") {
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "Start", "3", Microsoft.Win32.RegistryValueKind.DWord);
                }
                // Mode 4 sets Start to 4, which disables the service while its files and keys stay
                // in the image.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4") {
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "Start", "4", Microsoft.Win32.RegistryValueKind.DWord);
                }
                // Mode 5 removes the feature. Its first part repeats one three-step pattern per
                // name: delete matching folders under winsxs, delete matching files under
                // winsxs\Manifests, then delete matching keys under SideBySide\Winners in the
                // image Software hive.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5") {
                    // From here component_Removed no longer names the service. Each block
                    // overwrites it and folder_Removed before building its argument string, so
                    // those assignments must stay ahead of the Arguments line they feed.
                    component_Removed = "windows-feedback-service";
                    // Paths in folder_Removed are relative to WR8_MountFolder, which the command
                    // joins with a backslash: a mount folder C:\Mount gives
                    // C:\Mount\Windows\winsxs.
                    folder_Removed = @"Windows\winsxs";
                    // DIR /A:D /B /S prints every directory below the root as a full path, one per
                    // line, and findstr keeps the lines containing component_Removed. The pipe is
                    // written ^| so it belongs to the command inside FOR /F, and tokens=* with a
                    // space-only delimiter puts each whole line, spaces included, into %X. SetACL
                    // makes S-1-5-32-544, the built-in Administrators group, owner with full
                    // control recursively, and RD /S /Q then removes the tree without prompting.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + @"" + component_Removed + "" + "\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    // Start returns as soon as the command is launched. Nothing waits here, so
                    // this and the following starts run side by side until a WaitForExit further
                    // down.
                    Remove_Process.Start();
                    // Only the search root changes for the manifest step; component_Removed keeps
                    // the name set for the folder step.
                    folder_Removed = @"Windows\winsxs\Manifests";
                    // WHERE /r walks the Manifests folder recursively and prints every file
                    // matching *component_Removed*, so the name may sit anywhere in the file name.
                    // Owner and ACE are set by two separate SetACL calls here. DEL /A:A picks only
                    // files with the archive attribute, so a matching manifest without it stays.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + @""" ""*" + component_Removed + "*\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    // folder_Removed now holds a full registry path instead of a folder under the
                    // mount point, which is why the next command has no WR8_MountFolder prefix.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // REG QUERY /S /K /F with *name* searches key names only, at any depth, and
                    // prints each matching key path. Each printed line goes to SetACL with -ot reg
                    // and then to REG DELETE /F, which removes the key and its subkeys without a
                    // prompt.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F ""*" + component_Removed + "*\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    
                    // The same three steps repeat for the next name, which is used exactly as
                    // written both as the findstr string and inside the WHERE and REG QUERY
                    // wildcards.
                    component_Removed = "windows-f..k-service.resources";
                    folder_Removed = @"Windows\winsxs";
                    // In the verbatim parts, each doubled quote becomes one quote in the command,
                    // so ""%X"" turns into "%X" and a path with spaces stays one argument.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + @"" + component_Removed + "" + "\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\winsxs\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + @""" ""*" + component_Removed + "*\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F ""*" + component_Removed + "*\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    
                    // WaitForExit blocks until the command started most recently through
                    // Remove_Process ends. Starts made earlier in the batch are not what this call
                    // follows, so the waits pace the work batch by batch.
                    Remove_Process.WaitForExit();
                    
                    // This batch handles component-store entries under the next name, using the
                    // same folder, manifest and Winners steps.
                    component_Removed = "windows-errorreporting";
                    folder_Removed = @"Windows\winsxs";
                    // %X carries a single percent sign because the line runs through /C on the
                    // command line rather than from a batch file.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + @"" + component_Removed + "" + "\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\winsxs\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + @""" ""*" + component_Removed + "*\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F ""*" + component_Removed + "*\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    
                    // Resource packages for the next name follow the same three steps; the wait
                    // after them closes this batch.
                    component_Removed = "windows-e..portingui.resources";
                    folder_Removed = @"Windows\winsxs";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + @"" + component_Removed + "" + "\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\winsxs\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + @""" ""*" + component_Removed + "*\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F ""*" + component_Removed + "*\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    
                    Remove_Process.WaitForExit();
                    
                    // Another name goes through the same folder, manifest and Winners steps and
                    // shares its batch with the block after it.
                    component_Removed = "windows-e..ingfaults.resources";
                    folder_Removed = @"Windows\winsxs";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + @"" + component_Removed + "" + "\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\winsxs\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + @""" ""*" + component_Removed + "*\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    // This path is a regular string with doubled backslashes, which yields the
                    // same text as the verbatim forms around it.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F ""*" + component_Removed + "*\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    
                    // One more resource package under the same three steps; the wait below ends
                    // the batch that began with the block above.
                    component_Removed = "windows-e..rtingcore.resources";
                    folder_Removed = @"Windows\winsxs";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + @"" + component_Removed + "" + "\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\winsxs\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + @""" ""*" + component_Removed + "*\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F ""*" + component_Removed + "*\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    
                    Remove_Process.WaitForExit();
                    
                    // Each of the next three names gets a batch of its own, closed by a wait,
                    // before the search moves outside winsxs.
                    component_Removed = "windows-e..rting-adm.resources";
                    folder_Removed = @"Windows\winsxs";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + @"" + component_Removed + "" + "\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\winsxs\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + @""" ""*" + component_Removed + "*\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F ""*" + component_Removed + "*\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    
                    Remove_Process.WaitForExit();
                    
                    // Same steps for the next name; its wait separates it from the resources block
                    // after it.
                    component_Removed = "windows-e..ortingcompatibility";
                    folder_Removed = @"Windows\winsxs";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + @"" + component_Removed + "" + "\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\winsxs\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + @""" ""*" + component_Removed + "*\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F ""*" + component_Removed + "*\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    
                    Remove_Process.WaitForExit();
                    
                    // Last winsxs name in this run; after its wait the search moves to
                    // PolicyDefinitions.
                    component_Removed = "windows-e..atibility.resources";
                    folder_Removed = @"Windows\winsxs";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + @"" + component_Removed + "" + "\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\winsxs\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + @""" ""*" + component_Removed + "*\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F ""*" + component_Removed + "*\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    
                    Remove_Process.WaitForExit();
                    
                    // This step searches Windows\PolicyDefinitions instead of winsxs and deletes
                    // any directory whose path contains ErrorReporting; no manifest or Winners
                    // step follows.
                    component_Removed = "ErrorReporting";
                    folder_Removed = @"Windows\PolicyDefinitions";
                    // Unlike the winsxs folder steps, ownership and the ACE are applied by two
                    // SetACL calls before the RD commands.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + @"" + component_Removed + "" + "\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    // No wait follows this start, so the PolicyDefinitions removal may still be
                    // running while Temp.xml is read below.
                    Remove_Process.Start();
                    
                    // Error_Code starts at "0" and becomes "1" when Temp.xml marks one of two
                    // temporary-folder items; "1" keeps wersvc.dll and the WerSvc service key.
                    Error_Code = "0";
                    XmlDocument Xml_Temp = new XmlDocument();
                    // Temp.xml in Folder_Apps is loaded afresh on each call. A missing or
                    // malformed file makes Load throw, and the catch below then takes over, with
                    // all later removal steps skipped.
                    Xml_Temp.Load(@"" + Folder_Apps + "" + @"\Temp.xml");
                    // GetElementsByTagName returns every Element node at any depth, in document
                    // order.
                    XmlNodeList Xml_Temp_Element_List = Xml_Temp.GetElementsByTagName("Element");
                    // Every node is checked and the loop never breaks, so the result is the same
                    // whichever matching item comes first.
                    for (int i = 0; i < Xml_Temp_Element_List.Count; i++)
                    {
                        // Attributes are read by index: index 0 is compared with System, index 1
                        // with the item label and index 2 with the flag. An element with fewer
                        // attributes gives a null item and so an exception that ends in the catch.
                        if (Xml_Temp_Element_List.Item(i).Attributes.Item(0).InnerText == "System")
                        {
                            // Both true and OK count as set; any other text, such as True with a
                            // capital T, does not.
                            if (Xml_Temp_Element_List.Item(i).Attributes.Item(2).InnerText == "true" || Xml_Temp_Element_List.Item(i).Attributes.Item(2).InnerText == "OK")
                            {
                                // Example: an element with attributes System, Local Temporary
                                // Folder, true sets Error_Code to "1". The wersvc.dll and
                                // service-key block below is then skipped, and every later step
                                // still runs.
                                if (Xml_Temp_Element_List.Item(i).Attributes.Item(1).InnerText == "Local Temporary Folder") {
                                    Error_Code = "1";
                                }
                                if (Xml_Temp_Element_List.Item(i).Attributes.Item(1).InnerText == "Windows Temporary Folder") {
                                    Error_Code = "1";
                                }
                            }
                        }
                    }
                    // Any value but "1", the initial "0" included, lets the block run.
                    if (Error_Code != "1")
                    {
                        // Both fields are set again because the steps above left them holding the
                        // PolicyDefinitions values.
                        component_Removed = "wersvc.dll";
                        folder_Removed = @"Windows\System32";
                        // The pattern *wersvc.dll* also matches longer names that contain it, such
                        // as wersvc.dll.mui in a language subfolder, because WHERE /r searches all
                        // of System32.
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + @""" ""*" + component_Removed + "*\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                        Remove_Process.Start();
                        // The same name is removed from SysWOW64 too. If that folder is absent,
                        // WHERE prints only an error, FOR /F gets no lines, and the body never
                        // runs.
                        folder_Removed = @"Windows\SysWOW64";
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + @""" ""*" + component_Removed + "*\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                        Remove_Process.Start();
                        
                        Remove_Process.WaitForExit();
                        
                        // This key is deleted by exact path with no search, so only
                        // Services\WerSvc and its subkeys in the image System hive go.
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\WerSvc";
                        // The three commands are joined with &, so each runs even if the one
                        // before it failed; a missing key just makes SetACL and REG DELETE fail,
                        // and the method goes on.
                        Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                        Remove_Process.Start();
                        
                        Remove_Process.WaitForExit();
                    } 
                    
                    
                    // Error_Code is cleared so the flag computed above reaches no later code;
                    // everything from here runs in every mode-5 case.
                    Error_Code = "";
                    // Each binary is now searched by name in System32 and SysWOW64 of the image
                    // and deleted after the same ownership steps. Two or three names, four to six
                    // commands, are started before each wait.
                    component_Removed = "werui.dll";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + @""" ""*" + component_Removed + "*\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + @""" ""*" + component_Removed + "*\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    
                    component_Removed = "WerFault.exe";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + @""" ""*" + component_Removed + "*\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + @""" ""*" + component_Removed + "*\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    
                    Remove_Process.WaitForExit();
                    
                    // WerFaultSecure.exe needs its own search: the earlier pattern *WerFault.exe*
                    // needs .exe right after WerFault, so it does not match this name.
                    component_Removed = "WerFaultSecure.exe";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + @""" ""*" + component_Removed + "*\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + @""" ""*" + component_Removed + "*\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    
                    component_Removed = "Faultrep.dll";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + @""" ""*" + component_Removed + "*\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + @""" ""*" + component_Removed + "*\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    
                    Remove_Process.WaitForExit();
                    
                    // The last three binaries form the largest batch, six commands started before
                    // the wait below.
                    component_Removed = "werdiagcontroller.dll";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + @""" ""*" + component_Removed + "*\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + @""" ""*" + component_Removed + "*\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    
                    component_Removed = "wermgr.exe";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + @""" ""*" + component_Removed + "*\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + @""" ""*" + component_Removed + "*\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    
                    component_Removed = "DWWIN.EXE";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + @""" ""*" + component_Removed + "*\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + @""" ""*" + component_Removed + "*\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    
                    Remove_Process.WaitForExit();
                    
                    // findstr runs here without /E, so any directory under the image Windows
                    // folder whose path contains LiveKernelReports is listed. DIR prints a parent
                    // before its children, so once RD removes a matching folder, later lines for
                    // its subfolders find nothing left to delete.
                    component_Removed = "LiveKernelReports";
                    folder_Removed = @"Windows";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + @"" + component_Removed + "" + "\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    
                    // The match is anchored to the end of the path, so only directories named
                    // exactly WER are matched. Their subfolders go with them.
                    component_Removed = @"\\WER";
                    // The search root for WER is ProgramData\Microsoft\Windows of the image,
                    // outside the Windows folder searched just above.
                    folder_Removed = @"ProgramData\Microsoft\Windows";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /E /C:\"" + @"" + component_Removed + "" + "\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    
                    Remove_Process.WaitForExit();
                    
                    // Eventlog source keys are removed by exact path. Registry key names ignore
                    // case, so Eventlog here and EventLog in the next step reach the same Services
                    // subkey.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\Eventlog\Application\Application Hang";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                    Remove_Process.Start();
                    
                    Remove_Process.WaitForExit();
                    
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\EventLog\Application\WerSvc";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                    Remove_Process.Start();
                    
                    Remove_Process.WaitForExit();
                    
                    // WerSvc-1 and WerSvc-2 are value names, not keys: /V makes REG DELETE remove
                    // only that value and keep the System key with its other entries.
                    component_Removed = "WerSvc-1";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\SharedAccess\Parameters\FirewallPolicy\RestrictedServices\Static\System";
                    // SetACL runs on the whole System key recursively first, so the new owner and
                    // ACE cover every value and subkey there, not only the two removed values.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F" + " /V \"" + component_Removed + "" + "\"";
                    Remove_Process.Start();
                    
                    // The second value uses the same key path; both commands are started before
                    // the single wait below.
                    component_Removed = "WerSvc-2";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\SharedAccess\Parameters\FirewallPolicy\RestrictedServices\Static\System";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F" + " /V \"" + component_Removed + "" + "\"";
                    Remove_Process.Start();
                    
                    Remove_Process.WaitForExit();
                    
                    // Class registrations are found by a key-name search under the image Classes
                    // root, so any key whose name contains this identifier, at any depth, is
                    // deleted with its subkeys.
                    component_Removed = "6E3D2E94-E6D8-4afd-AFDE-ABD26CA88BF5";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F ""*" + component_Removed + "*\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    
                    // A plain name fragment works the same way: any key whose name contains
                    // FaultrepDataCollectionInProc, with text before or after, matches the *...*
                    // pattern.
                    component_Removed = "FaultrepDataCollectionInProc";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F ""*" + component_Removed + "*\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    
                    component_Removed = "2C256447-3F0D-4CBB-9D12-575BB20CDA0A";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F ""*" + component_Removed + "*\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    
                    Remove_Process.WaitForExit();
                    
                    // This name and the two identifiers after it are started together and share
                    // the wait that follows them.
                    component_Removed = "FaultrepElevatedDataCollection";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F ""*" + component_Removed + "*\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    
                    component_Removed = "FFCDB781-D71C-4D10-BD5F-0492EAFFD90A";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F ""*" + component_Removed + "*\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    
                    component_Removed = "f61082c5-ed37-4a0e-a1b1-08ee41314935";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + @""" /S /K /F ""*" + component_Removed + "*\"') DO " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + "" + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    
                    Remove_Process.WaitForExit();
                    
                    // The next six keys under Explorer\VolumeCaches are deleted one at a time,
                    // each with its own wait. Their names contain spaces, so the quotes around
                    // folder_Removed in the argument are needed.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\VolumeCaches\System error memory dump files";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                    Remove_Process.Start();
                    
                    Remove_Process.WaitForExit();
                    
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\VolumeCaches\System error minidump files";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                    Remove_Process.Start();
                    
                    Remove_Process.WaitForExit();
                    
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\VolumeCaches\Windows Error Reporting Queue Files";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                    Remove_Process.Start();
                    
                    Remove_Process.WaitForExit();
                    
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\VolumeCaches\Windows Error Reporting Archive Files";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                    Remove_Process.Start();
                    
                    Remove_Process.WaitForExit();
                    
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\VolumeCaches\Windows Error Reporting System Queue Files";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                    Remove_Process.Start();
                    
                    Remove_Process.WaitForExit();
                    
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\VolumeCaches\Windows Error Reporting System Archive Files";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                    Remove_Process.Start();
                    
                    Remove_Process.WaitForExit();
                    
                    // Removes the Windows Error Reporting key of the image Software hive with all
                    // its subkeys and values.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\Windows Error Reporting";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                    Remove_Process.Start();
                    
                    Remove_Process.WaitForExit();
                    
                    // Two more Eventlog Application sources, again by exact path, end the registry
                    // removal.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\Eventlog\Application\Application Error";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                    Remove_Process.Start();
                    
                    Remove_Process.WaitForExit();
                    
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\Eventlog\Application\Windows Error Reporting";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                    Remove_Process.Start();
                    
                    // This wait follows only the final REG DELETE, the command started just before
                    // it.
                    Remove_Process.WaitForExit();
                    // Close runs only on the mode-5 path and inside the try, so an exception
                    // earlier in the method skips it.
                    Remove_Process.Close();
                }
            }
            catch (Exception)
            {
                // Any exception lands here, for example a missing Temp.xml, a short attribute list
                // or a failed Start. Steps already launched stay done, nothing is rolled back, and
                // the rest of the try body is skipped.
                RemoverApply_Error();
            }
            // Progress is reported with totalCompo after the try/catch, so it happens on success,
            // after an error, and for modes 1 to 4 just as for mode 5.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
