/*
 * Removes the registry entries, manifest entries and DLL files tied to one keyboard group per
 * method, first under the WR8_Software and WR8_System hive paths and the Windows folder paths,
 * then under the WR8_Boot_ paths when ActivateBootMount is checked. None of the cleanup calls
 * takes an argument. Instead each method sets the shared fields component_Removed and
 * folder_Removed just before every call, so the order of assignments and calls decides what each
 * call works on. Each method runs its whole sequence inside one try block and passes any exception
 * to RemoverApply_Error. It then reports progress on bGW_RemoverApply with totalCompo, whether or
 * not a step failed.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Clears ids 0401, 00000401, 00010401 and 00020401 and the files KBDA1.DLL, KBDA2.DLL and
        /// KBDA3.DLL, then repeats the same sequence for the boot paths when ActivateBootMount is
        /// checked. It is the longest method here because it handles three layout ids, where the
        /// others handle one or two.
        /// </summary>
        void RemoveKeyboards_arSA()
        {
            Exception e = null;
            string RE = "";
            // One try covers both the main and the boot sequence, so an exception from any step
            // skips every later step, including all the boot steps, and control jumps straight to
            // the catch.
            try
            {
                // The same number appears in three spellings in this method: four digits, four
                // digits with a trailing underscore, and eight digits. Each cleanup call uses
                // whichever spelling was assigned just before it.
                component_Removed = "0401";
                // folder_Removed holds a full key path that starts with HKEY_LOCAL_MACHINE and a
                // hive name, and component_Removed holds the short id. Registry_Cleanup_Value is
                // called with both fields set this way.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\MIME\\Database\\Rfc1766";
                Registry_Cleanup_Value();
                // Only component_Removed changes before Manifests_Cleanup, so folder_Removed still
                // holds the Rfc1766 key path when that call runs. The trailing underscore is part
                // of the value as written.
                component_Removed = "0401_";
                Manifests_Cleanup();
                // The file path on the next line is built from component_Removed, so the file name
                // must be assigned first. With KBDA1.DLL the result is Windows\System32\KBDA1.DLL,
                // a relative path with no drive or root prefix.
                component_Removed = "KBDA1.DLL";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                // component_Removed is not touched between the two Files_Cleanup calls, so only
                // the folder part changes. The System32 copy of each DLL is handled first, then
                // the SysWOW64 copy.
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();
                component_Removed = "KBDA2.DLL";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();
                component_Removed = "KBDA3.DLL";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();
                // The eight-digit form is used for the layout steps. The same value serves four
                // Registry_Cleanup_Value calls, against DosKeybCodes and Nls\Locale in both
                // ControlSet001 and ControlSet002.
                component_Removed = "00000401";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                Registry_Cleanup_Value();
                // Only folder_Removed changes across these four calls, so each sees the same id
                // under a different key path.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
                Registry_Cleanup_Value();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
                Registry_Cleanup_Value();
                // Before Registry_Cleanup, component_Removed is overwritten with a whole key path,
                // made by appending the id to the Keyboard Layouts key. With 00000401 this gives
                // HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\00000401.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\" + component_Removed + "";
                Registry_Cleanup();
                // The id must be restored because the previous assignment replaced
                // component_Removed with a full path. Without this reset, the next line would
                // append that whole ControlSet001 path to the ControlSet002 prefix and produce a
                // nested path.
                component_Removed = "00000401";
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\" + component_Removed + "";
                Registry_Cleanup();
                // The next id replaces the key path left over from the ControlSet002 step.
                // folder_Removed is assigned again below because it still holds the ControlSet002
                // Nls\Locale path from the previous group.
                component_Removed = "00010401";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
                Registry_Cleanup_Value();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
                Registry_Cleanup_Value();
                // This follows the same pattern as the first id: build the path from the id, call
                // Registry_Cleanup, then restore the id before building the ControlSet002 path.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\" + component_Removed + "";
                Registry_Cleanup();
                component_Removed = "00010401";
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\" + component_Removed + "";
                Registry_Cleanup();
                // The third id is handled exactly like the two before it. Adding another layout id
                // means copying this whole block of eight assignments and six calls, including the
                // reset before the ControlSet002 path.
                component_Removed = "00020401";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
                Registry_Cleanup_Value();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
                Registry_Cleanup_Value();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\" + component_Removed + "";
                Registry_Cleanup();
                component_Removed = "00020401";
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\" + component_Removed + "";
                Registry_Cleanup();
                // The boot steps run only when this check box is checked, and only if every main
                // step finished without an exception. They call the Boot_ variants of the cleanup
                // methods, with key paths under WR8_Boot_Software and WR8_Boot_System.
                if (ActivateBootMount.Checked == true)
                {
                    component_Removed = "0401";
                    // This is the same Rfc1766 entry as in the main sequence, under the boot
                    // software hive. The ids and file names that follow match the main sequence
                    // one for one, so a change to one sequence usually needs the same change in
                    // the other.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Classes\\MIME\\Database\\Rfc1766";
                    Boot_Registry_Cleanup_Value();
                    component_Removed = "0401_";
                    Boot_Manifests_Cleanup();
                    component_Removed = "KBDA1.DLL";
                    // The DLL paths are the same relative Windows\System32 and Windows\SysWOW64
                    // paths used in the main sequence. They carry no root, so Boot_Files_Cleanup
                    // receives exactly the same folder_Removed text as Files_Cleanup did.
                    folder_Removed = "Windows\\System32\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    component_Removed = "KBDA2.DLL";
                    folder_Removed = "Windows\\System32\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    component_Removed = "KBDA3.DLL";
                    folder_Removed = "Windows\\System32\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    component_Removed = "00000401";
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
                    // As in the main sequence, the id is restored after the ControlSet001 path
                    // replaced it, so the ControlSet002 path is built from the id and not from the
                    // earlier path.
                    component_Removed = "00000401";
                    component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet002\\Control\\Keyboard Layouts\\" + component_Removed + "";
                    Boot_Registry_Cleanup();
                    component_Removed = "00010401";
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
                    component_Removed = "00010401";
                    component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet002\\Control\\Keyboard Layouts\\" + component_Removed + "";
                    Boot_Registry_Cleanup();
                    component_Removed = "00020401";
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
                    component_Removed = "00020401";
                    component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet002\\Control\\Keyboard Layouts\\" + component_Removed + "";
                    Boot_Registry_Cleanup();
                }
            }
            catch (Exception ex)
            {
                // The exception and its message are stored in locals here. RemoverApply_Error
                // takes no arguments.
                e = ex;
                RE = "" + e.Message + "";
                // Nothing is rethrown, so the caller continues as if the method had ended
                // normally, apart from whatever RemoverApply_Error does.
                RemoverApply_Error();
            }
            // This call sits outside the try, so it runs after success and after a caught failure
            // alike, and an exception it throws is not caught here.
            // BackgroundWorker.ReportProgress raises ProgressChanged with totalCompo as the
            // percentage argument. It throws InvalidOperationException if the worker does not
            // report progress.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Clears two layout ids, 0000042b and 0001042b, and two DLLs, KBDARME.DLL and KBDARMW.DLL.
        /// Otherwise it follows the same shape as the method above, boot sequence included.
        /// </summary>
        void RemoveKeyboards_Armenian()
        {
            Exception e = null;
            string RE = "";
            try
            {
                // The Rfc1766 id uses upper-case 042B, while the manifest value and the layout ids
                // use a lower-case b. Each call gets the spelling assigned just before it, so
                // editing one spelling leaves the others unchanged.
                component_Removed = "042B";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\MIME\\Database\\Rfc1766";
                Registry_Cleanup_Value();
                component_Removed = "042b_";
                Manifests_Cleanup();
                component_Removed = "KBDARME.DLL";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();
                component_Removed = "KBDARMW.DLL";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();
                // This first layout id serves four value removals, then the ControlSet001 and
                // ControlSet002 Keyboard Layouts keys, with a reset between them.
                component_Removed = "0000042b";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
                Registry_Cleanup_Value();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
                Registry_Cleanup_Value();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\" + component_Removed + "";
                Registry_Cleanup();
                // The reset is needed here too, or the ControlSet002 path would be built on top of
                // the ControlSet001 path.
                component_Removed = "0000042b";
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\" + component_Removed + "";
                Registry_Cleanup();
                // For the second layout id, folder_Removed is reassigned to DosKeybCodes because
                // it still holds the Nls\Locale path from the first id.
                component_Removed = "0001042b";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
                Registry_Cleanup_Value();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
                Registry_Cleanup_Value();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\" + component_Removed + "";
                Registry_Cleanup();
                component_Removed = "0001042b";
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\" + component_Removed + "";
                Registry_Cleanup();
                // The boot sequence repeats both Armenian ids and both DLLs under the boot paths,
                // only when the box is checked and the main steps raised nothing.
                if (ActivateBootMount.Checked == true)
                {
                    component_Removed = "042B";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Classes\\MIME\\Database\\Rfc1766";
                    Boot_Registry_Cleanup_Value();
                    component_Removed = "042b_";
                    Boot_Manifests_Cleanup();
                    component_Removed = "KBDARME.DLL";
                    folder_Removed = "Windows\\System32\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    component_Removed = "KBDARMW.DLL";
                    folder_Removed = "Windows\\System32\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    component_Removed = "0000042b";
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
                    component_Removed = "0000042b";
                    component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet002\\Control\\Keyboard Layouts\\" + component_Removed + "";
                    Boot_Registry_Cleanup();
                    component_Removed = "0001042b";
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
                    // The second id is restored for the last boot step; the ControlSet001 path
                    // built just before had replaced it.
                    component_Removed = "0001042b";
                    component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet002\\Control\\Keyboard Layouts\\" + component_Removed + "";
                    Boot_Registry_Cleanup();
                }
            }
            catch (Exception ex)
            {
                e = ex;
                RE = "" + e.Message + "";
                RemoverApply_Error();
            }
            // Progress is reported once per method, after both sequences or after a caught
            // failure, always with totalCompo.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Clears one layout id, 0000042c, and one DLL, KBDAZEL.DLL, so each sequence has a single
        /// DosKeybCodes, Nls\Locale and Keyboard Layouts group.
        /// </summary>
        void RemoveKeyboards_Azeri()
        {
            Exception e = null;
            string RE = "";
            try
            {
                // Upper-case 042C goes to the Rfc1766 step, and lower-case 042c_ and 0000042c go
                // to the manifest and layout steps.
                component_Removed = "042C";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\MIME\\Database\\Rfc1766";
                Registry_Cleanup_Value();
                component_Removed = "042c_";
                Manifests_Cleanup();
                component_Removed = "KBDAZEL.DLL";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();
                component_Removed = "0000042c";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
                Registry_Cleanup_Value();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
                Registry_Cleanup_Value();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\" + component_Removed + "";
                Registry_Cleanup();
                // The reset keeps the ControlSet002 path from nesting the ControlSet001 path built
                // above.
                component_Removed = "0000042c";
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\" + component_Removed + "";
                Registry_Cleanup();
                // This boot sequence is the same as the main one, using the Boot_ calls and the
                // WR8_Boot_ hive paths.
                if (ActivateBootMount.Checked == true)
                {
                    component_Removed = "042C";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Classes\\MIME\\Database\\Rfc1766";
                    Boot_Registry_Cleanup_Value();
                    component_Removed = "042c_";
                    Boot_Manifests_Cleanup();
                    component_Removed = "KBDAZEL.DLL";
                    folder_Removed = "Windows\\System32\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    component_Removed = "0000042c";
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
                    // The id is restored before the final boot Keyboard Layouts path, as in the
                    // main sequence.
                    component_Removed = "0000042c";
                    component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet002\\Control\\Keyboard Layouts\\" + component_Removed + "";
                    Boot_Registry_Cleanup();
                }
            }
            catch (Exception ex)
            {
                e = ex;
                RE = "" + e.Message + "";
                RemoverApply_Error();
            }
            // Runs whether the steps finished or were cut short by a caught exception.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Clears one layout id, 00000423, and one DLL, KBDBLR.DLL, following the same single-id
        /// shape as the Azeri method.
        /// </summary>
        void RemoveKeyboards_Belarusian()
        {
            Exception e = null;
            string RE = "";
            try
            {
                // All four digits here are numeric, so the spellings differ only by the trailing
                // underscore and the eight-digit padding.
                component_Removed = "0423";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\MIME\\Database\\Rfc1766";
                Registry_Cleanup_Value();
                component_Removed = "0423_";
                Manifests_Cleanup();
                component_Removed = "KBDBLR.DLL";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();
                component_Removed = "00000423";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
                Registry_Cleanup_Value();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
                Registry_Cleanup_Value();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\" + component_Removed + "";
                Registry_Cleanup();
                // Restoring the id keeps the ControlSet002 key path from containing the whole
                // ControlSet001 path.
                component_Removed = "00000423";
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\" + component_Removed + "";
                Registry_Cleanup();
                // These boot steps mirror the main sequence and are skipped entirely if any main
                // step threw.
                if (ActivateBootMount.Checked == true)
                {
                    component_Removed = "0423";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Classes\\MIME\\Database\\Rfc1766";
                    Boot_Registry_Cleanup_Value();
                    component_Removed = "0423_";
                    Boot_Manifests_Cleanup();
                    component_Removed = "KBDBLR.DLL";
                    folder_Removed = "Windows\\System32\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    component_Removed = "00000423";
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
                    component_Removed = "00000423";
                    component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet002\\Control\\Keyboard Layouts\\" + component_Removed + "";
                    Boot_Registry_Cleanup();
                }
            }
            catch (Exception ex)
            {
                e = ex;
                RE = "" + e.Message + "";
                // After the error handler returns, the method falls through to the progress report
                // below.
                RemoverApply_Error();
            }
            // This report also runs after a caught failure, so the progress value does not reveal
            // whether the steps above succeeded.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
