/*
 * Applies one list entry's setting for the bthserv service to a mounted Windows image. The fourth
 * attribute of entry i in Xml_Temp_BelraTro_List chooses one of two outcomes: a new start mode
 * written into the service's key, or, for "5", deletion of the service's files and registry keys.
 * Deletion reuses Remove_Process for a chain of command lines, each built from the shared fields
 * component_Removed and folder_Removed and run to completion before the next is built. Any
 * exception stops the chain and calls RemoverApply_Error, and bGW_RemoverApply reports totalCompo
 * in either case.
 */
namespace BelraTro
{
    using Microsoft.Win32;
    using System;
    using System.ComponentModel.Design;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    public partial class Form_Remover_Apply : Form
    {
        private void Services_BluetoothSupportService()
        {
            Exception exception1;
            string str = null;
            try
            {
                // bthserv here is the service key name used by options 1 to 4; option 5 reassigns
                // component_Removed several times as it moves between names.
                this.component_Removed = "bthserv";
                // Each branch rereads the same attribute, so at most one matches; a value outside
                // "1" to "5" writes nothing and only progress is reported. If entry i is missing
                // or has fewer than four attributes, the access throws and the catch below handles
                // it.
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "1")
                {
                    // In the Windows service registry scheme, Start 2 with DelayedAutostart 1 is
                    // automatic with delayed start; option 2 keeps Start 2 but turns the delay
                    // off.
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + this.component_Removed + "", "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + this.component_Removed + "", "DelayedAutostart", "1", RegistryValueKind.DWord);
                }
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "2")
                {
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + this.component_Removed + "", "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + this.component_Removed + "", "DelayedAutostart", "0", RegistryValueKind.DWord);
                }
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "3")
                {
                    // Options 3 and 4 write only Start (3 manual, 4 disabled) and leave any
                    // existing DelayedAutostart value untouched.
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + this.component_Removed + "", "Start", "3", RegistryValueKind.DWord);
                }
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "4")
                {
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + this.component_Removed + "", "Start", "4", RegistryValueKind.DWord);
                }
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "5")
                {
                    // For each component name, option 5 runs three passes: folders under WinSxS,
                    // then manifest files, then SideBySide Winners keys. component_Removed and
                    // folder_Removed must be set before Arguments, because each command string is
                    // built from their current values.
                    this.component_Removed = "windows.h..uetooth-driverclass";
                    this.folder_Removed = @"Windows\WinSxS";
                    // For each directory whose full path contains component_Removed, the loop
                    // makes the built-in Administrators SID S-1-5-32-544 the owner, grants it full
                    // control recursively, then removes the tree. The ^ keeps the pipe to findstr
                    // inside the FOR's quoted command rather than splitting the outer command
                    // line.
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    this.Remove_Process.Start();
                    // Waiting here makes each pass finish before Remove_Process is reused with the
                    // next arguments.
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = @"Windows\WinSxS\Manifests";
                    // WHERE /r lists files under Manifests whose names match *component_Removed*;
                    // each match gets the same owner and access change and is then deleted as a
                    // file.
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    // REG QUERY /S /K /F searches key names only, so the loop passes each matching
                    // key path under Winners to SetACL with -ot reg and then to REG DELETE. This
                    // path is under HKEY_LOCAL_MACHINE\WR8_Software, not under WR8_MountFolder.
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // The second name repeats the same three passes; only component_Removed
                    // changes here, since folder_Removed is set again for each pass.
                    this.component_Removed = "windows.h..iverclass.resources";
                    this.folder_Removed = @"Windows\WinSxS";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = @"Windows\WinSxS\Manifests";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    // The earlier Start calls in this group are awaited too. WaitForExit waits
                    // only for the process started most recently.
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // bthci and bthserv files are searched by name in System32 and SysWOW64 only,
                    // with no WinSxS or Winners pass.
                    this.component_Removed = "bthci";
                    this.folder_Removed = @"Windows\System32";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = @"Windows\SysWOW64";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.component_Removed = "bthserv";
                    this.folder_Removed = @"Windows\System32";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = @"Windows\SysWOW64";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // The two service keys are fixed paths, so no FOR loop is needed. SetACL and
                    // REG DELETE act on folder_Removed directly, joined with & so each step runs
                    // even if the one before it fails.
                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\bthserv";
                    this.Remove_Process.StartInfo.Arguments = "/C " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + this.folder_Removed + "\" /F";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\EventLog\System\bthserv";
                    this.Remove_Process.StartInfo.Arguments = "/C " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + this.folder_Removed + "\" /F";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Close is reached only on this path; options 1 to 4 never start
                    // Remove_Process.
                    this.Remove_Process.Close();
                }
            }
            catch (Exception exception2)
            {
                // The exception ends the remaining steps of option 5 without retrying them; its
                // message is kept in str before RemoverApply_Error is called.
                exception1 = exception2;
                str = "" + exception1.Message + "";
                this.RemoverApply_Error();
            }
            // This runs after both success and the catch, so every call reports totalCompo
            // whatever the outcome; an exception from ReportProgress itself is not caught here.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
    }
}
