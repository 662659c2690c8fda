/*
 * Strips three Windows features from files and registry hives by naming each item and handing it
 * to shared cleanup helpers: first a search engine and search UI group, then the Work Folders
 * client, then the XPS viewer and XPS document writer. Each method walks its sections in the same
 * order: manifests, files, folders, registry keys, then servicing package entries. No helper here
 * takes an argument. Every value travels through the fields component_Removed and folder_Removed,
 * plus Language_Extract for language subfolders, so each assignment must sit directly before the
 * call that uses it, and a helper sees whatever the last assignment left. One try block per method
 * turns any exception into a call to RemoverApply_Error and skips the remaining steps of that
 * method.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region Windows Search
        // Windows Search
        void FeaturesCleanup_WindowsSearch()
        {
            // All steps share this one try block, so an exception from any helper call skips every
            // later step of the method and jumps to the catch below, while steps already run stay
            // done.
            try
            {
                #region Manifests
                // Manifests
                component_Removed = "windowssearch";
                // Only component_Removed is assigned before these Manifests_Cleanup calls;
                // folder_Removed keeps whatever value it held when the method began. Fragments
                // containing '..' are passed exactly as written.
                Manifests_Cleanup();
                component_Removed = "windows-search";
                // Each fragment needs its own call, because component_Removed holds one value at a
                // time and the next assignment overwrites it.
                Manifests_Cleanup();
                component_Removed = "windows-s..ilenotify.resources";
                Manifests_Cleanup();
                #endregion

                #region Files
                // Files
                component_Removed = "wsepno.dll";
                // For this kind of Files_Cleanup call, the full relative path, ending in the file
                // name, goes into folder_Removed, while component_Removed keeps the bare name. The
                // paths have no drive or leading separator, and each file is tried in both
                // System32 and SysWOW64.
                folder_Removed = @"Windows\System32\" + component_Removed;
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed;
                Files_Cleanup();
                // Appending .mui to component_Removed itself lets the next two paths reuse it:
                // wsepno.dll becomes wsepno.dll.mui, and with a Language_Extract of en-US the path
                // is Windows\System32\en-US\wsepno.dll.mui. This relies on the .mui step coming
                // after the plain-file step for the same name.
                component_Removed = component_Removed + @".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed;
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed;
                Files_Cleanup();
                // component_Removed is reset to a literal here, which also drops the .mui suffix
                // added above; without a fresh assignment the suffix would carry into the next
                // name.
                component_Removed = "WSearchMigPlugin.dll";
                folder_Removed = @"Windows\System32\migration\" + component_Removed;
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\migration\" + component_Removed;
                Files_Cleanup();
                component_Removed = "WSearchMigPlugin.dll";
                // Here folder_Removed holds only the directory Windows\WinSxS and the file name
                // stays in component_Removed, a different split from the plain Files_Cleanup calls
                // above.
                folder_Removed = @"Windows\WinSxS";
                Files_Cleanup_Recursive();
                component_Removed = "windowssearchengine";
                // This plain Files_Cleanup call gets a directory in folder_Removed and a
                // lower-case fragment in component_Removed, unlike the earlier calls whose
                // folder_Removed already ended in the file name, so the helper is used with both
                // shapes.
                folder_Removed = @"Windows\WinSxS\FileMaps";
                Files_Cleanup();
                component_Removed = "WindowsSearchEngine-DL.man";
                folder_Removed = @"Windows\System32\migwiz\dlmanifests\" + component_Removed;
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\migwiz\dlmanifests\" + component_Removed;
                Files_Cleanup();
                component_Removed = "WindowsSearchEngine-replacement.man";
                folder_Removed = @"Windows\System32\migwiz\replacementmanifests\" + component_Removed;
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\migwiz\replacementmanifests\" + component_Removed;
                Files_Cleanup();
                component_Removed = "WindowsSearchComponent-ppdlic.xrm-ms";
                folder_Removed = @"Windows\System32\spp\tokens\ppdlic\" + component_Removed;
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\spp\tokens\ppdlic\" + component_Removed;
                Files_Cleanup();
                // Start Menu shortcut under ProgramData; only this single location is tried, with
                // no SysWOW64 counterpart.
                component_Removed = "Search.lnk";
                folder_Removed = @"ProgramData\Microsoft\Windows\Start Menu\Programs\" + component_Removed;
                Files_Cleanup();
                #endregion

                #region Folders
                // Folders
                component_Removed = "WindowsSearchEngine";
                // Folders_Cleanup uses the same split as the file calls: folder_Removed carries
                // the whole relative folder path and component_Removed its last segment.
                folder_Removed = @"Windows\System32\migwiz\replacementmanifests\" + component_Removed;
                Folders_Cleanup();
                #endregion

                #region Registry
                // Registry
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{DE3F3560-3032-41B4-B6CF-F703B1B95640}";
                // For Registry_Cleanup the complete key path goes into component_Removed and
                // folder_Removed is not updated. Each CLSID key is listed twice, once under
                // Classes\CLSID and once under Classes\Wow6432Node, so both registry views are
                // handled.
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{DE3F3560-3032-41B4-B6CF-F703B1B95640}";
                Registry_Cleanup();
                // The same event log entry is listed for ControlSet001 and ControlSet002, one call
                // each.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\services\eventlog\Application\Windows Search Service Profile Notification";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\services\eventlog\Application\Windows Search Service Profile Notification";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\ProfileNotification\WSE";
                Registry_Cleanup();
                #endregion

                #region Dism Servicing Packages (90% safe to remove)
                // Windows Search Dism Servicing Packages
                component_Removed = "WindowsSearchEngine";
                // This section pairs a name fragment in component_Removed with a directory in
                // folder_Removed. Each fragment is run against Windows\servicing\Packages and then
                // Windows\System32\catroot before the next fragment is assigned.
                folder_Removed = @"Windows\servicing\Packages";
                Files_Cleanup_Recursive();
                folder_Removed = @"Windows\System32\catroot";
                Files_Cleanup_Recursive();
                component_Removed = @"Microsoft-Windows-Search";
                folder_Removed = @"Windows\servicing\Packages";
                Files_Cleanup_Recursive();
                folder_Removed = @"Windows\System32\catroot";
                Files_Cleanup_Recursive();
                component_Removed = "WindowsSearchEngine";
                // The registry roots in this section use the HKLM short form, while the single-key
                // calls elsewhere spell out HKEY_LOCAL_MACHINE.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing";
                Registry_Cleanup_Recursive();
                // Registry_Cleanup_Recursive_Features runs without either field being reassigned,
                // so it works on the fragment and root set for the call just above; inserting an
                // assignment between the two would change its input.
                Registry_Cleanup_Recursive_Features();
                component_Removed = "Microsoft-Windows-Search";
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing";
                Registry_Cleanup_Recursive();
                Registry_Cleanup_Recursive_Features();
                // The UpdateDetect entry is one fixed key, so it goes through Registry_Cleanup
                // with the whole path in component_Removed.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\UpdateDetect\SearchEngine-Client-Package";
                Registry_Cleanup();
                #endregion

                // Windows Search Experience
                #region Manifests
                // Manifests
                component_Removed = "windows-ui-search";
                // From here the method repeats the manifests, files, folders and registry sequence
                // for a second group of names; no servicing step follows this group.
                Manifests_Cleanup();
                #endregion

                #region Files
                // Files
                component_Removed = "Windows.UI.Search.dll";
                folder_Removed = @"Windows\System32\" + component_Removed;
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed;
                Files_Cleanup();
                // The suffix step turns Windows.UI.Search.dll into Windows.UI.Search.dll.mui for
                // the two language-folder paths that follow.
                component_Removed = component_Removed + @".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed;
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed;
                Files_Cleanup();
                component_Removed = "Windows.UI.Search.ptxml";
                // The perftrack files are not language resources, so no .mui variant is built for
                // them.
                folder_Removed = @"Windows\System32\wdi\perftrack\" + component_Removed;
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\wdi\perftrack\" + component_Removed;
                Files_Cleanup();
                // The wow64_ prefixed file is tried in both the System32 and the SysWOW64
                // perftrack folders, the same as the unprefixed one.
                component_Removed = "wow64_Windows.UI.Search.ptxml";
                folder_Removed = @"Windows\System32\wdi\perftrack\" + component_Removed;
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\wdi\perftrack\" + component_Removed;
                Files_Cleanup();

                // Each of the two ptxml names is passed to Files_Cleanup_Recursive with
                // Windows\WinSxS separately, since component_Removed carries only one name per
                // call.
                component_Removed = "Windows.UI.Search.ptxml";
                folder_Removed = @"Windows\WinSxS";
                Files_Cleanup_Recursive();

                component_Removed = "wow64_Windows.UI.Search.ptxml";
                folder_Removed = @"Windows\WinSxS";
                Files_Cleanup_Recursive();

                // FileMaps again gets a lower-case fragment, following the pattern used for
                // windowssearchengine above.
                component_Removed = "windows.ui.search";
                folder_Removed = @"Windows\WinSxS\FileMaps";
                Files_Cleanup();
                #endregion

                #region Folders
                // Folders
                component_Removed = "Windows.UI.Search";
                // The folder under SystemResources carries the same name as the component, so
                // component_Removed serves as both the name and the last path segment.
                folder_Removed = @"Windows\SystemResources\" + component_Removed;
                Folders_Cleanup();
                #endregion

                #region Registry
                // Registry
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{18E6F425-4735-4DD4-94A0-EB2006451C30}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{18E6F425-4735-4DD4-94A0-EB2006451C30}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{95158CD0-A5EE-4BEF-B9AC-8DE5D820275F}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{95158CD0-A5EE-4BEF-B9AC-8DE5D820275F}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{99325BBE-E0A7-48A1-A23E-716582D09FEF}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{99325BBE-E0A7-48A1-A23E-716582D09FEF}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{aad40095-d757-481d-8b7b-b60fbbe67b7f}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{aad40095-d757-481d-8b7b-b60fbbe67b7f}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{BB08E6F8-8877-4AC9-B224-E71D2ED5968F}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{BB08E6F8-8877-4AC9-B224-E71D2ED5968F}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{C90FB8CA-3295-4462-A721-2935E83694BA}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{C90FB8CA-3295-4462-A721-2935E83694BA}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{d3ca534d-3342-42b2-900b-1aceaff85e8a}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{d3ca534d-3342-42b2-900b-1aceaff85e8a}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{FF302BD3-3DC6-4680-9384-621A7FF574F4}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{FF302BD3-3DC6-4680-9384-621A7FF574F4}";
                Registry_Cleanup();
                #endregion
            }
            catch (Exception Error)
            {
                string errormessage = "" + Error.Message + "";
                // RemoverApply_Error is called with no arguments. The exception is not rethrown,
                // so the method returns normally after it.
                RemoverApply_Error();
            }
        }
        #endregion

        #region Work Folders
        // Work Folders
        void FeaturesCleanup_WorkFolders()
        {
            // Same single-try layout as the search method: one failure ends all remaining Work
            // Folders steps.
            try
            {
                #region Manifests
                // Manifests
                component_Removed = "windows-e..riseclientsync-host";
                // Eight manifest fragments in pairs, each component followed by its .resources
                // counterpart, and every fragment needs its own call.
                Manifests_Cleanup();
                component_Removed = "windows-e..sync-host.resources";
                Manifests_Cleanup();
                component_Removed = "windows-e..clientsync-host-adm";
                Manifests_Cleanup();
                component_Removed = "windows-e..-host-adm.resources";
                Manifests_Cleanup();
                component_Removed = "windows-e..nc-host-gpextension";
                Manifests_Cleanup();
                component_Removed = "windows-e..extension.resources";
                Manifests_Cleanup();
                component_Removed = "windows-e..host-shellnamespace";
                Manifests_Cleanup();
                component_Removed = "windows-e..namespace.resources";
                Manifests_Cleanup();
                #endregion

                #region Files
                // Files
                component_Removed = "WorkFolders.exe";
                folder_Removed = @"Windows\System32\" + component_Removed;
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed;
                Files_Cleanup();
                // Same suffix step as before: WorkFolders.exe becomes WorkFolders.exe.mui for the
                // two language-folder paths.
                component_Removed = component_Removed + @".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed;
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed;
                Files_Cleanup();
                // Each following DLL repeats the four-call pattern: System32, SysWOW64, then the
                // .mui under the Language_Extract subfolder of each.
                component_Removed = "WorkfoldersControl.dll";
                folder_Removed = @"Windows\System32\" + component_Removed;
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed;
                Files_Cleanup();
                component_Removed = component_Removed + @".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed;
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed;
                Files_Cleanup();
                component_Removed = "WorkFoldersGPExt.dll";
                folder_Removed = @"Windows\System32\" + component_Removed;
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed;
                Files_Cleanup();
                component_Removed = component_Removed + @".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed;
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed;
                Files_Cleanup();
                component_Removed = "WorkFoldersRes.dll";
                folder_Removed = @"Windows\System32\" + component_Removed;
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed;
                Files_Cleanup();
                component_Removed = component_Removed + @".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed;
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed;
                Files_Cleanup();
                component_Removed = "WorkFoldersShell.dll";
                folder_Removed = @"Windows\System32\" + component_Removed;
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed;
                Files_Cleanup();
                component_Removed = component_Removed + @".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed;
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed;
                Files_Cleanup();
                component_Removed = "WorkFolders-Client";
                // The policy template files keep component_Removed as the base name and add the
                // extension only in the path. The .admx sits directly in PolicyDefinitions and the
                // .adml in its language subfolder, so component_Removed itself never changes here.
                folder_Removed = @"Windows\PolicyDefinitions\" + component_Removed + @".admx";
                Files_Cleanup();
                folder_Removed = @"Windows\PolicyDefinitions\" + Language_Extract + @"\" + component_Removed + @".adml";
                Files_Cleanup();
                #endregion

                #region Folders
                // Folders
                component_Removed = "Work Folders";
                // The scheduled task folder is removed as a whole through Folders_Cleanup, with
                // its full relative path in folder_Removed.
                folder_Removed = @"Windows\System32\Tasks\Microsoft\Windows\" + component_Removed;
                Folders_Cleanup();
                #endregion

                #region Registry
                // Registry
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{22AF56E3-F2E0-4A7E-AA0C-6B226EF5ABF8}";
                // This GUID appears three times: in the two Classes views and as an entry under
                // Explorer\OSSyncStatusProviders.
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{22AF56E3-F2E0-4A7E-AA0C-6B226EF5ABF8}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\OSSyncStatusProviders\{22AF56E3-F2E0-4A7E-AA0C-6B226EF5ABF8}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{47405ACE-008F-43AB-B6F0-91875029ADC7}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{47405ACE-008F-43AB-B6F0-91875029ADC7}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{E61BF828-5E63-4287-BEF1-60B1A4FDE0E3}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{E61BF828-5E63-4287-BEF1-60B1A4FDE0E3}";
                Registry_Cleanup();
                #endregion

                #region Dism Servicing Packages (90% safe to remove)
                // Work Folders Dism Servicing Packages
                component_Removed = "Microsoft-Windows-EnterpriseClientSync";
                // One package fragment covers this feature. It is run against the package store
                // and catroot, and then against the Component Based Servicing root, like the
                // search packages.
                folder_Removed = @"Windows\servicing\Packages";
                Files_Cleanup_Recursive();
                folder_Removed = @"Windows\System32\catroot";
                Files_Cleanup_Recursive();
                component_Removed = "Microsoft-Windows-EnterpriseClientSync";
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing";
                // As in the search method, the Features call right after relies on the fragment
                // and root left by this assignment pair.
                Registry_Cleanup_Recursive();
                Registry_Cleanup_Recursive_Features();
                // The UpdateDetect key carries the name WorkFolders-Client, the same base name
                // used for the policy template files.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\UpdateDetect\WorkFolders-Client";
                Registry_Cleanup();
                #endregion
            }
            catch (Exception Error)
            {
                string errormessage = "" + Error.Message + "";
                RemoverApply_Error();
            }
        }
        #endregion

        #region XPS Viewer and Printer
        // XPS Viewer and Printer
        void FeaturesCleanup_XPSViewerandPrinter()
        {
            // The steps for the viewer and the printer are interleaved within each section; the
            // inline comments mark which group each block belongs to.
            try
            {
                #region Manifests
                // Manifests
                // XPS Viewer
                component_Removed = "windows-xps";
                Manifests_Cleanup();
                component_Removed = "windows-x..achviewer.resources";
                Manifests_Cleanup();
                // XPS Printer
                component_Removed = "windows-printing-reach";
                Manifests_Cleanup();
                #endregion

                #region Files
                // Files
                // XPS Printer
                component_Removed = "XpsGdiConverter.dll";
                // Each DLL and executable below follows the four-call pattern: the plain file in
                // System32 and SysWOW64, then its .mui in the Language_Extract subfolder of each.
                folder_Removed = @"Windows\System32\" + component_Removed;
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed;
                Files_Cleanup();
                component_Removed = component_Removed + @".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed;
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed;
                Files_Cleanup();
                component_Removed = "XpsRasterService.dll";
                folder_Removed = @"Windows\System32\" + component_Removed;
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed;
                Files_Cleanup();
                component_Removed = component_Removed + @".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed;
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed;
                Files_Cleanup();
                component_Removed = "xpsservices.dll";
                folder_Removed = @"Windows\System32\" + component_Removed;
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed;
                Files_Cleanup();
                component_Removed = component_Removed + @".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed;
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed;
                Files_Cleanup();
                // XPS Printer
                component_Removed = "XpsPrint.dll";
                folder_Removed = @"Windows\System32\" + component_Removed;
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed;
                Files_Cleanup();
                component_Removed = component_Removed + @".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed;
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed;
                Files_Cleanup();
                // XPS Viewer
                component_Removed = "XpsFilt.dll";
                folder_Removed = @"Windows\System32\" + component_Removed;
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed;
                Files_Cleanup();
                component_Removed = component_Removed + @".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed;
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed;
                Files_Cleanup();
                component_Removed = "xpsrchvw.exe";
                folder_Removed = @"Windows\System32\" + component_Removed;
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed;
                Files_Cleanup();
                component_Removed = component_Removed + @".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed;
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed;
                Files_Cleanup();
                // The suffix step applies to the XML file as well, giving xpsrchvw.xml.mui in both
                // language folders.
                component_Removed = "xpsrchvw.xml";
                folder_Removed = @"Windows\System32\" + component_Removed;
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed;
                Files_Cleanup();
                component_Removed = component_Removed + @".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed;
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed;
                Files_Cleanup();
                component_Removed = "xpssvcs.dll";
                folder_Removed = @"Windows\System32\" + component_Removed;
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed;
                Files_Cleanup();
                component_Removed = component_Removed + @".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed;
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed;
                Files_Cleanup();
                component_Removed = "XPS Viewer.lnk";
                folder_Removed = @"ProgramData\Microsoft\Windows\Start Menu\Programs\Accessories\" + component_Removed;
                // A single Accessories Start Menu shortcut; only this path is tried.
                Files_Cleanup();
                #endregion

                #region Folders
                // Folders
                component_Removed = "Microsoft XPS Document Writer";
                // The folder under System32\spool\tools named for the document writer is removed
                // as a whole.
                folder_Removed = @"Windows\System32\spool\tools\" + component_Removed;
                Folders_Cleanup();
                #endregion

                #region Registry
                // Registry
                // XPS Printer GUIDs
                component_Removed = "E974D26D-3D9B-4D47-88CC-3872F2DC3585";
                // These GUIDs are passed bare, without braces, to
                // FeaturesCleanup_TabletPC_Registry, which also reads component_Removed. It takes
                // no argument, so each GUID must be assigned right before its call: seven GUIDs,
                // seven calls.
                FeaturesCleanup_TabletPC_Registry();
                component_Removed = "b0c43320-2315-44a2-b70a-0943a140a8ee";
                FeaturesCleanup_TabletPC_Registry();
                component_Removed = "7E4A23E2-B969-4761-BE35-1A8CED58E323";
                FeaturesCleanup_TabletPC_Registry();
                component_Removed = "2A196062-812A-4249-B04A-797971DC466C";
                FeaturesCleanup_TabletPC_Registry();
                component_Removed = "1E4CEC13-76BD-4ce2-8372-711CB6F10FD1";
                FeaturesCleanup_TabletPC_Registry();
                component_Removed = "85862EDA-F507-4d5b-ACA9-BB2C34A85682";
                FeaturesCleanup_TabletPC_Registry();
                component_Removed = "5848A73D-E9C2-499E-BB92-887CABCB2BD6";
                FeaturesCleanup_TabletPC_Registry();

                // XPS Printer Registry
                component_Removed = "Microsoft XPS Document Writer";
                // The recursive registry calls take a root in folder_Removed and a key name in
                // component_Removed. The writer's name is run once under the ControlSet001 print
                // key and once under the Software print key.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Print";
                Registry_Cleanup_Recursive();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Print";
                Registry_Cleanup_Recursive();
                // The .xps name is paired with the whole Software\Classes root as its starting
                // point.
                component_Removed = ".xps";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Registry_Cleanup_Recursive();
                #endregion

                #region Dism Servicing Packages (90% safe to remove)
                // XPS Viewer and Printer Dism Servicing Packages
                // XPS Viewer
                component_Removed = "Microsoft-Windows-Xps";
                // Two package fragments, one per feature group. Each is run against the package
                // store and catroot, then each against the Component Based Servicing root.
                folder_Removed = @"Windows\servicing\Packages";
                Files_Cleanup_Recursive();
                folder_Removed = @"Windows\System32\catroot";
                Files_Cleanup_Recursive();
                // XPS Printer
                component_Removed = "Microsoft-Windows-Printing-XPSServices";
                folder_Removed = @"Windows\servicing\Packages";
                Files_Cleanup_Recursive();
                folder_Removed = @"Windows\System32\catroot";
                Files_Cleanup_Recursive();
                component_Removed = "Microsoft-Windows-Xps";
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing";
                Registry_Cleanup_Recursive();
                // As above, the Features call reuses the fields left unchanged by the call before
                // it, so the two must stay adjacent.
                Registry_Cleanup_Recursive_Features();
                component_Removed = "Microsoft-Windows-Printing-XPSServices";
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing";
                Registry_Cleanup_Recursive();
                Registry_Cleanup_Recursive_Features();
                // Three UpdateDetect keys are removed one by one, each through Registry_Cleanup
                // with its full path in component_Removed.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\UpdateDetect\Xps-Foundation-Xps-Viewer";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\UpdateDetect\Printing-XPSServices-Features";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\UpdateDetect\Microsoft-Windows-Printing-XPSDocumentWriter";
                Registry_Cleanup();
                #endregion
            }
            catch (Exception Error)
            {
                string errormessage = "" + Error.Message + "";
                // Like the other two methods, a failure here skips only the remaining XPS steps
                // and is reported through RemoverApply_Error without being rethrown.
                RemoverApply_Error();
            }
        }
        #endregion
    }
}
