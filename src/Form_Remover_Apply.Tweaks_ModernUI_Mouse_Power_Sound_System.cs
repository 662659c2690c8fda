/*
 * Applies a batch of Windows settings by writing registry values under
 * HKEY_LOCAL_MACHINE\WR8_Software, WR8_Default and WR8_System, with one setting per method of the
 * Form_Remover_Apply partial class. Each method sets Remove_Process.StartInfo.Arguments to a "/C"
 * command line in the form cmd.exe takes, starts the process and waits for it to exit. Only then
 * does it change the arguments for the next command, and it closes the process at the end. Some
 * methods first run SetACL.exe from Folder_Apps to give the Administrators group ownership and
 * full control of the key, staging the key path and value name in the shared fields folder_Removed
 * and component_Removed. A thrown exception calls RemoverApply_Error, and every method finishes by
 * reporting totalCompo through bGW_RemoverApply, whether or not it failed.
 */
using System;

namespace BelraTro
{
    partial class Form_Remover_Apply
    {
        /// <summary>
        /// Writes five values under Policies\System in WR8_Software, one REG ADD at a time:
        /// EnableLUA and FilterAdministratorToken are set to 1, and ConsentPromptBehaviorAdmin,
        /// ConsentPromptBehaviorUser and PromptOnSecureDesktop are set to 0.
        /// </summary>
        private void Tweaks_ModernUI_EnableAppstoWorkwithUACDisable()
        {
            Exception e;
            string error = null;
            e = default(Exception);
            try
            {
                // REG ADD with /F overwrites an existing value without prompting, so running this
                // method again leaves the same result; /D 00000001 with REG_DWORD is read as the
                // number 1.
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\System\" /F /V \"EnableLUA\" /T REG_DWORD /D 00000001";
                Remove_Process.Start();
                // The same Process object runs every command, so waiting here keeps the five
                // writes strictly one after another; the arguments are replaced only once the
                // previous REG ADD has exited.
                Remove_Process.WaitForExit();
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\System\" /F /V \"FilterAdministratorToken\" /T REG_DWORD /D 00000001";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\System\" /F /V \"ConsentPromptBehaviorAdmin\" /T REG_DWORD /D 00000000";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\System\" /F /V \"ConsentPromptBehaviorUser\" /T REG_DWORD /D 00000000";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\System\" /F /V \"PromptOnSecureDesktop\" /T REG_DWORD /D 00000000";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Close releases the reused Process object once, after the last command; an
                // exception thrown earlier skips straight to the catch, so this line is not
                // reached in that case.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                // Only an exception thrown by Start or WaitForExit lands here. The exit code of
                // the command is never read, so a REG ADD that fails inside the command window
                // does not reach this handler.
                e = ex;
                error = "" + e.Message + "";
                RemoverApply_Error();
            }
            // Progress is reported after the try/catch, so it happens on success and on failure
            // alike, and always with the same totalCompo value rather than a per-step count.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Writes StoreAppsOnTaskbar as DWORD 0 under Explorer\Advanced in WR8_Default with a
        /// single REG ADD.
        /// </summary>
        private void Tweaks_ModernUI_HideAppsontheDesktopTaskbar()
        {
            Exception e;
            string error = null;
            e = default(Exception);
            try
            {
                // The value name is passed without quotes, which works only because it contains no
                // spaces.
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Advanced\" /F /V StoreAppsOnTaskbar /T REG_DWORD /D 00000000";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                e = ex;
                error = "" + e.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Writes Launcher_ShowPowerButtonOnStartScreen as DWORD 0 under ImmersiveShell\Launcher in
        /// WR8_Default; the quoted "0" parses to the same DWORD as 00000000.
        /// </summary>
        private void Tweaks_ModernUI_HidePowerButtonOnStartScreen()
        {
            Exception e;
            string error = null;
            e = default(Exception);
            try
            {
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\ImmersiveShell\\Launcher\" /F /V \"Launcher_ShowPowerButtonOnStartScreen\" /T REG_DWORD /D \"0\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                e = ex;
                error = "" + e.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Writes MakeAllAppsDefault as DWORD 1 under Explorer\StartPage in WR8_Default.
        /// Tweaks_System_BootdirectlytoDesktop writes OpenAtLogon to this same key, but because the
        /// value names differ, neither write affects the other.
        /// </summary>
        private void Tweaks_System_ShowAppsViewonStartScreen()
        {
            Exception e;
            string error = null;
            e = default(Exception);
            try
            {
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\StartPage\" /F /V MakeAllAppsDefault /T REG_DWORD /D 00000001";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                e = ex;
                error = "" + e.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Writes SnapToDefaultButton under Control Panel\Mouse in WR8_Default as the string "1".
        /// Before writing, it runs SetACL so that the Administrators group owns the key and has
        /// full control of it; the same three-step chain is used by every method that sets
        /// component_Removed and folder_Removed.
        /// </summary>
        private void Tweaks_Mouse_SetPointertoDefaultButton()
        {
            Exception e;
            string error = null;
            e = default(Exception);
            try
            {
                // component_Removed and folder_Removed are form-level fields shared by all the
                // SetACL-based methods. Each method assigns both right before building its
                // command, so values left by an earlier method never carry over.
                component_Removed = "SnapToDefaultButton";
                folder_Removed = "HKLM\\WR8_Default\\Control Panel\\Mouse";
                // Three commands run in one cmd call, joined with &: SetACL sets the owner of the
                // key and its subkeys to the well-known Administrators SID S-1-5-32-544, SetACL
                // then grants that group full control, and REG ADD writes the value. With the
                // values above, the last part reads REG ADD "HKLM\WR8_Default\Control Panel\Mouse"
                // /F /V SnapToDefaultButton /T REG_SZ /D "1". Because & ignores the previous
                // command's result, REG ADD runs even if a SetACL step fails.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"" + folder_Removed + "\" /F /V " + component_Removed + " /T REG_SZ /D \"1\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                e = ex;
                error = "" + e.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Writes DWORD 1 under Policies\NonEnum in WR8_Software, using a GUID in braces as the
        /// value name; cmd passes the braces through unchanged, so the name needs no quotes.
        /// </summary>
        private void Tweaks_OpenandSaveDialog_RemoveUserFoldersLink()
        {
            Exception e;
            string error = null;
            e = default(Exception);
            try
            {
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\NonEnum\" /F /V {031E4825-7B94-4dc3-B131-E946B44C8DD5} /T REG_DWORD /D 00000001";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                e = ex;
                error = "" + e.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Writes DisableSelectiveSuspend under ControlSet001\Services\USB in WR8_System; /D 1
        /// gives the same DWORD as the padded 00000001 used elsewhere.
        /// </summary>
        private void Tweaks_Power_DisableUSBPowerSaving()
        {
            Exception e;
            string error = null;
            e = default(Exception);
            try
            {
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\USB\" /F /V DisableSelectiveSuspend /T REG_DWORD /D 1";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                e = ex;
                error = "" + e.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Writes ConfirmFileDelete as DWORD 1 under Policies\Explorer in two places, first in
        /// WR8_Default and then in WR8_Software. The second REG ADD starts only after the first has
        /// exited.
        /// </summary>
        private void Tweaks_RecycleBinEnableConfirmationDialog()
        {
            Exception e;
            string error = null;
            e = default(Exception);
            try
            {
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\Explorer\" /F /V \"ConfirmFileDelete\" /T REG_DWORD /D 00000001";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\Explorer\" /F /V \"ConfirmFileDelete\" /T REG_DWORD /D 00000001";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                e = ex;
                error = "" + e.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        private void Tweaks_Sound_DisableallSounds()
        {
            Exception e;
            string error = null;
            e = default(Exception);
            try
            {
                // Passes an empty value name with /V "" and the string .None as its data, under
                // AppEvents\Schemes in WR8_Default.
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\AppEvents\\Schemes\" /F /V \"\" /T REG_SZ /D \".None\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                e = ex;
                error = "" + e.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Writes DisableStartupSound as DWORD 1 under LogonUI\BootAnimation in WR8_Software.
        /// </summary>
        private void Tweaks_Sound_DisableStartupSounds()
        {
            Exception e;
            string error = null;
            e = default(Exception);
            try
            {
                // The key path is not quoted here, which holds only while no segment contains a
                // space; the methods that touch "Session Manager" quote their paths for that
                // reason.
                Remove_Process.StartInfo.Arguments = "/C REG ADD HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Authentication\\LogonUI\\BootAnimation /F /V DisableStartupSound /T REG_DWORD /D 00000001";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                e = ex;
                error = "" + e.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Writes UserDuckingPreference as DWORD 3 under Multimedia\Audio in WR8_Default, again
        /// with an unquoted key path.
        /// </summary>
        private void Tweaks_Sound_DisableAutoSystemSoundsLeveling()
        {
            Exception e;
            string error = null;
            e = default(Exception);
            try
            {
                Remove_Process.StartInfo.Arguments = "/C REG ADD HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Multimedia\\Audio /F /V UserDuckingPreference /T REG_DWORD /D 00000003";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                e = ex;
                error = "" + e.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Writes OpenAtLogon as DWORD 0 under Explorer\StartPage in WR8_Default, the same key that
        /// Tweaks_System_ShowAppsViewonStartScreen writes to.
        /// </summary>
        private void Tweaks_System_BootdirectlytoDesktop()
        {
            Exception e;
            string error = null;
            e = default(Exception);
            try
            {
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\StartPage\" /F /V OpenAtLogon /T REG_DWORD /D 00000000";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                e = ex;
                error = "" + e.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Uses the same ownership, permission and REG ADD chain as
        /// Tweaks_Mouse_SetPointertoDefaultButton, here writing DisableChangePassword under
        /// Policies\System in WR8_Default.
        /// </summary>
        private void Tweaks_System_CTRLALTDELScreen_HideChangePassword()
        {
            Exception e;
            string error = null;
            e = default(Exception);
            try
            {
                component_Removed = "DisableChangePassword";
                folder_Removed = "HKLM\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\System";
                // Unlike the mouse method, the data type here is REG_DWORD, so the quoted
                // "00000001" is stored as the number 1 rather than as text.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"" + folder_Removed + "\" /F /V " + component_Removed + " /T REG_DWORD /D \"00000001\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                e = ex;
                error = "" + e.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Writes DisableLockWorkstation to the same Policies\System key as DisableChangePassword.
        /// Each method retakes ownership and grants access on its own, so the methods work in any
        /// call order.
        /// </summary>
        private void Tweaks_System_CTRLALTDELScreen_HideLockComputer()
        {
            Exception e;
            string error = null;
            e = default(Exception);
            try
            {
                component_Removed = "DisableLockWorkstation";
                folder_Removed = "HKLM\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\System";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"" + folder_Removed + "\" /F /V " + component_Removed + " /T REG_DWORD /D \"00000001\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                e = ex;
                error = "" + e.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Writes NoLogoff as DWORD 1 under Policies\Explorer in WR8_Default, the same key that
        /// Tweaks_System_CTRLALTDELScreen_HideShutdownIcon uses.
        /// </summary>
        private void Tweaks_System_CTRLALTDELScreen_HideLogoff()
        {
            Exception e;
            string error = null;
            e = default(Exception);
            try
            {
                component_Removed = "NoLogoff";
                folder_Removed = "HKLM\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\Explorer";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"" + folder_Removed + "\" /F /V " + component_Removed + " /T REG_DWORD /D \"00000001\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                e = ex;
                error = "" + e.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Writes NoClose as DWORD 1 under Policies\Explorer in WR8_Default, after the same
        /// ownership and permission steps.
        /// </summary>
        private void Tweaks_System_CTRLALTDELScreen_HideShutdownIcon()
        {
            Exception e;
            string error = null;
            e = default(Exception);
            try
            {
                component_Removed = "NoClose";
                folder_Removed = "HKLM\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\Explorer";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"" + folder_Removed + "\" /F /V " + component_Removed + " /T REG_DWORD /D \"00000001\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                e = ex;
                error = "" + e.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Writes HideFastUserSwitching as DWORD 1. Unlike the other CTRLALTDELScreen methods, it
        /// targets Policies\System under WR8_Software rather than WR8_Default.
        /// </summary>
        private void Tweaks_System_CTRLALTDELScreen_HideSwitchUser()
        {
            Exception e;
            string error = null;
            e = default(Exception);
            try
            {
                component_Removed = "HideFastUserSwitching";
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\System";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"" + folder_Removed + "\" /F /V " + component_Removed + " /T REG_DWORD /D \"00000001\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                e = ex;
                error = "" + e.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Writes DisableTaskMgr as DWORD 1 under Policies\System in WR8_Default, after the SetACL
        /// ownership and permission steps.
        /// </summary>
        private void Tweaks_System_CTRLALTDELScreen_HideTaskManager()
        {
            Exception e;
            string error = null;
            e = default(Exception);
            try
            {
                component_Removed = "DisableTaskMgr";
                folder_Removed = "HKLM\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\System";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"" + folder_Removed + "\" /F /V " + component_Removed + " /T REG_DWORD /D \"00000001\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                e = ex;
                error = "" + e.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Writes the value Enable under Dfrg\BootOptimizeFunction in WR8_Software as the
        /// one-letter REG_SZ string "N", not as a DWORD.
        /// </summary>
        private void Tweaks_System_DisableAutomaticDefragmentation()
        {
            Exception e;
            string error = null;
            e = default(Exception);
            try
            {
                component_Removed = "Enable";
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Dfrg\\BootOptimizeFunction";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"" + folder_Removed + "\" /F /V " + component_Removed + " /T REG_SZ /D \"N\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                e = ex;
                error = "" + e.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Writes CustomizeDuringSetup and then HibernateEnabled, both as DWORD 0, under
        /// ControlSet001\Control\Power in WR8_System, using two separate REG ADD runs in that
        /// order.
        /// </summary>
        private void Tweaks_System_Disable_Hibernation()
        {
            Exception e;
            string error = null;
            e = default(Exception);
            try
            {
                Remove_Process.StartInfo.Arguments = "/C REG ADD HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Power /F /V CustomizeDuringSetup /T REG_DWORD /D 00000000";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.StartInfo.Arguments = "/C REG ADD HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Power /F /V HibernateEnabled /T REG_DWORD /D 00000000";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                e = ex;
                error = "" + e.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Writes HiberbootEnabled as DWORD 0 under Session Manager\Power in WR8_System. This
        /// method spells the root as HKEY_LOCAL_MACHINE rather than HKLM for both SetACL and REG.
        /// </summary>
        private void Tweaks_System_DisableHybridBoot()
        {
            Exception e;
            string error = null;
            e = default(Exception);
            try
            {
                component_Removed = "HiberbootEnabled";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Session Manager\\Power";
                // The quotes around folder_Removed keep "Session Manager" together as one argument
                // for both SetACL calls and for REG ADD.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"" + folder_Removed + "\" /F /V " + component_Removed + " /T REG_DWORD /D 00000000";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                e = ex;
                error = "" + e.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Stores a bcdedit command in RunOnce under WR8_Software in two steps: REG ADD creates the
        /// value, and the .NET registry API then sets its data.
        /// </summary>
        private void Tweaks_System_DisableMetroBoot()
        {
            Exception e;
            string error = null;
            e = default(Exception);
            try
            {
                // With /V but no /T or /D, REG ADD creates DisableMetroBoot as a REG_SZ value with
                // empty data.
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\RunOnce\" /F /V \"DisableMetroBoot\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Close is called before the managed write, so the REG process has already exited
                // and been released when Registry.SetValue opens the same key.
                Remove_Process.Close();
                // Registry.SetValue overwrites the empty value with the command line as
                // RegistryValueKind.String; because the kind is not ExpandString, %WINDIR% is
                // stored literally. Under RunOnce, the command is saved for later rather than run
                // now.
                Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\RunOnce", "DisableMetroBoot", "%WINDIR%\\System32\\bcdedit.exe /set {default} bootmenupolicy legacy", Microsoft.Win32.RegistryValueKind.String);
            }
            catch (Exception ex)
            {
                e = ex;
                error = "" + e.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Writes NtfsDisable8dot3NameCreation as DWORD 1 under ControlSet001\Control\FileSystem in
        /// WR8_System.
        /// </summary>
        private void Tweaks_System_DisableNTFSShortFileNamesCreation()
        {
            Exception e;
            string error = null;
            e = default(Exception);
            try
            {
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\FileSystem\" /F /V \"NtfsDisable8dot3NameCreation\" /T REG_DWORD /D 00000001";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                e = ex;
                error = "" + e.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Writes DisablePagingExecutive as DWORD 1 under Session Manager\Memory Management in
        /// WR8_System; the path is quoted because it contains spaces.
        /// </summary>
        private void Tweaks_System_DisablePagingExecutive()
        {
            Exception e;
            string error = null;
            e = default(Exception);
            try
            {
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Session Manager\\Memory Management\" /F /V \"DisablePagingExecutive\" /T REG_DWORD /D 00000001";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                e = ex;
                error = "" + e.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Writes PagingFiles as REG_MULTI_SZ with empty data under Memory Management, which
        /// replaces whatever list of entries the value held before.
        /// </summary>
        private void Tweaks_System_DisablePagingFile()
        {
            Exception e;
            string error = null;
            e = default(Exception);
            try
            {
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Session Manager\\Memory Management\" /F /V \"PagingFiles\" /T REG_MULTI_SZ /D \"\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                e = ex;
                error = "" + e.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Writes Start as DWORD 0 under WMI\Autologger\ReadyBoot in WR8_System, first taking
        /// ownership and granting full control with SetACL as the other chained methods do.
        /// </summary>
        private void Tweaks_System_DisableReadyBoot()
        {
            Exception e;
            string error = null;
            e = default(Exception);
            try
            {
                component_Removed = "Start";
                folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Control\\WMI\\Autologger\\ReadyBoot";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"" + folder_Removed + "\" /F /V " + component_Removed + " /T REG_DWORD /D \"00000000\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                e = ex;
                error = "" + e.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Sets EnableSuperfetch, EnablePrefetcher and EnableBootTrace to DWORD 0 under
        /// PrefetchParameters in WR8_System, one REG ADD each, with each run waiting for the
        /// previous one to exit.
        /// </summary>
        private void Tweaks_System_DisableSuperfetchPrefetcherandBootTrace()
        {
            Exception e;
            string error = null;
            e = default(Exception);
            try
            {
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Session Manager\\Memory Management\\PrefetchParameters\" /F /V \"EnableSuperfetch\" /T REG_DWORD /D \"00000000\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Session Manager\\Memory Management\\PrefetchParameters\" /F /V \"EnablePrefetcher\" /T REG_DWORD /D \"00000000\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Session Manager\\Memory Management\\PrefetchParameters\" /F /V \"EnableBootTrace\" /T REG_DWORD /D \"00000000\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The process is closed once, after the third write; if any Start or WaitForExit
                // throws, the remaining writes are skipped and control goes to the catch.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                e = ex;
                error = "" + e.Message + "";
                RemoverApply_Error();
            }
            // As in every method here, progress is reported with totalCompo even when the catch
            // ran.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
