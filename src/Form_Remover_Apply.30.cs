/*
 * Removes five Windows components from the target tree and registry: the recovery environment,
 * Sidebar, WordPad, Write and the zipped-folder handler. Each method runs a fixed sequence of
 * steps. A step writes its target into the shared fields component_Removed and folder_Removed,
 * then calls a helper that takes no arguments: Manifests_Cleanup, Files_Cleanup,
 * Files_Cleanup_Recursive, Folders_Cleanup, Registry_Cleanup or Registry_Cleanup_Value. Because
 * those fields are shared state, each assignment has to come before its call. A step that changes
 * only folder_Removed reuses whatever component_Removed the previous step left. An exception ends
 * that method's remaining steps and goes to RemoverApply_Error, and the method still reports
 * totalCompo to bGW_RemoverApply.
 */
using System;
using System.Diagnostics;
using System.IO.Compression;
using System.Media;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Removes recovery-environment items in this order: four manifest groups, then three
        /// binaries in both System32 and SysWOW64 plus ReAgentc.exe's resource file, then the
        /// ReAgent policy template pair, both Recovery folders, and the two Reliability\WinRE keys.
        /// Last comes one Sysprep value, which is removed only when ProtectSysprep is not ticked.
        /// </summary>
        private void RemoveAccessories_WindowsRecoveryEnvironment()
        {
            Exception exc = null;
            string errorHelper = null;

            try
            {
                // Manifests_Cleanup is given only component_Removed; folder_Removed is not set
                // before these four calls, so each name is handled by its own call.
                component_Removed = "windows-winre";
                Manifests_Cleanup();

                component_Removed = "windows-w..verytools.resources";
                Manifests_Cleanup();

                component_Removed = "windows-w..veryagent.resources";
                Manifests_Cleanup();

                component_Removed = "windows-w..ouppolicy.resources";
                Manifests_Cleanup();

                // From here on, Files_Cleanup receives a full relative file path in
                // folder_Removed, built as base folder plus component_Removed, for example
                // Windows\System32\ReAgentc.exe.
                component_Removed = "ReAgentc.exe";
                folder_Removed = @"Windows\System32\" + component_Removed + "";
                Files_Cleanup();

                // Only folder_Removed changes, so this step relies on component_Removed still
                // holding ReAgentc.exe. A new step inserted between the two that reassigns
                // component_Removed would point this call at the wrong file.
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                Files_Cleanup();

                // Appends to the current value, so it must run while component_Removed is still
                // ReAgentc.exe. The result is ReAgentc.exe.mui, giving
                // Windows\System32\<Language_Extract>\ReAgentc.exe.mui; running the line twice
                // would give ReAgentc.exe.mui.mui.
                component_Removed = component_Removed + ".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed + "";
                Files_Cleanup();

                // boot.sdi and ReInfo.dll get only the two base-folder copies, with no
                // resource-file pass under Language_Extract.
                component_Removed = "boot.sdi";
                folder_Removed = @"Windows\System32\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "ReInfo.dll";
                folder_Removed = @"Windows\System32\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                Files_Cleanup();

                // The extension is added in the path rather than the name, so one stem serves both
                // Windows\PolicyDefinitions\ReAgent.admx and
                // Windows\PolicyDefinitions\<Language_Extract>\ReAgent.adml.
                component_Removed = "ReAgent";
                folder_Removed = @"Windows\PolicyDefinitions\" + component_Removed + ".admx";
                Files_Cleanup();

                folder_Removed = @"Windows\PolicyDefinitions\" + Language_Extract + @"\" + component_Removed + ".adml";
                Files_Cleanup();

                // Same shared-name pattern, but Folders_Cleanup is called, so folder_Removed names
                // a directory: Windows\System32\Recovery and then Windows\SysWOW64\Recovery.
                component_Removed = "Recovery";
                folder_Removed = @"Windows\System32\" + component_Removed + "";
                Folders_Cleanup();

                folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                Folders_Cleanup();

                // For Registry_Cleanup the whole key path goes into component_Removed and
                // folder_Removed is not set. The key is listed once in the native view and once
                // under Wow6432Node so that both registry views are covered.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Reliability\WinRE";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Reliability\WinRE";
                Registry_Cleanup();

                // When ProtectSysprep is ticked, this block is skipped and the Generalize entry is
                // kept.
                if (ProtectSysprep.Checked == false)
                {
                    // Registry_Cleanup_Value swaps the roles: component_Removed holds the value
                    // name, here a GUID string, and folder_Removed holds the key that contains it.
                    component_Removed = @"{899480af-8f8b-16c1-58aa-df121c7314ed}";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Setup\Sysprep\Generalize";
                    Registry_Cleanup_Value();
                }
            }

            catch (Exception e)
            {
                // An exception from any helper lands here and skips every later step for this
                // component. RemoverApply_Error is then called with no arguments.
                exc = e;
                errorHelper = "" + e.Message + "";
                RemoverApply_Error();
            }

            // This call sits outside the try, so totalCompo is reported whether all steps finished
            // or one of them threw.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes the Sidebar manifests and WinSxS gadget files, then its policy templates and a
        /// FileMaps entry. It then removes the Windows Sidebar folders under both program-files
        /// trees and three profiles, and finally its CLSID key in both registry views.
        /// </summary>
        private void RemoveAccessories_WindowsSidebar()
        {
            Exception exc = null;
            string errorHelper = null;

            try
            {
                component_Removed = "windows-sidebar";
                Manifests_Cleanup();

                // Unlike the other file steps, folder_Removed here is a directory, Windows\WinSxS,
                // and component_Removed is a name fragment, Sidebar.ad, handed to the recursive
                // variant.
                component_Removed = "Sidebar.ad";
                folder_Removed = @"Windows\WinSxS";
                Files_Cleanup_Recursive();

                component_Removed = "Sidebar";
                folder_Removed = @"Windows\PolicyDefinitions\" + component_Removed + ".admx";
                Files_Cleanup();

                folder_Removed = @"Windows\PolicyDefinitions\" + Language_Extract + @"\" + component_Removed + ".adml";
                Files_Cleanup();

                // Files_Cleanup gets a directory, Windows\WinSxS\FileMaps, and a separate name,
                // windows_sidebar, instead of one path ending in the file name. Both forms go to
                // the same helper, so any change to it must handle both.
                component_Removed = "windows_sidebar";
                folder_Removed = @"Windows\WinSxS\FileMaps";
                Files_Cleanup();

                // Set once and reused by the five Folders_Cleanup calls below. Each call changes
                // only the parent: Program Files, Program Files (x86), the Default profile, then
                // the LocalService and NetworkService profiles.
                component_Removed = "Windows Sidebar";
                folder_Removed = @"Program Files\" + component_Removed + "";
                Folders_Cleanup();

                folder_Removed = @"Program Files (x86)\" + component_Removed + "";
                Folders_Cleanup();

                folder_Removed = @"Users\Default\AppData\Local\Microsoft\" + component_Removed + "";
                Folders_Cleanup();

                folder_Removed = @"Windows\ServiceProfiles\LocalService\AppData\Local\Microsoft\" + component_Removed + "";
                Folders_Cleanup();

                folder_Removed = @"Windows\ServiceProfiles\NetworkService\AppData\Local\Microsoft\" + component_Removed + "";
                Folders_Cleanup();

                // The same CLSID key is given under Classes\CLSID and under
                // Classes\Wow6432Node\CLSID.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{924ccc1b-6562-4c85-8657-d177925222b6}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{924ccc1b-6562-4c85-8657-d177925222b6}";
                Registry_Cleanup();
            }

            catch (Exception e)
            {
                exc = e;
                errorHelper = "" + e.Message + "";
                RemoverApply_Error();
            }

            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes WordPad: its manifests, a FileMaps entry, Start-menu shortcuts, two program
        /// folders, file-association and COM registry keys, and three named values.
        /// </summary>
        private void RemoveAccessories_Wordpad()
        {
            Exception exc = null;
            string errorHelper = null;

            try
            {
                component_Removed = "windows-wordpad";
                Manifests_Cleanup();

                // Uses the same directory-plus-name form as the Sidebar FileMaps step:
                // folder_Removed is the FileMaps directory and component_Removed is the entry
                // name.
                component_Removed = "microsoft_shared_textconv";
                folder_Removed = @"Windows\WinSxS\FileMaps";
                Files_Cleanup();

                component_Removed = "Wordpad.lnk";
                // The same shortcut name is removed under ProgramData and under Users\All Users.
                folder_Removed = @"ProgramData\Microsoft\Windows\Start Menu\Programs\Accessories\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = @"Users\All Users\Microsoft\Windows\Start Menu\Programs\Accessories\" + component_Removed + "";
                Files_Cleanup();

                // Two separate names, Accessories and TextConv, each go through Folders_Cleanup
                // under Program Files and under Program Files (x86).
                component_Removed = "Accessories";
                folder_Removed = @"Program Files\Windows NT\" + component_Removed + "";
                Folders_Cleanup();

                folder_Removed = @"Program Files (x86)\Windows NT\" + component_Removed + "";
                Folders_Cleanup();

                component_Removed = "TextConv";
                folder_Removed = @"Program Files\Common Files\Microsoft Shared\" + component_Removed + "";
                Folders_Cleanup();

                folder_Removed = @"Program Files (x86)\Common Files\Microsoft Shared\" + component_Removed + "";
                Folders_Cleanup();

                // Keys from here use the short HKLM prefix, while others in this file spell out
                // HKEY_LOCAL_MACHINE. Both forms are passed to Registry_Cleanup exactly as
                // written.
                component_Removed = @"HKLM\WR8_Software\Classes\docxfile\DefaultIcon";
                // For docxfile, odtfile and rtffile, only the DefaultIcon subkey and the open,
                // print and printto command subkeys are passed, not the parent class keys
                // themselves.
                Registry_Cleanup();

                component_Removed = @"HKLM\WR8_Software\Classes\docxfile\shell\open\command";
                Registry_Cleanup();

                component_Removed = @"HKLM\WR8_Software\Classes\docxfile\shell\print\command";
                Registry_Cleanup();

                component_Removed = @"HKLM\WR8_Software\Classes\docxfile\shell\printto\command";
                Registry_Cleanup();

                component_Removed = @"HKLM\WR8_Software\Classes\odtfile\DefaultIcon";
                Registry_Cleanup();

                component_Removed = @"HKLM\WR8_Software\Classes\odtfile\shell\open\command";
                Registry_Cleanup();

                component_Removed = @"HKLM\WR8_Software\Classes\odtfile\shell\print\command";
                Registry_Cleanup();

                component_Removed = @"HKLM\WR8_Software\Classes\odtfile\shell\printto\command";
                Registry_Cleanup();

                component_Removed = @"HKLM\WR8_Software\Classes\rtffile\DefaultIcon";
                Registry_Cleanup();

                component_Removed = @"HKLM\WR8_Software\Classes\rtffile\shell\open\command";
                Registry_Cleanup();

                component_Removed = @"HKLM\WR8_Software\Classes\rtffile\shell\print\command";
                Registry_Cleanup();

                component_Removed = @"HKLM\WR8_Software\Classes\rtffile\shell\printto\command";
                Registry_Cleanup();

                // textfile gets the three command subkeys but no DefaultIcon entry.
                component_Removed = @"HKLM\WR8_Software\Classes\textfile\shell\open\command";
                Registry_Cleanup();

                component_Removed = @"HKLM\WR8_Software\Classes\textfile\shell\print\command";
                Registry_Cleanup();

                component_Removed = @"HKLM\WR8_Software\Classes\textfile\shell\printto\command";
                Registry_Cleanup();

                component_Removed = @"HKLM\WR8_Software\Classes\Wordpad.Document.1";
                Registry_Cleanup();

                component_Removed = @"HKLM\WR8_Software\Classes\Applications\wordpad.exe";
                Registry_Cleanup();

                // The WordPad.exe OpenWithList entry is removed under *, .docx, .odt, .rtf and
                // SystemFileAssociations\text. For .rtf the ShellNew key is removed as well.
                component_Removed = @"HKLM\WR8_Software\Classes\*\OpenWithList\WordPad.exe";
                Registry_Cleanup();

                component_Removed = @"HKLM\WR8_Software\Classes\.docx\OpenWithList\WordPad.exe";
                Registry_Cleanup();

                component_Removed = @"HKLM\WR8_Software\Classes\.odt\OpenWithList\WordPad.exe";
                Registry_Cleanup();

                component_Removed = @"HKLM\WR8_Software\Classes\.rtf\OpenWithList\WordPad.exe";
                Registry_Cleanup();

                component_Removed = @"HKLM\WR8_Software\Classes\.rtf\ShellNew";
                Registry_Cleanup();

                component_Removed = @"HKLM\WR8_Software\Classes\SystemFileAssociations\text\OpenWithList\WordPad.exe";
                Registry_Cleanup();

                component_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\App Paths\WORDPAD.EXE";
                Registry_Cleanup();

                // The Wordpad keys under CurrentVersion and under CurrentVersion\Applets are each
                // given in the native view and the Wow6432Node view.
                component_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Wordpad";
                Registry_Cleanup();

                component_Removed = @"HKLM\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Wordpad";
                Registry_Cleanup();

                component_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Applets\Wordpad";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Applets\Wordpad";
                Registry_Cleanup();

                // The three channel keys differ only in their last part: Admin, Debug and
                // Diagnostic. The forward slash is part of the registry key name, since only
                // backslashes separate key levels.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\WINEVT\Channels\Microsoft-Windows-Wordpad/Admin";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\WINEVT\Channels\Microsoft-Windows-Wordpad/Debug";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\WINEVT\Channels\Microsoft-Windows-Wordpad/Diagnostic";
                Registry_Cleanup();

                // Each CLSID below is listed twice, under Classes\CLSID and under
                // Classes\Wow6432Node\CLSID; the AppID key has a single entry.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{73FDDC80-AEA9-101A-98A7-00AA00374959}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{73FDDC80-AEA9-101A-98A7-00AA00374959}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\AppID\{fd6c8b29-e936-4a61-8da6-b0c12ad3ba00}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{698A4FFC-63A3-4E70-8F00-376AD29363FB}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{698A4FFC-63A3-4E70-8F00-376AD29363FB}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{3037B4CD-A40B-401B-B676-2017EE8FAFF4}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{3037B4CD-A40B-401B-B676-2017EE8FAFF4}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{AA10385A-F5AA-4EFF-B3DF-71B701E25E18}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{AA10385A-F5AA-4EFF-B3DF-71B701E25E18}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{6047F837-D527-467E-9DC1-6D51F92D9E45}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{6047F837-D527-467E-9DC1-6D51F92D9E45}";
                Registry_Cleanup();

                // Switches back to value removal: component_Removed names the value and
                // folder_Removed names the key that holds it.
                component_Removed = "Wordpad";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\RegisteredApplications";
                Registry_Cleanup_Value();

                // The two InboxApp values differ only in their amd64 and x86 suffixes.
                // folder_Removed is assigned again before the second call even though its value
                // stays the same.
                component_Removed = "56230F2FD0CC3EB4_Wordpad_lnk_amd64.lnk";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\ShellCompatibility\InboxApp";
                Registry_Cleanup_Value();

                component_Removed = "56230F2FD0CC3EB4_Wordpad_lnk_x86.lnk";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\ShellCompatibility\InboxApp";
                Registry_Cleanup_Value();
            }

            catch (Exception e)
            {
                exc = e;
                errorHelper = "" + e.Message + "";
                RemoverApply_Error();
            }

            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes Write: its manifests, write.exe from three folders, and its App Paths key.
        /// </summary>
        private void RemoveAccessories_Write()
        {
            Exception exc = null;
            string errorHelper = null;

            try
            {
                component_Removed = "windows-write";
                Manifests_Cleanup();

                // One file name is used with three parent folders: Windows, Windows\System32 and
                // Windows\SysWOW64. Only folder_Removed changes between the calls.
                component_Removed = "write.exe";
                folder_Removed = @"Windows\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = @"Windows\System32\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\App Paths\WRITE.EXE";
                Registry_Cleanup();
            }

            catch (Exception e)
            {
                // Any failure ends the remaining steps, but the progress report below still runs.
                exc = e;
                errorHelper = "" + e.Message + "";
                RemoverApply_Error();
            }

            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes the zipped-folder handler: manifests, zipfldr.dll and its resource file, the
        /// SendTo target in three profiles, and shell, file-association, MIME and COM registry
        /// entries.
        /// </summary>
        private void RemoveAccessories_Zip()
        {
            Exception exc = null;
            string errorHelper = null;

            try
            {
                component_Removed = "windows-zipfldr";
                Manifests_Cleanup();

                component_Removed = "zipfldr.dll";
                folder_Removed = @"Windows\System32\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                Files_Cleanup();

                // Uses the same append step as for ReAgentc.exe: zipfldr.dll becomes
                // zipfldr.dll.mui, which is then looked up under Language_Extract in System32 and
                // in SysWOW64.
                component_Removed = component_Removed + ".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed + "";
                Files_Cleanup();

                // The SendTo target is removed only from the Default user profile and the
                // LocalService and NetworkService profiles.
                component_Removed = @"Compressed (zipped) Folder.ZFSendToTarget";
                folder_Removed = @"Users\Default\AppData\Roaming\Microsoft\Windows\SendTo\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = @"Windows\ServiceProfiles\LocalService\AppData\Roaming\Microsoft\Windows\SendTo\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = @"Windows\ServiceProfiles\NetworkService\AppData\Roaming\Microsoft\Windows\SendTo\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Explorer.AssocActionId.ZipSelection";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Explorer.ZipSelection";
                Registry_Cleanup();

                // The CommandStore verbs Windows.zip and Windows.Zip.Action are each given in the
                // native view and the Wow6432Node view.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\CommandStore\shell\Windows.zip";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\CommandStore\shell\Windows.zip";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\CommandStore\shell\Windows.Zip.Action";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\CommandStore\shell\Windows.Zip.Action";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\WINEVT\Publishers\{192ede41-9175-4c86-ac02-9d003c9d43ab}";
                Registry_Cleanup();

                // The whole .z, .zip and SystemFileAssociations\.zip key paths are passed here,
                // unlike WordPad, where only OpenWithList subkeys were named.
                component_Removed = @"HKLM\WR8_Software\Classes\.z";
                Registry_Cleanup();

                component_Removed = @"HKLM\WR8_Software\Classes\.zip";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\SystemFileAssociations\.zip";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Applications\zipfldr.dll";
                Registry_Cleanup();

                // The slash in application/x-zip-compressed belongs to the key name, not to the
                // key hierarchy.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Content Type\application/x-zip-compressed";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{E88DCCE0-B7B3-11d1-A9F0-00AA0060FA31}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{E88DCCE0-B7B3-11d1-A9F0-00AA0060FA31}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{BD472F60-27FA-11cf-B8B4-444553540000}";
                Registry_Cleanup();

                // This CLSID is also registered as a DragDropHandlers subkey under Folder\ShellEx,
                // so that path is passed between its native and Wow6432Node entries.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Folder\ShellEx\DragDropHandlers\{BD472F60-27FA-11cf-B8B4-444553540000}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{BD472F60-27FA-11cf-B8B4-444553540000}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{888DCA60-FC0A-11CF-8F0F-00C04FD7D062}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{888DCA60-FC0A-11CF-8F0F-00C04FD7D062}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{b8cdcb65-b1bf-4b42-9428-1dfdb7ee92af}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{b8cdcb65-b1bf-4b42-9428-1dfdb7ee92af}";
                Registry_Cleanup();

                // CompressedFolder is given only under Classes, with no Wow6432Node counterpart.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CompressedFolder";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{ed9d80b9-d157-457b-9192-0e7280313bf0}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{ed9d80b9-d157-457b-9192-0e7280313bf0}";
                Registry_Cleanup();
            }
                
            catch (Exception e)
            {
                // An exception from any step here skips every remaining zip entry before
                // RemoverApply_Error is called.
                exc = e;
                errorHelper = "" + e.Message + "";
                RemoverApply_Error();
            }

            // Reached after either the full sequence or the catch, so each of these methods
            // reports totalCompo exactly once per call.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
