/*
 * Deletes Device Center, device manager and one Control Panel namespace entry from a Windows image
 * mounted at WR8_MountFolder, and related keys under HKLM\WR8_Software. Each method sets the
 * shared fields component_Removed and folder_Removed, builds a cmd-style /C command line into
 * Remove_Process.StartInfo.Arguments, and starts it. Every command finds matching folders, files
 * or keys, uses SetACL.exe from Folder_Apps to make BUILTIN\Administrators (S-1-5-32-544) the
 * owner with full control, and then deletes each match. Several Start calls run back to back, and
 * only some are followed by WaitForExit, so the commands between two waits can overlap. Each
 * method reports totalCompo to bGW_RemoverApply whether it succeeds or fails, and sends any
 * exception to RemoverApply_Error.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Clears the windows-devicecenter side-by-side payload, DeviceCenter.dll in both system
        /// folders, and four Classes keys. The work is split into groups, and each group ends with
        /// a WaitForExit.
        /// </summary>
        private void RemoveAccessories_ControlPanelDeviceCenterFiles()
        {
            string component_Removed_Messages = string.Empty;
            Exception e = null;
            try
            {
                // component_Removed is the search text and folder_Removed is the place searched.
                // Both are fields shared with the other methods, so each step must set them before
                // it builds its command.
                component_Removed = "windows-devicecenter";
                folder_Removed = @"Windows\winsxs";
                // DIR /A:D /B /S prints the full path of every subfolder under the mounted winsxs
                // folder. findstr /C: keeps only the lines that contain the component text, and by
                // default that match is case-sensitive. FOR /F with tokens=* hands each whole line
                // to %X. For example, with a mount of C:\Mount, %X could be a
                // C:\Mount\Windows\winsxs\...windows-devicecenter... folder. That folder's owner
                // and ACL are reset recursively (cont_obj covers both folders and files) before RD
                // /S /Q removes it. The RD step is issued twice.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();

                // The same text is searched again in Manifests. This time WHERE /r looks for files
                // rather than folders, because the manifests are single files.
                folder_Removed = @"Windows\winsxs\Manifests";
                // The pattern *windows-devicecenter* matches any file name that contains the text.
                // DEL /F /Q /A:A deletes only matches that carry the archive attribute, and /F
                // also removes read-only ones.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                // This path is a registry key, not a folder, so it is not prefixed with
                // WR8_MountFolder. It points into HKLM\WR8_Software instead of the running
                // system's SOFTWARE key.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                // REG QUERY /S /K /F searches key names only, recursively, for the wildcard
                // pattern. Each matching key path goes through SetACL with -ot reg and is then
                // removed by REG DELETE /F, which asks for no confirmation.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                // Blocks until the process most recently started through Remove_Process exits.
                // This keeps the DeviceCenter.dll group from starting while the winsxs group is
                // still finishing.
                Remove_Process.WaitForExit();

                // The pattern *DeviceCenter.dll* also catches longer names that contain it, such
                // as DeviceCenter.dll.mui in a language subfolder, because WHERE /r descends into
                // subfolders.
                component_Removed = "DeviceCenter.dll";
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                // This repeats the System32 search against SysWOW64, so that both the 64-bit and
                // 32-bit copies are removed.
                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Each GUID-named step deletes every key under the mounted Classes hive whose name
                // contains that text. For example, a CLSID\{GUID} key and any subkeys below it
                // would be removed.
                component_Removed = "A8A91A66-3A7D-4424-8D24-04E180695C7A";
                folder_Removed = @"HKLM\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // The next four GUID searches start one after another with no wait between them.
                // They can therefore run at the same time against the same hive.
                component_Removed = "5F884992-EE6D-418B-9E6C-0C2A0FA94D17";
                folder_Removed = @"HKLM\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                component_Removed = "C2B136E2-D50E-405C-8784-363C582BF43E";
                folder_Removed = @"HKLM\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                component_Removed = "E95186C7-7D80-4311-843D-0702CBC8B1E4";
                folder_Removed = @"HKLM\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                component_Removed = "5C0D19E4-A364-4ef6-9288-DBD194593879";
                folder_Removed = @"HKLM\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                // This last wait covers only the final command started. Close then releases the
                // Process object before the next removal method reuses it with new Arguments.
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                // The exception is kept, and its message is appended to a local text.
                // RemoverApply_Error then handles the failure. Commands already started are not
                // stopped.
                e = ex;
                component_Removed_Messages += e.Message + Environment.NewLine;
                RemoverApply_Error();
            }
            // This sits outside the try/catch, so the background worker gets the totalCompo
            // progress value even when a step threw.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes one Control Panel namespace entry from the image, in both the 64-bit and the
        /// Wow6432Node views of the registry.
        /// </summary>
        private void RemoveAccessories_ControlPanelDeviceManager()
        {
            string component_Removed_Messages = string.Empty;
            Exception e = null;
            try
            {
                // This GUID is also used by RemoveAccessories_ControlPanelDeviceManagerFiles
                // against Classes. This method touches only the NameSpace keys.
                component_Removed = "74246bfc-4c96-11d0-abef-0020af6b0b7a";
                // The long form HKEY_LOCAL_MACHINE is accepted by REG QUERY just as HKLM is. The
                // search is over key names under NameSpace, so a key named {GUID} there is found
                // and deleted.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                // The Wow6432Node copy holds the registration that 32-bit processes see. Without
                // this step the entry would remain visible through that view.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                // Only the second query is awaited here. Because the two queries hit different
                // subtrees, the first may still be running when Close is called.
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                e = ex;
                component_Removed_Messages += e.Message + Environment.NewLine;
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Follows the same pattern as the Device Center files method, but covers two side-by-side
        /// component names, devmgr.dll, devmgmt.msc, and three Classes GUIDs.
        /// </summary>
        private void RemoveAccessories_ControlPanelDeviceManagerFiles()
        {
            string component_Removed_Messages = string.Empty;
            Exception e = null;
            try
            {
                // The three steps that follow search winsxs folders, Manifests files and
                // SideBySide\Winners keys for this text. component_Removed is then changed, and
                // the same three steps are repeated.
                component_Removed = "windows-pnpdevicemanager";
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();

                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                // Uses the same three-location sequence as the previous name. No wait separates
                // the two sets, so up to six commands can be running before the WaitForExit below.
                component_Removed = "windows-p..cemanager.resources";
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                Remove_Process.Start();

                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Searches for devmgr.dll in System32 and then in SysWOW64, using the same
                // file-deletion command as the other file steps.
                component_Removed = "devmgr.dll";
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                // The wildcard pattern *devmgmt.msc* also matches localized copies of the file in
                // subfolders under each system folder.
                component_Removed = "devmgmt.msc";
                folder_Removed = @"Windows\System32";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                folder_Removed = @"Windows\SysWOW64";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                Remove_Process.Start();

                // Waits for the SysWOW64 devmgmt.msc search before any Classes keys are touched.
                Remove_Process.WaitForExit();

                // This GUID is searched under Classes and awaited on its own before the last two
                // GUIDs start together.
                component_Removed = "74246bfc-4c96-11d0-abef-0020af6b0b7a";
                folder_Removed = @"HKLM\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // This GUID and the next run without a wait between them. The WaitForExit after
                // them waits only for the second.
                component_Removed = "94abaf2a-892a-11d1-bbc4-00a0c90640bf";
                folder_Removed = @"HKLM\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                component_Removed = "90087284-d6d6-11d0-8353-00a0c90640bf";
                folder_Removed = @"HKLM\WR8_Software\Classes";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                e = ex;
                component_Removed_Messages += e.Message + Environment.NewLine;
                RemoverApply_Error();
            }
            // Progress is reported with the same totalCompo value on both the success path and the
            // failure path.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes one more Control Panel namespace GUID from the mounted registry, in both the
        /// native and Wow6432Node views.
        /// </summary>
        private void RemoveAccessories_ControlPanelDiagnosticsTroubleshooting()
        {
            string component_Removed_Messages = string.Empty;
            Exception e = null;
            try
            {
                // The pattern *GUID* matches the key name whether or not it is wrapped in braces.
                component_Removed = "C58C4893-3BE0-4B45-ABB5-A63E4B8C8651";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                Remove_Process.Start();

                // The wait applies only to the Wow6432Node query started just above.
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                e = ex;
                component_Removed_Messages += e.Message + Environment.NewLine;
                RemoverApply_Error();
            }
            // The caller's progress value is unchanged here. Each method reports the same
            // totalCompo value rather than a running count.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
