/*
 * Applies one selected option to the Hyper-V guest integration services in the registry hive at
 * HKLM\WR8_System, or strips the Hyper-V components out of the Windows tree under WR8_MountFolder.
 * Attribute 3 of the current XML list item, picked by the shared index i, chooses the action.
 * Values "1" to "4" only rewrite the service Start values. Value "5" runs a long, strictly ordered
 * series of command lines through the one reused Remove_Process: each takes ownership of matching
 * files, folders or keys, grants full control, then deletes them. Every path ends by reporting
 * totalCompo as progress to bGW_RemoverApply.
 */
using System;

using Microsoft.Win32;



using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Reads the option for list item i and acts on the seven vmic* services:
        /// vmicguestinterface, vmicheartbeat, vmickvpexchange, vmicrdv, vmicshutdown, vmictimesync
        /// and vmicvss. The option tests are separate ifs, not an else chain, but the text can
        /// equal only one of "1" to "5", so at most one block runs. Any other value, or an empty
        /// one, changes nothing. The method still sets component_Removed and still reports
        /// progress.
        /// </summary>
        private void Services_HyperVServices()
		{
			string text = null;
			Exception ex = null;
			// The try wraps every registry write and process run. An exception partway through
			// leaves the earlier writes and deletions in place and skips the rest of the block.
			// Control then goes to the error handler, and the progress report after the catch
			// still runs.
			try
			{
				// In options 1 to 4 this value is the first of the seven service names, joined
				// onto the Services path. The field is shared with the rest of the form, and
				// option 5 keeps overwriting it.
				component_Removed = "vmicguestinterface";
                // Option "1" sets each of the seven services to Start 2, which is automatic start,
                // with DelayedAutostart 1. That is the delayed automatic start mode the Windows
                // service manager reads from these two values.
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "1")
                {
                    // Registry.SetValue creates the key if it is missing. The string "2" is
                    // converted to a number because the kind is DWord, so a value that did not
                    // parse as a 32-bit integer would throw and land in the catch.
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed + "", "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed + "", "DelayedAutostart", "1", RegistryValueKind.DWord);
                    // The remaining six services get the same pair of values, in the same order,
                    // spelled out one key at a time.
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmicheartbeat", "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmicheartbeat", "DelayedAutostart", "1", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmickvpexchange", "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmickvpexchange", "DelayedAutostart", "1", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmicrdv", "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmicrdv", "DelayedAutostart", "1", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmicshutdown", "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmicshutdown", "DelayedAutostart", "1", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmictimesync", "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmictimesync", "DelayedAutostart", "1", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmicvss", "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmicvss", "DelayedAutostart", "1", RegistryValueKind.DWord);
                }

                // Option "2" also sets Start 2 for all seven services, but writes DelayedAutostart
                // 0. That gives plain automatic start with no delay, and it clears any delay left
                // by option 1.
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "2")
                {
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed + "", "Start", "2", RegistryValueKind.DWord);
                    // Writing 0 explicitly, rather than leaving the value alone, matters. A
                    // DelayedAutostart of 1 left over from an earlier run of option 1 would
                    // otherwise keep the delay.
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed + "", "DelayedAutostart", "0", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmicheartbeat", "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmicheartbeat", "DelayedAutostart", "0", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmickvpexchange", "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmickvpexchange", "DelayedAutostart", "0", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmicrdv", "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmicrdv", "DelayedAutostart", "0", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmicshutdown", "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmicshutdown", "DelayedAutostart", "0", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmictimesync", "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmictimesync", "DelayedAutostart", "0", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmicvss", "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmicvss", "DelayedAutostart", "0", RegistryValueKind.DWord);
                }

                // Option "3" writes Start 3, which is manual start, for all seven services. It
                // leaves any existing DelayedAutostart value untouched.
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "3")
                {
                    // The same Services path is used as in options 1 and 2, so all four options
                    // edit the same seven keys.
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed + "", "Start", "3", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmicheartbeat", "Start", "3", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmickvpexchange", "Start", "3", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmicrdv", "Start", "3", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmicshutdown", "Start", "3", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmictimesync", "Start", "3", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmicvss", "Start", "3", RegistryValueKind.DWord);
                }

                // Option "4" writes Start 4, which disables all seven services. Their keys and
                // files stay in place, unlike option 5.
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "4")
                {
                    // Only Start is written here. Any DelayedAutostart value already present
                    // stays, but the service manager does not start a disabled service.
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed + "", "Start", "4", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmicheartbeat", "Start", "4", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmickvpexchange", "Start", "4", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmicrdv", "Start", "4", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmicshutdown", "Start", "4", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmictimesync", "Start", "4", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmicvss", "Start", "4", RegistryValueKind.DWord);
                }

                // Option "5" removes the components instead of setting them. Each step sets the
                // two shared fields, builds a /C command line from them plus WR8_MountFolder and
                // Folder_Apps, then starts Remove_Process and waits for it before the next step.
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "5")
                {
                    // The WinSxS manifest files are deleted only when the
                    // ProtectWindowsFeaturesandNetFramework box is unchecked. The component
                    // folders, registry keys and other files below are removed either way.
                    if (!this.ProtectWindowsFeaturesandNetFramework.Checked)
                    {
                        // The search text is used as *hyper-v*, so any manifest whose name
                        // contains it is matched.
                        this.component_Removed = "hyper-v";
                        this.folder_Removed = "Windows\\WinSxS\\Manifests";
                        // FOR /F runs the quoted WHERE /r search and feeds each output line into
                        // %X. Because tokens=* and delims= are empty, %X is the whole line, spaces
                        // included. For each found file it runs SetACL twice and then DEL. The
                        // first SetACL sets the owner to the well-known BUILTIN Administrators SID
                        // S-1-5-32-544. The second grants that group full control, which the new
                        // owner is allowed to do. DEL then runs with the new rights. /A:A limits
                        // DEL to files that carry the archive attribute.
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
                        // WaitForExit keeps the steps strictly in sequence. The same Process
                        // object and its StartInfo.Arguments are reused, so the next step must not
                        // rewrite the arguments and start again while this run is still working.
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();
                        // This step repeats the manifest deletion for names containing VMConnect.
                        // It is also skipped while the protect box is checked.
                        this.component_Removed = "VMConnect";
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
                    }
                    // Component folders under WinSxS are always removed, whatever the checkbox
                    // says. Only the manifests above depend on it.
                    this.component_Removed = "hyper-v";
                    this.folder_Removed = "Windows\\WinSxS";
                    // DIR /A:D /B /S lists every subfolder as a full path. findstr /C: keeps only
                    // lines containing "hyper-v" as a literal string, and without /I that match is
                    // case-sensitive. The ^ escapes the pipe so it belongs to the inner command
                    // and not to the FOR line. Each matched folder is then re-owned, granted full
                    // control and removed with RD /S /Q.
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
                    // This must finish before the Winners keys are touched, because the next step
                    // reuses component_Removed, which still holds "hyper-v".
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Only folder_Removed changes here, now to a registry path under WR8_Software.
                    // The search text carried over from the step above is kept.
                    this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    // REG QUERY /S /K /F "*hyper-v*" lists every subkey name matching the pattern,
                    // as a full path. Each line becomes %X and goes through SetACL with object
                    // type reg, setting the owner first, then the full-control entry, then REG
                    // DELETE /F, which removes without prompting.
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
                    // The same folder-then-Winners pair runs again for VMConnect.
                    this.component_Removed = "VMConnect";
                    this.folder_Removed = "Windows\\WinSxS";
                    // This findstr adds /I, so this folder match ignores case, unlike the hyper-v
                    // search above.
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
                    {
                        "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
                        this.WR8_MountFolder,
                        "\\",
                        this.folder_Removed,
                        "\" ^| findstr /I /C:\"",
                        this.component_Removed,
                        "\"') DO ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
                        this.Folder_Apps,
                        "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
                    });
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // This Winners key search reuses "VMConnect", the value set just before the
                    // folder step.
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
                    // From here each named file pattern is searched twice: first under System32,
                    // then, after only folder_Removed changes, under SysWOW64. With a pattern of
                    // *vmicres.dll*, WHERE /r also matches longer names that contain this text,
                    // such as files with an extra suffix.
                    this.component_Removed = "vmicres.dll";
                    this.folder_Removed = "Windows\\System32";
                    // This uses the same WHERE, SetACL, SetACL, DEL chain as the manifest steps.
                    // It builds its paths from WR8_MountFolder, so it works on the mounted tree
                    // and not on the running system's folders.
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
                    // component_Removed still holds "vmicres.dll" from the step above. Swapping
                    // only the folder repeats the same search in the 32-bit system folder.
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
                    // This is the next System32 and SysWOW64 pair, this time for names containing
                    // icsvc.dll.
                    this.component_Removed = "icsvc.dll";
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
                    // With no extension in the pattern, *VmApplicationHealthMonitorProxy* matches
                    // every file whose name contains this text, whatever its extension.
                    this.component_Removed = "VmApplicationHealthMonitorProxy";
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
                    // This pair targets files whose names contain vmictimeprovider, again System32
                    // first, then SysWOW64.
                    this.component_Removed = "vmictimeprovider";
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
                    // This pair targets files whose names contain vmrdvcore.
                    this.component_Removed = "vmrdvcore";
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
                    // This pair targets files whose names contain SnapInAbout.
                    this.component_Removed = "SnapInAbout";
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
                    // The search text contains a space. It works because the pattern is quoted
                    // inside the WHERE command, and tokens=* with empty delims hands the whole
                    // path line, spaces included, to %X.
                    this.component_Removed = "Hyper-V Manager.lnk";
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
                    // This pair targets files whose names contain RemoteFileBrowse.
                    this.component_Removed = "RemoteFileBrowse";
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
                    // VMConnect is searched once more, now for files in System32 and SysWOW64
                    // rather than WinSxS folders.
                    this.component_Removed = "VMConnect";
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
                    // These service keys are named outright, so no FOR search is needed. The key
                    // path is put straight into both SetACL calls and REG DELETE. -rec cont_obj
                    // takes ownership and grants access on every subkey too, so the whole tree can
                    // be deleted. If the key is already gone, the commands simply fail inside the
                    // child process and the method goes on.
                    this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmicguestinterface";
                    // The path is quoted in all three commands. REG DELETE /F removes the key and
                    // all of its subkeys without asking.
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
                    // The same three-command removal runs for each remaining service key in turn,
                    // in the order the option blocks list the services.
                    this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmicheartbeat";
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
                    // This removes the vmickvpexchange service key.
                    this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmickvpexchange";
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
                    // This removes the vmicrdv service key.
                    this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmicrdv";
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
                    // This removes the vmicshutdown service key.
                    this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmicshutdown";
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
                    // This removes the vmictimesync service key.
                    this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmictimesync";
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
                    // This is the last of the seven service keys. After this step the hive no
                    // longer holds entries for any of the services that options 1 to 4 configure.
                    this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmicvss";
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
                    // Every subkey under WR8_Software\Classes whose name contains this GUID text
                    // is found by REG QUERY /F and deleted. The same ownership and full-control
                    // steps run first, as for the Winners keys.
                    this.component_Removed = "132b42fb-871b-4077-ae2e-bf7fd772385e";
                    this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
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
                    // The same search-and-delete runs for the second GUID text. When this step
                    // finishes, component_Removed is left holding it.
                    this.component_Removed = "087798c4-3c0a-48d4-abc9-ed60912fa139";
                    this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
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
                    // Close releases the resources held for the last run. It is reached only when
                    // option 5 completes without an exception.
                    this.Remove_Process.Close();
                }
			}
			catch (Exception ex2)
			{
				// The captured exception and its message are kept only in these locals. Reporting
				// is left to RemoverApply_Error, which takes no arguments.
				ex = ex2;
				text = string.Concat(new object[]
				{
					"",
					ex.Message,
					""
				});
				// Any failure in any option ends up here, whether from a registry write, a bad
				// value conversion or a process start. Steps already done are not undone.
				this.RemoverApply_Error();
			}
			// Progress is reported on every path, whether the option ran, failed or matched
			// nothing. The value is the form's totalCompo field, not a count worked out here.
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}
    }
}
