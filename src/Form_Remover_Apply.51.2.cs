/*
 * Strips Windows components from an offline image mounted at WR8_MountFolder, and from registry
 * keys under HKLM\WR8_Software and HKLM\WR8_System. Each method sets the shared fields
 * component_Removed and folder_Removed, then builds a cmd /C command line from them. That command
 * lists matching directories, files or registry keys, makes the built-in Administrators group
 * (S-1-5-32-544) their owner with full control through SetACL, and then deletes them. All commands
 * run through the one shared Remove_Process object. Any exception goes to RemoverApply_Error, and
 * every method then reports progress with totalCompo.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Removes the "windows-diagcpl" and "windows-troubleshooting-events" component store
        /// folders, their manifests and their SideBySide Winners keys. It then deletes DiagCpl
        /// files in System32 and SysWOW64, and finally a list of class and WDI scenario keys. Here
        /// each command gets its own WaitForExit before the next one starts.
        /// </summary>
        private void RemoveAccessories_ControlPanelDiagnosticsTroubleshootingFiles()
        {

            Exception exception;
            string Message = null;
            exception = null;

            // Remover Files
            try
            {

                // component_Removed and folder_Removed are class fields that every step
                // overwrites. Their values are copied into the string when Arguments is built.
                // Changing them after Start has no effect on a command that is already running.
                component_Removed = "windows-diagcpl";
                folder_Removed = "Windows" + "\\" + "winsxs";
                // "tokens=* delims= " hands each whole output line to the loop as %X. DIR /A:D /B
                // /S prints the full path of every directory under winsxs, and findstr /C: keeps
                // the lines that contain the literal text. The match is case-sensitive because /I
                // is absent. ^| escapes the pipe so that it belongs to the inner command and is
                // not split by the outer cmd. The steps are joined with & rather than &&, so each
                // step runs even if the one before it failed.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                // The exit code is never read. A failed SetACL, RD or DEL inside cmd raises no
                // exception, so the catch block only sees failures of the Process calls
                // themselves.
                Remove_Process.WaitForExit();

                folder_Removed = "Windows" + "\\" + "winsxs" + "\\" + "Manifests";
                // WHERE /r searches the Manifests tree recursively for file names matching
                // *windows-diagcpl*, and this match ignores case. DEL /A:A selects only files that
                // have the archive attribute set, so a matching file without that attribute stays
                // in place.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Registry paths are used as they stand and are not joined to WR8_MountFolder.
                // Matches exist only if a hive is present under HKLM\WR8_Software when this runs;
                // with no matches, nothing gets deleted.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // REG QUERY /S /K /F "*name*" searches subkey names recursively and ignores case.
                // SetACL then takes ownership of each matching key first and grants full control
                // second, so that REG DELETE /F can remove it without a prompt.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Repeats the same three-pass sequence (winsxs folders, manifests, Winners keys)
                // for the second component name.
                component_Removed = "windows-troubleshooting-events";
                folder_Removed = "Windows" + "\\" + "winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows" + "\\" + "winsxs" + "\\" + "Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                // WaitForExit waits only on the process started last through Remove_Process.
                // Each command above is awaited before the next one starts.
                Remove_Process.WaitForExit();

                // The *DiagCpl* pattern has wildcards on both sides and ignores case. A name such
                // as diagcpl.dll.mui in a language subfolder of System32 therefore matches, as
                // well as the plain library.
                component_Removed = "DiagCpl";
                folder_Removed = "Windows" + "\\" + "System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // SysWOW64 holds the 32-bit copies, so it gets the same search with the same
                // pattern.
                folder_Removed = "Windows" + "\\" + "SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                Remove_Process.WaitForExit();


                // Each GUID pass walks the whole Classes subtree with /S, and it deletes every key
                // whose name contains the GUID text. That includes entries nested under CLSID,
                // Interface or other subkeys.
                component_Removed = "C58C4893-3BE0-4B45-ABB5-A63E4B8C8651";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                component_Removed = "C424F25A-6774-48BC-9F1E-02CCA8C1BE62";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "CCDEDADE-AE23-47f3-A588-B09A05CA1A00";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "d0b7e02c-e1a3-11dc-81ff-001185ae5e76";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                component_Removed = "D8F0F5E7-11C5-4E95-BBFF-0F110C0221C4";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This pattern is the tail of the one searched just before. It therefore also
                // matches keys whose first group differs, and keys already deleted by the previous
                // pass are simply no longer listed.
                component_Removed = "e1a3-11dc-81ff-001185ae5e76";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "1a396961-5f3c-4c71-8310-44c653c0bf8a";
                // This pass searches the WR8_System root instead of WR8_Software. Any key under
                // WDI\Scenarios whose name contains the GUID text is removed.
                folder_Removed = "HKLM\\WR8_System\\CurrentControlSet\\Control\\WDI\\Scenarios";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "12C21EA7-2EB8-4B55-9249-AC243DA8C666";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Close releases the resources the Process object holds for the last command. An
                // exception thrown earlier in the try block jumps past this call.
                Remove_Process.Close();

            }
            catch (Exception exception1)
            {
                exception = exception1;
                Message = "" + exception.Message;
                // The failure handling lives entirely in RemoverApply_Error. Execution then
                // continues to the progress report below, so one failing component does not stop
                // the caller.
                this.RemoverApply_Error();
            }
            // This runs on both the success path and the error path. The same totalCompo value is
            // reported either way, because this method never changes it.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }


        /// <summary>
        /// Deletes the key named by one GUID from the Control Panel NameSpace in both the 64-bit
        /// view and the Wow6432Node view of the image's software hive.
        /// </summary>
        private void RemoveAccessories_ControlPanelDisplay()
        {

            Exception exception;
            string Message = null;
            exception = null;

            // Remover Registry
            try
            {

                component_Removed = "C555438B-3C23-4769-A71F-B6D3D9B6053A";
                // REG accepts the long root name HKEY_LOCAL_MACHINE as well as HKLM, so this path
                // reaches the same WR8_Software root as the other methods.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                // The second pass reuses component_Removed unchanged and only switches the path to
                // the 32-bit registry view.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                Remove_Process.Close();

            }
            catch (Exception exception1)
            {
                exception = exception1;
                Message = "" + exception.Message;
                this.RemoverApply_Error();
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }


        /// <summary>
        /// Removes the "windows-display" component store entries, the Display.dll and Display.ptxml
        /// files for both architectures, and the desktop context-menu keys containing "Display". It
        /// then removes class keys for four GUIDs.
        /// </summary>
        private void RemoveAccessories_ControlPanelDisplayFiles()
        {

            Exception exception;
            string Message = null;
            exception = null;

            // Remover Files
            try
            {

                component_Removed = "windows-display";
                folder_Removed = "Windows" + "\\" + "winsxs";
                // Same winsxs directory pass as for diagcpl. The findstr match is case-sensitive,
                // so only directory paths containing the lower-case "windows-display" are removed.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();

                folder_Removed = "Windows" + "\\" + "winsxs" + "\\" + "Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // This pattern has no leading wildcard, so WHERE matches names that start with
                // Display.dll. For example, Display.dll and Display.dll.mui in a language
                // subfolder both match, but a name like xDisplay.dll does not.
                component_Removed = "Display.dll";
                folder_Removed = "Windows" + "\\" + "System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                folder_Removed = "Windows" + "\\" + "SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                // The perftrack folders are searched with the same prefix rule, so Display.ptxml
                // and any name that begins with it are deleted.
                component_Removed = "Display.ptxml";
                folder_Removed = "Windows" + "\\" + "System32\\wdi\\perftrack";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                folder_Removed = "Windows" + "\\" + "SysWOW64\\wdi\\perftrack";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // The match ignores case and covers any subkey of DesktopBackground\Shell whose
                // name contains "Display". Deleting a matched key also removes its subkeys. A
                // listed child of an already deleted key then fails quietly, and the & chain
                // carries on.
                component_Removed = "Display";
                folder_Removed = "HKLM\\WR8_Software\\Classes\\DesktopBackground\\Shell";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // This GUID is the same one removed from the Control Panel NameSpace by
                // RemoveAccessories_ControlPanelDisplay. Here it is searched throughout the
                // Classes tree.
                component_Removed = "C555438B-3C23-4769-A71F-B6D3D9B6053A";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                component_Removed = "430da762-8632-4840-bc61-3eeaa078e62e";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                component_Removed = "c79d1575-b8c6-4862-a284-788836518b97";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                component_Removed = "2B6DA137-316E-458B-A0AB-BE48C8EC39B9";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                Remove_Process.Close();

            }
            catch (Exception exception1)
            {
                exception = exception1;
                Message = "" + exception.Message;
                this.RemoverApply_Error();
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }


        /// <summary>
        /// Deletes the key named by one GUID from the Control Panel NameSpace in both the 64-bit
        /// view and the Wow6432Node view, with the same two-pass sequence as
        /// RemoveAccessories_ControlPanelDisplay.
        /// </summary>
        private void RemoveAccessories_ControlPanelEaseofAccess()
        {

            Exception exception;
            string Message = null;
            exception = null;

            // Remover Registry
            try
            {

                component_Removed = "D555645E-D4F8-4c29-A827-D93C859C4F2A";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                // The second pass keeps the GUID and only switches the path to the 32-bit registry
                // view.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                Remove_Process.Close();

            }
            catch (Exception exception1)
            {
                exception = exception1;
                Message = "" + exception.Message;
                this.RemoverApply_Error();
            }
            // Progress is reported after the try/catch, so it happens whether the removal
            // succeeded or RemoverApply_Error was called.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
    }
}
