/*
 * Strips components from a Windows image mounted at WR8_MountFolder, and from keys under
 * HKLM\WR8_Software, by running cmd-style /C command lines through the shared Remove_Process. Each
 * step sets the shared fields component_Removed (a name fragment or GUID) and folder_Removed
 * (where to search). It then builds a FOR /F loop that lists every match, gives ownership of each
 * match to SID S-1-5-32-544 (the built-in Administrators group) with SetACL.exe from Folder_Apps,
 * grants that group full control, and deletes the match. Commands are started in small batches,
 * each ended by WaitForExit. Each method then closes the process and reports totalCompo as
 * progress after its try block.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply:Form
    {
        #region RemoveAccessories_ControlPanelUserAccountsFiles
        /// <summary>
        /// Removes the user-accounts pieces in four groups: WinSxS folders, manifests and
        /// SideBySide Winners keys whose names contain "windows-usercpl"; then files named like
        /// usercpl.dll in System32 and SysWOW64; then Classes keys for a list of GUIDs. A batch of
        /// up to three commands is started before each WaitForExit.
        /// </summary>
        private void RemoveAccessories_ControlPanelUserAccountsFiles() {
            string _error = null;
            Exception EX = null;
            try {
                // Both fields are read into every command built below until the next assignment
                // overwrites them. For file searches folder_Removed is relative to
                // WR8_MountFolder; for registry searches it is a full key path.
                this.component_Removed = "windows-usercpl";
                this.folder_Removed = "Windows" + @"\WinSxS";
                // DIR /A:D /B /S prints every subfolder as a bare full path, one per line, and the
                // escaped ^| keeps the pipe inside the quoted inner command. findstr /C: matches
                // the fragment as a literal, case-sensitive substring, so a folder named
                // x_windows-usercpl_y passes but X_WINDOWS-USERCPL_Y does not. "tokens=* delims= "
                // hands each whole line, spaces included, to %X. SetACL first takes ownership and
                // then adds a full-control ACE, with -rec cont_obj carrying both down to
                // subfolders and files, so that RD /S /Q can delete the tree.
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Start launches the command without waiting. Arguments for the next step are read
                // only when the next Start is called, so reassigning them here does not change the
                // command already running.
                this.Remove_Process.Start();
                this.folder_Removed = @"Windows\WinSxS\Manifests";
                // WHERE /r searches the folder tree for files and prints full paths. The pattern
                // has a wildcard on both sides, so any file name containing the fragment matches.
                // DEL /F also removes read-only files, and /Q suppresses prompts. /A:A limits
                // deletion to files that have the archive attribute, so a match without it stays
                // on disk.
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                // Registry steps add no mount-folder prefix: they act on the key path as written.
                // REG QUERY /S /K /F searches all subkeys, matching key names only, and prints
                // full key paths. If the key does not exist, REG writes its error to stderr, which
                // FOR /F does not read, so nothing is deleted. -ot reg switches SetACL to registry
                // objects, and REG DELETE /F removes each key and its subkeys without prompting.
                this.folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                // WaitForExit blocks only on the process most recently started on Remove_Process,
                // here the Winners registry command. It marks the boundary before the next group's
                // fields are set.
                this.Remove_Process.WaitForExit();
                // The pattern "*usercpl.dll*" also matches names such as usercpl.dll.mui, which
                // WHERE /r finds in language subfolders, so these are deleted too.
                this.component_Removed = "usercpl.dll";
                this.folder_Removed = @"Windows\System32";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                // component_Removed is kept from the previous step, so the same file name is
                // searched under SysWOW64.
                this.folder_Removed = @"Windows\SysWOW64";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // From here on, each step changes only component_Removed to a GUID and searches
                // under HKLM\WR8_Software\Classes. The pattern has a wildcard on both sides, so
                // key names that wrap the GUID in braces still match. REG QUERY /F ignores case
                // unless /C is given, so mixed-case GUIDs such as the one below with "4f86" match
                // either case.
                this.component_Removed = "60632754-c523-4b62-b45c-4172da012619";
                this.folder_Removed = @"HKLM\WR8_Software\Classes";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // GUID keys are started in batches of up to three, each closed by a WaitForExit on
                // the last command of the batch.
                this.component_Removed = "189255E0-6EF0-41C5-8A1E-3B391D691215";
                this.folder_Removed = @"HKLM\WR8_Software\Classes";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.component_Removed = "29D365AE-D23B-4004-8658-5ED2A59CD77C";
                this.folder_Removed = @"HKLM\WR8_Software\Classes";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.component_Removed = "5BE4911E-3D99-4546-898D-7EE70201C519";
                this.folder_Removed = @"HKLM\WR8_Software\Classes";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.component_Removed = "86d5eb8a-859f-4c7b-a76b-2bd819b7a850";
                this.folder_Removed = @"HKLM\WR8_Software\Classes";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.component_Removed = "9b4e5207-9539-4258-b4a0-4e70e9e565ec";
                this.folder_Removed = @"HKLM\WR8_Software\Classes";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.component_Removed = "A5EAE54D-9886-4B8D-AA78-EAFF38D011CA";
                this.folder_Removed = @"HKLM\WR8_Software\Classes";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.component_Removed = "ABBB0332-21FC-4F9A-BBF0-C329B38611D9";
                this.folder_Removed = @"HKLM\WR8_Software\Classes";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.component_Removed = "bd3739e8-3cf5-45fb-9cc3-28163c2e9ffd";
                this.folder_Removed = @"HKLM\WR8_Software\Classes";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.component_Removed = "CE510457-55EC-4f86-91BE-323BC91AC34F";
                this.folder_Removed = @"HKLM\WR8_Software\Classes";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.component_Removed = "E54E4714-22AE-40c5-BB24-F839845C7C98";
                this.folder_Removed = @"HKLM\WR8_Software\Classes";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.component_Removed = "15fc1bac-8d83-4e87-8cc2-a70c9f66f943";
                this.folder_Removed = @"HKLM\WR8_Software\Classes";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Close releases the resources tied to the last started process. The next removal
                // method calls Start again on the same Remove_Process component.
                this.Remove_Process.Close();
            } catch(Exception ex) {
                // An exception from Start or WaitForExit ends the try block at once, so every
                // later step in this method is skipped. Only RemoverApply_Error is called.
                EX = ex;
                _error = "" + EX.Message + "";
                this.RemoverApply_Error();
            }
            // Runs whether the steps finished or an exception was caught. It passes the shared
            // totalCompo, not a value computed in this method.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
        #endregion
        #region RemoveAccessories_ControlPanelViewAvailableNetworks
        /// <summary>
        /// Removes the key or keys that contain one GUID under the Explorer ControlPanel NameSpace
        /// key, in both the native and the Wow6432Node views. The long HKEY_LOCAL_MACHINE root is
        /// accepted by REG the same way as HKLM.
        /// </summary>
        private void RemoveAccessories_ControlPanelViewAvailableNetworks() {
            string _error = null;
            Exception EX = null;
            try {
                this.component_Removed = "38A98528-6CBF-4CA9-8DC0-B1E1D10F7B1B";
                // The path is a full key under the WR8_Software root. Matches are searched by key
                // name, so only subkeys whose names contain the GUID are removed.
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                // Same GUID searched in the 32-bit view. Both commands are started before the
                // single wait below.
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.Remove_Process.Close();
            } catch(Exception ex) {
                EX = ex;
                _error = "" + EX.Message + "";
                this.RemoverApply_Error();
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
        #endregion
        #region RemoveAccessories_ControlPanelViewAvailableNetworksFiles
        /// <summary>
        /// Mirrors the user-accounts file removal for the "windows-van" fragment and van.dll, then
        /// adds perftrack and schema files and two Classes GUIDs. The first of those GUIDs is the
        /// same one the NameSpace method removes.
        /// </summary>
        private void RemoveAccessories_ControlPanelViewAvailableNetworksFiles() {
            string _error = null;
            Exception EX = null;
            try {
                // findstr is case-sensitive, so only WinSxS folder names containing this exact
                // lower-case fragment are removed.
                this.component_Removed = "windows-van";
                this.folder_Removed = @"Windows\WinSxS";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                this.Remove_Process.Start();
                this.folder_Removed = @"Windows\WinSxS\Manifests";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // "*van.dll*" matches any file name that contains van.dll, for example
                // van.dll.mui, in System32 and then SysWOW64.
                this.component_Removed = "van.dll";
                this.folder_Removed = @"Windows\System32";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.folder_Removed = @"Windows\SysWOW64";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                // Searched under wdi\perftrack in System32 and then SysWOW64. If either folder is
                // missing, WHERE reports the error on stderr and that loop runs no deletions.
                this.component_Removed = "Microsoft-Windows-VAN.ptxml";
                this.folder_Removed = @"Windows\System32\wdi\perftrack";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.folder_Removed = @"Windows\SysWOW64\wdi\perftrack";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // The schema file is removed from its own folder as a separate batch before the
                // registry steps.
                this.component_Removed = "AvailableNetworkInfo.xsd";
                this.folder_Removed = @"Windows\schemas\AvailableNetwork";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + @"\" + this.folder_Removed + "\" \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                // Same GUID as the NameSpace removal, here searched under Classes so that matching
                // class keys are deleted too.
                this.component_Removed = "38A98528-6CBF-4CA9-8DC0-B1E1D10F7B1B";
                this.folder_Removed = @"HKLM\WR8_Software\Classes";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.component_Removed = "5326dddc-ec38-428d-b219-ce6dadb35de3";
                this.folder_Removed = @"HKLM\WR8_Software\Classes";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.Remove_Process.Close();
            } catch(Exception ex) {
                EX = ex;
                _error = "" + EX.Message + "";
                this.RemoverApply_Error();
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
        #endregion
        #region RemoveAccessories_ControlPanelWindowsAnytimeUpgrade
        /// <summary>
        /// Removes one GUID from three roots in a single batch: Classes, the native NameSpace key
        /// and the Wow6432Node NameSpace key. There is one wait after the third command.
        /// </summary>
        private void RemoveAccessories_ControlPanelWindowsAnytimeUpgrade() {
            string _error = null;
            Exception EX = null;
            try {
                this.component_Removed = "BE122A0E-4503-11DA-8BDE-F66BAD1E3F3A";
                this.folder_Removed = @"HKLM\WR8_Software\Classes";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                // component_Removed keeps the GUID set above; only the search root changes for
                // this step and the next.
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + "\" /S /K /F \"*" + this.component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.Remove_Process.Close();
            } catch(Exception ex) {
                EX = ex;
                _error = "" + EX.Message + "";
                this.RemoverApply_Error();
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
        #endregion
    }
}
