/*
 * Removes keyboard layout components from a Windows image, with one method per layout and each
 * method a fixed list of steps. Every step first puts its input into the shared fields
 * component_Removed and folder_Removed and then calls a parameterless cleanup helper of the form.
 * The order of steps is the same throughout: Rfc1766 values, manifests, DLLs in System32 and
 * SysWOW64, then DosKeybCodes, Nls\Locale and Keyboard Layouts entries in ControlSet001 and
 * ControlSet002 of the WR8_Software and WR8_System hives. If ActivateBootMount is checked, the
 * same steps run again against the WR8_Boot_ hives through the Boot_ helpers. Each method ends
 * with a progress report on bGW_RemoverApply.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Runs the full removal sequence for a single four-digit code and a single DLL. Each step
        /// changes the shared fields, so the order of steps matters. Any step that throws skips
        /// every later step in the method, including the whole boot-hive pass.
        /// </summary>
        void RemoveKeyboards_nlNL()
        {
            // These locals are set only by the catch block. RemoverApply_Error takes no arguments.
            Exception CatchError = null; string errormsg = null;

            try
            {
                // This is the four-digit form of the code. Later steps use the eight-digit form
                // "00000413", which is the same code padded on the left with zeros.
                this.component_Removed = "0413";
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                // Registry_Cleanup_Value takes no arguments, so its input is whatever the two
                // fields hold at the moment of the call. Both assignments above must therefore
                // come first. The same set-then-call order holds for every helper in this file.
                this.Registry_Cleanup_Value();

                // The trailing underscore is part of the fragment handed to Manifests_Cleanup.
                // folder_Removed is not reassigned here and still holds the Rfc1766 path from the
                // previous step.
                this.component_Removed = "0413_";
                this.Manifests_Cleanup();


                // The DLL name is set once and reused for both folders. folder_Removed becomes a
                // relative path, "Windows\System32\KBDNE.DLL", with no drive or root. Appending ""
                // leaves the string unchanged.
                this.component_Removed = "KBDNE.DLL";
                folder_Removed = @"Windows\System32\" + component_Removed + "";
                this.Files_Cleanup();

                // component_Removed still holds "KBDNE.DLL", so only the folder changes, giving
                // "Windows\SysWOW64\KBDNE.DLL".
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                this.Files_Cleanup();

                /// ControlSet001
                this.component_Removed = @"00000413";
                // The eight-digit code set just above stays in component_Removed for the next four
                // value removals. Only folder_Removed changes, covering DosKeybCodes and
                // Nls\Locale in both control sets.
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                this.Registry_Cleanup_Value();

                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                this.Registry_Cleanup_Value();

                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                this.Registry_Cleanup_Value();

                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                this.Registry_Cleanup_Value();


                // Builds a full key path from the eight-digit code still held in component_Removed
                // and overwrites the field with it, giving "...\ControlSet001\Control\Keyboard
                // Layouts\00000413". The path goes into component_Removed rather than
                // folder_Removed, and folder_Removed still holds the Nls\Locale path.
                this.component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";
                this.Registry_Cleanup();

                // This reset is required because the previous step replaced the code with a full
                // path. Without it, the next concatenation would produce "...\Keyboard
                // Layouts\HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\...".
                this.component_Removed = @"00000413";
                this.component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
                this.Registry_Cleanup();

                // When unchecked, only the WR8_Software and WR8_System hives and the main file set
                // are touched. When checked, every step above repeats with WR8_Boot_ hive names
                // and the matching Boot_ helper.
                if (ActivateBootMount.Checked)
                {
                    this.component_Removed = "0413";
                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                    // This is the boot-hive counterpart of the first Rfc1766 step. The code and
                    // key layout are the same; only the hive name differs.
                    this.Boot_Registry_Cleanup_Value();

                    this.component_Removed = "0413_";
                    this.Boot_Manifests_Cleanup();


                    this.component_Removed = "KBDNE.DLL";
                    // The relative file paths are exactly those of the main pass. Only the helper
                    // that is called differs.
                    folder_Removed = @"Windows\System32\" + component_Removed + "";
                    this.Boot_Files_Cleanup();

                    folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                    this.Boot_Files_Cleanup();

                    /// ControlSet001
                    this.component_Removed = @"00000413";
                    // These paths match the main pass except that WR8_System becomes
                    // WR8_Boot_System.
                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                    this.Boot_Registry_Cleanup_Value();

                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                    this.Boot_Registry_Cleanup_Value();

                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Nls\Locale";
                    this.Boot_Registry_Cleanup_Value();

                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Nls\Locale";
                    this.Boot_Registry_Cleanup_Value();


                    this.component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";
                    // component_Removed still holds "00000413" from the boot DosKeybCodes step, so
                    // this builds the ControlSet001 Keyboard Layouts path for the boot hive.
                    this.Boot_Registry_Cleanup();

                    // This boot reset follows the same rule as the main pass: without it, the
                    // ControlSet002 path would nest the ControlSet001 path built just before.
                    this.component_Removed = @"00000413";
                    this.component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
                    this.Boot_Registry_Cleanup();
                }
            }
            catch (Exception e) { CatchError = e; errormsg = "" + e.Message + ""; RemoverApply_Error(); }
            // Runs after the try block whether or not a step threw. totalCompo is passed as it is,
            // because this method never changes it. ReportProgress hands that number to the
            // worker's ProgressChanged handlers.
            bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Same sequence as the nlNL method, but for two codes, 0809 and 0452, each paired with its
        /// own DLL. All main-hive steps for both codes finish before any boot-hive step starts.
        /// </summary>
        void RemoveKeyboards_enGB()
        {
            Exception CatchError = null; string errormsg = null;

            try
            {
                // folder_Removed is assigned here and again for the next code even though the path
                // is identical, so each step sets both fields itself.
                this.component_Removed = "0809";
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                this.Registry_Cleanup_Value();

                this.component_Removed = "0452";
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                this.Registry_Cleanup_Value();

                // Both manifest fragments are removed before any file, which keeps the same order
                // as the single-code methods.
                this.component_Removed = "0809_";
                this.Manifests_Cleanup();

                this.component_Removed = "0452_";
                this.Manifests_Cleanup();

                // The first DLL is removed from both folders before the second DLL's name replaces
                // it in component_Removed.
                this.component_Removed = "KBDUK.DLL";
                folder_Removed = @"Windows\System32\" + component_Removed + "";
                this.Files_Cleanup();

                folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                this.Files_Cleanup();

                // The second DLL follows the same two-folder pattern. folder_Removed is rebuilt
                // because its previous value still ends in KBDUK.DLL.
                this.component_Removed = "KBDUKX.DLL";
                folder_Removed = @"Windows\System32\" + component_Removed + "";
                this.Files_Cleanup();

                folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                this.Files_Cleanup();

                /// ControlSet001
                this.component_Removed = @"00000809";
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                this.Registry_Cleanup_Value();

                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                this.Registry_Cleanup_Value();

                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                this.Registry_Cleanup_Value();

                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                this.Registry_Cleanup_Value();


                this.component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";
                this.Registry_Cleanup();

                // This reset is needed because the previous step left the full ControlSet001 path
                // for 00000809 in component_Removed.
                this.component_Removed = @"00000809";
                this.component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
                this.Registry_Cleanup();

                /// KBDUKX
                this.component_Removed = @"00000452";
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                this.Registry_Cleanup_Value();

                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                this.Registry_Cleanup_Value();

                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                this.Registry_Cleanup_Value();

                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                this.Registry_Cleanup_Value();


                // Built from "00000452", which is still held in component_Removed after the four
                // value removals above.
                this.component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";
                this.Registry_Cleanup();

                // This reset keeps the ControlSet002 path from nesting the ControlSet001 path just
                // built.
                this.component_Removed = @"00000452";
                this.component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
                this.Registry_Cleanup();

                // The boot pass repeats both codes in the same order: the 0809 group first, then
                // the 0452 group.
                if (ActivateBootMount.Checked)
                {
                    this.component_Removed = "0809";
                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                    this.Boot_Registry_Cleanup_Value();

                    this.component_Removed = "0452";
                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                    this.Boot_Registry_Cleanup_Value();

                    this.component_Removed = "0809_";
                    this.Boot_Manifests_Cleanup();

                    this.component_Removed = "0452_";
                    this.Boot_Manifests_Cleanup();

                    this.component_Removed = "KBDUK.DLL";
                    folder_Removed = @"Windows\System32\" + component_Removed + "";
                    this.Boot_Files_Cleanup();

                    folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                    this.Boot_Files_Cleanup();

                    // For the boot pass, folder_Removed is rebuilt for the second DLL just as in
                    // the main pass.
                    this.component_Removed = "KBDUKX.DLL";
                    folder_Removed = @"Windows\System32\" + component_Removed + "";
                    this.Boot_Files_Cleanup();

                    folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                    this.Boot_Files_Cleanup();

                    /// ControlSet001
                    this.component_Removed = @"00000809";
                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                    this.Boot_Registry_Cleanup_Value();

                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                    this.Boot_Registry_Cleanup_Value();

                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Nls\Locale";
                    this.Boot_Registry_Cleanup_Value();

                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Nls\Locale";
                    this.Boot_Registry_Cleanup_Value();


                    this.component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";
                    this.Boot_Registry_Cleanup();

                    this.component_Removed = @"00000809";
                    this.component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
                    this.Boot_Registry_Cleanup();

                    /// KBDUKX
                    this.component_Removed = @"00000452";
                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                    this.Boot_Registry_Cleanup_Value();

                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                    this.Boot_Registry_Cleanup_Value();

                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Nls\Locale";
                    this.Boot_Registry_Cleanup_Value();

                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Nls\Locale";
                    this.Boot_Registry_Cleanup_Value();


                    this.component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";
                    this.Boot_Registry_Cleanup();

                    // This reset for the last boot step stops "00000452" from being appended to an
                    // existing full path.
                    this.component_Removed = @"00000452";
                    this.component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
                    this.Boot_Registry_Cleanup();
                }
            }
            catch (Exception e) { CatchError = e; errormsg = "" + e.Message + ""; RemoverApply_Error(); }
            // Reached after either success or a caught exception. If the 0809 steps threw, none of
            // the 0452 steps ran.
            bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// The shortest sequence: one Rfc1766 value and two manifest fragments. It has no DLL,
        /// control-set or boot-hive steps, and ActivateBootMount is never read.
        /// </summary>
        void RemoveKeyboards_enUS()
        {
            Exception CatchError = null; string errormsg = null;

            try
            {
                this.component_Removed = "0409";
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                this.Registry_Cleanup_Value();

                this.component_Removed = "0409_";
                this.Manifests_Cleanup();

                // The fragment contains a literal ".." and is passed exactly as written. Unlike
                // the code-based fragments, it has no trailing underscore.
                this.component_Removed = "windows-i..onal-keyboard-kbdus";
                this.Manifests_Cleanup();
            }
            catch (Exception e) { CatchError = e; errormsg = "" + e.Message + ""; RemoverApply_Error(); }
            // Progress is reported even though the boot hives were not touched.
            bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Same single-code, single-DLL sequence as the nlNL method, for 0425 and KBDEST.DLL.
        /// </summary>
        void RemoveKeyboards_etEE()
        {
            Exception CatchError = null; string errormsg = null;

            try
            {
                this.component_Removed = "0425";
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                this.Registry_Cleanup_Value();

                this.component_Removed = "0425_";
                this.Manifests_Cleanup();


                // The main-pass file steps for KBDEST.DLL cover System32 first, then SysWOW64.
                this.component_Removed = "KBDEST.DLL";
                folder_Removed = @"Windows\System32\" + component_Removed + "";
                this.Files_Cleanup();

                folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                this.Files_Cleanup();

                /// ControlSet001
                this.component_Removed = @"00000425";
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                this.Registry_Cleanup_Value();

                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                this.Registry_Cleanup_Value();

                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                this.Registry_Cleanup_Value();

                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                this.Registry_Cleanup_Value();


                this.component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";
                this.Registry_Cleanup();

                // Resets the code after the ControlSet001 path replaced it, so that the
                // ControlSet002 path is built from "00000425".
                this.component_Removed = @"00000425";
                this.component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
                this.Registry_Cleanup();

                // The boot pass for this layout mirrors the main pass step for step.
                if (ActivateBootMount.Checked)
                {
                    this.component_Removed = "0425";
                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                    this.Boot_Registry_Cleanup_Value();

                    this.component_Removed = "0425_";
                    this.Boot_Manifests_Cleanup();


                    this.component_Removed = "KBDEST.DLL";
                    folder_Removed = @"Windows\System32\" + component_Removed + "";
                    this.Boot_Files_Cleanup();

                    folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                    this.Boot_Files_Cleanup();

                    /// ControlSet001
                    this.component_Removed = @"00000425";
                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                    this.Boot_Registry_Cleanup_Value();

                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                    this.Boot_Registry_Cleanup_Value();

                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Nls\Locale";
                    this.Boot_Registry_Cleanup_Value();

                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Nls\Locale";
                    this.Boot_Registry_Cleanup_Value();


                    this.component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";
                    this.Boot_Registry_Cleanup();

                    // Same reset for the boot hive. Without it, ControlSet002 would receive a
                    // nested path.
                    this.component_Removed = @"00000425";
                    this.component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
                    this.Boot_Registry_Cleanup();
                }
            }
            catch (Exception e) { CatchError = e; errormsg = "" + e.Message + ""; RemoverApply_Error(); }
            // Reported after the try block, so a failure in the main pass still reaches this line.
            bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// One code with two manifest fragments and two DLLs: KBDFI.DLL and KBDFI1.DLL.
        /// </summary>
        void RemoveKeyboards_fiFI()
        {
            Exception CatchError = null; string errormsg = null;

            try
            {
                // Letter case differs between steps. The Rfc1766 value uses "040B", while the
                // manifest fragment and eight-digit code use "040b". Each string reaches its
                // helper exactly as written.
                this.component_Removed = "040B";
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                this.Registry_Cleanup_Value();

                this.component_Removed = "040b_";
                this.Manifests_Cleanup();

                // The second fragment is based on a DLL name rather than on the code.
                this.component_Removed = "kbdfi1_";
                this.Manifests_Cleanup();

                this.component_Removed = "KBDFI.DLL";
                folder_Removed = @"Windows\System32\" + component_Removed + "";
                this.Files_Cleanup();

                folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                this.Files_Cleanup();

                // folder_Removed is rebuilt because it still ends in KBDFI.DLL from the previous
                // step.
                this.component_Removed = "KBDFI1.DLL";
                folder_Removed = @"Windows\System32\" + component_Removed + "";
                this.Files_Cleanup();

                folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                this.Files_Cleanup();

                /// ControlSet001
                this.component_Removed = @"0000040b";
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                this.Registry_Cleanup_Value();

                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                this.Registry_Cleanup_Value();

                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                this.Registry_Cleanup_Value();

                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                this.Registry_Cleanup_Value();


                this.component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";
                this.Registry_Cleanup();

                // This reset is required before building the ControlSet002 path, because
                // component_Removed holds the ControlSet001 path.
                this.component_Removed = @"0000040b";
                this.component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
                this.Registry_Cleanup();

                // The boot pass repeats both fragments and both DLLs in the same order.
                if (ActivateBootMount.Checked)
                {
                    this.component_Removed = "040B";
                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                    this.Boot_Registry_Cleanup_Value();

                    this.component_Removed = "040b_";
                    this.Boot_Manifests_Cleanup();

                    this.component_Removed = "kbdfi1_";
                    this.Boot_Manifests_Cleanup();

                    this.component_Removed = "KBDFI.DLL";
                    folder_Removed = @"Windows\System32\" + component_Removed + "";
                    this.Boot_Files_Cleanup();

                    folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                    this.Boot_Files_Cleanup();

                    this.component_Removed = "KBDFI1.DLL";
                    folder_Removed = @"Windows\System32\" + component_Removed + "";
                    this.Boot_Files_Cleanup();

                    folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                    this.Boot_Files_Cleanup();

                    /// ControlSet001
                    this.component_Removed = @"0000040b";
                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                    this.Boot_Registry_Cleanup_Value();

                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                    this.Boot_Registry_Cleanup_Value();

                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Nls\Locale";
                    this.Boot_Registry_Cleanup_Value();

                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Nls\Locale";
                    this.Boot_Registry_Cleanup_Value();


                    this.component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";
                    this.Boot_Registry_Cleanup();

                    // This boot reset keeps "0000040b" from being appended to the ControlSet001
                    // boot path.
                    this.component_Removed = @"0000040b";
                    this.component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
                    this.Boot_Registry_Cleanup();
                }
            }
            catch (Exception e) { CatchError = e; errormsg = "" + e.Message + ""; RemoverApply_Error(); }
            // Reports the unchanged totalCompo whether the steps above completed or not.
            bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Single-code, single-DLL sequence for 040C and KBDFR.DLL, with the same structure as the
        /// nlNL and etEE methods.
        /// </summary>
        void RemoveKeyboards_frFR()
        {
            Exception CatchError = null; string errormsg = null;

            try
            {
                // Uppercase "040C" is used here. The manifest fragment and eight-digit code use
                // lowercase "040c".
                this.component_Removed = "040C";
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                this.Registry_Cleanup_Value();

                this.component_Removed = "040c_";
                this.Manifests_Cleanup();


                this.component_Removed = "KBDFR.DLL";
                folder_Removed = @"Windows\System32\" + component_Removed + "";
                this.Files_Cleanup();

                folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                this.Files_Cleanup();

                /// ControlSet001
                this.component_Removed = @"0000040c";
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                this.Registry_Cleanup_Value();

                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                this.Registry_Cleanup_Value();

                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                this.Registry_Cleanup_Value();

                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                this.Registry_Cleanup_Value();


                this.component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";
                this.Registry_Cleanup();

                // Resets the code after the full ControlSet001 path overwrote it.
                this.component_Removed = @"0000040c";
                this.component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
                this.Registry_Cleanup();

                // The boot pass runs only when ActivateBootMount is checked and uses the same
                // strings as the main pass.
                if (ActivateBootMount.Checked)
                {
                    this.component_Removed = "040C";
                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                    this.Boot_Registry_Cleanup_Value();

                    this.component_Removed = "040c_";
                    this.Boot_Manifests_Cleanup();


                    this.component_Removed = "KBDFR.DLL";
                    folder_Removed = @"Windows\System32\" + component_Removed + "";
                    this.Boot_Files_Cleanup();

                    folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                    this.Boot_Files_Cleanup();

                    /// ControlSet001
                    this.component_Removed = @"0000040c";
                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                    this.Boot_Registry_Cleanup_Value();

                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                    this.Boot_Registry_Cleanup_Value();

                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Nls\Locale";
                    this.Boot_Registry_Cleanup_Value();

                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Nls\Locale";
                    this.Boot_Registry_Cleanup_Value();


                    this.component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";
                    this.Boot_Registry_Cleanup();

                    // The boot ControlSet002 path needs the same reset as the main pass.
                    this.component_Removed = @"0000040c";
                    this.component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
                    this.Boot_Registry_Cleanup();
                }
            }
            catch (Exception e) { CatchError = e; errormsg = "" + e.Message + ""; RemoverApply_Error(); }
            // Reached after success or after RemoverApply_Error has been called.
            bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// One code with three manifest fragments and one DLL. Like the other single-code methods,
        /// it covers both control sets and the optional boot pass.
        /// </summary>
        void RemoveKeyboards_frSW()
        {
            Exception CatchError = null; string errormsg = null;

            try
            {
                // The code here is "100C". Its eight-digit form, "0000100c", pads it to eight
                // digits and lowercases the letter.
                this.component_Removed = "100C";
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                this.Registry_Cleanup_Value();

                this.component_Removed = "100c_";
                this.Manifests_Cleanup();

                // An extended fragment, "100c00_", is removed separately from "100c_".
                this.component_Removed = "100c00_";
                this.Manifests_Cleanup();

                // This literal fragment, containing "..", is passed exactly as written, as in the
                // enUS method.
                this.component_Removed = "windows-i..onal-keyboard-kbdsf";
                this.Manifests_Cleanup();

                this.component_Removed = "KBDSF.DLL";
                folder_Removed = @"Windows\System32\" + component_Removed + "";
                this.Files_Cleanup();

                folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                this.Files_Cleanup();

                /// ControlSet001
                this.component_Removed = @"0000100c";
                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                this.Registry_Cleanup_Value();

                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                this.Registry_Cleanup_Value();

                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                this.Registry_Cleanup_Value();

                this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                this.Registry_Cleanup_Value();


                this.component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";
                this.Registry_Cleanup();

                // This reset is required because the ControlSet001 Keyboard Layouts path replaced
                // the code in component_Removed.
                this.component_Removed = @"0000100c";
                this.component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
                this.Registry_Cleanup();

                // The boot pass removes all three manifest fragments again through
                // Boot_Manifests_Cleanup.
                if (ActivateBootMount.Checked)
                {
                    this.component_Removed = "100C";
                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                    this.Boot_Registry_Cleanup_Value();

                    this.component_Removed = "100c_";
                    this.Boot_Manifests_Cleanup();

                    this.component_Removed = "100c00_";
                    this.Boot_Manifests_Cleanup();

                    // The same literal fragment is used for the boot pass.
                    this.component_Removed = "windows-i..onal-keyboard-kbdsf";
                    this.Boot_Manifests_Cleanup();


                    this.component_Removed = "KBDSF.DLL";
                    folder_Removed = @"Windows\System32\" + component_Removed + "";
                    this.Boot_Files_Cleanup();

                    folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                    this.Boot_Files_Cleanup();

                    /// ControlSet001
                    this.component_Removed = @"0000100c";
                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                    this.Boot_Registry_Cleanup_Value();

                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                    this.Boot_Registry_Cleanup_Value();

                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Nls\Locale";
                    this.Boot_Registry_Cleanup_Value();

                    this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Nls\Locale";
                    this.Boot_Registry_Cleanup_Value();


                    this.component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";
                    this.Boot_Registry_Cleanup();

                    // Resets the code before the last boot path. Without it, ControlSet002 would
                    // receive a nested path.
                    this.component_Removed = @"0000100c";
                    this.component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
                    this.Boot_Registry_Cleanup();
                }
            }
            catch (Exception e) { CatchError = e; errormsg = "" + e.Message + ""; RemoverApply_Error(); }
            // The final progress report for this layout is sent whether or not an exception
            // stopped the steps above.
            bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
    }
}
