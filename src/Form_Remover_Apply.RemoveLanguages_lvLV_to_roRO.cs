/*
 * Removes language resources from a Windows image, one language tag per method, using a set of
 * cleanup helpers that take no arguments. Each helper works from the shared fields
 * component_Removed and folder_Removed, so every assignment must come before the call it feeds.
 * Every method runs the same sequence: language folders, component manifests, matching files,
 * registry keys, and one value under MIME\Database\Rfc1766. When the ActivateBootMount box is
 * checked, a shorter pass repeats this with the Boot_ helpers. An exception skips the rest of that
 * language and goes to RemoverApply_Error; progress is then reported through bGW_RemoverApply
 * whether or not the steps succeeded.
 */
using System;
using System.Windows.Forms;
using System.Xml.XPath;
using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Removes the lv-LV language. The mixed-case tag builds folder paths, and the lowercase
        /// tag is the text that manifest and file-map cleanup match on.
        /// </summary>
        private void RemoveLanguages_lvLV()
        {
            Exception exc = null;
            string errorMessage = null;
            try
            {
                // Sets the tag first because the folder path below is built from it. The
                // Folders_Cleanup call on the next line then works on the ink folder named after
                // the tag.
                component_Removed = @"lv-LV"; folder_Removed = @"Program Files\Common Files\microsoft shared\ink\" + component_Removed + "";
                Folders_Cleanup();
                // component_Removed still holds lv-LV from the first assignment, so only
                // folder_Removed changes between these folder cleanups. Each path is written
                // without a drive letter.
                folder_Removed = @"Windows\Boot\EFI\" + component_Removed + ""; Folders_Cleanup();
                folder_Removed = @"Windows\Boot\PCAT\" + component_Removed + ""; Folders_Cleanup();
                folder_Removed = @"Windows\System32\" + component_Removed + ""; Folders_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + ""; Folders_Cleanup();

                // Manifests_Cleanup is called without setting folder_Removed, so only
                // component_Removed is changed for this step. It switches to the all-lowercase tag
                // here.
                component_Removed = @"lv-lv"; Manifests_Cleanup();

                // Files_Cleanup is the non-recursive call, used here for the FileMaps folder. The
                // BitLocker folder on the next line uses the recursive variant.
                component_Removed = @"lv-lv"; folder_Removed = @"Windows\winsxs\FileMaps"; Files_Cleanup();
                component_Removed = @"lv-lv"; folder_Removed = @"Windows\BitLockerDiscoveryVolumeContents"; Files_Cleanup_Recursive();

                // For Registry_Cleanup the whole registry key path goes in component_Removed, and
                // folder_Removed is not reassigned. Keys sit under HKEY_LOCAL_MACHINE in the
                // WR8_System and WR8_Software roots.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\ContentIndex\Language\Latvian_Default"; Registry_Cleanup();
                // Each CLSID is removed twice, once under Classes\CLSID and once under
                // Classes\Wow6432Node\CLSID, the key that holds the 32-bit registry view on 64-bit
                // Windows.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{9D0EAB8C-8EF4-4020-B867-2B1E04E4B8E5}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{9D0EAB8C-8EF4-4020-B867-2B1E04E4B8E5}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{C700F6EF-A80F-4B24-922A-32308B6FF0C3}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{C700F6EF-A80F-4B24-922A-32308B6FF0C3}"; Registry_Cleanup();

                // The roles of the fields swap for Registry_Cleanup_Value. folder_Removed carries
                // a registry key path, not a folder, and component_Removed carries the short name
                // that Registry_Cleanup_Value receives alongside it.
                component_Removed = @"0426"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                Registry_Cleanup_Value();

                // The boot pass runs only when this checkbox is ticked. It repeats a subset of the
                // steps above with the Boot_ helpers.
                if (ActivateBootMount.Checked)
                {
                    // The boot pass uses Boot\EFI, Boot\PXE and System32. It leaves out the ink
                    // folder, Boot\PCAT and SysWOW64, which the main pass covers.
                    component_Removed = @"lv-LV"; folder_Removed = @"Windows\Boot\EFI\" + component_Removed + ""; Boot_Folders_Cleanup();
                    folder_Removed = @"Windows\Boot\PXE\" + component_Removed + ""; Boot_Folders_Cleanup();
                    folder_Removed = @"Windows\System32\" + component_Removed + ""; Boot_Folders_Cleanup();

                    component_Removed = @"lv-lv"; Boot_Manifests_Cleanup();

                    // In the boot pass, FileMaps is cleaned with the recursive
                    // Boot_Files_Cleanup_Recursive. The main pass uses the flat Files_Cleanup for
                    // the same folder.
                    component_Removed = @"lv-lv"; folder_Removed = @"Windows\winsxs\FileMaps"; Boot_Files_Cleanup_Recursive();

                    // Uses the same value name as the main pass, but under the WR8_Boot_Software
                    // root instead of WR8_Software.
                    component_Removed = @"0426"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                    Boot_Registry_Cleanup_Value();
                }
            }
            catch (Exception exc1) { exc = exc1; errorMessage += "" + exc.Message + ""; RemoverApply_Error(); }
            // Sits after the try/catch, so it runs after a normal finish and also after an error
            // has been handed to RemoverApply_Error. It passes the current totalCompo as the
            // progress value.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Removes the lt-LT language with the same steps, field roles and boot-pass condition as
        /// the lv-LV method. Only the tag, the CLSIDs, the content-index key and the Rfc1766 value
        /// name differ.
        /// </summary>
        private void RemoveLanguages_ltLT()
        {
            Exception exc = null;
            string errorMessage = null;
            try
            {
                // The mixed-case tag is assigned first because the ink folder path is built from
                // it.
                component_Removed = @"lt-LT"; folder_Removed = @"Program Files\Common Files\microsoft shared\ink\" + component_Removed + "";
                Folders_Cleanup();
                folder_Removed = @"Windows\Boot\EFI\" + component_Removed + ""; Folders_Cleanup();
                folder_Removed = @"Windows\Boot\PCAT\" + component_Removed + ""; Folders_Cleanup();
                folder_Removed = @"Windows\System32\" + component_Removed + ""; Folders_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + ""; Folders_Cleanup();

                // Manifest matching uses the lowercase tag, with no extra manifest patterns for
                // this language.
                component_Removed = @"lt-lt"; Manifests_Cleanup();

                component_Removed = @"lt-lt"; folder_Removed = @"Windows\winsxs\FileMaps"; Files_Cleanup();
                component_Removed = @"lt-lt"; folder_Removed = @"Windows\BitLockerDiscoveryVolumeContents"; Files_Cleanup_Recursive();

                // The content-index key name and the two CLSIDs below are specific to this
                // language. Each CLSID is again removed in both registry views.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\ContentIndex\Language\Lithuanian_Default"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{E1E0A883-AB68-4C6C-9C8C-808AF2BA4CBA}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{E1E0A883-AB68-4C6C-9C8C-808AF2BA4CBA}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{1C0D39B2-C788-40D2-B062-FDF8293D7BC6}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{1C0D39B2-C788-40D2-B062-FDF8293D7BC6}"; Registry_Cleanup();

                // folder_Removed holds the Rfc1766 key path and component_Removed the value name,
                // as in the other methods.
                component_Removed = @"0427"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                Registry_Cleanup_Value();

                // Boot-only steps follow, using the same folder set as in the other methods: EFI,
                // PXE and System32.
                if (ActivateBootMount.Checked)
                {
                    component_Removed = @"lt-LT"; folder_Removed = @"Windows\Boot\EFI\" + component_Removed + ""; Boot_Folders_Cleanup();
                    folder_Removed = @"Windows\Boot\PXE\" + component_Removed + ""; Boot_Folders_Cleanup();
                    folder_Removed = @"Windows\System32\" + component_Removed + ""; Boot_Folders_Cleanup();

                    component_Removed = @"lt-lt"; Boot_Manifests_Cleanup();

                    component_Removed = @"lt-lt"; folder_Removed = @"Windows\winsxs\FileMaps"; Boot_Files_Cleanup_Recursive();

                    component_Removed = @"0427"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                    Boot_Registry_Cleanup_Value();
                }
            }
            catch (Exception exc1) { exc = exc1; errorMessage += "" + exc.Message + ""; RemoverApply_Error(); }
            // Reports progress whether or not the try block completed.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Removes the nb-NO language. Beyond the common steps, it adds two extra manifest patterns
        /// and two ELS file patterns.
        /// </summary>
        private void RemoveLanguages_nbNO()
        {
            Exception exc = null;
            string errorMessage = null;
            try
            {
                // Tag first, then the ink folder path derived from it. Later folder paths in this
                // block reuse the same tag.
                component_Removed = @"nb-NO"; folder_Removed = @"Program Files\Common Files\microsoft shared\ink\" + component_Removed + "";
                Folders_Cleanup();
                folder_Removed = @"Windows\Boot\EFI\" + component_Removed + ""; Folders_Cleanup();
                folder_Removed = @"Windows\Boot\PCAT\" + component_Removed + ""; Folders_Cleanup();
                folder_Removed = @"Windows\System32\" + component_Removed + ""; Folders_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + ""; Folders_Cleanup();

                // Three Manifests_Cleanup calls run in a row, each with a different match string
                // in component_Removed. Each string's cleanup runs only after the previous call
                // has returned.
                component_Removed = @"nb-no"; Manifests_Cleanup();
                component_Removed = @"nynorsk"; Manifests_Cleanup();
                component_Removed = @"bokmaal"; Manifests_Cleanup();

                // These lines change both fields on each call, because the search folder differs
                // between the FileMaps, BitLocker and ELS steps.
                component_Removed = @"nb-no"; folder_Removed = @"Windows\winsxs\FileMaps"; Files_Cleanup();
                component_Removed = @"nb-no"; folder_Removed = @"Windows\BitLockerDiscoveryVolumeContents"; Files_Cleanup_Recursive();
                // The ELS patterns are fragments ending in a dot rather than a language tag, and
                // both are searched recursively under Windows\Globalization\ELS.
                component_Removed = @"7nn."; folder_Removed = @"Windows\Globalization\ELS"; Files_Cleanup_Recursive();
                component_Removed = @"7nb."; folder_Removed = @"Windows\Globalization\ELS"; Files_Cleanup_Recursive();

                // The content-index key for this language has a name other than the Latvian,
                // Lithuanian and Polish ones, which end in _Default.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\ContentIndex\Language\Norwegian_Bokmal"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{86781CF9-799C-4CFF-9AA5-43F4C23FF866}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{86781CF9-799C-4CFF-9AA5-43F4C23FF866}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{A9C6B8DD-3CBB-44CB-AA44-4B1C0DBB404D}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{A9C6B8DD-3CBB-44CB-AA44-4B1C0DBB404D}"; Registry_Cleanup();

                component_Removed = @"0414"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                Registry_Cleanup_Value();

                // The boot pass cleans only the nb-no manifests. The nynorsk and bokmaal patterns
                // are used in the main pass alone.
                if (ActivateBootMount.Checked)
                {
                    component_Removed = @"nb-NO"; folder_Removed = @"Windows\Boot\EFI\" + component_Removed + ""; Boot_Folders_Cleanup();
                    folder_Removed = @"Windows\Boot\PXE\" + component_Removed + ""; Boot_Folders_Cleanup();
                    folder_Removed = @"Windows\System32\" + component_Removed + ""; Boot_Folders_Cleanup();

                    component_Removed = @"nb-no"; Boot_Manifests_Cleanup();

                    component_Removed = @"nb-no"; folder_Removed = @"Windows\winsxs\FileMaps"; Boot_Files_Cleanup_Recursive();

                    component_Removed = @"0414"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                    Boot_Registry_Cleanup_Value();
                }
            }
            catch (Exception exc1) { exc = exc1; errorMessage += "" + exc.Message + ""; RemoverApply_Error(); }
            // Reports progress after the try/catch regardless of outcome.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Removes the pl-PL language. This method has the longest file section: manifest patterns,
        /// ELS and language-model files, and one named DLL in System32.
        /// </summary>
        private void RemoveLanguages_plPL()
        {
            Exception exc = null;
            string errorMessage = null;
            try
            {
                // The mixed-case tag builds the five folder paths that follow.
                component_Removed = @"pl-PL"; folder_Removed = @"Program Files\Common Files\microsoft shared\ink\" + component_Removed + "";
                Folders_Cleanup();
                folder_Removed = @"Windows\Boot\EFI\" + component_Removed + ""; Folders_Cleanup();
                folder_Removed = @"Windows\Boot\PCAT\" + component_Removed + ""; Folders_Cleanup();
                folder_Removed = @"Windows\System32\" + component_Removed + ""; Folders_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + ""; Folders_Cleanup();

                // Three manifest match strings are used: the tag, a word pattern, and a prefix
                // ending in an underscore.
                component_Removed = @"pl-pl"; Manifests_Cleanup();
                component_Removed = @"polish"; Manifests_Cleanup();
                component_Removed = @"predictionengine.pl_"; Manifests_Cleanup();

                component_Removed = @"pl-pl"; folder_Removed = @"Windows\winsxs\FileMaps"; Files_Cleanup();
                component_Removed = @"pl-pl"; folder_Removed = @"Windows\BitLockerDiscoveryVolumeContents"; Files_Cleanup_Recursive();
                // The ELS and SKB\LanguageModels steps search recursively for name fragments
                // instead of the plain tag.
                component_Removed = @"7pl."; folder_Removed = @"Windows\Globalization\ELS"; Files_Cleanup_Recursive();
                component_Removed = @"lm.pl"; folder_Removed = @"Windows\SKB\LanguageModels"; Files_Cleanup_Recursive();
                // Here folder_Removed is set to the full path of the DLL itself, built from
                // component_Removed, rather than to a containing folder as in the other
                // Files_Cleanup calls.
                component_Removed = @"prm0015.dll"; folder_Removed = @"Windows\System32\" + component_Removed + "";
                Files_Cleanup();

                // Registry removal follows the same pattern: one content-index key, then two
                // CLSIDs in both registry views.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\ContentIndex\Language\Polish_Default"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{C6C0D6F7-7BFD-4D5B-B106-E01CD098229C}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{C6C0D6F7-7BFD-4D5B-B106-E01CD098229C}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{8920EB24-620E-4671-AFC9-CBAF732D6737}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{8920EB24-620E-4671-AFC9-CBAF732D6737}"; Registry_Cleanup();

                component_Removed = @"0415"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                Registry_Cleanup_Value();

                // The boot pass repeats two of the three manifest patterns. The predictionengine
                // prefix is cleaned only in the main pass.
                if (ActivateBootMount.Checked)
                {
                    component_Removed = @"pl-PL"; folder_Removed = @"Windows\Boot\EFI\" + component_Removed + ""; Boot_Folders_Cleanup();
                    folder_Removed = @"Windows\Boot\PXE\" + component_Removed + ""; Boot_Folders_Cleanup();
                    folder_Removed = @"Windows\System32\" + component_Removed + ""; Boot_Folders_Cleanup();

                    component_Removed = @"pl-pl"; Boot_Manifests_Cleanup();
                    component_Removed = @"polish"; Boot_Manifests_Cleanup();

                    component_Removed = @"pl-pl"; folder_Removed = @"Windows\winsxs\FileMaps"; Boot_Files_Cleanup_Recursive();

                    component_Removed = @"0415"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                    Boot_Registry_Cleanup_Value();
                }
            }
            catch (Exception exc1) { exc = exc1; errorMessage += "" + exc.Message + ""; RemoverApply_Error(); }
            // Reports progress after success or after the error handler.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Removes the pt-BR language. Its extra manifest pattern, tuguese, is shared with the
        /// pt-PT method.
        /// </summary>
        private void RemoveLanguages_ptBR()
        {
            Exception exc = null;
            string errorMessage = null;
            try
            {
                // The tag in mixed case drives the folder paths for this block.
                component_Removed = @"pt-BR"; folder_Removed = @"Program Files\Common Files\microsoft shared\ink\" + component_Removed + "";
                Folders_Cleanup();
                folder_Removed = @"Windows\Boot\EFI\" + component_Removed + ""; Folders_Cleanup();
                folder_Removed = @"Windows\Boot\PCAT\" + component_Removed + ""; Folders_Cleanup();
                folder_Removed = @"Windows\System32\" + component_Removed + ""; Folders_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + ""; Folders_Cleanup();

                // The second pattern is the fragment tuguese, used as written. Any manifest
                // cleanup it triggers here also runs for the pt-PT method.
                component_Removed = @"pt-br"; Manifests_Cleanup();
                component_Removed = @"tuguese"; Manifests_Cleanup();

                component_Removed = @"pt-br"; folder_Removed = @"Windows\winsxs\FileMaps"; Files_Cleanup();
                component_Removed = @"pt-br"; folder_Removed = @"Windows\BitLockerDiscoveryVolumeContents"; Files_Cleanup_Recursive();
                // ELS and language-model fragments for this language keep the mixed-case tag
                // inside them, unlike the lowercase FileMaps and BitLocker patterns just above.
                component_Removed = @"7pt-BR."; folder_Removed = @"Windows\Globalization\ELS"; Files_Cleanup_Recursive();
                component_Removed = @"lm.pt-BR"; folder_Removed = @"Windows\SKB\LanguageModels"; Files_Cleanup_Recursive();

                // The content-index key, the CLSIDs and the Rfc1766 value name are the parts that
                // tell pt-BR apart from pt-PT.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\ContentIndex\Language\Portuguese_Brazil"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{DC4701DE-1014-44CC-85A6-253F2B30FB9E}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{DC4701DE-1014-44CC-85A6-253F2B30FB9E}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{A25A5CCD-80F4-4E02-AADD-7F39CC55E737}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{A25A5CCD-80F4-4E02-AADD-7F39CC55E737}"; Registry_Cleanup();

                component_Removed = @"0416"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                Registry_Cleanup_Value();

                // The boot pass repeats both manifest patterns, pt-br and tuguese.
                if (ActivateBootMount.Checked)
                {
                    component_Removed = @"pt-BR"; folder_Removed = @"Windows\Boot\EFI\" + component_Removed + ""; Boot_Folders_Cleanup();
                    folder_Removed = @"Windows\Boot\PXE\" + component_Removed + ""; Boot_Folders_Cleanup();
                    folder_Removed = @"Windows\System32\" + component_Removed + ""; Boot_Folders_Cleanup();

                    component_Removed = @"pt-br"; Boot_Manifests_Cleanup();
                    component_Removed = @"tuguese"; Boot_Manifests_Cleanup();

                    component_Removed = @"pt-br"; folder_Removed = @"Windows\winsxs\FileMaps"; Boot_Files_Cleanup_Recursive();

                    component_Removed = @"0416"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                    Boot_Registry_Cleanup_Value();
                }
            }
            catch (Exception exc1) { exc = exc1; errorMessage += "" + exc.Message + ""; RemoverApply_Error(); }
            // Reports progress after the try/catch whatever the result.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Removes the pt-PT language. It shares the tuguese manifest pattern with pt-BR and adds
        /// its own prediction-engine prefix.
        /// </summary>
        private void RemoveLanguages_ptPT()
        {
            Exception exc = null;
            string errorMessage = null;
            try
            {
                // The tag sets the ink folder path, and the lines after it reuse that tag for the
                // other folders.
                component_Removed = @"pt-PT"; folder_Removed = @"Program Files\Common Files\microsoft shared\ink\" + component_Removed + "";
                Folders_Cleanup();
                folder_Removed = @"Windows\Boot\EFI\" + component_Removed + ""; Folders_Cleanup();
                folder_Removed = @"Windows\Boot\PCAT\" + component_Removed + ""; Folders_Cleanup();
                folder_Removed = @"Windows\System32\" + component_Removed + ""; Folders_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + ""; Folders_Cleanup();

                // Three manifest patterns run in order: the tag, the shared tuguese fragment, and
                // a prefix ending in an underscore.
                component_Removed = @"pt-pt"; Manifests_Cleanup();
                component_Removed = @"tuguese"; Manifests_Cleanup();
                component_Removed = @"predictionengine.pt_"; Manifests_Cleanup();

                component_Removed = @"pt-pt"; folder_Removed = @"Windows\winsxs\FileMaps"; Files_Cleanup();
                component_Removed = @"pt-pt"; folder_Removed = @"Windows\BitLockerDiscoveryVolumeContents"; Files_Cleanup_Recursive();
                // The ELS and SKB fragments use the pt-PT tag, so they match different file names
                // from the pt-BR method's patterns.
                component_Removed = @"7pt-PT."; folder_Removed = @"Windows\Globalization\ELS"; Files_Cleanup_Recursive();
                component_Removed = @"lm.pt-PT"; folder_Removed = @"Windows\SKB\LanguageModels"; Files_Cleanup_Recursive();

                // The key and CLSIDs in this group belong to this method alone, each CLSID removed
                // from both registry views.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\ContentIndex\Language\Portuguese_Portugal"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{7AE7416D-AD97-4A4B-B5AC-B3CA7865AFBE}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{7AE7416D-AD97-4A4B-B5AC-B3CA7865AFBE}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{C4BF21DA-F1E5-4C7F-A611-2698645B19EF}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{C4BF21DA-F1E5-4C7F-A611-2698645B19EF}"; Registry_Cleanup();

                component_Removed = @"0816"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                Registry_Cleanup_Value();

                // The boot pass repeats the tag and tuguese patterns but not the predictionengine
                // prefix.
                if (ActivateBootMount.Checked)
                {
                    component_Removed = @"pt-PT"; folder_Removed = @"Windows\Boot\EFI\" + component_Removed + ""; Boot_Folders_Cleanup();
                    folder_Removed = @"Windows\Boot\PXE\" + component_Removed + ""; Boot_Folders_Cleanup();
                    folder_Removed = @"Windows\System32\" + component_Removed + ""; Boot_Folders_Cleanup();

                    component_Removed = @"pt-pt"; Boot_Manifests_Cleanup();
                    component_Removed = @"tuguese"; Boot_Manifests_Cleanup();

                    component_Removed = @"pt-pt"; folder_Removed = @"Windows\winsxs\FileMaps"; Boot_Files_Cleanup_Recursive();

                    component_Removed = @"0816"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                    Boot_Registry_Cleanup_Value();
                }
            }
            catch (Exception exc1) { exc = exc1; errorMessage += "" + exc.Message + ""; RemoverApply_Error(); }
            // Progress is reported after both the normal and the error path.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Removes the ro-RO language with the common steps plus two extra manifest patterns, all
        /// of which are repeated in the boot pass.
        /// </summary>
        private void RemoveLanguages_roRO()
        {
            Exception exc = null;
            string errorMessage = null;
            try
            {
                // The mixed-case tag is assigned first because each folder path below is built
                // from it.
                component_Removed = @"ro-RO"; folder_Removed = @"Program Files\Common Files\microsoft shared\ink\" + component_Removed + "";
                Folders_Cleanup();
                folder_Removed = @"Windows\Boot\EFI\" + component_Removed + ""; Folders_Cleanup();
                folder_Removed = @"Windows\Boot\PCAT\" + component_Removed + ""; Folders_Cleanup();
                folder_Removed = @"Windows\System32\" + component_Removed + ""; Folders_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + ""; Folders_Cleanup();

                // Three manifest match strings are used. The last one is used exactly as written,
                // dots included.
                component_Removed = @"ro-ro"; Manifests_Cleanup();
                component_Removed = @"romanian"; Manifests_Cleanup();
                component_Removed = @"windows-s..omanian"; Manifests_Cleanup();

                // Only the FileMaps and BitLocker file steps run for this language. It has no ELS
                // or language-model steps.
                component_Removed = @"ro-ro"; folder_Removed = @"Windows\winsxs\FileMaps"; Files_Cleanup();
                component_Removed = @"ro-ro"; folder_Removed = @"Windows\BitLockerDiscoveryVolumeContents"; Files_Cleanup_Recursive();

                // The registry section follows the same shape: a content-index key, then two
                // CLSIDs removed from both the native and the Wow6432Node views.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\ContentIndex\Language\Romanian_Default"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{610133F4-ED38-42E7-9C18-EB2A8F76B99A}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{610133F4-ED38-42E7-9C18-EB2A8F76B99A}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{D0458F37-2228-4FC7-9E66-34133DF4C929}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{D0458F37-2228-4FC7-9E66-34133DF4C929}"; Registry_Cleanup();

                component_Removed = @"0418"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                Registry_Cleanup_Value();

                // Unlike the Polish and Portuguese methods, this boot pass repeats all three
                // manifest patterns used in the main pass.
                if (ActivateBootMount.Checked)
                {
                    component_Removed = @"ro-RO"; folder_Removed = @"Windows\Boot\EFI\" + component_Removed + ""; Boot_Folders_Cleanup();
                    folder_Removed = @"Windows\Boot\PXE\" + component_Removed + ""; Boot_Folders_Cleanup();
                    folder_Removed = @"Windows\System32\" + component_Removed + ""; Boot_Folders_Cleanup();

                    component_Removed = @"ro-ro"; Boot_Manifests_Cleanup();
                    component_Removed = @"romanian"; Boot_Manifests_Cleanup();
                    component_Removed = @"windows-s..omanian"; Boot_Manifests_Cleanup();

                    component_Removed = @"ro-ro"; folder_Removed = @"Windows\winsxs\FileMaps"; Boot_Files_Cleanup_Recursive();

                    component_Removed = @"0418"; folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                    Boot_Registry_Cleanup_Value();
                }
            }
            catch (Exception exc1) { exc = exc1; errorMessage += "" + exc.Message + ""; RemoverApply_Error(); }
            // Reports progress after the try/catch even if an error cut the removal short.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
