/*
 * Configures or removes a Bluetooth support service inside an offline Windows image mounted under
 * WR8_MountFolder, driven by one entry of an XML list. The method reads attribute 3 of the entry
 * at index i. Values 1 to 4 only rewrite the service's start settings under
 * HKLM\WR8_System\ControlSet001. Value 5 deletes the service's component folders, manifests,
 * side-by-side registry entries, binaries and service keys by launching shell commands through
 * Remove_Process. The fields component_Removed and folder_Removed are overwritten step by step to
 * build each command, so the order of assignments matters. Progress is reported once at the end,
 * whether or not a step threw.
 */
namespace BelraTro
{
    using Microsoft.Win32;
    using System;
    using System.Diagnostics;
    using System.Windows.Forms;

    public partial class Form_Remover_Apply : Form
    {
        private void Services_BluetoothSupportService()
        {
            string msg = null;
            Exception e = null;
            try
            {
                // Modes 1 to 4 build the service key path from this value. Mode 5 overwrites it
                // with other search patterns and sets it back to bthserv before it returns.
                this.component_Removed = "bthserv";
                // Mode 1 writes Start 2 (automatic) with DelayedAutostart 1, so the service starts
                // automatically but after the delay.
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "1")
                {
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed, "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed, "DelayedAutostart", "1", RegistryValueKind.DWord);
                }
                // Mode 2 is also automatic, but it writes DelayedAutostart as 0 so that an earlier
                // delayed setting is cleared.
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "2")
                {
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed, "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed, "DelayedAutostart", "0", RegistryValueKind.DWord);
                }
                // Mode 3 writes Start 3 (manual) and leaves DelayedAutostart as it was. Only one
                // of these equality tests can match. Any other value, including an empty one,
                // skips every branch and goes straight to the progress report.
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "3")
                {
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed, "Start", "3", RegistryValueKind.DWord);
                }
                // Mode 4 writes Start 4, which disables the service without removing anything.
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "4")
                {
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed, "Start", "4", RegistryValueKind.DWord);
                }
                // Mode 5 removes the component instead of configuring it.
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "5")
                {
                    this.component_Removed = "windows.h..uetooth-driverclass";
                    this.folder_Removed = "Windows\\winsxs";
                    // Each directory under winsxs whose full path contains the pattern is handed
                    // to the built-in Administrators group (S-1-5-32-544) as owner. That group
                    // then gets full control recursively, and the tree is deleted. The caret
                    // escapes the pipe so that it runs inside the FOR command. tokens=* keeps
                    // paths that contain spaces whole.
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    // Start launches a new process with the current arguments and does not wait
                    // for it, so this command and the following ones may run at the same time.
                    this.Remove_Process.Start();
                    this.folder_Removed = "Windows\\winsxs\\Manifests";
                    // WHERE /r searches recursively for files whose names match *pattern*, and
                    // each file found is taken over and deleted. /A:A limits DEL to files that
                    // carry the archive attribute.
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    this.Remove_Process.Start();
                    this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    // REG QUERY /S /K /F lists the subkeys whose names match the pattern. Each key
                    // is taken over through SetACL's reg object type and then removed with REG
                    // DELETE /F.
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    this.Remove_Process.Start();
                    // The same three passes (folders, manifests, side-by-side keys) repeat for the
                    // resources pattern.
                    this.component_Removed = "windows.h..iverclass.resources";
                    this.folder_Removed = "Windows\\winsxs";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    this.Remove_Process.Start();
                    this.folder_Removed = "Windows\\winsxs\\Manifests";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    this.Remove_Process.Start();
                    this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    this.Remove_Process.Start();
                    // WaitForExit waits only for the process started most recently, here the last
                    // registry pass. The processes started before it are not waited on one by one.
                    this.Remove_Process.WaitForExit();
                    // Deletes files whose names contain bthci anywhere under the image's System32
                    // and SysWOW64 folders.
                    this.component_Removed = "bthci";
                    this.folder_Removed = "Windows\\System32";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    this.Remove_Process.Start();
                    this.folder_Removed = "Windows\\SysWOW64";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Restores component_Removed to bthserv for the file search. The two key
                    // deletions that follow use literal paths instead.
                    this.component_Removed = "bthserv";
                    this.folder_Removed = "Windows\\System32";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    this.Remove_Process.Start();
                    this.folder_Removed = "Windows\\SysWOW64";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Takes over and deletes the service key itself by its direct path, with no
                    // search. After this, the Start values written by modes 1 to 4 no longer exist
                    // for this image.
                    this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\bthserv";
                    this.Remove_Process.StartInfo.Arguments = "/C " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + this.folder_Removed + "\" /F";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Removes the service's event log source key under EventLog\System.
                    this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\EventLog\\System\\bthserv";
                    this.Remove_Process.StartInfo.Arguments = "/C " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + this.folder_Removed + "\" /F";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Releases the resources that Remove_Process holds once the final command has
                    // exited.
                    this.Remove_Process.Close();
                }
            }
            catch (Exception exception2)
            {
                // An exception from any registry write or process start stops the remaining steps,
                // but commands already launched keep running. RemoverApply_Error is then called.
                e = exception2;
                msg = "" + e.Message + "";
                this.RemoverApply_Error();
            }
            // This line runs on both success and failure, so totalCompo is reported to the
            // background worker even for entries that were skipped or failed.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
    }
}
