/*
 * Sets or strips the wbengine service in a Windows installation whose files lie under
 * WR8_MountFolder and whose registry is reached through the HKEY_LOCAL_MACHINE\WR8_System and
 * HKEY_LOCAL_MACHINE\WR8_Software paths. One attribute of list entry i picks the action. Values 1
 * to 4 write the service's Start value, plus DelayedAutostart for 1 and 2, through
 * Registry.SetValue. Value 5 deletes the component's folders, files and keys instead. Deletion
 * reuses the shared Remove_Process object: each step builds a new argument line from
 * component_Removed and folder_Removed, starts it and waits, so the steps run strictly one after
 * another. Whether or not an exception reaches RemoverApply_Error, the method ends with one
 * progress report of totalCompo through bGW_RemoverApply.
 */
#region Imports

using System;
using System.Diagnostics;
using System.Security.Permissions;
using System.Security.Principal;
using System.Windows.Forms;
using Microsoft.Win32;


#endregion

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        // Services > Block_Level_Backup_Engine_Service
        //---------------------------------------------

        private void Services_BlockLevelBackupEngineService()
        {
            // Keeps the exception caught below so the catch block can read its message; it stays
            // null on a run where no step throws.
            Exception e = null;

            // Receives the caught exception's message in the catch block and stays null whenever
            // the try block completes.
            string Error_Msg = null;

            // One try block wraps the registry writes and every process start. The first
            // exception, for example from Registry.SetValue without write access or from
            // Remove_Process.Start when its program can't be launched, therefore skips all later
            // steps of the sequence, not just the failing one.
            try
            {
                //-------------
                // First part
                //-------------
                component_Removed = "wbengine";


                // Item(3) is a zero-based index, so the fourth attribute of the entry at i decides
                // the action, compared as exact text: "1" matches, but " 1" or "01" match no
                // branch. The five tests use distinct strings, so at most one branch runs. Any
                // other value changes nothing, and only the progress report follows. If the entry
                // or the attribute is absent, Item returns null and reading InnerText throws,
                // which lands in the catch. component_Removed, just set to wbengine, names the
                // Services key for every write below.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1")
                {
                    // Registry.SetValue takes the full key name starting with its root and creates
                    // the key if it is missing. Because the kind is DWord, it converts the string
                    // "2" to the number 2; a non-numeric string would throw. In a service key,
                    // Start 2 means automatic start.
                    Registry.SetValue("HKEY_LOCAL_MACHINE" + @"\WR8_System\ControlSet001\Services\" + component_Removed + @"",
                        "Start", "2", RegistryValueKind.DWord);
                    // DelayedAutostart 1 together with Start 2 holds the automatic start back
                    // until the other automatic-start services have started, which is what
                    // separates choice 1 from choice 2.
                    Registry.SetValue("HKEY_LOCAL_MACHINE" + @"\WR8_System\ControlSet001\Services\" + component_Removed + @"",
                        "DelayedAutostart", "1", RegistryValueKind.DWord);
                }


                // Choice 2 is the same automatic start, without the delay.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2")
                {
                    Registry.SetValue("HKEY_LOCAL_MACHINE" + @"\WR8_System\ControlSet001\Services\" + component_Removed + @"",
                        "Start", "2", RegistryValueKind.DWord);
                    // DelayedAutostart is written as 0 rather than left alone, so a 1 stored by an
                    // earlier choice 1 does not keep delaying the start.
                    Registry.SetValue("HKEY_LOCAL_MACHINE" + @"\WR8_System\ControlSet001\Services\" + component_Removed + @"",
                        "DelayedAutostart", "0", RegistryValueKind.DWord);
                }


                // Choice 3 sets Start 3, start on demand. DelayedAutostart is not touched, so
                // whatever value it held stays in the key.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3")
                {
                    Registry.SetValue("HKEY_LOCAL_MACHINE" + @"\WR8_System\ControlSet001\Services\" + component_Removed + @"",
                        "Start", "3", RegistryValueKind.DWord);
                }


                // Choice 4 sets Start 4, disabled. Unlike choice 5, every file and key of the
                // service stays in place.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4")
                {
                    Registry.SetValue("HKEY_LOCAL_MACHINE" + @"\WR8_System\ControlSet001\Services\" + component_Removed + @"",
                        "Start", "4", RegistryValueKind.DWord);
                }


                // Choice 5 removes the component instead of configuring it, in a fixed order.
                // First, four names are purged from WinSxS folders, WinSxS manifests and the
                // SideBySide Winners keys. Next, four names are purged from System32 and SysWOW64.
                // Then the wbengine service key and its event-log key are deleted. Last, keys
                // under Classes matching a list of GUIDs are removed.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5")
                {
                    //-------------
                    // Second part
                    //-------------
                    component_Removed = "windows-blb";
                    // folder_Removed serves as a path relative to WR8_MountFolder for the file
                    // steps and as a full registry key path for the REG steps. Each command reads
                    // it only while its argument string is being built, so it must be set before
                    // that string, not merely before Start.
                    folder_Removed = "Windows\\WinSxS";

                    // Traced with WR8_MountFolder as D:\Mount: DIR /A:D /B /S
                    // "D:\Mount\Windows\WinSxS" prints every subfolder's full path, one per line,
                    // and findstr /C:"windows-blb" keeps the lines holding that text. The caret
                    // escapes the pipe so it belongs to the quoted inner command, not the outer
                    // line. tokens=* hands each whole line, spaces included, to %X, and the
                    // commands after DO run once per matched folder. Because they are joined with
                    // &, each runs even when the one before fails.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " +
                                                         "IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed +
                                                         "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                                                         Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    // Start does not wait. WaitForExit holds back the next command until this one
                    // has finished.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The folder pass above lists only directories (/A:D). Files in
                    // WinSxS\Manifests whose names contain the component text are therefore
                    // handled by the file search built next.
                    folder_Removed = "Windows\\WinSxS\\Manifests";

                    // WHERE /r walks every folder below the given root and prints the full path of
                    // each file matching *windows-blb*, for example
                    // ...\Manifests\x_windows-blb_y.manifest. DEL /F also removes read-only files
                    // and /Q suppresses prompts, while /A:A limits the delete to files that carry
                    // the archive attribute.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                         "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                                                         Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    // Both SetACL calls come before each delete. setowner gives %X to
                    // S-1-5-32-544, the well-known SID of the built-in Administrators group, and
                    // ace then grants that group full control; -rec cont_obj extends each change
                    // to every folder and file beneath %X. An owner can always rewrite an object's
                    // permissions, which is why ownership is taken first.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // From here the target is the registry: the full HKEY_LOCAL_MACHINE path is
                    // passed both to REG QUERY and to SetACL, which is told -ot reg instead of -ot
                    // file.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                    // REG QUERY with /S /K /F "*windows-blb*" searches every subkey name below
                    // Winners, not values or data, and prints each matching key's full path; FOR
                    // /F feeds each printed line to %X. REG DELETE /F then removes that key with
                    // all its subkeys without asking.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" +  component_Removed +
                                                         "*\"') DO " +
                                                         Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Names like windows-b..roxy-main.resources are used letter for letter. In the
                    // WHERE and REG QUERY patterns only * is a wildcard, so a name matches only if
                    // it contains these dots as written.
                    component_Removed = "windows-b..roxy-main.resources";
                    // Reset to WinSxS because the previous step left folder_Removed holding the
                    // Winners key path. Without this line, the DIR command would put a registry
                    // path after WR8_MountFolder.
                    folder_Removed = "Windows\\WinSxS";

                    // The same three passes as for windows-blb: matching folders in WinSxS, then
                    // matching manifest files, then matching Winners keys, each finished before
                    // the next begins.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X " +
                                                         "IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed +
                                                         "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                                                         Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = "Windows\\WinSxS\\Manifests";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                         "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                                                         Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The Winners path is assigned again for each name, though its text never
                    // changes, because the file passes in between overwrite folder_Removed.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                         "*\"') DO " +
                                                         Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // WaitForExit waits only for the process started last. The earlier commands of
                    // this batch were each waited on after starting.
                    Remove_Process.WaitForExit();

                    // Third WinSxS name. Only component_Removed changes, and the three command
                    // strings below are rebuilt from it.
                    component_Removed = "windows-b..gine-main.resources";
                    folder_Removed = "Windows\\WinSxS";

                    // The argument string captures component_Removed and folder_Removed at the
                    // moment it is built; later reassignments do not alter a process already
                    // started.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder +
                                                         "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                                                         Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = "Windows\\WinSxS\\Manifests";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                         "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                                                         Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                         "*\"') DO " +
                                                         Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Fourth and last WinSxS name. After its Winners pass, the work moves from
                    // WinSxS to the system folders.
                    component_Removed = "windows-b..ents-main.resources";
                    folder_Removed = "Windows\\WinSxS";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder +
                                                         "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " +
                                                         Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = "Windows\\WinSxS\\Manifests";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                         "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                                                         Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                         "*\"') DO " +
                                                         Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // component_Removed goes back to wbengine, the value it had in the first part,
                    // now used as a file-name fragment rather than a Services key name.
                    component_Removed = "wbengine";
                    // From here folder_Removed names a system folder and only file searches run;
                    // there is no folder or registry pass for these names.
                    folder_Removed = "Windows\\System32";

                    // Because /r descends and the pattern has * on both sides, a file such as
                    // System32\xx-XX\wbengine.exe.mui would be deleted as well as
                    // System32\wbengine.exe. Any file whose name contains wbengine anywhere below
                    // System32 qualifies.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                         "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                                                         Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // WHERE searches only below the root it is given, so the SysWOW64 tree needs
                    // its own pass with the same name.
                    folder_Removed = "Windows\\SysWOW64";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                         "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                                                         Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // blb_ps is matched as *blb_ps*; the underscore is an ordinary character in
                    // WHERE patterns.
                    component_Removed = "blb_ps";
                    folder_Removed = "Windows\\System32";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                         "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                                                         Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = "Windows\\SysWOW64";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                         "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                                                         Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // blbres gets the same System32 pass followed by a SysWOW64 pass.
                    component_Removed = "blbres";
                    folder_Removed = "Windows\\System32";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                         "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                                                         Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = "Windows\\SysWOW64";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                         "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                                                         Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // wbadmin is the last file name: every file under either folder whose name
                    // contains it is removed.
                    component_Removed = "wbadmin";
                    folder_Removed = "Windows\\System32";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                         "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                                                         Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = "Windows\\SysWOW64";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder +
                                                         "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
                                                         Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The service key itself is named directly rather than searched for, since its
                    // path is known. Deleting it removes the Start and DelayedAutostart values
                    // with it, so a later choice 1 to 4 writes into a key that Registry.SetValue
                    // creates afresh.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\wbengine";

                    // There is no FOR loop here. The path is quoted straight into both SetACL
                    // calls and REG DELETE, and because they are joined with &, a missing key
                    // makes each command fail without stopping the others.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps +
                                                     @"\SetACL.exe -on """ + folder_Removed +
                                                     @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps +
                                                     @"\SetACL.exe -on """ + folder_Removed +
                                                     @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ +
                                                     folder_Removed + @""" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The same direct removal, applied to the wbengine entry under the
                    // EventLog\System key.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\EventLog\System\wbengine";

                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps +
                                                     @"\SetACL.exe -on """ + folder_Removed +
                                                     @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps +
                                                     @"\SetACL.exe -on """ + folder_Removed +
                                                     @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ +
                                                     folder_Removed + @""" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Each GUID below is searched for, not addressed. REG QUERY lists every key
                    // under Classes whose name contains it, at any depth, and each such key is
                    // taken over and deleted.
                    component_Removed = @"37734C4D-FFA8-4139-9AAC-60FBE55BF3DF";
                    // Classes is reassigned with every GUID although it doesn't change; each
                    // argument string reads folder_Removed when built, so the value only has to be
                    // right at that moment.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" +  component_Removed +
                                                         "*\"') DO " +
                                                         Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // REG QUERY /F compares without regard to case unless /C is given, so the
                    // lower-case letters in this GUID still match key names written in upper case.
                    component_Removed = @"C3B65D83-FB15-4e3f-BA04-097D1E2B5AC1";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                         "*\"') DO " +
                                                         Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    component_Removed = @"E3633C03-DF7A-41E0-B903-CC349A05E021";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                         "*\"') DO " +
                                                         Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    component_Removed = @"A2DBE0E9-E0F7-4A8F-9F9B-471C1CD02136";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                         "*\"') DO " +
                                                         Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    component_Removed = @"82EC4AAB-3E3F-47B5-85F2-AB0025BB1E9C";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                         "*\"') DO " +
                                                         Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    component_Removed = @"E3633C03-DF7A-41E0-B903-CC349A05E021";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                         "*\"') DO " +
                                                         Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Every GUID pass repeats the same four steps: search, take ownership, grant
                    // full control, delete. The loop body runs once per line REG QUERY prints.
                    component_Removed = @"15B38462-B483-4888-90A0-DB1EAA601968";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                         "*\"') DO " +
                                                         Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    component_Removed = @"84E21552-143F-42C8-9122-4EFD7A33C317";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                         "*\"') DO " +
                                                         Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    component_Removed = @"11EC2CAE-0BFE-4027-9234-9052CDC269F3";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                         "*\"') DO " +
                                                         Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    component_Removed = @"1A83A276-BEED-4655-8596-EC297A9083CA";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                         "*\"') DO " +
                                                         Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Last GUID in the list. Its wait, below, is the final one before the process
                    // object is released.
                    component_Removed = @"73E1F2F6-4562-4af7-B2FD-6427643AF458";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                         "*\"') DO " +
                                                         Folder_Apps +
                                                         @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " +
                                                     Folder_Apps +
                                                     @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    // Waits for the last Classes search. Commands started earlier in this group
                    // were each waited on after starting.
                    Remove_Process.WaitForExit();

                    // Close releases the resources held by Remove_Process once the last command
                    // has exited. It runs only on choice 5; choices 1 to 4 never start or close
                    // the process.
                    Remove_Process.Close();
                }
            }
            catch (Exception ex)
            {
                // The exception is stored, not rethrown, so the method returns normally after the
                // error handler runs.
                e = ex;
                Error_Msg = "" + e.Message + "";
                // RemoverApply_Error runs once per failure, after the remaining steps of the
                // sequence have been skipped.
                RemoverApply_Error();
            }
            // This sits outside the try block, so the progress report is made on success, on
            // failure after RemoverApply_Error, and for an attribute value that matched no choice.
            // totalCompo is passed as the progress value without change.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
