/*
 * Applies one chosen setting for the iSCSI initiator service to a Windows image. Values 1 to 4 in
 * the current XML list item rewrite the Start and DelayedAutostart values of the MSiSCSI service
 * key. Value 5 strips the component out of the image instead. Removal works by passing cmd.exe
 * command lines to the shared Remove_Process: most of them search for matching WinSxS folders,
 * manifests, files, shortcuts or registry keys, make BUILTIN\Administrators the owner with full
 * control through SetACL, and then delete them, while the rest target fixed registry keys. The
 * method relies on class members set up elsewhere: the index i into Xml_Temp_BelraTro_List,
 * WR8_MountFolder, Folder_Apps, Remove_Process and bGW_RemoverApply.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Remover_Apply
    {
        /// <summary>
        /// Works on the list entry at index i and takes no arguments. Its inputs are class members.
        /// Its effects are registry writes, started processes, the component_Removed and
        /// folder_Removed members left holding their last assigned values, and one progress report.
        /// </summary>
        private void Services_MicrosoftiSCSIInitiatorService ()
        {
            // These locals hold the caught exception and its message. They are assigned only
            // inside the catch block and stay null when the work completes without an exception.
            Exception error = null; string errorMessage = null;

            try
            {
                // For settings 1 to 4 this name is the service subkey under
                // ControlSet001\Services. Setting 5 replaces it before its first use, so this
                // value matters only to the Start and DelayedAutostart branches.
                component_Removed = "MSiSCSI";

                // The fourth attribute (index 3) of the current node selects the action. Each test
                // compares against a different literal, so at most one branch runs. Any other
                // value, including an empty one, leaves the image untouched and falls through to
                // the progress report below.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1")
                {
                    // Setting 1 writes Start 2, which means automatic start in the Windows service
                    // database. Registry.SetValue creates the key if it is missing, and with
                    // RegistryValueKind.DWord the string "2" is converted to the integer 2 before
                    // writing; a non-numeric string would throw. The path names ControlSet001
                    // directly because only the running system has a CurrentControlSet link.
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" +
                        component_Removed + "", "Start", "2", RegistryValueKind.DWord);
                    // DelayedAutostart 1 together with Start 2 gives automatic (delayed start), so
                    // setting 1 is the delayed variant and setting 2 is the plain one.
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" +
                        component_Removed + "", "DelayedAutostart", "1", RegistryValueKind.DWord);
                }

                // Setting 2 writes the same Start value as setting 1; only the DelayedAutostart
                // value tells the two apart.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2")
                {
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" +
                        component_Removed + "", "Start", "2", RegistryValueKind.DWord);
                    // Writing 0 here, rather than leaving the value alone, clears a delayed flag
                    // that an earlier run of setting 1 may have left in the image.
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" +
                        component_Removed + "", "DelayedAutostart", "0", RegistryValueKind.DWord);
                }

                // Setting 3 means manual (demand) start. DelayedAutostart is not touched. Windows
                // honours that value only for automatic services, so a leftover 1 has no effect
                // while Start is 3.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3")
                {
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" +
                        component_Removed + "", "Start", "3", RegistryValueKind.DWord);
                }

                // Setting 4 marks the service disabled: its files and registration stay in the
                // image, but the service control manager will not start it.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4")
                {
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" +
                        component_Removed + "", "Start", "4", RegistryValueKind.DWord);
                }

                // Setting 5 removes the component instead of configuring it. The work is split
                // into blocks, one per name in component_Removed. Within a block, folder_Removed
                // names the search root, and each Arguments string is built from both members, so
                // both must be assigned before the line that reads them.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5")
                {
                    // This is a fragment of a WinSxS folder name. It is matched against the full
                    // paths that DIR lists, so every folder under winsxs whose path contains it is
                    // removed.
                    component_Removed = "windows-i..i_initiator_service";
                    folder_Removed = "Windows\\winsxs";

                    // DIR /A:D /B /S prints the full path of every directory below
                    // <mount>\Windows\winsxs, and findstr /C: keeps only the lines containing
                    // component_Removed. The caret before the pipe stops cmd from splitting the
                    // outer command, so the pipe belongs to the FOR's inner command. tokens=*
                    // keeps each path whole even when it contains spaces. For each path %X, SetACL
                    // makes S-1-5-32-544 (BUILTIN\Administrators) the owner and then grants it
                    // full control, both recursively, and RD /S /Q deletes the tree.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" +
                        WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + 
                        "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" " + 
                        "-rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace " + 
                        "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    // Start does not wait for the command to finish. The next assignments only
                    // prepare StartInfo for the next launch, so this command may still be running
                    // while the later ones start.
                    Remove_Process.Start();

                    // The previous command matched directories only (DIR /A:D), so the files under
                    // Manifests need a file search of their own.
                    folder_Removed = "Windows\\winsxs\\Manifests";

                    // WHERE /r searches this folder recursively for names matching
                    // *component_Removed* and prints each full path. Each file gets the same
                    // ownership and full-control change, then DEL removes it: /F allows read-only
                    // files, /Q skips prompts, and /A:A limits deletion to files whose archive
                    // attribute is set. The & separators run every step even when the step before
                    // it fails.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                        WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + 
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + 
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + 
                        "DEL /F /Q /A:A \"%X\"";
                    // Manifest deletion starts without waiting for the folder deletion to finish;
                    // the two commands act on different paths.
                    Remove_Process.Start();

                    // The same name is then searched for among the subkeys of SideBySide\Winners
                    // in the WR8_Software root. This is a registry path, so no WR8_MountFolder
                    // prefix is added.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                    // REG QUERY /S /K /F searches the whole subtree, key names only, for the
                    // wildcard and prints each matching key's full path. SetACL with -ot reg gives
                    // Administrators ownership and full control of each key, then REG DELETE /F
                    // removes the key and its subkeys without asking.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                        folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\" +
                        "SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + 
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec " + 
                        "cont_obj -silent & REG DELETE \"%X\" /F";
                    // This is the third launch of the block, again without waiting.
                    Remove_Process.Start();

                    // A second fragment goes through the same three searches (winsxs folders,
                    // manifest files, Winners keys). Only component_Removed and folder_Removed
                    // change between the two passes.
                    component_Removed = "windows-i..r_service.resources";
                    folder_Removed = "Windows\\winsxs";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + 
                        "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + 
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec " + 
                        "cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace " + 
                        "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "Windows\\winsxs\\Manifests";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + 
                        WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + 
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + 
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + 
                        "DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    // Winners is searched again, this time for the second fragment. Its launch is
                    // the one the wait below covers.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                        folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\" +
                        "SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + 
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" " + 
                        "-rec cont_obj -silent & REG DELETE \"%X\" /F";
                    // WaitForExit blocks the calling thread until the process this instance
                    // started last has exited. That closes this group before the next one begins.
                    // The earlier launches of the group are not waited on individually.
                    Remove_Process.Start(); Remove_Process.WaitForExit();

/**********************************************************************************************************************/

                    component_Removed = "windows-iscsi_initiator_ui";
                    // This is the same winsxs, Manifests and Winners sequence as above, applied to
                    // the next two fragments, and it also ends with a wait.
                    folder_Removed = "Windows\\winsxs";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" +
                        WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + 
                        "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" " + 
                        "-rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace " + 
                        "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "Windows\\winsxs\\Manifests";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                        WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + 
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + 
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + 
                        "DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                        folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\" +
                        "SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + 
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec " + 
                        "cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();

                    component_Removed = "windows-i..tiator_ui.resources";
                    folder_Removed = "Windows\\winsxs";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + 
                        "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + 
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec " + 
                        "cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace " + 
                        "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "Windows\\winsxs\\Manifests";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + 
                        WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + 
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + 
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + 
                        "DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                        folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\" +
                        "SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + 
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec " + 
                        "cont_obj -silent & REG DELETE \"%X\" /F";
                    // This group ends with a wait, like the first one.
                    Remove_Process.Start(); Remove_Process.WaitForExit();

