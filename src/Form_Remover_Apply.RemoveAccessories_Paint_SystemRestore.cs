/*
 * Removes Windows components from a file tree rooted at WR8_MountFolder and from registry keys
 * under HKLM\WR8_Software. It does this either by running command lines through the shared
 * Remove_Process or by calling the Manifests_Cleanup, Files_Cleanup and Registry_Cleanup helpers.
 * The fields component_Removed and folder_Removed carry each step's target. A method sets them,
 * then either builds an argument string from them and starts the process, or calls a helper that
 * takes no arguments. Each removal method wraps its steps in one try block, so the first exception
 * skips that method's remaining steps and calls RemoverApply_Error. Whether or not a step throws,
 * each method ends by reporting totalCompo to bGW_RemoverApply.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{
		/// <summary>
		/// All paths in the commands below are built by joining these fields, so the fields must be
		/// set before any removal method runs.
		/// </summary>
		/// <summary>
		/// WR8_MountFolder is joined with a backslash, so it should carry no trailing separator.
		/// For example, "C:\Mount" plus "Windows\winsxs" gives "C:\Mount\Windows\winsxs".
		/// </summary>
		/// <summary>
		/// These two fields are shared by every step. A step that sets only folder_Removed reuses
		/// the component_Removed left by the step before it.
		/// </summary>
		/// <summary>
		/// Paint is removed in this order: component store folders, manifests and winners, then
		/// program files, shortcuts, class registrations, single registry values and event
		/// channels.
		/// </summary>
		private void RemoveAccessories_Paint()
		{
			Exception ex = null;
			string errorMessage = null;
			try
			{
				// The first three steps share the name "windows-mspaint" and cover component store
				// folders in winsxs, then manifest files, then Winners keys, each matched by
				// containing that text in its path or name.
				component_Removed = "windows-mspaint";
				folder_Removed = "Windows\\winsxs";
				// FOR /F runs the quoted DIR command and loops over its output lines; tokens=*
				// keeps each line whole, so paths with spaces reach %X intact, and a single
				// percent sign works because this runs as a /C command line, not a batch file. DIR
				// /A:D /B /S lists every subfolder by full path, and ^| escapes the pipe so it
				// belongs to the inner command, where findstr keeps lines containing the text,
				// case-sensitively. For each match, & chains the ownership change, the
				// full-control grant and two RD calls, each running whatever the result of the one
				// before.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				// WaitForExit makes each command finish before the next Arguments are set and the
				// same Process object is started again, so the steps in this method run strictly
				// in order.
				Remove_Process.WaitForExit();
				folder_Removed = "Windows\\winsxs\\Manifests";
				// WHERE /r searches Manifests recursively for file names matching
				// *windows-mspaint* and prints full paths. SetACL then takes the same two
				// permission steps on each file with -ot file. Finally, DEL /F /Q /A:A deletes the
				// file, forcing read-only files and not prompting, but only when the file carries
				// the archive attribute.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// This path is a registry key, so it is not joined to WR8_MountFolder. REG QUERY
				// /S /K /F searches every subkey below Winners for key names containing the text,
				// SetACL runs with -ot reg on each found key, and REG DELETE /F removes that key
				// with its subkeys without asking.
				folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// A shorter name widens the match: with the pattern *mspaint*, WHERE /r under
				// System32 would find both System32\mspaint.exe and a file such as
				// System32\en-US\mspaint.exe.mui, and each hit is deleted. The value stays
				// "mspaint" for the SysWOW64 step below.
				component_Removed = "mspaint";
				folder_Removed = "Windows\\System32";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = "Windows\\SysWOW64";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// "Paint.lnk" serves three searches. It is a file pattern in the common
				// Accessories start menu folder, and then text looked for in folder paths under
				// the default user's start menu and under ServiceProfiles, where any folder whose
				// full path contains it is removed whole.
				component_Removed = "Paint.lnk";
				folder_Removed = "ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Accessories";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = "Users\\Default\\AppData\\Roaming\\Microsoft\\Windows\\Start Menu";
				// RD /S /Q removes the folder and everything inside it without asking; the second
				// RD on the same path acts on whatever the first left in place.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = "Windows\\ServiceProfiles";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Each of these three searches scans all of HKLM\WR8_Software\Classes for key
				// names containing its string, so a match at any depth is deleted together with
				// its subkeys.
				component_Removed = "D3E34B21-9D75-101A-8C3D-00AA001A1652";
				folder_Removed = "HKLM\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "0003000a-0000-0000-C000-000000000046";
				folder_Removed = "HKLM\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "mspaint.exe";
				folder_Removed = "HKLM\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Below Applets the pattern *Paint* matches any key name containing Paint, so
				// every such key there is removed along with its subkeys.
				component_Removed = "Paint";
				folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Applets";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "Paint";
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\RegisteredApplications";
				// From here the steps delete single values instead of searched keys. SetACL takes
				// ownership of and grants full control on the key named in folder_Removed, then
				// REG DELETE /V removes only the value named by component_Removed, leaving the key
				// and its other values in place.
				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// This value name contains forward slashes and is passed in quotes, so REG DELETE
				// receives it as one name.
				component_Removed = "COMMONSTART/Programs/Accessories/Paint.lnk";
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\App Management\\WindowsFeatureCategories";
				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// component_Removed is left from the step above but not used here: without /V, REG
				// DELETE removes the whole ShellNew key under .bmp with its subkeys.
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\.bmp\\ShellNew";
				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Two values in the same InboxApp key are deleted one after the other, each
				// needing its own REG DELETE /V, since one call removes one named value.
				component_Removed = "56230F2FD0CC3EB4_Paint_lnk_x86.lnk";
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "56230F2FD0CC3EB4_Paint_lnk_amd64.lnk";
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// The three channel keys differ only in the suffix after the slash, and each is
				// deleted whole, with its subkeys, by REG DELETE without /V.
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\WINEVT\\Channels\\Microsoft-Windows-MSPaint/Admin";
				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\WINEVT\\Channels\\Microsoft-Windows-MSPaint/Diagnostic";
				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\WINEVT\\Channels\\Microsoft-Windows-MSPaint/Debug";
				Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Close releases the resources tied to Remove_Process after the last step; it is
				// reached only when no step threw.
				Remove_Process.Close();
			}
			catch (Exception ex2)
			{
				// Any exception from the steps above lands here and ends the remaining steps; its
				// message is kept in a local and RemoverApply_Error is called without arguments.
				ex = ex2;
				errorMessage = "" + ex.Message + "";
				RemoverApply_Error();
			}
			// Progress is reported after the try/catch, so totalCompo reaches bGW_RemoverApply
			// whether the steps finished or one failed.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}

        /// <summary>
        /// Removes three component names through Manifests_Cleanup, then twext.dll and its language
        /// file from System32 and SysWOW64, the PreviousVersions policy template pair, and a set of
        /// shell handler and class keys, all through helpers that take no arguments.
        /// </summary>
        private void RemoveAccessories_PreviousVersions()
        {
            Exception exception1;
            string errorMessage = null;
            exception1 = null;
            try
            {
                // Manifests_Cleanup takes no arguments, so the value set in component_Removed just
                // before each call is the only value this method changes between these three
                // calls.
                this.component_Removed = "windows-twext";
                Manifests_Cleanup();

                this.component_Removed = "windows-p..sions-adm.resources";
                Manifests_Cleanup();

                this.component_Removed = "windows-previousversions";
                Manifests_Cleanup();


                this.component_Removed = "twext.dll";
                // Here folder_Removed holds a path ending in the file name, not a folder to
                // search, and Files_Cleanup is called once per location while component_Removed
                // stays the same.
                this.folder_Removed = "Windows\\System32\\" + this.component_Removed + "";
                Files_Cleanup();

                this.folder_Removed = "Windows\\SysWOW64\\" + this.component_Removed + "";
                Files_Cleanup();


                // Appending to the current value builds the language file name: "twext.dll"
                // becomes "twext.dll.mui", and if Language_Extract held en-US the next path would
                // be Windows\System32\en-US\twext.dll.mui.
                this.component_Removed = "" + this.component_Removed + ".mui";

                this.folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + this.component_Removed + "";
                Files_Cleanup();

                this.folder_Removed = "Windows\\SysWOW64\\" + Language_Extract + "\\" + this.component_Removed + "";
                Files_Cleanup();


                this.component_Removed = "PreviousVersions";
                // The policy template keeps the base name and changes the extension:
                // Windows\PolicyDefinitions\PreviousVersions.admx here, and the matching .adml in
                // the Language_Extract subfolder below.
                this.folder_Removed = "Windows\\PolicyDefinitions\\" + this.component_Removed + ".admx";
                Files_Cleanup();

                this.folder_Removed = "Windows\\PolicyDefinitions\\" + Language_Extract + "\\" + this.component_Removed + ".adml";
                Files_Cleanup();


                // For Registry_Cleanup, component_Removed holds a complete key path, not a name to
                // search for, and folder_Removed still holds the .adml path from before. The
                // handler entries under each shell class go first, and the CLSID keys themselves
                // follow further down.
                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\AllFilesystemObjects\\shellex\\ContextMenuHandlers\\{596AB062-B4D2-4215-9F74-E9109B0A8153}";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\AllFilesystemObjects\\shellex\\PropertySheetHandlers\\{596AB062-B4D2-4215-9F74-E9109B0A8153}";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{450D8FBA-AD25-11D0-98A8-0800361B1103}\\shellex\\ContextMenuHandlers\\{596AB062-B4D2-4215-9F74-E9109B0A8153}";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{450D8FBA-AD25-11D0-98A8-0800361B1103}\\shellex\\PropertySheetHandlers\\{596AB062-B4D2-4215-9F74-E9109B0A8153}";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Directory\\shellex\\ContextMenuHandlers\\{596AB062-B4D2-4215-9F74-E9109B0A8153}";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Directory\\shellex\\PropertySheetHandlers\\{596AB062-B4D2-4215-9F74-E9109B0A8153}";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Drive\\shellex\\ContextMenuHandlers\\{596AB062-B4D2-4215-9F74-E9109B0A8153}";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Drive\\shellex\\PropertySheetHandlers\\{596AB062-B4D2-4215-9F74-E9109B0A8153}";
                Registry_Cleanup();

                // Class keys are removed in pairs, once under Classes\CLSID and once under
                // Classes\Wow6432Node\CLSID, the location that holds 32-bit registrations on
                // 64-bit Windows.
                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{450D8FBA-AD25-11D0-98A8-0800361B1103}\\shellex\\ContextMenuHandlers\\{596AB062-B4D2-4215-9F74-E9109B0A8153}";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{450D8FBA-AD25-11D0-98A8-0800361B1103}\\shellex\\PropertySheetHandlers\\{596AB062-B4D2-4215-9F74-E9109B0A8153}";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{596AB062-B4D2-4215-9F74-E9109B0A8153}";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{596AB062-B4D2-4215-9F74-E9109B0A8153}";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{9DB7A13C-F208-4981-8353-73CC61AE2783}";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{9DB7A13C-F208-4981-8353-73CC61AE2783}";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{a3c3d402-e56c-4033-95f7-4885e80b0111}";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{a3c3d402-e56c-4033-95f7-4885e80b0111}";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{f8c2ab3b-17bc-41da-9758-339d7dbf2d88}";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{f8c2ab3b-17bc-41da-9758-339d7dbf2d88}";
                Registry_Cleanup();

                // The last key removed is the Previous.Versions class key under Classes.
                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Previous.Versions";
                Registry_Cleanup();
            }

            catch (Exception exception1Temp)
            {
                exception1 = exception1Temp;
                errorMessage = "" + exception1.Message + "";
                // A helper that throws ends the remaining cleanup calls; RemoverApply_Error runs,
                // and progress is still reported below.
                RemoverApply_Error();
            }


            // Reporting after the catch means progress is sent once per call, on success and on
            // failure alike.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

		/// <summary>
		/// Removes the "windows-eudcedit" store folders, manifests and Winners keys, then files
		/// whose names contain "eudcedit" under System32, SysWOW64 and winsxs, with the same
		/// command forms as RemoveAccessories_Paint.
		/// </summary>
		private void RemoveAccessories_PrivateCharacterEditor()
		{
			Exception ex = null;
			string errorMessage = null;
			try
			{
				component_Removed = "windows-eudcedit";
				folder_Removed = "Windows\\winsxs";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				folder_Removed = "Windows\\winsxs\\Manifests";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// The shorter name "eudcedit" lets the WHERE searches below match any file whose
				// name holds that text, including language files in subfolders.
				component_Removed = "eudcedit";
				folder_Removed = "Windows\\System32";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				folder_Removed = "Windows\\SysWOW64";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				// This step searches winsxs with WHERE instead of DIR, so it deletes files there
				// whose names contain "eudcedit" rather than whole folders.
				folder_Removed = "Windows\\winsxs";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				Remove_Process.Close();
			}
			catch (Exception ex2)
			{
				ex = ex2;
				errorMessage = "" + ex.Message + "";
				// A failing step ends the rest of this method's steps and calls
				// RemoverApply_Error.
				RemoverApply_Error();
			}
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
		/// <summary>
		/// Runs the folder, manifest and Winners steps twice, first for "windows-recoverydrive" and
		/// then for "windows-r..verydrive.resources", then deletes files whose names contain
		/// "RecoveryDrive" from System32 and SysWOW64.
		/// </summary>
		private void RemoveAccessories_RecoveryDriveCreator()
		{
			Exception ex = null;
			string errorMessage = null;
			try
			{
				component_Removed = "windows-recoverydrive";
				folder_Removed = "Windows\\winsxs";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				folder_Removed = "Windows\\winsxs\\Manifests";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				component_Removed = "windows-r..verydrive.resources";
				// folder_Removed is set back to winsxs so the three store steps repeat with the
				// second component name.
				folder_Removed = "Windows\\winsxs";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();
				folder_Removed = "Windows\\winsxs\\Manifests";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// "RecoveryDrive" is matched as *RecoveryDrive* against file names below System32
				// and SysWOW64, recursing into their subfolders.
				component_Removed = "RecoveryDrive";
				folder_Removed = "Windows\\System32";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				folder_Removed = "Windows\\SysWOW64";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				Remove_Process.Close();
			}
			catch (Exception ex2)
			{
				ex = ex2;
				errorMessage = "" + ex.Message + "";
				// A failing step ends the remaining steps here, and progress is still reported
				// below.
				RemoverApply_Error();
			}
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
		/// <summary>
		/// Removes System Restore: its component, then the restore wizard and its engine with their
		/// language files.
		/// </summary>
		private void RemoveAccessories_SystemRestore()
		{
			Exception ex = null;
			string errorMessage = null;
			try
			{
				component_Removed = "windows-systemrestore-main";
				// Manifests_Cleanup gets only the component name; the file steps below each set a
				// path ending in the file name before calling Files_Cleanup.
				Manifests_Cleanup();

				component_Removed = "rstrui.exe";
				folder_Removed = "Windows\\System32\\" + component_Removed + "";
				Files_Cleanup();
				// As in RemoveAccessories_PreviousVersions, "rstrui.exe" becomes "rstrui.exe.mui"
				// inside the Language_Extract folder of System32; only System32 paths are given
				// for these files.
				component_Removed = "" + component_Removed + ".mui";
				folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + component_Removed + "";
				Files_Cleanup();

				component_Removed = "srcore.dll";
				folder_Removed = "Windows\\System32\\" + component_Removed + "";
				Files_Cleanup();
				// The suffix is appended to the current value, so component_Removed must hold
				// "srcore.dll" when this runs, giving "srcore.dll.mui".
				component_Removed = "" + component_Removed + ".mui";
				folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + component_Removed + "";
				Files_Cleanup();
			}
			catch (Exception ex2)
			{
				ex = ex2;
				errorMessage = "" + ex.Message + "";
				// An exception from any cleanup call skips the remaining file steps and calls
				// RemoverApply_Error.
				RemoverApply_Error();
			}
			// Progress goes to bGW_RemoverApply after the catch, so it is reported even when a
			// step failed.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
	}
}
