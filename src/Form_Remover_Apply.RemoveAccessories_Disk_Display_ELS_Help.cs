/*
 * Removes several Windows accessories from an image by deleting their package manifests, binaries,
 * per-language resources, shortcuts and registry entries, with one method per accessory. None of
 * the helpers takes arguments. Instead, each method assigns the shared fields component_Removed
 * and folder_Removed and then calls Manifests_Cleanup, Files_Cleanup, Folders_Cleanup,
 * Files_Cleanup_Recursive, Registry_Cleanup or Registry_Cleanup_Value, so every assignment must
 * come before the call that relies on it. File paths carry no drive letter, and language files sit
 * under the folder named by Language_Extract. Each method wraps its steps in one try block and
 * passes failures to RemoverApply_Error. It then reports totalCompo through the bGW_RemoverApply
 * worker whether or not a step failed. Only the ELS method also reads Temp.xml from Folder_Apps
 * and the ProtectMetroUIApps check box, to decide whether ELSCore.dll may go.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.IO.Compression;
using System.Diagnostics;
using Microsoft.Win32;
using System.Collections.Generic;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
		// Apps List - Delete - Accessories - Disk Image Burning Tool
		private void RemoveAccessories_DiskImageBurningTool()
        {
            // ex and Error are filled only in the catch below, where the exception message is
            // copied before RemoverApply_Error is called.
            Exception ex = null; String Error = null;

            // One try block covers every step, so the first exception skips all remaining steps
            // for this accessory while the deletions already made stay done; the progress report
            // after the catch runs either way.
            try
            {
                #region Windows Feature

                // Package Manifest
                component_Removed = "windows-isoburn";
                // Here component_Removed holds a manifest name stem rather than a file name, and
                // no path is assigned before Manifests_Cleanup is called.
                Manifests_Cleanup();

                #endregion

                #region Binary

                // Microsoft Windows
                component_Removed = "isoburn.exe";
                // folder_Removed is built from component_Removed, so the file name must be
                // assigned first; the same name is then reused for the SysWOW64 copy below.
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                // Microsoft Windows
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                #endregion

                #region Language

                // The .mui suffix is appended in place, turning isoburn.exe into isoburn.exe.mui,
                // so both binary deletions above must run before this line; moving it earlier
                // would make them target isoburn.exe.mui in System32 and SysWOW64.
                component_Removed = "" + component_Removed + ".mui";

                // Microsoft Windows
                folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + component_Removed + "";
                // With Language_Extract holding a folder name L, this yields
                // Windows\System32\L\isoburn.exe.mui, and the next step gives the same name under
                // SysWOW64.
                Files_Cleanup();

                // Microsoft Windows
                folder_Removed = "Windows\\SysWOW64\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                #endregion

                #region Registry

                // Registry Cleanup
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Windows.IsoFile";
                // For Registry_Cleanup the whole key path goes in component_Removed; these paths
                // sit under HKEY_LOCAL_MACHINE\WR8_Software rather than the machine's own SOFTWARE
                // key, and the Wow6432Node copy is deleted by its own call below.
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Applications\\isoburn.exe";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\IsoBurn";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\IsoBurn";
                Registry_Cleanup();

                // Registry Value Cleanup
                component_Removed = "Windows Disc Image Burner";
                // For Registry_Cleanup_Value the roles change: component_Removed carries the value
                // name and folder_Removed the key that holds it, so both must be set before the
                // call.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\RegisteredApplications";
                Registry_Cleanup_Value();

                #endregion
            }
            catch (Exception eX)
            { ex = eX; Error = "" + ex.Message + ""; RemoverApply_Error(); }

            // ProgressBar Plus
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        // Apps List - Delete - Accessories - Accessories - Disk Quota
        private void RemoveAccessories_DiskQuota()
        {
            Exception ex = null; String Error = null;

            try
            {
                #region Package Manifest

                // Four manifest stems are removed in turn; stems containing "..", such as
                // windows-d..quota-adm.resources, are passed exactly as written.
                component_Removed = "windows-shell-diskquotasupport";
                Manifests_Cleanup();
                component_Removed = "windows-dskquota";
                Manifests_Cleanup();
                component_Removed = "windows-d..quota-adm.resources";
                Manifests_Cleanup();
                component_Removed = "windows-dskquoui";
                Manifests_Cleanup();

                #endregion

                #region Removing - ADMX/ADML Cleanup

                // ADMX/ADML Cleanup
                component_Removed = "DiskQuota";
                // The ADMX file sits directly in PolicyDefinitions while its ADML counterpart
                // below sits in the Language_Extract subfolder; component_Removed stays DiskQuota
                // for both, and the extension is added only in the path.
                folder_Removed = "Windows\\PolicyDefinitions\\" + component_Removed + ".admx";
                Files_Cleanup();

                // ADMX/ADML Cleanup
                folder_Removed = "Windows\\PolicyDefinitions\\" + Language_Extract + "\\" + component_Removed + ".adml";
                Files_Cleanup();

                #endregion

                #region Removing - System32/SysWOW64 Cleanup - Binary/Language

                // dskquoui.dll - Binary Cleanup
                component_Removed = "dskquoui.dll";
                // Each binary goes through the same four deletions: the System32 copy, the
                // SysWOW64 copy, then the .mui in each of their language folders.
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                // dskquoui.dll - Binary Cleanup
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                // After this line component_Removed is dskquoui.dll.mui, so the next binary must
                // reassign component_Removed before building its paths, as dskquota.dll does
                // below.
                component_Removed = "" + component_Removed + ".mui";

                // dskquoui.dll - Language Cleanup
                folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                // dskquoui.dll - Language Cleanup
                folder_Removed = "Windows\\SysWOW64\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                // dskquota.dll - Binary Cleanup
                component_Removed = "dskquota.dll";
                // Reassigning the name here undoes the .mui change above; without it the next
                // paths would still point at dskquoui.dll.mui.
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                // dskquota.dll - Binary Cleanup
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                // dskquota.dll becomes dskquota.dll.mui for the two language deletions that
                // follow.
                component_Removed = "" + component_Removed + ".mui";

                // dskquota.dll - Language Cleanup
                folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                // dskquota.dll - Language Cleanup
                folder_Removed = "Windows\\SysWOW64\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                #endregion

                #region Registry

                // Registry Cleanup
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\AppID\\{1fb2a002-4c6c-4de7-85c2-cb8db9a4f728}";
                // The same class ID is deleted from AppID, CLSID and the Wow6432Node CLSID branch,
                // covering both the native and the 32-bit registrations.
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{1fb2a002-4c6c-4de7-85c2-cb8db9a4f728}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{1fb2a002-4c6c-4de7-85c2-cb8db9a4f728}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{7988B573-EC89-11cf-9C00-00AA00A14F56}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Drive\\shellex\\PropertySheetHandlers\\{7988B573-EC89-11cf-9C00-00AA00A14F56}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{7988B573-EC89-11cf-9C00-00AA00A14F56}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{7988B571-EC89-11cf-9C00-00AA00A14F56}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{7988B571-EC89-11cf-9C00-00AA00A14F56}";
                Registry_Cleanup();
                // Both Microsoft.DiskQuota and its .1 form are deleted as separate keys.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Microsoft.DiskQuota";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Microsoft.DiskQuota.1";
                Registry_Cleanup();
                // This event log key is addressed through WR8_System\ControlSet001 only; no other
                // control set is named here.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\services\\eventlog\\Application\\DiskQuota";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Microsoft.DiskQuota";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Microsoft.DiskQuota.1";
                Registry_Cleanup();
                // The Winlogon GPExtensions key is deleted from both the native and the
                // Wow6432Node branch.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Winlogon\\GPExtensions\\{3610eda5-77ef-11d2-8dc5-00c04fa31a66}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows NT\\CurrentVersion\\Winlogon\\GPExtensions\\{3610eda5-77ef-11d2-8dc5-00c04fa31a66}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\TypeLib\\{7988B57C-EC89-11cf-9C00-00AA00A14F56}";
                Registry_Cleanup();

                #endregion
            }
            catch (Exception eX)
            { ex = eX; Error = "" + ex.Message + ""; RemoverApply_Error(); }

            // ProgressBar Plus
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        // Apps List - Delete - Accessories - Accessories - Disk Space Cleaner
        private void RemoveAccessories_DiskSpaceCleaner()
        {
            Exception ex = null; String Error = null;

            try
            {
                #region Package Manifest

                // The two manifest stems match cleanmgr and dataclen, the two binaries removed
                // below.
                component_Removed = "windows-cleanmgr";
                Manifests_Cleanup();
                component_Removed = "windows-dataclen";
                Manifests_Cleanup();

                #endregion

                #region Removing - Disk Cleanup Shortcut

                // Disk Cleanup.lnk Shortcut All Users Start Screen Cleanup
                component_Removed = "Disk Cleanup.lnk";
                // The shortcut is deleted from two Start Menu roots, ProgramData and Users\All
                // Users, and both paths are built from the same component_Removed name.
                folder_Removed = "ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Accessories\\System Tools\\" + component_Removed + "";
                Files_Cleanup();

                // Disk Cleanup.lnk Shortcut All Users Cleanup
                folder_Removed = "Users\\All Users\\Microsoft\\Windows\\Start Menu\\Programs\\Accessories\\System Tools\\" + component_Removed + "";
                Files_Cleanup();

                #endregion

                #region Removing - System32/SysWOW64 Cleanup - Binary/Language

                // cleanmgr.exe - Binary Cleanup
                component_Removed = "cleanmgr.exe";
                // component_Removed is replaced here, which drops the shortcut name before the
                // binary paths are built from it.
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                // cleanmgr.exe - Binary Cleanup
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                // cleanmgr.exe becomes cleanmgr.exe.mui for the language deletions, and
                // dataclen.dll below reassigns the name before it is reused.
                component_Removed = "" + component_Removed + ".mui";

                // cleanmgr.exe - Language Cleanup
                folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                // cleanmgr.exe - Language Cleanup
                folder_Removed = "Windows\\SysWOW64\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                // dataclen.dll - Binary Cleanup
                component_Removed = "dataclen.dll";
                // dataclen.dll goes through the same four deletions as cleanmgr.exe above.
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                // dataclen.dll - Binary Cleanup
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "" + component_Removed + ".mui";

                // dataclen.dll - Language Cleanup
                folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                // dataclen.dll - Language Cleanup
                folder_Removed = "Windows\\SysWOW64\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                #endregion

                #region Registry

                // Registry Cleanup
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{C0E13E61-0CC6-11d1-BBB6-0060978B2AE6}";
                // Each class ID is deleted twice, once under Classes\CLSID and once under
                // Classes\Wow6432Node\CLSID.
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{C0E13E61-0CC6-11d1-BBB6-0060978B2AE6}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{60F6E464-4DEF-11d2-B2D9-00C04F8EEC8C}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{60F6E464-4DEF-11d2-B2D9-00C04F8EEC8C}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{60F6E465-4DEF-11d2-B2D9-00C04F8EEC8C}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{60F6E465-4DEF-11d2-B2D9-00C04F8EEC8C}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{60F6E466-4DEF-11d2-B2D9-00C04F8EEC8C}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{60F6E466-4DEF-11d2-B2D9-00C04F8EEC8C}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{60F6E467-4DEF-11d2-B2D9-00C04F8EEC8C}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{60F6E467-4DEF-11d2-B2D9-00C04F8EEC8C}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{A9B48EAC-3ED8-11d2-8216-00C04FB687DA}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{A9B48EAC-3ED8-11d2-8216-00C04FB687DA}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{24400D16-5754-11d2-8218-00C04FB687DA}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{24400D16-5754-11d2-8218-00C04FB687DA}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{0B2C35D2-C8BC-4470-BFC0-D6BB1235E5CE}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{0B2C35D2-C8BC-4470-BFC0-D6BB1235E5CE}";
                Registry_Cleanup();
                // cleanuppath is removed from both the native and the Wow6432Node
                // Explorer\MyComputer keys; the second path writes explorer in lower case, which
                // still matches because registry key names are case-insensitive.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\MyComputer\\cleanuppath";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\explorer\\MyComputer\\cleanuppath";
                Registry_Cleanup();

                // Registry Value Cleanup
                component_Removed = "F2F872BD2FAC6E88_Disk_Cleanup_lnk_amd64.lnk";
                // These InboxApp values are named after the Disk Cleanup shortcut in amd64 and x86
                // forms, and folder_Removed is assigned again before the second call even though
                // its text is the same.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                Registry_Cleanup_Value();
                component_Removed = "F2F872BD2FAC6E88_Disk_Cleanup_lnk_x86.lnk";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                Registry_Cleanup_Value();

                #endregion
            }
            catch (Exception eX)
            { ex = eX; Error = "" + ex.Message + ""; RemoverApply_Error(); }

            // ProgressBar Plus
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        // Apps List - Delete - Accessories - Accessories - Display Color Calibration
        private void RemoveAccessories_DisplayColorCalibration()
        {
            Exception ex = null; String Error = null;

            try
            {
                #region Package Manifest

                // Package Manifest
                component_Removed = "windows-icm-dccw";
                // A single manifest stem covers Display Color Calibration.
                Manifests_Cleanup();

                #endregion

                #region Removing - System32/SysWOW64 Cleanup - Binary/Language

                // dccw.exe - Binary Cleanup
                component_Removed = "dccw.exe";
                // dccw.exe goes through the usual System32 and SysWOW64 deletions, followed by its
                // two language files.
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                // dccw.exe - Binary Cleanup
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                // dccw.exe becomes dccw.exe.mui here, after both binary deletions have used the
                // plain name.
                component_Removed = "" + component_Removed + ".mui";

                // dccw.exe - Language Cleanup
                folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                // dccw.exe - Language Cleanup
                folder_Removed = "Windows\\SysWOW64\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                #endregion

                #region Registry

                // Registry Cleanup
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\WINEVT\\Channels\\Microsoft-Windows-DisplayColorCalibration/Debug";
                // The channel names end in /Debug and /Operational; the forward slash is part of
                // the key name, because registry paths are split only on backslashes.
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\WINEVT\\Channels\\Microsoft-Windows-DisplayColorCalibration/Operational";
                Registry_Cleanup();

                // Registry Value Cleanup
                component_Removed = "DisplayCalibrator";
                // DisplayCalibrator is passed as a value name, and the ICM Calibration key that
                // holds it is given in folder_Removed.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\ICM\\Calibration";
                Registry_Cleanup_Value();

                #endregion
            }
            catch (Exception eX)
            { ex = eX; Error = "" + ex.Message + ""; RemoverApply_Error(); }

            // ProgressBar Plus
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        // Apps List - Delete - Accessories - Accessories - Display Switch
        private void RemoveAccessories_DisplaySwitch()
        {
            Exception ex = null; String Error = null;

            try
            {
                #region Package Manifest

                // Package Manifest
                component_Removed = "windows-displayswitch";
                // Both the component stem and its .resources stem are removed.
                Manifests_Cleanup();
                component_Removed = "windows-d..layswitch.resources";
                Manifests_Cleanup();

                #endregion

                #region Removing - Shortcuts Cleanup - Shortcut/Language

                // Display Switch Shortcut All Users Cleanup
                component_Removed = "displayswitch.lnk";
                // The shortcut is removed from the same two Start Menu roots used for Disk Space
                // Cleaner, but directly under Accessories rather than under System Tools.
                folder_Removed = "ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Accessories\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Users\\All Users\\Microsoft\\Windows\\Start Menu\\Programs\\Accessories\\" + component_Removed + "";
                Files_Cleanup();

                #endregion

                #region Removing - System32/SysWOW64 Cleanup - Binary/Language

                // Display Switch Binary Cleanup
                component_Removed = "DisplaySwitch.exe";
                // The binary is named DisplaySwitch.exe while the shortcut is displayswitch.lnk;
                // each name is passed exactly as written.
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                // DisplaySwitch.exe becomes DisplaySwitch.exe.mui, only after both binary
                // deletions have used the plain name.
                component_Removed = "" + component_Removed + ".mui";

                // Display Switch Language Cleanup
                folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                #endregion

                #region Removing - WDI - Files

                // WDI Cleanup - System32/SysWOW64
                component_Removed = "DisplaySwitch.ptxml";
                // The perftrack XML is deleted from the wdi folder under both System32 and
                // SysWOW64.
                folder_Removed = "Windows\\System32\\wdi\\perftrack\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\wdi\\perftrack\\" + component_Removed + "";
                Files_Cleanup();

                #endregion

                #region Registry

                // Registry Cleanup
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\WINEVT\\Publishers\\{192ede41-9175-4c86-ac02-9d003c9d43ab}";
                // The same publisher GUID appears twice: as the WINEVT Publishers key and as the
                // Instrumentation entry under a WDI scenario in WR8_System.
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\WDI\\Scenarios\\{fd5aa730-b53f-4b39-84e5-cb4303621d74}\\Instrumentation\\{192ede41-9175-4c86-ac02-9d003c9d43ab};*";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\WINEVT\\Channels\\Microsoft-Windows-DisplaySwitch/Diagnostic";
                Registry_Cleanup();

                #endregion
            }
            catch (Exception eX)
            { ex = eX; Error = "" + ex.Message + ""; RemoverApply_Error(); }

            // ProgressBar Plus
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        // Apps List - Delete - Accessories - Accessories - ELS
        private void RemoveAccessories_ELS()
        {
            Exception ex = null; String Error = null;

            try
            {
                #region Package Manifest

                // Package Manifest
                component_Removed = "windows-i..ansliteration-nowow";
                // Eight manifest stems make up ELS, and stems containing ".." are passed as
                // written.
                Manifests_Cleanup();
                component_Removed = "windows-i..ice-transliteration";
                Manifests_Cleanup();
                component_Removed = "windows-i..rnational-els-nowow";
                Manifests_Cleanup();
                component_Removed = "windows-international-els";
                Manifests_Cleanup();
                component_Removed = "windows-i..nguageautodetection";
                Manifests_Cleanup();
                component_Removed = "windows-i..ice-scriptdetection";
                Manifests_Cleanup();
                component_Removed = "windows-i..-els-core.resources";
                Manifests_Cleanup();
                component_Removed = "windows-i..escriptdetectiondll";
                Manifests_Cleanup();

                #endregion

                #region Removing - System32/SysWOW64 Cleanup - Binary/Language

                // elsTrans.dll - Binary Cleanup
                component_Removed = "elsTrans.dll";
                // elsTrans.dll and elslad.dll are removed unconditionally, unlike ELSCore.dll
                // further down.
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                // elsTrans.dll - Binary Cleanup
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                // elsTrans.dll becomes elsTrans.dll.mui here, and elslad.dll below reassigns
                // component_Removed before it is reused.
                component_Removed = "" + component_Removed + ".mui";

                // elsTrans.dll - Language Cleanup
                folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                // elsTrans.dll - Language Cleanup
                folder_Removed = "Windows\\SysWOW64\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                // elslad.dll - Binary Cleanup
                component_Removed = "elslad.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                // elslad.dll - Binary Cleanup
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "" + component_Removed + ".mui";

                // elslad.dll - Language Cleanup
                folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                // elslad.dll - Language Cleanup
                folder_Removed = "Windows\\SysWOW64\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                // ELSCore.dll Protection
                Error_Code = "0";
                // Error_Code is reused as a flag, set to "0" just above: "1" means the selection
                // checked below was found.
                XmlDocument tempXml = new XmlDocument();
                // Load throws if Temp.xml is missing or malformed; the catch then skips ELSCore,
                // the FileMaps entry, the Globalization folder and the event log value, while the
                // elsTrans and elslad deletions already made remain.
                tempXml.Load("" + Folder_Apps + "\\Temp.xml");
                // GetElementsByTagName returns every Element node in the document, at any depth.
                XmlNodeList tempElements = tempXml.GetElementsByTagName("Element");
                // index walks all the elements and no break is taken after a match, so the scan
                // always reaches the end; several matches leave the flag at "1" just as one match
                // does.
                int index = 0;
                while (index < tempElements.Count)
                {
                    // Attributes are read by position, not by name: position 0 is compared with
                    // the group, 1 with the item and 2 with the state, so attribute order in
                    // Temp.xml matters. Attributes.Item returns null past the last attribute, so
                    // an Element with no attributes throws here and ends the method through the
                    // catch.
                    if (tempElements.Item(index).Attributes.Item(0).InnerText == "Remove - Modern UI Apps")
                    {
                        // Either "true" or "OK" in the third attribute counts as selected, and any
                        // other text leaves the flag unchanged. For example, an Element whose
                        // attributes read "Remove - Modern UI Apps", "Immersive Control Panel",
                        // "OK" sets the flag to "1".
                        if (tempElements.Item(index).Attributes.Item(2).InnerText == "true" || tempElements.Item(index).Attributes.Item(2).InnerText == "OK")
                        {
                            // Only the Immersive Control Panel entry in that group sets the flag;
                            // other selected entries in the same group do not.
                            if (tempElements.Item(index).Attributes.Item(1).InnerText == "Immersive Control Panel")
                            {
                                Error_Code = "1";
                            }
                        }
                    }
                    index++;
                }

                // ELSCore.dll is removed only when both conditions hold: Immersive Control Panel
                // is marked for removal and ProtectMetroUIApps is unchecked. If either condition
                // fails, all four ELSCore deletions are skipped.
                if (ProtectMetroUIApps.Checked == false && Error_Code == "1")
                {
                    // ELSCore.dll - Binary Cleanup
                    component_Removed = "ELSCore.dll";
                    // ELSCore.dll goes through the same System32, SysWOW64 and two language
                    // deletions as the other binaries.
                    folder_Removed = "Windows\\System32\\" + component_Removed + "";
                    Files_Cleanup();

                    // ELSCore.dll - Binary Cleanup
                    folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                    Files_Cleanup();

                    // Because this suffix step sits inside the if, component_Removed ends as
                    // ELSCore.dll.mui only when the block runs; the FileMaps step reassigns it
                    // either way.
                    component_Removed = "" + component_Removed + ".mui";

                    // ELSCore.dll - Language Cleanup
                    folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + component_Removed + "";
                    Files_Cleanup();

                    // ELSCore.dll - Language Cleanup
                    folder_Removed = "Windows\\SysWOW64\\" + Language_Extract + "\\" + component_Removed + "";
                    Files_Cleanup();
                }
                // This returns the shared field to empty after its use as a flag; the line is
                // skipped if anything above threw, which leaves "0" or "1" in Error_Code.
                Error_Code = "";

                #endregion

                #region Removing - FileMaps Files

                // Here folder_Removed is a folder and component_Removed a name without an
                // extension, unlike the earlier Files_Cleanup calls, where folder_Removed held the
                // full file path.
                component_Removed = "globalization_els_transliteration";
                folder_Removed = "Windows\\WinSxS\\FileMaps";
                Files_Cleanup();

                #endregion

                #region Removing - Globalization Folder

                // Folders_Cleanup receives the folder path in folder_Removed; component_Removed is
                // set first only so that the path can be built from it.
                component_Removed = "ELS";
                folder_Removed = "Windows\\Globalization\\" + component_Removed + "";
                Folders_Cleanup();

                #endregion

                #region Removing - Event Log - ELS

                // Only the value name Els is given, together with the EventLog\Application key
                // under ControlSet001 of WR8_System that holds it.
                component_Removed = "Els";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\EventLog\\Application";
                Registry_Cleanup_Value();

                #endregion
            }
            catch (Exception eX)
            { ex = eX; Error = "" + ex.Message + ""; RemoverApply_Error(); }

            // ProgressBar Plus
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        // Apps List - Delete - Accessories - Accessories - Help and Support
        private void RemoveAccessories_HelpandSupport()
        {
            Exception ex = null; String Error = null;

            try
            {
                #region Help - Files

                // Files_Cleanup_Recursive is given a short fragment such as help_ and one root
                // folder per call, so covering three roots with one fragment takes three calls.
                component_Removed = "help_";
                folder_Removed = "ProgramData\\Microsoft\\Assistance";
                Files_Cleanup_Recursive();
                folder_Removed = "Users\\All Users\\Microsoft\\Assistance";
                Files_Cleanup_Recursive();
                folder_Removed = "Windows\\Help";
                Files_Cleanup_Recursive();
                // The case differs between .h1s and .h1c on one side and .H1K and .H1T on the
                // other; each is passed as written, and each extension is run against both
                // Windows\Help and Windows\WinSxS.
                component_Removed = ".h1s";
                folder_Removed = "Windows\\Help";
                Files_Cleanup_Recursive();
                folder_Removed = "Windows\\WinSxS";
                Files_Cleanup_Recursive();
                component_Removed = ".h1c";
                folder_Removed = "Windows\\Help";
                Files_Cleanup_Recursive();
                folder_Removed = "Windows\\WinSxS";
                Files_Cleanup_Recursive();
                component_Removed = ".H1K";
                folder_Removed = "Windows\\Help";
                Files_Cleanup_Recursive();
                folder_Removed = "Windows\\WinSxS";
                Files_Cleanup_Recursive();
                component_Removed = ".H1T";
                folder_Removed = "Windows\\Help";
                Files_Cleanup_Recursive();
                folder_Removed = "Windows\\WinSxS";
                Files_Cleanup_Recursive();
                // The three oobe entries all keep Windows\System32\oobe as their root, and
                // folder_Removed is assigned again before each call even though its text does not
                // change.
                component_Removed = "vofflps";
                folder_Removed = "Windows\\System32\\oobe";
                Files_Cleanup_Recursive();
                component_Removed = "privacy.rtf";
                folder_Removed = "Windows\\System32\\oobe";
                Files_Cleanup_Recursive();
                component_Removed = "OOBE_HELP_Opt_in_Details";
                folder_Removed = "Windows\\System32\\oobe";
                Files_Cleanup_Recursive();
                // .chm is searched for under three roots, including Windows\Microsoft.NET, which
                // no other fragment in this method touches.
                component_Removed = ".chm";
                folder_Removed = "Windows\\Help";
                Files_Cleanup_Recursive();
                folder_Removed = "Windows\\Microsoft.NET";
                Files_Cleanup_Recursive();
                folder_Removed = "Windows\\WinSxS";
                Files_Cleanup_Recursive();

                #endregion

                #region Help - HTML Help - Registry

                // IMTCEN14.CHM
                component_Removed = "IMTCEN14.CHM";
                // The two CHM names are removed as values of the HTML Help key, through
                // Registry_Cleanup_Value, as separate calls from the .chm file deletions above.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\HTML Help";
                Registry_Cleanup_Value();

                // IMTCTC14.CHM
                component_Removed = "IMTCTC14.CHM";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\HTML Help";
                Registry_Cleanup_Value();

                #endregion
            }
            catch (Exception eX)
            { ex = eX; Error = "" + ex.Message + ""; RemoverApply_Error(); }

            // ProgressBar Plus
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