/**********************************************************************************************************************/

                    component_Removed = "windows-i..itiator_service";
                    // The third group again searches two fragments across winsxs, Manifests and
                    // Winners.
                    folder_Removed = "Windows\\winsxs";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder +
                        "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec " +
                        "cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace " +
                        "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "Windows\\winsxs\\Manifests";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                        WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                        folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\" +
                        "SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec " +
                        "cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();

                    component_Removed = "windows-i..rvice_mof.resources";
                    folder_Removed = "Windows\\winsxs";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder +
                        "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec " +
                        "cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace " +
                        "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "Windows\\winsxs\\Manifests";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                        WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                        folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\" +
                        "SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec " +
                        "cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start(); Remove_Process.WaitForExit();

/**********************************************************************************************************************/

                    component_Removed = "windows-iscsi-adm";
                    // This group has only one fragment and ends without a wait, so its last
                    // command may still be running when the next group starts.
                    folder_Removed = "Windows\\winsxs";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder +
                        "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec " +
                        "cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace " +
                        "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "Windows\\winsxs\\Manifests";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                        WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                        folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\" +
                        "SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec " +
                        "cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();

/**********************************************************************************************************************/

                    component_Removed = "help-chm.iscsi_init";
                    // Another fragment is run through the same three searches, and this group ends
                    // with a wait.
                    folder_Removed = "Windows\\winsxs";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder +
                        "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec " +
                        "cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace " +
                        "\"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "Windows\\winsxs\\Manifests";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                        WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                        folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\" +
                        "SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec " +
                        "cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start(); Remove_Process.WaitForExit();

