/*
 * Applies Explorer, Internet Explorer and logon tweaks to a mounted Windows image by composing
 * command lines in cmd syntax and running them one at a time through the shared Remove_Process.
 * Each method sets the shared fields component_Removed and folder_Removed, builds
 * StartInfo.Arguments from them plus Folder_Apps or WR8_MountFolder, starts the process and waits
 * for it to exit, so steps run strictly in sequence. Where a key or file may be protected, SetACL
 * first makes the built-in Administrators group (S-1-5-32-544) its owner with full control; REG
 * ADD, REG DELETE, RD or DEL then make the change. Caught exceptions go to RemoverApply_Error, and
 * each method then reports totalCompo to bGW_RemoverApply.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace BelraTro {
    public partial class Form_Remover_Apply : Form {

        #region Tweaks - Explorer - Remove 'Pin to Start Screen (WR8)'

        // Remove 'Pin to Start'
        private void Tweaks_Explorer_RemovePintoStartScreen() {
            System.Exception err = null;
            string errText = null;
            try {
                // component_Removed stays PintoStartScreen for the whole method and names the
                // subkey deleted under each shell key below; folder_Removed is reassigned before
                // each block.
                component_Removed = "PintoStartScreen"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\*\shell";
                // Three steps chained with &, which runs each step whatever the previous one
                // returned. SetACL makes Administrators the owner of the key and everything below
                // it (-rec cont_obj), then grants that group full control. Finally REG DELETE /F
                // removes folder_Removed\PintoStartScreen and its subtree without prompting.
                // Ownership is taken first because granting an ACE or deleting can be refused on a
                // key the caller does not own.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\\" + component_Removed + "\" /F";
                Remove_Process.Start();
                // WaitForExit blocks this worker thread until the command line ends, so the next
                // block never overlaps it. The exit code is not read, so a failed REG DELETE (for
                // example a missing subkey) raises no exception.
                Remove_Process.WaitForExit();

                // Arguments is concatenated anew here because a built string keeps the
                // folder_Removed value it was built with; changing the field alone would rerun the
                // previous key.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\*\shellex\ContextMenuHandlers";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\\" + component_Removed + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The same take-ownership-then-delete sequence for the exefile class, on its shell
                // key and then on its shellex\ContextMenuHandlers key.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\exefile\shell";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\\" + component_Removed + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\exefile\shellex\ContextMenuHandlers";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\\" + component_Removed + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Folder\shell";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\\" + component_Removed + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Folder\shellex\ContextMenuHandlers";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\\" + component_Removed + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Folder\shell";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\\" + component_Removed + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // mscfile is handled only under shellex\ContextMenuHandlers, not under shell.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\mscfile\shellex\ContextMenuHandlers";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\\" + component_Removed + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Close releases the process resources after the last step; the other methods call
                // Start on this same object again after setting new Arguments.
                Remove_Process.Close();
            }
            catch (Exception e) { err = e; errText = "" + e.Message + ""; RemoverApply_Error(); }
            // This call sits outside the try, so progress is reported both after success and after
            // a caught exception. BackgroundWorker.ReportProgress throws InvalidOperationException
            // unless WorkerReportsProgress is set.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion Tweaks - Explorer - Remove 'Pin to Start Screen (WR8)'


        #region Tweaks - Explorer - Turn off shortcut name extension (WR8)

        // Remove Shortcut Arrow (WR8)
        private void Tweaks_Explorer_RemoveShortcutArrow() {
            System.Exception err = null;
            string errText = null;
            try {
                // The icon must exist in Folder_Apps. Otherwise nothing is copied, no registry
                // value is written, and only RemoverApply_Error runs. File.Exists returns false
                // rather than throwing for a missing or inaccessible path.
                if (System.IO.File.Exists("" + Folder_Apps + "\\Shortcut_Blank_Arrow.ico")) {
                    // Copy Blank Arrow Icon file to Mount Folder - Root
                    Remove_Process.StartInfo.Arguments = "/C COPY \"" + Folder_Apps + "\\Shortcut_Blank_Arrow.ico\" \"" + WR8_MountFolder + "\\Shortcut_Blank_Arrow.ico\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Hide Blank Arrow Icon file
                    Remove_Process.StartInfo.Arguments = "/C ATTRIB +H \"" + WR8_MountFolder + "\\Shortcut_Blank_Arrow.ico\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // This command line only sets ownership and full control on Shell Icons; it
                    // has no REG step, and the value is written by the separate command that
                    // follows.
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Icons";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // REG ADD /F creates the key if absent and overwrites value 29 without
                    // prompting. The data is a fixed C:\Shortcut_Blank_Arrow.ico path with icon
                    // index 0, not WR8_MountFolder. It matches the file name copied to the mount
                    // root above.
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"" + folder_Removed + "\" /F /V \"29\" /T REG_SZ /D \"C:\\Shortcut_Blank_Arrow.ico,0\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                }
                else { RemoverApply_Error(); }
                // Close runs on both paths, after the icon steps or after the missing-icon error.
                Remove_Process.Close();
            }
            catch (Exception e) { err = e; errText = "" + e.Message + ""; RemoverApply_Error(); }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        // Turn Off Shortcut Suffix (WR8)
        private void Tweaks_Explorer_RemoveShortcutSuffix() {
            System.Exception err = null;
            string errText = null;
            try {
                // For REG_BINARY, REG takes /D as hex digits, so 00000000 stores four zero bytes
                // in the value named link.
                component_Removed = "link"; folder_Removed = @"HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer";
                // This key lives under WR8_Default rather than WR8_Software. REG ADD comes last in
                // the chain, so the write is attempted only after SetACL has run on the key.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"" + folder_Removed + "\" /F /V " + component_Removed + " /T REG_BINARY /D \"00000000\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (Exception e) { err = e; errText = "" + e.Message + ""; RemoverApply_Error(); }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion Tweaks - Explorer - Turn off shortcut name extension (WR8)


        #region Tweaks - Explorer - Run in a Separate Process

        // Run in a Separate Process
        private void Tweaks_Explorer_RuninaSeparateProcess() {
            System.Exception err = null;
            string errText = null;
            try {
                // REG parses the REG_DWORD data 00000001 as the number 1 and stores it in
                // SeparateProcess under WR8_Default's Explorer\Advanced key.
                component_Removed = "SeparateProcess"; folder_Removed = @"HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"" + folder_Removed + "\" /F /V " + component_Removed + " /T REG_DWORD /D \"00000001\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (Exception e) { err = e; errText = "" + e.Message + ""; RemoverApply_Error(); }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion Tweaks - Explorer - Run in a Separate Process


        #region Tweaks - Explorer - Show Drive Letters before Drive Names

        // Show Drive Letters before Drive Names
        private void Tweaks_Explorer_ShowDriveLettersBeforeDriveNames() {
            System.Exception err = null;
            string errText = null;
            try {
                // The first step writes ShowDriveLettersFirst = 4 (REG reads 00000004 as 4) under
                // the Explorer key of WR8_Software.
                component_Removed = "ShowDriveLettersFirst"; folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"" + folder_Removed + "\" /F /V " + component_Removed + " /T REG_DWORD /D \"00000004\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The second step removes the same-named value from WR8_Default's Explorer key.
                // REG DELETE with /V deletes only that value and leaves the key and its other
                // values in place; the SetACL steps still run first.
                component_Removed = "ShowDriveLettersFirst"; folder_Removed = @"HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V " + component_Removed + "";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (Exception e) { err = e; errText = "" + e.Message + ""; RemoverApply_Error(); }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion Tweaks - Explorer - Show Drive Letters before Drive Names


        #region Tweaks - Explorer - Show File Extension

        // Show File Extension
        private void Tweaks_Explorer_ShowFileExtension() {
            System.Exception err = null;
            string errText = null;
            try {
                // HideFileExt is written as 0. REG ADD /F replaces any existing value of that
                // name, including one of a different type.
                component_Removed = "HideFileExt"; folder_Removed = @"HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"" + folder_Removed + "\" /F /V " + component_Removed + " /T REG_DWORD /D \"00000000\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (Exception e) { err = e; errText = "" + e.Message + ""; RemoverApply_Error(); }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion Tweaks - Explorer - Show File Extension


        #region Tweaks - Explorer - Show Folder Merge Conflicts

        // Show Folder Merge Conflicts
        private void Tweaks_Explorer_ShowFolderMergeConflicts() {
            System.Exception err = null;
            string errText = null;
            try {
                // Unlike the SetACL-based methods, this writes the full HKEY_LOCAL_MACHINE path
                // directly without taking ownership first. A refused write shows only in REG's
                // exit code, which is not checked.
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Advanced\" /F /V HideMergeConflicts /T REG_DWORD /D 00000000";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (Exception e) { err = e; errText = "" + e.Message + ""; RemoverApply_Error(); }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion Tweaks - Explorer - Show Folder Merge Conflicts


        #region Tweaks - Explorer - Show Full Path in Explorer Title Bar

        // Show Full Path in Explorer Titlebar
        private void Tweaks_Explorer_ShowFullPathinExplorerTitleBar() {
            System.Exception err = null;
            string errText = null;
            try {
                // CabinetState under WR8_Default receives FullPath = 1 once the key's owner and
                // ACL have been set.
                component_Removed = "FullPath"; folder_Removed = @"HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\CabinetState";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"" + folder_Removed + "\" /F /V " + component_Removed + " /T REG_DWORD /D \"00000001\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (Exception e) { err = e; errText = "" + e.Message + ""; RemoverApply_Error(); }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion Tweaks - Explorer - Show Full Path in Explorer Title Bar


        #region Tweaks - Explorer - Show Hidden Files and Folders

        // Show Hidden Files and Folders
        private void Tweaks_Explorer_ShowHiddenFilesandFolders() {
            System.Exception err = null;
            string errText = null;
            try {
                // This follows the same direct pattern as the merge-conflicts tweak: one REG ADD
                // on the Advanced key with no SetACL step, setting the value Hidden to 1.
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Advanced\" /F /V \"Hidden\" /T REG_DWORD /D 00000001";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (Exception e) { err = e; errText = "" + e.Message + ""; RemoverApply_Error(); }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion Tweaks - Explorer - Show Hidden Files and Folders


        #region Tweaks - Explorer - Show Hidden System Files

        // Show Hidden System Files
        private void Tweaks_Explorer_ShowHiddenSystemFiles() {
            System.Exception err = null;
            string errText = null;
            try {
                // ShowSuperHidden is set to 1 on the same Advanced key, again without changing
                // ownership first.
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Advanced\" /F /V \"ShowSuperHidden\" /T REG_DWORD /D 00000001";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (Exception e) { err = e; errText = "" + e.Message + ""; RemoverApply_Error(); }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion Tweaks - Explorer - Show Hidden System Files


        #region Tweaks - Internet Explorer - Do not save encrypted pages to disk

        // Do not save encrypted pages to disk
        private void Tweaks_InternetExplorer_DonotSaveEncryptPagestoDisk() {
            System.Exception err = null;
            string errText = null;
            try {
                // The key path contains a space (Internet Settings), so it is wrapped in escaped
                // quotes; without them REG would receive it as two arguments.
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Internet Settings\" /F /V \"DisableCachingOfSSLPages\" /T REG_DWORD /D 00000001";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (Exception e) { err = e; errText = "" + e.Message + ""; RemoverApply_Error(); }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion Tweaks - Internet Explorer - Do not save encrypted pages to disk

        #region Tweaks - Internet Explorer - Turn OFF Location Sharing

        // Turn OFF Location Sharing
        private void Tweaks_InternetExplorer_TurnOffLocationSharing() {
            System.Exception err = null;
            string errText = null;
            try {
                // The path is quoted because Internet Explorer contains a space. REG ADD creates
                // the Geolocation key under WR8_Default if it does not yet exist.
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Internet Explorer\\Geolocation\" /F /V \"BlockAllWebsites\" /T REG_DWORD /D 00000001";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (Exception e) { err = e; errText = "" + e.Message + ""; RemoverApply_Error(); }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion Tweaks - Internet Explorer - Turn OFF Location Sharing


        #region Tweaks - Logon - Enable Secure Logon (Requires CTRL + ALT + DEL keyboard combination) (WR8)

        // Enable Secure Logon (Requires CTRL + ALT + DEL keyboard combination) (WR8)
        private void Tweaks_Logon_EnableSecureLogon() {
            System.Exception err = null;
            string errText = null;
            try {
                // DisableCAD is written as 0 under WR8_Software's Winlogon key, after SetACL has
                // taken ownership and granted full control.
                component_Removed = "DisableCAD"; folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows NT\CurrentVersion\Winlogon";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"" + folder_Removed + "\" /F /V " + component_Removed + " /T REG_DWORD /D \"00000000\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (Exception e) { err = e; errText = "" + e.Message + ""; RemoverApply_Error(); }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion Tweaks - Logon - Enable Secure Logon (Requires CTRL + ALT + DEL keyboard combination) (WR8)


        #region Tweaks - Logon - Disable first Sign-in animation

        // Disable first sign-in animation
        private void Tweaks_Logon_DisablefirstSignInanimation() {
            System.Exception err = null;
            string errText = null;
            try {
                // This path has no spaces, so it is passed unquoted; a path with spaces here would
                // split into extra REG arguments.
                Remove_Process.StartInfo.Arguments = "/C REG ADD HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\System /F /V EnableFirstLogonAnimation /T REG_DWORD /D 00000000";
                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // component_Removed now holds text searched for in WinSxS folder paths.
                // folder_Removed is relative and is joined to WR8_MountFolder inside the command.
                component_Removed = "windows-oobe-firstlogonanim"; folder_Removed = @"Windows\WinSxS";
                // FOR /F runs the quoted DIR command first, then runs the DO part once per output
                // line, with tokens=* putting the whole line into %X. DIR /A:D /B /S lists every
                // folder below WinSxS as a full path. findstr /C: keeps lines that contain the
                // component text as a literal string. The pipe is escaped as ^| so it belongs to
                // the inner command, and the single-% form of %X works because this is a command
                // line, not a batch file.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                // The whole DIR listing is produced before the loop body runs, so a path below an
                // already removed folder can still come up, and RD then finds nothing to delete.
                // If no path matches, the body never runs.
                Remove_Process.WaitForExit();

                // Manifests are matched by file name rather than by folder. WHERE /r searches
                // recursively, and the pattern *windows-oobe-firstlogonanim* matches that text
                // anywhere in a name.
                folder_Removed = @"Windows\WinSxS\Manifests";
                // DEL /F /Q /A:A deletes read-only files without prompting but selects only files
                // with the archive attribute. A matched file without that attribute stays in
                // place.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // REG QUERY /S /K /F searches key names below Winners for the pattern and prints
                // each match as a full key path. Each path becomes %X for SetACL and then for REG
                // DELETE /F.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();


                // Files in System32\oobe are matched by a prefix pattern. Without a leading *,
                // WHERE matches only names that begin with msoobeFirstLogonAnim.
                component_Removed = "msoobeFirstLogonAnim"; folder_Removed = @"Windows\System32\oobe";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The same pattern is applied to SysWOW64\oobe. If WHERE finds nothing, its
                // message goes to stderr, the loop gets no lines, and no file is touched.
                folder_Removed = @"Windows\SysWOW64\oobe";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // FirstLogonAnim* is also a prefix match, so it does not reach a name such as
                // msoobeFirstLogonAnim.x handled above. Each of the two patterns covers names the
                // other misses.
                component_Removed = "FirstLogonAnim"; folder_Removed = @"Windows\System32\oobe";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\SysWOW64\oobe";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Close is reached only if every step above started without an exception.
                Remove_Process.Close();
            }
            catch (Exception e) { err = e; errText = "" + e.Message + ""; RemoverApply_Error(); }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion Tweaks - Logon - Disable first Sign-in animation


        #region Tweaks - Logon - Disable Lock Screen

        // Disable Lock Screen
        private void Tweaks_Logon_DisableLockScreen() {
            System.Exception err = null;
            string errText = null;
            try {
                // NoLockScreen = 1 goes under WR8_Software's
                // Policies\Microsoft\Windows\Personalization key. REG ADD creates Personalization
                // if it is absent, and no ownership change precedes the write.
                Remove_Process.StartInfo.Arguments = "/C REG ADD HKEY_LOCAL_MACHINE\\WR8_Software\\Policies\\Microsoft\\Windows\\Personalization /F /V NoLockScreen /T REG_DWORD /D 00000001";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (Exception e) { err = e; errText = "" + e.Message + ""; RemoverApply_Error(); }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion Tweaks - Logon - Disable Lock Screen


        #region Tweaks - Logon - Disable Shutdown button on Power Menu Icon

        // Disable Shutdown button on Power Menu Icon
        private void Tweaks_Logon_DisableShutdownPowerMenuIcon() {
            System.Exception err = null;
            string errText = null;
            try {
                // shutdownwithoutlogon is written as 0 in the same Policies\System key used by the
                // sign-in animation tweak. The quotes are harmless here since the path has no
                // spaces.
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\System\" /F /V shutdownwithoutlogon /T REG_DWORD /D 00000000";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }
            catch (Exception e) { err = e; errText = "" + e.Message + ""; RemoverApply_Error(); }
            // As in every method here, the value passed is totalCompo, which none of these methods
            // changes, so the reported figure moves only if totalCompo is updated between calls.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion Tweaks - Logon - Disable Shutdown button on Power Menu Icon
    }
}
