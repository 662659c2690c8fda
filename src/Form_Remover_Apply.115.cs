/*
 * Removes the keyboard layouts that the methods name as Hungarian, Icelandic and Italian, working
 * on registry keys under HKEY_LOCAL_MACHINE\WR8_Software and WR8_System and on files under
 * relative Windows\System32 and Windows\SysWOW64 paths. Each method hands its work to shared
 * cleanup helpers through two fields, component_Removed and folder_Removed. It sets them before
 * each parameterless call, so the assignments just above a call decide what that call acts on.
 * When ActivateBootMount is checked, the same steps are repeated against the WR8_Boot_ keys
 * through the Boot_ helpers. Any exception ends the rest of that method and goes to
 * RemoverApply_Error. Progress is reported with totalCompo whether or not a step failed.
 */
#region Using directives

using System;
using System.Resources;
using System.Windows.Forms;

#endregion

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Runs the removal steps for the 040e identifiers and for the KBDHU.DLL and KBDHU1.DLL
        /// files. The steps run in a fixed order, and that order matters because several of them
        /// build on the value that component_Removed holds at that moment.
        /// </summary>
        void RemoveKeyboards_huHU()
        {
            // Compared against ActivateBootMount.Checked below, so the boot branch runs only when
            // the box is checked.
            bool mountLookup = true;
            Exception ex;
            string sMsg = null;

            ex = null;
            // A single try covers every step, so a failure in one helper skips all later steps of
            // this method, boot ones included.
            try
            {
                // For the value cleanup, component_Removed holds the item and folder_Removed holds
                // the key that contains it.
                component_Removed = "040E";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\MIME\\Database\\Rfc1766";
                Registry_Cleanup_Value();

                // The manifest step receives only component_Removed; the trailing underscore is
                // part of the string the helper is given.
                component_Removed = "040e_";
                Manifests_Cleanup();

                // Each file is handled twice, once per system folder. folder_Removed is built from
                // component_Removed, so the file name has to be assigned first.
                component_Removed = "KBDHU.DLL";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "KBDHU1.DLL";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                // The eight-digit layout id stays in component_Removed across the next four value
                // removals, which only change folder_Removed between ControlSet001 and
                // ControlSet002.
                component_Removed = "0000040e";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                Registry_Cleanup_Value();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                Registry_Cleanup_Value();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
                Registry_Cleanup_Value();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
                Registry_Cleanup_Value();

                // Builds the key path from the id still held in component_Removed, giving
                // ...\Keyboard Layouts\0000040e, and overwrites the field with that full path.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\" + component_Removed + "";
                Registry_Cleanup();

                // Resets the bare id, because after the line above component_Removed holds a full
                // path; without this, the next line would nest that whole path under Keyboard
                // Layouts.
                component_Removed = "0000040e";
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\" + component_Removed + "";
                Registry_Cleanup();

                // The second layout id repeats the same six steps: four value removals and two key
                // removals.
                component_Removed = "0001040e";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                Registry_Cleanup_Value();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                Registry_Cleanup_Value();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
                Registry_Cleanup_Value();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
                Registry_Cleanup_Value();

                // component_Removed still holds 0001040e from the start of this group, so the key
                // removed is ControlSet001\Control\Keyboard Layouts\0001040e.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\" + component_Removed + "";
                Registry_Cleanup();

                // The reset is again needed because the line above replaced the id with a full key
                // path.
                component_Removed = "0001040e";
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\" + component_Removed + "";
                Registry_Cleanup();


                // The boot branch mirrors every step above in the same order. The only differences
                // are the Boot_ helpers and the WR8_Boot_Software and WR8_Boot_System roots.
                if (ActivateBootMount.Checked == mountLookup)
                {
                    // Both fields are set again here because the last non-boot step left
                    // component_Removed holding a full key path.
                    component_Removed = "040E";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Classes\\MIME\\Database\\Rfc1766";
                    Boot_Registry_Cleanup_Value();

                    // Boot_Manifests_Cleanup receives the same prefix that Manifests_Cleanup got
                    // above.
                    component_Removed = "040e_";
                    Boot_Manifests_Cleanup();

                    // The file paths are the same relative strings as above, so any difference in
                    // target comes from the Boot_Files_Cleanup helper.
                    component_Removed = "KBDHU.DLL";
                    folder_Removed = "Windows\\System32\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                    Boot_Files_Cleanup();

                    component_Removed = "KBDHU1.DLL";
                    folder_Removed = "Windows\\System32\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                    Boot_Files_Cleanup();

                    // From here on, the layout id cycle is the same as in the non-boot section,
                    // but for the boot System root.
                    component_Removed = "0000040e";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet001\\Control\\Nls\\Locale";
                    Boot_Registry_Cleanup_Value();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet002\\Control\\Nls\\Locale";
                    Boot_Registry_Cleanup_Value();

                    // Uses the id 0000040e left by the step above to form the ControlSet001 key
                    // path.
                    component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet001\\Control\\Keyboard Layouts\\" + component_Removed + "";
                    Boot_Registry_Cleanup();

                    // Restores the bare id before it is joined to the ControlSet002 path.
                    component_Removed = "0000040e";
                    component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet002\\Control\\Keyboard Layouts\\" + component_Removed + "";
                    Boot_Registry_Cleanup();

                    // Second boot layout id. It passes through the same four value removals and
                    // two key removals as the first.
                    component_Removed = "0001040e";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet001\\Control\\Nls\\Locale";
                    Boot_Registry_Cleanup_Value();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet002\\Control\\Nls\\Locale";
                    Boot_Registry_Cleanup_Value();

                    // At this point component_Removed is 0001040e, so this targets the boot
                    // ControlSet001 key for that id.
                    component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet001\\Control\\Keyboard Layouts\\" + component_Removed + "";
                    Boot_Registry_Cleanup();

                    // Restores the bare id, since the line above replaced it with a full path.
                    component_Removed = "0001040e";
                    component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet002\\Control\\Keyboard Layouts\\" + component_Removed + "";
                    Boot_Registry_Cleanup();
                }

            }
            catch (Exception exp)
            {
                // The exception and its message are kept only in locals; the error reporting
                // itself goes through RemoverApply_Error, which takes no arguments.
                ex = exp;
                sMsg = "" + ex.Message + "";

                // Called once per failed method run, after whichever step threw; steps before it
                // have already taken effect.
                RemoverApply_Error();
            }

            // Runs after both success and failure, and it is outside the try, so an exception
            // thrown here is not caught in this method.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Same shape as the Hungarian method but with one layout id, 0000040f, and one file,
        /// KBDIC.DLL. It also adds ContentIndex and CLSID key removals to the non-boot section.
        /// </summary>
        void RemoveKeyboards_Icelandic()
        {
            bool mountLookup = true;
            Exception ex;
            string sMsg = null;

            ex = null;
            try
            {
                // Value cleanup under Rfc1766 for this method's four-character id.
                component_Removed = "040F";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\MIME\\Database\\Rfc1766";
                Registry_Cleanup_Value();

                // The manifest prefix is built from the same id in lower case with an underscore
                // appended.
                component_Removed = "040f_";
                Manifests_Cleanup();

                // One layout file, removed from both System32 and SysWOW64 in turn.
                component_Removed = "KBDIC.DLL";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                // Layout id kept in component_Removed through the four value removals that follow.
                component_Removed = "0000040f";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                Registry_Cleanup_Value();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                Registry_Cleanup_Value();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
                Registry_Cleanup_Value();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
                Registry_Cleanup_Value();

                // Joins the id still held in the field, giving ...\Keyboard Layouts\0000040f under
                // ControlSet001.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\" + component_Removed + "";
                Registry_Cleanup();

                // Bare id restored so that the ControlSet002 path is built from the id and not
                // from the previous full path.
                component_Removed = "0000040f";
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\" + component_Removed + "";
                Registry_Cleanup();

                // From here on, component_Removed is set to full key paths directly, so each
                // Registry_Cleanup call gets a complete path and needs no reset.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\ContentIndex\\Language\\Icelandic_Default";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\ContentIndex\\Language\\Icelandic_Default";
                Registry_Cleanup();

                // Each CLSID key is removed twice, once under Classes\CLSID and once under
                // Classes\Wow6432Node\CLSID.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{8E67B6EF-205D-490F-A004-7B04F8F65B62}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{8E67B6EF-205D-490F-A004-7B04F8F65B62}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{53DA1CBB-0F45-46A4-AA6E-47CAAD84C921}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{53DA1CBB-0F45-46A4-AA6E-47CAAD84C921}";
                Registry_Cleanup();


                // The boot branch here covers only the locale, manifest, file and layout steps;
                // the ContentIndex and CLSID keys removed above are not repeated for the boot
                // roots.
                if (ActivateBootMount.Checked == mountLookup)
                {
                    // Both fields are reassigned because component_Removed was left holding a
                    // CLSID key path.
                    component_Removed = "040F";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Classes\\MIME\\Database\\Rfc1766";
                    Boot_Registry_Cleanup_Value();

                    component_Removed = "040f_";
                    Boot_Manifests_Cleanup();

                    component_Removed = "KBDIC.DLL";
                    folder_Removed = "Windows\\System32\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                    Boot_Files_Cleanup();

                    // Layout id for the boot value removals under DosKeybCodes and Nls\Locale in
                    // both control sets.
                    component_Removed = "0000040f";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet001\\Control\\Nls\\Locale";
                    Boot_Registry_Cleanup_Value();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet002\\Control\\Nls\\Locale";
                    Boot_Registry_Cleanup_Value();

                    // Built from 0000040f, which is still held after the four boot value steps.
                    component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet001\\Control\\Keyboard Layouts\\" + component_Removed + "";
                    Boot_Registry_Cleanup();

                    // Reset before the ControlSet002 join, for the same reason as in the non-boot
                    // section.
                    component_Removed = "0000040f";
                    component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet002\\Control\\Keyboard Layouts\\" + component_Removed + "";
                    Boot_Registry_Cleanup();
                }

            }
            catch (Exception exp)
            {
                // As in the other methods, the caught exception goes no further than these locals.
                ex = exp;
                sMsg = "" + ex.Message + "";

                // Any step after the failing one, boot steps included, is skipped.
                RemoverApply_Error();
            }

            // Reports totalCompo whether the method finished or stopped on an error.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Same layout as the Hungarian method, with id 0410, layout ids 00000410 and 00010410, and
        /// files KBDIT.DLL and KBDIT142.DLL.
        /// </summary>
        void RemoveKeyboards_itIT()
        {
            bool mountLookup = true;
            Exception ex;
            string sMsg = null;

            ex = null;
            try
            {
                // Rfc1766 value cleanup for the four-character id.
                component_Removed = "0410";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\MIME\\Database\\Rfc1766";
                Registry_Cleanup_Value();

                // Manifest prefix for this id, with its trailing underscore.
                component_Removed = "0410_";
                Manifests_Cleanup();

                // First layout file; folder_Removed is built from it for each system folder.
                component_Removed = "KBDIT.DLL";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                // Second layout file, handled the same way in both folders.
                component_Removed = "KBDIT142.DLL";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                // First layout id, kept in the field across four value removals.
                component_Removed = "00000410";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                Registry_Cleanup_Value();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                Registry_Cleanup_Value();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
                Registry_Cleanup_Value();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
                Registry_Cleanup_Value();

                // Forms ControlSet001\Control\Keyboard Layouts\00000410 from the id still held.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\" + component_Removed + "";
                Registry_Cleanup();

                // Bare id restored before the ControlSet002 join.
                component_Removed = "00000410";
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\" + component_Removed + "";
                Registry_Cleanup();

                // Second layout id, handled by the same six-step cycle.
                component_Removed = "00010410";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                Registry_Cleanup_Value();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                Registry_Cleanup_Value();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
                Registry_Cleanup_Value();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
                Registry_Cleanup_Value();

                // component_Removed is 00010410 here, so this removes that id's ControlSet001
                // layout key.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\" + component_Removed + "";
                Registry_Cleanup();

                // Reset needed because the line above stored a full path in the field.
                component_Removed = "00010410";
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\" + component_Removed + "";
                Registry_Cleanup();


                // Repeats all of the non-boot steps above for the boot roots, and only when the
                // box is checked.
                if (ActivateBootMount.Checked == mountLookup)
                {
                    // The fields are set afresh because the last non-boot step left a full key
                    // path in component_Removed.
                    component_Removed = "0410";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Classes\\MIME\\Database\\Rfc1766";
                    Boot_Registry_Cleanup_Value();

                    component_Removed = "0410_";
                    Boot_Manifests_Cleanup();

                    // The same two files as above, passed to Boot_Files_Cleanup for each folder.
                    component_Removed = "KBDIT.DLL";
                    folder_Removed = "Windows\\System32\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                    Boot_Files_Cleanup();

                    component_Removed = "KBDIT142.DLL";
                    folder_Removed = "Windows\\System32\\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                    Boot_Files_Cleanup();

                    // First boot layout id for the DosKeybCodes and Locale values in both control
                    // sets.
                    component_Removed = "00000410";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet001\\Control\\Nls\\Locale";
                    Boot_Registry_Cleanup_Value();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet002\\Control\\Nls\\Locale";
                    Boot_Registry_Cleanup_Value();

                    // Joins 00000410 into the boot ControlSet001 key path.
                    component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet001\\Control\\Keyboard Layouts\\" + component_Removed + "";
                    Boot_Registry_Cleanup();

                    component_Removed = "00000410";
                    component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet002\\Control\\Keyboard Layouts\\" + component_Removed + "";
                    Boot_Registry_Cleanup();

                    // Second boot layout id, with the same four value removals followed by two key
                    // removals.
                    component_Removed = "00010410";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet001\\Control\\Nls\\Locale";
                    Boot_Registry_Cleanup_Value();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet002\\Control\\Nls\\Locale";
                    Boot_Registry_Cleanup_Value();

                    // Uses 00010410, still held from the group start, for the boot ControlSet001
                    // key.
                    component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet001\\Control\\Keyboard Layouts\\" + component_Removed + "";
                    Boot_Registry_Cleanup();

                    // Reset before the final join, since the field holds the previous full path.
                    component_Removed = "00010410";
                    component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet002\\Control\\Keyboard Layouts\\" + component_Removed + "";
                    Boot_Registry_Cleanup();
                }

            }
            catch (Exception exp)
            {
                // The message text is built but not passed on from here.
                ex = exp;
                sMsg = "" + ex.Message + "";

                // Error reporting for this method; earlier steps are not undone.
                RemoverApply_Error();
            }

            // Progress is reported with the same totalCompo value as the other two methods, on
            // success or after an error.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
