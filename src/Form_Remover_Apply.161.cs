/*
 * Carries out one "Services" entry of a list read from XML against a Windows image mounted in a
 * folder, with its hives reachable under HKEY_LOCAL_MACHINE as WR8_System and WR8_Software.
 * Element_Services reads the entry's name and calls the handler with the matching text.
 * Services_ActiveXService then reads the entry's option. Options 1 to 4 write the service's start
 * type into the image's registry. Option 5 runs a series of cmd commands, one after another,
 * through a shared Process. Each command takes ownership of matching files or keys, grants full
 * control, and deletes them. The handler always reports progress to the background worker at the
 * end, whether it succeeded or failed.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace BelraTro
{

    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Folder containing SetACL.exe. Every removal command calls that tool from here by its
        /// full path.
        /// </summary>
        string Folder_Apps;
        /// <summary>
        /// One Process object shared by every removal step. Each step only changes
        /// StartInfo.Arguments, so the executable and other start settings must already be set
        /// before a handler runs. The arguments use cmd.exe syntax: /C, FOR /F, &amp; and ^|.
        /// </summary>
        Process Remove_Process;

        /// <summary>
        /// Value passed to ReportProgress when a handler finishes. It does not change here.
        /// </summary>
        int totalCompo;
        /// <summary>
        /// Root folder of the mounted image. Relative paths in folder_Removed, such as
        /// Windows\WinSxS, are appended to it after a backslash.
        /// </summary>
        string WR8_MountFolder;

        /// <summary>
        /// Shared scratch value. It first holds the service's key name, then each search pattern or
        /// registry value name in turn. Each step overwrites it before building its command, so an
        /// older value never carries into a later step.
        /// </summary>
        string component_Removed;
        /// <summary>
        /// Shared scratch value that holds the current search root. For file steps it is a path
        /// relative to WR8_MountFolder. For registry steps it is a full HKEY_LOCAL_MACHINE key
        /// path.
        /// </summary>
        string folder_Removed;
        /// <summary>
        /// Entries to apply. Attribute index 1 holds the display name that Element_Services
        /// matches. Attribute index 3 holds the option ("1" to "5") that a handler acts on. Both
        /// are read by position, not by attribute name.
        /// </summary>
        System.Xml.XmlNodeList Xml_Temp_BelraTro_List;
        /// <summary>
        /// Index of the entry being processed in Xml_Temp_BelraTro_List. The dispatcher and the
        /// handlers read it, so it must be set before they run.
        /// </summary>
        int i;
        /// <summary>
        /// Worker whose ReportProgress call ends each handler. The ProgressChanged side receives
        /// totalCompo as the progress value.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bGW_RemoverApply;

        /// <summary>
        /// Dispatches the entry at index i by comparing its attribute 1 text exactly, including
        /// case and spacing, with a fixed list of names. The tests are separate ifs, not else-ifs,
        /// so every comparison runs. Because the names are all different, at most one handler is
        /// called. If the text matches none of them, nothing happens and no progress is reported
        /// for that entry. A missing attribute at index 1 throws here, outside any handler's catch.
        /// </summary>
        private void Element_Services()
        {
            // Each test reads the attribute again from the list instead of caching it. Nothing
            // changes i between tests, so every test sees the same text.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "ActiveX Service") 	            { Services_ActiveXService(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "App Readiness Service") 	        { Services_AppReadinessService(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Application Experience Service")   { Services_ApplicationExperienceService(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Background Intelligent Transfer Service")	{ Services_BackgroundIntelligentTransferService(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Beep Service") 	                { Services_BeepService(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "BitLocker Drive Encryption Service") { Services_BitLockerDriveEncryptionService(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Block Level Backup Engine Service") { Services_BlockLevelBackupEngineService(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Bluetooth Support Service") 	{ Services_BluetoothSupportService(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "BranchCache Service") 	        { Services_BranchCacheService(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "COM+ Event System Service") 	    { Services_COMEventSystemService(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "COM+ System Application Service") 	    { Services_COMSystemApplicationService(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Diagnostic Policy Services") 	{ Services_DiagnosticPolicyServices(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Family Safety Service") 	    { Services_FamilySafetyService(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Fax Service") 	                { Services_FaxService(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "File History Service") 	        { Services_FileHistoryService(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "HomeGroup Listener and Provider Services") 	{ Services_HomeGroupListenerandProviderServices(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "HyperV Services") 	            { Services_HyperVServices(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Internet Connection Sharing (ICS) Service") { Services_InternetConnectionSharingService(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Microsoft iSCSI Initiator Service")	{ Services_MicrosoftiSCSIInitiatorService(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Network Connected Devices Auto-Setup Service") { Services_NetworkConnectedDevicesAutoSetupService(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Offline Files Service") 	    { Services_OfflineFilesService(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Optimize Drives Service") 	    { Services_OptimizeDrivesService(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Peer Name Resolution Protocol Services") 	{ Services_PRNPService(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Printer Support Services") 	{ Services_PrinterSupportServices(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Problem Reports and Solutions Service") 	{ Services_ProblemReportsandSolutionsService(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Program Compatibility Assistant Service") 	{ Services_ProgramCompatibilityAssistantService(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Quality Windows Audio Video Experience Service") 	{ Services_QualityWindowsAudioVideoExperienceService(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Remote Access Manager Services") 	{ Services_RemoteAccessManagerServices(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Remote Desktop Services") 	    { Services_RemoteDesktopServices(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Remote Registry Service") 	    { Services_RemoteRegistryService(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Secondary Logon Service") 	    { Services_SecondaryLogonService(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Security Center Service") 	    { Services_SecurityCenterService(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Sensor Monitoring Service") 	    { Services_SensorMonitoringService(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Smart Card Services") 	        { Services_SmartCardServices(); }
            // The text compared here does not match the handler name word for word. Dispatch
            // depends only on the quoted text.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "SNMP Trap Service") 	            { Services_SNMPTrap(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "SSDP Discovery Service") 	    { Services_SSDPDiscoveryService(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Secure Socket Tunneling Protocol Service") { Services_SSTPService(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Superfetch Service") 	        { Services_SuperfetchService(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "System Event Notification Service") 	{ Services_SystemEventNotificationService(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Telephony Service") 	        { Services_TelephonyService(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Telnet Service") 	            { Services_TelnetService(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Touch Keyboard and Handwriting Panel Service") 	{ Services_TouchKeyboardandHandwritingPanelService(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "UPnP Device Host Service") 	        { Services_UPnPDeviceHostService(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Volume Shadow Copy Service") 	    { Services_VolumeShadowCopyService(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows Connect Now Service") 	    { Services_WindowsConnectNowService(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows Biometric Service") 	    { Services_WindowsBiometricService(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows Defender Service") 	    { Services_WindowsDefenderService(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows Error Reporting Service") 	{ Services_WindowsErrorReportingService(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows Firewall Service") 	    { Services_WindowsFirewallService(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows Indexing Service") 	    { Services_WindowsIndexingService(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows Store Service") 	    { Services_WindowsStoreService(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows Time Service") 	        { Services_WindowsTimeService(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows Update Service") 	        { Services_WindowsUpdateService(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "WLAN AutoConfig Service") 	        { Services_WLANAutoConfigService(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Work Folders Service") 	        { Services_WorkFoldersService(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "WWAN AutoConfig Service") 	        { Services_WWANAutoConfigService(); }
        }


        //---- SERVICES.SERVICES -------------
        private void Services_ActiveXService()
        {
            Exception moveError = null;
            string moveErrorString = null;

            // Covers the registry writes and every process step. The first exception skips all
            // remaining steps for this entry.
            try
            {
                //---- SERVICE ----
                component_Removed = "AxInstSV";
                // Option "1": Start 2 together with DelayedAutostart 1 is the service manager's
                // automatic (delayed start) setting. The string "2" is converted to a number
                // because the kind is DWord. Registry.SetValue creates the key under WR8_System if
                // it does not exist.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1")
                {
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "2", Microsoft.Win32.RegistryValueKind.DWord);
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "DelayedAutostart", "1", Microsoft.Win32.RegistryValueKind.DWord);
                }
                // Option "2": automatic start, with DelayedAutostart set to 0 so the delay is
                // turned off.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2")
                {
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "2", Microsoft.Win32.RegistryValueKind.DWord);
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "DelayedAutostart", "0", Microsoft.Win32.RegistryValueKind.DWord);
                }
                // Option "3": manual start. DelayedAutostart is left at whatever value it already
                // has.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3")
                {
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "3", Microsoft.Win32.RegistryValueKind.DWord);
                }
                // Option "4": disabled. The options are compared as exact strings, so "04" or " 4"
                // match nothing.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4")
                {
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "4", Microsoft.Win32.RegistryValueKind.DWord);
                }
                // Option "5" does not touch Start. It deletes the service from the image instead.
                // For each name pattern it clears WinSxS folders, then manifests, then
                // SideBySide\Winners keys. It then deletes files in System32, SysWOW64 and
                // PolicyDefinitions, fixed service and event keys, class keys and firewall rule
                // values.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5")
                {
                    //---- COMPONENT ----
                    component_Removed = "windows-axinstallservice";
                    // Example: with WR8_MountFolder "D:\Mount", the search root becomes
                    // "D:\Mount\Windows\WinSxS".
                    folder_Removed = "Windows\\WinSxS";
                    // DIR /A:D /B /S lists every folder under WinSxS as a full path. findstr keeps
                    // the lines that contain the name, and ^| keeps the pipe inside FOR's command.
                    // tokens=* with delims set to a space passes whole lines, spaces included, as
                    // %X. %X uses a single % because this is a command line, not a batch file. For
                    // each folder, SetACL makes S-1-5-32-544 (the built-in Administrators group)
                    // the owner and grants it full control, recursively. RD /S /Q then deletes the
                    // folder. & runs each part even if the one before it fails.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    // Start launches a new command without waiting for the previous one, and the
                    // arguments are read at that moment, so the next assignment doesn't affect a
                    // command already running. Each Start is therefore followed by WaitForExit,
                    // so the steps run one after another.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Second step for the same name: it searches the manifests folder for files
                    // instead of folders.
                    folder_Removed = "Windows\\WinSxS\\Manifests";
                    // WHERE /r searches recursively for files whose names contain the name. Its
                    // output is one full path per line. DEL /A:A deletes only files that have the
                    // archive attribute set.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Third step: a registry key path used as it stands, not joined to
                    // WR8_MountFolder.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    // REG QUERY /S /K /F searches every subkey name under Winners for the pattern
                    // and prints full key paths. Each path gets the same ownership and permission
                    // change, this time with -ot reg, and is then deleted with REG DELETE /F, so
                    // no prompt appears.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    //---- COMPONENT ----
                    component_Removed = "windows-a..llservice.resources";
                    folder_Removed = "Windows\\WinSxS";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "Windows\\WinSxS\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    //---- COMPONENT ----
                    component_Removed = "windows-a..rvice-adm.resources";
                    folder_Removed = "Windows\\WinSxS";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "Windows\\WinSxS\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    //---- COMPONENT ----
                    component_Removed = "AxInst";
                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Same file search in SysWOW64, the second system folder of a 64-bit image.
                    folder_Removed = "Windows\\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    //---- COMPONENT ----
                    component_Removed = "ActiveXInstallService";
                    // WHERE /r includes subfolders of PolicyDefinitions, so files with this name
                    // in its subfolders are deleted as well.
                    folder_Removed = "Windows\\PolicyDefinitions";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Deletes the service's own key from the image. This must come after the
                    // option checks above, which write to the same key.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\AxInstSV";
                    // One fixed key, so no FOR loop is needed. The whole command is wrapped in an
                    // extra pair of quotes because cmd /C removes the first and last quote of a
                    // line that starts with a quote. This keeps the inner quoted paths intact.
                    Remove_Process.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Event log source key for the service in the image's System hive.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\EventLog\\Application\\Microsoft-Windows-AxInstallService";
                    Remove_Process.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Event channel key in the Software hive. The "/Log" belongs to the key's
                    // name, and the path is passed in quotes.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\WINEVT\\Channels\\Microsoft-Windows-AxInstallService/Log";
                    Remove_Process.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    //---- COMPONENT ----
                    component_Removed = "0B15AFD8-3A99-4A6E-9975-30D66F70BD94";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    //---- COMPONENT ----
                    component_Removed = "90F18417-F0F1-484E-9D3C-59DCEEE5DBD8";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Firewall rule value names. REG DELETE /V removes only the named value, and
                    // the System key stays in place. SetACL still changes the owner and
                    // permissions of that whole key tree, on every one of these three steps.
                    component_Removed = "AxInstSV-1";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\SharedAccess\\Parameters\\FirewallPolicy\\RestrictedServices\\Static\\System";
                    Remove_Process.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "AxInstSV-2";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\SharedAccess\\Parameters\\FirewallPolicy\\RestrictedServices\\Static\\System";
                    Remove_Process.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "AxInstSV-3";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\SharedAccess\\Parameters\\FirewallPolicy\\RestrictedServices\\Static\\System";
                    Remove_Process.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & \"" + Folder_Apps + "\\SetACL.exe\" -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Releases the resources this Process object holds once the last option 5 step
                    // has finished. Options 1 to 4 never start it, so they never reach this line.
                    Remove_Process.Close();
                }
            }
            catch (Exception error)
            {
                // Any failure, such as a missing attribute 3, a registry access error or a process
                // that cannot start, lands here. RemoverApply_Error is then called with no
                // arguments.
                moveError = error;
                moveErrorString = "" + moveError.Message + "";
                RemoverApply_Error();
            }
            // Outside the try, so progress is reported after success, after a caught failure and
            // for unmatched options alike. An exception thrown by ReportProgress itself goes to
            // the caller.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
