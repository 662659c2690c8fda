/*
 * Walks through the registry values, registry keys, manifests and keyboard DLL files tied to one
 * keyboard layout per method, and hands each target to a parameterless cleanup helper through the
 * shared fields component_Removed and folder_Removed. Each method runs the same sequence: an
 * Rfc1766 value, a manifest prefix, DLLs under System32 and SysWOW64, then DosKeybCodes and
 * Nls\Locale values and Keyboard Layouts keys in ControlSet001 and ControlSet002. When
 * ActivateBootMount is checked, the sequence repeats with the Boot_ helpers and WR8_Boot_ paths.
 * An exception ends the method's remaining steps and calls RemoverApply_Error, and progress is
 * reported afterward either way. Because the fields are shared, each must be assigned right before
 * the call meant to see it.
 */
#region "Use region"

using System;
using System.Windows.Forms;
using System.Security;

#endregion

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {

        #region "Procedure RemoverApply"

        /// <summary>
        /// Targets the four-digit ID 0419, the files KBDRU.DLL and KBDRU1.DLL, and the eight-digit
        /// IDs 00000419 and 00010419. All three ID forms share the trailing digits 0419.
        /// </summary>
        private void RemoveKeyboards_ruRU()
        {

            #region "RemoverApply"

            // Convert.ToBoolean(true) is just true, so the boot pass below runs exactly when
            // ActivateBootMount.Checked is true.
            bool CheckState = Convert.ToBoolean(true);
            // KB_Error and KB_Exception are assigned only inside the catch block and are local to
            // this method.
            string KB_Error = String.Empty;
            Exception KB_Exception = default(Exception);

            // One try covers both the main and boot passes. A failure at any step skips every
            // later step, including the whole boot pass.
            try
            {

                // -------------

                component_Removed = "0419";
                // The bare ID goes into component_Removed and the Rfc1766 key path into
                // folder_Removed. Registry_Cleanup_Value is then called with no arguments, so this
                // pair is the only input this code sets up for it.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                Registry_Cleanup_Value();

                // ----------

                component_Removed = "0419_";
                // Only component_Removed changes here, to the ID with a trailing underscore.
                // folder_Removed still holds the Rfc1766 key path from the step above when
                // Manifests_Cleanup runs.
                Manifests_Cleanup();
                
                // ----------

                component_Removed = "KBDRU.DLL";

                // The path is relative and has no drive letter, for example
                // "Windows\System32\KBDRU.DLL". The empty verbatim string at the end adds nothing.
                folder_Removed =  @"Windows\System32\" + component_Removed + @"";
                Files_Cleanup();

                // The same file name is sent again under SysWOW64, so each DLL gets two
                // Files_Cleanup calls.
                folder_Removed =  @"Windows\SysWOW64\" + component_Removed + @"";
                Files_Cleanup();

                // -------------

                component_Removed = "KBDRU1.DLL";

                // component_Removed has to be updated before this line, because the path is built
                // from it.
                folder_Removed =  @"Windows\System32\" + component_Removed + @"";
                Files_Cleanup();

                folder_Removed =  @"Windows\SysWOW64\" + component_Removed + @"";
                Files_Cleanup();

                // -------------

                component_Removed = "00000419";
                // The eight-digit ID stays in component_Removed across four Registry_Cleanup_Value
                // calls. Only folder_Removed moves between DosKeybCodes and Nls\Locale in each of
                // the two control sets.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Registry_Cleanup_Value();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Registry_Cleanup_Value();

                // ------------

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";

                // component_Removed now becomes the full key path, for example
                // "HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\00000419".
                // folder_Removed is left holding the ControlSet002 Locale path.
                Registry_Cleanup();

                // ------------

                component_Removed = "00000419";

                // The line above overwrote component_Removed with a full path, so the bare ID is
                // restored first. Without that reset, the ControlSet002 path would contain the
                // entire ControlSet001 path after "Keyboard Layouts\".
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";

                Registry_Cleanup();

                // -------------

                component_Removed = "00010419";
                // The second layout ID repeats the four value steps and the two key steps. The
                // value steps depend on component_Removed holding the bare "00010419" and not a
                // path.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Registry_Cleanup_Value();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Registry_Cleanup_Value();

                // -----------

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";

                // Builds "...\ControlSet001\Control\Keyboard Layouts\00010419" from the bare ID
                // set above.
                Registry_Cleanup();

                // -----------

                component_Removed = "00010419";

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";

                // After this call, component_Removed holds a full key path. That is why the boot
                // pass starts by assigning "0419" again.
                Registry_Cleanup();

                // -------------

                if (ActivateBootMount.Checked == CheckState)
                {

                    // -------------

                    component_Removed = "0419";
                    // The boot pass mirrors the main pass step for step, but it calls the Boot_
                    // helpers and uses the WR8_Boot_Software and WR8_Boot_System prefixes.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                    Boot_Registry_Cleanup_Value();

                    // ----------

                    component_Removed = "0419_";
                    // folder_Removed holds the WR8_Boot_Software Rfc1766 path during this manifest
                    // step.
                    Boot_Manifests_Cleanup();

                    // ----------

                    component_Removed = "KBDRU.DLL";

                    // The file paths are the same relative strings as in the main pass. Only the
                    // helper called differs.
                    folder_Removed =  @"Windows\System32\" + component_Removed + @"";
                    Boot_Files_Cleanup();

                    folder_Removed =  @"Windows\SysWOW64\" + component_Removed + @"";
                    Boot_Files_Cleanup();

                    // -------------

                    component_Removed = "KBDRU1.DLL";

                    folder_Removed =  @"Windows\System32\" + component_Removed + @"";
                    Boot_Files_Cleanup();

                    folder_Removed =  @"Windows\SysWOW64\" + component_Removed + @"";
                    Boot_Files_Cleanup();

                    // -------------

                    component_Removed = "00000419";
                    // Same four value steps as the main pass, now under WR8_Boot_System.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();

                    // ------------

                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";

                    Boot_Registry_Cleanup();

                    // ------------

                    component_Removed = "00000419";

                    // The reset is needed for the same reason as in the main pass: at this point
                    // component_Removed holds the ControlSet001 boot key path.
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";

                    Boot_Registry_Cleanup();

                    // -------------

                    component_Removed = "00010419";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();

                    // -----------

                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";

                    Boot_Registry_Cleanup();

                    // -----------

                    component_Removed = "00010419";

                    // Resetting to "00010419" first keeps the ControlSet002 boot key from nesting
                    // the previous full path.
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";

                    Boot_Registry_Cleanup();

                }

            }
            catch (Exception ex)
            {
                // The exception and its message stay in locals. RemoverApply_Error takes no
                // arguments, so this call does not pass them on. Control then falls through to the
                // progress report, so a failed method still reports totalCompo.
                KB_Exception = ex;
                KB_Error = "" + KB_Exception.Message + "";
                RemoverApply_Error();
            }

            #endregion

            // ---------------

            bGW_RemoverApply.ReportProgress(totalCompo);

        }

        /// <summary>
        /// Targets ID 081A with one DLL, KBDYCL.DLL, and one eight-digit ID, 0000081a. Unlike the
        /// 0419 method, there is no 0001-prefixed ID, so each pass makes two key calls, not four.
        /// </summary>
        private void RemoveKeyboards_srLatnCS()
        {

            #region "RemoverApply"

            // Same role as in the other methods: a constant true compared against
            // ActivateBootMount.Checked.
            bool CheckState = Convert.ToBoolean(true);
            string KB_Error = String.Empty;
            Exception KB_Exception = default(Exception);

            // A failing step here also skips the boot pass, because both passes share this try.
            try
            {

                // -------------

                component_Removed = "081A";
                // "081A" is upper case here, while the manifest and layout literals below are
                // lower case. This code does not change case, so each literal reaches the helpers
                // exactly as written.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                Registry_Cleanup_Value();

                // ----------

                component_Removed = "081a_";
                // folder_Removed still holds the Rfc1766 path while component_Removed is "081a_".
                Manifests_Cleanup();

                // ----------

                component_Removed = "KBDYCL.DLL";

                // Produces "Windows\System32\KBDYCL.DLL", and "Windows\SysWOW64\KBDYCL.DLL" on the
                // next step.
                folder_Removed =  @"Windows\System32\" + component_Removed + @"";
                Files_Cleanup();

                folder_Removed =  @"Windows\SysWOW64\" + component_Removed + @"";
                Files_Cleanup();

                // -------------

                component_Removed = "0000081a";
                // Four value steps share component_Removed "0000081a" and differ only in
                // folder_Removed.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Registry_Cleanup_Value();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Registry_Cleanup_Value();

                // ------------

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";

                // Turns component_Removed into the ControlSet001 Keyboard Layouts key path ending
                // in 0000081a.
                Registry_Cleanup();

                // ------------

                component_Removed = "0000081a";

                // Restores the bare ID before building the ControlSet002 path. Skipping the reset
                // would append a full path to the Keyboard Layouts key.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";

                Registry_Cleanup();

                // -------------

                if (ActivateBootMount.Checked == CheckState)
                {

                    // -------------

                    component_Removed = "081A";
                    // The boot pass starts by setting "081A" again, because component_Removed
                    // holds a key path after the main pass.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                    Boot_Registry_Cleanup_Value();

                    // ----------

                    component_Removed = "081a_";
                    // The boot manifest step also reuses the folder_Removed set just above, here
                    // the boot Rfc1766 path.
                    Boot_Manifests_Cleanup();
                    
                    // ----------

                    component_Removed = "KBDYCL.DLL";
                    
                    // The file paths are identical to the main pass, but they go to
                    // Boot_Files_Cleanup.
                    folder_Removed =  @"Windows\System32\" + component_Removed + @"";
                    Boot_Files_Cleanup();
                    
                    folder_Removed =  @"Windows\SysWOW64\" + component_Removed + @"";
                    Boot_Files_Cleanup();

                    // -------------

                    component_Removed = "0000081a";
                    // The boot value steps use the WR8_Boot_System DosKeybCodes and Nls\Locale
                    // paths in both control sets.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();

                    // ------------

                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";

                    // Builds the ControlSet001 boot key from "0000081a".
                    Boot_Registry_Cleanup();

                    // ------------

                    component_Removed = @"0000081a";

                    // The verbatim @"0000081a" is the same string as the plain literal used
                    // elsewhere. Resetting it prevents path nesting in the next line.
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";

                    Boot_Registry_Cleanup();

                }

            }
            catch (Exception ex)
            {
                // The catch only records the message locally and calls RemoverApply_Error. The
                // progress report after the region still runs.
                KB_Exception = ex;
                KB_Error = "" + KB_Exception.Message + "";
                RemoverApply_Error();
            }

            #endregion

            // ---------------

            bGW_RemoverApply.ReportProgress(totalCompo);

        }

        /// <summary>
        /// Targets ID 041B, the files KBDSL.DLL and KBDSL1.DLL, and the eight-digit IDs 0000041b
        /// and 0001041b. It has the same shape as the 0419 method.
        /// </summary>
        private void RemoveKeyboards_skSK()
        {

            #region "RemoverApply"

            // Gates the boot pass only: true when ActivateBootMount is checked.
            bool CheckState = Convert.ToBoolean(true);
            string KB_Error = String.Empty;
            Exception KB_Exception = default(Exception);

            // Every step, main and boot, sits in this single try. The first exception stops the
            // rest.
            try
            {

                // -------------

                component_Removed = "041B";
                // Rfc1766 uses the upper-case "041B". The manifest and layout IDs below use
                // lower-case hex digits as written.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                Registry_Cleanup_Value();

                // ----------

                component_Removed = "041b_";
                // The manifest prefix "041b_" is sent with folder_Removed unchanged from the
                // Rfc1766 step.
                Manifests_Cleanup();

                // ----------

                component_Removed = "KBDSL.DLL";

                // Each DLL name is combined with System32 and then with SysWOW64, two calls per
                // file.
                folder_Removed =  @"Windows\System32\" + component_Removed + @"";
                Files_Cleanup();

                folder_Removed =  @"Windows\SysWOW64\" + component_Removed + @"";
                Files_Cleanup();

                // -------------

                component_Removed = "KBDSL1.DLL";

                // The second DLL, KBDSL1.DLL, follows the same two-folder pattern.
                folder_Removed =  @"Windows\System32\" + component_Removed + @"";
                Files_Cleanup();

                folder_Removed =  @"Windows\SysWOW64\" + component_Removed + @"";
                Files_Cleanup();

                // -------------

                component_Removed = "0000041b";
                // Value deletions for "0000041b" run across DosKeybCodes and Nls\Locale in both
                // control sets.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Registry_Cleanup_Value();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Registry_Cleanup_Value();

                // ------------

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";

                // component_Removed now holds the ControlSet001 key path for 0000041b.
                Registry_Cleanup();

                // ------------

                component_Removed = "0000041b";

                // The bare ID is reassigned first, so that this line yields
                // "...ControlSet002\Control\Keyboard Layouts\0000041b".
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";

                Registry_Cleanup();

                // -------------

                component_Removed = "0001041b";
                // The value steps again need the bare ID, which is set just above.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Registry_Cleanup_Value();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Registry_Cleanup_Value();

                // ------------

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";

                // Builds the ControlSet001 key path for 0001041b.
                Registry_Cleanup();

                // ------------

                component_Removed = "0001041b";

                // Reset, then ControlSet002. After this call, component_Removed holds a path until
                // the boot pass reassigns it.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";

                Registry_Cleanup();

                // -------------

                if (ActivateBootMount.Checked == CheckState)
                {

                    // -------------

                    component_Removed = "041B";
                    // Boot pass: the same targets go to the Boot_ helpers under the WR8_Boot_
                    // prefixes.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                    Boot_Registry_Cleanup_Value();

                    // ----------

                    component_Removed = "041b_";
                    // Uses the boot Rfc1766 path left in folder_Removed.
                    Boot_Manifests_Cleanup();

                    // ----------

                    component_Removed = "KBDSL.DLL";

                    // Same relative file paths as the main pass, sent to Boot_Files_Cleanup.
                    folder_Removed =  @"Windows\System32\" + component_Removed + @"";
                    Boot_Files_Cleanup();

                    folder_Removed =  @"Windows\SysWOW64\" + component_Removed + @"";
                    Boot_Files_Cleanup();

                    // -------------

                    component_Removed = "KBDSL1.DLL";

                    folder_Removed =  @"Windows\System32\" + component_Removed + @"";
                    Boot_Files_Cleanup();

                    folder_Removed =  @"Windows\SysWOW64\" + component_Removed + @"";
                    Boot_Files_Cleanup();

                    // -------------

                    component_Removed = "0000041b";
                    // Boot value deletions for "0000041b" in both control sets.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();

                    // ------------

                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";

                    Boot_Registry_Cleanup();

                    // ------------

                    component_Removed = "0000041b";

                    // Resets to the bare ID before building the ControlSet002 boot key.
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";

                    Boot_Registry_Cleanup();

                    // -------------

                    component_Removed = "0001041b";
                    // The second ID's boot value steps follow the first ID's key steps, so the
                    // bare value is set again here.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();

                    // -----------

                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";

                    Boot_Registry_Cleanup();

                    // -----------

                    component_Removed = "0001041b";

                    // Final reset and key build for ControlSet002 under the boot prefix.
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";

                    Boot_Registry_Cleanup();

                }

            }
            catch (Exception ex)
            {
                // The exception is held locally. Progress is still reported after the catch.
                KB_Exception = ex;
                KB_Error = "" + KB_Exception.Message + "";
                RemoverApply_Error();
            }

            #endregion

            // ---------------

            bGW_RemoverApply.ReportProgress(totalCompo);

        }

        /// <summary>
        /// Targets ID 0424 with a single eight-digit ID, 00000424. It has no DLL file steps, so
        /// each pass runs only registry and manifest helpers.
        /// </summary>
        private void RemoveKeyboards_slSI()
        {

            #region "RemoverApply"

            // Compared against ActivateBootMount.Checked to decide on the boot pass.
            bool CheckState = Convert.ToBoolean(true);
            string KB_Error = String.Empty;
            Exception KB_Exception = default(Exception);

            // A single try covers both passes, as in the other methods.
            try
            {

                // -------------

                component_Removed = "0424";
                // Rfc1766 value step with the four-digit "0424".
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                Registry_Cleanup_Value();

                // ----------

                component_Removed = "00000424_";
                // The manifest prefix here is the eight-digit form "00000424_", unlike the
                // four-digit prefixes in the other methods. It is passed exactly as written.
                Manifests_Cleanup();

                // ----------

                component_Removed = "00000424";
                // The value steps follow the manifest step directly, since this method sends no
                // DLL files.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Registry_Cleanup_Value();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Registry_Cleanup_Value();

                // ------------

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";

                // component_Removed becomes the ControlSet001 Keyboard Layouts key path for
                // 00000424.
                Registry_Cleanup();

                // ------------

                component_Removed = "00000424";

                // Resets the bare ID, then builds the ControlSet002 key. Without the reset, the
                // path would nest the previous one.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";

                Registry_Cleanup();

                // -------------

                if (ActivateBootMount.Checked == CheckState)
                {

                    // -------------

                    component_Removed = "0424";
                    // Boot pass begins. "0424" is reassigned because component_Removed holds a key
                    // path at this point.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                    Boot_Registry_Cleanup_Value();

                    // ----------

                    component_Removed = "00000424_";
                    // Boot manifest step with the same "00000424_" prefix. folder_Removed holds
                    // the boot Rfc1766 path.
                    Boot_Manifests_Cleanup();

                    // -------------

                    component_Removed = "00000424";
                    // Boot value deletions for "00000424" under WR8_Boot_System in both control
                    // sets.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();

                    // ------------

                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";

                    // ControlSet001 boot key for 00000424.
                    Boot_Registry_Cleanup();

                    // ------------

                    component_Removed = "00000424";

                    // Reset before the ControlSet002 boot key, for the same reason as in the main
                    // pass.
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";

                    Boot_Registry_Cleanup();

                }

            }
            catch (Exception ex)
            {
                // Records the message locally and calls RemoverApply_Error. The progress report
                // follows the region regardless.
                KB_Exception = ex;
                KB_Error = "" + KB_Exception.Message + "";
                RemoverApply_Error();
            }

            #endregion

            // ---------------

            bGW_RemoverApply.ReportProgress(totalCompo);

        }

        /// <summary>
        /// Targets ID 040A, the files KBDSP.DLL and KBDES.DLL, and the eight-digit IDs 0000040a and
        /// 0001040a. It follows the same two-ID layout as the 0419 and 041B methods.
        /// </summary>
        private void RemoveKeyboards_esES()
        {

            #region "RemoverApply"

            // A constant true that gates the boot pass on ActivateBootMount.Checked.
            bool CheckState = Convert.ToBoolean(true);
            string KB_Error = String.Empty;
            Exception KB_Exception = default(Exception);

            // The main and boot passes share this try, so any failure also cancels the boot pass.
            try
            {

                // -------------

                component_Removed = "040A";
                // Upper-case "040A" for the Rfc1766 value, lower case for the manifest and layout
                // literals below.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                Registry_Cleanup_Value();

                // ----------

                component_Removed = "040a_";
                // folder_Removed still holds the Rfc1766 path here. Only component_Removed
                // changes, to "040a_".
                Manifests_Cleanup();

                // ----------

                component_Removed = "KBDSP.DLL";

                // Builds "Windows\System32\KBDSP.DLL", then the SysWOW64 variant on the next step.
                folder_Removed =  @"Windows\System32\" + component_Removed + @"";
                Files_Cleanup();

                folder_Removed =  @"Windows\SysWOW64\" + component_Removed + @"";
                Files_Cleanup();

                // -------------

                component_Removed = "KBDES.DLL";

                // The second DLL, KBDES.DLL, is set before its paths are built from
                // component_Removed.
                folder_Removed =  @"Windows\System32\" + component_Removed + @"";
                Files_Cleanup();

                folder_Removed =  @"Windows\SysWOW64\" + component_Removed + @"";
                Files_Cleanup();

                // -------------

                component_Removed = "0000040a";
                // Four value steps for "0000040a", with folder_Removed switching between
                // DosKeybCodes and Nls\Locale.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Registry_Cleanup_Value();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Registry_Cleanup_Value();

                // ------------

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";

                // component_Removed now holds the ControlSet001 key path for 0000040a.
                Registry_Cleanup();

                // ------------

                component_Removed = "0000040a";

                // The reset prevents "Keyboard Layouts\HKEY_LOCAL_MACHINE\..." from appearing in
                // the ControlSet002 path.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";

                Registry_Cleanup();

                // -------------

                component_Removed = "0001040a";
                // The bare second ID is needed again for the value steps, because the previous
                // line left a path behind.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Registry_Cleanup_Value();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Registry_Cleanup_Value();

                // -----------

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";

                // ControlSet001 key path for 0001040a.
                Registry_Cleanup();

                // -----------

                component_Removed = "0001040a";

                // Reset and ControlSet002 key. The boot pass below must reassign component_Removed
                // before its first step.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";

                Registry_Cleanup();

                // -------------

                if (ActivateBootMount.Checked == CheckState)
                {

                    // -------------

                    component_Removed = "040A";
                    // The boot pass repeats every main-pass target through the Boot_ helpers under
                    // the WR8_Boot_ prefixes.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                    Boot_Registry_Cleanup_Value();

                    // ----------

                    component_Removed = "040a_";
                    // Boot manifest step. folder_Removed holds the WR8_Boot_Software Rfc1766 path.
                    Boot_Manifests_Cleanup();

                    // ----------

                    component_Removed = "KBDSP.DLL";

                    // Same relative file paths as the main pass, sent to Boot_Files_Cleanup.
                    folder_Removed =  @"Windows\System32\" + component_Removed + @"";
                    Boot_Files_Cleanup();

                    folder_Removed =  @"Windows\SysWOW64\" + component_Removed + @"";
                    Boot_Files_Cleanup();

                    // -------------

                    component_Removed = "KBDES.DLL";

                    // KBDES.DLL is set before the boot paths are built from it.
                    folder_Removed =  @"Windows\System32\" + component_Removed + @"";
                    Boot_Files_Cleanup();

                    folder_Removed =  @"Windows\SysWOW64\" + component_Removed + @"";
                    Boot_Files_Cleanup();

                    // -------------

                    component_Removed = "0000040a";
                    // Boot value deletions for "0000040a" in both control sets.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();

                    // ------------

                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";

                    // ControlSet001 boot key for 0000040a.
                    Boot_Registry_Cleanup();

                    // ------------

                    component_Removed = "0000040a";

                    // Resets to the bare ID before the ControlSet002 boot key.
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";

                    Boot_Registry_Cleanup();

                    // -------------

                    component_Removed = "0001040a";
                    // Boot value steps for the second ID need the bare "0001040a", which is set
                    // here.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();

                    // -----------

                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";

                    // ControlSet001 boot key for 0001040a.
                    Boot_Registry_Cleanup();

                    // -----------

                    component_Removed = "0001040a";

                    // Final reset, so that the ControlSet002 boot key ends in 0001040a and not in
                    // a nested path.
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";

                    Boot_Registry_Cleanup();

                }

            }
            catch (Exception ex)
            {
                // Only local state is filled. RemoverApply_Error is called without arguments, and
                // execution then continues to ReportProgress(totalCompo).
                KB_Exception = ex;
                KB_Error = "" + KB_Exception.Message + "";
                RemoverApply_Error();
            }

            #endregion

            // ---------------

            bGW_RemoverApply.ReportProgress(totalCompo);

        }

        #endregion

    }
}
