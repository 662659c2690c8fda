/*
 * Sets up or removes two services, SNMPTRAP and SSDPSRV, in a tree reached through WR8_MountFolder
 * and the HKEY_LOCAL_MACHINE roots WR8_System and WR8_Software. Each method reads attribute 3 of
 * entry i in Xml_Temp_BelraTro_List. Values 1 to 4 write the service's Start value, and some also
 * write DelayedAutostart. Value 5 runs a chain of cmd commands through Remove_Process that take
 * ownership, grant full control and then delete matching folders, files, keys and values. The
 * current target is held in the shared fields component_Removed and folder_Removed, so each
 * Arguments string must be built after the assignments above it. Both methods report totalCompo as
 * progress whether or not an exception was caught.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {

        #region Services

        #region SNMPTrap

        /// <summary>
        /// Applies the option chosen for SNMPTRAP. Options 1 to 4 only change registry values.
        /// Option 5 runs fourteen cmd commands one after another. The first six cover the WinSxS
        /// folders, manifests and Winners keys for two package names. The rest delete the snmptrap
        /// files, the service and event log keys, and three firewall rule values.
        /// </summary>
        private void Services_SNMPTrap()
        {

            Exception e = null;
            string eMsg = "";

            // Everything below runs inside this try, so the first exception skips every later
            // step, including the Close call, and goes to the catch.
            try
            {

                // start registry & services
                component_Removed = "SNMPTRAP";

                // registry+services

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1") // Boot
                {
                    // Boot maps to Start 2 with DelayedAutostart 1, which is automatic delayed
                    // start. Registry.SetValue creates the key if it does not exist and converts
                    // the string "2" into the DWord 2.
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "2", Microsoft.Win32.RegistryValueKind.DWord); // 2=Automatic Delayed
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "DelayedAutostart", "1", Microsoft.Win32.RegistryValueKind.DWord);
                }

                // DelayedAutostart is written as 0 here, so a delayed flag left by an earlier Boot
                // choice is cleared and the service starts as plain automatic.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2") // Automatic
                {
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "2", Microsoft.Win32.RegistryValueKind.DWord); // 2=Automatic
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "DelayedAutostart", "0", Microsoft.Win32.RegistryValueKind.DWord);
                }

                // Only Start is written for Demand, so any DelayedAutostart value already in the
                // key is left as it is.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3") // Demand
                {
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "3", Microsoft.Win32.RegistryValueKind.DWord); // 3=Manual
                }

                // Start 4 marks the service as disabled. The key and its files stay in place.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4") // Disabled
                {
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "4", Microsoft.Win32.RegistryValueKind.DWord);
                }

                // The option text is compared exactly. Each if reads the attribute again, and the
                // values are distinct, so at most one branch runs. Text outside "1" to "5" matches
                // none of them, and only the progress report after the try takes place.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5") // Force Remove
                {

                    // folders

                    // Set Permissions
                    component_Removed = "windows-snmp-trap-service";
                    // Each Arguments string reads component_Removed and folder_Removed at the
                    // moment it is built, so these fields must be set first.
                    folder_Removed = "Windows\\WinSxS";

                    // FOR /F with "tokens=* delims= " takes each output line whole as %X, so paths
                    // with spaces stay intact. A single % is used because this is a command line,
                    // not a batch file. DIR /A:D /B /S lists every subdirectory as a full path.
                    // The caret keeps the pipe inside the FOR command, and findstr keeps paths
                    // containing the text. For each match, SetACL makes the Administrators SID
                    // owner, grants it full control, and RD removes the tree. Ownership comes
                    // first so the DACL can be rewritten. FOR /F collects the listing before the
                    // loop starts, so child paths of a removed folder then fail harmlessly.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('" + "DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "'" + ") DO " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544" + ";p:full" + "\"" + " -rec cont_obj -silent & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";
                    // Start returns at once. WaitForExit then holds the next Start on the same
                    // object until this one has finished.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // SetACL in manifest
                    folder_Removed = "Windows\\WinSxS\\Manifests";

                    // WHERE /r walks the Manifests tree and prints the full path of every file
                    // whose name contains the package text. DEL /F removes read-only files and /Q
                    // skips prompts. /A:A limits deletion to files with the archive attribute, so
                    // a matching file without it is not deleted. If nothing matches, the loop body
                    // never runs.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('" + "WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "'" + ") DO " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544" + ";p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // registry

                    // Set Permissions
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                    // REG QUERY /S /K /F searches all keys below Winners for names that match the
                    // wildcard pattern and prints their full HKEY_LOCAL_MACHINE paths. Each path
                    // is given to SetACL with -ot reg and then to REG DELETE /F, which removes the
                    // key and its subkeys without a prompt.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('" + "REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "'" + ") DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544" + ";p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();


                    // folders

                    // Set Permissions
                    component_Removed = "windows-s..p-service.resources";
                    // The folder, manifest and Winners passes repeat for a second package name.
                    // folder_Removed has to be reset to WinSxS because the last pass left it
                    // pointing at the Winners key.
                    folder_Removed = "Windows\\WinSxS";

                    // The command is the same as the first folder pass; only the findstr text has
                    // changed.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('" + "DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "'" + ") DO " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544" + ";p:full" + "\"" + " -rec cont_obj -silent & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // SetACL in manifest
                    folder_Removed = "Windows\\WinSxS\\Manifests";

                    // The manifest pass uses the second package name inside the same wildcard
                    // pattern.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('" + "WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "'" + ") DO " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544" + ";p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // registry

                    // Set Permissions
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                    // This repeats the Winners key search and delete, now for the second package
                    // name.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('" + "REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "'" + ") DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544" + ";p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();

                    // WaitForExit waits for the process most recently started from Remove_Process,
                    // here the Winners cleanup.
                    Remove_Process.WaitForExit();


                    // folder system32
                    component_Removed = "snmptrap";
                    // The pattern here is "snmptrap*", with no leading wildcard, so only file
                    // names that start with snmptrap match. A file named snmptrap.exe matches, but
                    // a name with snmptrap in the middle does not. WHERE /r also searches
                    // subfolders, so matching files in language folders are deleted as well.
                    folder_Removed = "Windows\\System32";

                    // Set Permissions
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('" + "WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "" + component_Removed + "*" + "\"" + "'" + ") DO " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544" + ";p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();


                    // folder syswow64
                    folder_Removed = "Windows\\SysWOW64";

                    // Set Permissions
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('" + "WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "" + component_Removed + "*" + "\"" + "'" + ") DO " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544" + ";p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                    // Only folder_Removed has changed, so SysWOW64 is searched with the same
                    // snmptrap prefix pattern as System32.
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();


                    // registry

                    // Set Permissions
                    // Services
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\SNMPTRAP";

                    // The target is one fixed key, so no FOR loop is needed. SetACL runs once on
                    // the key path and REG DELETE /F removes the key with all its subkeys. If the
                    // key is already gone, the commands fail inside cmd and the method continues,
                    // because the exit code is never read.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544" + ";p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // EventLog
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\EventLog\\System\\SNMPTRAP";

                    // The event log source key for SNMPTRAP is handled with the same owner, grant
                    // and delete chain.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544" + ";p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();


                    // firewall

                    component_Removed = "SNMPTRAP-1";
                    // The owner change and full-control grant apply to the whole System key tree
                    // (-rec cont_obj). REG DELETE with /V then removes only the value named by
                    // component_Removed and leaves the key in place.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\SharedAccess\\Parameters\\FirewallPolicy\\RestrictedServices\\Static\\System";

                    // Set Permissions
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544" + ";p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F /V " + "\"" + component_Removed + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Each rule value gets its own cmd run, so the ownership and grant steps are
                    // repeated before each value is deleted.
                    component_Removed = "SNMPTRAP-2";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\SharedAccess\\Parameters\\FirewallPolicy\\RestrictedServices\\Static\\System";

                    // Set Permissions
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544" + ";p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F /V " + "\"" + component_Removed + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The third and last firewall value. After this, component_Removed keeps
                    // "SNMPTRAP-3" until another method sets it.
                    component_Removed = "SNMPTRAP-3";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\SharedAccess\\Parameters\\FirewallPolicy\\RestrictedServices\\Static\\System";
                    // Set Permissions
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544" + ";p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F /V " + "\"" + component_Removed + "\"";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // Close frees the resources held by Remove_Process once the last command has
                    // ended. It runs only on the option 5 path when no step threw.
                    Remove_Process.Close();

                }

            }
            catch (Exception ex)
            {
                // An exception from a registry write or a process start lands here. It is kept in
                // these locals and the rest of the steps are skipped.
                e = ex;
                eMsg = "" + e.Message + "";

                // RemoverApply_Error is called with no arguments, so it gets nothing from this
                // method's exception.
                RemoverApply_Error();
            }

            // This sits after the try/catch, so it runs on success, after a caught error, and for
            // every option value, always passing totalCompo.
            bGW_RemoverApply.ReportProgress(totalCompo);

        }

        #endregion

        #region SSDPDiscoveryService

        /// <summary>
        /// Applies the option chosen for SSDPSRV, using the same option values and registry writes
        /// as the SNMPTRAP method. Option 5 clears the windows-upnpssdp folders, manifests and
        /// Winners keys. It then deletes files matching ssdpapi, ssdpsrv and UPnPSSDP, and finally
        /// the service and event log keys. This path has no firewall step.
        /// </summary>
        private void Services_SSDPDiscoveryService()
        {

            Exception e = null;
            string eMsg = "";

            try
            {

                // start registry & services
                component_Removed = "SSDPSRV";

                // registry+services
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1") // Boot
                {
                    // The Boot choice sets Start to 2 and DelayedAutostart to 1 in the SSDPSRV
                    // key, creating the key if it does not exist.
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "2", Microsoft.Win32.RegistryValueKind.DWord); // 2=Automatic Delayed
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "DelayedAutostart", "1", Microsoft.Win32.RegistryValueKind.DWord);
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2") // Automatic
                {
                    // DelayedAutostart 0 clears any delayed flag set by an earlier Boot choice.
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "2", Microsoft.Win32.RegistryValueKind.DWord); // 2=Automatic
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "DelayedAutostart", "0", Microsoft.Win32.RegistryValueKind.DWord);
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3") // Demand
                {
                    // Demand writes only Start, so an existing DelayedAutostart value is left
                    // unchanged.
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "3", Microsoft.Win32.RegistryValueKind.DWord); // 3=Manual
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4") // Disabled
                {
                    // Disabled changes only the Start value; the files and keys stay in place.
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "4", Microsoft.Win32.RegistryValueKind.DWord);
                }

                // The remove path only runs when the text is exactly "5"; any other text leaves
                // the image unchanged apart from the progress report.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5") // Force Remove
                {

                    // winsxs

                    component_Removed = "windows-upnpssdp";
                    // DIR /A:D /B /S piped through findstr picks WinSxS directories whose full
                    // path contains windows-upnpssdp. Each one is taken over by SetACL and then
                    // removed with RD /S /Q.
                    folder_Removed = "Windows\\WinSxS";

                    // Set Permissions
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('" + "DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:" + "\"" + component_Removed + "\"" + "'" + ") DO " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544" + ";p:full" + "\"" + " -rec cont_obj -silent & RD /S /Q " + "\"" + "%X" + "\"" + " & RD /S /Q " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Set Permissions
                    folder_Removed = "Windows\\WinSxS\\Manifests";

                    // component_Removed still holds windows-upnpssdp, so the manifest files for
                    // the same package are matched by "*windows-upnpssdp*".
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('" + "WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "'" + ") DO " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544" + ";p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // registry

                    // Set Permissions
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                    // Every key below Winners whose name matches the package pattern is taken over
                    // and deleted with REG DELETE /F.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('" + "REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "'" + ") DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544" + ";p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();

                    // This waits for the Winners cleanup; the WinSxS and manifest passes were
                    // already waited on above.
                    Remove_Process.WaitForExit();


                    // system32


                    component_Removed = "ssdpapi";
                    // Unlike the SNMPTRAP file passes, the pattern has wildcards on both sides.
                    // Any file whose name contains ssdpapi, anywhere below System32, is deleted.
                    folder_Removed = "Windows\\System32";

                    // Set Permissions
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('" + "WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "'" + ") DO " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544" + ";p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();


                    // Set Permissions
                    folder_Removed = "Windows\\SysWOW64";

                    // Same pattern in SysWOW64; only folder_Removed was changed.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('" + "WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "'" + ") DO " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544" + ";p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();


                    // Set Permissions
                    component_Removed = "ssdpsrv";
                    // Both fields are set again because the SysWOW64 pass left folder_Removed
                    // pointing there.
                    folder_Removed = "Windows\\System32";

                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('" + "WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "'" + ") DO " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544" + ";p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();


                    // syswow64
                    // Set Permissions
                    folder_Removed = "Windows\\SysWOW64";

                    // The ssdpsrv pattern is applied to SysWOW64 after System32.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('" + "WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "'" + ") DO " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544" + ";p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();


                    // The third name follows the same System32 then SysWOW64 order as ssdpapi and
                    // ssdpsrv.
                    component_Removed = "UPnPSSDP";
                    folder_Removed = "Windows\\System32";

                    // Set Permissions
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('" + "WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "'" + ") DO " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544" + ";p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Set Permissions
                    folder_Removed = "Windows\\SysWOW64";

                    // WHERE /r searches SysWOW64 for files containing UPnPSSDP and DEL removes the
                    // ones with the archive attribute.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('" + "WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "'" + ") DO " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544" + ";p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // winsxs
                    // Set Permissions
                    folder_Removed = "Windows\\WinSxS";

                    // This pass lists files with WHERE, where the first WinSxS pass listed
                    // directories with DIR /A:D. It deletes UPnPSSDP files anywhere under WinSxS,
                    // except those inside folders the first pass already removed.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN " + "('" + "WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "'" + ") DO " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + "%X" + "\"" + " -ot file -actn ace -ace " + "\"" + "n:S-1-5-32-544" + ";p:full" + "\"" + " -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();



                    // registry

                    // Set Permissions
                    // Services
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\SSDPSRV";

                    // The service key is deleted whole, along with its subkeys, after ownership
                    // and full control are set on it.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544" + ";p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // EventLogs
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\EventLog\\System\\SSDPSRV";

                    // The same owner, grant and delete chain runs on this event log path. If no
                    // key exists there, the commands fail inside cmd and the method goes on.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe" + " -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544" + ";p:full" + "\"" + " -rec cont_obj -silent & REG DELETE " + "\"" + folder_Removed + "\"" + " /F";
                    Remove_Process.Start();


                    Remove_Process.WaitForExit();

                    // Remove_Process is closed only after the final WaitForExit returns, on the
                    // option 5 path with no exception.
                    Remove_Process.Close();


                }



            }
            catch (Exception ex)
            {
                // Any exception from the registry writes or process starts ends the remaining
                // steps and is recorded in these locals.
                e = ex;
                eMsg = "" + e.Message + "";

                RemoverApply_Error();
            }

            // Progress is reported for every outcome of the try, using the current totalCompo.
            bGW_RemoverApply.ReportProgress(totalCompo);

        }

        #endregion

        #endregion
    }
}
