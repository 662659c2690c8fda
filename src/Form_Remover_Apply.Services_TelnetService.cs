/*
 * Applies the action selected for the TlntSvr service to a Windows folder tree under
 * WR8_MountFolder and to registry hives loaded as HKLM\WR8_System and HKLM\WR8_Software. The
 * fourth attribute of XML list node i picks the action. Values 1 to 4 write the service start
 * settings. Value 5 removes the component: manifest files (unless the protect checkbox is ticked),
 * winsxs directories with their SideBySide Winners keys, Telnet and Tlnt files, the service and
 * event log keys, firewall rule values and class keys. Each removal step rewrites the shared
 * Remove_Process arguments from component_Removed and folder_Removed, starts it and waits.
 * Progress is reported whether or not an exception occurred.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Reads this.i, Xml_Temp_BelraTro_List, WR8_MountFolder, Folder_Apps and the protect
        /// checkbox, and overwrites the shared fields component_Removed and folder_Removed. Callers
        /// must set i to the Telnet entry before calling, and WR8_MountFolder must be the root that
        /// "\Windows\..." paths are joined onto. SetACL.exe is expected in Folder_Apps.
        /// </summary>
        private void Services_TelnetService()
        {
            Exception exception;
            string str = null;
            try
            {
                // TlntSvr is the service key name the start-mode branches write to. The option 5
                // branch replaces component_Removed many times, so this value only lasts until
                // then.
                this.component_Removed = "TlntSvr";
                // Attribute index 3 is the node's fourth attribute, compared as exact text. Only
                // "1" to "5" do anything; any other value, including an empty one, goes straight
                // to the progress report. The five ifs are separate, but the values exclude each
                // other, so at most one branch runs.
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "1")
                {
                    // Start 2 means automatic start. Registry.SetValue creates the key if it is
                    // missing and converts the string to a DWORD, so "2" is stored as the number
                    // 2. Together with DelayedAutostart 1 below, option 1 gives delayed automatic
                    // start.
                    Registry.SetValue(
                        "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed + "", "Start",
                        "2", RegistryValueKind.DWord);
                    Registry.SetValue(
                        "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed + "",
                        "DelayedAutostart", "1", RegistryValueKind.DWord);
                }
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "2")
                {
                    // Option 2 also sets automatic start but writes DelayedAutostart 0, so a delay
                    // flag left by an earlier option 1 is cleared.
                    Registry.SetValue(
                        "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed + "", "Start",
                        "2", RegistryValueKind.DWord);
                    Registry.SetValue(
                        "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed + "",
                        "DelayedAutostart", "0", RegistryValueKind.DWord);
                }
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "3")
                {
                    // Start 3 is manual (demand) start. DelayedAutostart is not touched here, so
                    // any value written by option 1 stays in the key.
                    Registry.SetValue(
                        "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed + "", "Start",
                        "3", RegistryValueKind.DWord);
                }
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "4")
                {
                    // Start 4 disables the service but leaves its files and keys in place, unlike
                    // option 5.
                    Registry.SetValue(
                        "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed + "", "Start",
                        "4", RegistryValueKind.DWord);
                }
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "5")
                {
                    // The checkbox only guards the manifest-file deletions. The directory,
                    // registry and file steps after this block run whether it is ticked or not.
                    if (!this.ProtectWindowsFeaturesandNetFramework.Checked)
                    {
                        // WHERE /r searches recursively under the mount's Windows\winsxs\Manifests
                        // for names matching *windows-telnet*. FOR /F passes each printed path as
                        // %X. For each path, SetACL first makes S-1-5-32-544 (built-in
                        // Administrators) the owner, then grants it full control, and then DEL
                        // removes the file. The owner is set first because changing the ACL needs
                        // owner rights, and DEL needs the granted access. DEL /A:A only deletes
                        // files that have the archive attribute set.
                        this.component_Removed = "windows-telnet";
                        this.folder_Removed = "Windows\\winsxs\\Manifests";
                        this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                        {
                            "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*",
                            this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                        });
                        // WaitForExit must come before the next step, because that step overwrites
                        // StartInfo.Arguments and the shared fields and restarts the same Process
                        // object.
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();
                        // The dots in the pattern are literal characters inside the WHERE
                        // wildcard. So *windows-t..et-server.resources* only matches names that
                        // contain that abbreviated text exactly.
                        this.component_Removed = "windows-t..et-server.resources";
                        this.folder_Removed = "Windows\\winsxs\\Manifests";
                        this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                        {
                            "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*",
                            this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                        });
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();
                        this.component_Removed = "windows-t..et-server.resources";
                        this.folder_Removed = "Windows\\winsxs\\Manifests";
                        this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                        {
                            "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*",
                            this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                        });
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();
                        // Same manifest deletion with the tlntsess resources name. Only
                        // component_Removed changes between these passes.
                        this.component_Removed = "windows-t..-tlntsess.resources";
                        this.folder_Removed = "Windows\\winsxs\\Manifests";
                        this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                        {
                            "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*",
                            this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                        });
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();
                        this.component_Removed = "windows-t..et-client.resources";
                        this.folder_Removed = "Windows\\winsxs\\Manifests";
                        this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                        {
                            "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*",
                            this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                        });
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();
                        // This is the last pattern inside the checkbox guard. The steps after it
                        // run regardless of the checkbox.
                        this.component_Removed = "windows-t..r-tlntsvr.resources";
                        this.folder_Removed = "Windows\\winsxs\\Manifests";
                        this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                        {
                            "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*",
                            this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                        });
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();
                    }
                    // DIR /A:D /B /S lists every directory under winsxs as a full path, and
                    // findstr /C: keeps the lines that contain the literal text. The ^ escapes the
                    // pipe so it runs inside the FOR command instead of splitting the outer
                    // command line. Each matching directory is taken over and then removed with RD
                    // /S /Q.
                    this.component_Removed = "windows-telnet";
                    this.folder_Removed = "Windows\\winsxs";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" ^| findstr /C:\"",
                        this.component_Removed, "\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Only folder_Removed changes here. REG QUERY still uses the component_Removed
                    // set for the directory step above, which pairs each directory pass with a
                    // Winners pass for the same name. Reordering these assignments would query the
                    // wrong name.
                    this.folder_Removed =
                        "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    // REG QUERY /S /K /F "*name*" searches key names only, recursively. Each
                    // output line becomes %X, is handed to SetACL with -ot reg and then removed
                    // with REG DELETE /F.
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed,
                        "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // The same directory-then-Winners pair repeats for each resource name below.
                    // The only difference between the blocks is the value of component_Removed.
                    this.component_Removed = "windows-t..et-server.resources";
                    this.folder_Removed = "Windows\\winsxs";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" ^| findstr /C:\"",
                        this.component_Removed, "\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed =
                        "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed,
                        "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.component_Removed = "windows-t..-tlntsess.resources";
                    this.folder_Removed = "Windows\\winsxs";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" ^| findstr /C:\"",
                        this.component_Removed, "\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed =
                        "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed,
                        "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.component_Removed = "windows-t..et-client.resources";
                    this.folder_Removed = "Windows\\winsxs";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" ^| findstr /C:\"",
                        this.component_Removed, "\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed =
                        "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed,
                        "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Last directory and Winners pair, for the tlntsvr resources name.
                    this.component_Removed = "windows-t..r-tlntsvr.resources";
                    this.folder_Removed = "Windows\\winsxs";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" ^| findstr /C:\"",
                        this.component_Removed, "\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed =
                        "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed,
                        "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // This pattern has no leading asterisk, so only names that start with Telnet
                    // match. For example, TelnetA.dll matches but MyTelnet.dll does not. The
                    // search recurses below System32.
                    this.component_Removed = "Telnet";
                    this.folder_Removed = "Windows\\System32";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"",
                        this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Reuses component_Removed "Telnet" from the previous step and only switches
                    // the folder to SysWOW64.
                    this.folder_Removed = "Windows\\SysWOW64";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"",
                        this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Searches winsxs files by the Telnet name prefix. This is separate from the
                    // directory passes above, which match on text anywhere in the path.
                    this.folder_Removed = "Windows\\winsxs";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"",
                        this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // The Tlnt prefix is searched in System32 and SysWOW64 only, not in winsxs.
                    this.component_Removed = "Tlnt";
                    this.folder_Removed = "Windows\\System32";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"",
                        this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = "Windows\\SysWOW64";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"",
                        this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // A fixed key, so there is no FOR loop. SetACL takes ownership of and grants
                    // full control over the whole key tree, and then REG DELETE /F removes the key
                    // with its subkeys. If the key is absent, the commands just fail inside the
                    // child process. Exit codes are not checked, so the method carries on.
                    this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\TlntSvr";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed,
                        "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"",
                        this.folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"",
                        this.folder_Removed, "\" /F"
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // The event log registration key for TlntSvr is removed the same way as the
                    // service key.
                    this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\EventLog\\System\\TlntSvr";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed,
                        "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"",
                        this.folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"",
                        this.folder_Removed, "\" /F"
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // REG DELETE /V removes only the named value, telnetServer-TcpIn. SetACL,
                    // however, changes ownership and access on the whole Static\System key and,
                    // through -rec, on all its subkeys.
                    this.component_Removed = "telnetServer-TcpIn";
                    this.folder_Removed =
                        "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\SharedAccess\\Parameters\\FirewallPolicy\\RestrictedServices\\Static\\System";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed,
                        "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"",
                        this.folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"",
                        this.folder_Removed, "\" /F /V \"", this.component_Removed, "\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Removes a second named firewall rule value from the same key, which is taken
                    // over again first.
                    this.component_Removed = "telnetServer-OthersIn";
                    this.folder_Removed =
                        "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\SharedAccess\\Parameters\\FirewallPolicy\\RestrictedServices\\Static\\System";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed,
                        "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"",
                        this.folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"",
                        this.folder_Removed, "\" /F /V \"", this.component_Removed, "\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.component_Removed = "telnetServer-OthersOut";
                    this.folder_Removed =
                        "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\SharedAccess\\Parameters\\FirewallPolicy\\RestrictedServices\\Static\\System";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed,
                        "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"",
                        this.folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"",
                        this.folder_Removed, "\" /F /V \"", this.component_Removed, "\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Deletes every key under Classes whose name contains this fragment, at any
                    // depth, because REG QUERY /S /K /F wraps the fragment in asterisks.
                    this.component_Removed = "A014-11D1-855C-00A0C944138C";
                    this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed,
                        "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Same key-name search under Classes, this time for TlntSvr.Exe.
                    this.component_Removed = "TlntSvr.Exe";
                    this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed,
                        "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Same search for another key-name fragment; this is the last registry step of
                    // option 5.
                    this.component_Removed = "034634FD-BA3F-11D1-856A-00A0C944138C";
                    this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed,
                        "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Close releases the process resources after the last command has finished.
                    // Options 1 to 4 never start Remove_Process, so this only happens on the
                    // option 5 path.
                    this.Remove_Process.Close();
                }
            }
            catch (Exception exception1)
            {
                // Any exception stops the remaining steps at the point it was thrown. Causes
                // include a missing XML node or attribute, a registry write that is denied, or a
                // process that cannot start. Changes made before that point are not undone.
                // RemoverApply_Error is called without arguments.
                exception = exception1;
                str = "" + exception.Message + "";
                this.RemoverApply_Error();
            }
            // Sits outside the try, so it runs after success, after a caught exception and when no
            // option matched. It passes totalCompo as the progress value unchanged.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
    }
}
