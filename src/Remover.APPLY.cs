/*
 * Applies individual tweaks by writing registry values under HKLM\WR8_System, HKLM\WR8_Software
 * and HKLM\WR8_Default through one shared Process, and routes optimization items by a name read
 * from an XML list. Each Tweaks_ method puts a cmd-style "/C" command line into
 * Remove_Process.StartInfo.Arguments, runs one or more commands through it, and closes it. It then
 * reports totalCompo through bGW_RemoverApply, whether or not an exception was caught. Every
 * method reuses Remove_Process and the scratch fields component_Removed and folder_Removed, so
 * these methods have to run one at a time. Element_RemoveOptimizations picks its work from node i
 * of Xml_Temp_BelraTro_List. Optimizations_CleanBootWim only sets ActivateBootMount.Checked to
 * true.
 */
namespace BelraTro
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Writes the same five DWORD values (AutoReboot, CrashDumpEnabled, Overwrite, LogEvent,
        /// MinidumpsCount) into two keys: Session Manager\Memory Management first, then
        /// CrashControl. Each value gets its own REG ADD. The paths name ControlSet001 directly, so
        /// the edits go to that control set only. Here component_Removed holds a key path rather
        /// than a value name, and after the method returns it still holds the CrashControl path.
        /// </summary>
        private void Tweaks_System_DisableSystemFailure()
        {
            Exception e;
            string temp_Error = null;
            e = null;
            // An exception from setting Arguments or starting the process jumps straight to the
            // catch and skips the rest of the REG ADD calls. A REG command that runs but exits
            // with an error throws nothing, so the sequence carries on to the next value.
            try
            {
                this.component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Session Manager\Memory Management";
                // REG ADD /F overwrites an existing value without a prompt. /V names the value, /T
                // gives its type and /D its data. The key path is wrapped in escaped quotes
                // because "Session Manager" and "Memory Management" contain spaces and would
                // otherwise split into separate arguments.
                this.Remove_Process.StartInfo.Arguments = "/C REG ADD \"" + this.component_Removed + "\" /F /V \"AutoReboot\" /T REG_DWORD /D 00000000";
                this.Remove_Process.Start();
                // Waiting for exit lets each REG ADD finish before Arguments is changed for the
                // next command, so the shared Process runs one command at a time.
                this.Remove_Process.WaitForExit();
                this.component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Session Manager\Memory Management";
                this.Remove_Process.StartInfo.Arguments = "/C REG ADD \"" + this.component_Removed + "\" /F /V \"CrashDumpEnabled\" /T REG_DWORD /D 00000000";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Session Manager\Memory Management";
                this.Remove_Process.StartInfo.Arguments = "/C REG ADD \"" + this.component_Removed + "\" /F /V \"Overwrite\" /T REG_DWORD /D 00000000";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Session Manager\Memory Management";
                this.Remove_Process.StartInfo.Arguments = "/C REG ADD \"" + this.component_Removed + "\" /F /V \"LogEvent\" /T REG_DWORD /D 00000000";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Session Manager\Memory Management";
                this.Remove_Process.StartInfo.Arguments = "/C REG ADD \"" + this.component_Removed + "\" /F /V \"MinidumpsCount\" /T REG_DWORD /D 00000032";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // From here the same five values, with the same data, are written a second time
                // under the CrashControl key.
                this.component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\CrashControl";
                this.Remove_Process.StartInfo.Arguments = "/C REG ADD \"" + this.component_Removed + "\" /F /V \"AutoReboot\" /T REG_DWORD /D 00000000";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\CrashControl";
                this.Remove_Process.StartInfo.Arguments = "/C REG ADD \"" + this.component_Removed + "\" /F /V \"CrashDumpEnabled\" /T REG_DWORD /D 00000000";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\CrashControl";
                this.Remove_Process.StartInfo.Arguments = "/C REG ADD \"" + this.component_Removed + "\" /F /V \"Overwrite\" /T REG_DWORD /D 00000000";
                this.Remove_Process.Start();
                this.component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\CrashControl";
                this.Remove_Process.StartInfo.Arguments = "/C REG ADD \"" + this.component_Removed + "\" /F /V \"LogEvent\" /T REG_DWORD /D 00000000";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\CrashControl";
                this.Remove_Process.StartInfo.Arguments = "/C REG ADD \"" + this.component_Removed + "\" /F /V \"MinidumpsCount\" /T REG_DWORD /D 00000032";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Close releases the process resources. The next tweak method starts this same
                // object again after giving it new arguments.
                this.Remove_Process.Close();
            }
            catch (Exception exception)
            {
                e = exception;
                temp_Error = "" + e.Message + "";
                // RemoverApply_Error is called with no argument. The exception and the message
                // copied into temp_Error stay local to this method.
                this.RemoverApply_Error();
            }
            // This sits after the try/catch, so progress is reported on success and on failure
            // alike. A failed tweak still counts toward the progress value.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Sets EnableLUA to 0 under the software hive's Policies\System key, and sets the Start
        /// value of the luafv service key in ControlSet001 to 4. The two REG commands are
        /// independent: the second still runs if the first REG exits with an error.
        /// </summary>
        private void Tweaks_System_DisableUAC()
        {
            Exception e;
            string temp_Error = null;
            e = null;
            try
            {
                // This is a verbatim string, so each doubled quote becomes one quote character.
                // That puts quotes around the key path and the value name on the command line.
                this.Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Policies\System"" /F /V ""EnableLUA"" /T REG_DWORD /D 00000000";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\luafv"" /F /V ""Start"" /T REG_DWORD /D 00000004";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.Remove_Process.Close();
            }
            catch (Exception exception)
            {
                e = exception;
                temp_Error = "" + e.Message + "";
                this.RemoverApply_Error();
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Writes the single value SFCDisable under the Winlogon key of the software hive. Its data
        /// is given as a 0x-prefixed hex literal, a form that REG ADD accepts for REG_DWORD.
        /// </summary>
        private void Tweaks_System_DisableWindowsResourceProtection()
        {
            Exception e;
            string temp_Error = null;
            e = null;
            try
            {
                // The key path is quoted because "Windows NT" contains a space.
                this.Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Winlogon"" /F /V ""SFCDisable"" /T REG_DWORD /D 0xffffff9d";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.Remove_Process.Close();
            }
            catch (Exception exception)
            {
                e = exception;
                temp_Error = "" + e.Message + "";
                this.RemoverApply_Error();
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Writes one DWORD, LargeSystemCache with data 1, into the Memory Management key of
        /// ControlSet001.
        /// </summary>
        private void Tweaks_System_EnableLargeSystemCache()
        {
            Exception e;
            string temp_Error = null;
            e = null;
            try
            {
                this.Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Session Manager\Memory Management"" /F /V ""LargeSystemCache"" /T REG_DWORD /D 00000001";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.Remove_Process.Close();
            }
            catch (Exception exception)
            {
                e = exception;
                temp_Error = "" + e.Message + "";
                this.RemoverApply_Error();
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Writes one DWORD, AutoChkTimeout with data 5, into the Session Manager key of
        /// ControlSet001.
        /// </summary>
        private void Tweaks_System_ImproveDiskCheckTimeout()
        {
            Exception e;
            string temp_Error = null;
            e = null;
            try
            {
                this.Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Session Manager"" /F /V ""AutoChkTimeout"" /T REG_DWORD /D 00000005";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.Remove_Process.Close();
            }
            catch (Exception exception)
            {
                e = exception;
                temp_Error = "" + e.Message + "";
                this.RemoverApply_Error();
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Writes WaitToKillServiceTimeout into the Control key of ControlSet001.
        /// </summary>
        private void Tweaks_System_ImproveShutdownSpeed()
        {
            Exception e;
            string temp_Error = null;
            e = null;
            try
            {
                // The value is stored as REG_SZ text "2000", not as a DWORD. Changing /T here
                // changes the stored type as well as the data.
                this.Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control"" /F /V ""WaitToKillServiceTimeout"" /T REG_SZ /D 2000";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.Remove_Process.Close();
            }
            catch (Exception exception)
            {
                e = exception;
                temp_Error = "" + e.Message + "";
                this.RemoverApply_Error();
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Makes eleven registry changes in a fixed order. First, five REG_SZ values go into the
        /// default user hive's Control Panel\Desktop key. Next, five DWORD flags set to 1 go into
        /// the software hive's Explorer policy key. Finally, the RemoteComputer key is deleted.
        /// This method uses HKLM, which REG treats the same as the HKEY_LOCAL_MACHINE spelled out
        /// elsewhere in this class.
        /// </summary>
        private void Tweaks_System_ImproveWindowsShellResponse()
        {
            Exception e;
            string temp_Error = null;
            e = null;
            try
            {
                // Each /D value is quoted, for example "1". REG stores only the text inside the
                // quotes as the REG_SZ data.
                this.Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKLM\WR8_Default\Control Panel\Desktop"" /F /V ""AutoEndTasks"" /T REG_SZ /D ""1""";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKLM\WR8_Default\Control Panel\Desktop"" /F /V ""HungAppTimeout"" /T REG_SZ /D ""1000""";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKLM\WR8_Default\Control Panel\Desktop"" /F /V ""LowLevelHooksTimeout"" /T REG_SZ /D ""1000""";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKLM\WR8_Default\Control Panel\Desktop"" /F /V ""MenuShowDelay"" /T REG_SZ /D ""0""";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKLM\WR8_Default\Control Panel\Desktop"" /F /V ""WaitToKillAppTimeout"" /T REG_SZ /D ""1000""";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // These policy flags are also passed as quoted strings. With /T REG_DWORD, REG
                // still stores them as numbers.
                this.Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Policies\Explorer"" /F /V ""LinkResolveIgnoreLinkInfo"" /T REG_DWORD /D ""00000001""";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Policies\Explorer"" /F /V ""NoInternetOpenWith"" /T REG_DWORD /D ""00000001""";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Policies\Explorer"" /F /V ""NoLowDiskSpaceChecks"" /T REG_DWORD /D ""00000001""";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Policies\Explorer"" /F /V ""NoResolveSearch"" /T REG_DWORD /D ""00000001""";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Policies\Explorer"" /F /V ""NoResolveTrack"" /T REG_DWORD /D ""00000001""";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // REG DELETE /F removes the key, together with its subkeys and values, without a
                // prompt. If the key is absent, REG reports an error but no exception reaches this
                // code, and Close still runs.
                this.Remove_Process.StartInfo.Arguments = @"/C REG DELETE ""HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\RemoteComputer"" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.Remove_Process.Close();
            }
            catch (Exception exception)
            {
                e = exception;
                temp_Error = "" + e.Message + "";
                this.RemoverApply_Error();
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Writes one DWORD, StartupDelayInMSec with data 0, under the default user hive's
        /// Explorer\Serialize key.
        /// </summary>
        private void Tweaks_System_ReduceLaunchDelayForDesktopStartupApps()
        {
            Exception e;
            string temp_Error = null;
            e = null;
            try
            {
                this.Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Serialize"" /F /V ""StartupDelayInMSec"" /T REG_DWORD /D 00000000";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.Remove_Process.Close();
            }
            catch (Exception exception)
            {
                e = exception;
                temp_Error = "" + e.Message + "";
                this.RemoverApply_Error();
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Writes one DWORD, MakeAllAppsDefault with data 1, under the default user hive's
        /// Explorer\StartPage key.
        /// </summary>
        private void Tweaks_System_ShowAppsViewonStartScreen()
        {
            Exception e;
            string temp_Error = null;
            e = null;
            try
            {
                // The value name MakeAllAppsDefault has no quotes. That works only because the
                // name contains no spaces.
                this.Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\StartPage"" /F /V MakeAllAppsDefault /T REG_DWORD /D 00000001";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.Remove_Process.Close();
            }
            catch (Exception exception)
            {
                e = exception;
                temp_Error = "" + e.Message + "";
                this.RemoverApply_Error();
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Uses the pattern shared by all Taskbar tweaks. component_Removed holds the value name
        /// and folder_Removed holds the key path. One cmd line then takes ownership of the key,
        /// grants full access, and writes the value. Here TaskbarNoNotification is set to 1 under
        /// the default user hive's CurrentVersion\Policies\Explorer key.
        /// </summary>
        private void Tweaks_Taskbar_DisableNotifications()
        {
            Exception e;
            string temp_Error = null;
            e = null;
            try
            {
                // Both scratch fields keep these values after the method returns. Every Taskbar
                // method overwrites both fields before building its command line.
                this.component_Removed = "TaskbarNoNotification";
                this.folder_Removed = "HKLM\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\Explorer";
                // Three commands are joined with & so that one process runs them in order. SetACL
                // first makes S-1-5-32-544, the well-known SID of the built-in Administrators
                // group, the owner of the key, recursively (-rec cont_obj). It then adds a
                // full-control entry for that group. REG ADD then writes the value. Because & does
                // not depend on the previous result, REG ADD is still attempted when either SetACL
                // step fails.
                this.Remove_Process.StartInfo.Arguments = "/C " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"" + this.folder_Removed + "\" /F /V " + this.component_Removed + " /T REG_DWORD /D \"00000001\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.Remove_Process.Close();
            }
            catch (Exception exception)
            {
                e = exception;
                temp_Error = "" + e.Message + "";
                this.RemoverApply_Error();
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Sets NoSystraySystemPromotion to 1 using the same ownership, access and write sequence.
        /// The key is Software\Policies\Microsoft\Windows\Explorer, not the CurrentVersion\Policies
        /// path used by the notifications tweak.
        /// </summary>
        private void Tweaks_Taskbar_DisableAutomaticPromotionofNotificationIcons()
        {
            Exception e;
            string temp_Error = null;
            e = null;
            try
            {
                this.component_Removed = "NoSystraySystemPromotion";
                this.folder_Removed = "HKLM\\WR8_Default\\Software\\Policies\\Microsoft\\Windows\\Explorer";
                // The command layout matches the previous method; only folder_Removed,
                // component_Removed and the data differ.
                this.Remove_Process.StartInfo.Arguments = "/C " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"" + this.folder_Removed + "\" /F /V " + this.component_Removed + " /T REG_DWORD /D \"00000001\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.Remove_Process.Close();
            }
            catch (Exception exception)
            {
                e = exception;
                temp_Error = "" + e.Message + "";
                this.RemoverApply_Error();
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Sets NoTaskGrouping to 1 in the same key as the notifications tweak. The ownership and
        /// access steps therefore run again on a key that may already have been adjusted.
        /// </summary>
        private void Tweaks_Taskbar_DisableTaskbarGrouping()
        {
            Exception e;
            string temp_Error = null;
            e = null;
            try
            {
                this.component_Removed = "NoTaskGrouping";
                this.folder_Removed = "HKLM\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\Explorer";
                this.Remove_Process.StartInfo.Arguments = "/C " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"" + this.folder_Removed + "\" /F /V " + this.component_Removed + " /T REG_DWORD /D \"00000001\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.Remove_Process.Close();
            }
            catch (Exception exception)
            {
                e = exception;
                temp_Error = "" + e.Message + "";
                this.RemoverApply_Error();
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Sets ShowStatus under the default user hive's CTF\LangBar key. It uses the ownership and
        /// access steps, then writes a DWORD with data 3 rather than the 1 used by most Taskbar
        /// tweaks.
        /// </summary>
        private void Tweaks_Taskbar_RemoveLanguageBar()
        {
            Exception e;
            string temp_Error = null;
            e = null;
            try
            {
                this.component_Removed = "ShowStatus";
                this.folder_Removed = "HKLM\\WR8_Default\\Software\\Microsoft\\CTF\\LangBar";
                // Only the key path, the value name and the data "00000003" differ from the shared
                // Taskbar command layout.
                this.Remove_Process.StartInfo.Arguments = "/C " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"" + this.folder_Removed + "\" /F /V " + this.component_Removed + " /T REG_DWORD /D \"00000003\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.Remove_Process.Close();
            }
            catch (Exception exception)
            {
                e = exception;
                temp_Error = "" + e.Message + "";
                this.RemoverApply_Error();
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Sets EnableAutoTray under the default user hive's CurrentVersion\Explorer key. This is
        /// the one Taskbar tweak here that writes data 0.
        /// </summary>
        private void Tweaks_Taskbar_ShowallIcons()
        {
            Exception e;
            string temp_Error = null;
            e = null;
            try
            {
                this.component_Removed = "EnableAutoTray";
                this.folder_Removed = "HKLM\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer";
                this.Remove_Process.StartInfo.Arguments = "/C " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"" + this.folder_Removed + "\" /F /V " + this.component_Removed + " /T REG_DWORD /D \"00000000\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.Remove_Process.Close();
            }
            catch (Exception exception)
            {
                e = exception;
                temp_Error = "" + e.Message + "";
                this.RemoverApply_Error();
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Sets TaskbarSizeMove to 1 under the default user hive's Explorer\Advanced key, using the
        /// shared ownership, access and write sequence.
        /// </summary>
        private void Tweaks_Taskbar_Unlock()
        {
            Exception e;
            string temp_Error = null;
            e = null;
            try
            {
                this.component_Removed = "TaskbarSizeMove";
                this.folder_Removed = "HKLM\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Advanced";
                this.Remove_Process.StartInfo.Arguments = "/C " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"" + this.folder_Removed + "\" /F /V " + this.component_Removed + " /T REG_DWORD /D \"00000001\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.Remove_Process.Close();
            }
            catch (Exception exception)
            {
                e = exception;
                temp_Error = "" + e.Message + "";
                this.RemoverApply_Error();
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Sets TaskbarSmallIcons to 1 in the same Explorer\Advanced key as the unlock tweak, so
        /// that key's ownership and access are set once more.
        /// </summary>
        private void Tweaks_Taskbar_UseSmallIcons()
        {
            Exception e;
            string temp_Error = null;
            e = null;
            try
            {
                this.component_Removed = "TaskbarSmallIcons";
                this.folder_Removed = "HKLM\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Advanced";
                this.Remove_Process.StartInfo.Arguments = "/C " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"" + this.folder_Removed + "\" /F /V " + this.component_Removed + " /T REG_DWORD /D \"00000001\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.Remove_Process.Close();
            }
            catch (Exception exception)
            {
                e = exception;
                temp_Error = "" + e.Message + "";
                this.RemoverApply_Error();
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Routes the current list item by the text of its second attribute: Attributes.Item(1),
        /// which is zero-based. The node at index i must exist and carry at least two attributes.
        /// Otherwise Item returns null, reading InnerText throws, and nothing here catches it. The
        /// checks are separate if statements, not else-if, so the attribute is read again for each
        /// test. Matching is exact and case-sensitive. A name that matches nothing does no work and
        /// reports no progress from this method.
        /// </summary>
        private void Element_RemoveOptimizations()
        {
            // For this name and the next two, this method only reports progress and does no other
            // work.
            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "ISO - Boot - Clean Boot Wim")
            {
                this.bGW_RemoverApply.ReportProgress(this.totalCompo);
            }
            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "ISO - Boot - Delete Unneeded Editions")
            {
                this.bGW_RemoverApply.ReportProgress(this.totalCompo);
            }
            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "ISO - Windows - Delete Unneeded Editions")
            {
                this.bGW_RemoverApply.ReportProgress(this.totalCompo);
            }
            // From here each match hands off to an Optimizations_ method, and this method makes no
            // progress report of its own for these names.
            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "ISO - Windows - Unneeded Files Cleanup")
            {
                this.Optimizations_ISOUneededCleanupFiles();
            }
            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Windows - Unneeded Files Cleanup")
            {
                this.Optimizations_WindowsUneededCleanupFiles();
            }
            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Windows - WinSXS Backup Folder Cleanup")
            {
                this.Optimizations_WinSXSBackupFolderCleanup();
            }
            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Windows - WinSXS Folder Compression")
            {
                this.Optimizations_WindowsWinsxsFolderCompression();
            }
            // The EXPERT names are compared like the others: they must match exactly, including
            // the "EXPERT - " prefix and its spacing.
            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "EXPERT - Net Framework Cleanup")
            {
                this.Optimizations_EXPERT_NetFrameworkCleanup();
            }
            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "EXPERT - WinSXS Cleanup")
            {
                this.Optimizations_EXPERT_WinSXSCleanup();
            }
        }

        /// <summary>
        /// Sets ActivateBootMount.Checked to true inside a try, and any exception goes to
        /// RemoverApply_Error. This method makes no progress report of its own.
        /// </summary>
        private void Optimizations_CleanBootWim()
        {
            Exception e;
            string temp_Error = null;
            e = null;
            try
            {
                this.ActivateBootMount.Checked = true;
            }
            catch (Exception exception)
            {
                e = exception;
                temp_Error = "" + e.Message + "";
                this.RemoverApply_Error();
            }
        }
    }
}
