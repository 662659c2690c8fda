/*
 * Reads the mode stored in the fourth attribute of the current XML list node and applies it to the
 * VSS service of an offline Windows image. The image's system and software hives must already be
 * loaded as HKLM\WR8_System and HKLM\WR8_Software, and its files sit under WR8_MountFolder. Modes
 * 1 to 4 only rewrite the service's Start value, plus DelayedAutostart for modes 1 and 2. Mode 5
 * removes the component instead: it launches a long series of command lines through the shared
 * Remove_Process object, and each one takes ownership with SetACL from Folder_Apps, grants full
 * control, then deletes folders, files or registry keys. The caller must set the shared index i
 * first; component_Removed and folder_Removed serve as scratch fields, and progress is reported
 * with totalCompo whatever happened.
 */
#region /// Using References...
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Security.Principal;
using Microsoft.Win32;
#endregion

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Takes no parameters and returns nothing. It reads the index i, the XML list,
        /// WR8_MountFolder, Folder_Apps and the ProtectImportantFiles checkbox from the form, and
        /// writes to the image and to the fields component_Removed and folder_Removed. Those two
        /// fields still hold the last values assigned here when the method returns; after modes 1
        /// to 4 that is "VSS".
        /// </summary>
        private void Services_VolumeShadowCopyService()
        {
            System.Exception Exc;
            string Text = null;
            Exc = null;

            // Exceptions from the XML lookup, the registry writes or Process.Start land in the
            // catch below. Failures inside the launched command lines never do, because no exit
            // code is read, so a SetACL or DEL that fails goes unnoticed here.
            try
            {
                //Change component variable with name
                component_Removed = "VSS";

                //Change status of the service
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1")
                {
                    // Mode 1 sets Start 2 (automatic) with DelayedAutostart 1, making the service
                    // an automatic start with delay. For the DWord kind, Registry.SetValue
                    // converts the string "2" to the integer 2, and it creates the value if it is
                    // missing. The path points into ControlSet001 of the hive loaded as
                    // WR8_System, so that hive must be loaded before this method runs.
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "Start", "2", Microsoft.Win32.RegistryValueKind.DWord);
                    // DelayedAutostart only has an effect together with Start 2, which is why mode
                    // 1 and mode 2 each write both values.
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "DelayedAutostart", "1", Microsoft.Win32.RegistryValueKind.DWord);
                }
                // The five checks are separate ifs on the same string, so at most one matches. A
                // value outside 1 to 5, such as an empty attribute, changes nothing and falls
                // straight through to the progress report at the end.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2")
                {
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "Start", "2", Microsoft.Win32.RegistryValueKind.DWord);
                    // Mode 2 writes DelayedAutostart 0, so a service earlier set to delayed by
                    // mode 1 becomes a plain automatic start.
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "DelayedAutostart", "0", Microsoft.Win32.RegistryValueKind.DWord);
                }
                // Attributes are read by position, not by name, so their order in the XML matters.
                // A node with fewer than four attributes gives a null item here, and the InnerText
                // access then throws into the catch.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3")
                {
                    // Mode 3 writes only Start 3 (manual start). A DelayedAutostart value left by
                    // an earlier mode 1 stays in the key.
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "Start", "3", Microsoft.Win32.RegistryValueKind.DWord);
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4")
                {
                    // Mode 4 writes Start 4, which disables the service while keeping all of its
                    // files and keys in place.
                    Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "Start", "4", Microsoft.Win32.RegistryValueKind.DWord);
                }
                // Mode 5 is the only branch that touches files, and it never writes Start; it
                // deletes the service keys further down instead.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5")
                {
                    // component_Removed is reused as a name fragment. It is searched for in WinSxS
                    // folder names, in manifest file names and in registry key names under
                    // SideBySide\Winners.
                    component_Removed = "windows-vss";
                    // The path is relative to WR8_MountFolder, and the command below joins the two
                    // with a backslash. For example, a mount folder of C:\Mount gives
                    // C:\Mount\Windows\WinSxS.
                    folder_Removed = @"Windows\WinSxS";
                    // How the folder pass works: DIR /A:D /B /S lists every directory under the
                    // folder as a full path, and findstr keeps the lines containing the fragment,
                    // matching case-sensitively because /I is absent. FOR /F with tokens=* delims=
                    // passes each whole line, spaces included, as %X. The caret escapes the pipe
                    // so it belongs to the inner command. For each folder, SetACL makes the
                    // Administrators group (S-1-5-32-544) the owner and grants it full control
                    // recursively, then RD /S /Q runs twice. The & operator runs each step even if
                    // the previous one failed.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    // Start launches the command without waiting for it. Process.Start first
                    // releases the handle of the previous launch, so this object always tracks the
                    // newest process, and launches that follow each other without a WaitForExit
                    // run side by side.
                    Remove_Process.Start();
                    // The second pass for the same fragment targets manifest files rather than
                    // folders.
                    folder_Removed = @"Windows\WinSxS\Manifests";
                    // WHERE /r searches the Manifests folder and its subfolders for file names
                    // matching *fragment* and prints full paths. Each hit gets the same owner and
                    // ACL change, then DEL /F /Q /A:A. The /A:A switch limits DEL to files that
                    // carry the archive attribute.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    // Written with the HKLM abbreviation, which REG QUERY accepts as well as the
                    // long form used further down. The image's software hive must be loaded as
                    // WR8_Software for the search to find anything.
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // How the registry pass works: REG QUERY /S /K /F lists every key under
                    // Winners whose name matches *fragment*, with /K limiting the search to key
                    // names. FOR /F hands each printed path to SetACL with -ot reg, which switches
                    // it from files to registry keys, and then to REG DELETE /F, which deletes
                    // without prompting.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // Second fragment; the same three passes follow. The two dots are part of the
                    // searched text: findstr looks for them in folder paths, and in the WHERE and
                    // REG passes they sit between wildcards, as in
                    // *windows-v..mprovider.resources*.
                    component_Removed = "windows-v..mprovider.resources";
                    folder_Removed = @"Windows\WinSxS";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\WinSxS\Manifests";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // Waits only for the most recently started process, the Winners pass for the
                    // second fragment. Earlier launches of this batch may still be running, so
                    // nothing here orders them relative to one another.
                    Remove_Process.WaitForExit();
                    // Unlike the relative WinSxS paths above, this one is absolute, built from
                    // WR8_MountFolder, because the command below uses it directly rather than
                    // inside a search.
                    folder_Removed = WR8_MountFolder + @"\Windows\Vss";
                    // The line starts with two quotes. When a /C line begins with a quote and
                    // holds more than two quotes, cmd strips the first and the last quote. So
                    // ""C:\Apps\SetACL.exe" ... & RD /S /Q "C:\Mount\Windows\Vss"" keeps every
                    // inner path quoted after stripping. Without the outer pair, cmd would strip
                    // the quote before the SetACL path and the one after the final folder path.
                    Remove_Process.StartInfo.Arguments = @"/C """"" + Folder_Apps + @"\SetACL.exe"" -on """ + folder_Removed + @""" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on """ + folder_Removed + @""" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q """ + folder_Removed + @""" & RD /S /Q """ + folder_Removed + @"""""";
                    Remove_Process.Start();
                    // Windows\Vss is fully handled before the next fragment's batch begins.
                    Remove_Process.WaitForExit();
                    // The third and fourth fragments repeat the folder, manifest and Winners
                    // passes. Their batch ends at the WaitForExit after the fourth fragment's
                    // registry pass.
                    component_Removed = "windows-s..ropertiesprotection";
                    folder_Removed = @"Windows\WinSxS";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\WinSxS\Manifests";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // The fourth fragment shares the other tail of the same name; each fragment is
                    // searched on its own, and a folder matching both is simply found twice.
                    component_Removed = "windows-s..rotection.resources";
                    folder_Removed = @"Windows\WinSxS";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\WinSxS\Manifests";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // From here on, single binaries are targeted by name. The pattern is the name
                    // followed by * with no leading wildcard, so only files whose names begin with
                    // it match, in System32 or any subfolder. An example would be
                    // SystemPropertiesProtection.exe together with a
                    // SystemPropertiesProtection.exe.mui in a language subfolder.
                    component_Removed = "SystemPropertiesProtection.exe";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    // The same pass repeats for SysWOW64. If an image has no such folder, WHERE
                    // finds nothing and the loop body never runs.
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    // vssadmin* matches vssadmin.exe and any other file whose name begins with
                    // vssadmin. The prefix match is why these names carry no extension.
                    component_Removed = "vssadmin";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    // vssapi and vsstrace are removed only when ProtectImportantFiles is
                    // unchecked. With it checked, these two names stay in System32 and SysWOW64,
                    // while every other step of mode 5 still runs.
                    if (ProtectImportantFiles.Checked == false)
                    {
                        component_Removed = "vssapi";
                        folder_Removed = @"Windows\System32";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                        Remove_Process.Start();
                        folder_Removed = @"Windows\SysWOW64";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                        Remove_Process.Start();
                        // Waits on the SysWOW64 vssapi pass before the vsstrace pair starts.
                        Remove_Process.WaitForExit();
                        component_Removed = "vsstrace";
                        folder_Removed = @"Windows\System32";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                        Remove_Process.Start();
                        folder_Removed = @"Windows\SysWOW64";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                        Remove_Process.Start();
                        // This wait sits inside the block, so with the checkbox checked the
                        // eventcls launches below follow the vssadmin launches without a barrier.
                        Remove_Process.WaitForExit();
                    }
                    // eventcls runs whether or not the checkbox skipped the block above.
                    component_Removed = "eventcls";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    // vss_ps* also matches longer names that begin with vss_ps, in both system
                    // folders.
                    component_Removed = "vss_ps";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    // Barrier after the vss_ps pair and before the VSSVC and swprv launches.
                    Remove_Process.WaitForExit();
                    component_Removed = "VSSVC";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    // swprv is removed twice over: as files here, and as its service and event log
                    // keys below.
                    component_Removed = "swprv";
                    folder_Removed = @"Windows\System32";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    // The file passes finish before any service key is deleted.
                    Remove_Process.WaitForExit();
                    // Service keys are deleted by exact path rather than by search. SetACL takes
                    // ownership of the key and its subkeys and grants full control, then REG
                    // DELETE /F removes the key without prompting.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\swprv";
                    // Same outer-quote form as the Windows\Vss command. The quote after /F closes
                    // the pair that follows /C.
                    Remove_Process.StartInfo.Arguments = @"/C """"" + Folder_Apps + @"\SetACL.exe"" -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F""";
                    Remove_Process.Start();
                    // The swprv key under EventLog\System goes the same way. If the key is absent,
                    // SetACL and REG DELETE fail inside cmd and nothing reaches the catch block.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\EventLog\System\swprv";
                    Remove_Process.StartInfo.Arguments = @"/C """"" + Folder_Apps + @"\SetACL.exe"" -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F""";
                    Remove_Process.Start();
                    // Deleting the VSS key removes the Start and DelayedAutostart values that
                    // modes 1 to 4 write. Running one of those modes later for this item recreates
                    // only those two values through Registry.SetValue, not the rest of the key.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\VSS";
                    Remove_Process.StartInfo.Arguments = @"/C """"" + Folder_Apps + @"\SetACL.exe"" -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F""";
                    Remove_Process.Start();
                    // The VSS event log key is the last of the four exact-path deletions.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\EventLog\System\VSS";
                    Remove_Process.StartInfo.Arguments = @"/C """"" + Folder_Apps + @"\SetACL.exe"" -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F""";
                    Remove_Process.Start();
                    // Barrier before the class registration passes begin.
                    Remove_Process.WaitForExit();
                    // Each GUID string from here on is searched as a key-name fragment anywhere
                    // under the image's Classes key. Every key whose name contains it, with or
                    // without braces and at any depth, is taken over and deleted along with its
                    // subkeys.
                    component_Removed = "FAF53CC4-BD73-4E36-83F1-2B23F46E513E";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // Same registry pass as the Winners one, only over Classes, so each scan walks
                    // the whole Classes tree once per GUID.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "3DE641EF-0556-4D4A-98D5-7DBD8AD5D70F";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // REG QUERY /F matches without regard to case unless /C is given, so GUIDs
                    // written in lowercase or uppercase are found alike.
                    component_Removed = "573bdf38-df23-427f-acb8-a67abd702698";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "609E123E-2C5A-44D3-8F01-0B1D9A47D1FF";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // The GUID launches come in groups of four, and each group ends with a
                    // WaitForExit on its fourth member only.
                    Remove_Process.WaitForExit();
                    component_Removed = "5F894E5B-1E39-4778-8E23-9ABAD9F0E08C";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "E561901F-03A5-4AFE-86D0-72BAEECE7004";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "9593A157-44E9-4344-BBEB-44FBF9B06B10";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "7F5BA925-CDB1-4d11-A71F-339EB7E709FD";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // End of the second group of four Classes scans.
                    Remove_Process.WaitForExit();
                    component_Removed = "FA7DF749-66E7-4986-A27F-E2F04AE53772";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "0F61EC39-FE82-45F2-A3F0-768B5D427102";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "949d7353-675f-4275-8969-f044c6277815";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "383f7e71-a4c5-401f-b27f-f826289f8458";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // End of the third group.
                    Remove_Process.WaitForExit();
                    component_Removed = "214A0F28-B737-4026-B847-4F9E37D79529";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "01954E6B-9254-4E6E-808C-C9E05D007696";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "AE1C7110-2F60-11D3-8A39-00C04F72D8E3";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "507C37B4-CF5B-4E95-B0AF-14EB9767467E";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // End of the fourth group.
                    Remove_Process.WaitForExit();
                    component_Removed = "DA9F41D4-1A5D-41D0-A614-6DFD78DF5D05";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "d7ddd290-2a4d-4c4e-bf69-2b5b16c74fc2";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "ce8d4a71-423c-485d-8842-feb463f7f590";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "7858A9F8-B1FA-41a6-964F-B9B36B8CD8D8";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // End of the fifth group.
                    Remove_Process.WaitForExit();
                    component_Removed = "77ED5996-2F63-11D3-8A39-00C04F72D8E3";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "BF5AEED7-92BA-4484-97BE-EF7DA4825680";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "F2C2787D-95AB-40D4-942D-298F5F757874";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "6050b110-ce87-4126-a114-50aefcfc95f8";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // End of the sixth group.
                    Remove_Process.WaitForExit();
                    component_Removed = "511fc40d-a899-4423-a1f5-d154e0af2387";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "6a36e2b7-7cf8-48b7-8d9f-d4f96fa413a8";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "56BE716B-2F76-4dfa-8702-67AE10044F0B";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "E579AB5F-1CC4-44b4-BED9-DE0991FF0623";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // End of the seventh group.
                    Remove_Process.WaitForExit();
                    component_Removed = "0B5A2C52-3EB9-470a-96E2-6C6D4570E40F";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "95243A62-2F9B-4FDF-B437-40D965F6D17F";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "F2C2787D-95AB-40D4-942D-298F5F757874";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "4db9c793-c48d-449c-9754-46027ee45c94";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // End of the eighth group; the last group holds two scans.
                    Remove_Process.WaitForExit();
                    component_Removed = "65EE1DBA-8FF4-4a58-AC1C-3470EE2F376A";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    component_Removed = "67fe2216-727a-40cb-94b2-c02211edb34a";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // Final wait on the last Classes scan launched.
                    Remove_Process.WaitForExit();
                    // Close is reached only in mode 5, after the final wait, and releases the
                    // Process object's resources. The next call to this method starts the same
                    // object again.
                    Remove_Process.Close();
                }
            }
            catch (Exception ex)
            {
                // The first exception ends the try block. In mode 5, commands not yet launched are
                // skipped, while those already started keep running.
                Exc = ex;
                // Text starts as null, and appending to null yields just the message. For example,
                // null + "Access denied" + "" gives "Access denied".
                Text = Text + Exc.Message + "";

                RemoverApply_Error();
            }

            // Runs after both the success path and the catch, and for every attribute value, so
            // each call reports progress exactly once. totalCompo is passed as it was read and is
            // not changed here.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
