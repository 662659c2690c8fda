/*
 * Removes Windows components from an image mounted at WR8_MountFolder by running shell commands
 * through the shared Remove_Process object, with one private method per component group. Each step
 * stores a search term in component_Removed and a search root in folder_Removed. It then builds a
 * FOR /F command line that lists the matching folders, files or registry keys. For each match, the
 * command makes the Administrators group (S-1-5-32-544) the owner, grants that group full control,
 * and deletes the match. Several commands are started before each WaitForExit call. Every method
 * ends by passing totalCompo to bGW_RemoverApply.ReportProgress, whether or not an exception
 * reached RemoverApply_Error.
 */
using System;
using System.Windows.Forms;

namespace BelraTro {
	public partial class Form_Remover_Apply : Form {
		// WinReducer - Apply Removal
		#region WinReducer - Apply Removal
		// Remove Accessories - Control Panel : Recovery Files
		private void RemoveAccessories_ControlPanelRecoveryFiles() {
			Exception error = null;
			// Everything up to Close sits in one try block. An exception from any Start or
			// WaitForExit skips the remaining steps, including Close, and goes straight to
			// RemoverApply_Error.
			try {
                // Takeown the Folder
                component_Removed = "windows-recoverycenter-core";
                // This is a relative path, and the command prefixes WR8_MountFolder to it. With a
                // mount folder of C:\Mount, for example, the search root becomes
                // C:\Mount\Windows\WinSxS.
                folder_Removed = "Windows\\WinSxS";
                // DIR /A:D /B /S prints the full path of every directory under the root, and
                // findstr /C: keeps only the lines containing component_Removed. FOR /F with
                // tokens=* hands each whole line, spaces included, to %X. For each path, SetACL
                // first sets the owner and then grants full control, recursively over containers
                // and objects (-rec cont_obj). Only after that does RD remove the tree. The ^
                // escapes the pipe so that it belongs to the FOR's inner command rather than
                // splitting the outer command line.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Start launches a new process with the current StartInfo and returns without
                // waiting. Reassigning Arguments next does not change the command already
                // launched.
                Remove_Process.Start();

                // Remove the .manifest FILES
                folder_Removed = "Windows\\WinSxS\\Manifests";
                // WHERE /r searches the Manifests folder recursively for files whose names match
                // *component_Removed* and prints their full paths. DEL /F also removes read-only
                // files, /Q skips prompts, and /A:A limits deletion to files that have the archive
                // attribute set.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                // This runs alongside the folder command started above; nothing waits for either
                // one before the registry command is launched.
                Remove_Process.Start();

                // Remove the .manifest REGISTRIES
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // In the registry step the key path has no WR8_MountFolder prefix and names
                // HKLM\WR8_Software, so REG QUERY finds matches only if a hive is loaded under
                // that name. /S /K /F with *name* lists every subkey whose name contains
                // component_Removed. SetACL takes -ot reg here instead of file, and REG DELETE /F
                // removes each key without asking.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                // Takeown the Folder
                component_Removed = "windows-r..erycenter.resources";
                // The same folder, manifest and Winners-key sequence now runs for the second
                // search term, which is used exactly as written.
                folder_Removed = "Windows\\WinSxS";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();

				// Remove the .manifest FILES
				folder_Removed = "Windows\\WinSxS\\Manifests";
				// component_Removed is kept from the folder step, so the manifest pattern wraps
				// the same term in asterisks.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();

				// Remove the .manifest REGISTRIES
				folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // WaitForExit blocks only on the process most recently started through
                // Remove_Process, which here is the Winners registry command. The five commands
                // launched earlier in this method have no wait of their own.
                Remove_Process.WaitForExit();

                // Takeown the File/Registry
                component_Removed = "recovery.dll";
                // component_Removed now holds a file name, so the WHERE pattern *recovery.dll*
                // matches any file whose name contains that text.
                folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                // The file removal repeats for SysWOW64, with component_Removed unchanged from the
                // System32 step.
                folder_Removed = "Windows\\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // This waits for the SysWOW64 command; the System32 command started just before it
                // runs without a separate wait.
                Remove_Process.WaitForExit();

                // Remove the CLSIDs
                // 9FE63AFD-59CF-4419-9775-ABCC3849F861
                component_Removed = "9FE63AFD-59CF-4419-9775-ABCC3849F861";
                // Each GUID is matched as a substring of key names anywhere under
                // HKLM\WR8_Software\Classes. Any key whose name contains it, at any depth, is
                // therefore owned, opened up and deleted.
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // This waits on the first CLSID command before the next GUID is queued.
                Remove_Process.WaitForExit();
                // 94AB5C27-C954-4218-B0A1-29640412EFBE
                component_Removed = "94AB5C27-C954-4218-B0A1-29640412EFBE";
                // folder_Removed is set to the same Classes path for every GUID; only
                // component_Removed changes between these blocks.
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                // There is no wait after this Start, so this command and the next one run
                // concurrently until the WaitForExit that follows the third GUID.
                Remove_Process.Start();
                // 9BCE6E2B-116B-420F-928B-5356D1629979
                component_Removed = "9BCE6E2B-116B-420F-928B-5356D1629979";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // 9EBB177D-0161-4e2c-81B0-E15D586CFC9F
                component_Removed = "9EBB177D-0161-4e2c-81B0-E15D586CFC9F";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // This waits for the third GUID's command; the two started before it since the
                // last wait are not awaited individually.
                Remove_Process.WaitForExit();
                // ae2079d8-d764-4d79-ab4d-3543847a1a2c
                component_Removed = "ae2079d8-d764-4d79-ab4d-3543847a1a2c";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                // This Start is also left without a wait; only the command for the last GUID is
                // awaited below.
                Remove_Process.Start();
                // 9200689A-F979-4eea-8830-0E1D6B74821F
                component_Removed = "9200689A-F979-4eea-8830-0E1D6B74821F";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // The wait on the final GUID command happens before Close releases the resources
                // tied to the last started process.
                Remove_Process.WaitForExit();

				// Close the process
				Remove_Process.Close();
			} catch (Exception err) { error = err; RemoverApply_Error(); }
			// This call sits after the try/catch, so totalCompo is reported even when a step threw
			// and RemoverApply_Error ran.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
		// Remove Accessories - Control Panel : Region and Language
		private void RemoveAccessories_ControlPanelRegionandLanguage() {
			Exception error = null;
			// This method does only registry work: the Control Panel NameSpace entry for one GUID
			// is removed first from the native view and then from the Wow6432Node view.
			try {
				// Remove the shortcut in the Control Panel NameSpace
				component_Removed = "62D8ED13-C9D0-4CE8-A914-47DD628FB1B0";
				// This path uses the long root name HKEY_LOCAL_MACHINE, which REG accepts the same
				// as HKLM.
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
				// The command is built from verbatim strings, where a doubled quote yields one
				// quote. The resulting text matches the escaped form used elsewhere: query keys
				// matching *GUID*, set the owner, grant full control, then delete.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on """ + "%X" + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + "%X" + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + "%X" + @""" /F";
				Remove_Process.Start();

				// Delete the shortcut in the Control Panel NameSpace (Registry Wow6432Node)
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
				// component_Removed keeps the GUID set above, so the same key name is searched
				// under the Wow6432Node branch.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on """ + "%X" + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + "%X" + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + "%X" + @""" /F";
				Remove_Process.Start();
				// Only the Wow6432Node command is awaited; the native-view command started above
				// has no wait of its own.
				Remove_Process.WaitForExit();

				// Close the process
				Remove_Process.Close();
			} catch (Exception err) { error = err; RemoverApply_Error(); }
			// As in every removal method here, progress is reported after the catch, whatever the
			// outcome.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
		// Remove Accessories - Control Panel : Region and Language Files
		private void RemoveAccessories_ControlPanelRegionandLanguageFiles() {
			Exception error = null;
			try {
                // Takeown the Folder
                component_Removed = "windows-intl";
                // The three-stage pattern from the recovery files method repeats for windows-intl:
                // WinSxS folders, then Manifests files, then SideBySide Winners keys. Because
                // findstr matches anywhere in the full path, subfolders of a matching folder are
                // listed as well.
                folder_Removed = "Windows\\WinSxS";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();

                // Remove the .manifest FILES
                folder_Removed = "Windows\\WinSxS\\Manifests";
                // The folder command started above is still running when this manifest search is
                // launched.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                // Remove the .manifest REGISTRIES
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Only the Winners registry command is awaited; the folder and manifest commands
                // launched before it run without a wait of their own.
                Remove_Process.WaitForExit();

                // Takeown the File/Registry
                component_Removed = "intl.cpl";
                // intl.cpl is matched as *intl.cpl* against file names under System32 here, and
                // under SysWOW64 below.
                folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                folder_Removed = "Windows\\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // This waits for the SysWOW64 deletion before the CLSID stage starts.
                Remove_Process.WaitForExit();

				// Remove the CLSIDs in the Registries
				// 62D8ED13-C9D0-4CE8-A914-47DD628FB1B0
				component_Removed = "62D8ED13-C9D0-4CE8-A914-47DD628FB1B0";
				// This GUID is the same one whose NameSpace entry
				// RemoveAccessories_ControlPanelRegionandLanguage deletes; this step removes the
				// keys under Classes that carry it.
				folder_Removed = "HKLM\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				// This waits for the Classes deletion so it has finished before Close runs.
				Remove_Process.WaitForExit();

				// Close the process
				Remove_Process.Close();
			} catch (Exception err) { error = err; RemoverApply_Error(); }
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
		// Remove Accessories - Control Panel : Secure Startup
		private void RemoveAccessories_ControlPanelSecureStartup() {
			Exception error = null;
			// component_Removed is set once to the CLSID and then reused unchanged by both
			// NameSpace queries below, so these three steps must stay in this order.
			try {
				// Remove the CLSIDs in the Registries
				// D9EF8727-CAC2-4e60-809E-86F80A666C91
				component_Removed = "D9EF8727-CAC2-4e60-809E-86F80A666C91";
				folder_Removed = "HKLM\\WR8_Software\\Classes";
				// Any Classes key whose name contains the GUID is owned, opened up and deleted.
				// This Start is not awaited before the NameSpace commands begin.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();

				// Remove the shortcut in the Control Panel NameSpace
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
				// This is the same GUID, now searched under the native Control Panel NameSpace key
				// of the loaded hive.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on """ + "%X" + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + "%X" + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + "%X" + @""" /F";
				Remove_Process.Start();

				// Delete the shortcut in the Control Panel NameSpace (Registry Wow6432Node)
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
				// The Wow6432Node copy of the NameSpace key is searched with the same GUID.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on """ + "%X" + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + "%X" + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + "%X" + @""" /F";
				Remove_Process.Start();
				// Only the Wow6432Node command is awaited before Close; the two commands launched
				// earlier in this method have no wait of their own.
				Remove_Process.WaitForExit();

				// Close the process
				Remove_Process.Close();
			} catch (Exception err) { error = err; RemoverApply_Error(); }
			// Progress is reported after the try/catch, so it happens even when a step failed.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
		// Remove Accessories - Control Panel : Sensors
		private void RemoveAccessories_ControlPanelSensors() {
			Exception error = null;
			// The layout matches the Secure Startup method: one CLSID is removed from Classes,
			// then from both NameSpace views, with the GUID kept in component_Removed throughout.
			try {
				// Remove the CLSIDs in the Registries
				// E9950154-C418-419e-A90A-20C5287AE24B
				component_Removed = "E9950154-C418-419e-A90A-20C5287AE24B";
				folder_Removed = "HKLM\\WR8_Software\\Classes";
				// The Classes deletion for this GUID is started without a wait before the
				// NameSpace queries.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();

				// Remove the shortcut in the Control Panel NameSpace
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
				// component_Removed still holds the Classes GUID, which is now looked up as a
				// NameSpace subkey name.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on """ + "%X" + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + "%X" + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + "%X" + @""" /F";
				Remove_Process.Start();

				// Delete the shortcut in the Control Panel NameSpace (Registry Wow6432Node)
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
				// The same lookup runs under Wow6432Node.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on """ + "%X" + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + "%X" + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + "%X" + @""" /F";
				Remove_Process.Start();
				// Only this last command is awaited; the Classes and native NameSpace commands run
				// without their own wait.
				Remove_Process.WaitForExit();

				// Close the process
				Remove_Process.Close();
			} catch (Exception err) { error = err; RemoverApply_Error(); }
			// totalCompo is reported regardless of whether an exception was caught.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
		// Remove Accessories - Control Panel : Set User Defaults
		private void RemoveAccessories_ControlPanelSetUserDefaults() {
			Exception error = null;
			// Unlike the Secure Startup and Sensors methods, this one waits right after the
			// Classes deletion, so that command finishes before the NameSpace commands start.
			try {
				// Remove the CLSIDs in the Registries
				// 17cd9488-1228-4b2f-88ce-4298e93e0966
				component_Removed = "17cd9488-1228-4b2f-88ce-4298e93e0966";
				folder_Removed = "HKLM\\WR8_Software\\Classes";
				// Any key under Classes whose name contains this lowercase GUID is owned, given
				// full control and deleted.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				// This waits for the Classes command before component_Removed is reused for the
				// NameSpace searches.
				Remove_Process.WaitForExit();

				// Delete the shortcut in the Control Panel NameSpace
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
				// The native NameSpace key is searched for the same GUID that is still held in
				// component_Removed.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on """ + "%X" + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + "%X" + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + "%X" + @""" /F";
				Remove_Process.Start();

				// Delete the shortcut in the Control Panel NameSpace (Registry Wow6432Node)
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
				// The Wow6432Node NameSpace key is searched for the same GUID.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + @"\SetACL.exe -on """ + "%X" + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + "%X" + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + "%X" + @""" /F";
				Remove_Process.Start();
				// Only the Wow6432Node command is awaited; the native NameSpace command started
				// above has no wait of its own.
				Remove_Process.WaitForExit();

				// Close the process
				Remove_Process.Close();
			} catch (Exception err) { error = err; RemoverApply_Error(); }
			// As in the other methods, progress is reported with totalCompo after the try/catch,
			// whatever the outcome.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
		#endregion WinReducer - Apply Removal
	}
}
