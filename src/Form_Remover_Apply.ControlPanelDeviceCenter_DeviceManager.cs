/*
 * Removes named Windows components from a mounted image by running cmd command lines through the
 * shared Remove_Process, one removal step per Start call. Each method writes component_Removed and
 * folder_Removed, builds a FOR /F loop from them, and starts it; the loop lists matching folders,
 * files or registry keys, gives each match to the Administrators SID with full control through
 * SetACL, then deletes it. File paths are joined to WR8_MountFolder, while registry paths point at
 * keys under HKLM\WR8_Software. Steps run in batches separated by WaitForExit calls, and every
 * method ends by reporting totalCompo as progress, even after an error.
 */
using Microsoft.Win32;
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Strips the component found by the text windows-devicecenter from WinSxS folders,
        /// manifests and SideBySide Winners keys, deletes DeviceCenter.dll from System32 and
        /// SysWOW64, and removes Classes keys whose names contain any of five GUIDs.
        /// </summary>
        private void RemoveAccessories_ControlPanelDeviceCenterFiles()
        {
            string errorMessage = null;

            System.Exception ex = null;

            try
            {
                // component_Removed and folder_Removed are shared fields read only while the
                // Arguments string is built, so each assignment must come before the concatenation
                // that uses it; changing the order would put the previous step's value into the
                // command.
                component_Removed = "windows-devicecenter";
                folder_Removed = @"Windows\WinSxS";

                // DIR /A:D /B /S prints the full path of every folder under the target, and
                // findstr /C: keeps lines that contain the component text. FOR /F with tokens=*
                // and an empty delimiter hands each whole line, spaces included, to the body as
                // %X. SetACL then makes S-1-5-32-544, the built-in Administrators group, owner of
                // that folder and everything below it (-rec cont_obj), grants that group full
                // control, and RD /S /Q removes the tree.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') "
                    + "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& RD /S /Q \"%X\" "
                    + "& RD /S /Q \"%X\"";
                // Start returns at once without waiting, so the next command is built and started
                // while this one may still be running.
                Remove_Process.Start();

                // Only the folder changes here; component_Removed keeps its value, so WHERE /r
                // searches the Manifests tree for any file whose name contains
                // windows-devicecenter.
                folder_Removed = @"Windows\WinSxS\Manifests";
                // DEL /F forces read-only files, /Q skips prompts, and /A:A limits deletion to
                // files that carry the archive attribute.
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') "
                    + "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                // Registry paths are not joined to WR8_MountFolder. REG QUERY /S /K /F searches
                // key names below Winners for the pattern, and each printed key path becomes %X,
                // which SetACL handles as a registry object (-ot reg) before REG DELETE /F removes
                // it without asking.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') "
                    + "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& REG DELETE \"%X\" /F";
                Remove_Process.Start();

                // Remove_Process refers to the process started last, so this wait blocks until the
                // Winners command ends before the DLL steps begin.
                Remove_Process.WaitForExit();

                // A name pattern of *DeviceCenter.dll* also matches longer names that contain it,
                // so a file such as DeviceCenter.dll.mui in a language subfolder would be deleted
                // too.
                component_Removed = "DeviceCenter.dll";
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') "
                    + "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                // The same DLL name is searched again in the 32-bit system folder;
                // component_Removed is left as set above.
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') "
                    + "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                // Waits for the SysWOW64 deletion, the last process started, before the Classes
                // key searches begin.
                Remove_Process.WaitForExit();

                // From here each step searches only HKLM\WR8_Software\Classes, recursively, for
                // keys whose names contain the given GUID text; the file system is not touched.
                component_Removed = "A8A91A66-3A7D-4424-8D24-04E180695C7A";
                folder_Removed = @"HKLM\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') "
                    + "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // This and the next three GUID steps are started one after another with no wait
                // between them; only the wait after the fifth covers the batch.
                component_Removed = "5F884992-EE6D-418B-9E6C-0C2A0FA94D17";
                folder_Removed = @"HKLM\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') "
                    + "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& REG DELETE \"%X\" /F";
                Remove_Process.Start();

                component_Removed = "C2B136E2-D50E-405C-8784-363C582BF43E";
                folder_Removed = @"HKLM\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') "
                    + "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& REG DELETE \"%X\" /F";
                Remove_Process.Start();

                component_Removed = "E95186C7-7D80-4311-843D-0702CBC8B1E4";
                folder_Removed = @"HKLM\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') "
                    + "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& REG DELETE \"%X\" /F";
                Remove_Process.Start();

                component_Removed = "5C0D19E4-A364-4ef6-9288-DBD194593879";
                folder_Removed = @"HKLM\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') "
                    + "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& REG DELETE \"%X\" /F";
                Remove_Process.Start();

                // Waits for the last GUID search and delete before the process object is closed.
                Remove_Process.WaitForExit();

                // Close releases the resources Remove_Process holds; the other methods still set
                // StartInfo.Arguments and call Start on this same field afterwards.
                Remove_Process.Close();
            }

            catch (Exception e)
            {
                // Any exception while building or starting a command ends the remaining steps of
                // this method; the message is collected locally and RemoverApply_Error is called.
                ex = e;
                errorMessage = errorMessage + "" + e.Message + "";
                RemoverApply_Error();
            }

            // Sits outside the try block, so totalCompo is reported as progress whether the steps
            // finished or failed.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Deletes the key for one GUID from the ControlPanel NameSpace lists of both the 64-bit
        /// and the Wow6432Node branches of the WR8_Software key.
        /// </summary>
        private void RemoveAccessories_ControlPanelDeviceManager()
        {
            string errorMessage = null;

            System.Exception ex = null;

            try
            {
                component_Removed = "74246bfc-4c96-11d0-abef-0020af6b0b7a";
                // The long HKEY_LOCAL_MACHINE root name is used here while other methods use HKLM;
                // REG accepts both forms.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') "
                    + "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& REG DELETE \"%X\" /F";
                Remove_Process.Start();

                // component_Removed still holds the same GUID, so the second command repeats the
                // search in the 32-bit view of the NameSpace list.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') "
                    + "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& REG DELETE \"%X\" /F";
                Remove_Process.Start();

                // Waits only for the Wow6432Node command, the one started last.
                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }

            catch (Exception e)
            {
                ex = e;
                errorMessage = errorMessage + "" + e.Message + "";
                RemoverApply_Error();
            }

            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes the device manager component and its resources package from WinSxS folders,
        /// manifests and Winners keys, deletes devmgr.dll and devmgmt.msc from System32 and
        /// SysWOW64, and clears Classes keys that match three GUIDs.
        /// </summary>
        private void RemoveAccessories_ControlPanelDeviceManagerFiles()
        {
            string errorMessage = null;

            System.Exception ex = null;

            try
            {
                // Each component name drives three steps in turn: folders under WinSxS, manifest
                // files, then Winners registry keys.
                component_Removed = "windows-pnpdevicemanager";
                folder_Removed = @"Windows\WinSxS";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') "
                    + "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& RD /S /Q \"%X\" "
                    + "& RD /S /Q \"%X\"";
                Remove_Process.Start();

                folder_Removed = @"Windows\WinSxS\Manifests";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') "
                    + "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') "
                    + "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& REG DELETE \"%X\" /F";
                Remove_Process.Start();

                // findstr /C: searches for this text as written, dots included, so only folder
                // paths containing exactly windows-p..cemanager.resources are matched.
                component_Removed = "windows-p..cemanager.resources";
                folder_Removed = @"Windows\WinSxS";

                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') "
                    + "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& RD /S /Q \"%X\" "
                    + "& RD /S /Q \"%X\"";
                Remove_Process.Start();

                // Manifest files for the resources package are searched with the same text between
                // wildcards, so WHERE treats the dots as literal characters.
                folder_Removed = @"Windows\WinSxS\Manifests";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') "
                    + "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') "
                    + "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& REG DELETE \"%X\" /F";
                Remove_Process.Start();

                // Waits for the resources Winners step, the last one started, before any file in
                // System32 or SysWOW64 is deleted.
                Remove_Process.WaitForExit();

                // With *devmgr.dll* as the pattern, WHERE /r also picks up names that only contain
                // devmgr.dll, such as a devmgr.dll.mui under a language folder.
                component_Removed = "devmgr.dll";
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') "
                    + "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') "
                    + "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                // The console file is removed in the same two folders as the DLL; four file
                // deletions are started before the wait that follows them.
                component_Removed = "devmgmt.msc";
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') "
                    + "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') "
                    + "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // This GUID is the same one removed from the NameSpace lists by
                // RemoveAccessories_ControlPanelDeviceManager; here its keys are searched under
                // Classes instead.
                component_Removed = "74246bfc-4c96-11d0-abef-0020af6b0b7a";
                folder_Removed = @"HKLM\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') "
                    + "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& REG DELETE \"%X\" /F";
                Remove_Process.Start();

                // Waits for the first Classes search before the remaining two GUID steps start.
                Remove_Process.WaitForExit();

                // This and the next step are started back to back, and the wait after them covers
                // only the later one.
                component_Removed = "94abaf2a-892a-11d1-bbc4-00a0c90640bf";
                folder_Removed = @"HKLM\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') "
                    + "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& REG DELETE \"%X\" /F";
                Remove_Process.Start();

                component_Removed = "90087284-d6d6-11d0-8353-00a0c90640bf";
                folder_Removed = @"HKLM\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') "
                    + "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Releases Remove_Process before progress is reported, matching the ending of the
                // other methods.
                Remove_Process.Close();
            }

            catch (Exception e)
            {
                ex = e;
                errorMessage = errorMessage + "" + e.Message + "";
                RemoverApply_Error();
            }

            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Deletes the key for one GUID from both the 64-bit and Wow6432Node ControlPanel NameSpace
        /// lists, with no file steps, following the same pattern as
        /// RemoveAccessories_ControlPanelDeviceManager.
        /// </summary>
        private void RemoveAccessories_ControlPanelDiagnosticsTroubleshooting()
        {
            string errorMessage = null;

            System.Exception ex = null;

            try
            {
                // Both commands below read this GUID; folder_Removed alone changes between them.
                component_Removed = "C58C4893-3BE0-4B45-ABB5-A63E4B8C8651";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') "
                    + "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& REG DELETE \"%X\" /F";
                Remove_Process.Start();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                Remove_Process.StartInfo.Arguments =
                    "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') "
                    + "DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
                    + "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
                    + "& REG DELETE \"%X\" /F";
                Remove_Process.Start();

                // Waits for the Wow6432Node command before closing the process object.
                Remove_Process.WaitForExit();

                Remove_Process.Close();
            }

            catch (Exception e)
            {
                ex = e;
                errorMessage = errorMessage + "" + e.Message + "";
                RemoverApply_Error();
            }

            // Progress is reported after both the normal path and the catch block, so the caller's
            // count advances even when this step failed.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
