/*
 * Applies the chosen setting for the time service to a Windows image mounted offline, using its
 * hives loaded under HKEY_LOCAL_MACHINE as WR8_System and WR8_Software. The fourth attribute of
 * the current XML list entry selects the action: values 1 to 4 only rewrite the service's start
 * mode, while 5 deletes the service's files, folders, scheduled task and registry keys from the
 * image. The method works through fields it shares with the rest of the form: i picks the entry,
 * component_Removed and folder_Removed hold the current search term and location, and
 * Remove_Process runs each cmd command. When every step is done, or after an error has been handed
 * to RemoverApply_Error, progress is reported to the background worker.
 */
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// The attribute is read again for each test, and the five values differ, so at most one
        /// branch runs. Any other value changes nothing, yet progress is still reported at the end.
        /// </summary>
        private void Services_WindowsTimeService()
        {
            Exception e;
            string errorMessage = null;
            e = null;
            try
            {
                // This is a shared field, so after this method returns it holds the last term
                // used, not necessarily W32Time.
                component_Removed = "W32Time";
                // Value "1" means automatic start with a delay: Start becomes 2 and
                // DelayedAutostart becomes 1. RegistryKey.SetValue converts the string "2" to the
                // DWORD 2 when the kind is DWord.
                if (Operators.CompareString(Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText, "1", false) == 0)
                {
                    Registry.SetValue((("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed) + ""), "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue((("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed) + ""), "DelayedAutostart", "1", RegistryValueKind.DWord);
                }
                // Value "2" also sets Start to 2, but it writes DelayedAutostart as 0, so a delay
                // left by an earlier "1" does not remain.
                if (Operators.CompareString(Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText, "2", false) == 0)
                {
                    Registry.SetValue((("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed) + ""), "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue((("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed) + ""), "DelayedAutostart", "0", RegistryValueKind.DWord);
                }
                // Value "3" writes only Start, the manual start mode, and leaves any
                // DelayedAutostart value unchanged.
                if (Operators.CompareString(Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText, "3", false) == 0)
                    Registry.SetValue((("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed) + ""), "Start", "3", RegistryValueKind.DWord);
                // Value "4" sets Start to 4, the disabled start mode.
                if (Operators.CompareString(Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText, "4", false) == 0)
                    Registry.SetValue((("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed) + ""), "Start", "4", RegistryValueKind.DWord);
                // Value "5" removes the component. Each step below runs a cmd FOR /F loop over
                // matching paths, and for each path it takes ownership with SetACL, grants full
                // rights, and then deletes. The order matters: a protected item cannot have its
                // rights changed or be deleted before ownership is taken.
                if (Operators.CompareString(Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText, "5", false) == 0)
                {
                    component_Removed = "windows-time-service";
                    folder_Removed = "Windows\\WinSxS";
                    // DIR /A:D /B /S lists every directory under the image's WinSxS folder, and
                    // findstr /C: keeps the lines that contain the term as a literal. The caret
                    // escapes the pipe so that it runs inside the FOR command. For example, with a
                    // mount folder of C:\Mount the search root is C:\Mount\Windows\WinSxS.
                    Remove_Process.StartInfo.Arguments = ((("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder) + "\\") + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "Windows\\WinSxS\\Manifests";
                    // WHERE /r searches the Manifests folder recursively for files whose names
                    // contain the term. DEL /F also removes read-only files, and /A:A selects only
                    // files that have the archive attribute.
                    Remove_Process.StartInfo.Arguments = ((("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder) + "\\") + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    // REG QUERY /S /K /F searches key names under Winners in the loaded software
                    // hive. Each output line becomes %X and is given to SetACL and then to REG
                    // DELETE.
                    Remove_Process.StartInfo.Arguments = ((("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed) + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"));
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // The same three steps (folders, manifests, Winners keys) repeat for the next
                    // term.
                    component_Removed = "windows-time-tool";
                    folder_Removed = "Windows\\WinSxS";
                    Remove_Process.StartInfo.Arguments = ((("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder) + "\\") + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "Windows\\WinSxS\\Manifests";
                    Remove_Process.StartInfo.Arguments = ((("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder) + "\\") + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = ((("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed) + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"));
                    Remove_Process.Start();
                    // Each Start() reuses one Process object, so WaitForExit waits only for the
                    // last command started. Earlier commands in this group were already waited for.
                    Remove_Process.WaitForExit();
                    // The third component name goes through the same folder, manifest and Winners
                    // removal.
                    component_Removed = "windows-w32time";
                    folder_Removed = "Windows\\WinSxS";
                    Remove_Process.StartInfo.Arguments = ((("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder) + "\\") + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "Windows\\WinSxS\\Manifests";
                    Remove_Process.StartInfo.Arguments = ((("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder) + "\\") + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = ((("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed) + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"));
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Any directory under the image's Windows tasks folder whose path contains
                    // this name is removed, which deletes the scheduled task definitions stored
                    // there.
                    component_Removed = "Time Synchronization";
                    folder_Removed = "Windows\\System32\\Tasks\\Microsoft\\Windows";
                    Remove_Process.StartInfo.Arguments = ((("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder) + "\\") + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Unlike the manifest search, this pattern has no leading wildcard. It matches
                    // only names that begin with the term, such as w32time.dll, including files in
                    // language subfolders, because WHERE /r recurses.
                    component_Removed = "w32time";
                    folder_Removed = "Windows\\PolicyDefinitions";
                    Remove_Process.StartInfo.Arguments = ((("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder) + "\\") + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "Windows\\System32";
                    // The same prefix search and deletion is done in System32.
                    Remove_Process.StartInfo.Arguments = ((("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder) + "\\") + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "Windows\\SysWOW64";
                    // The same prefix search and deletion is done in SysWOW64, for the 32-bit
                    // copies.
                    Remove_Process.StartInfo.Arguments = ((("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder) + "\\") + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // The prefix w32tm does not match names beginning with w32time, so the tool's
                    // files need this separate pass.
                    component_Removed = "w32tm";
                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = ((("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder) + "\\") + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "Windows\\SysWOW64";
                    Remove_Process.StartInfo.Arguments = ((("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder) + "\\") + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // These paths are fixed, so no FOR loop is needed. Deleting the whole service
                    // key also removes the Start values that options 1 to 4 would write.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\W32Time";
                    Remove_Process.StartInfo.Arguments = (("/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed) + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed) + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // This removes the service's event log source registration from the System
                    // log.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\EventLog\\System\\W32Time";
                    Remove_Process.StartInfo.Arguments = (("/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed) + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed) + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // The GUID is matched as a substring of key names under TaskCache\Tasks, the
                    // scheduler's registry record of the task whose folder was deleted above.
                    component_Removed = "0A46D863-E1B9-44DB-8B4C-220EA4E1B13E";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Schedule\\TaskCache\\Tasks";
                    Remove_Process.StartInfo.Arguments = ((("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed) + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"));
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Close runs only on this branch, after the last command has exited.
                    Remove_Process.Close();
                }
            } catch (Exception ex) {
                // An exception from any step stops the steps that remain. Deletions already done
                // are not undone.
                e = ex;
                errorMessage = (e.Message + "");
                RemoverApply_Error();
            }
            // This call sits outside the try, so it runs whether or not an error was caught, and
            // it passes totalCompo as the progress value.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
