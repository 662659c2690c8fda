/*
 * Deletes folders, files and registry keys that match fixed name filters from a Windows directory
 * tree rooted at WR8_MountFolder and from keys under HKLM\WR8_Software and HKLM\WR8_System, in
 * four removal methods. Every step follows one pattern: assign the shared fields component_Removed
 * and folder_Removed, build a cmd /C line from them into Remove_Process.StartInfo.Arguments, and
 * Start it. Each such line lists the matching paths, takes ownership of each and grants full
 * access through SetACL.exe from Folder_Apps, then deletes it. Some Starts are awaited and some
 * are not, so parts of a method can run in parallel cmd instances. Each method closes
 * Remove_Process at the end of its try block, calls RemoverApply_Error on an exception, and then
 * reports totalCompo to bGW_RemoverApply.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        // Methods

        #region Remove_Accessories_ControlPanel_DiagnosticsTroubleshooting
        private void RemoveAccessories_ControlPanelDiagnosticsTroubleshootingFiles()
        {
            // The try block is one long sequence of cmd runs. A throw from any Start or
            // WaitForExit skips every later step, including Close, and goes to the catch.
            string resultError = null;
            Exception ex1 = null;
            try
            {
                // component_Removed and folder_Removed are read only when the Arguments string is
                // built, so each must be assigned before its concatenation. Changing them
                // afterwards does not affect a cmd that has already started.
                this.component_Removed = "windows-diagcpl";
                // For file passes folder_Removed is a path relative to WR8_MountFolder, joined
                // with a backslash. For the registry passes further down it is a complete key path
                // and is used as it is.
                this.folder_Removed = "Windows\\WinSxS";
                // FOR /F runs the quoted inner command and passes each output line to %X; tokens=*
                // keeps the whole line, so paths with spaces stay intact. DIR /A:D /B /S prints
                // the full path of every subdirectory, and the caret keeps the pipe to findstr
                // inside that inner command. findstr /C: matches a literal, case-sensitive
                // substring. The & operator runs the ownership change, the ACE grant and RD
                // whether or not the step before succeeded.
                this.Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
                // Start does not wait, so WaitForExit holds the next assignment and Start until
                // this cmd has finished. Remove_Process tracks only the cmd started last. The
                // catch sees only failures to launch, never a nonzero exit of cmd or of the tools
                // it runs.
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Second pass for the same filter: files under Manifests rather than folders under
                // WinSxS.
                this.folder_Removed = "Windows\\WinSxS\\Manifests";
                // WHERE /r searches the tree recursively for names matching *windows-diagcpl* and
                // prints full paths. DEL /A:A selects only files that carry the archive attribute,
                // and /F also removes read-only ones. FOR /F reads only standard output, so if
                // nothing matches, the DO body never runs.
                this.Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // REG QUERY /S /K /F searches key names only, recursively, and matches
                // case-insensitively because /C is absent, unlike findstr above. Its result lines
                // are full key paths starting with HKEY_LOCAL_MACHINE, so REG DELETE /F gets a
                // complete path and removes that key with its subkeys without prompting. SetACL
                // uses -ot reg here because %X names a key, not a file.
                this.Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Repeats the three passes (WinSxS folders, Manifests files, SideBySide Winners
                // keys) for the second filter. Each pass is awaited, so folder removal finishes
                // before the manifests search starts.
                this.component_Removed = "windows-troubleshooting-events";
                this.folder_Removed = "Windows\\WinSxS";
                this.Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = "Windows\\WinSxS\\Manifests";
                this.Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                this.Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
                this.Remove_Process.Start();
                // WaitForExit waits for the cmd started last. Earlier commands of this group
                // were each awaited already.
                this.Remove_Process.WaitForExit();
                // From here the filter is a name fragment searched first in System32 and then in
                // SysWOW64, each pass awaited. With *DiagCpl* as the pattern, a file in any
                // subfolder whose name contains DiagCpl is deleted, for example both DiagCpl.dll
                // and a DiagCpl.dll.mui in a language folder.
                this.component_Removed = "DiagCpl";
                this.folder_Removed = "Windows\\System32";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.folder_Removed = "Windows\\SysWOW64";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Each following block deletes every key under its root whose name contains the
                // given string, one string per REG QUERY pass. Each pass is awaited before the
                // fields are reassigned.
                this.component_Removed = "C58C4893-3BE0-4B45-ABB5-A63E4B8C8651";
                this.folder_Removed = "HKLM\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.component_Removed = "C424F25A-6774-48BC-9F1E-02CCA8C1BE62";
                this.folder_Removed = "HKLM\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.component_Removed = "CCDEDADE-AE23-47f3-A588-B09A05CA1A00";
                this.folder_Removed = "HKLM\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.component_Removed = "d0b7e02c-e1a3-11dc-81ff-001185ae5e76";
                this.folder_Removed = "HKLM\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.component_Removed = "D8F0F5E7-11C5-4E95-BBFF-0F110C0221C4";
                this.folder_Removed = "HKLM\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // This filter is the tail of the string used just above. Keys holding the full
                // string were already deleted by that pass, so this one reaches the remaining keys
                // that contain only the tail, such as a name with the same suffix but a different
                // first group.
                this.component_Removed = "e1a3-11dc-81ff-001185ae5e76";
                this.folder_Removed = "HKLM\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.component_Removed = "1a396961-5f3c-4c71-8310-44c653c0bf8a";
                // This pass searches the WR8_System root instead of WR8_Software.
                this.folder_Removed = "HKLM\\WR8_System\\CurrentControlSet\\Control\\WDI\\Scenarios";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.component_Removed = "12C21EA7-2EB8-4B55-9249-AC243DA8C666";
                this.folder_Removed = "HKLM\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Close releases the component's hold on the last cmd. The next removal method
                // calls Start on the same Remove_Process with new Arguments.
                this.Remove_Process.Close();
            }
            catch (Exception ex)
            {
                // On an exception the remaining commands and Close are skipped. After
                // RemoverApply_Error returns, execution continues to the progress report below.
                ex1 = ex;
                resultError = "" + ex1.Message + "";
                RemoverApply_Error();
            }
            // ReportProgress sits outside the try, so it runs both after a finished sequence and
            // after a handled exception. It passes totalCompo as the progress value to
            // bGW_RemoverApply.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
        #endregion

        #region Remove_Accessories_ControlPanel_Display
        /// <summary>
        /// Deletes keys matching one filter from the ControlPanel NameSpace key in both the normal
        /// view and the Wow6432Node view. It then deletes keys whose names contain Display under
        /// DesktopBackground\Shell.
        /// </summary>
        private void RemoveAccessories_ControlPanelDisplay() //DisplaySettings
        {
            string resultError = null;
            Exception ex1 = null;
            try
            {
                this.component_Removed = "C555438B-3C23-4769-A71F-B6D3D9B6053A";
                // This root is written as HKEY_LOCAL_MACHINE rather than HKLM. REG accepts both
                // spellings, so the search works the same way.
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                // No WaitForExit follows this Start, so this cmd and the Wow6432Node one started
                // next can run at the same time. They search separate key trees, and the wait
                // below covers only the second.
                this.Remove_Process.Start();
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // The pattern *Display* matches anywhere in a key name, ignoring case. Under
                // Shell, a key named Display, display or DisplaySettings would each be deleted
                // with its subkeys.
                this.component_Removed = "Display";
                this.folder_Removed = "HKLM\\WR8_Software\\Classes\\DesktopBackground\\Shell";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.Remove_Process.Close();
            }
            catch (Exception ex)
            {
                ex1 = ex;
                resultError = "" + ex1.Message + "";
                RemoverApply_Error();
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
        #endregion

        #region Remove_Accessories_ControlPanel_DisplayFiles
        /// <summary>
        /// Uses the same WinSxS, Manifests and Winners passes as the diagnostics method, followed
        /// by file and Classes key passes. Several cmd instances are started back to back here with
        /// no wait between them.
        /// </summary>
        private void RemoveAccessories_ControlPanelDisplayFiles() //DisplaySettings
        {
            string resultError = null;
            Exception ex1 = null;
            try
            {
                this.component_Removed = "windows-display";
                this.folder_Removed = "Windows\\WinSxS";
                this.Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
                // Not awaited: this WinSxS folder pass, the Manifests pass and the Winners key
                // pass started after it can all run at once. The WaitForExit after the third Start
                // waits for that one alone, so the first two may still be running past it.
                this.Remove_Process.Start();
                this.folder_Removed = "Windows\\WinSxS\\Manifests";
                this.Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");
                this.Remove_Process.Start();
                this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                this.Remove_Process.StartInfo.Arguments = ("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.component_Removed = "Display.dll";
                this.folder_Removed = "Windows\\System32";
                // The pattern is Display.dll* with no leading wildcard, so WHERE matches names
                // that start with it. Display.dll matches, and through /r so does a
                // Display.dll.mui in a language subfolder, but a name such as xDisplay.dll does
                // not.
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.folder_Removed = "Windows\\SysWOW64";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                // The same prefix rule applies to Display.ptxml* in the two perftrack folders.
                // Together with the System32 and SysWOW64 passes, that makes four file passes
                // started without waits between them.
                this.component_Removed = "Display.ptxml";
                this.folder_Removed = "Windows\\System32\\wdi\\perftrack";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.folder_Removed = "Windows\\SysWOW64\\wdi\\perftrack";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                // Returns once the SysWOW64 perftrack pass ends. The three file passes started
                // before it in this group are not waited for.
                this.Remove_Process.WaitForExit();
                // The ControlPanelDisplay method uses this filter only under the NameSpace keys.
                // Here it searches all of Classes.
                this.component_Removed = "C555438B-3C23-4769-A71F-B6D3D9B6053A";
                this.folder_Removed = "HKLM\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.component_Removed = "430da762-8632-4840-bc61-3eeaa078e62e";
                this.folder_Removed = "HKLM\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                // Started without waiting for the pass above, and the next one is also started
                // without a wait. The final WaitForExit holds only for the last pass, so these two
                // may still be running after Close and even when the next removal method begins.
                this.Remove_Process.Start();
                this.component_Removed = "c79d1575-b8c6-4862-a284-788836518b97";
                this.folder_Removed = "HKLM\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.component_Removed = "2B6DA137-316E-458B-A0AB-BE48C8EC39B9";
                this.folder_Removed = "HKLM\\WR8_Software\\Classes";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.Remove_Process.Close();
            }
            catch (Exception ex)
            {
                ex1 = ex;
                resultError = "" + ex1.Message + "";
                RemoverApply_Error();
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
        #endregion

        #region Remove_Accessories_ControlPanel_EaseofAccess
        /// <summary>
        /// Deletes keys matching one filter from both NameSpace views. As in the Display method,
        /// the two passes can run at the same time, and only the Wow6432Node pass is awaited before
        /// Close.
        /// </summary>
        private void RemoveAccessories_ControlPanelEaseofAccess() 
        {
            string resultError = null;
            Exception ex1 = null;
            try
            {
                this.component_Removed = "D555645E-D4F8-4c29-A827-D93C859C4F2A";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                // Started without a wait, so this search of the normal view can overlap the
                // Wow6432Node search started next.
                this.Remove_Process.Start();
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";                
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.Remove_Process.Close();
            }
            catch (Exception ex)
            {
                ex1 = ex;
                resultError = "" + ex1.Message + "";
                RemoverApply_Error();
            }
            // Reports totalCompo, as each removal method here does, whether or not the try block
            // ran to its end.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
        #endregion
    }
}
