/*
 * Removes the DirectPlay and Hyper-V Windows features by running a fixed sequence of cleanup steps
 * for each one. The cleanup helpers take no arguments, so each call acts on whatever the shared
 * fields component_Removed and folder_Removed hold at that moment. Every step therefore sets one
 * or both fields first and then calls a helper. The order is: package manifests first, then
 * individual files, then servicing packages and catroot entries, then registry trees, and last the
 * single registry keys. Both methods put their whole sequence inside one try block and send any
 * failure to RemoverApply_Error.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        //-----------------------------------------------------------------------------
        //  Features Removal for DirectPlay

        private void FeaturesCleanup_DirectPlay()
        {
            string strError = null;
            Exception exError = null;

            // The whole DirectPlay sequence runs inside this one try block. An exception from any
            // helper skips every later step. Steps that already ran are not undone, so a failure
            // can leave files, catalogs and registry entries partly removed.
            try
            {
                //  Cleaning Component Packages

                component_Removed = "directplay";
                // Only component_Removed is set before this call. folder_Removed is not assigned
                // here and keeps whatever value it held before.
                Manifests_Cleanup();

                //  Cleaning File Components

                component_Removed = "dpnaddr.dll";
                // Each DirectPlay binary is handled as a block of four calls: the System32 copy,
                // the SysWOW64 copy, and then the .mui files in the Language_Extract subfolder of
                // each. These paths are relative and have no drive or root prefix, so how they
                // resolve depends on Files_Cleanup.
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();
                // This line rewrites component_Removed in place rather than building a separate
                // name, so the two calls after it use the .mui name. For example, "dpnaddr.dll"
                // becomes "dpnaddr.dll.mui", and the next path is "Windows\\System32\\" +
                // Language_Extract + "\\dpnaddr.dll.mui".
                component_Removed = "" + component_Removed + ".mui";
                folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                // Every file block must start by assigning component_Removed again. Without that
                // reset, the suffix from the previous block would carry over and give names such
                // as "dpnaddr.dll.mui.mui".
                component_Removed = "dpnathlp.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();
                component_Removed = "" + component_Removed + ".mui";
                folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "dpnet.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();
                component_Removed = "" + component_Removed + ".mui";
                folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "dpnhpast.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();
                component_Removed = "" + component_Removed + ".mui";
                folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "dpnhupnp.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();
                component_Removed = "" + component_Removed + ".mui";
                folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "dpnlobby.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();
                component_Removed = "" + component_Removed + ".mui";
                folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                // The one executable gets the same four-path treatment as the DLLs, including
                // System32 and SysWOW64 .mui copies.
                component_Removed = "dpnsvr.exe";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();
                component_Removed = "" + component_Removed + ".mui";
                folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "dplayx.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();
                component_Removed = "" + component_Removed + ".mui";
                folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "dpmodemx.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();
                component_Removed = "" + component_Removed + ".mui";
                folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "dpwsockx.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();
                component_Removed = "" + component_Removed + ".mui";
                folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                // In the recursive pass the roles of the fields change. component_Removed is a
                // name fragment to match, and folder_Removed is the folder to search under. Both
                // the servicing package store and catroot are searched for each fragment.
                component_Removed = "Windows-DirectPlay";
                folder_Removed = "Windows\\servicing\\Packages";
                Files_Cleanup_Recursive();
                folder_Removed = "Windows\\System32\\catroot";
                Files_Cleanup_Recursive();

                // The legacy components package is searched under the same two roots. Both roots
                // are reassigned even though the values have not changed.
                component_Removed = "Windows-Legacy-Components";
                folder_Removed = "Windows\\servicing\\Packages";
                Files_Cleanup_Recursive();
                folder_Removed = "Windows\\System32\\catroot";
                Files_Cleanup_Recursive();


                //  Cleaning Registry Components

                component_Removed = "Windows-DirectPlay";
                // The registry root is passed as an "HKLM"-prefixed path in folder_Removed, and
                // the name to match is passed in component_Removed. This is a different form from
                // the direct-key steps below, which put a full "HKEY_LOCAL_MACHINE" path into
                // component_Removed.
                folder_Removed = "HKLM" + "\\" + "WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing";
                Registry_Cleanup_Recursive();
                // This pass runs right after the general recursive pass and reads the same two
                // field values unchanged. Nothing is reassigned between the two calls.
                Registry_Cleanup_Recursive_Features();

                component_Removed = "Windows-Legacy-Components";
                folder_Removed = "HKLM" + "\\" + "WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing";
                Registry_Cleanup_Recursive();
                Registry_Cleanup_Recursive_Features();

                //  Cleaning Direct Registry Keys

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\UpdateDetect\\DirectPlay";
                // For a direct key, component_Removed holds the complete key path. folder_Removed
                // is not changed here and still holds the Component Based Servicing root from the
                // previous step.
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\UpdateDetect\\LegacyComponents";
                Registry_Cleanup();

            }
            catch (Exception ExError)
            {
                // The message is copied out and RemoverApply_Error is called. This method does not
                // retry and does not report which step failed.
                exError = ExError;
                strError = "" + ExError.Message + "";
                RemoverApply_Error();
            }
        }

        //-----------------------------------------------------------------------------
        //  Features Removal for Hyper-V

        private void FeaturesCleanup_HyperV()
        {
            string strError = null;
            Exception exError = null;

            // The Hyper-V sequence follows the same pattern: manifests, recursive file passes, one
            // recursive registry pass, then a list of single keys. All of it sits in one try block
            // with the same stop-on-first-error behavior as the DirectPlay method.
            try
            {
                //  Cleaning Component Packages

                component_Removed = "microsoft-hyper-v";
                // The manifest pass runs once with each spelling, with and without the hyphen.
                // Each call matches only the fragment it is given.
                Manifests_Cleanup();

                component_Removed = "microsoft-hyperv";
                Manifests_Cleanup();

                //  Cleaning File Components

                component_Removed = "microsoft-hyper-v";
                // Both spellings are searched under the servicing package store and catroot. That
                // makes four recursive file passes in total.
                folder_Removed = "Windows\\servicing\\Packages";
                Files_Cleanup_Recursive();
                folder_Removed = "Windows\\System32\\catroot";
                Files_Cleanup_Recursive();

                component_Removed = "microsoft-hyperv";
                folder_Removed = "Windows\\servicing\\Packages";
                Files_Cleanup_Recursive();
                folder_Removed = "Windows\\System32\\catroot";
                Files_Cleanup_Recursive();


                //  Cleaning Registry Components

                component_Removed = "Microsoft-Hyper-V";
                // The registry filter uses the mixed-case hyphenated name, unlike the lower-case
                // fragments used for files. Only this one spelling is passed to the recursive
                // registry passes.
                folder_Removed = "HKLM" + "\\" + "WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing";
                Registry_Cleanup_Recursive();
                Registry_Cleanup_Recursive_Features();

                //  Cleaning Direct Registry Keys

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\UpdateDetect\\Hyper-V-vid";
                // The UpdateDetect entries are removed one at a time by full key path, so each key
                // to be removed must be listed here. Any key that is not listed is left in place.
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\UpdateDetect\\Hyper-V-vms_mp";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\UpdateDetect\\Hyper-V-vms_pp";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\UpdateDetect\\Hyper-V-vms_vspp";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\UpdateDetect\\Hyper-V-vpcivsp";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\UpdateDetect\\Hyper-V-Wstorvsp";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\UpdateDetect\\Microsoft-Hyper-V";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\UpdateDetect\\Microsoft-Hyper-V-All";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\UpdateDetect\\Microsoft-Hyper-V-Management-Clients";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\UpdateDetect\\Microsoft-Hyper-V-Management-Clients-6_2-Package";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\UpdateDetect\\Microsoft-Hyper-V-Management-Clients-Package";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\UpdateDetect\\Microsoft-Hyper-V-Management-PowerShell";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\UpdateDetect\\Microsoft-Hyper-V-Management-PowerShell-Package";
                Registry_Cleanup();

                // The service keys are addressed under ControlSet001 of WR8_System only. No other
                // control set is named in these paths.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmictimesync";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmicheartbeat";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmickvpexchange";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmicrdv";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmicshutdown";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\vmicvss";
                Registry_Cleanup();

            }
            catch (Exception ExError)
            {
                // As in the DirectPlay method, the exception's message is kept and
                // RemoverApply_Error is called. Any service keys after the failing step are left
                // in place.
                exError = ExError;
                strError = "" + ExError.Message + "";
                RemoverApply_Error();
            }
        }

    }
}
