/*
 * Removes keyboard layouts by deleting registry values, registry keys and files, one method per
 * layout, working on the hives under HKEY_LOCAL_MACHINE whose names start with WR8_. Each step
 * writes the shared fields component_Removed and folder_Removed and then calls a cleanup helper
 * that takes no arguments, so each assignment has to come before the call that uses it. The first
 * pass uses the WR8_Software and WR8_System hives and relative Windows\ file paths. When
 * ActivateBootMount is checked, the same sequence runs again through the Boot_ helpers against the
 * WR8_Boot_ hives. A thrown exception skips the rest of that method and calls RemoverApply_Error,
 * and progress is then reported through bGW_RemoverApply.
 */
using System;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        // Remove svSE keyboard layout
        private void RemoveKeyboards_svSE()
        {
            // Used only as the value the checkbox state is compared with, so the boot pass runs
            // exactly when ActivateBootMount.Checked is true.
            bool ActivateBootTrue = true;
            // One try block covers both passes. If any helper throws, every later step is skipped,
            // including the whole boot pass, and nothing already removed is put back.
            try
            {
                #region 041D
                // The Rfc1766 step removes the four-character identifier from the key named in
                // folder_Removed. Registry_Cleanup_Value reads both fields, so both are set before
                // the call.
                component_Removed = "041D";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                Registry_Cleanup_Value();
                // Only component_Removed is set for the manifest step, as a lower-case prefix with
                // a trailing underscore. folder_Removed still holds the Rfc1766 key from the step
                // before.
                component_Removed = "041d_";
                Manifests_Cleanup();
                // The DLL name is stored in component_Removed and also built into folder_Removed,
                // giving Windows\System32\KBDSW.DLL and then the same name under SysWOW64. Each
                // copy is a separate Files_Cleanup call.
                component_Removed = "KBDSW.DLL";
                folder_Removed = @"Windows\System32\" + component_Removed + @"";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                Files_Cleanup();
                // One eight-character layout id serves four value removals: DosKeybCodes and
                // Nls\Locale, each under ControlSet001 and ControlSet002. Only folder_Removed
                // changes between these calls.
                component_Removed = "0000041d";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Registry_Cleanup_Value();
                // The id is replaced by a full key path built from it, so 0000041d becomes
                // HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\0000041d.
                // Registry_Cleanup acts on that path, not on folder_Removed.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + @"";
                Registry_Cleanup();
                // This reset to the bare id is required. Without it the next line would join the
                // whole ControlSet001 path onto the ControlSet002 prefix and name a key that does
                // not exist.
                component_Removed = "0000041d";
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + @"";
                Registry_Cleanup();
                #endregion
                #region BOOT Activated
                // The boot pass repeats the steps above through the Boot_ helpers and the
                // WR8_Boot_Software and WR8_Boot_System hives. Keep the two passes matched when
                // either one changes.
                if (ActivateBootMount.Checked == ActivateBootTrue)
                {
                    // component_Removed still holds the ControlSet002 key path from the last step,
                    // so the short Rfc1766 id is set again before the boot pass starts.
                    component_Removed = "041D";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                    Boot_Registry_Cleanup_Value();
                    component_Removed = "041d_";
                    // As in the first pass, only the prefix is set here, and folder_Removed still
                    // carries the boot Rfc1766 key.
                    Boot_Manifests_Cleanup();
                    component_Removed = "KBDSW.DLL";
                    // The file paths are the same relative paths used above, so Boot_Files_Cleanup
                    // is what decides which tree they refer to.
                    folder_Removed = @"Windows\System32\" + component_Removed + @"";
                    Boot_Files_Cleanup();
                    folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                    Boot_Files_Cleanup();
                    // The bare id is needed again, because component_Removed currently holds a DLL
                    // name.
                    component_Removed = "0000041d";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();
                    // The concatenation overwrites the id with the boot ControlSet001 key path, as
                    // in the first pass.
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + @"";
                    Boot_Registry_Cleanup();
                    // The bare id is restored before building the ControlSet002 path, for the same
                    // reason as in the first pass.
                    component_Removed = "0000041d";
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + @"";
                    Boot_Registry_Cleanup();
                }
                #endregion
            }
            catch (Exception ex)
            {
                string Error = "" + ex.Message + "";
                // The error is not rethrown, so control falls through to the progress report after
                // any failure.
                RemoverApply_Error();
            }
            // Sits outside the try block, so the worker reports totalCompo whether this removal
            // finished or stopped early. The value is the same on success and on failure.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        // Remove Tajik keyboard layout 
        private void RemoveKeyboards_Tajik()
        {
            // Same comparison value as in the other methods. The boot section below runs only when
            // the checkbox reads true.
            bool ActivateBootTrue = true;
            try
            {
                #region 0428
                // The Tajik layout follows the same order: Rfc1766 value, manifests, one DLL in
                // both system folders, then the layout id in DosKeybCodes, Locale and Keyboard
                // Layouts.
                component_Removed = "0428";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                Registry_Cleanup_Value();
                // The manifest prefix is the Rfc1766 id in lower case plus an underscore. For 0428
                // the case makes no difference.
                component_Removed = "0428_";
                Manifests_Cleanup();
                // A single DLL is removed from System32 and then from SysWOW64. The file name in
                // component_Removed is overwritten by the id right after.
                component_Removed = "KBDTAJIK.DLL";
                folder_Removed = @"Windows\System32\" + component_Removed + @"";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                Files_Cleanup();
                // The id set here is used unchanged by the four Registry_Cleanup_Value calls,
                // which differ only in folder_Removed.
                component_Removed = "00000428";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Registry_Cleanup_Value();
                // After this line component_Removed is the ControlSet001 key path
                // HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\00000428,
                // not the id.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + @"";
                Registry_Cleanup();
                // Restores the id so the ControlSet002 path is built from 00000428 and not from
                // the path built above.
                component_Removed = "00000428";
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + @"";
                Registry_Cleanup();
                #endregion
                #region BOOT Activated
                // The boot pass is skipped entirely when the box is unchecked. The first pass has
                // already run either way.
                if (ActivateBootMount.Checked == ActivateBootTrue)
                {
                    // Reassigned because component_Removed still holds the ControlSet002 key path
                    // from the first pass.
                    component_Removed = "0428";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                    Boot_Registry_Cleanup_Value();
                    component_Removed = "0428_";
                    Boot_Manifests_Cleanup();
                    component_Removed = "KBDTAJIK.DLL";
                    folder_Removed = @"Windows\System32\" + component_Removed + @"";
                    Boot_Files_Cleanup();
                    folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                    Boot_Files_Cleanup();
                    // The same id again goes through DosKeybCodes and Locale in both boot control
                    // sets before its Keyboard Layouts keys are removed.
                    component_Removed = "00000428";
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
                    // Reset before the second concatenation. Without it the boot ControlSet002
                    // path would embed the ControlSet001 path.
                    component_Removed = "00000428";
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + @"";
                    Boot_Registry_Cleanup();
                }
                #endregion
            }
            catch (Exception ex)
            {
                string Error = "" + ex.Message + "";
                // The handler does not rethrow, so a failure here still reaches the progress call
                // below.
                RemoverApply_Error();
            }
            // totalCompo is reported unchanged after this layout, whether or not it failed.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }


        // Remove thTH keyboard layout
        private void RemoveKeyboards_thTH()
        {
            // Used only as the value compared with ActivateBootMount.Checked for the boot section.
            bool ActivateBootTrue = true;
            try
            {
                #region 041E
                // The Thai layout has more parts: four DLLs and four layout ids, each handled with
                // the same field-then-call pattern.
                component_Removed = "041E";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                Registry_Cleanup_Value();
                component_Removed = "041e_";
                Manifests_Cleanup();
                // Each of KBDTH0 to KBDTH3 is set once in component_Removed and removed from
                // System32, then from SysWOW64. That is eight Files_Cleanup calls, each one path.
                component_Removed = "KBDTH0.DLL";
                folder_Removed = @"Windows\System32\" + component_Removed + @"";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                Files_Cleanup();
                component_Removed = "KBDTH1.DLL";
                folder_Removed = @"Windows\System32\" + component_Removed + @"";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                Files_Cleanup();
                component_Removed = "KBDTH2.DLL";
                folder_Removed = @"Windows\System32\" + component_Removed + @"";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                Files_Cleanup();
                component_Removed = "KBDTH3.DLL";
                folder_Removed = @"Windows\System32\" + component_Removed + @"";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                Files_Cleanup();
                // The first of four ids, 0000041e, 0001041e, 0002041e and 0003041e. Each gets the
                // full sequence of four value removals and two key removals, in this order.
                component_Removed = "0000041e";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Registry_Cleanup_Value();
                // This overwrites the id with the ControlSet001 key path. The next line puts the
                // id back before the ControlSet002 key is built.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + @"";
                Registry_Cleanup();
                component_Removed = "0000041e";
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + @"";
                Registry_Cleanup();
                // This block starts from a fresh literal, so the key path left from the previous
                // block does not carry over.
                component_Removed = "0001041e";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Registry_Cleanup_Value();
                // Key path for 0001041e under ControlSet001. The value removals above had to run
                // first, because they need the bare id in component_Removed.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + @"";
                Registry_Cleanup();
                component_Removed = "0001041e";
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + @"";
                Registry_Cleanup();
                // Third id. Same six calls as the blocks before it, with only the id literal
                // changed.
                component_Removed = "0002041e";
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
                component_Removed = "0002041e";
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + @"";
                Registry_Cleanup();
                // Fourth and last id for the first pass. After its ControlSet002 key step,
                // component_Removed is left holding that full path.
                component_Removed = "0003041e";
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
                component_Removed = "0003041e";
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + @"";
                Registry_Cleanup();
                #endregion
                #region BOOT Activated
                // The boot section repeats all four DLLs and all four ids against the WR8_Boot_
                // hives. Any change to the id or DLL lists above needs the same change here.
                if (ActivateBootMount.Checked == ActivateBootTrue)
                {
                    // Resets component_Removed from the leftover first-pass key path to the
                    // Rfc1766 id.
                    component_Removed = "041E";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                    Boot_Registry_Cleanup_Value();
                    component_Removed = "041e_";
                    Boot_Manifests_Cleanup();
                    // Same eight relative file paths as the first pass, now passed to
                    // Boot_Files_Cleanup.
                    component_Removed = "KBDTH0.DLL";
                    folder_Removed = @"Windows\System32\" + component_Removed + @"";
                    Boot_Files_Cleanup();
                    folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                    Boot_Files_Cleanup();
                    component_Removed = "KBDTH1.DLL";
                    folder_Removed = @"Windows\System32\" + component_Removed + @"";
                    Boot_Files_Cleanup();
                    folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                    Boot_Files_Cleanup();
                    component_Removed = "KBDTH2.DLL";
                    folder_Removed = @"Windows\System32\" + component_Removed + @"";
                    Boot_Files_Cleanup();
                    folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                    Boot_Files_Cleanup();
                    component_Removed = "KBDTH3.DLL";
                    folder_Removed = @"Windows\System32\" + component_Removed + @"";
                    Boot_Files_Cleanup();
                    folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                    Boot_Files_Cleanup();
                    // Boot blocks for the four ids. Each resets the id after the ControlSet001 key
                    // step, as in the first pass.
                    component_Removed = "0000041e";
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
                    component_Removed = "0000041e";
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + @"";
                    Boot_Registry_Cleanup();
                    // Second boot id. It starts from a literal, so the path built in the previous
                    // block does not leak in.
                    component_Removed = "0001041e";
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
                    component_Removed = "0001041e";
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + @"";
                    Boot_Registry_Cleanup();
                    // Third boot id, handled with the same six Boot_ calls.
                    component_Removed = "0002041e";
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
                    component_Removed = "0002041e";
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + @"";
                    Boot_Registry_Cleanup();
                    // Last boot id. Once this block ends, the method leaves the try block with
                    // component_Removed holding a boot ControlSet002 key path.
                    component_Removed = "0003041e";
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
                    component_Removed = "0003041e";
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + @"";
                    Boot_Registry_Cleanup();
                }
                #endregion
            }
            catch (Exception ex)
            {
                string Error = "" + ex.Message + "";
                // After this handler the remaining Thai steps are abandoned, and control continues
                // to the progress report.
                RemoverApply_Error();
            }
            // Reported once per layout method, regardless of how many DLLs or ids the layout has.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        // Remove Turkish keyboard layout 
        private void RemoveKeyboards_trTR()
        {
            // Compared with ActivateBootMount.Checked to decide whether the boot section below
            // runs.
            bool ActivateBootTrue = true;
            try
            {
                #region 041F
                // The Turkish layout has two DLLs and two layout ids, so it sits between the
                // single-part layouts and the four-part Thai one.
                component_Removed = "041F";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                Registry_Cleanup_Value();
                component_Removed = "041f_";
                Manifests_Cleanup();
                // KBDTUQ and then KBDTUF are each removed from System32 and SysWOW64, one
                // Files_Cleanup call per path.
                component_Removed = "KBDTUQ.DLL";
                folder_Removed = @"Windows\System32\" + component_Removed + @"";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                Files_Cleanup();
                component_Removed = "KBDTUF.DLL";
                folder_Removed = @"Windows\System32\" + component_Removed + @"";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                Files_Cleanup();
                // First Turkish id. Its four value removals run before its two key removals,
                // because the key steps overwrite component_Removed.
                component_Removed = "0000041f";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Registry_Cleanup_Value();
                // Builds the ControlSet001 key path from 0000041f. The next line restores the id
                // for the ControlSet002 path.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + @"";
                Registry_Cleanup();
                component_Removed = "0000041f";
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + @"";
                Registry_Cleanup();
                // Second id, 0001041f, starting again from a literal, so the earlier key path is
                // discarded.
                component_Removed = "0001041f";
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
                component_Removed = "0001041f";
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + @"";
                Registry_Cleanup();
                #endregion
                #region BOOT Activated
                // The boot pass for the Turkish layout, skipped entirely when the box is
                // unchecked.
                if (ActivateBootMount.Checked == ActivateBootTrue)
                {
                    // Needed because component_Removed still holds the first pass's last key path.
                    component_Removed = "041F";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                    Boot_Registry_Cleanup_Value();
                    component_Removed = "041f_";
                    Boot_Manifests_Cleanup();
                    // The same two DLL names with the same relative paths, passed to
                    // Boot_Files_Cleanup.
                    component_Removed = "KBDTUQ.DLL";
                    folder_Removed = @"Windows\System32\" + component_Removed + @"";
                    Boot_Files_Cleanup();
                    folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                    Boot_Files_Cleanup();
                    component_Removed = "KBDTUF.DLL";
                    folder_Removed = @"Windows\System32\" + component_Removed + @"";
                    Boot_Files_Cleanup();
                    folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                    Boot_Files_Cleanup();
                    // Boot handling of the first id through DosKeybCodes, Locale and both Keyboard
                    // Layouts keys.
                    component_Removed = "0000041f";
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
                    component_Removed = "0000041f";
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + @"";
                    Boot_Registry_Cleanup();
                    // Boot handling of the second id. It mirrors the first-pass block for
                    // 0001041f.
                    component_Removed = "0001041f";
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
                    component_Removed = "0001041f";
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + @"";
                    Boot_Registry_Cleanup();
                }
                #endregion
            }
            catch (Exception ex)
            {
                string Error = "" + ex.Message + "";
                // No rethrow, so control reaches the progress report after a failure.
                RemoverApply_Error();
            }
            // The same totalCompo report that ends every layout method.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

    }
}
