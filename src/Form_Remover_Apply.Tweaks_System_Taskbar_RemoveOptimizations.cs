/*
 * Applies system and taskbar registry tweaks to keys under the WR8_System, WR8_Software and
 * WR8_Default roots of HKLM, and dispatches the optimization entries of a selected list. Each
 * tweak method uses the shared Remove_Process in the same way: it sets StartInfo.Arguments to a
 * REG ADD or REG DELETE command line, starts it, and repeats for each command, closing the process
 * after its last one. The taskbar and terminal tweaks first run SetACL.exe from Folder_Apps to
 * take ownership of the target key and grant full access, then write the value on the same command
 * line. Any exception goes to RemoverApply_Error, and each tweak then reports progress with
 * totalCompo through bGW_RemoverApply. Element_RemoveOptimizations picks a handler by comparing
 * the current list item's second attribute text with fixed names.
 */
using System;
using System.Linq;
using System.Security.Principal;
using System.Windows.Forms;

namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{
		// Methods
		private void Tweaks_System_DisableSystemFailure()
		{
			Exception e = null;
			string errorMessage = null;
			try
			{
				// Writes five DWORD values under Session Manager\Memory Management, then the same
				// five names under CrashControl. All of them go to ControlSet001 of WR8_System by
				// its own name, not through a CurrentControlSet path. component_Removed is
				// reassigned before each command only to rebuild the key path. The other tweaks
				// share that field, so after this method it holds the last key written.
				this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Session Manager\\Memory Management";
				// /F makes REG ADD overwrite an existing value without prompting. /V names the
				// value, /T gives its type and /D its data, and every REG ADD in this file follows
				// this pattern.
				this.Remove_Process.StartInfo.Arguments = "/C REG ADD \"" + this.component_Removed + "\" /F /V \"AutoReboot\" /T REG_DWORD /D 00000000";
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Session Manager\\Memory Management";
				this.Remove_Process.StartInfo.Arguments = "/C REG ADD \"" + this.component_Removed + "\" /F /V \"CrashDumpEnabled\" /T REG_DWORD /D 00000000";
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Session Manager\\Memory Management";
				this.Remove_Process.StartInfo.Arguments = "/C REG ADD \"" + this.component_Removed + "\" /F /V \"Overwrite\" /T REG_DWORD /D 00000000";
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Session Manager\\Memory Management";
				this.Remove_Process.StartInfo.Arguments = "/C REG ADD \"" + this.component_Removed + "\" /F /V \"LogEvent\" /T REG_DWORD /D 00000000";
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Session Manager\\Memory Management";
				this.Remove_Process.StartInfo.Arguments = "/C REG ADD \"" + this.component_Removed + "\" /F /V \"MinidumpsCount\" /T REG_DWORD /D 00000032";
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\CrashControl";
				this.Remove_Process.StartInfo.Arguments = "/C REG ADD \"" + this.component_Removed + "\" /F /V \"AutoReboot\" /T REG_DWORD /D 00000000";
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\CrashControl";
				this.Remove_Process.StartInfo.Arguments = "/C REG ADD \"" + this.component_Removed + "\" /F /V \"CrashDumpEnabled\" /T REG_DWORD /D 00000000";
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\CrashControl";
				this.Remove_Process.StartInfo.Arguments = "/C REG ADD \"" + this.component_Removed + "\" /F /V \"Overwrite\" /T REG_DWORD /D 00000000";
				this.Remove_Process.Start();
				this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\CrashControl";
				this.Remove_Process.StartInfo.Arguments = "/C REG ADD \"" + this.component_Removed + "\" /F /V \"LogEvent\" /T REG_DWORD /D 00000000";
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\CrashControl";
				this.Remove_Process.StartInfo.Arguments = "/C REG ADD \"" + this.component_Removed + "\" /F /V \"MinidumpsCount\" /T REG_DWORD /D 00000032";
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// Close frees what the finished run holds. Remove_Process itself is used again by
				// the next tweak, which sets new Arguments before calling Start.
				this.Remove_Process.Close();
			}
			catch (Exception exception1)
			{
				// Only exceptions raised in this method, such as a failure to start the process,
				// land here. The reg command's exit code is never read, so a reg command that
				// fails still counts as done, and reporting the error is left to
				// RemoverApply_Error.
				e = exception1;
				errorMessage = "" + e.Message + "";
				this.RemoverApply_Error();
			}
			// Progress is reported outside the try, so it runs both on success and after a handled
			// error. The value passed is totalCompo, not a per-step amount.
			// BackgroundWorker.ReportProgress throws InvalidOperationException if the worker was
			// not set to report progress, and the catch above does not cover that.
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}

		/// <summary>
		/// Sets EnableLUA to 0 in the Policies\System key of WR8_Software, then sets the luafv
		/// service's Start value to 4 in WR8_System, as two separate reg runs in that order.
		/// </summary>
		private void Tweaks_System_DisableUAC()
		{
			Exception e = null;
			string errorMessage = null;
			try
			{
				// The key path is written straight into the argument string instead of going
				// through component_Removed, so this method leaves that shared field as it was.
				this.Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\System\" /F /V \"EnableLUA\" /T REG_DWORD /D 00000000";
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\luafv\" /F /V \"Start\" /T REG_DWORD /D 00000004";
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.Remove_Process.Close();
			}
			catch (Exception exception1)
			{
				e = exception1;
				errorMessage = "" + e.Message + "";
				this.RemoverApply_Error();
			}
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}

		/// <summary>
		/// One reg run writes SFCDisable under Winlogon in WR8_Software, passing the hex-form data
		/// to reg exactly as written.
		/// </summary>
		private void Tweaks_System_DisableWindowsResourceProtection()
		{
			Exception e = null;
			string errorMessage = null;
			try
			{
				this.Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Winlogon\" /F /V \"SFCDisable\" /T REG_DWORD /D 0xffffff9d";
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.Remove_Process.Close();
			}
			catch (Exception exception1)
			{
				e = exception1;
				errorMessage = "" + e.Message + "";
				this.RemoverApply_Error();
			}
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}

		/// <summary>
		/// One reg run sets LargeSystemCache to 1 under Memory Management in ControlSet001 of
		/// WR8_System.
		/// </summary>
		private void Tweaks_System_EnableLargeSystemCache()
		{
			Exception e = null;
			string errorMessage = null;
			try
			{
				this.Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Session Manager\\Memory Management\" /F /V \"LargeSystemCache\" /T REG_DWORD /D 00000001";
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.Remove_Process.Close();
			}
			catch (Exception exception1)
			{
				e = exception1;
				errorMessage = "" + e.Message + "";
				this.RemoverApply_Error();
			}
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}

		/// <summary>
		/// One reg run sets AutoChkTimeout to 5 directly on the Session Manager key, which is the
		/// parent of the Memory Management key used above.
		/// </summary>
		private void Tweaks_System_ImproveDiskCheckTimeout()
		{
			Exception e = null;
			string errorMessage = null;
			try
			{
				this.Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Session Manager\" /F /V \"AutoChkTimeout\" /T REG_DWORD /D 00000005";
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.Remove_Process.Close();
			}
			catch (Exception exception1)
			{
				e = exception1;
				errorMessage = "" + e.Message + "";
				this.RemoverApply_Error();
			}
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}

		/// <summary>
		/// WaitToKillServiceTimeout is written as REG_SZ with data 2000, not as a DWORD, under
		/// ControlSet001\Control in WR8_System.
		/// </summary>
		private void Tweaks_System_ImproveShutdownSpeed()
		{
			Exception e = null;
			string errorMessage = null;
			try
			{
				this.Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\" /F /V \"WaitToKillServiceTimeout\" /T REG_SZ /D 2000";
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.Remove_Process.Close();
			}
			catch (Exception exception1)
			{
				e = exception1;
				errorMessage = "" + e.Message + "";
				this.RemoverApply_Error();
			}
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}

		/// <summary>
		/// Runs eleven reg commands in sequence. Five REG_SZ values go under Control Panel\Desktop
		/// of WR8_Default, and five DWORD values set to 1 go under Policies\Explorer of
		/// WR8_Software. The last command deletes the Explorer\RemoteComputer key, and the HKLM
		/// short form is used throughout.
		/// </summary>
		private void Tweaks_System_ImproveWindowsShellResponse()
		{
			Exception e = null;
			string errorMessage = null;
			try
			{
				// The Desktop values are strings, so quoted data such as "1" and "1000" is stored
				// as text. WR8_Default has Control Panel and Software at its root, which is the
				// layout of a per-user hive.
				this.Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKLM\\WR8_Default\\Control Panel\\Desktop\" /F /V \"AutoEndTasks\" /T REG_SZ /D \"1\"";
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKLM\\WR8_Default\\Control Panel\\Desktop\" /F /V \"HungAppTimeout\" /T REG_SZ /D \"1000\"";
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKLM\\WR8_Default\\Control Panel\\Desktop\" /F /V \"LowLevelHooksTimeout\" /T REG_SZ /D \"1000\"";
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKLM\\WR8_Default\\Control Panel\\Desktop\" /F /V \"MenuShowDelay\" /T REG_SZ /D \"0\"";
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKLM\\WR8_Default\\Control Panel\\Desktop\" /F /V \"WaitToKillAppTimeout\" /T REG_SZ /D \"1000\"";
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\Explorer\" /F /V \"LinkResolveIgnoreLinkInfo\" /T REG_DWORD /D \"00000001\"";
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\Explorer\" /F /V \"NoInternetOpenWith\" /T REG_DWORD /D \"00000001\"";
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\Explorer\" /F /V \"NoLowDiskSpaceChecks\" /T REG_DWORD /D \"00000001\"";
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\Explorer\" /F /V \"NoResolveSearch\" /T REG_DWORD /D \"00000001\"";
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\Explorer\" /F /V \"NoResolveTrack\" /T REG_DWORD /D \"00000001\"";
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// REG DELETE with /F removes the RemoteComputer key and its subkeys without a
				// prompt. If the key is absent, reg just exits with an error code, and nothing
				// here reads it.
				this.Remove_Process.StartInfo.Arguments = "/C REG DELETE \"HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\RemoteComputer\" /F";
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.Remove_Process.Close();
			}
			catch (Exception exception1)
			{
				e = exception1;
				errorMessage = "" + e.Message + "";
				this.RemoverApply_Error();
			}
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}

		/// <summary>
		/// Sets StartupDelayInMSec to 0 under Explorer\Serialize in WR8_Default. REG ADD creates
		/// the Serialize key if it is not there yet.
		/// </summary>
		private void Tweaks_System_ReduceLaunchDelayForDesktopStartupApps()
		{
			Exception e = null;
			string errorMessage = null;
			try
			{
				this.Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Serialize\" /F /V \"StartupDelayInMSec\" /T REG_DWORD /D 00000000";
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.Remove_Process.Close();
			}
			catch (Exception exception1)
			{
				e = exception1;
				errorMessage = "" + e.Message + "";
				this.RemoverApply_Error();
			}
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}

		/// <summary>
		/// Sets the TaskbarNoNotification DWORD to 1 under Policies\Explorer in WR8_Default. It
		/// uses the SetACL-then-REG ADD chain that the taskbar and terminal tweaks below share.
		/// </summary>
		private void Tweaks_Taskbar_DisableNotifications()
		{
			Exception e = null;
			string errorMessage = null;
			try
			{
				this.component_Removed = "TaskbarNoNotification";
				this.folder_Removed = "HKLM\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\Explorer";
				// One command line chains three steps with &. First, SetACL makes the SID
				// S-1-5-32-544, the well-known built-in Administrators group, owner of
				// folder_Removed and all its subkeys (-rec cont_obj). Second, SetACL grants that
				// group full access. Third, REG ADD writes component_Removed. Ownership comes
				// first because an owner can change a key's ACL, and the new ACE is what lets the
				// write succeed. The & separator starts each step whether or not the one before it
				// succeeded, and -silent suppresses SetACL's output. component_Removed follows /V
				// without quotes, so it must be a single token.
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"", this.folder_Removed, "\" /F /V ", this.component_Removed, " /T REG_DWORD /D \"00000001\"" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.Remove_Process.Close();
			}
			catch (Exception exception1)
			{
				e = exception1;
				errorMessage = "" + e.Message + "";
				this.RemoverApply_Error();
			}
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}

		/// <summary>
		/// Same chain as TaskbarNoNotification, but the key is
		/// Software\Policies\Microsoft\Windows\Explorer. That is a separate branch from
		/// Software\Microsoft\Windows\CurrentVersion\Policies\Explorer.
		/// </summary>
		private void Tweaks_Taskbar_DisableAutomaticPromotionofNotificationIcons()
		{
			Exception e = null;
			string errorMessage = null;
			try
			{
				this.component_Removed = "NoSystraySystemPromotion";
				this.folder_Removed = "HKLM\\WR8_Default\\Software\\Policies\\Microsoft\\Windows\\Explorer";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"", this.folder_Removed, "\" /F /V ", this.component_Removed, " /T REG_DWORD /D \"00000001\"" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.Remove_Process.Close();
			}
			catch (Exception exception1)
			{
				e = exception1;
				errorMessage = "" + e.Message + "";
				this.RemoverApply_Error();
			}
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}

		/// <summary>
		/// Writes NoTaskGrouping = 1 to the same Policies\Explorer key as TaskbarNoNotification. If
		/// both tweaks are selected, the ownership and ACL steps simply run twice on that key.
		/// </summary>
		private void Tweaks_Taskbar_DisableTaskbarGrouping()
		{
			Exception e = null;
			string errorMessage = null;
			try
			{
				this.component_Removed = "NoTaskGrouping";
				this.folder_Removed = "HKLM\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\Explorer";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"", this.folder_Removed, "\" /F /V ", this.component_Removed, " /T REG_DWORD /D \"00000001\"" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.Remove_Process.Close();
			}
			catch (Exception exception1)
			{
				e = exception1;
				errorMessage = "" + e.Message + "";
				this.RemoverApply_Error();
			}
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}

		/// <summary>
		/// Writes ShowStatus under CTF\LangBar in WR8_Default with data 3. It is the only taskbar
		/// tweak here whose DWORD is neither 0 nor 1.
		/// </summary>
		private void Tweaks_Taskbar_RemoveLanguageBar()
		{
			Exception e = null;
			string errorMessage = null;
			try
			{
				this.component_Removed = "ShowStatus";
				this.folder_Removed = "HKLM\\WR8_Default\\Software\\Microsoft\\CTF\\LangBar";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"", this.folder_Removed, "\" /F /V ", this.component_Removed, " /T REG_DWORD /D \"00000003\"" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.Remove_Process.Close();
			}
			catch (Exception exception1)
			{
				e = exception1;
				errorMessage = "" + e.Message + "";
				this.RemoverApply_Error();
			}
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}

		/// <summary>
		/// EnableAutoTray is set to 0 rather than 1, on the Explorer key itself. The recursive
		/// SetACL steps therefore also reach every subkey of Explorer, including the Advanced key
		/// used by the next two tweaks.
		/// </summary>
		private void Tweaks_Taskbar_ShowallIcons()
		{
			Exception e = null;
			string errorMessage = null;
			try
			{
				this.component_Removed = "EnableAutoTray";
				this.folder_Removed = "HKLM\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"", this.folder_Removed, "\" /F /V ", this.component_Removed, " /T REG_DWORD /D \"00000000\"" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.Remove_Process.Close();
			}
			catch (Exception exception1)
			{
				e = exception1;
				errorMessage = "" + e.Message + "";
				this.RemoverApply_Error();
			}
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}

		/// <summary>
		/// Sets TaskbarSizeMove to 1 under Explorer\Advanced in WR8_Default, using the same
		/// ownership, ACE and write chain.
		/// </summary>
		private void Tweaks_Taskbar_Unlock()
		{
			Exception e = null;
			string errorMessage = null;
			try
			{
				this.component_Removed = "TaskbarSizeMove";
				this.folder_Removed = "HKLM\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Advanced";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"", this.folder_Removed, "\" /F /V ", this.component_Removed, " /T REG_DWORD /D \"00000001\"" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.Remove_Process.Close();
			}
			catch (Exception exception1)
			{
				e = exception1;
				errorMessage = "" + e.Message + "";
				this.RemoverApply_Error();
			}
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}

		/// <summary>
		/// Same chain and key as TaskbarSizeMove, this time writing TaskbarSmallIcons = 1.
		/// </summary>
		private void Tweaks_Taskbar_UseSmallIcons()
		{
			Exception e = null;
			string errorMessage = null;
			try
			{
				this.component_Removed = "TaskbarSmallIcons";
				this.folder_Removed = "HKLM\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Advanced";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"", this.folder_Removed, "\" /F /V ", this.component_Removed, " /T REG_DWORD /D \"00000001\"" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.Remove_Process.Close();
			}
			catch (Exception exception1)
			{
				e = exception1;
				errorMessage = "" + e.Message + "";
				this.RemoverApply_Error();
			}
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}

		/// <summary>
		/// Adds two AppCompatFlags\Layers entries in WR8_Default. Their value names are the full
		/// paths of the System32 and SysWOW64 copies of cmd.exe, and each gets the string data "~
		/// RUNASADMIN". Both passes run the full SetACL chain on the same Layers key, and
		/// Remove_Process is closed only after the second pass.
		/// </summary>
		private void Tweaks_Terminal_AlwaysLaunchedwithAdministratorRights()
		{
			Exception e = null;
			string errorMessage = null;
			try
			{
				// The value name here is a file path, placed unquoted after /V. It contains no
				// spaces, so reg reads it as one name with its backslashes kept.
				this.component_Removed = "C:\\Windows\\System32\\cmd.exe";
				this.folder_Removed = "HKLM\\WR8_Default\\Software\\Microsoft\\Windows NT\\CurrentVersion\\AppCompatFlags\\Layers";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"", this.folder_Removed, "\" /F /V ", this.component_Removed, " /T REG_SZ /D \"~ RUNASADMIN\"" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.component_Removed = "C:\\Windows\\SysWOW64\\cmd.exe";
				this.folder_Removed = "HKLM\\WR8_Default\\Software\\Microsoft\\Windows NT\\CurrentVersion\\AppCompatFlags\\Layers";
				this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed, "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"", this.folder_Removed, "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"", this.folder_Removed, "\" /F /V ", this.component_Removed, " /T REG_SZ /D \"~ RUNASADMIN\"" });
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				this.Remove_Process.Close();
			}
			catch (Exception exception1)
			{
				e = exception1;
				errorMessage = "" + e.Message + "";
				this.RemoverApply_Error();
			}
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}

		/// <summary>
		/// Reads attribute index 1 of the list item at the shared index i and compares its text
		/// with nine fixed names. The Clean Boot Wim entry and both Delete Unneeded Editions
		/// entries only report progress, so their step is still counted; the other six each call
		/// their own Optimizations_ handler. The tests are separate ifs, not else-ifs, so every
		/// name is compared each time; since the names all differ, at most one branch runs. A name
		/// that matches none of them gets no progress report from this method.
		/// </summary>
		private void Element_RemoveOptimizations()
		{
			// The same item and attribute lookup is repeated for every comparison below, so i must
			// stay unchanged while this method runs.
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
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "EXPERT - Net Framework Folder Cleanup")
			{
				this.Optimizations_EXPERT_NetFrameworkCleanup();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "EXPERT - WinSXS Folder Cleanup")
			{
				this.Optimizations_EXPERT_WinSxSCleanup();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "EXPERT - WinSXS Folder Compression")
			{
				this.Optimizations_EXPERT_WinSxSFolderCompression();
			}
		}

		/// <summary>
		/// Only sets the ActivateBootMount check box to true; whatever follows from that comes from
		/// code that reads the box. A failure goes to RemoverApply_Error, and unlike the tweaks
		/// above, no progress is reported afterwards.
		/// </summary>
		private void Optimizations_CleanBootWim()
		{
			Exception e = null;
			string errorMessage = null;
			try
			{
				this.ActivateBootMount.Checked = true;
			}
			catch (Exception exception1)
			{
				e = exception1;
				errorMessage = "" + e.Message + "";
				this.RemoverApply_Error();
			}
		}
	}
}
