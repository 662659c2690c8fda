/*
 * Reconfigures or removes the defragsvc service inside an offline Windows image, whose registry is
 * reached under HKLM as WR8_System and WR8_Software and whose files sit under WR8_MountFolder. The
 * fourth attribute of entry i in Xml_Temp_BelraTro_List picks the action. Values 1 to 4 write
 * service values directly with Registry.SetValue. Value 5 runs a fixed sequence of cmd steps
 * through the shared Remove_Process: each one uses SetACL.exe from Folder_Apps to take ownership
 * and grant access, then deletes matching folders, files, registry keys or a value. The fields
 * component_Removed and folder_Removed serve as scratch for every step, and
 * bGW_RemoverApply.ReportProgress runs afterward whether or not an exception occurred.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.ComponentModel;
using System.Diagnostics;
namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Reused for every shell step; only Arguments changes, so its StartInfo must already run
        /// cmd.exe, because each argument string starts with /C and uses FOR and REG.
        /// </summary>
        /// <summary>
        /// Index of the current entry in Xml_Temp_BelraTro_List; read here, never advanced.
        /// </summary>
        /// <summary>
        /// Applies one list entry to the mounted image: attribute 3 set to "1" to "4" picks the
        /// service start mode, "5" removes the service. Any other value changes nothing, but
        /// progress is still reported once at the end.
        /// </summary>
        private void Services_OptimizeDrivesService()
        {
            string errorMessage;
            Exception ex = default(Exception);
            errorMessage = null;
            try
            {
                // Used only to build the key path for choices 1 to 4. Choice 5 overwrites this
                // field many times, and its last step sets it back to "defragsvc".
                component_Removed = "defragsvc";
                // Attributes.Item(3) is the fourth attribute, counted from zero. If entry i or
                // that attribute is missing, Item returns null, and reading InnerText throws
                // NullReferenceException, which the catch handles. The comparison is exact and
                // ordinal, so " 1" or "01" match no branch. The five checks are separate ifs, but
                // one string can satisfy at most one of them.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1")
                {
                    // Registry.SetValue creates the key if it is absent. For DWord it converts the
                    // string "2" to the integer 2, and a string that cannot be converted throws
                    // ArgumentException. Under Windows service conventions, Start 2 is automatic
                    // start, and DelayedAutostart 1 on the next line makes that start delayed.
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "2", Microsoft.Win32.RegistryValueKind.DWord);
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "DelayedAutostart", "1", Microsoft.Win32.RegistryValueKind.DWord);
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2")
                {
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "2", Microsoft.Win32.RegistryValueKind.DWord);
                    // Choice 2 differs from choice 1 only by DelayedAutostart 0, giving plain
                    // automatic start. The 0 must be written explicitly, or a 1 left by an earlier
                    // choice 1 would stay in effect.
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "DelayedAutostart", "0", Microsoft.Win32.RegistryValueKind.DWord);
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3")
                {
                    // Start 3 is manual (demand) start. DelayedAutostart is left as it is, here
                    // and in choice 4.
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "3", Microsoft.Win32.RegistryValueKind.DWord);
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4")
                {
                    // Start 4 disables the service but leaves its files and keys in place, unlike
                    // choice 5.
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "4", Microsoft.Win32.RegistryValueKind.DWord);
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5")
                {
                    // Choice 5 removes the feature instead of reconfiguring it. The two lnk names
                    // differ only in their architecture suffix and are cleared under the same
                    // ShellCompatibility key. Both fields are set right before each call because
                    // Registry_Cleanup_Value takes no arguments.
                    component_Removed = "F2F872BD2FAC6E88_dfrgui_lnk_amd64.lnk";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                    Registry_Cleanup_Value();
                    component_Removed = "F2F872BD2FAC6E88_dfrgui_lnk_x86.lnk";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                    Registry_Cleanup_Value();
                    // Each WinSxS name is handled in three steps, kept in this order: matching
                    // folders under WinSxS, then matching files under WinSxS\Manifests, then
                    // matching keys under SideBySide\Winners. The same three steps repeat for the
                    // two resource names set further down.
                    component_Removed = "windows-defrag";
                    folder_Removed = "Windows\\WinSxS";
                    // FOR /F runs the quoted inner command and takes each output line whole as %X;
                    // tokens=* keeps spaces inside paths. DIR /A:D /B /S prints the full path of
                    // every folder under the root, and the pipe is escaped as ^| so that it
                    // belongs to the inner command rather than to FOR. findstr /C: keeps the lines
                    // containing the name. For each match, SetACL.exe first sets the owner and
                    // then adds a full-control entry for the SID given with n:, recursing into
                    // containers and objects. RD /S /Q then removes the tree. A single percent
                    // sign is correct because this is a command line, not a batch file.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    // Start returns at once; steps run in sequence because WaitForExit is called
                    // after each Start.
                    Remove_Process.Start();
                    // ExitCode is never read, so a failing shell step neither throws nor reaches
                    // the catch. Only failures of the Process calls themselves, such as Start
                    // being unable to launch, end the sequence.
                    Remove_Process.WaitForExit();
                    folder_Removed = "Windows\\WinSxS\\Manifests";
                    // WHERE /r searches the folder tree recursively for file names matching the
                    // wildcard and prints full paths. The stars around component_Removed turn this
                    // into a substring match. DEL /F also removes read-only files, and /A:A
                    // restricts deletion to files that have the archive attribute set. If WHERE
                    // finds nothing, the loop body never runs.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    // REG QUERY with /S /K /F searches key names only, recursively. Its matching
                    // lines are full key paths starting with HKEY_LOCAL_MACHINE, a form that
                    // SetACL (with -ot reg) and REG DELETE take as they are. REG DELETE /F removes
                    // the key and all its subkeys without prompting.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // The same folder, manifest and Winners steps run again with this name; only
                    // component_Removed changes before the three argument strings are rebuilt.
                    component_Removed = "windows-d..g-cmdline.resources";
                    folder_Removed = "Windows\\WinSxS";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "Windows\\WinSxS\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "windows-d..g-adminui.resources";
                    folder_Removed = "Windows\\WinSxS";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "Windows\\WinSxS\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Removes task folders under System32\Tasks\Microsoft\Windows whose full path
                    // contains "Defrag". findstr is case-sensitive without /I, so only that exact
                    // casing matches. A match anywhere in the path also selects every subfolder
                    // below it.
                    component_Removed = "Defrag";
                    folder_Removed = "Windows\\System32\\Tasks\\Microsoft\\Windows";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // From here on, the WHERE step is reused with a new name each time. Because
                    // the pattern is *name*, every file under System32 whose name contains the
                    // text is deleted; for example, "defragsvc" would match both defragsvc.dll and
                    // defragsvc.dll.mui in a language subfolder.
                    component_Removed = "defragsvc";
                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "defragproxy";
                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "Defrag.exe";
                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "dfrgui";
                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // component_Removed still holds "dfrgui" from the step above; only the search
                    // root changes, to SysWOW64.
                    folder_Removed = "Windows\\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // The Start Menu shortcut is searched under the image's ProgramData folder
                    // rather than under Windows.
                    component_Removed = "dfrgui.lnk";
                    folder_Removed = "ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Administrative Tools";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "defragres";
                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Svchost\\defragsvc";
                    // This form targets one known key instead of searching for it. The whole
                    // command after /C is wrapped in an extra pair of quotes. With more than two
                    // quote characters, cmd strips the first and the last one, which leaves the
                    // inner quoting around the SetACL path and the key intact.
                    Remove_Process.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\defragsvc";
                    // The service's own key is deleted here, after its files. Choices 1 to 4 write
                    // into this same key, so after choice 5 they would recreate it through
                    // Registry.SetValue.
                    Remove_Process.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\EventLog\\Application\\Microsoft-Windows-Defrag";
                    // Deletes the key named for the feature under the Application event log, using
                    // the same single-key form.
                    Remove_Process.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // The search text here is a GUID string. REG QUERY /F with stars matches any
                    // key under TaskCache\Tasks whose name contains it.
                    component_Removed = "7B2D385A-9CFC-42FD-A4A2-7CDE4B7FB0DC";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Schedule\\TaskCache\\Tasks";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // The search covers the whole Classes tree recursively, so every key whose
                    // name contains this text is deleted with its subkeys, wherever it sits.
                    component_Removed = "DefragEngine";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Each of the four GUID strings that follow reruns the same Classes-wide
                    // key-name search. A key already removed together with a parent in an earlier
                    // step is simply not found again.
                    component_Removed = "d20a3293-3341-4ae8-9aaf-8e397cb63c34";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "ab7c873b-eb14-49a6-be60-a602f80e6d22";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "87CB4E0D-2E2F-4235-BC0A-7C62308011F6";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "c958543e-b3a0-46ee-8085-4f111910d401";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "0C401E84-3083-4764-B6B5-A0DE8FEDD40C";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "defragsvc";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Svchost";
                    // Unlike the earlier REG DELETE steps, /V removes only the value named
                    // defragsvc and keeps the Svchost key itself. SetACL still changes the owner
                    // and access of the whole Svchost key, recursively, before that deletion.
                    Remove_Process.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Close frees the resources held by the Process component. It is reached only
                    // in choice 5, after its last WaitForExit; choices 1 to 4 never use
                    // Remove_Process.
                    Remove_Process.Close();
                }
            }
            catch (Exception ex2)
            {
                // An exception from the XML lookups, the registry writes or the Process calls
                // stops the remaining steps of choice 5 at once. Steps that already ran are not
                // undone.
                ex = ex2;
                errorMessage = "" + ex.Message + "";
                // Nothing is rethrown, so control continues to the progress report below.
                RemoverApply_Error();
            }

            // Runs after both success and failure, so each entry reports progress exactly once.
            // ReportProgress throws InvalidOperationException if the worker does not have
            // WorkerReportsProgress set, and that call sits outside the try. totalCompo is passed
            // unchanged as the percentage argument.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
