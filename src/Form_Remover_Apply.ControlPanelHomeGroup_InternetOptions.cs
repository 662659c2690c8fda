/*
 * Strips the HomeGroup, Indexing Options, Infrared and Internet Options entries from the registry
 * under HKLM\WR8_Software and from the Windows tree under WR8_MountFolder, along with their
 * related files and keys. Each step writes a search root into folder_Removed and a name fragment
 * into component_Removed. It then builds a cmd /C line for the shared Remove_Process that finds
 * the matching keys, files or folders, makes the Administrators SID their owner with SetACL.exe
 * from Folder_Apps, grants full control and deletes them. The method waits for each run to exit
 * before the next step reuses the same fields. An exception ends the method's remaining steps and
 * goes to RemoverApply_Error, and progress is still reported through bGW_RemoverApply afterwards.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Removes every key whose name contains the HomeGroup GUID from three roots in turn:
        /// Classes, the ControlPanel NameSpace key, and its Wow6432Node counterpart.
        /// </summary>
        private void RemoveAccessories_ControlPanelHomeGroup()
        {
            Exception e = null;
            string error = null;

            try {
                // HomeGroup Software Extensions

                // HKEY_LOCAL_MACHINE\WR8_Software\Classes\PackagedCom\Package\microsoft.windows.homegroupcontrolpanel_1.0.9.8_neutral_neutral_cw5n1h2txyewy\Class\{67CA7650-96E6-4FDD-BB43-A8E774F73A57}

                component_Removed = "67CA7650-96E6-4FDD-BB43-A8E774F73A57";
                // REG accepts the short HKLM prefix used here as well as the long
                // HKEY_LOCAL_MACHINE form used by the later steps.
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                // FOR /F with tokens=* and an empty delims keeps each REG QUERY output line whole,
                // spaces included, as %X. A single % is correct because this runs under cmd /C
                // rather than from a batch file. /S /K /F "*GUID*" searches key names only,
                // recursively. For each hit, such as the PackagedCom Class key noted above, SetACL
                // first makes S-1-5-32-544 (the built-in Administrators group) owner of the key
                // and its subkeys, then grants that group full control, so REG DELETE /F can
                // remove the tree. The & joins run each command even if the previous one failed.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                // Start on the shared Remove_Process launches a new cmd with the current Arguments,
                // and each run is waited for before the next query starts.
                Remove_Process.Start();
                // Blocks until this cmd run ends, because the next step overwrites folder_Removed
                // and StartInfo.Arguments and starts the same Process object again.
                Remove_Process.WaitForExit();

                // HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace\{67CA7650-96E6-4FDD-BB43-A8E774F73A57}

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";

                // component_Removed still holds the GUID set above, so only the search root
                // changes for this run.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace\{67CA7650-96E6-4FDD-BB43-A8E774F73A57}

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";

                // Wow6432Node is the registry view for 32-bit programs, so the same NameSpace
                // entry is searched there as well.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // Close runs only after all three searches finish; if Start or WaitForExit throws,
                // control jumps to the catch and skips this line.
                Remove_Process.Close();
            } catch (Exception processError) {
                e = processError;
                error = "" + e.Message + "";
                // RemoverApply_Error is called with no arguments, and any steps after the failing
                // call are not attempted.
                RemoverApply_Error();
            }
            // This sits outside the try, so totalCompo is reported as progress whether the removal
            // succeeded or failed.
            bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Removes the Indexing Options GUID from the ControlPanel NameSpace key and its
        /// Wow6432Node counterpart. The Classes keys for the same GUID are removed in
        /// RemoveAccessories_ControlPanelIndexingOptionsFiles.
        /// </summary>
        private void RemoveAccessories_ControlPanelIndexingOptions()
        {
            Exception e = null;
            string error = null;

            try {
                // Indexing Options Software Extensions

                // HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace\{87D66A43-7B11-4A28-9811-C86EE395ACF7}

                component_Removed = "87D66A43-7B11-4A28-9811-C86EE395ACF7";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";

                // Same query-own-grant-delete sequence as the HomeGroup steps, this time scoped to
                // the 64-bit NameSpace root.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace\{87D66A43-7B11-4A28-9811-C86EE395ACF7}

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";

                // component_Removed still holds the GUID from the first step; only folder_Removed
                // is changed before rebuilding the arguments.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // Close is reached only when both runs finished without an exception.
                Remove_Process.Close();
            } catch (Exception processError) {
                e = processError;
                error = "" + e.Message + "";
                RemoverApply_Error();
            }
            // Progress is reported even after an error, because this call follows the try/catch.
            bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Deletes the srchadmin side-by-side folders, optionally their manifests, and the matching
        /// SideBySide Winners keys. It then deletes srchadmin.dll from System32 and SysWOW64,
        /// followed by the Classes keys for ten GUIDs, with one REG QUERY run per GUID.
        /// </summary>
        private void RemoveAccessories_ControlPanelIndexingOptionsFiles()
        {
            Exception e = null;
            string error = null;

            try {
                // Manifest files are deleted only when the ProtectWindowsFeaturesandNetFramework
                // box is unchecked; every later step runs regardless of it.
                if (ProtectWindowsFeaturesandNetFramework.Checked == false) {

                    // Removing Related Files

                    //Windows\WinSxS\Manifests\x86_desktop_shell-search-srchadmin_31bf3856ad364e35_10.0.10240.16384_none_688ac334fca93cb5.manifest
                    //Windows\WinSxS\Manifests\wow64_desktop_shell-search-srchadmin_31bf3856ad364e35_10.0.10240.16384_none_a9164204f7cacda9.manifest

                    component_Removed = "desktop_shell-search-srchadmin";
                    folder_Removed = "Windows\\WinSxS\\Manifests";

                    // WHERE /r walks WR8_MountFolder\Windows\WinSxS\Manifests recursively and
                    // prints the full path of each file whose name matches
                    // *desktop_shell-search-srchadmin*, so both the x86_ and wow64_ manifests
                    // listed above are hits. -ot file points SetACL at the file system instead of
                    // the registry. DEL /A:A selects only files carrying the archive attribute, so
                    // a matching file without it stays in place.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                }

                //Windows\WinSxS\x86_desktop_shell-search-srchadmin_31bf3856ad364e35_10.0.10240.16384_none_688ac334fca93cb5
                //Windows\WinSxS\wow64_desktop_shell-search-srchadmin_31bf3856ad364e35_10.0.10240.16384_none_a9164204f7cacda9

                component_Removed = "desktop_shell-search-srchadmin";
                folder_Removed = "Windows\\WinSxS";

                // DIR /A:D /B /S lists every directory under WinSxS as a full path, and findstr
                // /C: keeps the lines that contain the fragment as a literal substring anywhere in
                // the path. The pipe is escaped as ^| so it belongs to the FOR's inner command
                // rather than splitting the outer cmd line. DIR lists a matched folder before its
                // contents, so its subfolders, whose paths also match, are already gone by the
                // time their turn comes. RD /S /Q is issued twice for each path.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners

                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                // component_Removed still holds desktop_shell-search-srchadmin from the folder
                // step, so this searches Winners for keys whose names contain that fragment.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                Remove_Process.Start();

                Remove_Process.WaitForExit();

                //Windows\System32\srchadmin.dll

                component_Removed = "srchadmin.dll";
                folder_Removed = "Windows\\System32";

                // With WHERE /r, the pattern *srchadmin.dll* also matches names that merely
                // contain it, such as a srchadmin.dll.mui in a language subfolder of System32, and
                // those files are deleted too.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                //Windows\SysWOW64\srchadmin.dll

                folder_Removed = "Windows\\SysWOW64";

                // Reuses srchadmin.dll from the System32 step; only the root folder differs.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // REMOVE ASSOCIATIONS

                component_Removed = "87D66A43-7B11-4A28-9811-C86EE395ACF7";
                // From here, each GUID is removed from the whole Classes tree by its own run.
                // Every run sets both component_Removed and folder_Removed itself, so none depends
                // on the values left by the one before.
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // folder_Removed is reassigned to the same Classes root each time, so a single
                // block can be moved or dropped without affecting its neighbours.
                component_Removed = "20076C7E-4851-41ed-9EB8-F4E5F2BB0286";
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "2ED326ED-C4C0-434a-B4CE-FB0318D725A7";
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "2F2165FF-2C2D-4612-87B2-CC8E5002EF4C";
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                Remove_Process.Start();

                Remove_Process.WaitForExit();

                component_Removed = "3FBA60A6-7BF5-4868-A2CA-6623B3DFFEA6";
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "51653423-E62D-4FF7-894A-DABB2B8E21E2";
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "6D3951EB-0B07-4fb8-B703-7C5CEE0DB578";
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                Remove_Process.Start();

                Remove_Process.WaitForExit();

                component_Removed = "A9F738C8-6B96-41FA-A155-15ECD67275D0";
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "DA67B8AD-E81B-4c70-9B91-B417B5E33527";
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "1E1714A3-50B9-480b-A94A-636D9A9B56D1";
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // Close follows the last of the ten Classes runs and is skipped if any earlier
                // call throws.
                Remove_Process.Close();
            } catch (Exception processError) {
                e = processError;
                error = "" + e.Message + "";
                // Any failure, such as Start throwing, ends the method here, and the GUIDs not yet
                // processed keep their keys.
                RemoverApply_Error();
            }
            // Reported after the catch, so the progress call happens on both the success and error
            // paths.
            bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Removes the Infrared GUID from the ControlPanel NameSpace key and its Wow6432Node
        /// counterpart; its Classes keys are removed by
        /// RemoveAccessories_ControlPanelInfraredFiles.
        /// </summary>
        private void RemoveAccessories_ControlPanelInfrared()
        {
            Exception e = null;
            string error = null;

            try {
                // Infrared Options Software Extensions

                // HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace\{A0275511-0E86-4ECA-97C2-ECD8F1221D08}

                component_Removed = "A0275511-0E86-4ECA-97C2-ECD8F1221D08";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";

                // Key names containing the GUID anywhere match the *GUID* filter, not only a key
                // named exactly {GUID}.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace\{A0275511-0E86-4ECA-97C2-ECD8F1221D08}

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";

                // Same GUID, with the search moved to the Wow6432Node NameSpace root.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // Releases the process resources once both runs have exited.
                Remove_Process.Close();
            } catch (Exception processError) {
                e = processError;
                error = "" + e.Message + "";
                RemoverApply_Error();
            }
            // Progress is reported whether or not the try block completed.
            bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Deletes the irprops side-by-side folders and manifests, the Winners keys, irprops.cpl
        /// from System32 and SysWOW64, and the Classes keys for the Infrared GUID. Unlike the
        /// Indexing Options files step, the manifests here are removed without checking
        /// ProtectWindowsFeaturesandNetFramework.
        /// </summary>
        private void RemoveAccessories_ControlPanelInfraredFiles()
        {
            Exception e = null;
            string error = null;

            try {
                // Removing Related Files

                // Windows\WinSxS\x86_windows-irprops_31bf3856ad364e35_10.0.10240.16384_none_20f9587f2facab41
                // Windows\WinSxS\wow64_windows-irprops_31bf3856ad364e35_10.0.10240.16384_none_d5653bf3946d437d

                component_Removed = "windows-irprops";
                folder_Removed = "Windows\\WinSxS";

                // Every directory under WinSxS whose full path contains windows-irprops is taken
                // over and removed, which covers both the x86_ and wow64_ folders listed above.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Windows\WinSxS\Manifests\x86_windows-irprops_31bf3856ad364e35_10.0.10240.16384_none_20f9587f2facab41.manifest
                // Windows\WinSxS\Manifests\wow64_windows-irprops_31bf3856ad364e35_10.0.10240.16384_none_d5653bf3946d437d.manifest

                folder_Removed = "Windows\\WinSxS\\Manifests";

                // component_Removed still holds windows-irprops, so WHERE /r matches
                // *windows-irprops* among the manifest files.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners

                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                // Winners keys whose names contain windows-irprops are deleted, still using the
                // fragment set for the folder step.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Windows\System32\irprops.cpl
                // Windows\SysWOW64\irprops.cpl

                component_Removed = "irprops.cpl";
                // component_Removed changes to irprops.cpl before this search, and the SysWOW64
                // step below reuses that value.
                folder_Removed = "Windows\\System32";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Only the root changes; the file pattern stays *irprops.cpl*.
                folder_Removed = "Windows\\SysWOW64";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";

                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // REMOVE ASSOCIATIONS

                component_Removed = "A0275511-0E86-4ECA-97C2-ECD8F1221D08";
                // The GUID is set again here because component_Removed held irprops.cpl from the
                // previous step.
                folder_Removed = "HKLM\\WR8_Software\\Classes";

                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // Close is reached only if every run above finished without an exception.
                Remove_Process.Close();
            } catch (Exception processError) {
                e = processError;
                error = "" + e.Message + "";
                RemoverApply_Error();
            }
            // Outside the try, so totalCompo is reported even after RemoverApply_Error has run.
            bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Removes the Internet Options GUID from the ControlPanel NameSpace key and its
        /// Wow6432Node counterpart, using the same two-run pattern as the Infrared and Indexing
        /// Options methods.
        /// </summary>
        private void RemoveAccessories_ControlPanelInternetOptions()
        {
            Exception e = null;
            string error = null;

            try {
                // Internet Options Software Extensions

                // HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace\{A3DD4F92-658A-410F-84FD-6FBBBEF2FFFE}

                component_Removed = "A3DD4F92-658A-410F-84FD-6FBBBEF2FFFE";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";

                // Each key line printed by REG QUERY becomes %X. SetACL takes ownership and grants
                // full control before REG DELETE /F, so the delete is attempted with the new
                // permissions in place.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace\{A3DD4F92-658A-410F-84FD-6FBBBEF2FFFE}

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";

                // Reuses the GUID from the previous step; only the search root is switched to
                // Wow6432Node.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";

                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // Close runs after the second WaitForExit, so the process is not released while a
                // run is still active.
                Remove_Process.Close();
            } catch (Exception processError) {
                e = processError;
                error = "" + e.Message + "";
                RemoverApply_Error();
            }
            // Reports totalCompo after the try/catch, so the progress update happens on both the
            // success and failure paths.
            bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
    }
}
