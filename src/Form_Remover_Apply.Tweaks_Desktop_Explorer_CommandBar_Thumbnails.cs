/*
 * Applies Explorer and desktop registry tweaks by running command lines through the shared
 * Remove_Process, with one private method per tweak on this partial form class. Most methods build
 * a command line that first makes the Administrators group (SID S-1-5-32-544) the owner of a key
 * with SetACL.exe, then grants that group full control, then runs REG ADD or REG DELETE on a key
 * under HKLM\WR8_Default or HKLM\WR8_Software. Each method sets the shared fields folder_Removed
 * and, for value writes, component_Removed before building its command. Every Start is followed by
 * WaitForExit, and the process is closed after the last command on the success path. After the try
 * block, even when an exception was caught, each method calls
 * bGW_RemoverApply.ReportProgress(totalCompo).
 */
namespace BelraTro
{
    using Microsoft.Win32;
    using System;
    using System.CodeDom.Compiler;
    using System.DirectoryServices;
    using System.Resources;
    using System.Security.AccessControl;
    using System.Security.Principal;
    using System.Windows.Forms;

    public partial class Form_Remover_Apply : System.Windows.Forms.Form {
        /// <summary>
        /// Sets the DWORD DisableHelpSticker to 1 under Policies\Microsoft\Windows\EdgeUI in two
        /// trees, WR8_Default\Software and WR8_Software, running the same three-step command for
        /// each key.
        /// </summary>
        private void Tweaks_Desktop_HidePopupHelpTips()
        {
            Exception exception1;
            string errorMessage = null;
            exception1 = null;

            try {
                // Set once and reused, because both REG ADD commands below write the same value
                // name.
                component_Removed = "DisableHelpSticker";
                folder_Removed = "HKLM\\WR8_Default\\Software\\Policies\\Microsoft\\Windows\\EdgeUI";
                // Three commands are chained with '&', so each runs after the previous one
                // whatever its exit code. SetACL takes ownership first, because the owner can then
                // rewrite the key's permissions. It then grants full control, and -rec cont_obj
                // applies both steps to the key and its subkeys. REG ADD comes last and, with /F,
                // overwrites any existing value without asking. Folder_Apps and component_Removed
                // are spliced in unquoted, so they must contain no spaces to stay single tokens.
                Remove_Process.StartInfo.Arguments = String.Concat(new string[] {"/C ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"", folder_Removed, "\" /F /V ", component_Removed, " /T REG_DWORD /D \"00000001\""});
                Remove_Process.Start();
                // WaitForExit must come before the arguments are rewritten and the same Process
                // object is started again. Exit codes are never read, so a failing command does
                // not reach the catch block.
                Remove_Process.WaitForExit();

                // The second tree has no extra Software segment, unlike the WR8_Default path
                // above.
                folder_Removed = "HKLM\\WR8_Software\\Policies\\Microsoft\\Windows\\EdgeUI";
                Remove_Process.StartInfo.Arguments = String.Concat(new string[] {"/C ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"", folder_Removed, "\" /F /V ", component_Removed, " /T REG_DWORD /D \"00000001\""});
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Close runs only after the last command. If an exception is thrown earlier,
                // control jumps to the catch block and this line is skipped.
                Remove_Process.Close();
            }
            catch (Exception exception2) {
                exception1 = exception2;
                // The message is kept only in this local variable. RemoverApply_Error is called
                // without arguments.
                errorMessage = "" + exception1.Message + "";
                this.RemoverApply_Error();
            }
            // Sits outside the try block, so progress is reported after both success and a caught
            // failure. BackgroundWorker.ReportProgress throws InvalidOperationException if
            // WorkerReportsProgress is false.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Writes DisableTLcorner = 1 under ImmersiveShell\EdgeUI, in the WR8_Default tree only,
        /// using one three-step command.
        /// </summary>
        private void Tweaks_Desktop_HideSwitcherBar()
        {
            Exception exception1;
            string errorMessage = null;
            exception1 = null;

            try {
                component_Removed = "DisableTLcorner";
                folder_Removed = "HKLM\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\ImmersiveShell\\EdgeUI";
                // Same command shape as the EdgeUI policy tweak, with a single key. Data
                // "00000001" is parsed by REG as the DWORD 1.
                Remove_Process.StartInfo.Arguments = String.Concat(new string[] {"/C ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"", folder_Removed, "\" /F /V ", component_Removed, " /T REG_DWORD /D \"00000001\""});
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception exception2) {
                exception1 = exception2;
                errorMessage = "" + exception1.Message + "";
                this.RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Writes a DWORD of 1 under two HideDesktopIcons subkeys, ClassicStartMenu and
        /// NewStartPanel. The value name is the GUID string held in component_Removed.
        /// </summary>
        private void Tweaks_Desktop_RemoveRecycleBinIcon()
        {
            Exception exception1;
            string errorMessage = null;
            exception1 = null;

            try {
                // The braces and hyphens contain no spaces, so the unquoted GUID still reaches REG
                // as one value-name token.
                component_Removed = "{645FF040-5081-101B-9F08-00AA002F954E}";
                folder_Removed = "HKLM\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\HideDesktopIcons\\ClassicStartMenu";
                Remove_Process.StartInfo.Arguments = String.Concat(new string[] {"/C ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"", folder_Removed, "\" /F /V ", component_Removed, " /T REG_DWORD /D \"00000001\""});
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // component_Removed is not reassigned, so the second key gets the same GUID value
                // name as the first.
                folder_Removed = "HKLM\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\HideDesktopIcons\\NewStartPanel";
                Remove_Process.StartInfo.Arguments = String.Concat(new string[] {"/C ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"", folder_Removed, "\" /F /V ", component_Removed, " /T REG_DWORD /D \"00000001\""});
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception exception2) {
                exception1 = exception2;
                errorMessage = "" + exception1.Message + "";
                this.RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Writes NoSaveSettings = 0 under Policies\Explorer in WR8_Default. It writes 0 where most
        /// tweaks here write 1.
        /// </summary>
        private void Tweaks_Desktop_SaveUserCustomizedSettings()
        {
            Exception exception1;
            string errorMessage = null;
            exception1 = null;

            try {
                component_Removed = "NoSaveSettings";
                folder_Removed = "HKLM\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\Explorer";
                // "00000000" becomes DWORD 0. The ownership and ACL steps run before the write, as
                // in the other SetACL-based methods.
                Remove_Process.StartInfo.Arguments = String.Concat(new string[] {"/C ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"", folder_Removed, "\" /F /V ", component_Removed, " /T REG_DWORD /D \"00000000\""});
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception exception2) {
                exception1 = exception2;
                errorMessage = "" + exception1.Message + "";
                this.RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Writes NavPaneExpandToCurrentFolder = 1 under Explorer\Advanced in the WR8_Default tree.
        /// </summary>
        private void Tweaks_Explorer_AutomaticallyExpandtoCurrentFolder()
        {
            Exception exception1;
            string errorMessage = null;
            exception1 = null;

            try {
                component_Removed = "NavPaneExpandToCurrentFolder";
                folder_Removed = "HKLM\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Advanced";
                Remove_Process.StartInfo.Arguments = String.Concat(new string[] {"/C ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"", folder_Removed, "\" /F /V ", component_Removed, " /T REG_DWORD /D \"00000001\""});
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception exception2) {
                exception1 = exception2;
                errorMessage = "" + exception1.Message + "";
                this.RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Deletes four CommandStore keys: Windows.burn and Windows.Burn.Action, each in both the
        /// native and the Wow6432Node views of WR8_Software. component_Removed is not set here,
        /// because REG DELETE removes a whole key and needs no value name.
        /// </summary>
        private void Tweaks_Explorer_CommandBar_RemoveBurn()
        {
            Exception exception1;
            string errorMessage = null;
            exception1 = null;

            try {
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\Windows.burn";
                // REG DELETE with /F removes the key and all its subkeys without a prompt. Running
                // SetACL recursively first with -rec cont_obj gives Administrators access to that
                // whole subtree before the delete. If the key is absent, only the child command
                // fails; no exception is thrown here.
                Remove_Process.StartInfo.Arguments = String.Concat(new string[] {"/C ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"", folder_Removed, "\" /F"});
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Repeats the delete for the 32-bit view of the same key under Wow6432Node.
                folder_Removed = "HKLM\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\Windows.burn";
                Remove_Process.StartInfo.Arguments = String.Concat(new string[] {"/C ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"", folder_Removed, "\" /F"});
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Windows.Burn.Action is a separate key from Windows.burn, so it needs its own
                // ownership, ACL and delete pass.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\Windows.Burn.Action";
                Remove_Process.StartInfo.Arguments = String.Concat(new string[] {"/C ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"", folder_Removed, "\" /F"});
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Last of the four deletes. The Close that follows is reached only if none of the
                // earlier steps threw.
                folder_Removed = "HKLM\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\Windows.Burn.Action";
                Remove_Process.StartInfo.Arguments = String.Concat(new string[] {"/C ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"", folder_Removed, "\" /F"});
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception exception2) {
                exception1 = exception2;
                errorMessage = "" + exception1.Message + "";
                this.RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Deletes the Windows.includeinlibrary CommandStore key from the native and then the
        /// Wow6432Node view of WR8_Software, using the same three-step command as the burn removal.
        /// </summary>
        private void Tweaks_Explorer_CommandBar_RemoveIncludeinLibrary()
        {
            Exception exception1;
            string errorMessage = null;
            exception1 = null;

            try {
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\Windows.includeinlibrary";
                Remove_Process.StartInfo.Arguments = String.Concat(new string[] {"/C ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"", folder_Removed, "\" /F"});
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The Wow6432Node pass is independent. It runs whether or not the native key
                // existed, because exit codes are not checked.
                folder_Removed = "HKLM\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\Windows.includeinlibrary";
                Remove_Process.StartInfo.Arguments = String.Concat(new string[] {"/C ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"", folder_Removed, "\" /F"});
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception exception2) {
                exception1 = exception2;
                errorMessage = "" + exception1.Message + "";
                this.RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Deletes the Windows.librarypane CommandStore key from both registry views of
        /// WR8_Software, native first and Wow6432Node second.
        /// </summary>
        private void Tweaks_Explorer_CommandBar_RemoveLibraryPane()
        {
            Exception exception1;
            string errorMessage = null;
            exception1 = null;

            try {
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\Windows.librarypane";
                Remove_Process.StartInfo.Arguments = String.Concat(new string[] {"/C ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"", folder_Removed, "\" /F"});
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Mirrors the previous path with Wow6432Node inserted after WR8_Software.
                folder_Removed = "HKLM\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\Windows.librarypane";
                Remove_Process.StartInfo.Arguments = String.Concat(new string[] {"/C ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"", folder_Removed, "\" /F"});
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception exception2) {
                exception1 = exception2;
                errorMessage = "" + exception1.Message + "";
                this.RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Writes ShowInfoTip = 0 under Explorer\Advanced in WR8_Default.
        /// </summary>
        private void Tweaks_Explorer_DisableFilesandFoldersDescriptions()
        {
            Exception exception1;
            string errorMessage = null;
            exception1 = null;

            try {
                component_Removed = "ShowInfoTip";
                folder_Removed = "HKLM\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Advanced";
                // ShowInfoTip is a name without spaces, so it passes unquoted as the /V argument.
                Remove_Process.StartInfo.Arguments = String.Concat(new string[] {"/C ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"", folder_Removed, "\" /F /V ", component_Removed, " /T REG_DWORD /D \"00000000\""});
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception exception2) {
                exception1 = exception2;
                errorMessage = "" + exception1.Message + "";
                this.RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Writes DisableThumbnails = 1 under Policies\Explorer in WR8_Default.
        /// </summary>
        private void Tweaks_Explorer_DisableThumbnails()
        {
            Exception exception1;
            string errorMessage = null;
            exception1 = null;

            try {
                component_Removed = "DisableThumbnails";
                folder_Removed = "HKLM\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\Explorer";
                Remove_Process.StartInfo.Arguments = String.Concat(new string[] {"/C ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"", folder_Removed, "\" /F /V ", component_Removed, " /T REG_DWORD /D \"00000001\""});
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception exception2) {
                exception1 = exception2;
                errorMessage = "" + exception1.Message + "";
                this.RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Writes NoThumbnailCache = 1 under the same Policies\Explorer key that the
        /// DisableThumbnails and NoSaveSettings tweaks write to.
        /// </summary>
        private void Tweaks_Explorer_DisableThumbnailsCache()
        {
            Exception exception1;
            string errorMessage = null;
            exception1 = null;

            try {
                component_Removed = "NoThumbnailCache";
                folder_Removed = "HKLM\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\Explorer";
                // Taking ownership again on a key an earlier tweak already changed is harmless:
                // SetACL just sets the same owner and entry once more.
                Remove_Process.StartInfo.Arguments = String.Concat(new string[] {"/C ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"", folder_Removed, "\" /F /V ", component_Removed, " /T REG_DWORD /D \"00000001\""});
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception exception2) {
                exception1 = exception2;
                errorMessage = "" + exception1.Message + "";
                this.RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Writes ShowTypeOverlay = 0 under Explorer\Advanced in WR8_Default.
        /// </summary>
        private void Tweaks_Explorer_DisableThumbnailsFileIcon()
        {
            Exception exception1;
            string errorMessage = null;
            exception1 = null;

            try {
                component_Removed = "ShowTypeOverlay";
                folder_Removed = "HKLM\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Advanced";
                Remove_Process.StartInfo.Arguments = String.Concat(new string[] {"/C ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"", folder_Removed, "\" /F /V ", component_Removed, " /T REG_DWORD /D \"00000000\""});
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception exception2) {
                exception1 = exception2;
                errorMessage = "" + exception1.Message + "";
                this.RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Writes Start_TrackProgs = 0 under Explorer\Advanced in WR8_Default.
        /// </summary>
        private void Tweaks_Explorer_DisableRecentlyOpenedProgramsList()
        {
            Exception exception1;
            string errorMessage = null;
            exception1 = null;

            try {
                component_Removed = "Start_TrackProgs";
                folder_Removed = "HKLM\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Advanced";
                // The underscore in Start_TrackProgs is an ordinary character to REG, so no
                // quoting is needed.
                Remove_Process.StartInfo.Arguments = String.Concat(new string[] {"/C ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"", folder_Removed, "\" /F /V ", component_Removed, " /T REG_DWORD /D \"00000000\""});
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception exception2) {
                exception1 = exception2;
                errorMessage = "" + exception1.Message + "";
                this.RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Writes NoInstrumentation = 1 under Policies\Explorer in WR8_Default.
        /// </summary>
        private void Tweaks_Explorer_DisableUserTracking()
        {
            Exception exception1;
            string errorMessage = null;
            exception1 = null;

            try {
                component_Removed = "NoInstrumentation";
                folder_Removed = "HKLM\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\Explorer";
                Remove_Process.StartInfo.Arguments = String.Concat(new string[] {"/C ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"", folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"", folder_Removed, "\" /F /V ", component_Removed, " /T REG_DWORD /D \"00000001\""});
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception exception2) {
                exception1 = exception2;
                errorMessage = "" + exception1.Message + "";
                this.RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Writes two REG_BINARY values under Explorer\Modules\GlobalSettings in WR8_Default, each
        /// in its own REG ADD run. Unlike the SetACL-based tweaks, this method skips the ownership
        /// and ACL steps, so each write depends on the key's current permissions.
        /// </summary>
        private void Tweaks_Explorer_PreviewPaneShow()
        {
            Exception exception1;
            string errorMessage = null;
            exception1 = null;

            try {
                // REG_BINARY data after /D is read as hex digit pairs, one pair per byte. Any
                // replacement string must therefore have an even number of hex digits.
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKLM\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Modules\\GlobalSettings\\Sizer\" /F /V \"DetailsContainerSizer\" /T REG_BINARY /D \"1501000001000000000000006d020000\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The Sizer and DetailsContainer keys are separate, so each needs its own REG ADD
                // run before the process is closed.
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKLM\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Modules\\GlobalSettings\\DetailsContainer\" /F /V \"DetailsContainer\" /T REG_BINARY /D \"0200000001000000\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception exception2) {
                exception1 = exception2;
                errorMessage = "" + exception1.Message + "";
                this.RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Writes ConfirmationCheckBoxDoForAll = 1 under Explorer\OperationStatusManager in
        /// WR8_Default, with no ownership or ACL step.
        /// </summary>
        private void Tweaks_Explorer_EnableConfirmationDialogtoApplytoallCurrentItems()
        {
            Exception exception1;
            string errorMessage = null;
            exception1 = null;

            try {
                // The root is spelled HKEY_LOCAL_MACHINE here rather than HKLM; REG accepts both
                // forms. The unquoted /D 00000001 gives the same DWORD 1 as the quoted form used
                // elsewhere.
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\OperationStatusManager\" /F /V \"ConfirmationCheckBoxDoForAll\" /T REG_DWORD /D 00000001";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception exception2) {
                exception1 = exception2;
                errorMessage = "" + exception1.Message + "";
                this.RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Writes EnthusiastMode = 1 under the same OperationStatusManager key as the
        /// confirmation-dialog tweak, again without the SetACL steps.
        /// </summary>
        private void Tweaks_Explorer_EnableFileTransferDialogwithmoreDetails()
        {
            Exception exception1;
            string errorMessage = null;
            exception1 = null;

            try {
                // One command and one wait, then Close. Any exception from Start or WaitForExit
                // goes to the catch block below before progress is reported.
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\OperationStatusManager\" /F /V \"EnthusiastMode\" /T REG_DWORD /D 00000001";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception exception2) {
                exception1 = exception2;
                errorMessage = "" + exception1.Message + "";
                this.RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

    }
}
