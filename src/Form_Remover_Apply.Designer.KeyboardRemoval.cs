/*
 * Removes keyboard layout data for one language group per method, from registry hives loaded under
 * HKEY_LOCAL_MACHINE with WR8_ names and from Windows folders given as relative paths. Each method
 * deletes a MIME Rfc1766 value, manifests matching a prefix, layout DLLs in System32 and SysWOW64,
 * DosKeybCodes and Nls\Locale values, and Keyboard Layouts keys in both ControlSet001 and
 * ControlSet002, though the ptBR method deletes no DLLs. The cleanup helpers take no arguments, so
 * the shared fields component_Removed and folder_Removed are set before each call as its inputs,
 * and the order of assignments and calls matters. When ActivateBootMount is checked, the same
 * sequence runs again against the WR8_Boot_ hives through the Boot_ helpers. Every method ends by
 * reporting totalCompo through bGW_RemoverApply, whether or not a step threw.
 */
using System;
using System.Windows.Forms;
using System.DirectoryServices;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Runs the two-layout sequence for the codes ending 0415, the base layout 00000415 and the
        /// variant 00010415, after first handling the Rfc1766 value, the manifest prefix and two
        /// DLLs.
        /// </summary>
        private void RemoveKeyboards_plPL()
        {
            // Set only inside the catch block; on the success path it stays null and is never
            // read.
            Exception thisException = null;
            // One try wraps the whole sequence, so a failure in any helper skips every later step
            // of this method, including the whole boot block, instead of only the failed step.
            try
            {
                // Value name for the Rfc1766 key set next; this step uses the four-digit code,
                // while the Keyboard Layouts steps further down use eight-digit codes.
                component_Removed = "0415";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                Registry_Cleanup_Value();
                // The trailing underscore makes this a prefix for Manifests_Cleanup;
                // folder_Removed is not reset here and still holds the Rfc1766 key path from the
                // previous step.
                component_Removed = "0415_";
                Manifests_Cleanup();
                // The file name is stored first because the next two statements build
                // folder_Removed from it, for example Windows\System32\KBDPL.DLL, a relative path
                // with no drive or root part.
                component_Removed = "KBDPL.DLL";
                folder_Removed = @"Windows\System32\" + component_Removed +  ""; Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed +  ""; Files_Cleanup();
                // The second DLL uses the same two-folder pattern; folder_Removed is rebuilt from
                // the new component_Removed, so this assignment must come before the two path
                // assignments.
                component_Removed = "KBDPL1.DLL";
                folder_Removed = @"Windows\System32\" + component_Removed + ""; Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + ""; Files_Cleanup();
                // Base layout code; it stays in component_Removed through the four value deletions
                // below, which change only folder_Removed.
                component_Removed = "00000415";
                // The same value name is removed under DosKeybCodes and then Nls\Locale in both
                // ControlSet001 and ControlSet002, so these four Registry_Cleanup_Value calls
                // share one component_Removed.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Registry_Cleanup_Value();
                // Registry_Cleanup receives a full key path in component_Removed instead of a name
                // plus folder: "00000415" becomes
                // HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\00000415,
                // which overwrites the bare code.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + ""; Registry_Cleanup();
                // Restores the bare code that the previous statement overwrote; without it, the
                // next statement would append the whole ControlSet001 path after Keyboard Layouts\
                // and build a nested path.
                component_Removed = "00000415";
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + ""; Registry_Cleanup();
                // Variant layout code, run through the same four value deletions and two key
                // deletions as the base code.
                component_Removed = "00010415";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Registry_Cleanup_Value();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + ""; Registry_Cleanup();
                // Same reset as for the base code, required before the ControlSet002 key path is
                // built from component_Removed.
                component_Removed = "00010415";
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";  Registry_Cleanup();
                // Mirrors the steps above one for one, but against the WR8_Boot_Software and
                // WR8_Boot_System hives and through the Boot_ helpers; it runs only after the main
                // sequence has finished without throwing.
                if (ActivateBootMount.Checked == true)
                {
                    // Both fields still hold values from the main sequence, and component_Removed
                    // is a full key path at this point, so each is set again before use.
                    component_Removed = "0415";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                    Boot_Registry_Cleanup_Value();
                    // Prefix for Boot_Manifests_Cleanup, in the same underscore-terminated form as
                    // in the main sequence.
                    component_Removed = "0415_";
                    Boot_Manifests_Cleanup();
                    component_Removed = "KBDPL.DLL";
                    folder_Removed = @"Windows\System32\" + component_Removed +  ""; Boot_Files_Cleanup();
                    folder_Removed = @"Windows\SysWOW64\" + component_Removed +  ""; Boot_Files_Cleanup();
                    component_Removed = "KBDPL1.DLL";
                    folder_Removed = @"Windows\System32\" + component_Removed + ""; Boot_Files_Cleanup();
                    folder_Removed = @"Windows\SysWOW64\" + component_Removed + ""; Boot_Files_Cleanup();
                    // Boot pass of the base layout code, kept unchanged across the four value
                    // deletions that follow.
                    component_Removed = "00000415";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();
                    // Built the same way as in the main sequence, but under WR8_Boot_System; the
                    // reset in the next statement is needed for the same reason.
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + ""; Boot_Registry_Cleanup();
                    component_Removed = "00000415";
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + ""; Boot_Registry_Cleanup();
                    component_Removed = "00010415";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + ""; Boot_Registry_Cleanup();
                    component_Removed = "00010415";
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";  Boot_Registry_Cleanup();
                }
            }
            catch (Exception exception0)
            {
                // The message is copied into a local and RemoverApply_Error is called; the catch
                // does not rethrow, so control continues to the progress report.
                thisException = exception0;
                string ThisTextBox = "" + thisException.Message + ""; RemoverApply_Error();
            }
            // Runs on both the success and failure paths; BackgroundWorker.ReportProgress raises
            // the worker's ProgressChanged event with totalCompo as the percentage argument.
            bGW_RemoverApply.ReportProgress(totalCompo);

        }
        /// <summary>
        /// Handles the codes ending 0416; unlike the other methods it deletes no DLL files and
        /// instead removes three manifest groups before the registry steps for layouts 00000416 and
        /// 00010416.
        /// </summary>
        private void RemoveKeyboards_ptBR()
        {
            Exception thisException = null;
            try
            {
                // Four-digit form for the Rfc1766 value, matching the first step of the other
                // methods.
                component_Removed = "0416";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                Registry_Cleanup_Value();
                // One eight-digit prefix with a trailing underscore per layout code, each passed
                // to Manifests_Cleanup in turn.
                component_Removed = "00000416_";
                Manifests_Cleanup();
                component_Removed = "00010416_";
                Manifests_Cleanup();
                // A third manifest prefix given as literal text and passed as it stands, like the
                // other two.
                component_Removed = "windows-i..onal-keyboard-kbdbr";
                Manifests_Cleanup();
                // Registry phase starts with the base code; from here the steps follow the same
                // six-step pattern per layout as the other methods.
                component_Removed = "00000416";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Registry_Cleanup_Value();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + ""; Registry_Cleanup();
                // Resets the bare code after the ControlSet001 key path replaced it, so the
                // ControlSet002 path is built from the code alone.
                component_Removed = "00000416";
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + ""; Registry_Cleanup();
                // Variant code; it goes through the same four value deletions and two key
                // deletions.
                component_Removed = "00010416";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Registry_Cleanup_Value();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + ""; Registry_Cleanup();
                component_Removed = "00010416";
                // Last main-sequence step; afterwards component_Removed holds the full
                // ControlSet002 path for 00010416, which the boot block overwrites before use.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + ""; Registry_Cleanup();
                // Boot copy of the steps above, including all three manifest prefixes, run through
                // the Boot_ helpers.
                if (ActivateBootMount.Checked == true)
                {
                    component_Removed = "0416";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                    Boot_Registry_Cleanup_Value();
                    component_Removed = "00000416_";
                    Boot_Manifests_Cleanup();
                    component_Removed = "00010416_";
                    Boot_Manifests_Cleanup();
                    // Same literal prefix as the main sequence, this time for
                    // Boot_Manifests_Cleanup.
                    component_Removed = "windows-i..onal-keyboard-kbdbr";
                    Boot_Manifests_Cleanup();
                    component_Removed = "00000416";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + ""; Boot_Registry_Cleanup();
                    component_Removed = "00000416";
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + ""; Boot_Registry_Cleanup();
                    component_Removed = "00010416";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + ""; Boot_Registry_Cleanup();
                    component_Removed = "00010416";
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";  Boot_Registry_Cleanup();
                }
            }
            catch (Exception exception0)
            {
                thisException = exception0;
                string ThisTextBox = "" + thisException.Message + ""; RemoverApply_Error();
            }
            // Reports once per method call, however far the sequence got before a failure.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Handles the codes ending 0816 with a single layout, 00000816, so only one round of four
        /// value deletions and two key deletions follows the file step.
        /// </summary>
        private void RemoveKeyboards_ptPT()
        {
            Exception thisException = null;
            try
            {
                component_Removed = "0816";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                Registry_Cleanup_Value();
                // A single manifest prefix, since this group has only one layout.
                component_Removed = "00000816_";
                Manifests_Cleanup();
                // One DLL, stored first and then combined into the System32 and SysWOW64 paths.
                component_Removed = "KBDPO.DLL";
                folder_Removed = @"Windows\System32\" + component_Removed +  ""; Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed +  ""; Files_Cleanup();
                // Only layout code in this method; no variant code follows.
                component_Removed = "00000816";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Registry_Cleanup_Value();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + ""; Registry_Cleanup();
                component_Removed = "00000816";
                // Reset before this statement, because the ControlSet001 key deletion replaced
                // component_Removed with a full path.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";  Registry_Cleanup();
                // Boot copy of the same steps against the WR8_Boot_ hives.
                if (ActivateBootMount.Checked == true)
                {
                    component_Removed = "0816";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                    Boot_Registry_Cleanup_Value();
                    component_Removed = "00000816_";
                    Boot_Manifests_Cleanup();
                    component_Removed = "KBDPO.DLL";
                    folder_Removed = @"Windows\System32\" + component_Removed +  ""; Boot_Files_Cleanup();
                    folder_Removed = @"Windows\SysWOW64\" + component_Removed +  ""; Boot_Files_Cleanup();
                    component_Removed = "00000816";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + ""; Boot_Registry_Cleanup();
                    component_Removed = "00000816";
                    // Final step; component_Removed is left holding the full ControlSet002 boot
                    // path.
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";  Boot_Registry_Cleanup();
                }
            }
            catch (Exception exception0)
            {
                thisException = exception0;
                // Same handling as the other methods: RemoverApply_Error is called and the
                // remaining steps are skipped.
                string ThisTextBox = "" + thisException.Message + ""; RemoverApply_Error();
            }
            // Reached after either the full sequence or a caught exception.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Handles the codes ending 0418 with three layouts, 00000418, 00010418 and 00020418, and
        /// three DLLs, making it the longest sequence in this group; each layout gets the same six
        /// registry steps.
        /// </summary>
        private void RemoveKeyboards_roRO()
        {
            Exception thisException = null;
            try
            {
                component_Removed = "0418";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                Registry_Cleanup_Value();
                component_Removed = "0418_";
                Manifests_Cleanup();
                // Three DLLs follow, each written to component_Removed first and then combined
                // into its System32 and SysWOW64 paths.
                component_Removed = "KBDRO.DLL";
                folder_Removed = @"Windows\System32\" + component_Removed +  ""; Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed +  ""; Files_Cleanup();
                component_Removed = "KBDROST.DLL";
                folder_Removed = @"Windows\System32\" + component_Removed + ""; Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + ""; Files_Cleanup();
                // Third DLL; as before, folder_Removed must be built only after component_Removed
                // holds the new name.
                component_Removed = "KBDROPR.DLL";
                folder_Removed = @"Windows\System32\" + component_Removed + ""; Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + ""; Files_Cleanup();
                // First of the three layout codes, kept in component_Removed through the four
                // value deletions.
                component_Removed = "00000418";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Registry_Cleanup_Value();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + ""; Registry_Cleanup();
                // Restores the bare code after the ControlSet001 key deletion overwrote it with a
                // full path.
                component_Removed = "00000418";
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + ""; Registry_Cleanup();
                // Second layout code, following the same six-step pattern.
                component_Removed = "00010418";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Registry_Cleanup_Value();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + ""; Registry_Cleanup();
                component_Removed = "00010418";
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + ""; Registry_Cleanup();
                // Third layout code; the same reset is needed after its ControlSet001 key
                // deletion.
                component_Removed = "00020418";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Registry_Cleanup_Value();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + ""; Registry_Cleanup();
                component_Removed = "00020418";
                // After this step component_Removed holds the full ControlSet002 path for
                // 00020418; the boot block sets it again from scratch.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + ""; Registry_Cleanup();
                // Boot copy covering the Rfc1766 value, the manifest prefix, all three DLLs and
                // all three layout codes.
                if (ActivateBootMount.Checked == true)
                {
                    component_Removed = "0418";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                    Boot_Registry_Cleanup_Value();
                    component_Removed = "0418_";
                    Boot_Manifests_Cleanup();
                    component_Removed = "KBDRO.DLL";
                    folder_Removed = @"Windows\System32\" + component_Removed +  ""; Boot_Files_Cleanup();
                    folder_Removed = @"Windows\SysWOW64\" + component_Removed +  ""; Boot_Files_Cleanup();
                    component_Removed = "KBDROST.DLL";
                    folder_Removed = @"Windows\System32\" + component_Removed + ""; Boot_Files_Cleanup();
                    folder_Removed = @"Windows\SysWOW64\" + component_Removed + ""; Boot_Files_Cleanup();
                    component_Removed = "KBDROPR.DLL";
                    folder_Removed = @"Windows\System32\" + component_Removed + ""; Boot_Files_Cleanup();
                    folder_Removed = @"Windows\SysWOW64\" + component_Removed + ""; Boot_Files_Cleanup();
                    component_Removed = "00000418";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + ""; Boot_Registry_Cleanup();
                    component_Removed = "00000418";
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + ""; Boot_Registry_Cleanup();
                    component_Removed = "00010418";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + ""; Boot_Registry_Cleanup();
                    component_Removed = "00010418";
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + ""; Boot_Registry_Cleanup();
                    // Third layout code in the boot pass, with the same four value deletions and
                    // two key deletions.
                    component_Removed = "00020418";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + ""; Boot_Registry_Cleanup();
                    component_Removed = "00020418";
                    // Last boot step; any exception from it is still caught below.
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + ""; Boot_Registry_Cleanup();
                }
            }
            catch (Exception exception0)
            {
                thisException = exception0;
                // Calls RemoverApply_Error; the exception is not rethrown, so the method still
                // reaches the progress report.
                string ThisTextBox = "" + thisException.Message + ""; RemoverApply_Error();
            }
            // Progress is reported with totalCompo whether or not any step failed.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
