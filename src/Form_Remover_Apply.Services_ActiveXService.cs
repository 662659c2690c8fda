/*
 * Sets the start mode of the AxInstSV service in an image, or strips the service out, based on a
 * code in the fourth attribute of the current XML list entry. Codes 1 to 4 write the service's
 * Start value, and DelayedAutostart where it applies, through the Registry API under
 * HKLM\WR8_System. Code 5 runs a chain of cmd commands through the shared Remove_Process. Each
 * command takes ownership with SetACL, grants Administrators full control, and then deletes
 * matching WinSxS folders, manifests, binaries, policy files, registry keys and firewall values.
 * The method reads fields set elsewhere in the form: i, the XML list, WR8_MountFolder, Folder_Apps
 * and Remove_Process, of which only StartInfo.Arguments is set here. Whether or not the try block
 * fails, the method then reports progress to bGW_RemoverApply.
 */
using System;
using System.Xml;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {

        /// <summary>
        /// Handles one list entry per call. The entry is picked by the field i, so the caller must
        /// set i before calling. The method returns nothing; its effects are the registry writes
        /// and the deletions.
        /// </summary>
        private void Services_ActiveXService()
        {

            // An exception anywhere in the block ends it at once. That includes a missing fourth
            // attribute, an out-of-range i, a failed registry write or a process that cannot
            // start. Steps not yet reached are skipped. Commands that fail inside cmd raise no
            // exception and are not seen here.
            try
            {
                // component_Removed is a shared field. Codes 1 to 4 use it as the service key
                // name, and code 5 overwrites it with each search pattern in turn.
                component_Removed = "AxInstSV";

                // The same attribute is compared in every branch, and the five values exclude each
                // other, so at most one branch runs. Any other value, "0" included, changes
                // nothing, but progress is still reported below.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1")
                {
                    // Start 2 is the automatic start type. For the DWord kind the string "2" is
                    // converted to a 32-bit integer. Registry.SetValue creates the key if it does
                    // not exist.
                    Microsoft.Win32.Registry.SetValue(
                        "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "",
                        "Start",
                        "2",
                        RegistryValueKind.DWord
                    );
                    // With Start at 2, setting DelayedAutostart to 1 makes the automatic start a
                    // delayed one. Code 1 therefore means delayed automatic.
                    Microsoft.Win32.Registry.SetValue(
                        "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "",
                        "DelayedAutostart",
                        "1",
                        RegistryValueKind.DWord
                    );
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2")
                {
                    // Code 2 writes the same Start value as code 1.
                    Microsoft.Win32.Registry.SetValue(
                        "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "",
                        "Start",
                        "2",
                        RegistryValueKind.DWord
                    );
                    // DelayedAutostart is written as 0 rather than left alone. This clears a delay
                    // that an earlier run with code 1 may have set.
                    Microsoft.Win32.Registry.SetValue(
                        "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "",
                        "DelayedAutostart",
                        "0",
                        RegistryValueKind.DWord
                    );
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3")
                {
                    // Code 3 sets Start to 3, the manual (demand) start type. DelayedAutostart is
                    // not touched, so any existing value stays in place.
                    Microsoft.Win32.Registry.SetValue(
                        "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "",
                        "Start",
                        "3",
                        RegistryValueKind.DWord
                    );
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4")
                {
                    // Code 4 sets Start to 4, which disables the service. As with code 3,
                    // DelayedAutostart is left as it is.
                    Microsoft.Win32.Registry.SetValue(
                        "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "",
                        "Start",
                        "4",
                        RegistryValueKind.DWord
                    );
                }

                // Code 5 removes the service instead of changing its start mode. The order is
                // component store entries first, then binaries and policy files, then registry
                // keys and values.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5")
                {

                    #region < Remover - Service - Active X Installer - Package >

                    // Remover - Service - Active X Installer - Package

                    component_Removed = @"windows-axinstallservice";
                    // folder_Removed is a path relative to WR8_MountFolder in the file steps and a
                    // full registry path in the registry steps.
                    folder_Removed = @"Windows\winsxs";
                    // The ^ escapes the pipe so it runs inside the FOR's command and is not
                    // applied to the FOR itself. DIR /A:D /B /S lists the full path of every
                    // folder under winsxs, and findstr keeps the lines that contain the pattern.
                    // Each kept line becomes %X whole, because of tokens=*. For each line, SetACL
                    // makes Administrators (S-1-5-32-544) the owner, grants them full control
                    // recursively, and then RD removes the tree. Because the commands are joined
                    // with &, each one runs even if the one before it failed.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('" +
                        "DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "" +
                        "\"') DO " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "RD /S /Q \"%X\" & "+
                        "RD /S /Q \"%X\"";
                    // Start returns without waiting for the command to finish, so WaitForExit follows.
                    Remove_Process.Start();
                    // The next Arguments assignment must not happen before this returns. The
                    // command has to finish before the shared StartInfo is reused.
                    Remove_Process.WaitForExit();

                    // Manifests sit as files inside winsxs\Manifests, so this step lists files
                    // instead of folders.
                    folder_Removed = @"Windows\winsxs\Manifests";
                    // WHERE /r lists every file below the folder whose name matches the wildcard.
                    // For example, a file name containing windows-axinstallservice anywhere
                    // matches *windows-axinstallservice*. DEL /A:A only selects files that have
                    // the archive attribute set.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('" +
                        "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"" +
                        "') DO " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // From here on, folder_Removed holds a registry path, not a path under the
                    // mount folder.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // REG QUERY /S /K /F searches key names only, at any depth under Winners. Each
                    // matching key path becomes %X. SetACL is called with -ot reg here, because
                    // the objects are registry keys and not files.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('" +
                        "REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"" +
                        "') DO " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    // WaitForExit applies to the process started most recently, so each command of
                    // the group is waited for right after its own Start.
                    Remove_Process.WaitForExit();

                    // Matching uses this pattern exactly as written, dots included. The same
                    // three-step sequence of folders, manifests and Winners keys then repeats for
                    // it.
                    component_Removed = @"windows-a..llservice.resources";
                    folder_Removed = @"Windows\winsxs";
                    // Same folder search and delete as the first step of this group, using the new
                    // pattern.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('" +
                        "DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "" +
                        "\"') DO " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "RD /S /Q \"%X\" & " +
                        "RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\winsxs\Manifests";
                    // Same manifest file search as before, now for the resources pattern.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('" +
                        "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"" +
                        "') DO " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // Same Winners key search, now matching key names that contain the resources
                    // pattern.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('" +
                        "REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"" +
                        "') DO " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Third and last component pattern. It goes through the same folder, manifest
                    // and Winners sequence.
                    component_Removed = @"windows-a..rvice-adm.resources";
                    folder_Removed = @"Windows\winsxs";
                    // Winsxs folder pass for this pattern, with the same owner change, grant and
                    // RD steps as before.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('" +
                        "DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "" +
                        "\"') DO " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "RD /S /Q \"%X\" & " +
                        "RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"Windows\winsxs\Manifests";
                    // Manifest file pass for this pattern.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('" +
                        "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"" +
                        "') DO " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // Winners key pass for this pattern. This completes the component store
                    // cleanup.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('" +
                        "REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"" +
                        "') DO " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    #endregion

                    #region

                    // Remover - Executable

                    component_Removed = @"AxInst";
                    // From here the search moves outside winsxs and targets files in the system
                    // folders by name.
                    folder_Removed = @"Windows\System32";
                    // Every file under System32, at any depth, whose name contains AxInst is taken
                    // over and deleted.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('" +
                        "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"" +
                        "') DO " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The same pattern is searched again under SysWOW64, which holds the 32-bit
                    // copies.
                    folder_Removed = @"Windows\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('" +
                        "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"" +
                        "') DO " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // A separate pattern is used for the policy definition files, since their
                    // names carry the longer form.
                    component_Removed = @"ActiveXInstallService";
                    folder_Removed = @"Windows\PolicyDefinitions";
                    // The search covers subfolders of PolicyDefinitions as well, so
                    // language-specific files matching the pattern are deleted too.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('" +
                        "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"" +
                        "') DO " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    #endregion


                    #region

                    // Remover - Registry

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\AxInstSV";
                    // This step has no FOR loop, because the key path is fixed. The whole command
                    // is wrapped in one extra pair of quotes. cmd /C strips the first and last
                    // quote, which leaves the inner quoting around each path intact. REG DELETE
                    // with /F removes the key and all its subkeys without prompting.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "\"\"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "REG DELETE \"" + folder_Removed + "\" /F\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The service's event log source key under Application is removed the same
                    // way.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\EventLog\Application\Microsoft-Windows-AxInstallService";
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "\"\"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "REG DELETE \"" + folder_Removed + "\" /F\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The forward slash is part of a single key name, not a path separator. The
                    // whole Channels entry is deleted as one key.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\WINEVT\Channels\Microsoft-Windows-AxInstallService/Log";
                    // Same fixed-path sequence: ownership, grant, then delete.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "\"\"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "REG DELETE \"" + folder_Removed + "\" /F\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The identifier is used as a search pattern and not as a fixed path. Every
                    // key under Classes whose name contains it is found at any depth and deleted.
                    component_Removed = @"0B15AFD8-3A99-4A6E-9975-30D66F70BD94";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // REG QUERY /K matches key names only. Values or data that contain the
                    // identifier are not found by this search.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('" +
                        "REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"" +
                        "') DO " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // A second identifier goes through the same Classes-wide key search.
                    component_Removed = @"90F18417-F0F1-484E-9D3C-59DCEEE5DBD8";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "FOR /F \"tokens=* delims= \" %X IN ('" +
                        "REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"" +
                        "') DO " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The three firewall steps delete single named values, not keys. Here
                    // component_Removed holds the value name.
                    component_Removed = @"AxInstSV-1";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\SharedAccess\Parameters\FirewallPolicy\RestrictedServices\Static\System";
                    // SetACL still acts on the whole key recursively. REG DELETE /V then removes
                    // only the named value and leaves the key and its other values in place.
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "\"\"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Second value, from the same key.
                    component_Removed = @"AxInstSV-2";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\SharedAccess\Parameters\FirewallPolicy\RestrictedServices\Static\System";
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "\"\"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Third value, from the same key.
                    component_Removed = @"AxInstSV-3";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\SharedAccess\Parameters\FirewallPolicy\RestrictedServices\Static\System";
                    Remove_Process.StartInfo.Arguments = "/C " +
                        "\"\"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                        "\"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                        "REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    #endregion

                    // Close runs only on the code 5 path, after the last command has exited. The
                    // other codes never start Remove_Process.
                    Remove_Process.Close();

                }

            }
            catch (Exception e)
            {
                String Error_String = "" + e.Message + "";
                // The error handler is the only response to a failure. The method then continues
                // to the progress report, so a failed entry still counts toward progress.
                RemoverApply_Error();
            }

            // This call sits outside the try, so it runs on every path but an exception it throws
            // is not caught here. totalCompo is passed as the progress value as it stands.
            bGW_RemoverApply.ReportProgress(totalCompo);

        }

    }

}
