/*
 * Removes the leftovers of several optional Windows features, with one private method per feature:
 * Internet printing, fax and scan, RAS, RDC, SNMP, Simple TCP, SMB1, the TIFF filter, Telnet, TFTP
 * and Defender default definitions. Each method sets the shared fields component_Removed and
 * folder_Removed and then calls a helper that takes no arguments (Manifests_Cleanup,
 * Files_Cleanup, Files_Cleanup_Recursive, Registry_Cleanup, Registry_Cleanup_Recursive or
 * Registry_Cleanup_Recursive_Features), so each assignment must come before the call it feeds. The
 * usual order is manifests, then loose files in System32 and SysWOW64 with their language .mui
 * copies, then servicing package and catroot entries, then Component Based Servicing keys. One try
 * block wraps each method, so the first exception skips every later step of that feature and leads
 * to RemoverApply_Error.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Removes the Internet printing client: two manifests by name, three binaries with their
        /// .mui copies in both system folders, then its Component Based Servicing entries.
        /// </summary>
        private void FeaturesCleanup_PrintingInternetPrinting()
        {
            Exception exception = null;
            String error = "";

            // A single try covers every step, so a failure in any helper stops the rest of this
            // feature. Steps that already ran are not undone here.
            try
            {
                // Only component_Removed is set before Manifests_Cleanup, and folder_Removed keeps
                // whatever an earlier step left in it. Name fragments containing .. are passed
                // exactly as written.
                this.component_Removed = "windows-p..rnetprinting-client";
                Manifests_Cleanup();

                this.component_Removed = "windows-p..ng-client.resources";
                Manifests_Cleanup();


                // Each binary is handled in System32 first and then in SysWOW64. Here
                // folder_Removed holds the full relative file path, with the name appended to the
                // folder, while component_Removed holds the bare file name.
                this.component_Removed = "inetppui.dll";
                this.folder_Removed = "Windows\\System32\\" + this.component_Removed + "";
                Files_Cleanup();
                this.folder_Removed = "Windows\\SysWOW64\\" + this.component_Removed + "";
                Files_Cleanup();

                // The .mui name is built from the current component_Removed, so this step must
                // follow the dll step. inetppui.dll becomes inetppui.dll.mui, and with
                // Language_Extract as L, folder_Removed becomes
                // Windows\System32\L\inetppui.dll.mui, then the same path under SysWOW64.
                this.component_Removed = "" + this.component_Removed + ".mui";
                this.folder_Removed = "Windows\\System32\\" + this.Language_Extract + "" + "\\" + this.component_Removed + "";
                Files_Cleanup();
                this.folder_Removed = "Windows\\SysWOW64\\" + this.Language_Extract + "" + "\\" + this.component_Removed + "";
                Files_Cleanup();


                // component_Removed gets a fresh literal here, so the .mui suffix from the block
                // above does not carry over. The value is inetpp.dll, not inetppui.dll.mui.
                this.component_Removed = "inetpp.dll";
                this.folder_Removed = "Windows\\System32\\" + this.component_Removed + "";
                Files_Cleanup();
                this.folder_Removed = "Windows\\SysWOW64\\" + this.component_Removed + "";
                Files_Cleanup();

                // The same suffix step as above gives inetpp.dll.mui in the language subfolder of
                // each system folder.
                this.component_Removed = "" + this.component_Removed + ".mui";
                this.folder_Removed = "Windows\\System32\\" + this.Language_Extract + "" + "\\" + this.component_Removed + "";
                Files_Cleanup();
                this.folder_Removed = "Windows\\SysWOW64\\" + this.Language_Extract + "" + "\\" + this.component_Removed + "";
                Files_Cleanup();


                this.component_Removed = "wpnpinst.exe";
                this.folder_Removed = "Windows\\System32\\" + this.component_Removed + "";
                Files_Cleanup();
                this.folder_Removed = "Windows\\SysWOW64\\" + this.component_Removed + "";
                Files_Cleanup();

                // With wpnpinst.exe still in component_Removed, this step gives wpnpinst.exe.mui.
                // If the step above is moved, the suffix would be appended to some other name.
                this.component_Removed = "" + this.component_Removed + ".mui";
                this.folder_Removed = "Windows\\System32\\" + this.Language_Extract + "" + "\\" + this.component_Removed + "";
                Files_Cleanup();
                this.folder_Removed = "Windows\\SysWOW64\\" + this.Language_Extract + "" + "\\" + this.component_Removed + "";
                Files_Cleanup();


                // Registry_Cleanup_Recursive_Features gets a root in folder_Removed, written in
                // the HKLM form, and the feature name in component_Removed.
                this.component_Removed = "Printing-Foundation-InternetPrinting-Client";
                this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing";
                Registry_Cleanup_Recursive_Features();


                // Registry_Cleanup instead takes one full key path in component_Removed, spelled
                // HKEY_LOCAL_MACHINE. folder_Removed is left as set above. Keep each form as it
                // stands when adding steps.
                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\UpdateDetect\\Printing-Foundation-InternetPrinting-Client";
                Registry_Cleanup();
            }
            catch (Exception caughtException)
            {
                // Control reaches here from the first step that throws. The message text is copied
                // into the local error before RemoverApply_Error runs.
                exception = caughtException;
                error = "" + exception.Message + "";
                RemoverApply_Error();
            }
        }

        /// <summary>
        /// Fax and scan has no manifest or file steps here, only the recursive feature search and
        /// its UpdateDetect key.
        /// </summary>
        private void FeaturesCleanup_PrintingFaxandScanServices()
        {
            Exception exception = null;
            String error = "";

            try
            {
                this.component_Removed = "FaxServicesClientPackage";
                this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing";
                Registry_Cleanup_Recursive_Features();


                // This key path is complete in component_Removed, so the folder_Removed value set
                // above is not part of it.
                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\UpdateDetect\\FaxServicesClientPackage";
                Registry_Cleanup();
            }
            catch (Exception caughtException)
            {
                exception = caughtException;
                error = "" + exception.Message + "";
                RemoverApply_Error();
            }
        }

        /// <summary>
        /// Handles two packages, RasRip and RasCMAK, through every stage. Their names are spelled
        /// differently per stage: a lowercase windows- prefix for manifests, Microsoft-Windows- for
        /// servicing and registry, and the short names under UpdateDetect.
        /// </summary>
        private void FeaturesCleanup_RemoteAccessConnection()
        {
            Exception exception = null;
            String error = "";

            try
            {
                this.component_Removed = "windows-rasrip";
                Manifests_Cleanup();

                this.component_Removed = "windows-rascmak";
                Manifests_Cleanup();


                // Only the RasCMAK download manifest is removed from migwiz\dlmanifests, in both
                // system folders. folder_Removed holds the file's full relative path.
                this.component_Removed = "RasCMAK-DL.man";
                this.folder_Removed = "Windows\\System32\\migwiz\\dlmanifests\\" + this.component_Removed + "";
                Files_Cleanup();
                this.folder_Removed = "Windows\\SysWOW64\\migwiz\\dlmanifests\\" + this.component_Removed + "";
                Files_Cleanup();


                // Files_Cleanup_Recursive gets a name in component_Removed and a root in
                // folder_Removed. The same name is passed with servicing\Packages first and then
                // with System32\catroot.
                this.component_Removed = "Microsoft-Windows-RasRip";
                this.folder_Removed = "Windows\\servicing\\Packages";
                Files_Cleanup_Recursive();
                this.folder_Removed = "Windows\\System32\\catroot";
                Files_Cleanup_Recursive();


                this.component_Removed = "Microsoft-Windows-RasCMAK";
                this.folder_Removed = "Windows\\servicing\\Packages";
                Files_Cleanup_Recursive();
                this.folder_Removed = "Windows\\System32\\catroot";
                Files_Cleanup_Recursive();


                // Both registry helpers run on the same pair of fields, first
                // Registry_Cleanup_Recursive and then Registry_Cleanup_Recursive_Features, so
                // neither field may change between the two calls.
                this.component_Removed = "Microsoft-Windows-RasRip";
                this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing";
                Registry_Cleanup_Recursive();
                Registry_Cleanup_Recursive_Features();


                this.component_Removed = "Microsoft-Windows-RasCMAK";
                this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing";
                Registry_Cleanup_Recursive();
                Registry_Cleanup_Recursive_Features();


                // The UpdateDetect keys use the short names RasCMAK and RasRip, not the package
                // names used above.
                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\UpdateDetect\\RasCMAK";
                Registry_Cleanup();


                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\UpdateDetect\\RasRip";
                Registry_Cleanup();
            }
            catch (Exception caughtException)
            {
                exception = caughtException;
                error = "" + exception.Message + "";
                RemoverApply_Error();
            }
        }

        /// <summary>
        /// Removes Remote Differential Compression: its manifest, msrdc.dll with its .mui, COM
        /// class and interface keys in both registry views, class keys matching MSRDC., then its
        /// servicing files and keys.
        /// </summary>
        private void FeaturesCleanup_RemoteDifferentialCompressionAPI()
        {
            Exception exception = null;
            String error = "";

            try
            {
                this.component_Removed = "windows-rdc";
                Manifests_Cleanup();


                this.component_Removed = "msrdc.dll";
                this.folder_Removed = "Windows\\System32\\" + this.component_Removed + "";
                Files_Cleanup();
                this.folder_Removed = "Windows\\SysWOW64\\" + this.component_Removed + "";
                Files_Cleanup();

                // msrdc.dll becomes msrdc.dll.mui, placed under the Language_Extract subfolder of
                // System32 and SysWOW64.
                this.component_Removed = "" + this.component_Removed + ".mui";
                this.folder_Removed = "Windows\\System32\\" + this.Language_Extract + "" + "\\" + this.component_Removed + "";
                Files_Cleanup();
                this.folder_Removed = "Windows\\SysWOW64\\" + this.Language_Extract + "" + "\\" + this.component_Removed + "";
                Files_Cleanup();


                // Each CLSID and Interface key is removed twice, once under Classes and once under
                // Classes\Wow6432Node, so the 32-bit registry view is covered too. The GUIDs are
                // taken as written.
                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{96236A85-9DBC-11DA-9E3F-0011114AE311}";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{96236A85-9DBC-11DA-9E3F-0011114AE311}";
                Registry_Cleanup();


                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{96236A90-9DBC-11DA-9E3F-0011114AE311}";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{96236A90-9DBC-11DA-9E3F-0011114AE311}";
                Registry_Cleanup();


                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{96236A8F-9DBC-11DA-9E3F-0011114AE311}";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{96236A8F-9DBC-11DA-9E3F-0011114AE311}";
                Registry_Cleanup();


                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{96236A91-9DBC-11DA-9E3F-0011114AE311}";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{96236A91-9DBC-11DA-9E3F-0011114AE311}";
                Registry_Cleanup();


                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Interface\\{96236A71-9DBC-11DA-9E3F-0011114AE311}";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\Interface\\{96236A71-9DBC-11DA-9E3F-0011114AE311}";
                Registry_Cleanup();


                // The fragment MSRDC., trailing dot included, is handed to the recursive helper.
                // Here folder_Removed is in the HKEY_LOCAL_MACHINE form, unlike the HKLM form used
                // for Component Based Servicing below.
                this.component_Removed = "MSRDC.";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Registry_Cleanup_Recursive();


                // The package name is Microsoft-Windows-RDC, while the UpdateDetect key removed
                // last is MSRDC-Infrastructure.
                this.component_Removed = "Microsoft-Windows-RDC";
                this.folder_Removed = "Windows\\servicing\\Packages";
                Files_Cleanup_Recursive();
                this.folder_Removed = "Windows\\System32\\catroot";
                Files_Cleanup_Recursive();


                this.component_Removed = "Microsoft-Windows-RDC";
                this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing";
                Registry_Cleanup_Recursive();
                Registry_Cleanup_Recursive_Features();


                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\UpdateDetect\\MSRDC-Infrastructure";
                Registry_Cleanup();
            }
            catch (Exception caughtException)
            {
                exception = caughtException;
                error = "" + exception.Message + "";
                RemoverApply_Error();
            }
        }

        /// <summary>
        /// SNMP has the longest list: seven manifests, two DLLs with .mui copies, two download
        /// manifests, Group Policy templates, service and event log keys, and two servicing
        /// packages with their UpdateDetect keys.
        /// </summary>
        private void FeaturesCleanup_SNMP()
        {
            Exception exception = null;
            String error = "";

            try
            {
                this.component_Removed = "windows-snmp";
                Manifests_Cleanup();

                this.component_Removed = "windows-wmi-snmp-provider";
                Manifests_Cleanup();

                // Abbreviated manifest names with .. are passed exactly as written.
                this.component_Removed = "windows-w..-provider.resources";
                Manifests_Cleanup();

                this.component_Removed = "windows-s..mib-extension-agent";
                Manifests_Cleanup();

                this.component_Removed = "windows-s..nt-configuration-ui";
                Manifests_Cleanup();

                this.component_Removed = "windows-s..ration-ui.resources";
                Manifests_Cleanup();

                this.component_Removed = "windows-s..t-service.resources";
                Manifests_Cleanup();


                this.component_Removed = "snmpapi.dll";
                this.folder_Removed = "Windows\\System32\\" + this.component_Removed + "";
                Files_Cleanup();
                this.folder_Removed = "Windows\\SysWOW64\\" + this.component_Removed + "";
                Files_Cleanup();

                // snmpapi.dll becomes snmpapi.dll.mui for the language subfolders. The block below
                // starts over with a fresh literal.
                this.component_Removed = "" + this.component_Removed + ".mui";
                this.folder_Removed = "Windows\\System32\\" + this.Language_Extract + "" + "\\" + this.component_Removed + "";
                Files_Cleanup();
                this.folder_Removed = "Windows\\SysWOW64\\" + this.Language_Extract + "" + "\\" + this.component_Removed + "";
                Files_Cleanup();


                this.component_Removed = "wsnmp32.dll";
                this.folder_Removed = "Windows\\System32\\" + this.component_Removed + "";
                Files_Cleanup();
                this.folder_Removed = "Windows\\SysWOW64\\" + this.component_Removed + "";
                Files_Cleanup();

                // wsnmp32.dll becomes wsnmp32.dll.mui in the same way.
                this.component_Removed = "" + this.component_Removed + ".mui";
                this.folder_Removed = "Windows\\System32\\" + this.Language_Extract + "" + "\\" + this.component_Removed + "";
                Files_Cleanup();
                this.folder_Removed = "Windows\\SysWOW64\\" + this.Language_Extract + "" + "\\" + this.component_Removed + "";
                Files_Cleanup();


                // snmp-dl.man goes to the recursive helper with WinSxS as the root, rather than
                // the fixed migwiz\dlmanifests path used for the WMI provider's manifest below.
                this.component_Removed = "snmp-dl.man";
                this.folder_Removed = "Windows\\WinSxS";
                Files_Cleanup_Recursive();

                // component_Removed holds the base name Snmp with no extension, and the extension
                // goes into folder_Removed. That gives Windows\PolicyDefinitions\Snmp.admx and,
                // with Language_Extract as L, Windows\PolicyDefinitions\L\Snmp.adml.
                this.component_Removed = "Snmp";
                this.folder_Removed = "Windows\\PolicyDefinitions\\" + this.component_Removed + ".admx";
                Files_Cleanup();

                // component_Removed is not reassigned here, so this path depends on it still being
                // Snmp from the step above.
                this.folder_Removed = "Windows\\PolicyDefinitions\\" + this.Language_Extract + "" + "\\" + this.component_Removed + ".adml";
                Files_Cleanup();


                this.component_Removed = "WMI-SNMP-Provider-DL.man";
                this.folder_Removed = "Windows\\System32\\migwiz\\dlmanifests\\" + this.component_Removed + "";
                Files_Cleanup();
                this.folder_Removed = "Windows\\SysWOW64\\migwiz\\dlmanifests\\" + this.component_Removed + "";
                Files_Cleanup();


                // The service and event log keys sit under WR8_System\ControlSet001. These are the
                // only paths in these methods outside WR8_Software.
                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\services\\SNMP";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\services\\EventLog\\System\\SNMP";
                Registry_Cleanup();


                this.component_Removed = "Microsoft-Windows-SNMP";
                this.folder_Removed = "Windows\\servicing\\Packages";
                Files_Cleanup_Recursive();
                this.folder_Removed = "Windows\\System32\\catroot";
                Files_Cleanup_Recursive();


                // The WMI SNMP provider is a separate package and goes through the same servicing
                // and registry stages as Microsoft-Windows-SNMP.
                this.component_Removed = "Microsoft-Windows-WMI-SNMP-Provider";
                this.folder_Removed = "Windows\\servicing\\Packages";
                Files_Cleanup_Recursive();
                this.folder_Removed = "Windows\\System32\\catroot";
                Files_Cleanup_Recursive();


                this.component_Removed = "Microsoft-Windows-SNMP";
                this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing";
                Registry_Cleanup_Recursive();
                Registry_Cleanup_Recursive_Features();


                this.component_Removed = "Microsoft-Windows-WMI-SNMP-Provider";
                this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing";
                Registry_Cleanup_Recursive();
                Registry_Cleanup_Recursive_Features();


                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\UpdateDetect\\SNMP";
                Registry_Cleanup();


                // The UpdateDetect names are SNMP and WMISnmpProvider, not the package names.
                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\UpdateDetect\\WMISnmpProvider";
                Registry_Cleanup();
            }
            catch (Exception caughtException)
            {
                exception = caughtException;
                error = "" + exception.Message + "";
                RemoverApply_Error();
            }
        }

        /// <summary>
        /// Simple TCP is one package that goes through every stage once: manifest, download
        /// manifest, servicing files, Component Based Servicing keys and its UpdateDetect key.
        /// </summary>
        private void FeaturesCleanup_SimpleTCP()
        {
            Exception exception = null;
            String error = "";

            try
            {
                this.component_Removed = "windows-simpletcp";
                Manifests_Cleanup();


                this.component_Removed = "SimpleTCP-DL.man";
                this.folder_Removed = "Windows\\System32\\migwiz\\dlmanifests\\" + this.component_Removed + "";
                Files_Cleanup();
                this.folder_Removed = "Windows\\SysWOW64\\migwiz\\dlmanifests\\" + this.component_Removed + "";
                Files_Cleanup();


                this.component_Removed = "Microsoft-Windows-SimpleTCP";
                this.folder_Removed = "Windows\\servicing\\Packages";
                Files_Cleanup_Recursive();
                this.folder_Removed = "Windows\\System32\\catroot";
                Files_Cleanup_Recursive();


                this.component_Removed = "Microsoft-Windows-SimpleTCP";
                this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing";
                Registry_Cleanup_Recursive();
                Registry_Cleanup_Recursive_Features();


                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\UpdateDetect\\SimpleTCP";
                Registry_Cleanup();
            }
            catch (Exception caughtException)
            {
                exception = caughtException;
                error = "" + exception.Message + "";
                RemoverApply_Error();
            }
        }

        /// <summary>
        /// SMB1 also removes Microsoft-Windows-Browser. Both packages go through servicing files
        /// and registry, but only the windows-smb1 manifest name is cleaned.
        /// </summary>
        private void FeaturesCleanup_SMB1()
        {
            Exception exception = null;
            String error = "";

            try
            {
                this.component_Removed = "windows-smb1";
                Manifests_Cleanup();


                this.component_Removed = "Microsoft-Windows-SMB1";
                this.folder_Removed = "Windows\\servicing\\Packages";
                Files_Cleanup_Recursive();
                this.folder_Removed = "Windows\\System32\\catroot";
                Files_Cleanup_Recursive();


                this.component_Removed = "Microsoft-Windows-Browser";
                this.folder_Removed = "Windows\\servicing\\Packages";
                Files_Cleanup_Recursive();
                this.folder_Removed = "Windows\\System32\\catroot";
                Files_Cleanup_Recursive();


                this.component_Removed = "Microsoft-Windows-SMB1";
                this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing";
                Registry_Cleanup_Recursive();
                Registry_Cleanup_Recursive_Features();


                this.component_Removed = "Microsoft-Windows-Browser";
                this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing";
                Registry_Cleanup_Recursive();
                Registry_Cleanup_Recursive_Features();


                // Both UpdateDetect keys, SMB1Browser and SMB1Protocol, are removed after the
                // package steps.
                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\UpdateDetect\\SMB1Browser";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\UpdateDetect\\SMB1Protocol";
                Registry_Cleanup();
            }
            catch (Exception caughtException)
            {
                exception = caughtException;
                error = "" + exception.Message + "";
                RemoverApply_Error();
            }
        }

        /// <summary>
        /// Names differ across stages: manifests and packages use WinOcr names, while the
        /// UpdateDetect key is TIFFIFilter.
        /// </summary>
        private void FeaturesCleanup_TIFF()
        {
            Exception exception = null;
            String error = "";

            try
            {
                this.component_Removed = "windows-winocr-tifffilter";
                Manifests_Cleanup();

                this.component_Removed = "windows-w..r-tifffilter-events";
                Manifests_Cleanup();


                this.component_Removed = "Microsoft-Windows-WinOcr";
                this.folder_Removed = "Windows\\servicing\\Packages";
                Files_Cleanup_Recursive();
                this.folder_Removed = "Windows\\System32\\catroot";
                Files_Cleanup_Recursive();


                this.component_Removed = "Microsoft-Windows-WinOcr";
                this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing";
                Registry_Cleanup_Recursive();
                Registry_Cleanup_Recursive_Features();


                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\UpdateDetect\\TIFFIFilter";
                Registry_Cleanup();
            }
            catch (Exception caughtException)
            {
                exception = caughtException;
                error = "" + exception.Message + "";
                RemoverApply_Error();
            }
        }

        /// <summary>
        /// Telnet client and server are removed together, with each stage run once per side.
        /// </summary>
        private void FeaturesCleanup_Telnet()
        {
            Exception exception = null;
            String error = "";

            try
            {
                // The trailing underscore is part of each manifest name string passed to
                // Manifests_Cleanup.
                this.component_Removed = "windows-telnet-client_";
                Manifests_Cleanup();

                this.component_Removed = "windows-telnet-server_";
                Manifests_Cleanup();


                this.component_Removed = "Telnet-client-dl.man";
                this.folder_Removed = "Windows\\System32\\migwiz\\dlmanifests\\" + this.component_Removed + "";
                Files_Cleanup();
                this.folder_Removed = "Windows\\SysWOW64\\migwiz\\dlmanifests\\" + this.component_Removed + "";
                Files_Cleanup();

                // The client and server download manifest names differ in letter case as written.
                this.component_Removed = "Telnet-Server-dl.man";
                this.folder_Removed = "Windows\\System32\\migwiz\\dlmanifests\\" + this.component_Removed + "";
                Files_Cleanup();
                this.folder_Removed = "Windows\\SysWOW64\\migwiz\\dlmanifests\\" + this.component_Removed + "";
                Files_Cleanup();


                this.component_Removed = "Microsoft-Windows-Telnet-Client";
                this.folder_Removed = "Windows\\servicing\\Packages";
                Files_Cleanup_Recursive();
                this.folder_Removed = "Windows\\System32\\catroot";
                Files_Cleanup_Recursive();


                this.component_Removed = "Microsoft-Windows-Telnet-Server";
                this.folder_Removed = "Windows\\servicing\\Packages";
                Files_Cleanup_Recursive();
                this.folder_Removed = "Windows\\System32\\catroot";
                Files_Cleanup_Recursive();


                // Each side runs its own pair of registry helpers. The server name is set only
                // after the client pair has finished with both fields.
                this.component_Removed = "Microsoft-Windows-Telnet-Client";
                this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing";
                Registry_Cleanup_Recursive();
                Registry_Cleanup_Recursive_Features();

                this.component_Removed = "Microsoft-Windows-Telnet-Server";
                this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing";
                Registry_Cleanup_Recursive();
                Registry_Cleanup_Recursive_Features();


                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\UpdateDetect\\TelnetClient";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\UpdateDetect\\TelnetServer";
                Registry_Cleanup();
            }
            catch (Exception caughtException)
            {
                exception = caughtException;
                error = "" + exception.Message + "";
                RemoverApply_Error();
            }
        }

        /// <summary>
        /// TFTP has three manifests, one package and the UpdateDetect key TFTP.
        /// </summary>
        private void FeaturesCleanup_TFTP()
        {
            Exception exception = null;
            String error = "";

            try
            {
                this.component_Removed = "windows-tftp-client-deployment";
                Manifests_Cleanup();

                this.component_Removed = "windows-t..-deployment-package";
                Manifests_Cleanup();

                this.component_Removed = "windows-t..t-package.resources";
                Manifests_Cleanup();


                this.component_Removed = "Microsoft-Windows-TFTP-Client";
                this.folder_Removed = "Windows\\servicing\\Packages";
                Files_Cleanup_Recursive();
                this.folder_Removed = "Windows\\System32\\catroot";
                Files_Cleanup_Recursive();


                this.component_Removed = "Microsoft-Windows-TFTP-Client";
                this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing";
                Registry_Cleanup_Recursive();
                Registry_Cleanup_Recursive_Features();


                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\UpdateDetect\\TFTP";
                Registry_Cleanup();
            }
            catch (Exception caughtException)
            {
                exception = caughtException;
                error = "" + exception.Message + "";
                RemoverApply_Error();
            }
        }

        /// <summary>
        /// This removes what the Windows-Defender-Default-Definitions feature leaves behind: its
        /// manifests, the package files and the servicing entries.
        /// </summary>
        private void FeaturesCleanup_WindowsDefender()
        {
            // Unlike the other methods, no UpdateDetect key is removed here. The last step is the
            // recursive Component Based Servicing pair.
            Exception exception = null;
            String error = "";

            try
            {
                // The manifest name is default-definitions alone, without the windows- prefix used
                // elsewhere.
                this.component_Removed = "default-definitions";
                Manifests_Cleanup();


                this.component_Removed = "Windows-Defender-Default-Definitions";
                this.folder_Removed = "Windows\\servicing\\Packages";
                Files_Cleanup_Recursive();
                this.folder_Removed = "Windows\\System32\\catroot";
                Files_Cleanup_Recursive();


                this.component_Removed = "Windows-Defender-Default-Definitions";
                this.folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing";
                Registry_Cleanup_Recursive();
                Registry_Cleanup_Recursive_Features();
            }
            catch (Exception caughtException)
            {
                // After success or failure, component_Removed and folder_Removed keep the last
                // values set here, so any step run afterwards must assign its own values first.
                exception = caughtException;
                error = "" + exception.Message + "";
                RemoverApply_Error();
            }
        }

    }
}
