/*
 * Removes the AGP bridge drivers, exFAT support and ReFS support from a Windows installation, with
 * one method per component and a progress report at the end of each. Every step first writes its
 * target into the shared fields component_Removed and folder_Removed and then calls a cleanup
 * helper that takes no arguments. Each assignment must therefore come before its call, and later
 * steps may build on the value an earlier step left behind. Manifests, single files, recursive
 * file and folder searches and registry keys each have their own helper. A second pass through the
 * Boot_ helpers and the WR8_Boot_ registry roots runs only when ActivateBootMount is checked. An
 * exception anywhere in a method skips that method's remaining steps and calls RemoverApply_Error,
 * and the progress report still runs.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Clears the shared AGP manifests, inf files, driver store entries and Control\AGP keys
        /// first, then each AGP driver's .sys file, its language .mui and its service key, in both
        /// ControlSet001 and ControlSet002.
        /// </summary>
        private void RemoveDrivers_DisplayAGP()
        {
            // Always true, so comparing ActivateBootMount.Checked against it is the same as
            // testing whether the box is checked.
            bool Selective_Storage_DisplayAGP = true;

            // Accelerated Graphics Port
            try
            {
                // Manifests_Cleanup acts on whatever component_Removed holds when it is called, so
                // each assignment stays directly in front of its call on the same step.
                component_Removed = "windows-agpsettings"; Manifests_Cleanup();
                component_Removed = "agp."; Manifests_Cleanup();

                // For the recursive helpers, folder_Removed is a directory and component_Removed
                // is the name fragment to look for inside it, here "agp." under Windows\inf.
                component_Removed = "agp."; folder_Removed = "Windows\\inf"; Files_Cleanup_Recursive();
                // Only folder_Removed changes, and component_Removed still holds "agp.", so the
                // DriverStore search uses the same fragment.
                folder_Removed = "Windows\\System32\\DriverStore"; Files_Cleanup_Recursive();
                // Same fragment, but the folder variant is pointed at FileRepository, where driver
                // packages are kept as folders rather than as single files.
                component_Removed = "agp."; folder_Removed = "Windows\\System32\\DriverStore\\FileRepository"; Folders_Cleanup_Recursive();

                // Both numbered control sets are cleared, because removing the key from only one
                // would leave it in the other.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\AGP"; Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\AGP"; Registry_Cleanup();

                // For the single-file Files_Cleanup, folder_Removed is the full relative path
                // including the file name built from component_Removed, here
                // Windows\System32\drivers\UAGP35.SYS.
                component_Removed = "UAGP35.SYS"; folder_Removed = "Windows\\System32\\drivers\\" + component_Removed + ""; Files_Cleanup();
                // Builds on the value set one step up: component_Removed becomes "UAGP35.SYS.mui"
                // and folder_Removed becomes
                // Windows\System32\drivers\<Language_Extract>\UAGP35.SYS.mui, so moving this line
                // changes both names.
                component_Removed = "" + component_Removed + ".mui"; folder_Removed = "Windows\\System32\\drivers\\" + Language_Extract + "\\" + component_Removed + ""; Files_Cleanup();
                // component_Removed still holds the .mui name at this point, so it is overwritten
                // with the full key path before Registry_Cleanup runs.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\uagp35"; Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Services\\uagp35"; Registry_Cleanup();

                // GAGP30KX, like UAGP35, gets only the drivers-folder file, its .mui and its
                // service keys, with no DriverStore or winsxs search.
                component_Removed = "GAGP30KX.SYS"; folder_Removed = "Windows\\System32\\drivers\\" + component_Removed + ""; Files_Cleanup();
                component_Removed = "" + component_Removed + ".mui"; folder_Removed = "Windows\\System32\\drivers\\" + Language_Extract + "\\" + component_Removed + ""; Files_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\gagp30kx"; Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Services\\gagp30kx"; Registry_Cleanup();

                component_Removed = "AGP440.sys"; folder_Removed = "Windows\\System32\\drivers\\" + component_Removed + ""; Files_Cleanup();
                component_Removed = "" + component_Removed + ".mui"; folder_Removed = "Windows\\System32\\drivers\\" + Language_Extract + "\\" + component_Removed + ""; Files_Cleanup();
                // Reset to "AGP440.sys" because the .mui step left "AGP440.sys.mui" here. Without
                // the reset, the DriverStore and winsxs searches would look for the .mui name.
                component_Removed = "AGP440.sys"; folder_Removed = "Windows\\System32\\DriverStore"; Files_Cleanup_Recursive();
                // Keeps "AGP440.sys" and only switches the root to Windows\winsxs for a second
                // recursive search.
                folder_Removed = "Windows\\winsxs"; Files_Cleanup_Recursive();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\agp440"; Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Services\\agp440"; Registry_Cleanup();

                // NV_AGP follows the same pattern as AGP440: file, .mui, reset, two recursive
                // searches, then both service keys.
                component_Removed = "NV_AGP.SYS"; folder_Removed = "Windows\\System32\\drivers\\" + component_Removed + ""; Files_Cleanup();
                component_Removed = "" + component_Removed + ".mui"; folder_Removed = "Windows\\System32\\drivers\\" + Language_Extract + "\\" + component_Removed + ""; Files_Cleanup();
                component_Removed = "NV_AGP.SYS"; folder_Removed = "Windows\\System32\\DriverStore"; Files_Cleanup_Recursive();
                folder_Removed = "Windows\\winsxs"; Files_Cleanup_Recursive();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\nv_agp"; Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Services\\nv_agp"; Registry_Cleanup();

                // ULIAGPKX repeats that pattern, and its reset on the third step is needed for the
                // same reason.
                component_Removed = "ULIAGPKX.SYS"; folder_Removed = "Windows\\System32\\drivers\\" + component_Removed + ""; Files_Cleanup();
                component_Removed = "" + component_Removed + ".mui"; folder_Removed = "Windows\\System32\\drivers\\" + Language_Extract + "\\" + component_Removed + ""; Files_Cleanup();
                component_Removed = "ULIAGPKX.SYS"; folder_Removed = "Windows\\System32\\DriverStore"; Files_Cleanup_Recursive();
                folder_Removed = "Windows\\winsxs"; Files_Cleanup_Recursive();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\uliagpkx"; Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Services\\uliagpkx"; Registry_Cleanup();




                // Repeats every step above through the Boot_ helpers, using the same relative
                // folder paths with registry keys under WR8_Boot_System.
                if (ActivateBootMount.Checked == Selective_Storage_DisplayAGP)
                {
                    component_Removed = "windows-agpsettings"; Boot_Manifests_Cleanup();
                    component_Removed = "agp."; Boot_Manifests_Cleanup();

                    component_Removed = "agp."; folder_Removed = "Windows\\inf"; Boot_Files_Cleanup_Recursive();
                    folder_Removed = "Windows\\System32\\DriverStore"; Boot_Files_Cleanup_Recursive();
                    component_Removed = "agp."; folder_Removed = "Windows\\System32\\DriverStore\\FileRepository"; Boot_Folders_Cleanup_Recursive();

                    component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet001\\Control\\AGP"; Boot_Registry_Cleanup();
                    component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet002\\Control\\AGP"; Boot_Registry_Cleanup();

                    // The .sys-then-.mui ordering holds here too: the next step appends ".mui" to
                    // whatever this line leaves in component_Removed.
                    component_Removed = "UAGP35.SYS"; folder_Removed = "Windows\\System32\\drivers\\" + component_Removed + ""; Boot_Files_Cleanup();
                    component_Removed = "" + component_Removed + ".mui"; folder_Removed = "Windows\\System32\\drivers\\" + Language_Extract + "\\" + component_Removed + ""; Boot_Files_Cleanup();
                    component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet001\\Services\\uagp35"; Boot_Registry_Cleanup();
                    component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet002\\Services\\uagp35"; Boot_Registry_Cleanup();

                    component_Removed = "GAGP30KX.SYS"; folder_Removed = "Windows\\System32\\drivers\\" + component_Removed + ""; Boot_Files_Cleanup();
                    component_Removed = "" + component_Removed + ".mui"; folder_Removed = "Windows\\System32\\drivers\\" + Language_Extract + "\\" + component_Removed + ""; Boot_Files_Cleanup();
                    component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet001\\Services\\gagp30kx"; Boot_Registry_Cleanup();
                    component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet002\\Services\\gagp30kx"; Boot_Registry_Cleanup();

                    component_Removed = "AGP440.sys"; folder_Removed = "Windows\\System32\\drivers\\" + component_Removed + ""; Boot_Files_Cleanup();
                    component_Removed = "" + component_Removed + ".mui"; folder_Removed = "Windows\\System32\\drivers\\" + Language_Extract + "\\" + component_Removed + ""; Boot_Files_Cleanup();
                    // Reset from "AGP440.sys.mui", as in the first pass, before the recursive
                    // searches.
                    component_Removed = "AGP440.sys"; folder_Removed = "Windows\\System32\\DriverStore"; Boot_Files_Cleanup_Recursive();
                    folder_Removed = "Windows\\winsxs"; Boot_Files_Cleanup_Recursive();
                    component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet001\\Services\\agp440"; Boot_Registry_Cleanup();
                    component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet002\\Services\\agp440"; Boot_Registry_Cleanup();

                    component_Removed = "NV_AGP.SYS"; folder_Removed = "Windows\\System32\\drivers\\" + component_Removed + ""; Boot_Files_Cleanup();
                    component_Removed = "" + component_Removed + ".mui"; folder_Removed = "Windows\\System32\\drivers\\" + Language_Extract + "\\" + component_Removed + ""; Boot_Files_Cleanup();
                    component_Removed = "NV_AGP.SYS"; folder_Removed = "Windows\\System32\\DriverStore"; Boot_Files_Cleanup_Recursive();
                    folder_Removed = "Windows\\winsxs"; Boot_Files_Cleanup_Recursive();
                    component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet001\\Services\\nv_agp"; Boot_Registry_Cleanup();
                    component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet002\\Services\\nv_agp"; Boot_Registry_Cleanup();

                    component_Removed = "ULIAGPKX.SYS"; folder_Removed = "Windows\\System32\\drivers\\" + component_Removed + ""; Boot_Files_Cleanup();
                    component_Removed = "" + component_Removed + ".mui"; folder_Removed = "Windows\\System32\\drivers\\" + Language_Extract + "\\" + component_Removed + ""; Boot_Files_Cleanup();
                    component_Removed = "ULIAGPKX.SYS"; folder_Removed = "Windows\\System32\\DriverStore"; Boot_Files_Cleanup_Recursive();
                    folder_Removed = "Windows\\winsxs"; Boot_Files_Cleanup_Recursive();
                    component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet001\\Services\\uliagpkx"; Boot_Registry_Cleanup();
                    component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet002\\Services\\uliagpkx"; Boot_Registry_Cleanup();
                }
            }
            catch (Exception e)
            {
                // Any exception ends this component at the failing step, so its later files and
                // keys, including the whole boot pass, are skipped. m only copies the message, and
                // RemoverApply_Error is called without it.
                string m = "" + e.Message + "";
                // Control then falls through to the progress report below the try block, so
                // totalCompo is reported on success and failure alike.
                RemoverApply_Error();
            }
            // End Accelerated Graphics Port
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Clears two manifests, the uexfat.dll library in System32 and SysWOW64, the exfat.sys
        /// driver and its service key. Only ControlSet001 is touched here, whereas the AGP method
        /// clears both control sets.
        /// </summary>
        private void RemoveDrivers_FileSystemExFAT()
        {
            bool Selective_Storage_FileSystemExFAT = true;

            // Extended File Allocation Table
            try
            {
                // Manifest names are passed exactly as written, including the dotted short form in
                // the second one.
                component_Removed = "windows-exfat"; Manifests_Cleanup();
                component_Removed = "windows-f..utilityexfatlibrary"; Manifests_Cleanup();

                component_Removed = "uexfat.dll"; folder_Removed = "Windows\\System32\\" + component_Removed + ""; Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + ""; Files_Cleanup();

                // No .mui step follows exfat.sys, so no language folder is touched for this
                // component.
                component_Removed = "exfat.sys"; folder_Removed = "Windows\\System32\\drivers\\" + component_Removed + ""; Files_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\exfat"; Registry_Cleanup();

                // The boot pass mirrors the main pass step for step, with the key under
                // WR8_Boot_System.
                if (ActivateBootMount.Checked == Selective_Storage_FileSystemExFAT)
                {
                    component_Removed = "windows-exfat"; Boot_Manifests_Cleanup();
                    component_Removed = "windows-f..utilityexfatlibrary"; Boot_Manifests_Cleanup();

                    component_Removed = "uexfat.dll"; folder_Removed = "Windows\\System32\\" + component_Removed + ""; Boot_Files_Cleanup();
                    folder_Removed = "Windows\\SysWOW64\\" + component_Removed + ""; Boot_Files_Cleanup();

                    component_Removed = "exfat.sys"; folder_Removed = "Windows\\System32\\drivers\\" + component_Removed + ""; Boot_Files_Cleanup();
                    component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet001\\Services\\exfat"; Boot_Registry_Cleanup();
                }
            }
            catch (Exception e)
            {
                // Handled as in the AGP method: the remaining steps are skipped,
                // RemoverApply_Error runs, and the progress report still follows.
                string m = "" + e.Message + "";
                RemoverApply_Error();
            }
            // End Extended File Allocation Table
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Clears the ReFS manifests, refs.sys and its .mui, uReFS.dll in both system folders,
        /// refs.mof under wbem, the ReFS service key and an event publisher key under the software
        /// root.
        /// </summary>
        private void RemoveDrivers_FileSystemReFS()
        {
            bool Selective_Storage_FileSystemReFS = true;

            // Resilient File System
            try
            {
                component_Removed = "windows-refs"; Manifests_Cleanup();
                component_Removed = "windows-f..mutilityrefslibrary"; Manifests_Cleanup();

                // The folder is spelled "Drivers" here. Windows paths ignore case, so this names
                // the same folder as "drivers" in the other methods.
                component_Removed = "refs.sys"; folder_Removed = "Windows\\System32\\Drivers\\" + component_Removed + ""; Files_Cleanup();
                // Yields "refs.sys.mui" under Windows\System32\Drivers\<Language_Extract>\,
                // relying on the value set one step up.
                component_Removed = "" + component_Removed + ".mui"; folder_Removed = "Windows\\System32\\Drivers\\" + Language_Extract + "\\" + component_Removed + ""; Files_Cleanup();

                // component_Removed is replaced outright, so the .mui name from the step above
                // does not carry into the library paths.
                component_Removed = "uReFS.dll"; folder_Removed = "Windows\\System32\\" + component_Removed + ""; Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + ""; Files_Cleanup();
                // folder_Removed is again built from the new name, giving
                // Windows\System32\wbem\refs.mof.
                component_Removed = "refs.mof"; folder_Removed = "Windows\\System32\\wbem\\" + component_Removed + ""; Files_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\ReFS"; Registry_Cleanup();
                // Unlike every other key in these methods, this one lives under the WR8_Software
                // root and is named by the GUID in the path. The same Registry_Cleanup call
                // handles both roots.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\WINEVT\\Publishers\\{036647d2-2fb0-4e32-8349-3f5c19c16e5e}"; Registry_Cleanup();

                if (ActivateBootMount.Checked == Selective_Storage_FileSystemReFS)
                {
                    component_Removed = "windows-refs"; Boot_Manifests_Cleanup();
                    component_Removed = "windows-f..mutilityrefslibrary"; Boot_Manifests_Cleanup();

                    // Same two-step .sys then .mui naming as the main pass, resolved against the
                    // boot target.
                    component_Removed = "refs.sys"; folder_Removed = "Windows\\System32\\Drivers\\" + component_Removed + ""; Boot_Files_Cleanup();
                    component_Removed = "" + component_Removed + ".mui"; folder_Removed = "Windows\\System32\\Drivers\\" + Language_Extract + "\\" + component_Removed + ""; Boot_Files_Cleanup();

                    component_Removed = "uReFS.dll"; folder_Removed = "Windows\\System32\\" + component_Removed + ""; Boot_Files_Cleanup();
                    folder_Removed = "Windows\\SysWOW64\\" + component_Removed + ""; Boot_Files_Cleanup();
                    component_Removed = "refs.mof"; folder_Removed = "Windows\\System32\\wbem\\" + component_Removed + ""; Boot_Files_Cleanup();

                    component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet001\\Services\\ReFS"; Boot_Registry_Cleanup();
                    // The boot counterpart uses the WR8_Boot_Software root for the same publisher
                    // key.
                    component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\WINEVT\\Publishers\\{036647d2-2fb0-4e32-8349-3f5c19c16e5e}"; Boot_Registry_Cleanup();
                }
            }
            catch (Exception e)
            {
                // Handled as in the other two methods: the remaining steps are skipped,
                // RemoverApply_Error runs, and the progress report follows.
                string m = "" + e.Message + "";
                RemoverApply_Error();
            }
            // End Resilient File System
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
