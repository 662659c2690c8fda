/*
 * Sets the start mode of, or removes, the store service named in component_Removed inside a
 * mounted Windows image, as one step of the background removal run. The mode comes from attribute
 * 3 of the current list entry at index i. Modes "1" to "4" write Start and DelayedAutostart values
 * under HKLM\WR8_System. Mode "5" reads Temp.xml to decide whether the service's own files and
 * keys also go, then always deletes its side-by-side folders, manifests, SideBySide keys and two
 * related binaries through cmd.exe commands run on the shared Remove_Process. Progress is reported
 * on bGW_RemoverApply whether the step succeeds, fails or matches no mode.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Applies the chosen mode for the store licensing service to the mounted image. The mode
        /// comes from attribute index 3 of the current entry (index i) in
        /// Xml_Temp_BelraTro_List. Values "1" to "4" set the start type and "5" removes the
        /// service. Any other value changes nothing but still reports progress.
        /// </summary>
        private void Services_WindowsStoreService()
        {
            // Index into the Temp.xml "Element" nodes; it is used only by the mode 5 scan.
            var i2 = 0;
            XmlNodeList xmlNodeList2 = null;
            XmlDocument xmlDocument = null;
            xmlNodeList2 = null;
            Exception ex = null;
            // Receives the exception message in the catch block.
            var text = null as string;
            ex = null;
            try
            {
                // component_Removed is a shared field, and the registry paths for modes 1 to 4 and
                // the first file searches of mode 5 are built from it, so it must be set before
                // any of them run.
                component_Removed = "WSService";
                // Mode "1" writes Start 2 with DelayedAutostart 1, which is the service convention
                // for a delayed automatic start. Because the kind is DWord, the string "2" is
                // converted to a number. Registry.SetValue creates the key if it is missing.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1")
                {
                    Microsoft.Win32.Registry.SetValue(
                        "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start",
                        "2", Microsoft.Win32.RegistryValueKind.DWord);
                    Microsoft.Win32.Registry.SetValue(
                        "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "",
                        "DelayedAutostart", "1", Microsoft.Win32.RegistryValueKind.DWord);
                }
                // Mode "2" also writes Start 2, but clears DelayedAutostart to 0 so the service
                // starts automatically without delay.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2")
                {
                    Microsoft.Win32.Registry.SetValue(
                        "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start",
                        "2", Microsoft.Win32.RegistryValueKind.DWord);
                    Microsoft.Win32.Registry.SetValue(
                        "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "",
                        "DelayedAutostart", "0", Microsoft.Win32.RegistryValueKind.DWord);
                }
                // Mode "3" writes only Start 3 (manual start). Any DelayedAutostart value left by
                // an earlier run stays as it was.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3")
                {
                    Microsoft.Win32.Registry.SetValue(
                        "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start",
                        "3", Microsoft.Win32.RegistryValueKind.DWord);
                }
                // Mode "4" writes Start 4, which disables the service without removing anything.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4")
                {
                    Microsoft.Win32.Registry.SetValue(
                        "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start",
                        "4", Microsoft.Win32.RegistryValueKind.DWord);
                }
                // Mode "5" works in two phases. The service files and keys are removed only when
                // Temp.xml shows that the Immersive Control Panel app is also being removed. The
                // winsxs, manifest and binary cleanup that follows the check runs in every case.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5")
                {
                    // Error_Code is borrowed here as a flag: "0" means no match was found and "1"
                    // means the gated removal should run. It is cleared to "" once the check is
                    // done.
                    Error_Code = "0";
                    xmlDocument = new XmlDocument();
                    // Temp.xml is loaded fresh from Folder_Apps on every call. If the file is
                    // missing or malformed, Load throws, control jumps to the catch block, and
                    // none of the mode 5 removals start.
                    xmlDocument.Load("" + Folder_Apps + "\\Temp.xml");
                    xmlNodeList2 = xmlDocument.GetElementsByTagName("Element");
                    i2 = 0;
                    // The loop scans every element with no early exit, so several matching
                    // elements simply set the flag to "1" again.
                    while (i2 < xmlNodeList2.Count)
                    {
                        // Attribute 0 holds the section, attribute 1 the item name and attribute 2
                        // its state. For example, an element with attributes ("Remove - Modern UI
                        // Apps", "Immersive Control Panel", "OK") sets the flag, while the same
                        // element with state "false" does not.
                        if (xmlNodeList2.Item(i2).Attributes.Item(0).InnerText == "Remove - Modern UI Apps" &&
                            (xmlNodeList2.Item(i2).Attributes.Item(2).InnerText == "true" ||
                             xmlNodeList2.Item(i2).Attributes.Item(2).InnerText == "OK"))
                        {
                            if (xmlNodeList2.Item(i2).Attributes.Item(1).InnerText == "Immersive Control Panel")
                            {
                                Error_Code = "1";
                            }
                        }
                        i2++;
                    }
                    // The service's own binaries, service keys, class keys and scheduled tasks are
                    // deleted only in this gated branch.
                    if (Error_Code == "1")
                    {
                        component_Removed = "WSService";
                        folder_Removed = "Windows\\System32";
                        // The command runs WHERE /r over the image folder for files whose names
                        // start with component_Removed. For each path %X it calls SetACL.exe
                        // twice, once to set the owner to the group with that SID and once to add
                        // a full-control entry, and then force-deletes %X quietly. These two calls
                        // come first so the DEL is allowed on protected files.
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                                                             WR8_MountFolder + "\\" + folder_Removed + "\" \"" +
                                                             component_Removed + "*\"') DO " + Folder_Apps +
                                                             "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                             Folder_Apps +
                                                             "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                        // The process is started here without waiting, and the SysWOW64 search is
                        // started right after it.
                        Remove_Process.Start();

                        folder_Removed = "Windows\\SysWOW64";
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                                                             WR8_MountFolder + "\\" + folder_Removed + "\" \"" +
                                                             component_Removed + "*\"') DO " + Folder_Apps +
                                                             "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                             Folder_Apps +
                                                             "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                        Remove_Process.Start();

                        // This waits on the process before any of the registry deletions start.
                        Remove_Process.WaitForExit();

                        // From this point folder_Removed holds a full registry path instead of a
                        // folder. Each command runs the same ownership and ACE steps on the key
                        // with -ot reg and then runs REG DELETE /F on it.
                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\WSService";
                        Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" +
                                                             folder_Removed +
                                                             "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                             Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed +
                                                             "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" +
                                                             folder_Removed + "\" /F";
                        Remove_Process.Start();

                        // This removes the service's event log source key under EventLog\System in
                        // the image's system hive.
                        folder_Removed =
                            "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\EventLog\\System\\WSService";
                        Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" +
                                                             folder_Removed +
                                                             "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                             Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed +
                                                             "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" +
                                                             folder_Removed + "\" /F";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        // This removes the key of the same name under Windows NT\CurrentVersion in
                        // the image's software hive.
                        folder_Removed =
                            "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\WSService";
                        Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" +
                                                             folder_Removed +
                                                             "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                             Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed +
                                                             "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" +
                                                             folder_Removed + "\" /F";
                        Remove_Process.Start();

                        // component_Removed now holds a GUID string instead of a file name. REG
                        // QUERY /S /K /F "*…*" lists each key under Classes whose name contains
                        // it, and the FOR loop takes ownership of each listed key and deletes it.
                        component_Removed = "E52C9A25-F3E8-49E4-BAA7-FAD0EF620129";
                        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                                                             folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                             "*\"') DO " + Folder_Apps +
                                                             "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                             Folder_Apps +
                                                             "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        // The same key-name search and delete is applied under the TaskCache\Tasks
                        // key.
                        component_Removed = "21B18A03-3D81-4DCC-812A-332469FECE87";
                        folder_Removed =
                            "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Schedule\\TaskCache\\Tasks";
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                                                             folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                             "*\"') DO " + Folder_Apps +
                                                             "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                             Folder_Apps +
                                                             "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        // A second GUID is searched under the same TaskCache\Tasks key, with a
                        // wait afterwards.
                        component_Removed = "7C7CF1DA-F461-4850-96B2-ADCA8A67E59C";
                        folder_Removed =
                            "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Schedule\\TaskCache\\Tasks";
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                                                             folder_Removed + "\" /S /K /F \"*" + component_Removed +
                                                             "*\"') DO " + Folder_Apps +
                                                             "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                             Folder_Apps +
                                                             "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();
                    }

                    // The flag is cleared here. The steps below run whether or not the gated
                    // branch ran.
                    Error_Code = "";
                    component_Removed = "windows-store-service";
                    // DIR /A:D /B /S lists every folder under winsxs. The pipe is escaped as ^| so
                    // it runs inside FOR's command, and findstr keeps only the paths that contain
                    // component_Removed. RD /S /Q appears twice in the command for each matched
                    // folder.
                    folder_Removed = "Windows\\winsxs";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" +
                                                         WR8_MountFolder + "\\" + folder_Removed +
                                                         "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();

                    // Manifest files are matched with a wildcard on both sides of the name
                    // ("*name*"), unlike the prefix-only pattern used in System32.
                    folder_Removed = "Windows\\winsxs\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                                                         WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    // This removes the SideBySide Winners keys whose names contain
                    // component_Removed.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                                                         folder_Removed + "\" /S /K /F \"*" +
                                                         component_Removed + "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();

                    // The folder, manifest and Winners steps are repeated for a second name,
                    // passed exactly as it is written here.
                    component_Removed = "windows-s..e-service.resources";
                    folder_Removed = "Windows\\winsxs";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" +
                                                         WR8_MountFolder + "\\" + folder_Removed +
                                                         "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "Windows\\winsxs\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                                                         WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                                                         folder_Removed + "\" /S /K /F \"*" +
                                                         component_Removed + "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();

                    // This waits before the plugin binaries are searched.
                    Remove_Process.WaitForExit();
                    // WSMigPlugin files that start with this name are deleted from both System32
                    // and SysWOW64 of the image, using the same prefix pattern.
                    component_Removed = "WSMigPlugin";
                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                                                         WR8_MountFolder + "\\" + folder_Removed + "\" \"" +
                                                         component_Removed + "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "Windows\\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                                                         WR8_MountFolder + "\\" + folder_Removed + "\" \"" +
                                                         component_Removed + "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    // WSLicensingService files are deleted in the same two folders.
                    component_Removed = "WSLicensingService";
                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                                                         WR8_MountFolder + "\\" + folder_Removed + "\" \"" +
                                                         component_Removed + "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    folder_Removed = "Windows\\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                                                         WR8_MountFolder + "\\" + folder_Removed + "\" \"" +
                                                         component_Removed + "*\"') DO " + Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                         Folder_Apps +
                                                         "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();


                    // This is the last wait of mode 5. After it, Close releases Remove_Process's
                    // resources, which happens only on this path.
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();


                }
            }
            catch (Exception ex2)
            {
                // Any exception raised in the try block lands here. That includes a list entry or
                // Temp.xml element with too few attributes, because Attributes.Item returns null
                // for an index out of range and reading InnerText then throws. RemoverApply_Error
                // is called, and commands that were already launched are not undone.
                ex = ex2;
                text = "" + ex.Message + "";
                RemoverApply_Error();
            }
            // Progress is reported with totalCompo after every mode, after an unmatched mode value
            // and after an error, so the worker's progress reporting never skips this step.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
