/*
 * Removes Windows accessories and features, one per method, by passing names and paths to cleanup
 * helpers of the same partial class. Each method sets the shared fields component_Removed and
 * folder_Removed to a manifest name, file path, registry key or registry value, then calls the
 * matching helper, so each assignment has to come before the call that uses it. File paths have no
 * drive letter, and registry paths sit under keys named WR8_Software and WR8_Default instead of
 * the live SOFTWARE and user hives. The AutoPlay method also runs SetACL and REG ADD through
 * Remove_Process. Each method ends by adding one to totalCompo and reporting that count through
 * bGW_RemoverApply.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Resources;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Removes the compatibility property page and context menu. It deletes two manifest
        /// groups, then acppage.dll and its language resource in both system folders, then the COM
        /// registrations, property-sheet handlers and context-menu handlers that point to it.
        /// </summary>
        private void RemoveAccessories_ApplicationExperienceCompatibilityTab()
        {
            // The try block covers every step, so the first exception skips all the steps after
            // it, and the catch calls RemoverApply_Error.
            try
            {
                // These manifest names are passed to Manifests_Cleanup exactly as written, with
                // their ".." in the middle.
                component_Removed = "windows-a..on-experience-tools"; Manifests_Cleanup();
                component_Removed = "windows-a..nce-tools.resources"; Manifests_Cleanup();

                // component_Removed holds a bare file name here, and the lines below build full
                // relative paths around it.
                component_Removed = "acppage.dll";

                // Each Files_Cleanup call uses the path held in folder_Removed at that moment, so
                // every path is built and assigned immediately before its own call. The file is
                // tried in both System32 and SysWOW64.
                folder_Removed = @"Windows\System32\" + component_Removed + @""; Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @""; Files_Cleanup();
                // The suffix is added to the current value, so this line must run after the
                // plain-name deletions above. For example, "acppage.dll" becomes
                // "acppage.dll.mui".
                component_Removed = @"" + component_Removed + @".mui";
                // The language folder name from Language_Extract goes between the system folder
                // and the file. If it held "en-US", this path would be
                // Windows\System32\en-US\acppage.dll.mui.
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed + @""; Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed + @""; Files_Cleanup();

                // For Registry_Cleanup, component_Removed holds the full key path and
                // folder_Removed is not set. The same class ID is handled under AppID, CLSID and
                // the Wow6432Node CLSID view.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\AppID\{513D916F-2A8E-4F51-AEAB-0CBC76FB1AF8}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{513D916F-2A8E-4F51-AEAB-0CBC76FB1AF8}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{513D916F-2A8E-4F51-AEAB-0CBC76FB1AF8}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CompatContextMenu.CompatContextMenu"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CompatContextMenu.CompatContextMenu.1"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{1d27f844-3a1f-4410-85ac-14651078412d}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{1d27f844-3a1f-4410-85ac-14651078412d}"; Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\AppID\{513D916F-2A8E-4F51-AEAB-0CBC76FB1AF8}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{513D916F-2A8E-4F51-AEAB-0CBC76FB1AF8}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{513D916F-2A8E-4F51-AEAB-0CBC76FB1AF8}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{D3075F87-A7BD-4231-9F6A-60C5E07374A7}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{D3075F87-A7BD-4231-9F6A-60C5E07374A7}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{D3075F87-A7BD-4231-9F6A-60C5E07374A7}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{D3075F87-A7BD-4231-9F6A-60C5E07374A7}"; Registry_Cleanup();

                // The same handler name is removed from each file class that registers it: batch,
                // command, executable, shortcut, installer package and PIF files. Registry key
                // names are case-insensitive, so ShellEx and shellex both match.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\batfile\ShellEx\PropertySheetHandlers\ShimLayer Property Page"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\cmdfile\ShellEx\PropertySheetHandlers\ShimLayer Property Page"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\exefile\shellex\PropertySheetHandlers\ShimLayer Property Page"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\lnkfile\shellex\PropertySheetHandlers\ShimLayer Property Page"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Msi.Package\shellex\PropertySheetHandlers\ShimLayer Property Page"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\piffile\shellex\PropertySheetHandlers\ShimLayer Property Page"; Registry_Cleanup();

                // Context-menu entries are removed for five of those file classes. The piffile
                // class is handled only in the property-sheet group above.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\batfile\ShellEx\ContextMenuHandlers\Compatibility"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\cmdfile\ShellEx\ContextMenuHandlers\Compatibility"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\exefile\shellex\ContextMenuHandlers\Compatibility"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\lnkfile\shellex\ContextMenuHandlers\Compatibility"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Msi.Package\shellex\ContextMenuHandlers\Compatibility"; Registry_Cleanup();

            }
            catch (Exception ex) { string error = @"" + ex.Message + ""; this.RemoverApply_Error(); };
            // This runs outside the try block, so a failed removal still advances totalCompo by
            // one, and the reported count stays in step with the number of removal methods called.
            totalCompo = totalCompo + 1; bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes AutoPlay: its manifests, policy templates, DLL and language resource, a toast
        /// shortcut, matching WinSxS files, COM class registrations and shell compatibility values.
        /// It then writes two policy values that turn AutoPlay off.
        /// </summary>
        private void RemoveAccessories_AutoPlay()
        {
            try
            {
                component_Removed = "windows-autoplay"; Manifests_Cleanup();
                component_Removed = "AutoPlay";
                // Policy templates come as a pair: the .admx file in PolicyDefinitions and the
                // .adml language file in the matching language subfolder.
                folder_Removed = @"Windows\PolicyDefinitions\" + component_Removed + ".admx"; Files_Cleanup();
                folder_Removed = @"Windows\PolicyDefinitions\" + Language_Extract + @"\" + component_Removed + ".adml"; Files_Cleanup();

                component_Removed = "autoplay.dll";

                folder_Removed = @"Windows\System32\" + component_Removed + @""; Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @""; Files_Cleanup();
                component_Removed = @"" + component_Removed + @".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed + @""; Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed + @""; Files_Cleanup();

                component_Removed = "Windows.SystemToast.AutoPlay.lnk";
                folder_Removed = @"Windows\ToastData\" + component_Removed + ".admx"; Files_Cleanup();

                // Here folder_Removed holds a directory, not a file path, and component_Removed
                // holds "AutoPlay.ad", the leading text shared by AutoPlay.admx and AutoPlay.adml.
                // Both are handed to Files_Cleanup_Recursive.
                component_Removed = "AutoPlay.ad"; folder_Removed = @"Windows\WinSxS"; Files_Cleanup_Recursive();

                component_Removed = "AutoPlay";
                folder_Removed = @"Windows\PolicyDefinitions\" + component_Removed + ".admx"; Files_Cleanup();
                folder_Removed = @"Windows\PolicyDefinitions\" + Language_Extract + @"\" + component_Removed + ".adml"; Files_Cleanup();

                // Each class ID is removed from both the native CLSID key and the Wow6432Node
                // view.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{9C60DE1E-E5FC-40f4-A487-460851A8D915}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{9C60DE1E-E5FC-40f4-A487-460851A8D915}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{25EC352E-72E1-4724-9A28-4AE730072149}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{25EC352E-72E1-4724-9A28-4AE730072149}"; Registry_Cleanup();

                // For Registry_Cleanup_Value the roles change: component_Removed is the value name
                // and folder_Removed is the key that holds it. The amd64 and x86 entries share a
                // prefix and are removed one after the other.
                component_Removed = "4D0471B859942316_Windows_SystemToast_AutoPlay_lnk_amd64.lnk";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\ShellCompatibility\InboxApp";
                Registry_Cleanup_Value();
                component_Removed = "4D0471B859942316_Windows_SystemToast_AutoPlay_lnk_x86.lnk";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\ShellCompatibility\InboxApp";
                Registry_Cleanup_Value();

                // These two writes use the WR8_Default key path, not WR8_Software.
                // component_Removed is placed into the REG ADD command without quotes, so it must
                // be a value name with no spaces. The key path is quoted.
                component_Removed = @"NoDriveTypeAutoRun"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Policies\Explorer";
                // Three commands are chained with "&" in cmd syntax. The first takes ownership of
                // the key for S-1-5-32-544, the built-in Administrators group. The second grants
                // that group full control. The third writes the value. "&" runs each command even
                // when the one before it failed, so REG ADD is tried even if the permissions could
                // not be changed. The data 0x000000FF sets every drive-type bit of
                // NoDriveTypeAutoRun.
                this.Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG ADD """ + folder_Removed + @""" /F /V " + component_Removed + @" /T REG_DWORD /D ""0x000000FF""";
                // WaitForExit blocks until the chained commands finish. Without it, the Arguments
                // would be replaced and Start called again on the same Process object while the
                // first run was still working on the key.
                this.Remove_Process.Start(); this.Remove_Process.WaitForExit();

                // The same three-step command pattern is used for a second key and value.
                component_Removed = @"DisableAutoplay"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\AutoplayHandlers";
                // For REG_DWORD, REG ADD reads "00000001" as the number 1, and /F overwrites an
                // existing value without asking.
                this.Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG ADD """ + folder_Removed + @""" /F /V " + component_Removed + @" /T REG_DWORD /D ""00000001""";
                // Close is called only after the second run, because this method starts the same
                // Remove_Process object twice.
                this.Remove_Process.Start(); this.Remove_Process.WaitForExit(); this.Remove_Process.Close();
            }
            catch (Exception ex) { string error = @"" + ex.Message + ""; this.RemoverApply_Error(); };
            // The count goes up once for the whole AutoPlay method, including both command runs.
            totalCompo = totalCompo + 1; bGW_RemoverApply.ReportProgress(totalCompo);
        }
        
        /// <summary>
        /// Removes MSchedExe.exe: its manifest group, the executable in both system folders, and
        /// its language resource in each. This method touches no registry keys.
        /// </summary>
        private void RemoveAccessories_AutomaticMaintenance()
        {
            try
            {
                component_Removed = "windows-mschedexe"; Manifests_Cleanup();

                component_Removed = "MSchedExe.exe";

                folder_Removed = @"Windows\System32\" + component_Removed + @""; Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @""; Files_Cleanup();
                // The .mui name is built from the executable name, so it becomes
                // "MSchedExe.exe.mui".
                component_Removed = @"" + component_Removed + @".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed + @""; Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed + @""; Files_Cleanup();
            }
            catch (Exception ex) { string error = @"" + ex.Message + ""; this.RemoverApply_Error(); };
            // One progress step, the same as for every other method in this file.
            totalCompo = totalCompo + 1; bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes Briefcase support. It runs two manifest groups and two DLLs, each with its
        /// language resource, then the shell handlers, the Briefcase class key and the class IDs.
        /// </summary>
        private void RemoveAccessories_Briefcase()
        {
            try
            {
                component_Removed = "windows-synceng"; Manifests_Cleanup();
                component_Removed = "windows-syncui"; Manifests_Cleanup();

                component_Removed = "synceng.dll";

                folder_Removed = @"Windows\System32\" + component_Removed + @""; Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @""; Files_Cleanup();
                component_Removed = @"" + component_Removed + @".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed + @""; Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed + @""; Files_Cleanup();

                // component_Removed is reset to the second DLL name. Without this, the ".mui" name
                // left over from the first DLL would be used as the base.
                component_Removed = "syncui.dll";

                folder_Removed = @"Windows\System32\" + component_Removed + @""; Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @""; Files_Cleanup();
                component_Removed = @"" + component_Removed + @".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed + @""; Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed + @""; Files_Cleanup();

                // The "*" is a literal key name under Classes, the key that holds handlers for all
                // file types. Folder has a separate handler key, and both the menu and the
                // property page are removed from each.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\*\shellex\ContextMenuHandlers\BriefcaseMenu"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\*\shellex\PropertySheetHandlers\BriefcasePage"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Folder\ShellEx\ContextMenuHandlers\BriefcaseMenu"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Folder\ShellEx\PropertySheetHandlers\BriefcasePage"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Briefcase"; Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{76f014ec-1b0c-4a15-a029-4c0fdf12b5b1}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{76f014ec-1b0c-4a15-a029-4c0fdf12b5b1}"; Registry_Cleanup();

                // The last two class IDs are each removed from the native and Wow6432Node views.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{85BBD920-42A0-1069-A2E4-08002B30309D}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{85BBD920-42A0-1069-A2E4-08002B30309D}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{86747AC0-42A0-1069-A2E6-08002B30309D}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{86747AC0-42A0-1069-A2E6-08002B30309D}"; Registry_Cleanup();
            }
            catch (Exception ex) { string error = @"" + ex.Message + ""; this.RemoverApply_Error(); };
            totalCompo = totalCompo + 1; bGW_RemoverApply.ReportProgress(totalCompo);
        }
        
        /// <summary>
        /// Removes Calculator: its manifest, its Start Menu shortcut, calc.exe and its language
        /// resource, two event-channel keys, and three named values that still point to the
        /// shortcut.
        /// </summary>
        private void RemoveAccessories_Calculator()
        {
            try
            {
                component_Removed = "windows-calc"; Manifests_Cleanup();

                component_Removed = "Calculator.lnk";

                // The shortcut is tried under both ProgramData and Users\All Users.
                folder_Removed = @"ProgramData\Microsoft\Windows\Start Menu\Programs\Accessories\" + component_Removed + @""; Files_Cleanup();
                folder_Removed = @"Users\All Users\Microsoft\Windows\Start Menu\Programs\Accessories\" + component_Removed + @""; Files_Cleanup();

                component_Removed = "calc.exe";

                folder_Removed = @"Windows\System32\" + component_Removed + @""; Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @""; Files_Cleanup();
                component_Removed = @"" + component_Removed + @".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed + @""; Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed + @""; Files_Cleanup();

                // On Windows, "/" is allowed in a key name, so
                // "Microsoft-Windows-Calculator/Debug" is a single channel key, not two nested
                // keys.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\WINEVT\Channels\Microsoft-Windows-Calculator/Debug"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\WINEVT\Channels\Microsoft-Windows-Calculator/Diagnostic"; Registry_Cleanup();
                // This is a value name under WindowsFeatureCategories, written with forward
                // slashes as stored. It is not a file path, so no Language_Extract or folder
                // prefix is added.
                component_Removed = @"COMMONSTART/Programs/Accessories/Calculator.lnk";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\App Management\WindowsFeatureCategories";
                Registry_Cleanup_Value();
                // Like the AutoPlay entries, amd64 and x86 variants of one shortcut name are
                // removed from the same InboxApp key.
                component_Removed = "56230F2FD0CC3EB4_Calculator_lnk_amd64.lnk";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\ShellCompatibility\InboxApp";
                Registry_Cleanup_Value();
                component_Removed = "56230F2FD0CC3EB4_Calculator_lnk_x86.lnk";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\ShellCompatibility\InboxApp";
                Registry_Cleanup_Value();
            }
            catch (Exception ex) { string error = @"" + ex.Message + ""; this.RemoverApply_Error(); };
            totalCompo = totalCompo + 1; bGW_RemoverApply.ReportProgress(totalCompo);
        }
        
        /// <summary>
        /// Removes Character Map: its manifest, its shortcut under System Tools, charmap.exe and
        /// its language resource, eight .uce data files, and the shell compatibility values for its
        /// shortcut.
        /// </summary>
        private void RemoveAccessories_CharacterMap()
        {
            try
            {
                component_Removed = "windows-charmap"; Manifests_Cleanup();

                component_Removed = "Character Map.lnk";

                // Compared with the Calculator shortcut, this path has an extra System Tools
                // folder.
                folder_Removed = @"ProgramData\Microsoft\Windows\Start Menu\Programs\Accessories\System Tools\" + component_Removed + @""; Files_Cleanup();
                folder_Removed = @"Users\All Users\Microsoft\Windows\Start Menu\Programs\Accessories\System Tools\" + component_Removed + @""; Files_Cleanup();

                component_Removed = "charmap.exe";

                folder_Removed = @"Windows\System32\" + component_Removed + @""; Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @""; Files_Cleanup();
                component_Removed = @"" + component_Removed + @".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed + @""; Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed + @""; Files_Cleanup();

                // The .uce files are deleted only by plain name from System32 and SysWOW64. No
                // .mui step follows them, unlike the executables.
                component_Removed = "bopomofo.uce";
                folder_Removed = @"Windows\System32\" + component_Removed + @""; Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @""; Files_Cleanup();

                component_Removed = "gb2312.uce";
                folder_Removed = @"Windows\System32\" + component_Removed + @""; Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @""; Files_Cleanup();

                component_Removed = "kanji_1.uce";
                folder_Removed = @"Windows\System32\" + component_Removed + @""; Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @""; Files_Cleanup();

                component_Removed = "kanji_2.uce";
                folder_Removed = @"Windows\System32\" + component_Removed + @""; Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @""; Files_Cleanup();

                component_Removed = "korean.uce";
                folder_Removed = @"Windows\System32\" + component_Removed + @""; Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @""; Files_Cleanup();

                component_Removed = "ShiftJIS.uce";
                folder_Removed = @"Windows\System32\" + component_Removed + @""; Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @""; Files_Cleanup();

                component_Removed = "SubRange.uce";
                folder_Removed = @"Windows\System32\" + component_Removed + @""; Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @""; Files_Cleanup();

                component_Removed = "ideograf.uce";
                folder_Removed = @"Windows\System32\" + component_Removed + @""; Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @""; Files_Cleanup();

                // The two value names differ only in their amd64 and x86 endings, and both are
                // under InboxApp.
                component_Removed = "627AB240118E8D7C_Character_Map_lnk_amd64.lnk";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\ShellCompatibility\InboxApp";
                Registry_Cleanup_Value();
                component_Removed = "627AB240118E8D7C_Character_Map_lnk_x86.lnk";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\ShellCompatibility\InboxApp";
                Registry_Cleanup_Value();
            }
            catch (Exception ex) { string error = @"" + ex.Message + ""; this.RemoverApply_Error(); };
            totalCompo = totalCompo + 1; bGW_RemoverApply.ReportProgress(totalCompo);
        }
        
        /// <summary>
        /// Removes ClearType Tuner: two executables, each from both system folders with its
        /// language resource, then the COM server registration.
        /// </summary>
        private void RemoveAccessories_CleartypeTuner()
        {
            try
            {
                component_Removed = "windows-cttune"; Manifests_Cleanup();

                component_Removed = "cttune.exe";

                folder_Removed = @"Windows\System32\" + component_Removed + @""; Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @""; Files_Cleanup();
                component_Removed = @"" + component_Removed + @".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed + @""; Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed + @""; Files_Cleanup();

                // component_Removed has to be reset here. Otherwise the next deletions would start
                // from "cttune.exe.mui".
                component_Removed = "cttunesvr.exe";

                folder_Removed = @"Windows\System32\" + component_Removed + @""; Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @""; Files_Cleanup();
                component_Removed = @"" + component_Removed + @".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed + @""; Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed + @""; Files_Cleanup();

                // The server's AppID is removed twice: once by executable name and once by GUID.
                // The class, interface and type library entries follow, with Wow6432Node views
                // where they exist.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\AppID\cttunesvr.EXE"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\AppID\{C3A34354-660F-41EE-B072-2AEA5E3A80AF}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{32BA16FD-77D9-4AFB-9C9F-703E92AD4BFF}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{32BA16FD-77D9-4AFB-9C9F-703E92AD4BFF}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{5A6046F6-7B79-435B-908E-0C252F8FFACD}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{5A6046F6-7B79-435B-908E-0C252F8FFACD}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\TypeLib\{7CDB4C42-D09D-4532-AF9D-B941DF2F3E24}"; Registry_Cleanup();
            }
            catch (Exception ex) { string error = @"" + ex.Message + ""; this.RemoverApply_Error(); };
            totalCompo = totalCompo + 1; bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes the troubleshooting wizard: its manifest, its policy templates, msdt.exe and its
        /// language resource, the file associations for its package formats, and related registry
        /// keys.
        /// </summary>
        private void RemoveAccessories_DiagnosticsTroubleshootingWizard()
        {
            try
            {
                component_Removed = "windows-msdt"; Manifests_Cleanup();
                component_Removed = "MSDT";
                // component_Removed is the bare name "MSDT", and each line adds its own .admx or
                // .adml extension.
                folder_Removed = @"Windows\PolicyDefinitions\" + component_Removed + ".admx"; Files_Cleanup();
                folder_Removed = @"Windows\PolicyDefinitions\" + Language_Extract + @"\" + component_Removed + ".adml"; Files_Cleanup();

                component_Removed = "msdt.exe";

                folder_Removed = @"Windows\System32\" + component_Removed + @""; Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @""; Files_Cleanup();
                component_Removed = @"" + component_Removed + @".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed + @""; Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed + @""; Files_Cleanup();

                // Each extension key is removed together with the class it names. For example,
                // .diagcab goes with Diagnostic.Cabinet.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\.diagcab"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Diagnostic.Cabinet"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\.diagcfg"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Diagnostic.Config"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\.diagpkg"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Diagnostic.Document"; Registry_Cleanup();

                // The elevation policy entry is removed from both the native and the Wow6432Node
                // Software views.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Internet Explorer\Low Rights\ElevationPolicy\{130c40f0-1bcb-4852-8b63-291cf90a600b}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Internet Explorer\Low Rights\ElevationPolicy\{130c40f0-1bcb-4852-8b63-291cf90a600b}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\MSDE\Support\Microsoft"; Registry_Cleanup();
            }
            catch (Exception ex) { string error = @"" + ex.Message + ""; this.RemoverApply_Error(); };
            // The count increases by one here, as at the end of every method, whether the try
            // block finished or not.
            totalCompo = totalCompo + 1; bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
