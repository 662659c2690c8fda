/*
 * Removes two Windows features, the MobilePC location components and Windows PowerShell, through
 * long fixed sequences of calls to shared cleanup helpers of the Form_Remover_Apply partial class.
 * Each step writes component_Removed and, where the helper needs it, folder_Removed, then calls a
 * helper that reads those fields, so data passes through form state rather than arguments. File
 * paths start at names such as Windows or ProgramData, and registry paths name keys under
 * HKEY_LOCAL_MACHINE such as WR8_Software and WR8_System. Both methods follow the same order:
 * manifests, files, registry keys, then servicing packages and their registry entries. Any
 * exception ends the sequence and goes to RemoverApply_Error.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Shared argument for every cleanup helper, which reads whatever was assigned last. Assign
        /// it before each call, because a value left over from an earlier step is reused silently.
        /// </summary>
        /// <summary>
        /// Second shared argument. Depending on the helper it is either the full path of one item
        /// or the root that a recursive search starts from. Registry_Cleanup_Value reads it as the
        /// key that holds the named value.
        /// </summary>

        private void FeaturesCleanup_MobilePC()
        {
            Exception e = null;
            string errorMessage = "";

            // One try block covers every step, so the first helper that throws skips all later
            // steps of this method. Steps that already ran are not undone, and the catch only
            // hands over to RemoverApply_Error, which takes no arguments.
            try
            {
                #region Manifests_Cleanup

                // Each Manifests_Cleanup call here sets only component_Removed, so the eight names
                // run one after another with no path attached. The strings are passed exactly as
                // written, double dots included, and whatever matching the helper does applies to
                // that text.
                component_Removed = "windows-m..cationnotifications";
                Manifests_Cleanup();

                component_Removed = "windows-m..fications.resources";
                Manifests_Cleanup();

                component_Removed = "windows-m..ge-shell-deployment";
                Manifests_Cleanup();

                component_Removed = "windows-m..kage-net-deployment";
                Manifests_Cleanup();

                component_Removed = "windows-m..nt-basic-deployment";
                Manifests_Cleanup();

                component_Removed = "windows-m..pc-locationprovider";
                Manifests_Cleanup();

                component_Removed = "windows-m..provider-deployment";
                Manifests_Cleanup();

                component_Removed = "windows-m..providers.resources";
                Manifests_Cleanup();
                #endregion

                #region Files_Cleanup

                // Each file is tried in both System32 and SysWOW64 by rebuilding folder_Removed
                // from the same component_Removed. folder_Removed holds the concatenated string as
                // it was at assignment, so it must be rebuilt after every change to
                // component_Removed.
                component_Removed = "LocationNotifications.exe";
                folder_Removed = @"Windows\System32\" + component_Removed;
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed;
                Files_Cleanup();

                // This step appends to the current name rather than assigning a fresh one, so it
                // depends on the step above: LocationNotifications.exe becomes
                // LocationNotifications.exe.mui. With Language_Extract holding a value L, the next
                // path is Windows\System32\L\LocationNotifications.exe.mui. Moving or renaming the
                // step above changes this name.
                component_Removed = component_Removed + ".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed;
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed;
                Files_Cleanup();

                component_Removed = "locationnotificationsview.xml";
                folder_Removed = @"Windows\System32\" + component_Removed;
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed;
                Files_Cleanup();

                component_Removed = "LocationApi.dll";
                folder_Removed = @"Windows\System32\" + component_Removed;
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed;
                Files_Cleanup();
                #endregion

                #region Registry_Cleanup

                // These five calls assign nothing, so each Registry_Cleanup call reads the values
                // left by the last file step: component_Removed as LocationApi.dll and
                // folder_Removed as Windows\SysWOW64\LocationApi.dll.
                Registry_Cleanup();
                Registry_Cleanup();
                Registry_Cleanup();
                Registry_Cleanup();
                Registry_Cleanup();
                #endregion

                #region FeaturesCleanup_TabletPC_Registry

                // FeaturesCleanup_TabletPC_Registry receives each GUID through component_Removed
                // without braces, exactly as written. Some GUIDs use lowercase hex groups and
                // others uppercase, and the string is passed without normalizing case.
                component_Removed = "E5B8E079-EE6D-4E33-A438-C87F2E959254";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "8B7FBFE0-5CD7-494a-AF8C-283A65707506";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "AB2ECE69-56D9-4F28-B525-DE1B0EE44237";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "193E7729-AB6B-4b12-8617-7596E1BB191C";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "A65AF77E-969A-4a2e-8ACA-33BB7CBB1235";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "C8B7F7EE-75D0-4db9-B62D-7A0F369CA456";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "CAE02BBF-798B-4508-A207-35A7906DC73D";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "C0B19F70-4ADF-445d-87F2-CAD8FD711792";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "7FED806D-0EF8-4f07-80AC-36A0BEAE3134";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "9DCC3CC8-8609-4863-BAD4-03601F4C65E8";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "2A11F42C-3E81-4ad4-9CBE-45579D89671A";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "7A7C3277-8F84-4636-95B2-EBB5507FF77E";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "4C596AEC-8544-4082-BA9F-EB0A7D8E65C6";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "3F0804CB-B114-447D-83DD-390174EBB082";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "BF773B93-C64F-4bee-BEB2-67C0B8DF66E0";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "8AE32723-389B-4A11-9957-5BDD48FC9617";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "16FF1A34-9E30-42c3-B44D-E22513B5767A";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "16EE6CB7-AB3C-424B-849F-269BE551FCBC";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "C96039FF-72EC-4617-89BD-84D88BEDC722";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "4486DF98-22A5-4F6B-BD5C-8CADCEC0A6DE";
                FeaturesCleanup_TabletPC_Registry();
                #endregion

                // Here component_Removed is search text and folder_Removed is the key where
                // Registry_Cleanup_Recursive starts. The trailing dot is part of the text that is
                // passed.
                component_Removed = "LocationDisp.";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Registry_Cleanup_Recursive();

                #region Recursive_Cleanup

                // The same component_Removed serves two file roots. Only folder_Removed changes
                // before the catroot search, so both recursive searches look for
                // Microsoft-Windows-MobilePC.
                component_Removed = "Microsoft-Windows-MobilePC";
                folder_Removed = @"Windows\servicing\Packages";
                Files_Cleanup_Recursive();

                folder_Removed = @"Windows\System32\catroot";
                Files_Cleanup_Recursive();

                // This reassigns the value the field already holds, so this registry step keeps
                // its input even if the file steps above are reordered or removed. Its root uses
                // the HKLM short form, while the other registry paths in this method spell out
                // HKEY_LOCAL_MACHINE.
                component_Removed = "Microsoft-Windows-MobilePC";
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing";
                Registry_Cleanup_Recursive();

                // Registry_Cleanup_Recursive_Features gets no new assignment, so it runs with
                // component_Removed as Microsoft-Windows-MobilePC and folder_Removed as the
                // Component Based Servicing key set just above. Keep it directly after that step.
                Registry_Cleanup_Recursive_Features();

                // From here on, Registry_Cleanup gets a full key path in component_Removed instead
                // of search text. folder_Removed still holds the servicing root but is not
                // reassigned for these calls.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\UpdateDetect\Microsoft-Windows-MobilePC-LocationProvider-INF";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\UpdateDetect\Microsoft-Windows-MobilePC-Client-Premium-Package-net";
                Registry_Cleanup();
                #endregion

            }
            catch (Exception ex) { e = ex; errorMessage = "" + e.Message + ""; RemoverApply_Error(); }
        }

        /// <summary>
        /// Runs the Windows PowerShell removal in the same shared-field style as
        /// FeaturesCleanup_MobilePC but covers more kinds of items. These are manifests, single
        /// files, Start menu and WinX shortcuts, whole folders, assembly folders, file association
        /// and event channel keys, named registry values and servicing data.
        /// </summary>
        private void FeaturesCleanup_WindowsPowerShell()
        {
            Exception e = null;
            string errorMessage = "";

            // As in the MobilePC method, one exception stops every later step here, and nothing
            // removed earlier is restored.
            try
            {
                #region Manifests_Cleanup

                // The texts powershel and, later, PowerShel stop one letter short of the full
                // word. Changing their length or case changes the text each helper is asked to
                // match.
                component_Removed = "powershel";
                Manifests_Cleanup();

                component_Removed = "windows-g..shell-exe.resources";
                Manifests_Cleanup();

                component_Removed = "windows-i..ellprovider-nonmsil";
                Manifests_Cleanup();

                component_Removed = "windows-i..lprovider.resources";
                Manifests_Cleanup();

                component_Removed = "windows-p..l-helpchm.resources";
                Manifests_Cleanup();

                component_Removed = "windows-p..ll-preloc.resources";
                Manifests_Cleanup();

                component_Removed = "windows-p..shell-mui.resources";
                Manifests_Cleanup();

                // Two names here contain three dots where the others contain two. They are passed
                // as written, so keep each one exact when editing.
                component_Removed = "microsoft.iis.power...provider.resources";
                Manifests_Cleanup();

                component_Removed = "microsoft.iis.power..framework.resources";
                Manifests_Cleanup();

                component_Removed = "windows-p..shell-adm.resources";
                Manifests_Cleanup();

                component_Removed = "windows-m..owershell.resources";
                Manifests_Cleanup();

                component_Removed = "microsoft.dtc.power...non_msil.resources";
                Manifests_Cleanup();
                #endregion

                #region Files_Cleanup

                // This is a single file under Windows\diagnostics, and folder_Removed is its full
                // path built from component_Removed.
                component_Removed = "utils_PowerShell_1_0.ps1";
                folder_Removed = @"Windows\diagnostics\system\WindowsUpdate\" + component_Removed;
                Files_Cleanup();

                // Here folder_Removed becomes a root for Files_Cleanup_Recursive. The text
                // PowerShell is searched for under Windows\Help and then under Windows\WinSxs,
                // with component_Removed unchanged between the two calls.
                component_Removed = "PowerShell";
                folder_Removed = @"Windows\Help";
                Files_Cleanup_Recursive();
                folder_Removed = @"Windows\WinSxs";
                Files_Cleanup_Recursive();

                // Unlike the other Files_Cleanup calls in this method, folder_Removed names a
                // folder rather than a file path, and component_Removed is the shortened text
                // powershel.
                component_Removed = "powershel";
                folder_Removed = @"Windows\WinSxS\FileMaps";
                Files_Cleanup();

                component_Removed = "iis-powershellprovider-rm.man";
                folder_Removed = @"Windows\System32\migwiz\replacementmanifests\" + component_Removed;
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\migwiz\replacementmanifests\" + component_Removed;
                Files_Cleanup();

                component_Removed = "Microsoft-ActiveDirectory-PowerShell-Replacement.man";
                folder_Removed = @"Windows\System32\migwiz\replacementmanifests\" + component_Removed;
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\migwiz\replacementmanifests\" + component_Removed;
                Files_Cleanup();

                component_Removed = "Microsoft-Windows-PowerShell-Replacement.man";
                folder_Removed = @"Windows\System32\migwiz\replacementmanifests\" + component_Removed;
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\migwiz\replacementmanifests\" + component_Removed;
                Files_Cleanup();

                component_Removed = "Microsoft-Windows-PowerShell-WS08-Replacement.man";
                folder_Removed = @"Windows\System32\migwiz\replacementmanifests\" + component_Removed;
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\migwiz\replacementmanifests\" + component_Removed;
                Files_Cleanup();

                // component_Removed holds the base name without an extension. The .admx path adds
                // the extension directly, while the .adml path also inserts Language_Extract as a
                // folder, so with a value L it becomes
                // Windows\PolicyDefinitions\L\PowerShellExecutionPolicy.adml.
                component_Removed = "PowerShellExecutionPolicy";
                folder_Removed = @"Windows\PolicyDefinitions\" + component_Removed + ".admx";
                Files_Cleanup();
                folder_Removed = @"Windows\PolicyDefinitions\" + Language_Extract + @"\" + component_Removed + ".adml";
                Files_Cleanup();
                #endregion

                #region Shortcuts_Cleanup

                // Files_Cleanup treats shortcuts as ordinary files, so each .lnk gets a full path.
                // The Start menu shortcuts sit under ProgramData. The WinX shortcuts are removed
                // only from the Default user profile, so these paths do not touch profiles that
                // already exist.
                component_Removed = "Windows PowerShell (x86).lnk";
                folder_Removed = @"ProgramData\Microsoft\Windows\Start Menu\Programs\Administrative Tools\" + component_Removed;
                Files_Cleanup();

                component_Removed = "Windows PowerShell ISE (x86).lnk";
                folder_Removed = @"ProgramData\Microsoft\Windows\Start Menu\Programs\Administrative Tools\" + component_Removed;
                Files_Cleanup();

                component_Removed = "Windows PowerShell ISE.lnk";
                folder_Removed = @"ProgramData\Microsoft\Windows\Start Menu\Programs\Administrative Tools\" + component_Removed;
                Files_Cleanup();

                component_Removed = "Windows PowerShell.lnk";
                folder_Removed = @"ProgramData\Microsoft\Windows\Start Menu\Programs\System Tools\" + component_Removed;
                Files_Cleanup();

                component_Removed = "01a - Windows PowerShell.lnk";
                folder_Removed = @"Users\Default\AppData\Local\Microsoft\Windows\WinX\Group3\" + component_Removed;
                Files_Cleanup();

                component_Removed = "02a - Windows PowerShell.lnk";
                folder_Removed = @"Users\Default\AppData\Local\Microsoft\Windows\WinX\Group3\" + component_Removed;
                Files_Cleanup();
                #endregion

                // Folders_Cleanup takes a full folder path. The single name WindowsPowerShell is
                // removed from both Program Files roots and both system folders, with the path
                // rebuilt from component_Removed each time.
                component_Removed = "WindowsPowerShell";
                folder_Removed = @"Program Files\" + component_Removed;
                Folders_Cleanup();
                folder_Removed = @"Program Files (x86)\" + component_Removed;
                Folders_Cleanup();
                folder_Removed = @"Windows\System32\" + component_Removed;
                Folders_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed;
                Folders_Cleanup();

                #region Recursive_Cleanup
                // Folders_Cleanup_Recursive searches both assembly roots for the text PowerShel,
                // and only folder_Removed changes between the two calls.
                component_Removed = "PowerShel";
                folder_Removed = @"Windows\assembly";
                Folders_Cleanup_Recursive();
                folder_Removed = @"Windows\Microsoft.NET\assembly";
                Folders_Cleanup_Recursive();

                // Each Registry_Cleanup call below gets one full key path in component_Removed.
                // folder_Removed still holds Windows\Microsoft.NET\assembly but is not set for
                // these calls.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\.ps1";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\.psd1";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\.psm1";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Microsoft.PowerShellConsole.1";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Microsoft.PowerShellData.1";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Microsoft.PowerShellModule.1";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Microsoft.PowerShellScript.1";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Microsoft.PowerShellXMLData.1";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\PowerShell";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\App Paths\PowerShell.exe";
                Registry_Cleanup();

                // Event channel keys contain a forward slash in their last name, as in
                // Microsoft-Windows-PowerShell/Admin. The slash is part of a single key name,
                // because registry paths split only on backslashes.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\WINEVT\Channels\Microsoft-Windows-PowerShell/Admin";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\WINEVT\Channels\Microsoft-Windows-PowerShell/Analytic";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\WINEVT\Channels\Microsoft-Windows-PowerShell/Debug";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\WINEVT\Channels\Microsoft-Windows-PowerShell-DesiredStateConfiguration-FileDownloadManager/Analytic";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\WINEVT\Channels\Microsoft-Windows-PowerShell-DesiredStateConfiguration-FileDownloadManager/Debug";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\WINEVT\Channels\Microsoft-Windows-PowerShell-DesiredStateConfiguration-FileDownloadManager/Operational";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\WINEVT\Channels\Microsoft-Windows-PowerShell/Operational";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\WSMAN\Plugin\Microsoft.PowerShell";
                Registry_Cleanup();

                // The Wow6432Node keys are the 32-bit view of the same Software keys, and there
                // the WSMAN plugin name ends in 32.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\PowerShell";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\WSMAN\Plugin\Microsoft.PowerShell32";
                Registry_Cleanup();

                // The eventlog service key is removed from ControlSet001 and ControlSet002
                // separately. Each control set is its own key, so removing one leaves the other in
                // place.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\services\eventlog\Windows PowerShell";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\services\eventlog\Windows PowerShell";
                Registry_Cleanup();
                #endregion

                #region Registry_Cleanup_Recursive

                // component_Removed is set once for the two .NETFramework roots and set again to
                // the same text before the Fusion roots. Each pair is searched for PowerShell in
                // both the 64-bit and the Wow6432Node views.
                component_Removed = "PowerShell";

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\.NETFramework";
                Registry_Cleanup_Recursive();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\.NETFramework";
                Registry_Cleanup_Recursive();

                component_Removed = "PowerShell";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Fusion\References";
                Registry_Cleanup_Recursive();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Fusion\References";
                Registry_Cleanup_Recursive();

                // Registry_Cleanup_Value reads component_Removed as a value name and
                // folder_Removed as the key that holds it. The key is reassigned before each of
                // the seven calls even though it does not change, so any one step can be moved
                // without depending on the step before it.
                component_Removed = @"DA3F1553CA886B42_Windows_PowerShell_ISE__x86__lnk_amd64.lnk";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\ShellCompatibility\InboxApp";
                Registry_Cleanup_Value();

                component_Removed = @"DA3F1553CA886B42_Windows_PowerShell_ISE_lnk_amd64.lnk";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\ShellCompatibility\InboxApp";
                Registry_Cleanup_Value();

                component_Removed = @"DA3F1553CA886B42_Windows_PowerShell_ISE_lnk_x86.lnk";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\ShellCompatibility\InboxApp";
                Registry_Cleanup_Value();

                component_Removed = @"F00E6525EF31101D_01a_-_Windows_PowerShell_lnk_amd64.lnk";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\ShellCompatibility\InboxApp";
                Registry_Cleanup_Value();

                component_Removed = @"F00E6525EF31101D_01a_-_Windows_PowerShell_lnk_x86.lnk";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\ShellCompatibility\InboxApp";
                Registry_Cleanup_Value();

                component_Removed = @"F00E6525EF31101D_02a_-_Windows_PowerShell_lnk_amd64.lnk";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\ShellCompatibility\InboxApp";
                Registry_Cleanup_Value();

                component_Removed = @"F00E6525EF31101D_02a_-_Windows_PowerShell_lnk_x86.lnk";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\ShellCompatibility\InboxApp";
                Registry_Cleanup_Value();
                #endregion

                #region Recursive_Cleanup

                // As in the MobilePC method, servicing package files and catroot entries are
                // searched for the same text, here PowerShell, and only the root changes between
                // the two calls.
                component_Removed = "PowerShell";
                folder_Removed = @"Windows\servicing\Packages";
                Files_Cleanup_Recursive();

                folder_Removed = @"Windows\System32\catroot";
                Files_Cleanup_Recursive();

                component_Removed = "PowerShell";
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing";
                Registry_Cleanup_Recursive();

                // This call runs with component_Removed as PowerShell and folder_Removed as the
                // Component Based Servicing key from the step just above, so it must stay directly
                // after that step.
                Registry_Cleanup_Recursive_Features();

                // The three UpdateDetect keys are given by full path. The last one, for Hyper-V
                // management, is removed as part of this PowerShell set.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\UpdateDetect\MicrosoftWindowsPowerShellV2Root";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\UpdateDetect\MicrosoftWindowsPowerShellV2";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\UpdateDetect\Microsoft-Hyper-V-Management-PowerShell";
                Registry_Cleanup();
                #endregion

            }
            catch (Exception ex) { e = ex; errorMessage = "" + e.Message + ""; RemoverApply_Error(); }
        }
    }
}