/**********************************************************************************************************************/

                    component_Removed = "iscsic";
                    // From here on, single files are removed from the image's system folders. The
                    // pattern is component_Removed followed by *, with no leading *, so WHERE /r
                    // matches names that start with the fragment anywhere below System32,
                    // including subfolders. For example, iscsic* matches iscsicX.dll but not
                    // xiscsic.dll.
                    folder_Removed = "Windows\\System32";

                    // With WR8_MountFolder set to C:\Mount, the inner command becomes WHERE /r
                    // "C:\Mount\Windows\System32" "iscsic*". Only files are printed, so the DEL
                    // chain is enough and no RD step is needed.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                        WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps + 
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    // SysWOW64 holds the 32-bit counterparts on a 64-bit image. If the folder is
                    // absent, WHERE writes its error to stderr, the FOR loop receives no lines,
                    // and nothing is deleted.
                    folder_Removed = "Windows\\SysWOW64";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                        WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps + 
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

/**********************************************************************************************************************/

                    component_Removed = "iscsid";
                    // Next prefix, same two roots. The prefix blocks alternate between ending
                    // without a wait and ending with one.
                    folder_Removed = "Windows\\System32";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                        WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "Windows\\SysWOW64";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                        WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "DEL /F /Q /A:A \"%X\"";
                    // This wait covers only the process started in the same statement; the earlier
                    // launches of these blocks are not tracked.
                    Remove_Process.Start(); Remove_Process.WaitForExit();

/**********************************************************************************************************************/

                    component_Removed = "iscsie";
                    folder_Removed = "Windows\\System32";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                        WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "Windows\\SysWOW64";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                        WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

/**********************************************************************************************************************/

                    component_Removed = "iscsih";
                    folder_Removed = "Windows\\System32";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                        WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "Windows\\SysWOW64";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                        WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start(); Remove_Process.WaitForExit();

/**********************************************************************************************************************/

                    component_Removed = "iscsip";
                    folder_Removed = "Windows\\System32";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                        WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "Windows\\SysWOW64";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                        WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

/**********************************************************************************************************************/

                    component_Removed = "iscsir";
                    folder_Removed = "Windows\\System32";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                        WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "Windows\\SysWOW64";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                        WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start(); Remove_Process.WaitForExit();

/**********************************************************************************************************************/

                    component_Removed = "iscsis";
                    // Same prefix search for iscsis* in System32 and then in SysWOW64.
                    folder_Removed = "Windows\\System32";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                        WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "Windows\\SysWOW64";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                        WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

/**********************************************************************************************************************/

                    component_Removed = "iscsit";
                    // Same prefix search for iscsit*; this block ends with a wait.
                    folder_Removed = "Windows\\System32";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                        WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "Windows\\SysWOW64";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                        WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start(); Remove_Process.WaitForExit();

/**********************************************************************************************************************/

                    component_Removed = "iscsiu";
                    // Same prefix search for iscsiu*; this block ends without a wait.
                    folder_Removed = "Windows\\System32";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                        WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "Windows\\SysWOW64";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                        WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

/**********************************************************************************************************************/

                    component_Removed = "iscsiw";
                    // Same prefix search for iscsiw*, the last of the prefix blocks, followed by a
                    // wait.
                    folder_Removed = "Windows\\System32";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                        WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "Windows\\SysWOW64";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                        WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start(); Remove_Process.WaitForExit();

