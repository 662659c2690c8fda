/*
 * Applies desktop and File Explorer registry tweaks to hives loaded under HKLM\WR8_Default and
 * HKLM\WR8_Software by launching command lines through the shared Remove_Process object. Most
 * methods first put a value name in component_Removed and a key path in folder_Removed. They then
 * build one /C command that uses SetACL.exe from Folder_Apps to make the Administrators group
 * owner of the key, grant that group full control, and write a DWORD with REG ADD. A few methods
 * skip SetACL and call REG ADD directly, some with binary data. Every method ends by reporting
 * totalCompo through bGW_RemoverApply, whether the command ran or an exception was routed to
 * RemoverApply_Error. Because the Process object and both fields are shared instance state, two of
 * these methods running at once would overwrite each other's arguments.
 */
using System.Data.SqlClient;
using System.DirectoryServices;
using System;
using System.Data.OleDb;
using Microsoft.Win32;
using System.IO;
using System.Net.NetworkInformation;
using System.Security.Principal;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace BelraTro{
	public partial class Form_Remover_Apply{
		/// <summary>
		/// Writes DisableTLcorner = 1 under ImmersiveShell\EdgeUI. Both fields must be assigned
		/// before Arguments is built, because the string reads them at concatenation time; moving
		/// the assignments below would embed the key and value left by the previous method.
		/// </summary>
		void Tweaks_Desktop_HideSwitcherBar(){
			try {
				// Registry Key: HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\ImmersiveShell\EdgeUI\DisableTLcorner
				component_Removed = "DisableTLcorner";
				folder_Removed    = @"HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\ImmersiveShell\EdgeUI";

				// The command chains three steps with cmd's &, so each step runs even if the one
				// before it fails. SetACL makes S-1-5-32-544, the built-in Administrators group,
				// owner of the key and its subkeys (-rec cont_obj), then adds a full-control ACE
				// for that group, and REG ADD /F overwrites the value without prompting. The key
				// path is quoted; the value name is not, so it must not contain spaces. /D
				// "00000001" stores DWORD 1.
				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "+ "REG ADD " + "\"" + folder_Removed + "\"" + " /F /V "+ component_Removed + " /T REG_DWORD /D \"00000001\"";
				Remove_Process.Start();
				// Blocks the worker until the whole chained command finishes, so the value is
				// written before progress is reported.
				Remove_Process.WaitForExit();
				Remove_Process.Close();
			}
			catch (Exception e) {
				// A nonzero exit code from SetACL or REG does not throw, so only failures to
				// launch or wait on the process reach this handler. The handler does not rethrow,
				// and execution continues to the progress report.
				String errorReason = "" + e.Message + "";
				RemoverApply_Error();
			}

			// Runs on both the success and error paths and passes totalCompo as the progress
			// value.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}

		/// <summary>
		/// Sets the same GUID-named DWORD to 1 under two sibling HideDesktopIcons subkeys,
		/// ClassicStartMenu and NewStartPanel, with a separate SetACL and REG ADD chain for each.
		/// </summary>
		void Tweaks_Desktop_RemoveRecycleBinIcon(){
			try {
				//Registry Key: HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\HideDesktopIcons\ClassicStartMenu\{645FF040-5081-101B-9F08-00AA002F954E}
				component_Removed = "{645FF040-5081-101B-9F08-00AA002F954E}";
				folder_Removed    = @"HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\HideDesktopIcons\ClassicStartMenu";

				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "+ "REG ADD " + "\"" + folder_Removed + "\"" + " /F /V "+ component_Removed + " /T REG_DWORD /D \"00000001\"";
				Remove_Process.Start();

				//Registry Key: HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\HideDesktopIcons\NewStartPanel\{645FF040-5081-101B-9F08-00AA002F954E}
				component_Removed = "{645FF040-5081-101B-9F08-00AA002F954E}";
				// component_Removed keeps the same GUID; only folder_Removed changes, and
				// Arguments is rebuilt so the second command targets NewStartPanel.
				folder_Removed    = @"HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\HideDesktopIcons\NewStartPanel";

				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "+ "REG ADD " + "\"" + folder_Removed + "\"" + " /F /V "+ component_Removed + " /T REG_DWORD /D \"00000001\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Close runs once, after the second command has been waited on.
				Remove_Process.Close();
			}
			catch (Exception e) {
				String errorReason = "" + e.Message + "";
				RemoverApply_Error();
			}

			bGW_RemoverApply.ReportProgress(totalCompo);
		}

		/// <summary>
		/// Writes NoSaveSettings = 0 under Policies\Explorer. Here /D "00000000" stores zero rather
		/// than the 1 used by most other policy writes in this group.
		/// </summary>
		void Tweaks_Desktop_SaveUserCustomizedSettings(){
			try {
				// Registry Key: HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Policies\Explorer\NoSaveSettings
				component_Removed = "NoSaveSettings";
				folder_Removed    = @"HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Policies\Explorer";

				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "+ "REG ADD " + "\"" + folder_Removed + "\"" + " /F /V "+ component_Removed + " /T REG_DWORD /D \"00000000\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				Remove_Process.Close();
			}
			catch (Exception e) {
				String errorReason = "" + e.Message + "";
				RemoverApply_Error();
			}

			bGW_RemoverApply.ReportProgress(totalCompo);
		}

		/// <summary>
		/// Stores ShowInfoTip = 0 under Explorer\Advanced through the same ownership, ACE and REG
		/// ADD chain.
		/// </summary>
		void Tweaks_Desktop_DisableFilesandFoldersDescriptions(){
			try {
				// Registry Key: HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced\ShowInfoTip
				component_Removed = "ShowInfoTip";
				folder_Removed    = @"HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced";

				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "+ "REG ADD " + "\"" + folder_Removed + "\"" + " /F /V "+ component_Removed + " /T REG_DWORD /D \"00000000\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				Remove_Process.Close();
			}
			catch (Exception e) {
				String errorReason = "" + e.Message + "";
				RemoverApply_Error();
			}

			bGW_RemoverApply.ReportProgress(totalCompo);
		}

		/// <summary>
		/// Writes DisableThumbnails = 1 in Policies\Explorer. The NoSaveSettings, NoThumbnailCache,
		/// NoInstrumentation and ClearRecentDocsOnExit methods write to the same key. Each of them
		/// applies ownership and the ACE again and writes only its own value, so their relative
		/// call order does not change the result.
		/// </summary>
		void Tweaks_Explorer_DisableThumbnails(){
			try {
				// Registry Key: HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Policies\Explorer\DisableThumbnails
				component_Removed = "DisableThumbnails";
				folder_Removed    = @"HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Policies\Explorer";

				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "+ "REG ADD " + "\"" + folder_Removed + "\"" + " /F /V "+ component_Removed + " /T REG_DWORD /D \"00000001\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				Remove_Process.Close();
			}
			catch (Exception e) {
				String errorReason = "" + e.Message + "";
				RemoverApply_Error();
			}

			bGW_RemoverApply.ReportProgress(totalCompo);
		}

		/// <summary>
		/// Writes NoThumbnailCache = 1 in Policies\Explorer, using the same SetACL then REG ADD
		/// sequence as DisableThumbnails.
		/// </summary>
		void Tweaks_Explorer_DisableThumbnailsCache(){
			try {
				// Registry Key: HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Policies\Explorer\NoThumbnailCache
				component_Removed = "NoThumbnailCache";
				folder_Removed    = @"HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Policies\Explorer";

				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "+ "REG ADD " + "\"" + folder_Removed + "\"" + " /F /V "+ component_Removed + " /T REG_DWORD /D \"00000001\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				Remove_Process.Close();
			}
			catch (Exception e) {
				String errorReason = "" + e.Message + "";
				RemoverApply_Error();
			}

			bGW_RemoverApply.ReportProgress(totalCompo);
		}

		/// <summary>
		/// Writes ShowTypeOverlay = 0 under Explorer\Advanced.
		/// </summary>
		void Tweaks_Explorer_DisableThumbnailsFileIcon(){
			try {
				// Registry Key: HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced\ShowTypeOverlay
				component_Removed = "ShowTypeOverlay";
				folder_Removed    = @"HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced";

				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "+ "REG ADD " + "\"" + folder_Removed + "\"" + " /F /V "+ component_Removed + " /T REG_DWORD /D \"00000000\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				Remove_Process.Close();
			}
			catch (Exception e) {
				String errorReason = "" + e.Message + "";
				RemoverApply_Error();
			}

			bGW_RemoverApply.ReportProgress(totalCompo);
		}

		/// <summary>
		/// Writes Start_TrackProgs = 0 under Explorer\Advanced.
		/// </summary>
		void Tweaks_Explorer_DisableRecentlyOpenedProgramsList(){
			try {
				//Registry Key: HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced\Start_TrackProgs
				component_Removed = "Start_TrackProgs";
				folder_Removed    = @"HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced";

				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "+ "REG ADD " + "\"" + folder_Removed + "\"" + " /F /V "+ component_Removed + " /T REG_DWORD /D \"00000000\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				Remove_Process.Close();
			}
			catch (Exception e) {
				String errorReason = "" + e.Message + "";
				RemoverApply_Error();
			}

			bGW_RemoverApply.ReportProgress(totalCompo);
		}

		/// <summary>
		/// Writes NoInstrumentation = 1 in Policies\Explorer.
		/// </summary>
		void Tweaks_Explorer_DisableUserTracking(){
			try {
				// Registry Key: HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Policies\Explorer\NoInstrumentation
				component_Removed = "NoInstrumentation";
				folder_Removed    = @"HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Policies\Explorer";

				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "+ "REG ADD " + "\"" + folder_Removed + "\"" + " /F /V "+ component_Removed + " /T REG_DWORD /D \"00000001\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				Remove_Process.Close();
			}
			catch (Exception e) {
				String errorReason = "" + e.Message + "";
				RemoverApply_Error();
			}

			bGW_RemoverApply.ReportProgress(totalCompo);
		}

		// File-Explorer\Details-Preview-pane
		void Tweaks_Explorer_EnablePreviewPane(){
			// Writes two REG_BINARY values with plain REG ADD calls and no SetACL steps. This
			// method does not touch component_Removed or folder_Removed, so those fields keep
			// whatever the previous method left. The hex string after /D is stored byte for byte
			// as the binary data.
			try {
				// Registry Key: HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Modules\GlobalSettings\Sizer\DetailsContainerSizer
				Remove_Process.StartInfo.Arguments = "/C REG ADD " + "\"" + "HKLM\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Modules\\GlobalSettings\\Sizer" + "\"" + " /F /V " + "\"" + "DetailsContainerSizer" + "\"" + " /T REG_BINARY /D " + "\"" + "1501000001000000000000006d020000" + "\"";
				Remove_Process.Start();
				// Waiting here ensures the first REG ADD has finished before Arguments is
				// overwritten and the same Process object is started again.
				Remove_Process.WaitForExit();

				// Registry Key: HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Modules\GlobalSettings\DetailsContainer\DetailsContainer
				Remove_Process.StartInfo.Arguments = "/C REG ADD " + "\"" + "HKLM\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Modules\\GlobalSettings\\DetailsContainer" + "\"" + " /F /V " + "\"" + "DetailsContainer" + "\"" + " /T REG_BINARY /D " + "\"" + "0200000001000000" + "\"";
				// Second value, DetailsContainer, goes in its own DetailsContainer subkey under
				// GlobalSettings, a sibling of Sizer.
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Close releases the process handle once, after both commands.
				Remove_Process.Close();
			}
			catch (Exception e) {
				String errorReason = "" + e.Message + "";
				RemoverApply_Error();
			}

			bGW_RemoverApply.ReportProgress(totalCompo);
		}

		/// <summary>
		/// Uses the long HKEY_LOCAL_MACHINE root name, which REG accepts the same as HKLM, and
		/// writes ConfirmationCheckBoxDoForAll = 1 under OperationStatusManager without any
		/// ownership change.
		/// </summary>
		void Tweaks_Explorer_EnableConfirmationDialogtoApplytoallCurrentItems(){
			try {
				// Registry Key: HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\OperationStatusManager\ConfirmationCheckBoxDoForAll
				Remove_Process.StartInfo.Arguments = "/C REG ADD " + "\"" + "HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\OperationStatusManager" + "\"" + " /F /V " + "\"" + "ConfirmationCheckBoxDoForAll" + "\"" + " /T REG_DWORD /D 00000001" ;
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				Remove_Process.Close();
			}
			catch (Exception e) {
				String errorReason = "" + e.Message + "";
				RemoverApply_Error();
			}

			bGW_RemoverApply.ReportProgress(totalCompo);
		}

		/// <summary>
		/// Same key as the confirmation-dialog method. Sets EnthusiastMode = 1 directly with REG
		/// ADD and no SetACL steps.
		/// </summary>
		void Tweaks_Explorer_EnableFileTransferDialogwithmoreDetails(){
			try {
				// Registry Key: HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\OperationStatusManager\EnthusiastMode
				Remove_Process.StartInfo.Arguments = "/C REG ADD " + "\"" + "HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\OperationStatusManager" + "\"" + " /F /V " + "\"" + "EnthusiastMode" + "\"" + " /T REG_DWORD /D 00000001" ;
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				Remove_Process.Close();
			}
			catch (Exception e) {
				String errorReason = "" + e.Message + "";
				RemoverApply_Error();
			}

			bGW_RemoverApply.ReportProgress(totalCompo);
		}

		/// <summary>
		/// Writes DontUsePowerShellOnWinX = 0 under Explorer\Advanced through the full SetACL and
		/// REG ADD chain.
		/// </summary>
		void Tweaks_Explorer_PowerShellInsteadOfCommandPrompt(){
			try {
				// Registry Key: HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced\DontUsePowerShellOnWinX
				component_Removed = "DontUsePowerShellOnWinX";
				folder_Removed    = @"HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced";

				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "+ "REG ADD " + "\"" + folder_Removed + "\"" + " /F /V "+ component_Removed + " /T REG_DWORD /D \"00000000\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				Remove_Process.Close();
			}
			catch (Exception e) {
				String errorReason = "" + e.Message + "";
				RemoverApply_Error();
			}

			bGW_RemoverApply.ReportProgress(totalCompo);
		}

		/// <summary>
		/// Writes ClearRecentDocsOnExit = 1 in Policies\Explorer.
		/// </summary>
		void Tweaks_Explorer_RecentlyOpenedDocumentsHistory_DeleteonExit(){
			try {
				//Registry Key: HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Policies\Explorer\ClearRecentDocsOnExit
				component_Removed = "ClearRecentDocsOnExit";
				folder_Removed    = @"HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Policies\Explorer";

				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "+ "REG ADD " + "\"" + folder_Removed + "\"" + " /F /V "+ component_Removed + " /T REG_DWORD /D \"00000001\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				Remove_Process.Close();
			}
			catch (Exception e) {
				String errorReason = "" + e.Message + "";
				RemoverApply_Error();
			}

			bGW_RemoverApply.ReportProgress(totalCompo);
		}

		void Tweaks_Explorer_RecentlyOpenedDocumentsHistory_DoNotSave(){

			// Sets two values in Explorer\Advanced, Start_TrackDocs and Start_JumpListItems, both
			// to 0. Each is written by its own chained command. One exception handler covers both,
			// so an exception on the first start skips the second write.
			try {
				#region Disabling option 1 -> Navigation Pane - "Recently Open Docs"

				// Registry Key: HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced\Start_TrackDocs
				component_Removed = "Start_TrackDocs";
				folder_Removed    = @"HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced";

				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "+ "REG ADD " + "\"" + folder_Removed + "\"" + " /F /V "+ component_Removed + " /T REG_DWORD /D \"00000000\"";
				Remove_Process.Start();
				// Lets the first chained command finish before the shared Process object is
				// reconfigured for the second value.
				Remove_Process.WaitForExit();

				#endregion

				#region Disabling option 2 - RecentDocsTaskbarContextMenu

				// Registry Key: HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced\Start_JumpListItems
				component_Removed = "Start_JumpListItems";
				folder_Removed    = @"HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced";

				// Ownership and the ACE are applied again even though the key matches the previous
				// step; only the value name differs.
				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "+ "REG ADD " + "\"" + folder_Removed + "\"" + " /F /V "+ component_Removed + " /T REG_DWORD /D \"00000000\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Close runs once, after both commands have finished.
				Remove_Process.Close();

				#endregion
			}
			catch (Exception e) {
				String errorReason = "" + e.Message + "";
				RemoverApply_Error();
			}

			bGW_RemoverApply.ReportProgress(totalCompo);
		}

		/// <summary>
		/// Writes NavPaneShowFavorites = 0 under Explorer\Advanced.
		/// </summary>
		void Tweaks_Explorer_RemoveFavoritesfromNavigationPane(){
			try {
				// Registry Key: HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced\NavPaneShowFavorites
				component_Removed = "NavPaneShowFavorites";
				folder_Removed    = @"HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced";

				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "+ "REG ADD " + "\"" + folder_Removed + "\"" + " /F /V "+ component_Removed + " /T REG_DWORD /D \"00000000\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				Remove_Process.Close();
			}
			catch (Exception e) {
				String errorReason = "" + e.Message + "";
				RemoverApply_Error();
			}

			bGW_RemoverApply.ReportProgress(totalCompo);
		}

		void Tweaks_Explorer_RemoveHomegroupfromNavigationPane(){
			// Targets the WR8_Software hive instead of WR8_Default and writes a GUID-named DWORD =
			// 1 under Policies\NonEnum, with no SetACL steps. The value name is passed unquoted,
			// which works because it contains no spaces.
			try {
				// Registry Key: HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Policies\NonEnum\{B4FB3F98-C1EA-428d-A78A-D1F5659CBA93}
				Remove_Process.StartInfo.Arguments = "/C REG ADD " + "\"" + "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\NonEnum" + "\"" + " /F /V " + "{B4FB3F98-C1EA-428d-A78A-D1F5659CBA93}" + " /T REG_DWORD /D 00000001" ;
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				Remove_Process.Close();
			}
			catch (Exception e) {
				String errorReason = "" + e.Message + "";
				RemoverApply_Error();
			}

			// Reports totalCompo whether the REG ADD ran or an exception went to
			// RemoverApply_Error.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
	}
}
