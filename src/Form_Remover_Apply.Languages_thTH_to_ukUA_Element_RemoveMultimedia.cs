/*
 * Removes the Thai, Turkish and Ukrainian language components, and routes one multimedia item to
 * its removal method. Each RemoveLanguages_ method talks to the cleanup helpers only through the
 * shared fields component_Removed and folder_Removed: it sets one or both fields, then calls a
 * helper, so every assignment must come before the call that depends on it. File paths are
 * relative with no drive letter, and registry keys sit under HKEY_LOCAL_MACHINE subkeys named
 * WR8_System and WR8_Software. When ActivateBootMount is checked, a shorter second pass runs
 * through the Boot_ helpers, with registry keys under WR8_Boot_Software. An exception ends the
 * rest of that method's steps and goes to RemoverApply_Error, and progress is then reported with
 * totalCompo.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Clears Thai folders, manifests, files and registry entries in a fixed order of steps,
        /// then repeats a subset for the boot image when requested; one try block covers both
        /// passes.
        /// </summary>
        private void RemoveLanguages_thTH()
        {
            Exception e = null;
            string errorMessage = null;

            try
            {
                #region RemoveLanguages_thTH

                // The mixed-case culture name is used only to build folder paths; the manifest and
                // FileMaps steps below switch to the lower-case form.
                component_Removed = @"th-TH";
                folder_Removed = @"Program Files\Common Files\microsoft shared\ink\" + component_Removed + @"";
                // Folders_Cleanup takes its target from folder_Removed, so each new path must be
                // assigned before its own call; reassigning without calling would skip that
                // folder.
                Folders_Cleanup();
                folder_Removed = @"Windows\Boot\EFI\" + component_Removed + @"";
                Folders_Cleanup();
                folder_Removed = @"Windows\Boot\PCAT\" + component_Removed + @"";
                Folders_Cleanup();
                folder_Removed = @"Windows\System32\" + component_Removed + @"";
                Folders_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                Folders_Cleanup();

                // Only component_Removed changes before the manifest steps; folder_Removed still
                // holds the SysWOW64 path assigned just above.
                component_Removed = @"th-th";
                Manifests_Cleanup();
                // A second manifest pattern catches the entries that are matched by language name
                // instead of culture code.
                component_Removed = @"thai_";
                Manifests_Cleanup();
                // This resets the pattern, because the previous step left "thai_" in
                // component_Removed and the FileMaps step needs the culture code.
                component_Removed = @"th-th";
                folder_Removed = @"Windows\winsxs\FileMaps";
                Files_Cleanup();
                component_Removed = @"th-th";
                folder_Removed = @"Windows\BitLockerDiscoveryVolumeContents";
                // BitLockerDiscoveryVolumeContents goes through the recursive helper, while
                // FileMaps above uses the flat Files_Cleanup.
                Files_Cleanup_Recursive();

                component_Removed = @"NOISE.THA";
                // Here folder_Removed is a full file path ending in the file name, unlike the
                // FileMaps step, where it is a directory and the name is in component_Removed.
                folder_Removed = @"Windows\System32\" + component_Removed + @"";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                Files_Cleanup();
                component_Removed = @"NL7Data001E.dll";
                folder_Removed = @"Windows\System32\" + component_Removed + @"";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                Files_Cleanup();
                // The lexicon and model DLLs are removed from System32 only; there is no SysWOW64
                // step for them.
                component_Removed = @"NL7Lexicons001E.dll";
                folder_Removed = @"Windows\System32\" + component_Removed + @"";
                Files_Cleanup();
                component_Removed = @"NL7Models001E.dll";
                folder_Removed = @"Windows\System32\" + component_Removed + @"";
                Files_Cleanup();

                // For Registry_Cleanup the whole key path goes in component_Removed, and
                // folder_Removed is not updated for this step.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\ContentIndex\Language\Thai_Default";
                Registry_Cleanup();

                // Each CLSID is removed twice, once from the native Classes view and once from
                // Wow6432Node, so both 64-bit and 32-bit registrations are cleared.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{cedc01c7-59fe-11d1-bbff-00c04fb97fda}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{cedc01c7-59fe-11d1-bbff-00c04fb97fda}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{cca22cf4-59fe-11d1-bbff-00c04fb97fda}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{cca22cf4-59fe-11d1-bbff-00c04fb97fda}";
                Registry_Cleanup();

                // Registry_Cleanup_Value reverses the field roles: folder_Removed holds the key
                // and component_Removed holds the value name to delete from it.
                component_Removed = @"041E";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                Registry_Cleanup_Value();

                #endregion

                //BootMount
                #region RemoveLanguages_thTH_BootMount

                if (ActivateBootMount.Checked)
                {
                    // The boot pass touches EFI, PXE and System32 only; it has no PCAT, SysWOW64,
                    // ink or BitLocker steps and makes no file-level DLL removals.
                    component_Removed = @"th-TH";
                    folder_Removed = @"Windows\Boot\EFI\" + component_Removed + @"";
                    Boot_Folders_Cleanup();
                    folder_Removed = @"Windows\Boot\PXE\" + component_Removed + @"";
                    Boot_Folders_Cleanup();
                    folder_Removed = @"Windows\System32\" + component_Removed + @"";
                    Boot_Folders_Cleanup();

                    component_Removed = @"th-th";
                    Boot_Manifests_Cleanup();
                    component_Removed = @"thai_";
                    Boot_Manifests_Cleanup();

                    // component_Removed is not reassigned before this recursive FileMaps call, so
                    // the helper sees the value left by the last manifest step.
                    folder_Removed = @"Windows\winsxs\FileMaps";
                    Boot_Files_Cleanup_Recursive();

                    component_Removed = @"041E";
                    // The same value name is deleted from the boot image's Software hive instead
                    // of the main one.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                    Boot_Registry_Cleanup_Value();
                }

                #endregion
            }
            #region RemoveLanguages_thTH_Exception

            catch (System.Exception E)
            {
                // Any failing helper jumps here, so every step after it in both passes is skipped
                // for this language.
                e = E;
                errorMessage = @"" + e.Message + @"";
                RemoverApply_Error();
            }

            #endregion

            // This runs after both normal completion and a caught exception, so progress is
            // reported with totalCompo either way.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Follows the Thai sequence with Turkish names and adds Globalization ELS, SKB
        /// language-model and predictionengine cleanups.
        /// </summary>
        private void RemoveLanguages_trTR()
        {
            Exception e = null;
            string errorMessage = null;

            try
            {
                #region RemoveLanguages_trTR

                component_Removed = @"tr-TR";
                folder_Removed = @"Program Files\Common Files\microsoft shared\ink\" + component_Removed + @"";
                Folders_Cleanup();
                folder_Removed = @"Windows\Boot\EFI\" + component_Removed + @"";
                Folders_Cleanup();
                folder_Removed = @"Windows\Boot\PCAT\" + component_Removed + @"";
                Folders_Cleanup();
                folder_Removed = @"Windows\System32\" + component_Removed + @"";
                Folders_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                Folders_Cleanup();
                component_Removed = @"tr-tr";
                Manifests_Cleanup();
                // Three manifest patterns run in turn: the culture code, the language name and a
                // prediction-engine prefix.
                component_Removed = @"turkish";
                Manifests_Cleanup();
                component_Removed = @"predictionengine.tr_";
                Manifests_Cleanup();
                // The pattern is reset to the culture code because the last manifest step left the
                // prediction-engine prefix in the field.
                component_Removed = @"tr-tr";
                folder_Removed = @"Windows\winsxs\FileMaps";
                Files_Cleanup();
                component_Removed = @"tr-tr";
                folder_Removed = @"Windows\BitLockerDiscoveryVolumeContents";
                Files_Cleanup_Recursive();
                // The recursive helper is given a partial file-name fragment as its pattern, with
                // folder_Removed as the root folder it starts from.
                component_Removed = @"7tr.";
                folder_Removed = @"Windows\Globalization\ELS";
                Files_Cleanup_Recursive();
                component_Removed = @"lm.tr";
                folder_Removed = @"Windows\SKB\LanguageModels";
                Files_Cleanup_Recursive();
                // As with the Thai DLLs, the file name is appended to folder_Removed, and only
                // System32 is cleaned.
                component_Removed = @"prm001f.dll";
                folder_Removed = @"Windows\System32\" + component_Removed + @"";
                Files_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\ContentIndex\Language\Turkish_Default";
                Registry_Cleanup();

                // The two CLSIDs follow the same native-plus-Wow6432Node pairing used for Thai.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{4FFA70E2-405E-4180-A9A7-728A26597B23}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{4FFA70E2-405E-4180-A9A7-728A26597B23}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{3142DAE9-D79E-41DB-828D-3A989742E485}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{3142DAE9-D79E-41DB-828D-3A989742E485}";
                Registry_Cleanup();

                component_Removed = @"041F";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                Registry_Cleanup_Value();

                #endregion

                //BootMount
                #region RemoveLanguages_trTR_BootMount

                if (ActivateBootMount.Checked)
                {
                    component_Removed = @"tr-TR";
                    folder_Removed = @"Windows\Boot\EFI\" + component_Removed + @"";
                    Boot_Folders_Cleanup();
                    folder_Removed = @"Windows\Boot\PXE\" + component_Removed + @"";
                    Boot_Folders_Cleanup();
                    folder_Removed = @"Windows\System32\" + component_Removed + @"";
                    Boot_Folders_Cleanup();

                    component_Removed = @"tr-tr";
                    Boot_Manifests_Cleanup();
                    // The boot pass runs the culture-code and language-name manifest patterns but
                    // not the prediction-engine prefix.
                    component_Removed = @"turkish";
                    Boot_Manifests_Cleanup();

                    folder_Removed = @"Windows\winsxs\FileMaps";
                    // component_Removed still holds "turkish" from the manifest step above when
                    // this recursive call runs.
                    Boot_Files_Cleanup_Recursive();

                    component_Removed = @"041F";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                    Boot_Registry_Cleanup_Value();
                }

                #endregion
            }
            #region RemoveLanguages_trTR_Exception

            catch (System.Exception E)
            {
                e = E;
                errorMessage = @"" + e.Message + @"";
                RemoverApply_Error();
            }

            #endregion

            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Ukrainian uses the shortest sequence of the three: a single manifest pattern, and no DLL
        /// or Globalization steps.
        /// </summary>
        private void RemoveLanguages_ukUA()
        {
            Exception e = null;
            string errorMessage = null;

            try
            {
                #region RemoveLanguages_ukUA

                component_Removed = @"uk-UA";
                folder_Removed = @"Program Files\Common Files\microsoft shared\ink\" + component_Removed + @"";
                Folders_Cleanup();
                folder_Removed = @"Windows\Boot\EFI\" + component_Removed + @"";
                Folders_Cleanup();
                folder_Removed = @"Windows\Boot\PCAT\" + component_Removed + @"";
                Folders_Cleanup();
                folder_Removed = @"Windows\System32\" + component_Removed + @"";
                Folders_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                Folders_Cleanup();
                // With one manifest pattern, component_Removed already holds the culture code for
                // FileMaps; the reassignments below repeat that same value.
                component_Removed = @"uk-ua";
                Manifests_Cleanup();
                component_Removed = @"uk-ua";
                folder_Removed = @"Windows\winsxs\FileMaps";
                Files_Cleanup();
                component_Removed = @"uk-ua";
                folder_Removed = @"Windows\BitLockerDiscoveryVolumeContents";
                Files_Cleanup_Recursive();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\ContentIndex\Language\Ukrainian_Default";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{D9581C03-9766-45A6-B970-1EABBE985986}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{D9581C03-9766-45A6-B970-1EABBE985986}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{773229CD-D53C-4211-ACD8-8F2C7BF2AE7C}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{773229CD-D53C-4211-ACD8-8F2C7BF2AE7C}";
                Registry_Cleanup();

                // The same key and value-name pairing as for Thai and Turkish, with the Ukrainian
                // value name.
                component_Removed = @"0422";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                Registry_Cleanup_Value();

                #endregion

                //BootMount
                #region RemoveLanguages_ukUA_BootMount

                if (ActivateBootMount.Checked)
                {
                    component_Removed = @"uk-UA";
                    folder_Removed = @"Windows\Boot\EFI\" + component_Removed + @"";
                    Boot_Folders_Cleanup();
                    folder_Removed = @"Windows\Boot\PXE\" + component_Removed + @"";
                    Boot_Folders_Cleanup();
                    folder_Removed = @"Windows\System32\" + component_Removed + @"";
                    Boot_Folders_Cleanup();

                    // Only one boot manifest pattern, so the following FileMaps call sees "uk-ua"
                    // in component_Removed.
                    component_Removed = @"uk-ua";
                    Boot_Manifests_Cleanup();

                    folder_Removed = @"Windows\winsxs\FileMaps";
                    Boot_Files_Cleanup_Recursive();

                    component_Removed = @"0422";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                    Boot_Registry_Cleanup_Value();
                }

                #endregion
            }
            #region RemoveLanguages_ukUA_Exception

            catch (System.Exception E)
            {
                e = E;
                errorMessage = @"" + e.Message + @"";
                RemoverApply_Error();
            }

            #endregion

            // As in the other two methods, progress is reported after success or after the error
            // handler.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Looks at the second attribute of the list item at the shared index i and calls the
        /// removal method whose label matches that attribute's text exactly, including case.
        /// </summary>
        private void Element_RemoveMultimedia()
        {
            // The checks are separate if statements, not else-if, so every comparison runs even
            // after a match; the labels are all different, so at most one method is called.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "DVD-Video Playback") { RemoveMultimedia_DVDVideoPlayback(); }

            // Each codec has its own removal method, keyed by a "Codec - " label.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Codec - Indeo5") { RemoveMultimedia_CodecIndeo5(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Codec - MP3") { RemoveMultimedia_CodecMP3(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Codec - MP4") { RemoveMultimedia_CodecMP4(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Codec - MPEG2") { RemoveMultimedia_CodecMPEG2(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Codec - MPEG4") { RemoveMultimedia_CodecMPEG4(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Codec - WMA") { RemoveMultimedia_CodecWMA(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Codec - WMV") { RemoveMultimedia_CodecWMV(); }

            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "DirectX Diagnostic Tool") { RemoveMultimedia_DirectXDiagnosticTool(); }

            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Games Explorer") { RemoveMultimedia_GamesExplorer(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "MIDI Support") { RemoveMultimedia_MIDISupport(); }

            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Miracast") { RemoveMultimedia_Miracast(); }

            // The four Mobile PC entries are separate labels with separate methods, so choosing
            // one removes only that part.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Mobile PC (Mobility Center)") { RemoveMultimedia_MobilePCMobilityCenter(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Mobile PC (Presentation)") { RemoveMultimedia_MobilePCPresentation(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Mobile PC (Sensors)") { RemoveMultimedia_MobilePCSensors(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Mobile PC (SideShow)") { RemoveMultimedia_MobilePCSideShow(); }

            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Photo Viewer") { RemoveMultimedia_PhotoViewer(); }

            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Speech") { RemoveMultimedia_Speech(); }

            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows Media Center") { RemoveMultimedia_WindowsMediaCenter(); }

            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows Optical Character Recognition (OCR)") { RemoveMultimedia_WindowsOCR(); }

            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows PlayTo") { RemoveMultimedia_WindowsPlayTo(); }

            // If the attribute text matches none of these labels, including a different case or
            // extra spaces, the method returns without removing anything.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows System Assessment Tool (WinSAT)") { RemoveMultimedia_WinSAT(); }
        }
    }
}
