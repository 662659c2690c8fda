/*
 * Applies one list entry's chosen setting to the diagnostic policy service and its two WDI host
 * services in an offline Windows image. It either rewrites their start settings in the loaded
 * registry hive or, for mode 5, deletes their files, component-store entries and service keys. The
 * method reads the entry at index i of Xml_Temp_BelraTro_List, so the caller must set i and that
 * list first. The shared fields component_Removed and folder_Removed are overwritten step by step
 * as scratch values, and each deletion runs as a shell command through the shared Remove_Process.
 * In every case it reports totalCompo to bGW_RemoverApply once at the end.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region Services
        //
        //    SERVICES
        //

        private void Services_DiagnosticPolicyServices()
        //Services
        {
            // The try covers the whole apply step, so a failure such as a missing XML attribute or
            // a refused registry write goes to RemoverApply_Error instead of ending the background
            // work. The progress report after it still runs.
            try
            {
                // Holds the service key name at first, so the registry paths below end in
                // ...\Services\DPS. Mode 5 later reuses the same field for component and file name
                // patterns.
                component_Removed = "DPS";
                // The fourth attribute (index 3) of the current entry holds the mode as text. Each
                // of the five branches compares against its own literal, so at most one matches.
                // Any other value, including an empty one, leaves the image unchanged and only
                // reports progress. Registry.SetValue converts the string "2" to a number because
                // the kind is DWord, and it creates the key if it is absent.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1")
                {
                    // Start 2 with DelayedAutostart 1 configures automatic start with a delay. The
                    // same pair is written for all three services so they stay consistent.
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "DelayedAutostart", "1", RegistryValueKind.DWord);
                    // The two WDI host services are set together with DPS in every registry mode,
                    // so no mode changes DPS alone.
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\WdiSystemHost", "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\WdiSystemHost", "DelayedAutostart", "1", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\WdiServiceHost", "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\WdiServiceHost", "DelayedAutostart", "1", RegistryValueKind.DWord);
                }
                // Mode 2 writes the same Start value as mode 1 but sets DelayedAutostart to 0,
                // which gives automatic start without delay.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2")
                {
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "DelayedAutostart", "0", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\WdiSystemHost", "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\WdiSystemHost", "DelayedAutostart", "0", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\WdiServiceHost", "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\WdiServiceHost", "DelayedAutostart", "0", RegistryValueKind.DWord);
                }
                // Modes 3 and 4 write only Start and leave any existing DelayedAutostart value as
                // it is.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3")
                {
                    // Start 3 is demand, or manual, start.
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "3", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\WdiSystemHost", "Start", "3", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\WdiServiceHost", "Start", "3", RegistryValueKind.DWord);
                }
                // Start 4 disables the three services without removing them.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4")
                {
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "4", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\WdiSystemHost", "Start", "4", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\WdiServiceHost", "Start", "4", RegistryValueKind.DWord);
                }
                // Mode 5 removes the feature from the image instead of reconfiguring it. For each
                // component name it runs three commands. The first deletes matching folders in
                // WinSxS, the second deletes matching manifest files, and the third deletes
                // matching keys under the SideBySide Winners key of the hive under WR8_Software.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5")
                {
                    // The name is a substring filter, not a path. findstr, WHERE and REG QUERY
                    // below match it inside longer names.
                    component_Removed = "windows-d..frastructure-server";
                    folder_Removed = "Windows\\WinSxS";
                    // The relative folder is joined to WR8_MountFolder, so with a mount folder of
                    // C:\Mount the search root is C:\Mount\Windows\WinSxS. DIR /A:D /B /S lists
                    // every subfolder's full path, and findstr keeps those that contain the name.
                    // The pipe is escaped as ^| so it runs inside the FOR command. For each path,
                    // SetACL sets the owner and then grants a full-control entry recursively,
                    // after which RD removes the folder; RD runs twice.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""; Remove_Process.Start();
                    // WHERE /r searches the Manifests folder recursively for files whose names
                    // contain the component name, because the pattern is wrapped in asterisks.
                    // Each match has its owner and access set the same way and is then removed
                    // with DEL. The /A:A switch limits DEL to files that have the archive
                    // attribute.
                    folder_Removed = "Windows\\WinSxS\\Manifests"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""; Remove_Process.Start();
                    // Here folder_Removed holds a full registry path, so WR8_MountFolder is not
                    // added in front. REG QUERY /S /K /F lists keys whose names match the pattern.
                    // SetACL in reg mode takes over each listed key, and then REG DELETE removes
                    // it.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
                    // The resource-package variant of the server component goes through the same
                    // three-step removal.
                    component_Removed = "windows-d..re-server.resources";
                    folder_Removed = "Windows\\WinSxS";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""; Remove_Process.Start();
                    folder_Removed = "Windows\\WinSxS\\Manifests"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""; Remove_Process.Start();
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
                    // WaitForExit waits for the process this shared object started most recently,
                    // here the Winners cleanup of the second name. The earlier Start calls in this
                    // group are not awaited one by one.
                    Remove_Process.WaitForExit();
                    // The client component and its resources follow the same pattern as the server
                    // pair above.
                    component_Removed = "windows-d..frastructure-client";
                    folder_Removed = "Windows\\WinSxS";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""; Remove_Process.Start();
                    folder_Removed = "Windows\\WinSxS\\Manifests"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""; Remove_Process.Start();
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
                    component_Removed = "windows-d..re-client.resources";
                    folder_Removed = "Windows\\WinSxS";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""; Remove_Process.Start();
                    folder_Removed = "Windows\\WinSxS\\Manifests"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""; Remove_Process.Start();
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners"; Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"; Remove_Process.Start();
                    // Waits for the last client-resources command before the fixed folders are
                    // removed.
                    Remove_Process.WaitForExit();
                    // Unlike the relative paths above, folder_Removed now holds an absolute path
                    // that already includes WR8_MountFolder, so the command uses it directly
                    // without a FOR loop.
                    folder_Removed = "" + WR8_MountFolder + "\\Windows\\System32\\wdi";
                    // Takes ownership, grants full control and removes the wdi folder in one cmd
                    // line. Each fixed target is followed by WaitForExit, so the next command
                    // starts only after it ends.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"" + folder_Removed + "\" & RD /S /Q \"" + folder_Removed + "\""; Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "" + WR8_MountFolder + "\\Windows\\SysWOW64\\wdi";
                    // Removes the wdi folder under SysWOW64 the same way.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"" + folder_Removed + "\" & RD /S /Q \"" + folder_Removed + "\""; Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // The pattern below is the file name followed by an asterisk, so it matches
                    // dps.dll and any name that starts with it. An example is dps.dll.mui in a
                    // language subfolder, since WHERE /r also searches subfolders.
                    component_Removed = "dps.dll";
                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""; Remove_Process.Start();
                    folder_Removed = "Windows\\SysWOW64";
                    // The SysWOW64 search starts right after the System32 one with no wait between
                    // them. The WaitForExit below follows only this second command.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""; Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // The service keys are deleted last, after the files. Each full key path goes
                    // straight to SetACL in reg mode and then to REG DELETE /F, which removes the
                    // key and its subkeys without asking.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\DPS";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F"; Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // The WdiSystemHost and WdiServiceHost keys are removed the same way, and each
                    // one is awaited before the next starts.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\WdiSystemHost";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F"; Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\WdiServiceHost";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F"; Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Close releases the resources tied to the process last started through this
                    // object.
                    Remove_Process.Close();
                }
            }
            catch (Exception ex) { string trace_PowerShellRemoverApply = ""+ ex.Message + ""; RemoverApply_Error(); }
            // This runs both after success and after a caught failure, and it reports totalCompo
            // as the progress value to the background worker.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion Services
    }
}
