/*
 * Drives the removal of seven Metro UI accessories through the class's cleanup helpers. Each
 * method sets the shared fields component_Removed and folder_Removed, then calls a parameterless
 * helper such as Manifests_Cleanup, Files_Cleanup, Folders_Cleanup or a Registry_Cleanup variant.
 * Because the helpers take no arguments, the field values at the moment of a call are all that
 * tells one call from the next, so every assignment has to come before the call it feeds. The
 * steps run in a fixed order inside one try block. The first exception skips the rest of that
 * method and goes to RemoverApply_Error, and progress is still reported on bGW_RemoverApply with
 * totalCompo.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        //SECTION: Remove Accessories (METRO UI) ** START
        private void RemoveAccessories_MetroUIFileManager()
        {
            // ex and err are assigned only in the catch below; neither is passed to
            // RemoverApply_Error.
            Exception ex = null;
            String err = null;
            try
            {
                //Removing FileManager
                component_Removed = "windows-filemanager.appxmain";
                // Manifests_Cleanup is given only a new component_Removed; folder_Removed keeps
                // whatever value it held before, so any meaning it has here depends on earlier
                // calls.
                Manifests_Cleanup();
                // The manifest name is passed exactly as written, dots included; it is not
                // expanded anywhere in this method.
                component_Removed = "windows-f...appxmain.resources";
                Manifests_Cleanup();
                component_Removed = "FileManager.lnk";
                // For Files_Cleanup the path is built with the file name as its last segment, e.g.
                // "ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\FileManager.lnk"; the
                // path has no drive letter.
                folder_Removed = "ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\" + component_Removed + "";
                Files_Cleanup();
                // A second Start Menu shortcut is handled in the same way, with both fields
                // reassigned so the FileManager.lnk path is not reused.
                component_Removed = "PhotosApp.lnk";
                folder_Removed = "ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\" + component_Removed + "";
                Files_Cleanup();
                component_Removed = "FileManager";
                // Folders_Cleanup receives a path built as "Windows\\FileManager", again without a
                // drive letter.
                folder_Removed = "Windows\\" + component_Removed + "";
                Folders_Cleanup();
                // For Registry_Cleanup the whole key path goes into component_Removed, while
                // folder_Removed still holds the "Windows\\FileManager" value from the step above.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{EF17BD30-0523-4BF9-8847-9E40BF6B833C}";
                Registry_Cleanup();
                // The same CLSID is handled under the Wow6432Node branch as well as the main
                // Classes branch, so both 64-bit and 32-bit registrations are covered.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{EF17BD30-0523-4BF9-8847-9E40BF6B833C}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\PhotoManager";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\PhotosAppShellCommand!PlayVideoFilesOnArrival";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\PhotosAppShellCommand!ShowPicturesOnArrival";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\PhotosAppShellCommand!WPDImage";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\PhotosAppShellCommand!WPDVideo";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Microsoft.PhotoManager.imagetype";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Microsoft.PhotoManager.panotype";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Microsoft.PhotoManager.videotype";
                Registry_Cleanup();
                // One prefix is paired with four registry roots. component_Removed is set once and
                // only folder_Removed changes across the next four Registry_Cleanup_Recursive
                // calls, so all four search for "FileManager_", trailing underscore included.
                component_Removed = "FileManager_";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\ActivatableClasses";
                Registry_Cleanup_Recursive();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Extensions";
                Registry_Cleanup_Recursive();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Local Settings";
                Registry_Cleanup_Recursive();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Appx\\AppxAllUserStore";
                Registry_Cleanup_Recursive();
                // This second prefix is checked only under Extensions and not under the other
                // three roots used just above.
                component_Removed = "Windows.FileManager";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Extensions";
                Registry_Cleanup_Recursive();
                // Registry_Cleanup_Value gets a value name in component_Removed and its parent key
                // in folder_Removed. The amd64 and x86 entries are separate calls that differ only
                // in the name.
                component_Removed = "E5C18F42C522BDA7_FileManager_lnk_amd64.lnk";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                Registry_Cleanup_Value();
                component_Removed = "E5C18F42C522BDA7_FileManager_lnk_x86.lnk";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                Registry_Cleanup_Value();
                component_Removed = "Microsoft-Windows-FileManager";
                // Two Files_Cleanup_Recursive calls share the component string and differ only in
                // the root folder, servicing\\Packages and then System32\\catroot.
                folder_Removed = "Windows\\servicing\\Packages";
                Files_Cleanup_Recursive();
                folder_Removed = "Windows\\System32\\catroot";
                Files_Cleanup_Recursive();
                // This key root is written with the HKLM abbreviation instead of the full
                // HKEY_LOCAL_MACHINE used elsewhere, and it reaches Registry_Cleanup_Recursive in
                // that form.
                component_Removed = "Microsoft-Windows-FileManager";
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing";
                Registry_Cleanup_Recursive();
                // Registry_Cleanup_Recursive_Features runs with the fields left unchanged from the
                // previous call, so it sees the same component string and Component Based
                // Servicing path. It must stay directly after that call, or it would see different
                // values.
                Registry_Cleanup_Recursive_Features();
            }
            catch (Exception e) { ex = e; err = "" + e.Message + ""; RemoverApply_Error(); }
            // ReportProgress sits outside the try, so it runs after success and after a caught
            // failure alike. It passes totalCompo as the progress value, and BackgroundWorker
            // throws if WorkerReportsProgress is not enabled.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Follows the same field-then-call pattern as the FileManager method, but without
        /// servicing-package or feature cleanup.
        /// </summary>
        private void RemoveAccessories_MetroUIImmersiveControlPanel()
        {
            Exception ex = null;
            String err = null;
            try
            {
                //Removing ImmersiveControlPanel
                component_Removed = "windows-i..ntrolpanel.appxmain";
                Manifests_Cleanup();
                component_Removed = "windows-i...appxmain.resources";
                Manifests_Cleanup();
                component_Removed = "Immersive Control Panel.lnk";
                folder_Removed = "ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\" + component_Removed + "";
                Files_Cleanup();
                component_Removed = "ImmersiveControlPanel";
                // The folder path is built from the component name, giving
                // "Windows\\ImmersiveControlPanel".
                folder_Removed = "Windows\\" + component_Removed + "";
                Folders_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{40C0BDE5-9C8A-42eb-8A7A-FF3D903BEB02}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{40C0BDE5-9C8A-42eb-8A7A-FF3D903BEB02}";
                Registry_Cleanup();
                // An Image File Execution Options key is removed as a plain Registry_Cleanup, with
                // the full path in component_Removed.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Image File Execution Options\\SystemSettings.exe";
                Registry_Cleanup();
                // The lowercase prefix "windows.immersivecontrolpanel" is searched under the same
                // four roots as the FileManager prefix, in the same order.
                component_Removed = "windows.immersivecontrolpanel";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\ActivatableClasses";
                Registry_Cleanup_Recursive();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Extensions";
                Registry_Cleanup_Recursive();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Local Settings";
                Registry_Cleanup_Recursive();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Appx\\AppxAllUserStore";
                Registry_Cleanup_Recursive();
                // The amd64 and x86 value names differ only in the architecture segment, and both
                // live under the same InboxApp key.
                component_Removed = "E5C18F42C522BDA7_Immersive_Control_Panel_lnk_amd64.lnk";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                Registry_Cleanup_Value();
                component_Removed = "E5C18F42C522BDA7_Immersive_Control_Panel_lnk_x86.lnk";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                Registry_Cleanup_Value();
            }
            catch (Exception e) { ex = e; err = "" + e.Message + ""; RemoverApply_Error(); }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Handles files that sit inside other components' folders (MediaViewer and
        /// ImmersiveControlPanel\\Settings) rather than a folder of their own, so only the named
        /// files are targeted there.
        /// </summary>
        private void RemoveAccessories_MetroUILockscreenCamera()
        {
            Exception ex = null;
            String err = null;
            try
            {
                //Removing Lockscreencamera
                component_Removed = "lockscreencamera";
                Manifests_Cleanup();           
                component_Removed = "LockScreenCamera.dll";
                // The file path includes the file name itself, e.g.
                // "Windows\\MediaViewer\\LockScreenCamera.dll".
                folder_Removed = "Windows\\MediaViewer\\" + component_Removed + "";
                Files_Cleanup();
                component_Removed = "LockScreenCamera.winmd";
                folder_Removed = "Windows\\MediaViewer\\" + component_Removed + "";
                Files_Cleanup();
                // This settings file is removed once at its exact path and then searched for by
                // name under WinSxS in the next step.
                component_Removed = "AAA_SystemSettings_Personalize_LockScreenCameraEnabled.settingcontent-ms";
                folder_Removed = "Windows\\ImmersiveControlPanel\\Settings\\" + component_Removed + "";
                Files_Cleanup();
                component_Removed = "AAA_SystemSettings_Personalize_LockScreenCameraEnabled.settingcontent-ms";
                // Unlike the single-file step above, this call gets only the WinSxS root in
                // folder_Removed, with the file name kept separately in component_Removed.
                folder_Removed = "Windows\\WinSxS";
                Files_Cleanup_Recursive();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{CD4B3FEA-68B0-4983-B10B-A0670D0A6D23}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{CD4B3FEA-68B0-4983-B10B-A0670D0A6D23}";
                Registry_Cleanup();
            }
            catch (Exception e) { ex = e; err = "" + e.Message + ""; RemoverApply_Error(); }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Repeats one pattern for three binaries: remove the file from System32 and SysWOW64, then
        /// append ".mui" and remove the language resource from each under the Language_Extract
        /// subfolder.
        /// </summary>
        private void RemoveAccessories_MetroUILockscreenSlideShow()
        {
            Exception ex = null;
            String err = null;
            try
            {
                //Removing LockScreenSlideShow
                component_Removed = "windows-a..encontent-component";
                // Six manifest names are handled one after another; each Manifests_Cleanup call
                // sees only the new component_Removed.
                Manifests_Cleanup();
                component_Removed = "windows-a..n-lockscreencontent";
                Manifests_Cleanup();
                component_Removed = "windows-a..encontent.resources";
                Manifests_Cleanup();
                component_Removed = "windows-a..ckscreencontenthost";
                Manifests_Cleanup();
                component_Removed = "windows-a..ent-instrumentation";
                Manifests_Cleanup();
                component_Removed = "windows-a..screencontentserver";
                Manifests_Cleanup();
                component_Removed = "LockScreenContent.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();
                // The ".mui" suffix is appended to the current value. With Language_Extract as the
                // subfolder, "LockScreenContent.dll" becomes "Windows\\System32\\" +
                // Language_Extract + "\\LockScreenContent.dll.mui".
                component_Removed = "" + component_Removed + ".mui";
                folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();
                // component_Removed is reset to a fresh name here, so the ".mui" suffix from the
                // previous block does not stack; without the reset the next append would produce
                // ".mui.mui".
                component_Removed = "LockScreenContentHost.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();
                component_Removed = "" + component_Removed + ".mui";
                folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();
                // The same four-call pattern applies to the .exe; the ".mui" name is derived from
                // it two steps below.
                component_Removed = "LockScreenContentServer.exe";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();
                component_Removed = "" + component_Removed + ".mui";
                folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{D034B02A-093B-46B7-8C75-61B9104C71E9}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{D034B02A-093B-46B7-8C75-61B9104C71E9}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{466936A9-E281-45E6-A239-9FE53D07B4A5}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{466936A9-E281-45E6-A239-9FE53D07B4A5}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{A9B005E5-AB63-4C1D-AE9E-AA120A50BB0F}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{A9B005E5-AB63-4C1D-AE9E-AA120A50BB0F}";
                Registry_Cleanup();
                // This GUID appears under AppID, CLSID and Wow6432Node\\CLSID, and each is a
                // separate Registry_Cleanup call.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\AppID\\{536AACFB-5238-4314-B4D4-5B0A2E8B968E}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{536AACFB-5238-4314-B4D4-5B0A2E8B968E}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{536AACFB-5238-4314-B4D4-5B0A2E8B968E}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\AppID\\{a3c0d58a-9fe5-4f24-a2ce-e16de8baa0d2}";
                Registry_Cleanup();
                // This key lives under a WR8_System root rather than WR8_Software, and the string
                // is passed exactly as written, including its last segment.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\WDI\\Scenarios\\{fd5aa730-b53f-4b39-84e5-cb4303621d74}\\Instrumentation\\{a3c0d58a-9fe5-4f24-a2ce-e16de8baa0d2};*";
                Registry_Cleanup();
            }
            catch (Exception e) { ex = e; err = "" + e.Message + ""; RemoverApply_Error(); }
            // Progress is reported once for the whole slideshow removal, however many steps ran.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Combines file-map, folder, registry, WinRT activation and servicing-package cleanup for
        /// MediaViewer, ending with the feature cleanup.
        /// </summary>
        private void RemoveAccessories_MetroUIMediaViewer()
        {
            Exception ex = null;
            String err = null;
            try
            {
                //Removing Mediaviewer
                component_Removed = "windows-mediaviewer";
                Manifests_Cleanup();
                component_Removed = "windows.ui.mediaviewer";
                // Here folder_Removed is the FileMaps directory and does not end with the
                // component name, unlike the other Files_Cleanup calls in this file.
                folder_Removed = "Windows\\WinSxS\\FileMaps";
                Files_Cleanup();
                component_Removed = "MediaViewer";
                folder_Removed = "Windows\\" + component_Removed + "";
                Folders_Cleanup();
                component_Removed = "Windows.UI.MediaViewer";
                // A second folder with a differently cased name is removed under SystemResources.
                folder_Removed = "Windows\\SystemResources\\" + component_Removed + "";
                Folders_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{D02A0AAA-4BB9-4170-97CC-432FCF0D2FF8}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{D02A0AAA-4BB9-4170-97CC-432FCF0D2FF8}";
                Registry_Cleanup();
                // The prefixes end in a dot and are searched under
                // WindowsRuntime\\ActivatableClassId. Both calls use the same root, and only
                // component_Removed changes.
                component_Removed = "WindowsInternal.Inbox.Media.Viewer.";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\WindowsRuntime\\ActivatableClassId";
                Registry_Cleanup_Recursive();
                component_Removed = "WindowsInternal.Inbox.Shared.";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\WindowsRuntime\\ActivatableClassId";
                Registry_Cleanup_Recursive();
                // The component string is "Windows-MediaViewer", not the "Microsoft-Windows-" form
                // used for FileManager, and it is used for both package folders.
                component_Removed = "Windows-MediaViewer";
                folder_Removed = "Windows\\servicing\\Packages";
                Files_Cleanup_Recursive();
                folder_Removed = "Windows\\System32\\catroot";
                Files_Cleanup_Recursive();
                component_Removed = "Windows-MediaViewer";
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing";
                Registry_Cleanup_Recursive();
                // As in the FileManager method, this relies on the fields from the previous call
                // and must stay directly after it.
                Registry_Cleanup_Recursive_Features();
            }
            catch (Exception e) { ex = e; err = "" + e.Message + ""; RemoverApply_Error(); }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// The shortest removal here: one manifest, the executable in System32 and SysWOW64, and
        /// its ".mui" files under Language_Extract.
        /// </summary>
        private void RemoveAccessories_MetroUISlidetoShutdown()
        {
            Exception ex = null;
            String err = null;
            try
            {
                //Removing SlideToShutDown
                component_Removed = "windows-slidetoshutdown";
                Manifests_Cleanup();
                component_Removed = "SlideToShutDown.exe";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();
                // Appending ".mui" turns "SlideToShutDown.exe" into "SlideToShutDown.exe.mui" for
                // both language folders.
                component_Removed = "" + component_Removed + ".mui";
                folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();
            }
            catch (Exception e) { ex = e; err = "" + e.Message + ""; RemoverApply_Error(); }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Removes the vpnplugins folder, then repeats one four-root registry sweep for each of
        /// four package-name prefixes, and ends with servicing-package and feature cleanup.
        /// </summary>
        private void RemoveAccessories_MetroUIVPNPlugins()
        {
            Exception ex = null;
            String err = null;
            try
            {
                //Removing VPNPlugins
                component_Removed = "vpnplug";
                // The manifest name "vpnplug" differs from the folder name "vpnplugins" set next.
                Manifests_Cleanup();
                component_Removed = "vpnplugins";
                folder_Removed = "Windows\\" + component_Removed + "";
                Folders_Cleanup();
                // Each prefix ends in an underscore and is searched under ActivatableClasses,
                // Extensions, Local Settings and AppxAllUserStore, in that order. Adding another
                // prefix means repeating the full four-call block after setting component_Removed.
                component_Removed = "CheckPoint.VPN_";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\ActivatableClasses";
                Registry_Cleanup_Recursive();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Extensions";
                Registry_Cleanup_Recursive();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Local Settings";
                Registry_Cleanup_Recursive();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Appx\\AppxAllUserStore";
                Registry_Cleanup_Recursive();
                // folder_Removed is reassigned before every call, even though it cycles through
                // the same four roots as the block above.
                component_Removed = "f5.vpn.client_";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\ActivatableClasses";
                Registry_Cleanup_Recursive();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Extensions";
                Registry_Cleanup_Recursive();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Local Settings";
                Registry_Cleanup_Recursive();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Appx\\AppxAllUserStore";
                Registry_Cleanup_Recursive();
                component_Removed = "JuniperNetworks.JunosPulseVpn_";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\ActivatableClasses";
                Registry_Cleanup_Recursive();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Extensions";
                Registry_Cleanup_Recursive();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Local Settings";
                Registry_Cleanup_Recursive();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Appx\\AppxAllUserStore";
                Registry_Cleanup_Recursive();
                component_Removed = "SonicWALL.MobileConnect_";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\ActivatableClasses";
                Registry_Cleanup_Recursive();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Extensions";
                Registry_Cleanup_Recursive();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Local Settings";
                Registry_Cleanup_Recursive();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Appx\\AppxAllUserStore";
                Registry_Cleanup_Recursive();
                // The package string is used for servicing\\Packages and catroot before the
                // Component Based Servicing registry sweep below.
                component_Removed = "VpnPlugin";
                folder_Removed = "Windows\\servicing\\Packages";
                Files_Cleanup_Recursive();
                folder_Removed = "Windows\\System32\\catroot";
                Files_Cleanup_Recursive();
                component_Removed = "VpnPlugin";
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing";
                Registry_Cleanup_Recursive();
                // This runs last, with component_Removed "VpnPlugin" and the Component Based
                // Servicing path still in place from the preceding call.
                Registry_Cleanup_Recursive_Features();
            }
            catch (Exception e) { ex = e; err = "" + e.Message + ""; RemoverApply_Error(); }
            // As in the other methods, this runs even when a step above threw and the rest of the
            // list was skipped.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        // SECTION: Remove Accessories (METRO UI) END
    }
}
