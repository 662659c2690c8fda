/*
 * Removes the files and registry entries of three keyboard locales from a Windows installation. It
 * works through paths under HKEY_LOCAL_MACHINE\WR8_Software and WR8_System, plus Windows\System32
 * and Windows\SysWOW64 paths given without a drive. Each method puts a target in the shared fields
 * component_Removed and folder_Removed, then calls a cleanup helper that takes no arguments, so
 * every assignment must come before its call. When ActivateBootMount is checked, the same steps
 * run again against the WR8_Boot_ registry paths through the Boot_ helpers. Each method ends by
 * reporting a fixed value through bGW_RemoverApply, even after an error.
 */
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Security.Principal;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Progress value that each method sets at its start and passes to ReportProgress at its
        /// end: 80 for jaJP, 41 for koKR, 21 for lvLV.
        /// </summary>
        private int totalCompo;

        /// <summary>
        /// Holds the current target for the cleanup helpers. It may be a value name ("0411"), a
        /// manifest fragment ("_lk411"), a file name ("KBDJPN.DLL") or a full registry key path,
        /// depending on the step that set it.
        /// </summary>
        private string component_Removed;

        /// <summary>
        /// Holds the container that goes with component_Removed: a registry key path for the
        /// *_Cleanup_Value helpers, or a relative file path for the *_Files_Cleanup helpers.
        /// Registry_Cleanup steps leave it unchanged, so it still holds the last path set before
        /// them.
        /// </summary>
        private string folder_Removed;
        private int i;

        /// <summary>
        /// Worker whose ReportProgress receives totalCompo once at the end of each Remove method,
        /// whether or not the try block completed.
        /// </summary>
        private BackgroundWorker bGW_RemoverApply;
        /// <summary>
        /// Checkbox read by each Remove method; only when it is checked are the WR8_Boot_ registry
        /// paths and the Boot_ helpers processed.
        /// </summary>
        private CheckBox ActivateBootMount;

        /// <summary>
        /// Runs the 0411 cleanup in a fixed order: the MIME Rfc1766 value, three manifest
        /// fragments, and eleven DLLs, each in System32 and then SysWOW64. After those come the
        /// DosKeybCodes and Nls\Locale values and whole keys under both ControlSet001 and
        /// ControlSet002. Any exception stops every later step and goes to RemoverApply_Error.
        /// </summary>
        private void RemoveKeyboards_jaJP()
        {
            // Always true, so the later comparison with ActivateBootMount.Checked is the same as
            // testing Checked itself.
            bool flag = true;
            // Set before the try block, so the catch path reports the same 80 as a successful run.
            totalCompo = 80;
            Exception ex = null;
            try
            {
                // Value name "0411" under the Rfc1766 key in folder_Removed; both fields must be
                // set before Registry_Cleanup_Value is called.
                component_Removed = "0411";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\MIME\\Database\\Rfc1766";
                Registry_Cleanup_Value();
                // Manifests_Cleanup is called with only component_Removed changed; folder_Removed
                // still holds the Rfc1766 path from the step before.
                component_Removed = "_lk411";
                Manifests_Cleanup();
                component_Removed = "_nec";
                Manifests_Cleanup();
                component_Removed = "windows-i..se_standard_101_key";
                Manifests_Cleanup();
                // Each DLL follows the same pattern: set the name, build folder_Removed from it
                // for System32, clean, then rebuild for SysWOW64 and clean again. Because
                // folder_Removed is built from component_Removed, the name must be assigned first.
                component_Removed = "KBDJPN.DLL";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();
                component_Removed = "kbdnec.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();
                component_Removed = "kbdnec95.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();
                component_Removed = "kbdnecat.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();
                component_Removed = "kbdnecnt.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();
                component_Removed = "kbdlk41a.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();
                component_Removed = "kbdibm02.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();
                component_Removed = "kbdax2.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();
                component_Removed = "kbd106.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();
                component_Removed = "kbd106n.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();
                component_Removed = "kbd101.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();
                // One value name, "00000411", is removed from four keys in turn: DosKeybCodes and
                // Nls\Locale, each under ControlSet001 and ControlSet002. Only folder_Removed
                // changes between these calls.
                component_Removed = "00000411";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
                Registry_Cleanup_Value();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
                Registry_Cleanup_Value();
                // Builds the full key path from the current value. "00000411" becomes
                // "HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\00000411",
                // which replaces the bare id in component_Removed.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\" + component_Removed + "";
                Registry_Cleanup();
                // Restores the bare id, because the line above overwrote it. Without this reset,
                // the next concatenation would append the whole ControlSet001 path onto the
                // ControlSet002 prefix.
                component_Removed = "00000411";
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\" + component_Removed + "";
                Registry_Cleanup();
                // The Terminal Server KeyboardType Mapping\JPN keys are removed in this method
                // only; the koKR and lvLV methods have no matching step.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Terminal Server\\KeyboardType Mapping\\JPN";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Terminal Server\\KeyboardType Mapping\\JPN";
                Registry_Cleanup();
                // The boot block repeats every step above, in the same order, but uses the
                // WR8_Boot_Software and WR8_Boot_System paths and the Boot_ helpers. The file
                // paths stay the same relative Windows\System32 and Windows\SysWOW64 forms.
                if (ActivateBootMount.Checked == flag)
                {
                    // Resets the id first, because component_Removed still holds the last JPN key
                    // path from the non-boot steps.
                    component_Removed = "0411";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Classes\\MIME\\Database\\Rfc1766";
                    Boot_Registry_Cleanup_Value();
                    component_Removed = "_lk411";
                    Boot_Manifests_Cleanup();
                    component_Removed = "_nec";
                    Boot_Manifests_Cleanup();
                    component_Removed = "windows-i..se_standard_101_key";
                    Boot_Manifests_Cleanup();
                    component_Removed = "KBDJPN.DLL";
                    folder_Removed = "Windows\\System32\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    component_Removed = "kbdnec.dll";
                    folder_Removed = "Windows\\System32\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    component_Removed = "kbdnec95.dll";
                    folder_Removed = "Windows\\System32\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    component_Removed = "kbdnecat.dll";
                    folder_Removed = "Windows\\System32\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    component_Removed = "kbdnecnt.dll";
                    folder_Removed = "Windows\\System32\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    component_Removed = "kbdlk41a.dll";
                    folder_Removed = "Windows\\System32\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    component_Removed = "kbdibm02.dll";
                    folder_Removed = "Windows\\System32\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    component_Removed = "kbdax2.dll";
                    folder_Removed = "Windows\\System32\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    component_Removed = "kbd106.dll";
                    folder_Removed = "Windows\\System32\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    component_Removed = "kbd106n.dll";
                    folder_Removed = "Windows\\System32\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    component_Removed = "kbd101.dll";
                    folder_Removed = "Windows\\System32\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    // Restores the bare id, because the file steps left component_Removed as
                    // "kbd101.dll".
                    component_Removed = "00000411";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet001\\Control\\Nls\\Locale";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet002\\Control\\Nls\\Locale";
                    Boot_Registry_Cleanup_Value();
                    component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet001\\Control\\Keyboard Layouts\\" + component_Removed + "";
                    Boot_Registry_Cleanup();
                    // Same reset as in the non-boot block; the line above replaced the id with the
                    // ControlSet001 key path.
                    component_Removed = "00000411";
                    component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet002\\Control\\Keyboard Layouts\\" + component_Removed + "";
                    Boot_Registry_Cleanup();
                    component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet001\\Control\\Terminal Server\\KeyboardType Mapping\\JPN";
                    Boot_Registry_Cleanup();
                    component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet002\\Control\\Terminal Server\\KeyboardType Mapping\\JPN";
                    Boot_Registry_Cleanup();
                }
            }
            catch (Exception ex2)
            {
                // Catches failures from both the non-boot and the boot steps. After a failure no
                // later removal runs, but the method still reaches the ReportProgress call below.
                ex = ex2;
                string text = "" + ex.Message + "";
                RemoverApply_Error();
            }
            // Runs after the try/catch on every path, so one progress report of 80 is sent whether
            // the cleanup finished or stopped early.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Same structure as RemoveKeyboards_jaJP for id 0412, with one manifest fragment and five
        /// DLLs. It has no Terminal Server mapping step, so the last non-boot removals are the two
        /// Keyboard Layouts keys.
        /// </summary>
        private void RemoveKeyboards_koKR()
        {
            bool flag = true;
            // Progress value for this method, set before the try block so failures report it as
            // well.
            totalCompo = 41;
            Exception ex = null;
            try
            {
                component_Removed = "0412";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\MIME\\Database\\Rfc1766";
                Registry_Cleanup_Value();
                // The manifest fragment is the id followed by an underscore; folder_Removed still
                // holds the Rfc1766 path but is not changed for this call.
                component_Removed = "0412_";
                Manifests_Cleanup();
                // Five DLLs follow (KBDKOR.DLL, then kbd101a/b/c and kbd103). Each is cleaned
                // first under System32 and then under SysWOW64.
                component_Removed = "KBDKOR.DLL";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();
                component_Removed = "kbd101a.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();
                component_Removed = "kbd101b.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();
                component_Removed = "kbd101c.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();
                component_Removed = "kbd103.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();
                // The bare id replaces "kbd103.dll" before the four value removals that share it.
                component_Removed = "00000412";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
                Registry_Cleanup_Value();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
                Registry_Cleanup_Value();
                // Turns "00000412" into the ControlSet001 Keyboard Layouts key path; the next two
                // lines reset it and build the ControlSet002 path the same way.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\" + component_Removed + "";
                Registry_Cleanup();
                component_Removed = "00000412";
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\" + component_Removed + "";
                Registry_Cleanup();
                // Boot steps mirror the non-boot ones for 0412 and run only when the checkbox is
                // checked.
                if (ActivateBootMount.Checked == flag)
                {
                    component_Removed = "0412";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Classes\\MIME\\Database\\Rfc1766";
                    Boot_Registry_Cleanup_Value();
                    component_Removed = "0412_";
                    Boot_Manifests_Cleanup();
                    component_Removed = "KBDKOR.DLL";
                    folder_Removed = "Windows\\System32\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    component_Removed = "kbd101a.dll";
                    folder_Removed = "Windows\\System32\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    component_Removed = "kbd101b.dll";
                    folder_Removed = "Windows\\System32\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    component_Removed = "kbd101c.dll";
                    folder_Removed = "Windows\\System32\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    component_Removed = "kbd103.dll";
                    folder_Removed = "Windows\\System32\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    // Resets component_Removed from the last DLL name back to the bare id before
                    // the boot value removals.
                    component_Removed = "00000412";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet001\\Control\\Nls\\Locale";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet002\\Control\\Nls\\Locale";
                    Boot_Registry_Cleanup_Value();
                    component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet001\\Control\\Keyboard Layouts\\" + component_Removed + "";
                    Boot_Registry_Cleanup();
                    // Reset needed because the line above stored the full ControlSet001 boot key
                    // path in component_Removed.
                    component_Removed = "00000412";
                    component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet002\\Control\\Keyboard Layouts\\" + component_Removed + "";
                    Boot_Registry_Cleanup();
                }
            }
            catch (Exception ex2)
            {
                // Any exception ends both the non-boot and boot cleanup at that step;
                // RemoverApply_Error is then called once.
                ex = ex2;
                string text = "" + ex.Message + "";
                RemoverApply_Error();
            }
            // Reports 41 after either a complete run or an early stop in the catch block.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Same structure for id 0426, with two DLLs (KBDLV.DLL and KBDLV1.DLL) and a single
        /// manifest fragment "0426_". It has no Terminal Server mapping step.
        /// </summary>
        private void RemoveKeyboards_lvLV()
        {
            bool flag = true;
            // Progress value for this method; like the others, it is reported once at the end on
            // both the success and error paths.
            totalCompo = 21;
            Exception ex = null;
            try
            {
                component_Removed = "0426";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\MIME\\Database\\Rfc1766";
                Registry_Cleanup_Value();
                // The manifest fragment follows the same id-plus-underscore form as in the koKR
                // method.
                component_Removed = "0426_";
                Manifests_Cleanup();
                // Each of the two DLLs is cleaned at its System32 path and then at its SysWOW64
                // path, with folder_Removed rebuilt from the name each time.
                component_Removed = "KBDLV.DLL";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();
                component_Removed = "KBDLV1.DLL";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();
                // The bare id is used as a value name under DosKeybCodes and Nls\Locale in both
                // control sets before it becomes part of a key path.
                component_Removed = "00000426";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
                Registry_Cleanup_Value();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
                Registry_Cleanup_Value();
                // After this line component_Removed holds
                // "HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\00000426".
                // The next line resets it so the ControlSet002 path is built from the bare id.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\" + component_Removed + "";
                Registry_Cleanup();
                component_Removed = "00000426";
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\" + component_Removed + "";
                Registry_Cleanup();
                // When checked, the boot block repeats every 0426 step against WR8_Boot_ registry
                // paths through the Boot_ helpers.
                if (ActivateBootMount.Checked == flag)
                {
                    component_Removed = "0426";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Classes\\MIME\\Database\\Rfc1766";
                    Boot_Registry_Cleanup_Value();
                    component_Removed = "0426_";
                    Boot_Manifests_Cleanup();
                    component_Removed = "KBDLV.DLL";
                    folder_Removed = "Windows\\System32\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    component_Removed = "KBDLV1.DLL";
                    folder_Removed = "Windows\\System32\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    // Resets component_Removed from "KBDLV1.DLL" to the bare id before the boot
                    // value removals.
                    component_Removed = "00000426";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet001\\Control\\Nls\\Locale";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet002\\Control\\Nls\\Locale";
                    Boot_Registry_Cleanup_Value();
                    component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet001\\Control\\Keyboard Layouts\\" + component_Removed + "";
                    Boot_Registry_Cleanup();
                    // Reset required because the previous line replaced the id with the
                    // ControlSet001 boot key path.
                    component_Removed = "00000426";
                    component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet002\\Control\\Keyboard Layouts\\" + component_Removed + "";
                    Boot_Registry_Cleanup();
                }
            }
            catch (Exception ex2)
            {
                // A failure in any step, non-boot or boot, skips the rest and goes to
                // RemoverApply_Error.
                ex = ex2;
                string text = "" + ex.Message + "";
                RemoverApply_Error();
            }
            // Reports 21 once, after the try/catch, whether the steps completed or an exception
            // stopped them.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
