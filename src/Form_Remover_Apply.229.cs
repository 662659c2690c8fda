/*
 * Applies tweaks to a Windows image mounted under WR8_MountFolder and to registry keys under the
 * WR8_Software, WR8_Default and WR8_System roots of HKEY_LOCAL_MACHINE, one private method per
 * tweak. Each method builds a command-shell line beginning with /C and puts it in
 * Remove_Process.StartInfo.Arguments. It then starts that shared process and either sets new
 * arguments on the same object or closes it. Several methods first run SetACL.exe from Folder_Apps
 * to give the Administrators SID ownership and full control before writing or deleting, and the
 * shared fields component_Removed and folder_Removed carry the name and location into each
 * command. Each method catches any exception, calls RemoverApply_Error, and then passes totalCompo
 * to bGW_RemoverApply.ReportProgress whether or not a step failed.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        // Name: Tweaks_Logon_DisablefirstSignInanimation
        // Function: Disables the first Sign in Animation (all the components for it will be removed).
        private void Tweaks_Logon_DisablefirstSignInanimation()
        {
            // Works in eight runs of the same process, each waited for before the next arguments
            // are set: one registry write, then seven search-and-delete passes. Each pass feeds
            // every match into a SetACL ownership change, a SetACL full-control grant and a
            // delete.
            Exception e = null;
            String messageRes = null;

            // An exception from setting up, starting or waiting on the process jumps to the catch
            // and skips every later pass. A non-zero exit code from the shell or its commands is
            // not turned into an exception here.
            try
            {
                // Disables the first Sign in Animation.
                Remove_Process.StartInfo.Arguments = "/C REG ADD HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\System /F /V EnableFirstLogonAnimation /T REG_DWORD /D 00000000";
                Remove_Process.Start();
                // Waiting before the arguments are replaced means the registry write has finished
                // before the first file pass starts. Every pass below waits the same way, so no
                // two commands of this tweak overlap.
                Remove_Process.WaitForExit();

                // findstr /C: matches this as a literal, case-sensitive substring of each full
                // directory path. Any winsxs directory whose path contains it is removed, whatever
                // text comes before or after it.
                component_Removed = "windows-oobe-firstlogonanim"; // x86 & amd64 components.
                // Relative to the mount folder: the command puts WR8_MountFolder and a backslash
                // in front of it. With a mount folder of C:\Mount, the search root becomes
                // C:\Mount\Windows\winsxs.
                folder_Removed    = "Windows\\winsxs";

                // Take ownership of the matching \winsxs folders and remove them.
                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                // DIR /A:D /B /S lists every directory under the root as a full path, one per
                // line. The pipe is written ^| so it belongs to the quoted command inside FOR
                // rather than to the outer line, and tokens=* with empty delims keeps paths with
                // spaces whole in %X. For each path, SetACL makes the Administrators SID
                // S-1-5-32-544 owner of every child container and object, then grants it full
                // control, and only then does RD /S /Q remove the tree.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Only folder_Removed changes here. component_Removed still holds the winsxs name
                // from the step above, so this pass searches the Manifests folder for files whose
                // names contain it.
                folder_Removed = "Windows\\winsxs\\Manifests"; // Manifests of the component.

                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                // WHERE /r walks the folder recursively and prints the full path of each file
                // matching the pattern, so *name* matches the name anywhere in a file name.
                // Because the matches are files, SetACL runs with -ot file and DEL removes them.
                // DEL /A:A selects only files that carry the archive attribute, and the &
                // separators mean the delete is attempted even if a SetACL call fails.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This pass works on registry keys rather than files. folder_Removed now holds a
                // key path under the WR8_Software root, still matched against the same winsxs
                // component name.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                // REG QUERY /S /K /F with *name* searches key names only, recursively below
                // Winners, and prints each matching key's full path. SetACL then runs with -ot reg
                // on that key, and REG DELETE /F removes it with its subkeys, without a prompt.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // In the oobe folders the pattern is name* with no leading wildcard, so only files
                // whose names start with it are taken. The name stays in component_Removed for the
                // SysWOW64 pass that follows.
                component_Removed = "msoobeFirstLogonAnim"; // x86 or amd components.
                folder_Removed    = @"Windows\System32\oobe";

                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Repeats the previous pass in Windows\SysWOW64 with the same prefix, because
                // component_Removed is not reset, so matches in both system folders of the image
                // are removed.
                folder_Removed = @"Windows\SysWOW64\oobe";

                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The prefix FirstLogonAnim* does not match names that begin with msoobe, so these
                // two passes reach a different set of files than the two before them.
                component_Removed = "FirstLogonAnim"; // amd64 & x86 backup.
                folder_Removed    = @"Windows\System32\oobe";

                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\SysWOW64\oobe";

                Remove_Process.StartInfo.Arguments =
                    @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + component_Removed + @"*""') DO " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps +
                    @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Close releases the process only after the final pass. Every method here sets new
                // arguments on Remove_Process before starting it again after such a Close.
                Remove_Process.Close();
            } catch(Exception e1) {
                // On failure the remaining steps of this tweak are skipped and RemoverApply_Error
                // is called. Execution then falls through to the progress report, so a failing
                // tweak still reports.
                e = e1;
                messageRes = "" + e.Message + "";
                RemoverApply_Error();
            }

            // Report to "bGW_RemoverApply".
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        // Name: Tweaks_Logon_DisableLockScreen
        // Function: Disables the Lockscreen entirely.
        private void Tweaks_Logon_DisableLockScreen()
        {
            // One REG ADD writes NoLockScreen as DWORD 1 under
            // Policies\Microsoft\Windows\Personalization of the WR8_Software root. /F overwrites
            // an existing value without prompting, REG ADD creates the key path if it is missing,
            // and the path has no spaces, so it works unquoted.
            Exception e = null;
            String messageRes = null; 

            try
            {
                // v8.
                Remove_Process.StartInfo.Arguments = @"/C REG ADD HKEY_LOCAL_MACHINE\WR8_Software\Policies\Microsoft\Windows\Personalization /F /V NoLockScreen /T REG_DWORD /D 00000001";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            } catch(Exception e1) {
                e = e1;
                messageRes = "" + e.Message + "";
                RemoverApply_Error();
            }

            // Report to "bGW_RemoverApply".
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        // Name: Tweaks_Logon_DisableShutdownPowerMenuIcon
        // Function: Disables the Shutdonwn Power menu icon on the LogonUI.
        private void Tweaks_Logon_DisableShutdownPowerMenuIcon()
        {
            // Writes shutdownwithoutlogon as DWORD 0 in the System policies key. The key path is
            // quoted with escaped quotes in a regular string, which gives the same command as the
            // doubled quotes of the verbatim strings elsewhere.
            Exception e = null;
            String messageRes = null;

            try
            {
                // v8: Some users dislikes the shutdown icon on the Lockscreen, rip it.
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\System\" /F /V shutdownwithoutlogon /T REG_DWORD /D 00000000";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            } catch(Exception e1) {
                e = e1;
                messageRes = "" + e.Message + "";
                RemoverApply_Error();
            }

            // Report to "bGW_RemoverApply".
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        // Name: Tweaks_ModernUI_EnableAppstoWorkwithUACDisable
        // Function: Enables the Modern Apps to work on Equal Trusted Enviroment, instead pop-up Error.
        private void Tweaks_ModernUI_EnableAppstoWorkwithUACDisable()
        {
            // Five REG ADD runs on the same System policies key, each waited for in turn:
            // EnableLUA and FilterAdministratorToken get 1, then ConsentPromptBehaviorAdmin,
            // ConsentPromptBehaviorUser and PromptOnSecureDesktop get 0. Each value is a separate
            // run, so an exception part way leaves the values already written in place.
            Exception e = null;
            String messageRes = null;

            try
            {
                // v7.1: Enable the apps to work, if the Administrators Equal to Standard Users.
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\System\" /F /V \"EnableLUA\" /T REG_DWORD /D 00000001";
                Remove_Process.Start();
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
                Remove_Process.Close();
            } catch(Exception e1) {
                e = e1;
                messageRes = "" + e.Message + "";
                RemoverApply_Error();
            }

            // Report to "bGW_RemoverApply".
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        // Name: Tweaks_OpenandSaveDialog_RemoveUserFoldersLink
        // Function: Hide & Remove the User Folders link on the Open & Save Dialog box
        private void Tweaks_OpenandSaveDialog_RemoveUserFoldersLink()
        {
            // Writes a DWORD 1 named after a GUID under Policies\NonEnum. The braces are passed as
            // part of the value name, unquoted, which works because the GUID contains no spaces.
            Exception e = null;
            String messageRes = null;

            try
            {
                // v8: Hide the User Folders entirely on the Left.
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\NonEnum\" /F /V {031E4825-7B94-4dc3-B131-E946B44C8DD5} /T REG_DWORD /D 00000001";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            } catch(Exception e1) {
                e = e1;
                messageRes = "" + e.Message + "";
                RemoverApply_Error();
            }

            // Report to "bGW_RemoverApply".
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        // Name: Tweaks_RecycleBinEnableConfirmationDialog
        // Function: Delete confirmation dialog.
        private void Tweaks_RecycleBinEnableConfirmationDialog()
        {
            // Writes ConfirmFileDelete = 1 twice: once under the WR8_Default root, whose path
            // starts at Software, and once under WR8_Software, whose path starts at Microsoft. The
            // two key paths differ only by that extra Software level.
            Exception e = null;
            String messageRes = null;

            try
            {
                // v7.1.
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\Explorer\" /F /V \"ConfirmFileDelete\" /T REG_DWORD /D 00000001";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\Explorer\" /F /V \"ConfirmFileDelete\" /T REG_DWORD /D 00000001";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            } catch(Exception e1) {
                e = e1;
                messageRes = "" + e.Message + "";
                RemoverApply_Error();
            }

            // Report to "bGW_RemoverApply".
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        // Name: Tweaks_Sound_DisableallSounds
        // Function: Disables all Sounds
        // Prerequisites: This is applied on Users hives. Not System.
        private void Tweaks_Sound_DisableallSounds()
        {
            // Writes the REG_SZ text .None to the Schemes key under the WR8_Default root. Only
            // this one key is written; the keys below it are left as they are.
            Exception e = null;
            String messageRes = null;

            try
            {
                // v7.1.
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\AppEvents\\Schemes\" /F /V \"\" /T REG_SZ /D \".None\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            } catch(Exception e1) {
                e = e1;
                messageRes = "" + e.Message + "";
                RemoverApply_Error();
            }

            // Report to "bGW_RemoverApply".
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        // Name: Tweaks_Sound_DisableStartupSounds
        // Function: Disables the Windows Startup Sounds.
        private void Tweaks_Sound_DisableStartupSounds()
        {
            // Sets DisableStartupSound = 1 under Authentication\LogonUI\BootAnimation in
            // WR8_Software. REG ADD creates that key if the image lacks it.
            Exception e = null;
            String messageRes = null;

            try
            {
                // v7.1.
                Remove_Process.StartInfo.Arguments = @"/C REG ADD HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Authentication\LogonUI\BootAnimation /F /V DisableStartupSound /T REG_DWORD /D 00000001";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            } catch(Exception e1) {
                e = e1;
                messageRes = "" + e.Message + "";
                RemoverApply_Error();
            }

            // Report to "bGW_RemoverApply".
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        // Name: Tweaks_Sound_DisableAutoSystemSoundsLeveling
        // Function: Disable Sound leveling for during call.
        private void Tweaks_Sound_DisableAutoSystemSoundsLeveling()
        {
            // Writes UserDuckingPreference under Multimedia\Audio in WR8_Default. REG reads the
            // data 00000003 as the decimal DWORD 3, and this method writes no other setting.
            Exception e = null;
            String messageRes = null;

            try
            {
                // v7.1.
                Remove_Process.StartInfo.Arguments = @"/C REG ADD HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Multimedia\Audio /F /V UserDuckingPreference /T REG_DWORD /D 00000003";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            } catch(Exception e1) {
                e = e1;
                messageRes = "" + e.Message + "";
                RemoverApply_Error();
            }

            // Report to "bGW_RemoverApply".
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        // Name: Tweaks_System_BootdirectlytoDesktop
        // Function: Uncheck/Disable thew Go to desktop on Logon entirely.
        // Prerequisites: This is applied on Users hives. Not System.
        private void Tweaks_System_BootdirectlytoDesktop()
        {
            // Writes OpenAtLogon = 0 to Explorer\StartPage under WR8_Default. The verbatim string
            // doubles its quotes so that the key path reaches REG quoted.
            Exception e = null;
            String messageRes = null;

            try
            {
                // v7.1 & v8: Disable Checkbox from "Go to the desktop instead of Start, at sign in".
                Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\StartPage"" /F /V OpenAtLogon /T REG_DWORD /D 00000000";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            } catch(Exception e1) {
                e = e1;
                messageRes = "" + e.Message + "";
                RemoverApply_Error();
            }
            
            // Report to "bGW_RemoverApply".
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        // Name: Tweaks_System_CTRLALTDELScreen_HideChangePassword
        // Function: Disable the change password feature on the 'Press Ctrl+Alt+Del' screen during login.
        // Prerequisites: This is applied on Users hives. Not System.
        private void Tweaks_System_CTRLALTDELScreen_HideChangePassword()
        {
            // Three commands joined by &: SetACL makes the Administrators SID owner of the key and
            // its subkeys, SetACL grants that SID full control, then REG ADD writes the DWORD 1.
            // The & separator runs REG ADD even if a SetACL call fails, and the process is waited
            // for once, for the whole chain.
            Exception e = null;
            String messageRes = null;

            try
            {
                component_Removed = "DisableChangePassword";
                folder_Removed = @"HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Policies\System";

                // With the fields set as above, the line becomes SetACL.exe -on
                // "HKLM\WR8_Default\...\Policies\System" -ot reg ... & REG ADD
                // "HKLM\WR8_Default\...\Policies\System" /F /V DisableChangePassword /T REG_DWORD
                // /D "00000001".
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG ADD """ + folder_Removed + @""" /F /V " + component_Removed + " /T REG_DWORD /D \"00000001\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            } catch(Exception e1) {
                e = e1;
                messageRes = "" + e.Message + "";
                RemoverApply_Error();
            }

            // Report to "bGW_RemoverApply".
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        // Name: Tweaks_System_CTRLALTDELScreen_HideLockComputer
        // Function: Disable the Lock Computer feature on the 'Press Ctrl+Alt+Del' screen during login.
        // Prerequisites: This is applied on Users hives. Not System.
        private void Tweaks_System_CTRLALTDELScreen_HideLockComputer()
        {
            // Same three-step chain on the same System policies key, with the value name
            // DisableLockWorkstation. Ownership and the grant are applied again because each
            // method builds its own full command.
            Exception e = null;
            String messageRes = null;

            try
            {
                component_Removed = "DisableLockWorkstation";
                folder_Removed = @"HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Policies\System";

                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG ADD """ + folder_Removed + @""" /F /V " + component_Removed + " /T REG_DWORD /D \"00000001\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            } catch(Exception e1) {
                e = e1;
                messageRes = "" + e.Message + "";
                RemoverApply_Error();
            }

            // Report to "bGW_RemoverApply".
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        // Name: Tweaks_System_CTRLALTDELScreen_HideLogoff
        // Function: Disable the Logoff feature on the 'Press Ctrl+Alt+Del' screen during login.
        // Prerequisites: This is applied on Users hives. Not System.
        private void Tweaks_System_CTRLALTDELScreen_HideLogoff()
        {
            // Same chain, but on the Explorer policies key under WR8_Default, with NoLogoff = 1.
            // Ownership and full control are set on that key before the write.
            Exception e = null;
            String messageRes = null;

            try
            {
                component_Removed = "NoLogoff";
                folder_Removed = @"HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Policies\Explorer";

                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG ADD """ + folder_Removed + @""" /F /V " + component_Removed + " /T REG_DWORD /D \"00000001\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            } catch(Exception e1) {
                e = e1;
                messageRes = "" + e.Message + "";
                RemoverApply_Error();
            }

            // Report to "bGW_RemoverApply".
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        // Name: Tweaks_System_CTRLALTDELScreen_HideShutdownIcon
        // Function: Disable the Shutdown icon on the 'Press Ctrl+Alt+Del' screen during login.
        // Prerequisites: This is applied on Users hives. Not System.
        private void Tweaks_System_CTRLALTDELScreen_HideShutdownIcon()
        {
            // Same chain on the Explorer policies key with NoClose = 1. The SetACL steps repeat
            // those of the logoff tweak, so this method does not depend on that one having run.
            Exception e = null;
            String messageRes = null;

            try
            {
                component_Removed = "NoClose";
                folder_Removed = @"HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Policies\Explorer";

                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG ADD """ + folder_Removed + @""" /F /V " + component_Removed + " /T REG_DWORD /D \"00000001\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            } catch(Exception e1) {
                e = e1;
                messageRes = "" + e.Message + "";
                RemoverApply_Error();
            }

            // Report to "bGW_RemoverApply".
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        // Name: Tweaks_System_CTRLALTDELScreen_HideSwitchUser
        // Function: Disable the Switch User feature on the 'Press Ctrl+Alt+Del' screen during login.
        private void Tweaks_System_CTRLALTDELScreen_HideSwitchUser()
        {
            // This tweak targets the WR8_Software root, with no Software level in the path, unlike
            // the other CTRLALTDELScreen methods here, and sets HideFastUserSwitching = 1 there.
            Exception e = null;
            String messageRes = null;

            try
            {
                component_Removed = "HideFastUserSwitching";
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Policies\System";

                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG ADD """ + folder_Removed + @""" /F /V " + component_Removed + " /T REG_DWORD /D \"00000001\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            } catch(Exception e1) {
                e = e1;
                messageRes = "" + e.Message + "";
                RemoverApply_Error();
            }

            // Report to "bGW_RemoverApply".
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        // Name: Tweaks_System_CTRLALTDELScreen_HideTaskManager
        // Function: Disable the Task Manager feature on the 'Press Ctrl+Alt+Del' screen during login.
        // Prerequisites: This is applied on Users hives. Not System.
        private void Tweaks_System_CTRLALTDELScreen_HideTaskManager()
        {
            // Same chain on the System policies key under WR8_Default, with DisableTaskMgr = 1.
            Exception e = null;
            String messageRes = null;

            try
            {
                component_Removed = "DisableTaskMgr";
                folder_Removed = @"HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Policies\System";

                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG ADD """ + folder_Removed + @""" /F /V " + component_Removed + " /T REG_DWORD /D \"00000001\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            } catch(Exception e1) {
                e = e1;
                messageRes = "" + e.Message + "";
                RemoverApply_Error();
            }

            // Report to "bGW_RemoverApply".
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        // Name: Tweaks_System_Disable_Hibernation
        // Function: Disable the Hibernation
        private void Tweaks_System_Disable_Hibernation()
        {
            // Writes CustomizeDuringSetup = 0 and HibernateEnabled = 0 under Control\Power of
            // ControlSet001 in the WR8_System root. ControlSet001 is named directly, so the writes
            // land in that control set rather than going through a CurrentControlSet link.
            Exception e = null;
            String messageRes = null;

            try
            {
                Remove_Process.StartInfo.Arguments = @"/C REG ADD HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Power /F /V CustomizeDuringSetup /T REG_DWORD /D 00000000";
                Remove_Process.Start();

                Remove_Process.StartInfo.Arguments = @"/C REG ADD HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Power /F /V HibernateEnabled /T REG_DWORD /D 00000000";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            } catch(Exception e1) {
                e = e1;
                messageRes = "" + e.Message + "";
                RemoverApply_Error();
            }
            
            // Report to "bGW_RemoverApply".
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        // Name: Tweaks_System_DisableHybridBoot
        // Function: Disable the Windows Hibrid Boot.
        private void Tweaks_System_DisableHybridBoot()
        {
            // Writes HiberbootEnabled = 0 after taking ownership of Session Manager\Power and
            // granting full control on it. The key path contains a space, so it is quoted in all
            // three commands.
            Exception e = null;
            String messageRes = null;

            try
            {
                component_Removed = "HiberbootEnabled";
                // The full HKEY_LOCAL_MACHINE name is used here, while the CTRLALTDELScreen
                // methods use HKLM. Both are passed unchanged to SetACL and REG.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Session Manager\Power";

                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG ADD """ + folder_Removed + @""" /F /V " + component_Removed + " /T REG_DWORD /D 00000000";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            } catch(Exception e1) {
                e = e1;
                messageRes = "" + e.Message + "";
                RemoverApply_Error();
            }
            
            // Report to "bGW_RemoverApply".
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        // Name: Tweaks_System_DisableMetroBoot
        // Function: Disable the "FlashBoot" or Metro Boot.
        private void Tweaks_System_DisableMetroBoot()
        {
            // Writes the RunOnce value in two steps. REG ADD with no /T or /D creates
            // DisableMetroBoot as an empty REG_SZ, then Registry.SetValue replaces its data with
            // the bcdedit command line.
            Exception e = null;
            String messageRes = null;

            try
            {
                // Create the RunOnce entry.
                Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\RunOnce"" /F /V ""DisableMetroBoot""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // SetValue does not use Remove_Process, so the process can be closed first.
                // SetValue creates the key if it is missing and stores the text as a plain String,
                // so %WINDIR% is kept literally and not expanded when it is written.
                Remove_Process.Close();

                // Set the legacy boot menu policy on first run.
                Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\RunOnce", "DisableMetroBoot", @"%WINDIR%\System32\bcdedit.exe /set {default} bootmenupolicy legacy", Microsoft.Win32.RegistryValueKind.String);
            } catch(Exception e1) {
                e = e1;
                messageRes = "" + e.Message + "";
                RemoverApply_Error();
            }

            // Report to "bGW_RemoverApply".
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        // Name: Tweaks_System_DisableNTFSShortFileNamesCreation
        // Function: Disable the NTFS short file names creation (8.3 format).
        private void Tweaks_System_DisableNTFSShortFileNamesCreation()
        {
            // Writes NtfsDisable8dot3NameCreation = 1 under Control\FileSystem in ControlSet001 of
            // the WR8_System root, quoting both the key and the value name.
            Exception e = null;
            String messageRes = null;

            try
            {
                Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\FileSystem"" /F /V ""NtfsDisable8dot3NameCreation"" /T REG_DWORD /D 00000001";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            } catch(Exception e1) {
                e = e1;
                messageRes = "" + e.Message + "";
                RemoverApply_Error();
            }
            
            // Report to "bGW_RemoverApply".
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        // Name: Tweaks_System_DisablePagingExecutive
        // Function: Disable the Hard disk swapping memory.
        private void Tweaks_System_DisablePagingExecutive()
        {
            // Writes DisablePagingExecutive = 1 under Session Manager\Memory Management. That path
            // has spaces, hence the doubled quotes in the verbatim string.
            Exception e = null;
            String messageRes = null;

            try
            {
                Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Session Manager\Memory Management"" /F /V ""DisablePagingExecutive"" /T REG_DWORD /D 00000001";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            } catch(Exception e1) {
                e = e1;
                messageRes = "" + e.Message + "";
                RemoverApply_Error();
            }
            
            // Report to "bGW_RemoverApply".
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        // Name: Tweaks_System_DisablePagingFile
        // Function: Disable the PageFiles Completly.
        private void Tweaks_System_DisablePagingFile()
        {
            // Replaces PagingFiles under Memory Management with a REG_MULTI_SZ whose data is the
            // quoted argument after /D. /F overwrites any list already there.
            Exception e = null;
            String messageRes = null;

            try
            {
                Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Session Manager\Memory Management"" /F /V ""PagingFiles"" /T REG_MULTI_SZ /D """"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            } catch(Exception e1) {
                e = e1;
                messageRes = "" + e.Message + "";
                RemoverApply_Error();
            }
            
            // Report to "bGW_RemoverApply".
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        // Name: Tweaks_System_DisableSuperfetchPrefetcherandBootTrace
        // Function: Disable the Prefetch, Superchetch and bootrace.
        private void Tweaks_System_DisableSuperfetchPrefetcherandBootTrace()
        {
            // Writes EnableSuperfetch, EnablePrefetcher and EnableBootTrace, each as DWORD 0 with
            // the data quoted as "00000000", under Memory Management\PrefetchParameters of
            // ControlSet001.
            Exception e = null;
            String messageRes = null;

            try
            {
                Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Session Manager\Memory Management\PrefetchParameters"" /F /V ""EnableSuperfetch"" /T REG_DWORD /D ""00000000""";
                Remove_Process.Start();
          
                Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Session Manager\Memory Management\PrefetchParameters"" /F /V ""EnablePrefetcher"" /T REG_DWORD /D ""00000000""";
                Remove_Process.Start();

                Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Session Manager\Memory Management\PrefetchParameters"" /F /V ""EnableBootTrace"" /T REG_DWORD /D ""00000000""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            } catch(Exception e1) {
                e = e1;
                messageRes = "" + e.Message + "";
                RemoverApply_Error();
            }
            
            // Report to "bGW_RemoverApply".
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
