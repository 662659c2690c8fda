/*
 * Applies the setting stored for one entry of Xml_Temp_BelraTro_List to one of two services,
 * EventSystem or COMSysApp, in the keys under HKEY_LOCAL_MACHINE\WR8_System and the files under
 * WR8_MountFolder. The setting is read from the fourth attribute of the entry at index i. Values
 * "1" to "4" only rewrite the service's Start value and, for "1" and "2", its DelayedAutostart
 * value. Value "5" instead runs a chain of command lines through the shared Remove_Process, one
 * after another. They remove the com-complus resource folders, manifests and SideBySide keys, may
 * remove comres.dll, and then delete the service's own key. Both methods share the fields
 * component_Removed, folder_Removed and Remove_Process, and both end by reporting progress
 * whatever happened.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : System.Windows.Forms.Form
    {
        /// <summary>
        /// Handles the EventSystem entry. It reads the mode from the current XML node selected by
        /// field i, so i must point at the EventSystem entry before this runs. Its removal branch
        /// also checks whether COMSysApp, KtmRm and MSDTC are already gone before it deletes the
        /// shared comres.dll.
        /// </summary>
        private void Services_COMEventSystemService()
        {
            // Collects one marker per service key found missing in the checks after the removal
            // steps. It starts as null, so a missing first key yields "1" and a present one leaves
            // the later markers with a leading space.
            string text = null;
            try
            {
                // The service key name is built from this field, so it must hold the service name
                // here. The removal branch later overwrites it with component names.
                this.component_Removed = "EventSystem";
                // Each mode is tested on its own, and a value outside "1" to "5" changes nothing
                // but still reaches the progress report. Mode "1" sets Start to 2 (automatic) with
                // DelayedAutostart 1, the delayed form of automatic start. The string "2" is
                // stored as a DWORD number because of the RegistryValueKind.DWord argument.
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "1")
                {
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed + "", "Start", "2", Microsoft.Win32.RegistryValueKind.DWord);
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed + "", "DelayedAutostart", "1", Microsoft.Win32.RegistryValueKind.DWord);
                }
                // Mode "2" is automatic start without delay, so DelayedAutostart is written as 0
                // to clear any earlier delayed setting.
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "2")
                {
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed + "", "Start", "2", Microsoft.Win32.RegistryValueKind.DWord);
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed + "", "DelayedAutostart", "0", Microsoft.Win32.RegistryValueKind.DWord);
                }
                // Mode "3" sets Start to 3, manual start. DelayedAutostart is left as it was.
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "3")
                {
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed + "", "Start", "3", Microsoft.Win32.RegistryValueKind.DWord);
                }
                // Mode "4" sets Start to 4, disabled.
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "4")
                {
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed + "", "Start", "4", Microsoft.Win32.RegistryValueKind.DWord);
                }
                // Mode "5" removes the component. Two component names each go through the same
                // three steps, folders, then manifest files, then registry keys. After that come
                // the optional comres.dll removal and finally deletion of the service key itself.
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "5")
                {
                    // From here component_Removed holds a search string instead of the service
                    // name. That is why the service key is later addressed by its full literal
                    // path.
                    this.component_Removed = "windows-com-complus.res";
                    this.folder_Removed = "Windows\\WinSxS";
                    // The command lists every directory under WinSxS in the mounted image and
                    // keeps those whose full path contains component_Removed as a literal
                    // substring (findstr /C). The ^ escapes the pipe inside the FOR clause, and
                    // tokens=* with empty delims passes each whole path, spaces included, as %X.
                    // For each match it makes the built-in Administrators group the owner, grants
                    // it full control, then removes the folder tree.
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                        this.WR8_MountFolder,
                        "\\",
                        this.folder_Removed,
                        "\" ^| findstr /C:\"",
                        this.component_Removed,
                        "\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                    });
                    // Awaited, so this command has finished before the next one starts.
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = "Windows\\WinSxS\\Manifests";
                    // WHERE /r searches the Manifests folder recursively for file names matching
                    // *component_Removed*. Each match gets the same owner and full-control change
                    // and is then deleted with DEL /F /Q. Because of /A:A, DEL only matches files
                    // that carry the archive attribute.
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                        this.WR8_MountFolder,
                        "\\",
                        this.folder_Removed,
                        "\" \"*",
                        this.component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    // REG QUERY /S /K /F lists every key under SideBySide\Winners whose name
                    // matches the pattern. This path has no WR8_MountFolder prefix because it is a
                    // registry path. Each listed key gets its owner and ACL changed with -ot reg
                    // and is then deleted with REG DELETE /F.
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                        this.folder_Removed,
                        "\" /S /K /F \"*",
                        this.component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                    });
                    this.Remove_Process.Start();
                    // A Process object tracks one process at a time, so this waits only for the
                    // registry command; the two file commands started before it were already
                    // awaited.
                    this.Remove_Process.WaitForExit();
                    // The second component name goes through the same folder, manifest and
                    // registry steps. Findstr matches it literally, dots included, while WHERE and
                    // REG QUERY wrap it in * wildcards.
                    this.component_Removed = "windows-c..mplus.res.resources";
                    this.folder_Removed = "Windows\\WinSxS";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                        this.WR8_MountFolder,
                        "\\",
                        this.folder_Removed,
                        "\" ^| findstr /C:\"",
                        this.component_Removed,
                        "\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = "Windows\\WinSxS\\Manifests";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                        this.WR8_MountFolder,
                        "\\",
                        this.folder_Removed,
                        "\" \"*",
                        this.component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                        this.folder_Removed,
                        "\" /S /K /F \"*",
                        this.component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    try
                    {
                        // Registry.GetValue returns null when the key is missing and the ""
                        // default when the Start value is missing. Casting either to int throws,
                        // so reaching the catch means this service's key or its numeric Start
                        // value is absent. The result itself is discarded.
                        int num = (int)Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\COMSysApp", "Start", "");
                    }
                    catch (Exception)
                    {
                        text = "1";
                    }
                    try
                    {
                        int num = (int)Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\KtmRm", "Start", "");
                    }
                    catch (Exception)
                    {
                        // Appends to whatever the first check left. If COMSysApp existed, text is
                        // still null and becomes " 2". If COMSysApp was missing, it becomes "1 2".
                        text = text + " 2";
                    }
                    try
                    {
                        int num = (int)Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\MSDTC", "Start", "");
                    }
                    catch (Exception)
                    {
                        text = text + " 3";
                    }
                    // Only exactly "1 2 3" passes, meaning all three other keys are missing.
                    // Example: if COMSysApp is present but KtmRm and MSDTC are gone, text is " 2
                    // 3" and comres.dll is kept. This check runs before this service's own key is
                    // deleted below. So when both methods run, only the second one can see the
                    // other's key gone and remove comres.dll.
                    if (text == "1 2 3")
                    {
                        // comres.dll is removed wherever WHERE /r finds *comres.dll* under
                        // System32 and then SysWOW64 in the mounted image. Each match gets the
                        // same ownership and ACL change before DEL.
                        this.component_Removed = "comres.dll";
                        this.folder_Removed = "Windows\\System32";
                        this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                        {
                            "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                            this.WR8_MountFolder,
                            "\\",
                            this.folder_Removed,
                            "\" \"*",
                            this.component_Removed,
                            "*\"') DO ",
                            this.Folder_Apps,
                            "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                            this.Folder_Apps,
                            "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                        });
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();
                        this.folder_Removed = "Windows\\SysWOW64";
                        this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                        {
                            "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                            this.WR8_MountFolder,
                            "\\",
                            this.folder_Removed,
                            "\" \"*",
                            this.component_Removed,
                            "*\"') DO ",
                            this.Folder_Apps,
                            "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                            this.Folder_Apps,
                            "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                        });
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();
                    }
                    // This step deletes the EventSystem service key itself, addressed by literal
                    // path because component_Removed no longer holds the service name. It comes
                    // after the check above, so it does not affect this method's own decision,
                    // only what Services_COMSystemApplicationService sees later.
                    this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\EventSystem";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"",
                        this.folder_Removed,
                        "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"",
                        this.folder_Removed,
                        "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"",
                        this.folder_Removed,
                        "\" /F"
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Close is reached only on the mode "5" path. In modes "1" to "4"
                    // Remove_Process is never started or closed here.
                    this.Remove_Process.Close();
                }
            }
            catch (Exception)
            {
                // Any exception from a SetValue call, an XML lookup or a Process call skips the
                // remaining steps of this entry. The GetValue checks have their own catches and
                // never land here.
                this.RemoverApply_Error();
            }
            // Runs on success, on error and for unknown modes alike, always passing totalCompo
            // rather than a per-step value.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Handles the COMSysApp entry the same way as Services_COMEventSystemService, with the
        /// same five modes and the same removal chain. Its shared-file check tests EventSystem in
        /// place of COMSysApp, so whichever of the two services is removed second can be the one
        /// that deletes comres.dll.
        /// </summary>
        private void Services_COMSystemApplicationService()
        {
            string text = null;
            try
            {
                this.component_Removed = "COMSysApp";
                // Mode "1" makes COMSysApp automatic with delayed start. The string values become
                // DWORD numbers.
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "1")
                {
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed + "", "Start", "2", Microsoft.Win32.RegistryValueKind.DWord);
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed + "", "DelayedAutostart", "1", Microsoft.Win32.RegistryValueKind.DWord);
                }
                // Mode "2" is automatic with DelayedAutostart cleared to 0.
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "2")
                {
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed + "", "Start", "2", Microsoft.Win32.RegistryValueKind.DWord);
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed + "", "DelayedAutostart", "0", Microsoft.Win32.RegistryValueKind.DWord);
                }
                // Mode "3" is manual start. Mode "4" below is disabled.
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "3")
                {
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed + "", "Start", "3", Microsoft.Win32.RegistryValueKind.DWord);
                }
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "4")
                {
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed + "", "Start", "4", Microsoft.Win32.RegistryValueKind.DWord);
                }
                // Mode "5" runs the same removal chain as the EventSystem handler. The com-complus
                // resources are searched again; if they were already deleted, the commands find no
                // matches and remove nothing.
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "5")
                {
                    this.component_Removed = "windows-com-complus.res";
                    this.folder_Removed = "Windows\\WinSxS";
                    // Removes WinSxS folders whose path contains component_Removed, after the
                    // Administrators group is given ownership and full control.
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                        this.WR8_MountFolder,
                        "\\",
                        this.folder_Removed,
                        "\" ^| findstr /C:\"",
                        this.component_Removed,
                        "\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = "Windows\\WinSxS\\Manifests";
                    // Deletes manifest files matching *component_Removed*, found by a recursive
                    // WHERE under WinSxS\Manifests.
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                        this.WR8_MountFolder,
                        "\\",
                        this.folder_Removed,
                        "\" \"*",
                        this.component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    // Deletes SideBySide\Winners keys whose names match the pattern, after the
                    // same owner and ACL change applied to registry objects.
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                        this.folder_Removed,
                        "\" /S /K /F \"*",
                        this.component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                    });
                    this.Remove_Process.Start();
                    // Waits only for the registry command; the file commands started before it were
                    // already awaited.
                    this.Remove_Process.WaitForExit();
                    // The resources name is handled with the same three steps as the component
                    // before it.
                    this.component_Removed = "windows-c..mplus.res.resources";
                    this.folder_Removed = "Windows\\WinSxS";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                        this.WR8_MountFolder,
                        "\\",
                        this.folder_Removed,
                        "\" ^| findstr /C:\"",
                        this.component_Removed,
                        "\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = "Windows\\WinSxS\\Manifests";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                        this.WR8_MountFolder,
                        "\\",
                        this.folder_Removed,
                        "\" \"*",
                        this.component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
                        this.folder_Removed,
                        "\" /S /K /F \"*",
                        this.component_Removed,
                        "*\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    try
                    {
                        // Throws, and so marks "1", when the EventSystem key or its Start DWORD is
                        // missing. That is the case once Services_COMEventSystemService has run
                        // mode "5".
                        int num = (int)Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\EventSystem", "Start", "");
                    }
                    catch (Exception)
                    {
                        text = "1";
                    }
                    try
                    {
                        int num = (int)Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\KtmRm", "Start", "");
                    }
                    catch (Exception)
                    {
                        // If EventSystem still exists, text is null here and becomes " 2", which
                        // can never equal "1 2 3".
                        text = text + " 2";
                    }
                    try
                    {
                        int num = (int)Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\MSDTC", "Start", "");
                    }
                    catch (Exception)
                    {
                        text = text + " 3";
                    }
                    // comres.dll is deleted only when EventSystem, KtmRm and MSDTC are all absent.
                    // Example: EventSystem removed earlier plus both other keys missing gives "1"
                    // then "1 2" then "1 2 3".
                    if (text == "1 2 3")
                    {
                        // Same two-folder removal of comres.dll, System32 first, then SysWOW64.
                        this.component_Removed = "comres.dll";
                        this.folder_Removed = "Windows\\System32";
                        this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                        {
                            "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                            this.WR8_MountFolder,
                            "\\",
                            this.folder_Removed,
                            "\" \"*",
                            this.component_Removed,
                            "*\"') DO ",
                            this.Folder_Apps,
                            "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                            this.Folder_Apps,
                            "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                        });
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();
                        this.folder_Removed = "Windows\\SysWOW64";
                        this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                        {
                            "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
                            this.WR8_MountFolder,
                            "\\",
                            this.folder_Removed,
                            "\" \"*",
                            this.component_Removed,
                            "*\"') DO ",
                            this.Folder_Apps,
                            "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                            this.Folder_Apps,
                            "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                        });
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();
                    }
                    // Deletes the COMSysApp key last, after the check, so a later EventSystem run
                    // can still detect that it is gone.
                    this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\COMSysApp";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"",
                        this.folder_Removed,
                        "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"",
                        this.folder_Removed,
                        "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"",
                        this.folder_Removed,
                        "\" /F"
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Reached only after mode "5"; the other modes leave Remove_Process untouched.
                    this.Remove_Process.Close();
                }
            }
            catch (Exception)
            {
                // Any failure in the XML lookup, registry writes or process calls ends this
                // entry's work early.
                this.RemoverApply_Error();
            }
            // Reported whether the entry succeeded, failed or matched no mode.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
    }
}
