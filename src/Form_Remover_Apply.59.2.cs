/*
 * Removes components from a Windows image mounted under WR8_MountFolder by building cmd-style FOR
 * /F loops and running them through the shared Remove_Process object. Each method sets the shared
 * fields component_Removed (a search pattern) and folder_Removed (a folder under the mount, or a
 * key under HKLM\WR8_Software), then builds Arguments that list matches with DIR, WHERE or REG
 * QUERY. For each match, SetACL makes the Administrators group (S-1-5-32-544) owner with full
 * control, and the item is then deleted. Each Arguments string is built from the field values set
 * just before it, and WaitForExit follows only some Start calls. Every method closes the process,
 * sends exceptions to RemoverApply_Error and reports totalCompo to bGW_RemoverApply.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /****************************************/
        /*           Remover Functions          */
        /****************************************/
        #region Remover Functions

        void RemoveAccessories_ControlPanelUserAccountsFiles()
        {
            //Variables
            string errorMessage = null;
            // Assigned only in the catch block below, together with errorMessage.
            Exception exception = null;

            // Every step runs inside this try, so an exception skips the remaining steps of this
            // method but not the progress report after the catch.
            try
            {
                //Remove Process

                component_Removed = "windows-usercpl";
                // findstr /C: does a literal, case-sensitive substring test against each full path
                // that DIR /B /S prints. A parent folder whose path contains windows-usercpl
                // therefore also matches, along with everything under it.
                folder_Removed = "Windows\\winsxs";

                //Take Ownership and Full Control permissions for (.cdf-ms) Folder Removal
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // For each directory found, ownership and then the Administrators full-control
                // entry are set recursively (-rec cont_obj) before RD. The owner may rewrite the
                // ACL, and the new ACL grants the delete. The & joins run each command even if the
                // one before it failed.
                Remove_Process.Start();

                // component_Removed keeps its value, so the manifest search below uses the pattern
                // *windows-usercpl*.
                folder_Removed = "Windows\\winsxs\\Manifests";

                //Take Ownership and Full Control permissions for (.manifest) Files Removal
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                // WHERE /r searches the folder recursively and prints full paths. DEL /A:A selects
                // only files that have the archive attribute, so a matching file without it is
                // left in place. This process is not awaited before Arguments changes again.
                Remove_Process.Start();

                //Remove Register Value(s)
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                //Take Ownership and Full Control permissions for Register Value(s) Removal
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                // REG QUERY /S /K /F with wildcards matches key names at any depth below Winners.
                // Registry paths are not prefixed with WR8_MountFolder; they name keys under
                // HKLM\WR8_Software directly, and SetACL is switched to -ot reg for them.
                Remove_Process.Start();
                // Waits only for the process started last; the earlier Start calls on this object
                // are not covered by this wait.
                Remove_Process.WaitForExit();

                //Remove Files In Use

                component_Removed = "usercpl.dll";
                // The pattern *usercpl.dll* also matches longer names, such as a usercpl.dll.mui
                // in a language subfolder, because WHERE /r descends into subfolders.
                folder_Removed = "Windows\\System32";

                //Take Ownership and Full Control permissions for Files Removal
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                // Started without waiting, so the SysWOW64 search below can run alongside it.
                Remove_Process.Start();
                // Same file pattern, now searched in the 32-bit system folder of the mounted
                // image.
                folder_Removed = "Windows\\SysWOW64";

                //Take Ownership and Full Control permissions for Files Removal
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // Waits for the SysWOW64 file pass before the registry searches start.
                Remove_Process.WaitForExit();

                //Remove Registry Values

                component_Removed = "60632754-c523-4b62-b45c-4172da012619";
                // Each GUID below is searched under the whole Classes key with /S. REG DELETE /F
                // removes every matching key together with its subkeys.
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                //Take Ownership and Full Control permissions for Register Value(s) Removal
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                // REG QUERY /F is case-insensitive by default, so upper- and lower-case GUID text
                // both match.
                Remove_Process.Start();
                // From here on, waits come after every third search, so up to three loops started
                // on this object may be running at the same time.
                Remove_Process.WaitForExit();
                // folder_Removed is reassigned to the same key each time, so every search below
                // starts from HKLM\WR8_Software\Classes.
                component_Removed = "189255E0-6EF0-41C5-8A1E-3B391D691215";
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                //Take Ownership and Full Control permissions for Register Value(s) Removal
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                // Not awaited; the wait after the third search in this group is the next one.
                Remove_Process.Start();

                // Mixed-case GUIDs such as this one still match keys stored in either case,
                // because the search ignores case.
                component_Removed = "29D365AE-D23B-4004-8658-5ED2A59CD77C";
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                //Take Ownership and Full Control permissions for Register Value(s) Removal
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                // Third search of this group; it is followed by a wait.
                component_Removed = "5BE4911E-3D99-4546-898D-7EE70201C519";
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                //Take Ownership and Full Control permissions for Register Value(s) Removal
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Waits for the 5BE4911E search only, before the next group of three starts.
                Remove_Process.WaitForExit();

                component_Removed = "86d5eb8a-859f-4c7b-a76b-2bd819b7a850";
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                //Take Ownership and Full Control permissions for Register Value(s) Removal
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                // First of the next group of three unawaited-then-awaited searches.
                Remove_Process.Start();

                component_Removed = "9b4e5207-9539-4258-b4a0-4e70e9e565ec";
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                //Take Ownership and Full Control permissions for Register Value(s) Removal
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                // The wait after this search closes the group that began with 86d5eb8a.
                component_Removed = "A5EAE54D-9886-4B8D-AA78-EAFF38D011CA";
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                //Take Ownership and Full Control permissions for Register Value(s) Removal
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Next group of three starts here and ends with the wait after CE510457.
                component_Removed = "ABBB0332-21FC-4F9A-BBF0-C329B38611D9";
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                //Take Ownership and Full Control permissions for Register Value(s) Removal
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                component_Removed = "bd3739e8-3cf5-45fb-9cc3-28163c2e9ffd";
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                //Take Ownership and Full Control permissions for Register Value(s) Removal
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                // Not awaited, like the search before it.
                Remove_Process.Start();

                component_Removed = "CE510457-55EC-4f86-91BE-323BC91AC34F";
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                //Take Ownership and Full Control permissions for Register Value(s) Removal
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Waits for the CE510457 search before the last two GUIDs.
                Remove_Process.WaitForExit();

                component_Removed = "E54E4714-22AE-40c5-BB24-F839845C7C98";
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                //Take Ownership and Full Control permissions for Register Value(s) Removal
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                // Shares the final wait with 15fc1bac.
                Remove_Process.Start();

                component_Removed = "15fc1bac-8d83-4e87-8cc2-a70c9f66f943";
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                //Take Ownership and Full Control permissions for Register Value(s) Removal
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // The last wait before Close covers only the 15fc1bac search.
                Remove_Process.WaitForExit();

                // Reached only when no step threw. It releases the Process resources before the
                // next remover method reuses Remove_Process.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                exception = ex;
                errorMessage = "" + exception.Message + "";
                // The exception is handled here so that control falls through to the progress
                // report. RemoverApply_Error receives no arguments.
                RemoverApply_Error();
            }

            //Progress Bar
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Deletes Control Panel NameSpace keys whose names contain one GUID, in both the native
        /// and Wow6432Node branches under HKLM\WR8_Software. It removes no files.
        /// </summary>
        void RemoveAccessories_ControlPanelViewAvailableNetworks()
        {
            //Variables
            string errorMessage = null;
            // Assigned only in the catch block below.
            Exception exception = null;

            // An exception skips the rest of this block but still reaches the progress report.
            try
            {
                //Remove Process

                //Remove Registry Values

                component_Removed = "38A98528-6CBF-4CA9-8DC0-B1E1D10F7B1B";
                // component_Removed is set once and reused for the second key below.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";

                //Take Ownership and Full Control permissions for Register Value(s) Removal
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                // Not awaited, so the Wow6432Node search may start while this one runs.
                Remove_Process.Start();

                // Same GUID searched again in the Wow6432Node branch.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";

                //Take Ownership and Full Control permissions for Register Value(s) Removal
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Only the second search is awaited before Close.
                Remove_Process.WaitForExit();

                // Reached only when neither search threw.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                exception = ex;
                errorMessage = "" + exception.Message + "";
                // Control continues to the progress report after this call.
                RemoverApply_Error();
            }

            //Progress Bar
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes the windows-van side-by-side folders, manifests and Winners keys, then van.dll,
        /// perftrack and schema files, and finally class keys for two GUIDs. The steps follow the
        /// same order as RemoveAccessories_ControlPanelUserAccountsFiles.
        /// </summary>
        void RemoveAccessories_ControlPanelViewAvailableNetworksFiles()
        {
            //Variables
            string errorMessage = null;
            // Assigned only in the catch block below.
            Exception exception = null;

            // An exception stops the remaining steps but not the progress report.
            try
            {
                //Remove Process

                component_Removed = "windows-van";
                // findstr /C:windows-van matches any DIR path under winsxs that contains that
                // literal, case-sensitive text, and RD then removes the whole matched folder tree.
                folder_Removed = "Windows\\winsxs";

                //Take Ownership and Full Control permissions for (.cdf-ms) Folder Removal
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                // Ownership and the ACL are set recursively before RD, and & runs each command
                // whatever the previous one returned.
                Remove_Process.Start();

                // The pattern stays windows-van, so the manifest search looks for *windows-van*.
                folder_Removed = "Windows\\winsxs\\Manifests";

                //Take Ownership and Full Control permissions for (.manifest) Files Removal
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                // DEL /A:A deletes only matching files that carry the archive attribute.
                Remove_Process.Start();

                //Remove Register Value(s)
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                //Take Ownership and Full Control permissions for Register Value(s) Removal
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                // The Winners key search is matched case-insensitively and deletes matching keys
                // with their subkeys.
                Remove_Process.Start();
                // Waits only for the Winners search; the earlier Starts on this object are not
                // covered by it.
                Remove_Process.WaitForExit();

                //Remove Files In Use

                component_Removed = "van.dll";
                // The pattern *van.dll* matches any file name containing van.dll, including longer
                // names in subfolders.
                folder_Removed = "Windows\\System32";

                //Take Ownership and Full Control permissions for Files Removal
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                // Not awaited; the SysWOW64 search may overlap it.
                Remove_Process.Start();
                // Same pattern, 32-bit system folder.
                folder_Removed = "Windows\\SysWOW64";

                //Take Ownership and Full Control permissions for Files Removal
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                // Not awaited before the fields change.
                Remove_Process.Start();
                // Both fields change here, so the next WHERE search looks for
                // *Microsoft-Windows-VAN.ptxml* under wdi\perftrack.
                component_Removed = "Microsoft-Windows-VAN.ptxml";
                folder_Removed = "Windows\\System32\\wdi\\perftrack";

                //Take Ownership and Full Control permissions for Files Removal
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                // Not awaited; the SysWOW64 perftrack search follows at once.
                Remove_Process.Start();
                // Same file name, 32-bit perftrack folder.
                folder_Removed = "Windows\\SysWOW64\\wdi\\perftrack";

                //Take Ownership and Full Control permissions for Files Removal
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // Waits for the SysWOW64 perftrack pass; the Starts before it in this group are
                // not covered.
                Remove_Process.WaitForExit();
                component_Removed = "AvailableNetworkInfo.xsd";
                // A single folder and file name; WHERE /r still checks its subfolders.
                folder_Removed = "Windows\\schemas\\AvailableNetwork";

                //Take Ownership and Full Control permissions for Files Removal
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                // The schema deletion is awaited on its own before the registry pass.
                Remove_Process.WaitForExit();

                //Remove Registry Values

                component_Removed = "38A98528-6CBF-4CA9-8DC0-B1E1D10F7B1B";
                // 38A98528-6CBF-4CA9-8DC0-B1E1D10F7B1B is the GUID that
                // RemoveAccessories_ControlPanelViewAvailableNetworks removes from the NameSpace
                // keys. Here its keys under Classes are deleted.
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                //Take Ownership and Full Control permissions for Register Value(s) Removal
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Each registry search in this method is awaited before the next one starts.
                Remove_Process.WaitForExit();
                // Searched under the same Classes key, again with /S and case-insensitive
                // matching.
                component_Removed = "5326dddc-ec38-428d-b219-ce6dadb35de3";
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                //Take Ownership and Full Control permissions for Register Value(s) Removal
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Waits for the last search before the process is closed.
                Remove_Process.WaitForExit();

                // Reached only when no step threw.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                exception = ex;
                errorMessage = "" + exception.Message + "";
                // Control continues to the progress report after this call.
                RemoverApply_Error();
            }

            //Progress Bar
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Deletes keys matching one GUID from Classes and from both NameSpace branches. All three
        /// searches share component_Removed, and only the last one is awaited.
        /// </summary>
        void RemoveAccessories_ControlPanelWindowsAnytimeUpgrade()
        {
            //Variables
            string errorMessage = null;
            // Assigned only in the catch block below.
            Exception exception = null;

            // An exception skips the remaining searches but still reaches the progress report.
            try
            {
                //Remove Process

                //Remove Registry Values

                component_Removed = "BE122A0E-4503-11DA-8BDE-F66BAD1E3F3A";
                // The first search covers all of Classes, so any key containing the GUID at any
                // depth is removed.
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                //Take Ownership and Full Control permissions for Register Value(s) Removal
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                // Not awaited; the NameSpace search below can start while this one runs.
                Remove_Process.Start();
                // component_Removed is unchanged, so the same GUID is searched in the native
                // NameSpace branch.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";

                //Take Ownership and Full Control permissions for Register Value(s) Removal
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                // Also not awaited before folder_Removed changes again.
                Remove_Process.Start();
                // The Wow6432Node NameSpace branch is searched last.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";

                //Take Ownership and Full Control permissions for Register Value(s) Removal
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                // Covers only this third search; the two before it are not tracked by this wait.
                Remove_Process.WaitForExit();

                // Reached only when no search threw.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                exception = ex;
                errorMessage = "" + exception.Message + "";
                // Control continues to the progress report after this call.
                RemoverApply_Error();
            }

            //Progress Bar
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        #endregion
    }
}
