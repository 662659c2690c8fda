/*
 * Three methods of this form each strip one language's components by running the same kind of
 * steps in a fixed order. Their inputs go to helpers that take no arguments, through the shared
 * fields component_Removed and folder_Removed. Each assignment must therefore come right before
 * the helper call that is meant to see it. The steps cover language folders, manifests found by a
 * name fragment, files in named folders, registry keys and an Rfc1766 registry value. A second,
 * boot group of steps follows only when ActivateBootMount is checked, and progress is reported
 * with totalCompo at the end whether or not a step threw.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Runs the he-IL steps. Each helper is called in the order written, unless one of them
        /// throws.
        /// </summary>
        private void
        RemoveLanguages_heIL() // Removes Hebrew (IL)
        {
            // Always true, so the boot test below comes down to whether ActivateBootMount is
            // checked.
            bool Boot_Components_Removal = true;
            Exception exception = null;
            string exception_Message = null;
            try
            {
                // The mixed-case tag builds the folder paths. Every path is relative, with no
                // drive or root, and the tag is appended under five parent folders, with one
                // Folders_Cleanup call for each.
                component_Removed = "he-IL";
                folder_Removed = "Program Files\\Common Files\\microsoft shared\\ink\\" + component_Removed + "";
                Folders_Cleanup();
                folder_Removed = "Windows\\Boot\\EFI\\" + component_Removed + "";
                Folders_Cleanup();
                folder_Removed = "Windows\\Boot\\PCAT\\" + component_Removed + "";
                Folders_Cleanup();
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Folders_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Folders_Cleanup();

                // From here the lowercase tag and name fragments are used. Manifests_Cleanup runs
                // once per fragment, three times for Hebrew.
                component_Removed = "he-il";
                Manifests_Cleanup();
                component_Removed = "hebrew";
                Manifests_Cleanup();
                component_Removed = "predictionengine.he_";
                Manifests_Cleanup();

                component_Removed = "he-il";
                // Files_Cleanup gets winsxs\\FileMaps as its folder and he-il as the fragment.
                folder_Removed = "Windows\\winsxs\\FileMaps";
                Files_Cleanup();

                // Recursive file passes. Each one pairs a fragment with its own folder, and both
                // fields are set again before every call.
                component_Removed = "he-il";
                folder_Removed = "Windows\\BitLockerDiscoveryVolumeContents";
                Files_Cleanup_Recursive();
                component_Removed = "7he.";
                folder_Removed = "Windows\\Globalization\\ELS";
                Files_Cleanup_Recursive();
                component_Removed = "lm.he";
                folder_Removed = "Windows\\SKB\\LanguageModels";
                Files_Cleanup_Recursive();

                // Registry_Cleanup takes the full key path in component_Removed, not in
                // folder_Removed. Each CLSID appears twice, once under Classes and once under
                // Wow6432Node.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\ContentIndex\\Language\\Hebrew_Default";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{E58FA315-E206-4CA4-81CE-F34E18E672C9}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{E58FA315-E206-4CA4-81CE-F34E18E672C9}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{E5B2CB7A-FD35-4D4B-A147-176FEB42244B}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{E5B2CB7A-FD35-4D4B-A147-176FEB42244B}";
                Registry_Cleanup();

                // For the value step the roles swap: folder_Removed holds the key path and
                // component_Removed holds 040D.
                component_Removed = "040D";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\MIME\\Database\\Rfc1766";
                Registry_Cleanup_Value();

                // The boot group is decided by the checkbox state at the moment this line runs.
                if (ActivateBootMount.Checked == Boot_Components_Removal)
                {

                    // The boot folder list differs from the one above: PXE takes the place of
                    // PCAT, and the ink and SysWOW64 folders are not visited.
                    component_Removed = "he-IL";
                    folder_Removed = "Windows\\Boot\\EFI\\" + component_Removed + "";
                    Boot_Folders_Cleanup();
                    folder_Removed = "Windows\\Boot\\PXE\\" + component_Removed + "";
                    Boot_Folders_Cleanup();
                    folder_Removed = "Windows\\System32\\" + component_Removed + "";
                    Boot_Folders_Cleanup();

                    component_Removed = "he-il";
                    Boot_Manifests_Cleanup();
                    component_Removed = "hebrew";
                    Boot_Manifests_Cleanup();

                    // Only folder_Removed is set here, so component_Removed still holds hebrew
                    // from the last manifest call.
                    folder_Removed = "Windows\\winsxs\\FileMaps";
                    Boot_Files_Cleanup_Recursive();

                    // The same 040D value as in the main group, but under the WR8_Boot_Software
                    // key.
                    component_Removed = "040D";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Classes\\MIME\\Database\\Rfc1766";
                    Boot_Registry_Cleanup_Value();
                }
            }
            catch (Exception e)
            {
                // An exception from any step lands here and skips every later step for this
                // language, the boot group included.
                exception = e;
                exception_Message = "" + e.Message + "";
                RemoverApply_Error();
            }
            // This line sits after the try/catch, so totalCompo is reported both after success and
            // after RemoverApply_Error.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Same sequence as the Hebrew method, using hu-HU tags. The differences are noted where
        /// they occur.
        /// </summary>
        private void
        RemoveLanguages_huHU() // Removes Hungarian (HU)
        {
            // Always true, as in the other methods.
            bool Boot_Components_Removal = true;
            Exception exception = null;
            string exception_Message = null;
            try
            {
                // The five Folders_Cleanup calls use the same parent folders as the Hebrew method.
                component_Removed = "hu-HU";
                folder_Removed = "Program Files\\Common Files\\microsoft shared\\ink\\" + component_Removed + "";
                Folders_Cleanup();
                folder_Removed = "Windows\\Boot\\EFI\\" + component_Removed + "";
                Folders_Cleanup();
                folder_Removed = "Windows\\Boot\\PCAT\\" + component_Removed + "";
                Folders_Cleanup();
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Folders_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Folders_Cleanup();

                // Only two manifest fragments here, with no prediction engine fragment.
                component_Removed = "hu-hu";
                Manifests_Cleanup();
                component_Removed = "hungarian";
                Manifests_Cleanup();

                component_Removed = "hu-hu";
                folder_Removed = "Windows\\winsxs\\FileMaps";
                Files_Cleanup();

                component_Removed = "hu-hu";
                folder_Removed = "Windows\\BitLockerDiscoveryVolumeContents";
                Files_Cleanup_Recursive();
                // No language model pass follows, unlike in the Hebrew and Italian methods.
                component_Removed = "7hu.";
                folder_Removed = "Windows\\Globalization\\ELS";
                Files_Cleanup_Recursive();

                // An extra Files_Cleanup pass with prm000e.dll as the fragment. folder_Removed
                // appends that same name to the System32 path, giving
                // Windows\\System32\\prm000e.dll.
                component_Removed = "prm000e.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                // The key and CLSID pattern matches the Hebrew method, with its own key name and
                // identifiers.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\ContentIndex\\Language\\Hungarian_Default";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{1719364F-1009-4F3F-A6F9-975CA0568D68}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{1719364F-1009-4F3F-A6F9-975CA0568D68}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{D9E859EA-9C2B-4916-9B39-BCF2BBD50B63}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{D9E859EA-9C2B-4916-9B39-BCF2BBD50B63}";
                Registry_Cleanup();

                // The value name passed to Registry_Cleanup_Value is 040E.
                component_Removed = "040E";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\MIME\\Database\\Rfc1766";
                Registry_Cleanup_Value();

                if (ActivateBootMount.Checked == Boot_Components_Removal)
                {

                    // The boot folders are the same three as in the Hebrew boot group.
                    component_Removed = "hu-HU";
                    folder_Removed = "Windows\\Boot\\EFI\\" + component_Removed + "";
                    Boot_Folders_Cleanup();
                    folder_Removed = "Windows\\Boot\\PXE\\" + component_Removed + "";
                    Boot_Folders_Cleanup();
                    folder_Removed = "Windows\\System32\\" + component_Removed + "";
                    Boot_Folders_Cleanup();

                    // Only one boot manifest call, so the recursive FileMaps pass below sees hu-hu
                    // in component_Removed.
                    component_Removed = "hu-hu";
                    Boot_Manifests_Cleanup();

                    folder_Removed = "Windows\\winsxs\\FileMaps";
                    Boot_Files_Cleanup_Recursive();

                    component_Removed = "040E";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Classes\\MIME\\Database\\Rfc1766";
                    Boot_Registry_Cleanup_Value();
                }
            }
            catch (Exception e)
            {
                // Same handling as the other methods: the remaining steps are skipped and
                // RemoverApply_Error is called.
                exception = e;
                exception_Message = "" + e.Message + "";
                RemoverApply_Error();
            }
            // Reached after both success and failure.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Italian follows the Hebrew layout step for step, including the prediction engine and
        /// language model passes.
        /// </summary>
        private void
        RemoveLanguages_itIT() // Removes Italian (IT)
        {
            // Always true, so only the checkbox decides the boot group.
            bool Boot_Components_Removal = true;
            Exception exception = null;
            string exception_Message = null;
            try
            {
                component_Removed = "it-IT";
                folder_Removed = "Program Files\\Common Files\\microsoft shared\\ink\\" + component_Removed + "";
                Folders_Cleanup();
                folder_Removed = "Windows\\Boot\\EFI\\" + component_Removed + "";
                Folders_Cleanup();
                folder_Removed = "Windows\\Boot\\PCAT\\" + component_Removed + "";
                Folders_Cleanup();
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Folders_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Folders_Cleanup();

                // Three manifest fragments: the lowercase tag, the language name and the
                // prediction engine prefix.
                component_Removed = "it-it";
                Manifests_Cleanup();
                component_Removed = "italian";
                Manifests_Cleanup();
                component_Removed = "predictionengine.it_";
                Manifests_Cleanup();

                component_Removed = "it-it";
                folder_Removed = "Windows\\winsxs\\FileMaps";
                Files_Cleanup();

                component_Removed = "it-it";
                folder_Removed = "Windows\\BitLockerDiscoveryVolumeContents";
                Files_Cleanup_Recursive();
                component_Removed = "7it.";
                folder_Removed = "Windows\\Globalization\\ELS";
                Files_Cleanup_Recursive();
                // The language model pass uses the lm.it fragment in Windows\\SKB\\LanguageModels.
                component_Removed = "lm.it";
                folder_Removed = "Windows\\SKB\\LanguageModels";
                Files_Cleanup_Recursive();

                // The ContentIndex key here ends in Italian_Italian rather than a _Default suffix.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\ContentIndex\\Language\\Italian_Italian";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{52BE2F87-1638-408A-9A98-74239B0B7DB5}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{52BE2F87-1638-408A-9A98-74239B0B7DB5}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{7E352021-69D6-4553-86AC-430B0D8FF913}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{7E352021-69D6-4553-86AC-430B0D8FF913}";
                Registry_Cleanup();

                // The value name passed to Registry_Cleanup_Value is 0410.
                component_Removed = "0410";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\MIME\\Database\\Rfc1766";
                Registry_Cleanup_Value();

                if (ActivateBootMount.Checked == Boot_Components_Removal)
                {

                    component_Removed = "it-IT";
                    folder_Removed = "Windows\\Boot\\EFI\\" + component_Removed + "";
                    Boot_Folders_Cleanup();
                    folder_Removed = "Windows\\Boot\\PXE\\" + component_Removed + "";
                    Boot_Folders_Cleanup();
                    folder_Removed = "Windows\\System32\\" + component_Removed + "";
                    Boot_Folders_Cleanup();

                    // After these two manifest calls, component_Removed holds italian when the
                    // recursive FileMaps pass runs.
                    component_Removed = "it-it";
                    Boot_Manifests_Cleanup();
                    component_Removed = "italian";
                    Boot_Manifests_Cleanup();

                    folder_Removed = "Windows\\winsxs\\FileMaps";
                    Boot_Files_Cleanup_Recursive();

                    // Boot copy of the value step, under WR8_Boot_Software.
                    component_Removed = "0410";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Classes\\MIME\\Database\\Rfc1766";
                    Boot_Registry_Cleanup_Value();
                }
            }
            catch (Exception e)
            {
                // A failure here skips the remaining Italian steps in the same way as in the other
                // two methods.
                exception = e;
                exception_Message = "" + e.Message + "";
                RemoverApply_Error();
            }
            // The progress report runs last, whatever the outcome.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
