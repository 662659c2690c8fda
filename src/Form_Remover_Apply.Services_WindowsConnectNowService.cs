/*
 * Applies one start mode to the Windows Connect Now service inside an offline Windows image, or
 * removes the service and its files, side-by-side folders, manifests and registry keys. It works
 * on hives loaded under HKEY_LOCAL_MACHINE as WR8_System and WR8_Software, and on the folder tree
 * at WR8_MountFolder. The method reads the requested mode from attribute 3 of the current XML list
 * item, chosen by the shared index i. Modes 1 to 4 write registry values directly. Mode 5 runs one
 * chained command line after another through the shared Remove_Process, waiting for each to exit
 * before the next is built. Every path ends by reporting progress on bGW_RemoverApply, whether it
 * succeeded or failed.
 */
using System;
using System.Windows.Forms;
using System.Media;
using Microsoft.Win32;

namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{   
        /// <summary>
        /// Depends on fields of the partial form that must be set before it runs:
        /// Xml_Temp_BelraTro_List with index i, WR8_MountFolder, Folder_Apps (where SetACL.exe must
        /// be found) and Remove_Process. It overwrites the shared component_Removed and
        /// folder_Removed fields as it goes.
        /// </summary>
        private void Services_WindowsConnectNowService()
        {
            // Both locals are written only inside the catch block; a run with no exception leaves
            // errorMessage null.
            Exception e; string errorMessage = null;
            // Everything that can throw is inside this block. That includes Registry.SetValue, the
            // XML reads and Process.Start. If the list item has fewer than four attributes,
            // Item(3) returns null and the InnerText read throws, which ends up in the catch.
            // Registry.SetValue creates the Services subkey if it is absent, but it still needs
            // the WR8_System hive to be loaded for the path to resolve.
            try
            {
                // Set Services in registry
                // Base Offline Registry(REG HIVE/Services)
                // Where that component is present.
                component_Removed = "wcncsvc"; // Services_WindowsConnectNowService

                // 'Windows Connect Now - Config Registrar' service start mode
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1") // Automatic (delayed start)
                { Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", "Start", "2", RegistryValueKind.DWord); Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", "DelayedAutostart", "1", RegistryValueKind.DWord); }
                // Modes 1 and 2 both write Start = 2 and differ only in DelayedAutostart: mode 1
                // writes 1 and mode 2 writes 0. Each mode test compares the whole InnerText
                // exactly, so a value such as " 2" or "02" matches no branch.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2") // Automatic
                { Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", "Start", "2", RegistryValueKind.DWord); Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", "DelayedAutostart", "0", RegistryValueKind.DWord); }
                // Manual writes only Start = 3 and leaves any existing DelayedAutostart value as
                // it was.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3") // Manual
                { Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", "Start", "3", RegistryValueKind.DWord); }
                // Disabled writes only Start = 4; DelayedAutostart is likewise left untouched.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4") // Disabled
                { Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + @"", "Start", "4", RegistryValueKind.DWord); }

                // Mode 5 removes the service. Any value other than "1" to "5", including an empty
                // attribute, changes nothing, and the method only reports progress.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5") // Remove WCN Services (wcn-api,wcn-config-registrar,wcn-pin-authenticator,wcn-wizard)
                {
                    // WCN Services components (wcn-api,wcn-config-registrar,wcn-pin-authenticator,wcn-wizard)
                    component_Removed = "windows-w..ig-registrar-wizard"; folder_Removed = @"Windows\" + @"winsxs";
                    // The arguments are cmd syntax: /C runs the line and exits, and %X has one
                    // percent sign because it is typed at the command line, not in a batch file.
                    // FOR /F with tokens=* and delims= takes each whole output line, spaces
                    // included, as %X. The ^ escapes the pipe so that it belongs to the inner DIR
                    // command rather than to the outer cmd. DIR /A:D /B /S lists only directories,
                    // as full bare paths, under the mounted winsxs folder. findstr /C: then keeps
                    // the lines that contain component_Removed as a literal substring, dots
                    // included. For each match, SetACL first makes S-1-5-32-544 (the built-in
                    // Administrators group) the owner, then grants it full control recursively,
                    // and only then removes the tree with RD. The owner change has to come first,
                    // because the ACE change and the delete are not allowed without it.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= """ + @" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    // Start launches a new process for these Arguments and does not wait for it.
                    // The WaitForExit after each Start makes every command finish before the next
                    // one starts.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // This manifest step reuses the component_Removed value set for the winsxs
                    // step above. Each block of three steps therefore acts on one pattern, and the
                    // assignments must stay in this order.
                    folder_Removed = @"Windows\" + @"winsxs\Manifests";
                    // WHERE /r searches the Manifests folder recursively for files named *pattern*
                    // and prints their full paths. DEL /F removes read-only files, /Q suppresses
                    // the prompt, and /A:A limits the deletion to files that carry the archive
                    // attribute.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= """ + @" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The Winners key is in the loaded software hive, so this path is a registry
                    // path rather than a folder under WR8_MountFolder.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // REG QUERY with /S /K /F "*pattern*" searches key names, not values, below
                    // Winners and prints the full path of each matching key. SetACL is given -ot
                    // reg here instead of file. REG DELETE /F removes each key and its subkeys
                    // without asking. If a listed key sits under one already deleted earlier in
                    // the same loop, its delete finds nothing.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= """ + @" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + @"*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The second pattern goes through the same three steps: winsxs folders,
                    // Manifests files, then Winners keys.
                    component_Removed = "windows-w..ar-wizard.resources"; folder_Removed = @"Windows\" + @"winsxs";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= """ + @" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\" + @"winsxs\Manifests";
                    // Same Manifests search as before, now for the resources pattern set at the
                    // winsxs step of this block.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= """ + @" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= """ + @" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + @"*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    // WaitForExit waits for the Winners key deletion, the last process of this
                    // batch. Each process started earlier in this batch was already awaited.
                    Remove_Process.WaitForExit();

                    // The third pattern goes through the same three steps.
                    component_Removed = "windows-wcn-config-registrar"; folder_Removed = @"Windows\" + @"winsxs";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= """ + @" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\" + @"winsxs\Manifests";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= """ + @" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= """ + @" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + @"*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The fourth pattern, the resources counterpart of the previous one, goes
                    // through the same three steps. It is the last pattern to be searched in
                    // winsxs.
                    component_Removed = "windows-w..registrar.resources"; folder_Removed = @"Windows\" + @"winsxs";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= """ + @" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\" + @"winsxs\Manifests";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= """ + @" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= """ + @" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + @"*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    // Once this wait returns, all side-by-side folders, manifests and Winners keys
                    // for the four patterns have been handled.
                    Remove_Process.WaitForExit();

                    // From here on, the removal moves from winsxs to loose files. Each name is
                    // searched with WHERE /r, first under System32 and then under SysWOW64.
                    // Because the search is recursive, matching files in subfolders such as
                    // language folders are deleted too.
                    component_Removed = "wcnwiz"; folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= """ + @" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The SysWOW64 pass keeps the component_Removed value from the System32 pass
                    // just above, so each name is searched in both folders.
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= """ + @" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // component_Removed held "wcncsvc" when the method began, but the mode 5 steps
                    // overwrote it, so it must be assigned again here before the file search.
                    component_Removed = "wcncsvc"; folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= """ + @" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= """ + @" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // Each remaining name follows the same System32-then-SysWOW64 pair, with
                    // component_Removed set once per pair.
                    component_Removed = "WcnApi"; folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= """ + @" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= """ + @" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Another name pair; the *pattern* wildcard also matches files that merely
                    // contain the name, such as a .mui beside a .dll.
                    component_Removed = "fdWCN"; folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= """ + @" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= """ + @" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // The same pair pattern is used for this name.
                    component_Removed = "dafWCN"; folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= """ + @" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= """ + @" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The same pair pattern is used for this name.
                    component_Removed = "WcnEapPeerProxy"; folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= """ + @" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= """ + @" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // The last name pair of the file removal.
                    component_Removed = "WcnEapAuthProxy"; folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= """ + @" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= """ + @" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + @"*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();


                    // This key path is fixed, so no FOR loop or query is used: SetACL and REG
                    // DELETE act on it directly. Removing this Services key also removes the Start
                    // and DelayedAutostart values that modes 1 to 4 write.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\wcncsvc";
                    Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // The same fixed-path sequence is applied to the wcncsvc key under Control.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\wcncsvc";
                    Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // Keys anywhere below WR8_Software\Classes whose names contain this fragment
                    // are found and deleted. The match is a substring match on key names only, so
                    // the fragment is never compared against values.
                    component_Removed = "D33A-4a4b-BF23-BBEF4663D017"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= """ + @" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + @"*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();
                    // The same Classes search runs for a second identifier; every key whose name
                    // contains it is deleted.
                    component_Removed = "375ff002-dd27-11d9-8f9c-0002b3988e81"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= """ + @" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + @"*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();
                    // The same Classes search runs for this name, again matching it anywhere
                    // inside key names.
                    component_Removed = "FunctionDiscovery.WCNProvider"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + @"""tokens=* delims= """ + @" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F """ + @"*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    // Close is reached only in mode 5 and only after this last wait; it releases
                    // the Process object's resources. None of the command lines has its exit code
                    // read, so a SetACL, RD, DEL or REG failure inside cmd never raises an
                    // exception and never reaches the catch.
                    Remove_Process.WaitForExit();

                    // Close
                    Remove_Process.Close();
                }
            }
            catch (Exception e2) { e = e2; errorMessage = "" + e.Message + ""; RemoverApply_Error(); }
            // This sits after the try/catch, so progress is reported with the value of totalCompo
            // on success, on a caught error and on an unmatched mode alike.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
	}
}
