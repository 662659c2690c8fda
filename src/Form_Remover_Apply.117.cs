/*
 * Removes a fixed set of keyboard layouts from mounted registry hives and image folders, with one
 * method per layout group. Every step puts its target into the shared fields component_Removed and
 * folder_Removed and then calls a cleanup helper that takes no parameters, so each field has to be
 * set before the call that reads it. Each method first cleans the main hives (WR8_Software,
 * WR8_System) and the System32 and SysWOW64 files. If ActivateBootMount is checked, it then
 * repeats the same list against the WR8_Boot_ hives through the Boot_ helpers. A failure ends that
 * method's remaining steps and calls RemoverApply_Error, and the method still passes totalCompo to
 * bGW_RemoverApply.ReportProgress.
 */
using System;
using System.Windows.Forms;

namespace BelraTro {
    public partial class Form_Remover_Apply : Form {

        /// <summary>
        /// Removes the layout group built around 0427. That covers its Rfc1766 entry and its
        /// manifest entry, the three KBDLT DLLs in both system folders, and the IDs 00000427,
        /// 00010427 and 00020427 from DosKeybCodes, Nls\Locale and Keyboard Layouts in
        /// ControlSet001 and ControlSet002. The main pass makes 26 helper calls: 2 for Rfc1766 and
        /// the manifest, 6 for files, and 6 for each of the three IDs. Every step runs in source
        /// order through the form's shared fields, so two such methods running at once would
        /// overwrite each other's targets.
        /// </summary>
        private void RemoveKeyboards_ltLT() {
            // by is just the constant true, compared against ActivateBootMount.Checked, so the
            // boot branch runs exactly when the box is checked.
            bool by = true;
            Exception e;
            string t = null;
            // e and t start empty and get values only in the catch block below.
            e = null;
            // A single try covers every step. The first helper that throws skips all later steps
            // of this method, including the whole boot branch, and nothing here undoes the steps
            // that already ran.
            try {
                //0427 (Rfc1766)
                component_Removed = "0427";
                // Registry_Cleanup_Value takes the key path from folder_Removed and the entry name
                // from component_Removed, so both fields are set before the call.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                Registry_Cleanup_Value();
                //0427_ (Manifest)
                component_Removed = "0427_";
                // Only component_Removed changes here. folder_Removed still holds the Rfc1766 key
                // path from the step above when Manifests_Cleanup runs.
                Manifests_Cleanup();
                //KBDLT.DLL file (compiled keyboard layout code page 1257)
                component_Removed = "KBDLT.DLL";
                // File paths have no drive letter or leading backslash, so they are relative. For
                // this step the path is Windows\System32\KBDLT.DLL.
                folder_Removed = @"Windows\System32\" + component_Removed + @"";
                Files_Cleanup();
                //for SysWOW64 files (32bit Compatible Environment)
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                Files_Cleanup();
                //KBDLT1.DLL files (compiled keyboard layout code page 1257)
                component_Removed = "KBDLT1.DLL";
                folder_Removed = @"Windows\System32\" + component_Removed + @"";
                Files_Cleanup();
                //for SysWOW64 files (32bit Compatible Environment)
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                Files_Cleanup();
                //KBDLT2.DLL files (compiled keyboard layout code page 1257)
                component_Removed = "KBDLT2.DLL";
                folder_Removed = @"Windows\System32\" + component_Removed + @"";
                Files_Cleanup();
                //for SysWOW64 files (32bit Compatible Environment)
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                Files_Cleanup();
                //00000427
                component_Removed = "00000427";
                // Each eight-digit ID is removed as an entry from four keys: DosKeybCodes and
                // Nls\Locale, each in ControlSet001 and ControlSet002. component_Removed stays the
                // bare ID for all four calls.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Registry_Cleanup_Value();
                // Here component_Removed changes from a bare ID to a full key path, because
                // Registry_Cleanup takes its target from component_Removed and not from
                // folder_Removed. For 00000427 it becomes
                // HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\00000427,
                // while folder_Removed still holds the ControlSet002 Nls\Locale path.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + @"";
                Registry_Cleanup();
                // The bare ID has to be restored before the ControlSet002 path is built. Without
                // this line, the concatenation below would append the whole ControlSet001 path
                // after Keyboard Layouts\ and produce a nested, wrong key path.
                component_Removed = "00000427";
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + @"";
                Registry_Cleanup();
                //00010427
                component_Removed = "00010427";
                // Setting component_Removed to a fresh bare ID just above clears the full key path
                // left by the previous block. After that, the same four entry keys and two
                // Keyboard Layouts subkeys are handled for 00010427.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Registry_Cleanup_Value();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + @"";
                Registry_Cleanup();
                component_Removed = "00010427";
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + @"";
                Registry_Cleanup();
                //00020427
                component_Removed = "00020427";
                // Third and last ID of this group. The block matches the two before it, and it too
                // must reset component_Removed between its two Registry_Cleanup calls.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Registry_Cleanup_Value();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + @"";
                Registry_Cleanup();
                component_Removed = "00020427";
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + @"";
                Registry_Cleanup();
                //Boot Part Keyboard layout selection
                if (ActivateBootMount.Checked == by) {
                    //0427 (Rfc1766)
                    component_Removed = "0427";
                    // The boot branch replays the main sequence against WR8_Boot_Software and
                    // WR8_Boot_System, swapping each helper for its Boot_ counterpart. The
                    // relative file paths are the same as in the main pass, so the two passes stay
                    // parallel step for step.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                    Boot_Registry_Cleanup_Value();
                    //0427_ (Manifest)
                    component_Removed = "0427_";
                    // As in the main pass, folder_Removed still holds the boot Rfc1766 path when
                    // Boot_Manifests_Cleanup runs.
                    Boot_Manifests_Cleanup();
                    //KBDLT.DLL file (compiled keyboard layout code page 1257)
                    component_Removed = "KBDLT.DLL";
                    folder_Removed = @"Windows\System32\" + component_Removed + @"";
                    Boot_Files_Cleanup();
                    //for SysWOW64 files (32bit Compatible Environment)
                    folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                    Boot_Files_Cleanup();
                    //KBDLT1.DLL files (compiled keyboard layout code page 1257)
                    component_Removed = "KBDLT1.DLL";
                    folder_Removed = @"Windows\System32\" + component_Removed + @"";
                    Boot_Files_Cleanup();
                    //for SysWOW64 files (32bit Compatible Environment)
                    folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                    Boot_Files_Cleanup();
                    //KBDLT2.DLL files (compiled keyboard layout code page 1257)
                    component_Removed = "KBDLT2.DLL";
                    folder_Removed = @"Windows\System32\" + component_Removed + @"";
                    Boot_Files_Cleanup();
                    //for SysWOW64 files (32bit Compatible Environment)
                    folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                    Boot_Files_Cleanup();
                    //00000427
                    component_Removed = "00000427";
                    // Boot entry removals use the same four keys as the main pass, only under
                    // WR8_Boot_System.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();
                    // Boot key paths are built the same way. For example, this one becomes
                    // HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard
                    // Layouts\00000427.
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + @"";
                    Boot_Registry_Cleanup();
                    // This is the same reset as in the main pass, needed before the ControlSet002
                    // path is built from the bare ID.
                    component_Removed = "00000427";
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + @"";
                    Boot_Registry_Cleanup();
                    //00010427
                    component_Removed = "00010427";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + @"";
                    Boot_Registry_Cleanup();
                    // The reset is repeated for 00010427. Dropping it would nest the ControlSet001
                    // path inside the ControlSet002 one.
                    component_Removed = "00010427";
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + @"";
                    Boot_Registry_Cleanup();
                    //00020427
                    component_Removed = "00020427";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + @"";
                    Boot_Registry_Cleanup();
                    component_Removed = "00020427";
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + @"";
                    Boot_Registry_Cleanup();
                }
            } catch (Exception ex) {
                // The catch handles any exception type. RemoverApply_Error takes no arguments, so
                // the exception and the message copied into t are not passed to it.
                e = ex;
                t = @"" + e.Message + @"";
                RemoverApply_Error();
            }
            // This call sits after the try/catch, so totalCompo is reported whether every step
            // succeeded, the boot branch was skipped, or a step threw partway through.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes the group built around 042F in the same way. That covers its Rfc1766 entry, its
        /// manifest entry, KBDMAC.DLL and KBDMACST.DLL in both system folders, and the IDs 0000042f
        /// and 0001042f. The main pass makes 18 helper calls: 2, then 4 for files, then 6 per ID.
        /// The Rfc1766 string is uppercase 042F while the manifest and layout strings use lowercase
        /// f, and each string is passed exactly as written.
        /// </summary>
        private void RemoveKeyboards_Macedonian() {
            bool by = true;
            Exception e;
            string t = null;
            e = null;
            try {
                //042F (Rfc1766)
                component_Removed = "042F";
                // Key path in folder_Removed, entry name in component_Removed, both set before
                // Registry_Cleanup_Value reads them.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                Registry_Cleanup_Value();
                //042f_ (Manifest)
                component_Removed = "042f_";
                // folder_Removed is left at the Rfc1766 path while Manifests_Cleanup runs with the
                // new component name.
                Manifests_Cleanup();
                //KBDMAC.DLL file (compiled keyboard layout code page 1251)
                component_Removed = "KBDMAC.DLL";
                folder_Removed = @"Windows\System32\" + component_Removed + @"";
                Files_Cleanup();
                //for SysWOW64 files (32bit Compatible Environment)
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                // Same file name, different folder: this cleans KBDMAC.DLL from SysWOW64 after
                // System32.
                Files_Cleanup();
                //KBDMACST.DLL files (compiled keyboard layout code page 1251)
                component_Removed = "KBDMACST.DLL";
                folder_Removed = @"Windows\System32\" + component_Removed + @"";
                Files_Cleanup();
                //for SysWOW64 files (32bit Compatible Environment)
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                Files_Cleanup();
                //0000042f
                component_Removed = "0000042f";
                // 0000042f is removed from the four entry keys first, then its Keyboard Layouts
                // subkey in each control set.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Registry_Cleanup_Value();
                // For this ID the path becomes
                // HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\0000042f.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + @"";
                Registry_Cleanup();
                // Restores the bare ID so the ControlSet002 path is built from 0000042f and not
                // from the path above.
                component_Removed = "0000042f";
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + @"";
                Registry_Cleanup();
                //0001042f
                component_Removed = "0001042f";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Registry_Cleanup_Value();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + @"";
                Registry_Cleanup();
                // The same reset for 0001042f, required before the second Registry_Cleanup.
                component_Removed = "0001042f";
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + @"";
                Registry_Cleanup();
                //Boot Part Keyboard layout selection
                if (ActivateBootMount.Checked == by) {
                    //042F (Rfc1766)
                    component_Removed = "042F";
                    // The boot pass mirrors the main pass call for call, using WR8_Boot_ hives and
                    // Boot_ helpers. It runs only when no earlier step threw.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                    Boot_Registry_Cleanup_Value();
                    //042f_ (Manifest)
                    component_Removed = "042f_";
                    // folder_Removed still holds the boot Rfc1766 path here, just as in the main
                    // pass.
                    Boot_Manifests_Cleanup();
                    //KBDMAC.DLL file (compiled keyboard layout code page 1251)
                    component_Removed = "KBDMAC.DLL";
                    folder_Removed = @"Windows\System32\" + component_Removed + @"";
                    Boot_Files_Cleanup();
                    //for SysWOW64 files (32bit Compatible Environment)
                    folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                    Boot_Files_Cleanup();
                    //KBDMACST.DLL files (compiled keyboard layout code page 1251)
                    component_Removed = "KBDMACST.DLL";
                    folder_Removed = @"Windows\System32\" + component_Removed + @"";
                    Boot_Files_Cleanup();
                    //for SysWOW64 files (32bit Compatible Environment)
                    folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                    Boot_Files_Cleanup();
                    //0000042f
                    component_Removed = "0000042f";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();
                    // For example, this becomes
                    // HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard
                    // Layouts\0000042f.
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + @"";
                    Boot_Registry_Cleanup();
                    // Resetting to the bare ID keeps the ControlSet002 path from nesting the
                    // ControlSet001 one.
                    component_Removed = "0000042f";
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + @"";
                    Boot_Registry_Cleanup();
                    //0001042f
                    component_Removed = "0001042f";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + @"";
                    Boot_Registry_Cleanup();
                    // The same reset for 0001042f, which is the last boot step of this method.
                    component_Removed = "0001042f";
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + @"";
                    Boot_Registry_Cleanup();
                }
            } catch (Exception ex) {
                // Any exception skips the rest of the try. Its message goes into t, and
                // RemoverApply_Error is called with no arguments.
                e = ex;
                t = @"" + e.Message + @"";
                RemoverApply_Error();
            }
            // Runs after both success and failure, so progress is always reported once per call of
            // this method.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes the group built around 0414, a shorter list with one DLL, KBDNO.DLL, and one
        /// eight-digit ID, 00000414. The main pass makes 10 helper calls: Rfc1766, manifest, two
        /// file calls, four entry removals and two Keyboard Layouts subkeys. The boot pass adds
        /// another 10 when enabled.
        /// </summary>
        private void RemoveKeyboards_nbNO() {
            bool by = true;
            Exception e;
            string t = null;
            e = null;
            try {
                //0414 (Rfc1766)
                component_Removed = "0414";
                // Both fields are set before Registry_Cleanup_Value, which reads the key from
                // folder_Removed and the entry from component_Removed.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                Registry_Cleanup_Value();
                //0414_ (Manifest)
                component_Removed = "0414_";
                // Only the component changes; folder_Removed keeps the Rfc1766 path during
                // Manifests_Cleanup.
                Manifests_Cleanup();
                //KBDNO.DLL file (compiled keyboard layout code page 1252)
                component_Removed = "KBDNO.DLL";
                folder_Removed = @"Windows\System32\" + component_Removed + @"";
                Files_Cleanup();
                //for SysWOW64 files (32bit Compatible Environment)
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                // Same DLL name, now under SysWOW64.
                Files_Cleanup();
                //00000414
                component_Removed = "00000414";
                // The bare ID 00000414 is removed from DosKeybCodes and Nls\Locale in both control
                // sets before component_Removed is turned into a key path.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Registry_Cleanup_Value();
                // Becomes HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard
                // Layouts\00000414 for Registry_Cleanup.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + @"";
                Registry_Cleanup();
                // Restores the bare ID; without it the ControlSet002 path would contain the
                // ControlSet001 path.
                component_Removed = "00000414";
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + @"";
                Registry_Cleanup();
                //Boot Part Keyboard layout selection
                if (ActivateBootMount.Checked == by) {
                    //0414 (Rfc1766)
                    component_Removed = "0414";
                    // The boot pass repeats the same ten steps against the WR8_Boot_ hives through
                    // the Boot_ helpers.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                    Boot_Registry_Cleanup_Value();
                    //0414_ (Manifest)
                    component_Removed = "0414_";
                    Boot_Manifests_Cleanup();
                    //KBDNO.DLL file (compiled keyboard layout code page 1252)
                    component_Removed = "KBDNO.DLL";
                    folder_Removed = @"Windows\System32\" + component_Removed + @"";
                    Boot_Files_Cleanup();
                    //for SysWOW64 files (32bit Compatible Environment)
                    folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                    Boot_Files_Cleanup();
                    //00000414
                    component_Removed = "00000414";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();
                    // Built the same way:
                    // HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard
                    // Layouts\00000414.
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + @"";
                    Boot_Registry_Cleanup();
                    // Reset to the bare ID before the ControlSet002 path is built.
                    component_Removed = "00000414";
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + @"";
                    Boot_Registry_Cleanup();
                }
            } catch (Exception ex) {
                // Any failure skips the remaining steps. The message is kept in t, and
                // RemoverApply_Error is called without it.
                e = ex;
                t = @"" + e.Message + @"";
                RemoverApply_Error();
            }
            // Reported after the try/catch, so it runs on success and on failure alike.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes the group built around 0429 with the same ten-step pattern as the 0414 method.
        /// It handles KBDFA.DLL in both system folders and the single ID 00000429, then repeats
        /// everything against the boot hives when ActivateBootMount is checked.
        /// </summary>
        private void RemoveKeyboards_Persian() {
            bool by = true;
            Exception e;
            string t = null;
            e = null;
            try {
                //0429 (Rfc1766)
                component_Removed = "0429";
                // Key path in folder_Removed and entry name in component_Removed, both set before
                // the call reads them.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                Registry_Cleanup_Value();
                //0429_ (Manifest)
                component_Removed = "0429_";
                // folder_Removed still points at the Rfc1766 key while Manifests_Cleanup runs.
                Manifests_Cleanup();
                //KBDFA.DLL file (compiled keyboard layout code page 1256)
                component_Removed = "KBDFA.DLL";
                folder_Removed = @"Windows\System32\" + component_Removed + @"";
                Files_Cleanup();
                //for SysWOW64 files (32bit Compatible Environment)
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                // Same file name with the SysWOW64 folder.
                Files_Cleanup();
                //00000429
                component_Removed = "00000429";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Registry_Cleanup_Value();
                // Becomes HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard
                // Layouts\00000429, read by Registry_Cleanup from component_Removed.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + @"";
                Registry_Cleanup();
                // The bare ID must be restored before the ControlSet002 path is built, or that
                // path would nest the one above.
                component_Removed = "00000429";
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + @"";
                Registry_Cleanup();
                //Boot Part Keyboard layout selection
                if (ActivateBootMount.Checked == by) {
                    //0429 (Rfc1766)
                    component_Removed = "0429";
                    // The boot pass uses WR8_Boot_Software and WR8_Boot_System with the Boot_
                    // helpers and the same relative file paths.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                    Boot_Registry_Cleanup_Value();
                    //0429_ (Manifest)
                    component_Removed = "0429_";
                    Boot_Manifests_Cleanup();
                    //KBDFA.DLL file (compiled keyboard layout code page 1256)
                    component_Removed = "KBDFA.DLL";
                    folder_Removed = @"Windows\System32\" + component_Removed + @"";
                    Boot_Files_Cleanup();
                    //for SysWOW64 files (32bit Compatible Environment)
                    folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                    Boot_Files_Cleanup();
                    //00000429
                    component_Removed = "00000429";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();
                    // For example:
                    // HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard
                    // Layouts\00000429.
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + @"";
                    Boot_Registry_Cleanup();
                    // The same reset, so the last Boot_Registry_Cleanup gets the ControlSet002
                    // path built from the bare ID.
                    component_Removed = "00000429";
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + @"";
                    Boot_Registry_Cleanup();
                }
            } catch (Exception ex) {
                // An exception from any step ends the method's work here. The message goes into t,
                // and RemoverApply_Error is called with no arguments.
                e = ex;
                t = @"" + e.Message + @"";
                RemoverApply_Error();
            }
            // Placed after the try/catch so totalCompo is reported on every path out of this
            // method.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

    }
}