/**********************************************************************************************************************/

                    component_Removed = "msiscsi.mof";
                    // Unlike the prefix searches above, this pattern has * on both sides, so any
                    // file name that merely contains msiscsi.mof also matches.
                    folder_Removed = "Windows\\System32";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                        WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    // The same substring search, run in SysWOW64.
                    folder_Removed = "Windows\\SysWOW64";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                        WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

/**********************************************************************************************************************/

                    component_Removed = "iSCSI Initiator.lnk";
                    // The Start-menu shortcut is searched for by name in the all-users Accessories
                    // folder of the image.
                    folder_Removed = "ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Accessories";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                        WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    // This is a second location for the same shortcut. When nothing matches, the
                    // FOR loop runs no command and nothing fails.
                    folder_Removed = "Users\\All Users\\Microsoft\\Windows\\Start Menu\\Programs\\Accessories";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                        WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start(); Remove_Process.WaitForExit();

/**********************************************************************************************************************/

                    component_Removed = "iscsi";
                    // This is a broad substring: every file whose name contains iscsi anywhere
                    // below Windows\Help is deleted.
                    folder_Removed = "Windows\\Help";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                        WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    // The same substring is searched in PolicyDefinitions, covering any of its
                    // subfolders.
                    folder_Removed = "Windows\\PolicyDefinitions";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                        WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps +
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

/**********************************************************************************************************************/

                    component_Removed = "F2F872BD2FAC6E88_iSCSI_Initiator_lnk_x86.lnk";
                    // Here component_Removed is a value name, not a key. This block deletes one
                    // named value from a fixed key instead of searching.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";

                    // There is no FOR loop here. SetACL takes ownership and grants full control on
                    // the InboxApp key itself, then REG DELETE /V removes only the named value and
                    // leaves the key and its other values in place. A missing value only makes REG
                    // print an error; no exception reaches this method.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" " +
                        "-ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + 
                        folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" +
                        folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                    Remove_Process.Start();

                    // This second value name differs only in its suffix. folder_Removed is
                    // assigned the same key again.
                    component_Removed = "F2F872BD2FAC6E88_iSCSI_Initiator_lnk_amd64.lnk";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";

                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" " +
                        "-ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + 
                        folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" +
                        folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                    Remove_Process.Start(); Remove_Process.WaitForExit();

/**********************************************************************************************************************/

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\MSiSCSI";

                    // This deletes the service key that settings 1 to 4 write to, together with
                    // all of its values and subkeys, after the same ownership and full-control
                    // change.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" " + 
                        "-ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe " +
                        "-on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + 
                        "REG DELETE \"" + folder_Removed + "\" /F";
                    Remove_Process.Start(); 

                    // The MSiSCSI subkey under EventLog\System is deleted the same way.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\EventLog\\System\\MSiSCSI";

                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" " +
                        "-ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + 
                        folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + 
                        folder_Removed + "\" /F";
                    Remove_Process.Start(); Remove_Process.WaitForExit();

/**********************************************************************************************************************/

                    component_Removed = "D0520B5D-1B5F-4ECF-A940-6E57476AE4B0";
                    // The GUID text is searched across all of Classes. REG QUERY /F matches it
                    // wherever it appears within a subkey name below that root, and every match is
                    // taken over and deleted.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                        folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\" +
                        "SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + 
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec " + 
                        "cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    
                    // A second GUID is searched and deleted the same way.
                    component_Removed = "52C84ACA-027A-4536-A74A-E0BB50C44782";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                        folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\" +
                        "SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + 
                        Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec " + 
                        "cont_obj -silent & REG DELETE \"%X\" /F";
                    // After the final wait, Close releases the resources held by the shared
                    // Remove_Process object. This happens only on the setting-5 path.
                    Remove_Process.Start(); Remove_Process.WaitForExit(); Remove_Process.Close();
                }
            }
            catch (Exception ex)
            {
                // Exceptions from reading the XML attribute, from Registry.SetValue or from
                // Process.Start land here. Failures inside the cmd commands, such as missing
                // paths, denied deletes or SetACL errors, raise no exception because no exit code
                // is read.
                error = ex;
                // The message is copied into the local string; appending "" turns a null into an
                // empty string.
                errorMessage = error.Message + "";
                // RemoverApply_Error is called with no arguments once these locals are set.
                RemoverApply_Error();
            }

            // This call sits outside the try, so it runs on every path: after a setting is
            // applied, after a caught error, and when the attribute matches none of 1 to 5.
            // totalCompo is passed as the progress value.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
