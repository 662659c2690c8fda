/*
 * Strips Control Panel entries and their supporting files and registry keys out of a Windows
 * image. Each method builds a command line, runs it through the shared Remove_Process, waits for
 * it to finish, and moves on to the next target. Targets are found by search rather than by fixed
 * path: REG QUERY under the HKLM\WR8_Software key, or WHERE or DIR under WR8_MountFolder. Each
 * match is then taken over with SetACL.exe from Folder_Apps and deleted. The shared fields
 * component_Removed and folder_Removed carry the search pattern and the root from one step to the
 * next, so each step uses whatever values the last assignment left. Every method ends by calling
 * bGW_RemoverApply.ReportProgress with totalCompo, whether its steps all ran or an exception sent
 * it to RemoverApply_Error.
 */
using System;
using System.Windows.Forms;
using System.DirectoryServices;

namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{
		/// <summary>
		/// Removes every registry key whose name contains this GUID from three places: Classes,
		/// then the native and the Wow6432Node ControlPanel\NameSpace keys.
		/// </summary>
		private void RemoveAccessories_ControlPanelHomeGroup()
		{
			string errMsg = ""; Exception ex = null;

			// Only failures raised in this process, such as a failed Start, reach the catch block.
			// A failing REG, SetACL or DEL inside the command line does not throw, because exit
			// codes are never read.
			try
			{
                // REG accepts both the HKLM and the HKEY_LOCAL_MACHINE root spellings, so the
                // mixed forms in this file address the same hive.
                component_Removed = "67CA7650-96E6-4FDD-BB43-A8E774F73A57"; folder_Removed = @"HKLM\WR8_Software\Classes";
                // FOR /F runs the quoted REG QUERY and passes each output line whole (tokens=*) to
                // %X. /S recurses, /K matches key names only, and /F with *GUID* matches the GUID
                // anywhere in a name. For each key, SetACL makes S-1-5-32-544 the owner and then
                // grants it full control, recursively over containers and objects. REG DELETE /F
                // then removes the key without a prompt. The & separators run each command even if
                // the previous one failed.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F"; Remove_Process.Start();
                // Waiting keeps the searches strictly sequential, so the next Arguments string is
                // built and started only after every key from this search has been handled.
                Remove_Process.WaitForExit();
                // Only the root changes here; component_Removed still holds the GUID set above, so
                // the same pattern is searched in the native NameSpace key.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F"; Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F"; Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Close releases the process resources. The other methods set new Arguments and
                // call Start on the same object again.
                Remove_Process.Close();
			}
			catch (Exception z) { ex = z; errMsg += "" + ex.Message + ""; RemoverApply_Error(); }

			// Runs after the try block completes or after the catch block, so progress is reported
			// once per call in either case.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}

        /// <summary>
        /// Handles only the native and Wow6432Node NameSpace entries for this GUID. The Classes
        /// keys with the same GUID are removed by
        /// RemoveAccessories_ControlPanelIndexingOptionsFiles.
        /// </summary>
        private void RemoveAccessories_ControlPanelIndexingOptions()
        {
            string errMsg = ""; Exception ex = null;

            // If Start throws on the first search, the second NameSpace search and the Close call
            // are skipped and the method goes straight to RemoverApply_Error.
            try
            {
                component_Removed = "87D66A43-7B11-4A28-9811-C86EE395ACF7"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F"; Remove_Process.Start(); Remove_Process.WaitForExit();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F"; Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception z) { ex = z; errMsg += "" + ex.Message + ""; RemoverApply_Error(); }

            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Order matters because component_Removed is shared between steps. The winsxs folders and
        /// the SideBySide Winners keys both use the same pattern. The DLL searches then reuse
        /// "srchadmin.dll" for two roots, and the closing run removes eight Classes GUIDs one at a
        /// time.
        /// </summary>
        private void RemoveAccessories_ControlPanelIndexingOptionsFiles()
		{
			string errMsg = ""; Exception ex = null;

			try
			{
                // When ProtectWindowsFeaturesandNetFramework is checked, only the manifest file
                // deletion below is skipped. The winsxs folder, Winners, DLL and Classes steps
                // still run.
                if (!ProtectWindowsFeaturesandNetFramework.Checked)
                {
                    component_Removed = "desktop_shell-search-srchadmin"; folder_Removed = @"Windows\winsxs\Manifests";
                    // WHERE /r lists every file under the mounted Manifests folder whose name
                    // contains the pattern, one full path per line. DEL /F /Q /A:A then deletes
                    // each listed file without a prompt, including read-only files, but only if it
                    // carries the archive attribute.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X"""; Remove_Process.Start(); Remove_Process.WaitForExit();
                    component_Removed = "windows-xps";
                }
                // The assignment here sets the pattern that the folder search and the Winners
                // search both use, whatever the branch above did.
                component_Removed = "desktop_shell-search-srchadmin"; folder_Removed = @"Windows\winsxs";
                // DIR /A:D /B /S prints the full path of every directory under winsxs. findstr /C:
                // keeps the lines that contain the pattern as a literal string. The caret escapes
                // the pipe so it becomes part of the command inside FOR's quotes instead of
                // splitting the outer line. RD /S /Q removes each matched directory tree quietly.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // component_Removed is unchanged, so this deletes every Winners subkey whose name
                // contains "desktop_shell-search-srchadmin", pairing with the winsxs folders just
                // removed.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F"; Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The WHERE pattern becomes *srchadmin.dll*. It matches that file name anywhere
                // under System32, including files in its subfolders.
                component_Removed = "srchadmin.dll"; folder_Removed = @"Windows\System32"; 
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Only the root is changed. With component_Removed still "srchadmin.dll", this
                // runs the same file search and DEL under Windows\SysWOW64.
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X"""; Remove_Process.Start(); Remove_Process.WaitForExit();
                // This and the steps below share one template and one root, Classes. Only the GUID
                // changes each time, and each search must finish before the next GUID overwrites
                // component_Removed.
                component_Removed = "87D66A43-7B11-4A28-9811-C86EE395ACF7"; folder_Removed = @"HKLM\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F"; Remove_Process.Start(); Remove_Process.WaitForExit();
                component_Removed = "20076C7E-4851-41ed-9EB8-F4E5F2BB0286"; folder_Removed = @"HKLM\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F"; Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "2ED326ED-C4C0-434a-B4CE-FB0318D725A7"; folder_Removed = @"HKLM\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "2F2165FF-2C2D-4612-87B2-CC8E5002EF4C"; folder_Removed = @"HKLM\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F"; Remove_Process.Start(); Remove_Process.WaitForExit();
                component_Removed = "3FBA60A6-7BF5-4868-A2CA-6623B3DFFEA6"; folder_Removed = @"HKLM\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F"; Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "51653423-E62D-4FF7-894A-DABB2B8E21E2"; folder_Removed = @"HKLM\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F"; Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "6D3951EB-0B07-4fb8-B703-7C5CEE0DB578"; folder_Removed = @"HKLM\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F"; Remove_Process.Start(); Remove_Process.WaitForExit();
                component_Removed = "A9F738C8-6B96-41FA-A155-15ECD67275D0"; folder_Removed = @"HKLM\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F"; Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "DA67B8AD-E81B-4c70-9B91-B417B5E33527"; folder_Removed = @"HKLM\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F"; Remove_Process.Start();
                Remove_Process.WaitForExit();
                component_Removed = "1E1714A3-50B9-480b-A94A-636D9A9B56D1"; folder_Removed = @"HKLM\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F"; Remove_Process.Start(); Remove_Process.WaitForExit();
                // Close is reached only if every step above started without throwing.
                Remove_Process.Close();
            }
            catch (Exception z) { ex = z; errMsg += "" + ex.Message + ""; RemoverApply_Error(); }

			// Reported even when the ProtectWindowsFeaturesandNetFramework branch was skipped,
			// since that branch covers only one step.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}

        /// <summary>
        /// Same two NameSpace searches as the Indexing Options method, with a different GUID. The
        /// Classes keys for this GUID are removed at the end of
        /// RemoveAccessories_ControlPanelInfraredFiles.
        /// </summary>
        private void RemoveAccessories_ControlPanelInfrared()
        {
            string errMsg = ""; Exception ex = null;

            try
            {
                component_Removed = "A0275511-0E86-4ECA-97C2-ECD8F1221D08"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F"; Remove_Process.Start(); Remove_Process.WaitForExit();
                // The GUID stays in component_Removed, so the Wow6432Node view receives the same
                // search as the native view.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F"; Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception z) { ex = z; errMsg += "" + ex.Message + ""; RemoverApply_Error(); }

            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes the infrared component in this order: winsxs folders, manifest files, SideBySide
        /// Winners keys, irprops.cpl from System32 and SysWOW64, and finally the Classes keys for
        /// its GUID. Unlike the Indexing Options files method, the manifest step here does not
        /// depend on ProtectWindowsFeaturesandNetFramework.
        /// </summary>
        private void RemoveAccessories_ControlPanelInfraredFiles()
        {
            string errMsg = ""; Exception ex = null;

            try
            {
                component_Removed = "windows-irprops"; folder_Removed = @"Windows\winsxs";
                // Folder search as in the Indexing Options files method. Any directory path under
                // winsxs containing "windows-irprops" is taken over and removed.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The pattern "windows-irprops" is kept, so WHERE now looks for files whose names
                // contain it under the Manifests folder.
                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start(); Remove_Process.WaitForExit();
                // Still the same pattern, applied to key names under SideBySide\Winners.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F"; Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The file name is searched recursively under System32. A copy in any subfolder
                // matches too and is deleted if it has the archive attribute.
                component_Removed = "irprops.cpl"; folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start(); Remove_Process.WaitForExit();
                // Only the root changes, so "irprops.cpl" is searched again under SysWOW64.
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start(); Remove_Process.WaitForExit();
                // This is the same GUID that RemoveAccessories_ControlPanelInfrared removes from
                // the NameSpace keys. Here its Classes keys are deleted.
                component_Removed = "A0275511-0E86-4ECA-97C2-ECD8F1221D08"; folder_Removed = @"HKLM\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F"; Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception z) { ex = z; errMsg += "" + ex.Message + ""; RemoverApply_Error(); }

            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes only the NameSpace registration for this GUID from the native and Wow6432Node
        /// views. This method deletes no files and no Classes keys.
        /// </summary>
        private void RemoveAccessories_ControlPanelInternetOptions()
        {
            string errMsg = ""; Exception ex = null;

            try
            {
                component_Removed = "A3DD4F92-658A-410F-84FD-6FBBBEF2FFFE"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F"; Remove_Process.Start(); Remove_Process.WaitForExit();
                // Reuses the GUID from the previous step. Only the registry view changes.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F"; Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception z) { ex = z; errMsg += "" + ex.Message + ""; RemoverApply_Error(); }

            // Reports totalCompo as the progress value, as every method here does, after either
            // the normal path or the error path.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

    }
}
