/*
 * Removes the files, folders, manifests and registry entries for one language per method: Russian,
 * Serbian Latin, Slovak, Slovenian, Spanish and Swedish. Each step writes its target into the
 * shared fields component_Removed and folder_Removed and then calls a parameterless cleanup
 * helper, so every assignment must come before the helper it feeds. A field a step does not assign
 * keeps whatever the previous step left in it. The order is language folders, manifests, winsxs
 * file maps and other files, registry keys, then one registry value, followed by a Boot_ pass when
 * ActivateBootMount is checked. Any exception ends the rest of that language's steps and goes to
 * RemoverApply_Error, and progress is reported with totalCompo afterwards either way.
 */
using System;
using System.Security;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Removes the ru-RU pieces. A single try block wraps every step, so an exception from any
        /// helper skips all later steps, including the whole boot pass.
        /// </summary>
        void RemoveLanguages_ruRU()
        {

            //-----
            // DECLARATIONS
            //-----
            Exception eRu = null;
            // Only the catch block sets this, from the caught exception's Message.
            string errorMessage = null;

            //-----
            // CODE
            //-----
            try
            {

                //------------------------------------------------------------
                // Russian (ru-RU)
                //------------------------------------------------------------
                component_Removed = "ru-RU";
                // Language folders are given as relative paths built from the tag, with no drive
                // or leading separator. For example "Windows\\System32\\" + "ru-RU" + "" gives
                // Windows\System32\ru-RU; the trailing empty string adds nothing.
                // component_Removed stays "ru-RU" for the next four folders, and only
                // folder_Removed is reassigned.
                folder_Removed = "Program Files\\Common Files\\microsoft shared\\ink\\" + component_Removed + "";
                Folders_Cleanup();

                // The Boot\EFI and Boot\PCAT copies are cleaned here; the boot pass below visits
                // PXE instead of PCAT.
                folder_Removed = "Windows\\Boot\\EFI\\" + component_Removed + "";
                Folders_Cleanup();

                folder_Removed = "Windows\\Boot\\PCAT\\" + component_Removed + "";
                Folders_Cleanup();

                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Folders_Cleanup();

                // SysWOW64 is cleaned as well as System32 on this pass. The boot pass has no
                // SysWOW64 step.
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Folders_Cleanup();

                // Manifests_Cleanup runs three times, and only component_Removed changes between
                // the calls: the lowercase tag, the word "russian", then the prefix
                // "predictionengine.ru_". folder_Removed is not reassigned here and still holds
                // the SysWOW64 path.
                component_Removed = "ru-ru";
                Manifests_Cleanup();
                component_Removed = "russian";
                Manifests_Cleanup();
                component_Removed = "predictionengine.ru_";
                Manifests_Cleanup();

                // Both fields are set for the FileMaps step. The tag stays in lowercase, as in the
                // manifest step, while the folder steps used "ru-RU".
                component_Removed = "ru-ru";
                folder_Removed = "Windows\\winsxs\\FileMaps";
                Files_Cleanup();

                // BitLockerDiscoveryVolumeContents goes through the recursive variant, whereas
                // FileMaps above used plain Files_Cleanup.
                component_Removed = "ru-ru";
                folder_Removed = "Windows\\BitLockerDiscoveryVolumeContents";
                Files_Cleanup_Recursive();

                // "7ru." and "lm.ru" are passed exactly as written, including the trailing dot, as
                // the strings to look for under Globalization\ELS and SKB\LanguageModels.
                component_Removed = "7ru.";
                folder_Removed = "Windows\\Globalization\\ELS";
                Files_Cleanup_Recursive();

                component_Removed = "lm.ru";
                folder_Removed = "Windows\\SKB\\LanguageModels";
                Files_Cleanup_Recursive();

                // A single file rather than a folder. folder_Removed is built from the name set on
                // the line above, giving "Windows\\System32\\prm0019.dll", so these two
                // assignments must stay in this order. None of the other methods here has a DLL
                // step.
                component_Removed = "prm0019.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                // For Registry_Cleanup, component_Removed holds the whole key path, starting at
                // HKEY_LOCAL_MACHINE and a WR8_System or WR8_Software root. folder_Removed still
                // holds the DLL path and these calls do not change it.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\ContentIndex\\Language\\Russian_Default";
                Registry_Cleanup();

                // Each CLSID is passed twice, once under Classes\CLSID and once under
                // Classes\Wow6432Node\CLSID, so both registry views lose the same GUID.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{E06A0DDD-E81A-4E93-8A8D-F386C3A1B670}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{E06A0DDD-E81A-4E93-8A8D-F386C3A1B670}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{2CB6CDA4-1C14-4392-A8EC-81EEF1F2E079}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{2CB6CDA4-1C14-4392-A8EC-81EEF1F2E079}";
                Registry_Cleanup();

                // Registry_Cleanup_Value reverses the roles of the fields. folder_Removed holds
                // the key path Classes\MIME\Database\Rfc1766, and component_Removed holds the
                // value name "0419".
                component_Removed = "0419";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\MIME\\Database\\Rfc1766";
                Registry_Cleanup_Value();

                //------------------------------------------------------------
                // Boot
                //------------------------------------------------------------
                if (ActivateBootMount.Checked)
                {
                    // The boot pass repeats a smaller set of steps through the Boot_ helpers. It
                    // runs only if ActivateBootMount is checked when this point is reached.
                    // component_Removed is reset to "ru-RU" because the main pass left it holding
                    // "0419".
                    component_Removed = "ru-RU";
                    folder_Removed = "Windows\\Boot\\EFI\\" + component_Removed + "";
                    Boot_Folders_Cleanup();

                    // PXE replaces PCAT here. Neither the ink folder nor SysWOW64 is visited in
                    // the boot pass.
                    folder_Removed = "Windows\\Boot\\PXE\\" + component_Removed + "";
                    Boot_Folders_Cleanup();

                    folder_Removed = "Windows\\System32\\" + component_Removed + "";
                    Boot_Folders_Cleanup();

                    // Only "ru-ru" and "russian" are passed to the boot manifest cleanup; the
                    // predictionengine prefix from the main pass is not.
                    component_Removed = "ru-ru";
                    Boot_Manifests_Cleanup();
                    component_Removed = "russian";
                    Boot_Manifests_Cleanup();

                    // The boot FileMaps step uses the recursive variant, where the main pass used
                    // non-recursive Files_Cleanup for the same folder.
                    component_Removed = "ru-ru";
                    folder_Removed = "Windows\\winsxs\\FileMaps";
                    Boot_Files_Cleanup_Recursive();

                    // Same value layout as the main pass, but with the key under
                    // WR8_Boot_Software.
                    component_Removed = "0419";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Classes\\MIME\\Database\\Rfc1766";
                    Boot_Registry_Cleanup_Value();
                }
            }
            catch (Exception e)
            {
                // Catching Exception means any file, registry or other failure from the helpers
                // lands here. RemoverApply_Error is called without arguments.
                eRu = e;
                errorMessage = "" + eRu.Message + "";
                RemoverApply_Error();
            }
            // Runs after both success and a caught failure, so each language method reports
            // progress once whatever the outcome. An exception thrown by RemoverApply_Error itself
            // would skip it.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Handles Serbian Latin under two regional tags, sr-Latn-CS then sr-Latn-RS. The step
        /// order is the same as in the other methods, but most folder, manifest and file steps run
        /// once per tag.
        /// </summary>
        void RemoveLanguages_srLatnCS()
        {

            //-----
            // DECLARATIONS
            //-----
            Exception eSrLatnCS = null;
            string errorMessage = null;

            //-----
            // CODE
            //-----
            try
            {
                //------------------------------------------------------------
                // SerbianLatin (sr-Latn-CS)
                //------------------------------------------------------------
                component_Removed = "sr-Latn-CS";
                // Same five relative folders as the other languages, built from the CS tag.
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

                //------------------------------------------------------------
                // SerbianLatin (sr-Latn-RS)
                //------------------------------------------------------------
                component_Removed = "sr-Latn-RS";
                // The folder paths are rebuilt after component_Removed changes. Each path copies
                // the tag at the moment it is concatenated, so without reassignment folder_Removed
                // would still point at the CS folder.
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

                // Manifests are passed both as the full lowercase tag and as a short form with
                // ".." in place of the script part, for each region. The strings are used exactly
                // as written.
                component_Removed = "sr-latn-cs";
                Manifests_Cleanup();
                component_Removed = "sr-..-cs";
                Manifests_Cleanup();

                component_Removed = "sr-Latn-rs";
                Manifests_Cleanup();
                component_Removed = "sr-..-rs";
                Manifests_Cleanup();

                // FileMaps is cleaned once per tag. folder_Removed is reassigned the same path
                // each time, which keeps each step independent of the one before it.
                component_Removed = "sr-latn-cs";
                folder_Removed = "Windows\\winsxs\\FileMaps";
                Files_Cleanup();

                component_Removed = "sr-latn-rs";
                folder_Removed = "Windows\\winsxs\\FileMaps";
                Files_Cleanup();

                // The BitLocker folder is searched recursively, once for each tag.
                component_Removed = "sr-latn-cs";
                folder_Removed = "Windows\\BitLockerDiscoveryVolumeContents";
                Files_Cleanup_Recursive();

                component_Removed = "sr-latn-rs";
                folder_Removed = "Windows\\BitLockerDiscoveryVolumeContents";
                Files_Cleanup_Recursive();

                // Content index language keys are removed under both ControlSet001 and
                // ControlSet002 for Serbian_Cyrillic, Serbian_Latin and Serbian_Latin_Serbia.
                // Serbian_Cyrillic_Serbia is given for ControlSet001 only.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\ContentIndex\\Language\\Serbian_Cyrillic";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\ContentIndex\\Language\\Serbian_Cyrillic";
                Registry_Cleanup();

                // The CLSID keys follow the usual pattern of a plain path and then the Wow6432Node
                // path for the same GUID.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{49C69FAB-ED5E-4D48-9A65-E4816E5FE642}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{49C69FAB-ED5E-4D48-9A65-E4816E5FE642}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{C28DA8E5-39C2-4F62-82FA-C61D39A196DF}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{C28DA8E5-39C2-4F62-82FA-C61D39A196DF}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\ContentIndex\\Language\\Serbian_Latin";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\ContentIndex\\Language\\Serbian_Latin";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{212ADF89-1F86-49D0-914A-DF6C5613C81E}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{212ADF89-1F86-49D0-914A-DF6C5613C81E}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{EE38A9FC-437F-4D03-A593-BB92AF0D153C}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{EE38A9FC-437F-4D03-A593-BB92AF0D153C}";
                Registry_Cleanup();

                // Keys for the Serbia-specific entries follow, using the same
                // plain-then-Wow6432Node order for their CLSIDs.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\ContentIndex\\Language\\Serbian_Cyrillic_Serbia";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{49C69FAB-ED5E-4D48-9A65-E4816E5FE642}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{49C69FAB-ED5E-4D48-9A65-E4816E5FE642}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{C28DA8E5-39C2-4F62-82FA-C61D39A196DF}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{C28DA8E5-39C2-4F62-82FA-C61D39A196DF}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\ContentIndex\\Language\\Serbian_Latin_Serbia";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\ContentIndex\\Language\\Serbian_Latin_Serbia";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{212ADF89-1F86-49D0-914A-DF6C5613C81E";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{212ADF89-1F86-49D0-914A-DF6C5613C81E";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{EE38A9FC-437F-4D03-A593-BB92AF0D153C";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{EE38A9FC-437F-4D03-A593-BB92AF0D153C";
                Registry_Cleanup();

                // A single Rfc1766 value name, "081A", is removed for both Serbian tags, with the
                // key path in folder_Removed.
                component_Removed = "081A";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\MIME\\Database\\Rfc1766";
                Registry_Cleanup_Value();

                //------------------------------------------------------------
                // Boot
                //------------------------------------------------------------
                if (ActivateBootMount.Checked)
                {
                    // The boot pass cleans EFI, PXE and System32 for the CS tag, and then for the
                    // RS tag.
                    component_Removed = "sr-Latn-CS";
                    folder_Removed = "Windows\\Boot\\EFI\\" + component_Removed + "";
                    Boot_Folders_Cleanup();

                    folder_Removed = "Windows\\Boot\\PXE\\" + component_Removed + "";
                    Boot_Folders_Cleanup();

                    folder_Removed = "Windows\\System32\\" + component_Removed + "";
                    Boot_Folders_Cleanup();

                    // component_Removed changes before the paths are rebuilt, for the same reason
                    // as in the main pass.
                    component_Removed = "sr-Latn-RS";
                    folder_Removed = "Windows\\Boot\\EFI\\" + component_Removed + "";
                    Boot_Folders_Cleanup();

                    folder_Removed = "Windows\\Boot\\PXE\\" + component_Removed + "";
                    Boot_Folders_Cleanup();

                    folder_Removed = "Windows\\System32\\" + component_Removed + "";
                    Boot_Folders_Cleanup();

                    // Four strings go to the boot manifest cleanup: the full tag and the dotted
                    // short form for each region.
                    component_Removed = "sr-Latn-cs";
                    Boot_Manifests_Cleanup();
                    component_Removed = "sr-..-cs";
                    Boot_Manifests_Cleanup();
                    component_Removed = "sr-Latn-rs";
                    Boot_Manifests_Cleanup();
                    component_Removed = "sr-..-rs";
                    Boot_Manifests_Cleanup();

                    // FileMaps is cleaned recursively in the boot pass, once per tag.
                    component_Removed = "sr-Latn-cs";
                    folder_Removed = "Windows\\winsxs\\FileMaps";
                    Boot_Files_Cleanup_Recursive();

                    component_Removed = "sr-Latn-rs";
                    folder_Removed = "Windows\\winsxs\\FileMaps";
                    Boot_Files_Cleanup_Recursive();

                    // Same value name as the main pass, with the key under WR8_Boot_Software.
                    component_Removed = "081A";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Classes\\MIME\\Database\\Rfc1766";
                    Boot_Registry_Cleanup_Value();
                }
            }
            catch (Exception e)
            {
                // Any exception in either tag's steps lands here, so a failure during the CS steps
                // also skips every RS step.
                eSrLatnCS = e;
                errorMessage = "" + eSrLatnCS.Message + "";
                RemoverApply_Error();
            }
            // Progress is reported once for both Serbian tags together.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Slovak follows the common pattern, but with a shorter list. There are no
        /// predictionengine, ELS or SKB steps, and only the tag is passed to Manifests_Cleanup.
        /// </summary>
        void RemoveLanguages_skSK()
        {

            //-----
            // DECLARATIONS
            //-----
            Exception eSk = null;
            string errorMessage = null;

            //-----
            // CODE
            //-----
            try
            {
                //------------------------------------------------------------
                // Slovak (sk-SK)
                //------------------------------------------------------------
                component_Removed = "sk-SK";
                // Relative folder paths built from "sk-SK", for example Windows\Boot\PCAT\sk-SK.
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

                // The manifest and file steps use the lowercase "sk-sk".
                component_Removed = "sk-sk";
                Manifests_Cleanup();

                component_Removed = "sk-sk";
                folder_Removed = "Windows\\winsxs\\FileMaps";
                Files_Cleanup();

                component_Removed = "sk-sk";
                folder_Removed = "Windows\\BitLockerDiscoveryVolumeContents";
                Files_Cleanup_Recursive();

                // Only the ControlSet001 content index key is listed for this language.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\ContentIndex\\Language\\Slovak_Default";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{FBA89535-BFAB-4EF7-804C-109186BF507B}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{FBA89535-BFAB-4EF7-804C-109186BF507B}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{2652B813-2260-4EF3-A311-74A7AC6513D7}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{2652B813-2260-4EF3-A311-74A7AC6513D7}";
                Registry_Cleanup();

                // Value "041B" under the Rfc1766 key held in folder_Removed.
                component_Removed = "041B";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\MIME\\Database\\Rfc1766";
                Registry_Cleanup_Value();

                //------------------------------------------------------------
                // Boot
                //------------------------------------------------------------
                if (ActivateBootMount.Checked)
                {
                    // Boot pass, gated on ActivateBootMount.
                    component_Removed = "sk-SK";
                    folder_Removed = "Windows\\Boot\\EFI\\" + component_Removed + "";
                    Boot_Folders_Cleanup();

                    folder_Removed = "Windows\\Boot\\PXE\\" + component_Removed + "";
                    Boot_Folders_Cleanup();

                    folder_Removed = "Windows\\System32\\" + component_Removed + "";
                    Boot_Folders_Cleanup();

                    // The boot manifest step sets the tag that the next step also relies on.
                    component_Removed = "sk-sk";
                    Boot_Manifests_Cleanup();

                    // Only folder_Removed is assigned here. The recursive FileMaps step therefore
                    // works on "sk-sk", left in component_Removed by the manifest step above.
                    // Inserting a step between them that changes component_Removed would change
                    // what this one removes.
                    folder_Removed = "Windows\\winsxs\\FileMaps";
                    Boot_Files_Cleanup_Recursive();

                    // Key under WR8_Boot_Software for the boot copy.
                    component_Removed = "041B";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Classes\\MIME\\Database\\Rfc1766";
                    Boot_Registry_Cleanup_Value();
                }
            }
            catch (Exception e)
            {
                // The remaining Slovak steps are skipped once an exception reaches here.
                eSk = e;
                errorMessage = "" + eSk.Message + "";
                RemoverApply_Error();
            }
            // Reached on both success and a caught failure.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Slovenian uses the same reduced step list as Slovak, with tag "sl-SI", lowercase "sl-si"
        /// and value "0424".
        /// </summary>
        void RemoveLanguages_slSI()
        {

            //-----
            // DECLARATIONS
            //-----
            Exception eSl = null;
            string errorMessage = null;

            //-----
            // CODE
            //-----
            try
            {
                //------------------------------------------------------------
                // Slovenian (sl-SI)
                //------------------------------------------------------------
                component_Removed = "sl-SI";
                // Relative folder paths built from "sl-SI".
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

                // Only the lowercase tag is passed to the manifest cleanup.
                component_Removed = "sl-si";
                Manifests_Cleanup();

                component_Removed = "sl-si";
                folder_Removed = "Windows\\winsxs\\FileMaps";
                Files_Cleanup();

                component_Removed = "sl-si";
                folder_Removed = "Windows\\BitLockerDiscoveryVolumeContents";
                Files_Cleanup_Recursive();

                // A single ControlSet001 content index key, followed by two CLSIDs, each in both
                // views.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\ContentIndex\\Language\\Slovenian_Default";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{022B358F-06B8-4E0D-ADD9-655A8F1E9EDD}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{022B358F-06B8-4E0D-ADD9-655A8F1E9EDD}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{8A899610-150A-40DB-B57A-940EDB3203CE}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{8A899610-150A-40DB-B57A-940EDB3203CE}";
                Registry_Cleanup();

                // Value name "0424" under the Rfc1766 key in folder_Removed.
                component_Removed = "0424";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\MIME\\Database\\Rfc1766";
                Registry_Cleanup_Value();

                //------------------------------------------------------------
                // Boot
                //------------------------------------------------------------
                if (ActivateBootMount.Checked)
                {
                    // Boot pass, run only when ActivateBootMount is checked.
                    component_Removed = "sl-SI";
                    folder_Removed = "Windows\\Boot\\EFI\\" + component_Removed + "";
                    Boot_Folders_Cleanup();

                    folder_Removed = "Windows\\Boot\\PXE\\" + component_Removed + "";
                    Boot_Folders_Cleanup();

                    folder_Removed = "Windows\\System32\\" + component_Removed + "";
                    Boot_Folders_Cleanup();

                    component_Removed = "sl-si";
                    Boot_Manifests_Cleanup();

                    // As in the Slovak method, component_Removed is not reassigned here. The
                    // recursive FileMaps step uses "sl-si" from the manifest step just above, so
                    // those two steps must stay together.
                    folder_Removed = "Windows\\winsxs\\FileMaps";
                    Boot_Files_Cleanup_Recursive();

                    // Boot key under WR8_Boot_Software.
                    component_Removed = "0424";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Classes\\MIME\\Database\\Rfc1766";
                    Boot_Registry_Cleanup_Value();
                }
            }
            catch (Exception e)
            {
                // Ends the Slovenian steps on any exception.
                eSl = e;
                errorMessage = "" + eSl.Message + "";
                RemoverApply_Error();
            }
            // Reported whether or not the steps completed.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Spanish mirrors the Russian sequence, including predictionengine, ELS and SKB steps, but
        /// has no single-file step.
        /// </summary>
        void RemoveLanguages_esES()
        {

            //-----
            // DECLARATIONS
            //-----
            Exception eEs = null;
            string errorMessage = null;

            //-----
            // CODE
            //-----
            try
            {
                //------------------------------------------------------------
                // Spanish (es-ES)
                //------------------------------------------------------------
                component_Removed = "es-ES";
                // Relative folder paths built from "es-ES".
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

                // Three manifest strings: the lowercase tag, "spanish" and the prefix
                // "predictionengine.es_".
                component_Removed = "es-es";
                Manifests_Cleanup();
                component_Removed = "spanish";
                Manifests_Cleanup();
                component_Removed = "predictionengine.es_";
                Manifests_Cleanup();

                component_Removed = "es-es";
                folder_Removed = "Windows\\winsxs\\FileMaps";
                Files_Cleanup();

                component_Removed = "es-es";
                folder_Removed = "Windows\\BitLockerDiscoveryVolumeContents";
                Files_Cleanup_Recursive();

                // "7es." and "lm.es" are passed as written to the recursive cleanup under ELS and
                // SKB\LanguageModels.
                component_Removed = "7es.";
                folder_Removed = "Windows\\Globalization\\ELS";
                Files_Cleanup_Recursive();

                component_Removed = "lm.es";
                folder_Removed = "Windows\\SKB\\LanguageModels";
                Files_Cleanup_Recursive();

                // The content index key here is Spanish_Modern, under ControlSet001 only.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\ContentIndex\\Language\\Spanish_Modern";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{87824713-C8B0-4379-8556-1689764E4237}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{87824713-C8B0-4379-8556-1689764E4237}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{68DC71DC-2327-4040-8F03-50D6A9805049}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{68DC71DC-2327-4040-8F03-50D6A9805049}";
                Registry_Cleanup();

                // Value name "040A", with the Rfc1766 key path in folder_Removed.
                component_Removed = "040A";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\MIME\\Database\\Rfc1766";
                Registry_Cleanup_Value();

                //------------------------------------------------------------
                // Boot
                //------------------------------------------------------------
                if (ActivateBootMount.Checked)
                {
                    // Boot pass, gated on ActivateBootMount. component_Removed is reset from
                    // "040A" back to the tag.
                    component_Removed = "es-ES";
                    folder_Removed = "Windows\\Boot\\EFI\\" + component_Removed + "";
                    Boot_Folders_Cleanup();

                    folder_Removed = "Windows\\Boot\\PXE\\" + component_Removed + "";
                    Boot_Folders_Cleanup();

                    folder_Removed = "Windows\\System32\\" + component_Removed + "";
                    Boot_Folders_Cleanup();

                    // Two boot manifest strings; the predictionengine prefix is not repeated here.
                    component_Removed = "es-es";
                    Boot_Manifests_Cleanup();
                    component_Removed = "spanish";
                    Boot_Manifests_Cleanup();

                    component_Removed = "es-es";
                    folder_Removed = "Windows\\winsxs\\FileMaps";
                    Boot_Files_Cleanup_Recursive();

                    // Boot key under WR8_Boot_Software.
                    component_Removed = "040A";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Classes\\MIME\\Database\\Rfc1766";
                    Boot_Registry_Cleanup_Value();
                }
            }
            catch (Exception e)
            {
                // Any Spanish step failure ends the method here.
                eEs = e;
                errorMessage = "" + eEs.Message + "";
                RemoverApply_Error();
            }
            // Reported on both paths.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Swedish follows the same sequence as Spanish, with tag "sv-SE", the word "swedish" and
        /// value "041D".
        /// </summary>
        void RemoveLanguages_svSE()
        {

            //-----
            // DECLARATIONS
            //-----
            Exception eSv = null;
            string errorMessage = null;

            //-----
            // CODE
            //-----
            try
            {
                //------------------------------------------------------------
                // Swedish (sv-SE)
                //------------------------------------------------------------
                component_Removed = "sv-SE";
                // Relative folder paths built from "sv-SE".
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

                // Three manifest strings: the lowercase tag, the language word and the
                // predictionengine prefix.
                component_Removed = "sv-se";
                Manifests_Cleanup();
                component_Removed = "swedish";
                Manifests_Cleanup();
                component_Removed = "predictionengine.sv_";
                Manifests_Cleanup();

                component_Removed = "sv-se";
                folder_Removed = "Windows\\winsxs\\FileMaps";
                Files_Cleanup();

                component_Removed = "sv-se";
                folder_Removed = "Windows\\BitLockerDiscoveryVolumeContents";
                Files_Cleanup_Recursive();

                // "7sv." and "lm.sv" are passed as written to the recursive cleanup.
                component_Removed = "7sv.";
                folder_Removed = "Windows\\Globalization\\ELS";
                Files_Cleanup_Recursive();

                component_Removed = "lm.sv";
                folder_Removed = "Windows\\SKB\\LanguageModels";
                Files_Cleanup_Recursive();

                // A single ControlSet001 content index key, then two CLSIDs, each in both registry
                // views.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\ContentIndex\\Language\\Swedish_Default";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{61DBD86A-8D1A-4EB0-907C-E4C1BBC8F09A}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{61DBD86A-8D1A-4EB0-907C-E4C1BBC8F09A}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{2CB861BB-B1B4-4E14-A1A7-D3FB30C3F5CF}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{2CB861BB-B1B4-4E14-A1A7-D3FB30C3F5CF}";
                Registry_Cleanup();

                // Value name "041D" under the Rfc1766 key held in folder_Removed.
                component_Removed = "041D";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\MIME\\Database\\Rfc1766";
                Registry_Cleanup_Value();

                //------------------------------------------------------------
                // Boot
                //------------------------------------------------------------
                if (ActivateBootMount.Checked)
                {
                    // Boot pass, run only when ActivateBootMount is checked. The tag is reassigned
                    // because the main pass left "041D" in component_Removed.
                    component_Removed = "sv-SE";
                    folder_Removed = "Windows\\Boot\\EFI\\" + component_Removed + "";
                    Boot_Folders_Cleanup();

                    folder_Removed = "Windows\\Boot\\PXE\\" + component_Removed + "";
                    Boot_Folders_Cleanup();

                    folder_Removed = "Windows\\System32\\" + component_Removed + "";
                    Boot_Folders_Cleanup();

                    // Two boot manifest strings, without the predictionengine prefix.
                    component_Removed = "sv-se";
                    Boot_Manifests_Cleanup();
                    component_Removed = "swedish";
                    Boot_Manifests_Cleanup();

                    component_Removed = "sv-se";
                    folder_Removed = "Windows\\winsxs\\FileMaps";
                    Boot_Files_Cleanup_Recursive();

                    // Boot key under WR8_Boot_Software.
                    component_Removed = "041D";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Classes\\MIME\\Database\\Rfc1766";
                    Boot_Registry_Cleanup_Value();
                }
            }
            catch (Exception e)
            {
                // Any Swedish step failure ends the method here.
                eSv = e;
                errorMessage = "" + eSv.Message + "";
                RemoverApply_Error();
            }
            // Reported whether the steps completed or failed.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
