/*
 * Removes Windows accessory components by passing names and paths through two shared form fields
 * to cleanup helpers. Each step stores a manifest name, file name, registry key path or value name
 * in component_Removed, and for location-based steps a folder or parent key in folder_Removed. It
 * then calls Manifests_Cleanup, Files_Cleanup, Folders_Cleanup, Registry_Cleanup or a recursive or
 * value variant, so every assignment must precede the call that consumes it.
 * Element_RemoveAccessories matches the label of the list entry at index i of
 * Xml_Temp_BelraTro_List and runs the matching RemoveAccessories_ handler. Each handler keeps all
 * its steps in one try block, so the first exception skips the remaining steps and calls
 * RemoverApply_Error.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Clears the reader components: two manifests, then Windows.Data.Pdf.dll and
        /// glcndFilter.dll with their .mui files in both system folders, then COM class keys, the
        /// .pdf class key and two WindowsRuntime activatable classes. It makes no
        /// bGW_RemoverApply.ReportProgress call of its own, and no label in
        /// Element_RemoveAccessories dispatches to it.
        /// </summary>
        void RemoveAccessories_MetroUIReaderCleanup()
        {
            // One try covers every step, so an exception in any helper call abandons the steps
            // after it and hands control to RemoverApply_Error.
            try
            {
                // Manifest steps set only component_Removed; Manifests_Cleanup is called with
                // folder_Removed still holding whatever an earlier step left there.
                component_Removed = "windows-reader";
                Manifests_Cleanup();
                
                component_Removed = "windows-data-pdf";
                Manifests_Cleanup();
                
                component_Removed = "Windows.Data.Pdf.dll";
                // The folder is the Windows-relative file path, e.g.
                // "Windows\System32\Windows.Data.Pdf.dll"; the next step reuses component_Removed
                // unchanged for the SysWOW64 copy.
                folder_Removed = @"Windows\System32\" + component_Removed;
                Files_Cleanup();

                folder_Removed = @"Windows\SysWOW64\" + component_Removed;
                Files_Cleanup();

                // Appending ".mui" changes component_Removed itself, so the two plain-file steps
                // must run before this line. Here the name becomes "Windows.Data.Pdf.dll.mui", and
                // the path becomes "Windows\System32\" + Language_Extract +
                // "\Windows.Data.Pdf.dll.mui".
                component_Removed = component_Removed + ".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed;
                Files_Cleanup();

                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed;
                Files_Cleanup();
                
                // A fresh assignment replaces the suffixed name, so glcndFilter.dll starts its own
                // plain-then-.mui cycle; without it the next append would produce a ".mui.mui"
                // name.
                component_Removed = "glcndFilter.dll";
                folder_Removed = @"Windows\System32\" + component_Removed;
                Files_Cleanup();

                folder_Removed = @"Windows\SysWOW64\" + component_Removed;
                Files_Cleanup();

                component_Removed = component_Removed + ".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed;
                Files_Cleanup();

                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed;
                Files_Cleanup();
                
                // For registry key steps, component_Removed carries the full key path and
                // folder_Removed is not reassigned. Each CLSID is removed twice, once under
                // Classes\CLSID and once under Classes\Wow6432Node\CLSID.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{6C337B26-3E38-4F98-813B-FBA18BAB64F5}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{6C337B26-3E38-4F98-813B-FBA18BAB64F5}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{1AA9BF05-9A97-48c1-BA28-D9DCE795E93C}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{1AA9BF05-9A97-48c1-BA28-D9DCE795E93C}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{8b40abb8-6c65-465a-8c4b-26224df3125f}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{8b40abb8-6c65-465a-8c4b-26224df3125f}";
                Registry_Cleanup();

                // The .pdf file-extension key under Classes has no Wow6432Node partner in this
                // list.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\.pdf";
                Registry_Cleanup();

                // Two activatable class IDs, PdfDocument and PdfPageRenderOptions, are removed
                // from the native WindowsRuntime key first, then the same two from the Wow6432Node
                // copy.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\WindowsRuntime\\ActivatableClassId\\Windows.Data.Pdf.PdfDocument";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\WindowsRuntime\\ActivatableClassId\\Windows.Data.Pdf.PdfPageRenderOptions";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\WindowsRuntime\\ActivatableClassId\\Windows.Data.Pdf.PdfDocument";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\WindowsRuntime\\ActivatableClassId\\Windows.Data.Pdf.PdfPageRenderOptions";
                Registry_Cleanup();
            }
            catch (Exception) { RemoverApply_Error(); }
        }

        /// <summary>
        /// Maps the label of the current list entry to one RemoveAccessories_ handler. The label is
        /// the InnerText of the attribute at index 1, which is the entry's second attribute.
        /// </summary>
        void Element_RemoveAccessories()
        {
            // If the attribute lookup yields null, for example when the entry has only one
            // attribute, reading InnerText throws. The catch then calls RemoverApply_Error and no
            // handler runs.
            try
            {
                // The ifs are independent rather than chained with else, so every comparison is
                // evaluated. Because all labels are distinct, at most one handler runs per call.
                // String == is an exact, case-sensitive ordinal match, so "notepad" or a label
                // with extra spaces falls through and nothing happens.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "16-bit Support")
                {
                    RemoveAccessories_16bitSupport();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Accessibility")
                {
                    RemoveAccessories_Accessibility();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Anytime Upgrade")
                {
                    RemoveAccessories_AnytimeUpgrade();
                }
                // Labels with parentheses, such as this one, must match the list text character
                // for character, including the brackets and the spaces inside them.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Application Experience (Compatibility Tab)")
                {
                    RemoveAccessories_ApplicationExperienceCompatibilityTab();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Auto Play")
                {
                    RemoveAccessories_AutoPlay();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Automatic Maintenance")
                {
                    RemoveAccessories_AutomaticMaintenance();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Briefcase")
                {
                    RemoveAccessories_Briefcase();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Calculator")
                {
                    RemoveAccessories_Calculator();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Character Map")
                {
                    RemoveAccessories_CharacterMap();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Cleartype Tuner")
                {
                    RemoveAccessories_CleartypeTuner();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Diagnostics Troubleshooting Wizard")
                {
                    RemoveAccessories_DiagnosticsTroubleshootingWizard();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Disk Image Burning Tool")
                {
                    RemoveAccessories_DiskImageBurningTool();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Disk Quota")
                {
                    RemoveAccessories_DiskQuota();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Disk Space Cleaner")
                {
                    RemoveAccessories_DiskSpaceCleaner();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Display Color Calibration")
                {
                    RemoveAccessories_DisplayColorCalibration();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Display Switch")
                {
                    RemoveAccessories_DisplaySwitch();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "ELS (Extended Linguistic Services)")
                {
                    RemoveAccessories_ELS();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Help and Support")
                {
                    RemoveAccessories_HelpandSupport();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Imapi")
                {
                    RemoveAccessories_Imapi();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Input Method Editor")
                {
                    RemoveAccessories_InputMethodEditor();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Natural Languages")
                {
                    RemoveAccessories_NaturalLanguages();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Notepad")
                {
                    RemoveAccessories_Notepad();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "On Screen Keyboard")
                {
                    RemoveAccessories_OnScreenKeyboard();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Open With")
                {
                    RemoveAccessories_OpenWith();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Paint")
                {
                    RemoveAccessories_Paint();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Previous Versions")
                {
                    RemoveAccessories_PreviousVersions();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Private Character Editor")
                {
                    RemoveAccessories_PrivateCharacterEditor();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Recovery Drive Creator")
                {
                    RemoveAccessories_RecoveryDriveCreator();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Run Legacy CPL Elevated")
                {
                    RemoveAccessories_RunLegacyCPLElevated();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Screen Magnifier")
                {
                    RemoveAccessories_ScreenMagnifier();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Screen Reader")
                {
                    RemoveAccessories_ScreenReader();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Set Program Access and Defaults")
                {
                    RemoveAccessories_SetProgramAccessandDefaults();
                }
                // Snipping Tool is one of only two labels that also set a form flag. Here
                // Removed_SnippingTool.Checked is set before the handler runs.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Snipping Tool")
                {
                    Removed_SnippingTool.Checked = true;
                    RemoveAccessories_SnippingTool();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Sound Recorder")
                {
                    RemoveAccessories_SoundRecorder();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Spell Checking")
                {
                    RemoveAccessories_SpellChecking();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Steps Recorder")
                {
                    RemoveAccessories_StepsRecorder();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Sticky Notes")
                {
                    // Unlike the Snipping Tool branch, Removed_StickyNotes.Checked is set after
                    // the handler returns. Any exception escaping RemoveAccessories_StickyNotes
                    // would therefore leave the flag unset.
                    RemoveAccessories_StickyNotes();
                    Removed_StickyNotes.Checked = true;
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "System Restore")
                {
                    RemoveAccessories_SystemRestore();
                }
                // The Tablet PC entries are six separate labels, each with its own handler.
                // Choosing one does not run the others.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Tablet PC (Engine)")
                {
                    RemoveAccessories_TabletPC();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Tablet PC (Flick Learning Wizard)")
                {
                    RemoveAccessories_TabletPCFlickLearningWizard();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Tablet PC (Journal)")
                {
                    RemoveAccessories_TabletPCJournal();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Tablet PC (Keyboard Input Panel)")
                {
                    RemoveAccessories_TabletPCKeyboardInputPanel();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Tablet PC (Math Input Panel)")
                {
                    RemoveAccessories_TabletPCMathInputPanel();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Tablet PC (Text Prediction)")
                {
                    RemoveAccessories_TabletPCTextPrediction();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Time and Date")
                {
                    RemoveAccessories_TimeandDate();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Webcam Experience")
                {
                    RemoveAccessories_WebcamExperience();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Welcome Center")
                {
                    RemoveAccessories_WelcomeCenter();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows Contacts")
                {
                    RemoveAccessories_WindowsContacts();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows Easy Transfer")
                {
                    RemoveAccessories_WindowsEasyTransfer();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows Features")
                {
                    RemoveAccessories_WindowsFeatures();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows Features On Demand User Experience (FONDUE)")
                {
                    RemoveAccessories_WindowsFeaturesFONDUE();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows Mail")
                {
                    RemoveAccessories_WindowsMail();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows Recovery Environment")
                {
                    RemoveAccessories_WindowsRecoveryEnvironment();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows Sidebar")
                {
                    RemoveAccessories_WindowsSidebar();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Wordpad")
                {
                    RemoveAccessories_Wordpad();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Write")
                {
                    RemoveAccessories_Write();
                }
                // Zip is the last label tested. A label not in this list leaves the call with no
                // work done and no progress reported from this method.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Zip")
                {
                    RemoveAccessories_Zip();
                }
            }
            catch (Exception) { RemoverApply_Error(); }
        }

        /// <summary>
        /// Removes the 16-bit subsystem. It clears two manifests, then seven binaries, each in
        /// System32, SysWOW64 and both language .mui folders, giving 28 file steps. It then deletes
        /// servicing package and catalog entries and the matching Component Based Servicing
        /// registry entries.
        /// </summary>
        void RemoveAccessories_16bitSupport()
        {
            try
            {
                // Manifest names are passed as they stand, including the shortened
                // "windows-n..-system32.resources" form on the next step.
                component_Removed = "windows-ntvdm";
                Manifests_Cleanup();

                component_Removed = "windows-n..-system32.resources";
                Manifests_Cleanup();
                
                // The @ before component_Removed is C# verbatim-identifier syntax and names the
                // same field, and the surrounding "" adds nothing. The path built is
                // "Windows\System32\csrstub.exe".
                component_Removed = "csrstub.exe";
                folder_Removed = @"Windows\System32\" + @component_Removed + "";
                Files_Cleanup();

                folder_Removed = @"Windows\SysWOW64\" + @component_Removed + "";
                Files_Cleanup();

                // The name becomes "csrstub.exe.mui", so the next two paths are
                // "Windows\System32\" + Language_Extract + "\csrstub.exe.mui" and its SysWOW64
                // twin. This pattern of plain pair first, then .mui pair, repeats for each of the
                // seven binaries below.
                component_Removed = "" + @component_Removed + ".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + @component_Removed + "";
                Files_Cleanup();

                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + @component_Removed + "";
                Files_Cleanup();

                // The fresh assignment resets the name after the .mui suffix. Each binary
                // therefore gets exactly one ".mui" appended.
                component_Removed = "ntvdm.exe";
                folder_Removed = @"Windows\System32\" + @component_Removed + "";
                Files_Cleanup();

                folder_Removed = @"Windows\SysWOW64\" + @component_Removed + "";
                Files_Cleanup();

                component_Removed = "" + @component_Removed + ".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + @component_Removed + "";
                Files_Cleanup();

                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + @component_Removed + "";
                Files_Cleanup();

                component_Removed = "ntvdmcpl.dll";
                folder_Removed = @"Windows\System32\" + @component_Removed + "";
                Files_Cleanup();

                folder_Removed = @"Windows\SysWOW64\" + @component_Removed + "";
                Files_Cleanup();

                component_Removed = "" + @component_Removed + ".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + @component_Removed + "";
                Files_Cleanup();

                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + @component_Removed + "";
                Files_Cleanup();

                component_Removed = "ntvdmd.dll";
                folder_Removed = @"Windows\System32\" + @component_Removed + "";
                Files_Cleanup();

                folder_Removed = @"Windows\SysWOW64\" + @component_Removed + "";
                Files_Cleanup();

                component_Removed = "" + @component_Removed + ".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + @component_Removed + "";
                Files_Cleanup();

                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + @component_Removed + "";
                Files_Cleanup();

                component_Removed = "vdmdbg.dll";
                folder_Removed = @"Windows\System32\" + @component_Removed + "";
                Files_Cleanup();

                folder_Removed = @"Windows\SysWOW64\" + @component_Removed + "";
                Files_Cleanup();

                component_Removed = "" + @component_Removed + ".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + @component_Removed + "";
                Files_Cleanup();

                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + @component_Removed + "";
                Files_Cleanup();

                component_Removed = "ntvdm64.dll";
                folder_Removed = @"Windows\System32\" + @component_Removed + "";
                Files_Cleanup();

                folder_Removed = @"Windows\SysWOW64\" + @component_Removed + "";
                Files_Cleanup();

                component_Removed = "" + @component_Removed + ".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + @component_Removed + "";
                Files_Cleanup();

                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + @component_Removed + "";
                Files_Cleanup();

                component_Removed = "wow32.dll";
                folder_Removed = @"Windows\System32\" + @component_Removed + "";
                Files_Cleanup();

                folder_Removed = @"Windows\SysWOW64\" + @component_Removed + "";
                Files_Cleanup();

                component_Removed = "" + @component_Removed + ".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + @component_Removed + "";
                Files_Cleanup();

                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + @component_Removed + "";
                Files_Cleanup();
                
                // For recursive file steps, component_Removed holds the name to search for and
                // folder_Removed the folder to search. The same NTVDM package name is searched in
                // servicing\Packages and then in System32\catroot.
                component_Removed = "Microsoft-Windows-NTVDM";
                folder_Removed = "Windows\\servicing\\Packages";
                Files_Cleanup_Recursive();

                folder_Removed = "Windows\\System32\\catroot";
                Files_Cleanup_Recursive();

                // The same name is assigned again so this step does not rely on the earlier one.
                // For Registry_Cleanup_Recursive, folder_Removed holds the parent registry key
                // rather than a file folder.
                component_Removed = "Microsoft-Windows-NTVDM";
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing";
                Registry_Cleanup_Recursive();

                // This is a plain Registry_Cleanup again, so the full key path goes back into
                // component_Removed. The path here ends at the NTVDM key under UpdateDetect.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\UpdateDetect\\NTVDM";
                Registry_Cleanup();
            }
            catch (Exception) { RemoverApply_Error(); }

            // Called after the try/catch rather than inside it. totalCompo is therefore reported
            // whether the steps all succeeded or an exception stopped them partway.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes the accessibility tools. It clears three manifests, then Utilman.exe and its
        /// .mui files. It then deletes the Accessibility Start Menu folder from three profile
        /// locations and removes COM, interface, AppID, type library and Accessibility settings
        /// keys.
        /// </summary>
        void RemoveAccessories_Accessibility()
        {
            try
            {
                // The three manifest names, including the shortened "windows-s..i-" and
                // "windows-s..opini-" forms, are passed exactly as written.
                component_Removed = "windows-utilman";
                Manifests_Cleanup();

                component_Removed = "windows-s..i-accessibilityuser";
                Manifests_Cleanup();
                
                component_Removed = "windows-s..opini-accessibility";
                Manifests_Cleanup();
                
                // Utilman.exe follows the same four-step pattern as the 16-bit binaries: System32,
                // SysWOW64, then both .mui copies under Language_Extract.
                component_Removed = "Utilman.exe";
                folder_Removed = @"Windows\System32\" + @component_Removed + "";
                Files_Cleanup();

                folder_Removed = @"Windows\SysWOW64\" + @component_Removed + "";
                Files_Cleanup();

                component_Removed = "" + @component_Removed + ".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + @component_Removed + "";
                Files_Cleanup();

                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + @component_Removed + "";
                Files_Cleanup();

                // Here component_Removed is a folder name, and Folders_Cleanup receives the whole
                // folder path. It is applied to the shared ProgramData menu, the Administrator
                // profile and the Default profile, in that order.
                component_Removed = "Accessibility";
                folder_Removed = @"ProgramData\Microsoft\Windows\Start Menu\Programs\" + @component_Removed + "";
                Folders_Cleanup();

                folder_Removed = @"Users\Administrator\AppData\Roaming\Microsoft\Windows\Start Menu\Programs\" + @component_Removed + "";
                Folders_Cleanup();

                folder_Removed = @"Users\Default\AppData\Roaming\Microsoft\Windows\Start Menu\Programs\" + @component_Removed + "";
                Folders_Cleanup();

                // The CLSID and the Interface GUID below are each removed under Classes and under
                // Classes\Wow6432Node.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{93CB110F-9189-4349-BD9F-392D9A4D0096}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{93CB110F-9189-4349-BD9F-392D9A4D0096}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Interface\\{97B9F488-B188-4B03-9B27-D74B25755464}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\Interface\\{97B9F488-B188-4B03-9B27-D74B25755464}";
                Registry_Cleanup();

                // The same GUID is removed as an AppID, then as a CLSID under both registry views.
                // That gives three deletions for one identifier.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\AppID\\{434A6274-C539-4E99-88FC-44206D942775}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{434A6274-C539-4E99-88FC-44206D942775}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{434A6274-C539-4E99-88FC-44206D942775}";
                Registry_Cleanup();

                // The TypeLib key is removed only from Classes, with no Wow6432Node twin.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\TypeLib\\{714DD4F6-7676-4BDE-925A-C2FEC2073F36}";
                Registry_Cleanup();

                // The Accessibility settings key under Windows NT\CurrentVersion is removed from
                // the native view and then from Wow6432Node.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Accessibility";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows NT\\CurrentVersion\\Accessibility";
                Registry_Cleanup();
            }
            catch (Exception) { RemoverApply_Error(); }

            // Progress is reported outside the try block, as in the other list-driven handlers.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes Anytime Upgrade. It clears five manifests and three executables with their .mui
        /// files. It then deletes a WinSxS file, policy templates, a license token, Start Menu
        /// shortcuts, COM and Control Panel registration, an IE feature value, event channels,
        /// servicing packages and Component Based Servicing entries.
        /// </summary>
        void RemoveAccessories_AnytimeUpgrade()
        {
            try
            {
                // The five manifest names include shortened forms such as
                // "windows-a..e-upgrade.resources", passed as written.
                component_Removed = "windows-anytime";
                Manifests_Cleanup();

                component_Removed = "windows-a..e-upgrade.resources";
                Manifests_Cleanup();

                component_Removed = "windows-a..ime-upgrade-results";
                Manifests_Cleanup();

                component_Removed = "windows-a..e-results.resources";
                Manifests_Cleanup();
                
                component_Removed = "windows-a..upgradeui.resources";
                Manifests_Cleanup();
                
                // Three executables each take the plain System32 and SysWOW64 steps, then the .mui
                // pair. That makes twelve Files_Cleanup calls in this block.
                component_Removed = "WindowsAnytimeUpgradeResults.exe";
                folder_Removed = @"Windows\System32\" + @component_Removed + "";
                Files_Cleanup();

                folder_Removed = @"Windows\SysWOW64\" + @component_Removed + "";
                Files_Cleanup();

                component_Removed = "" + @component_Removed + ".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + @component_Removed + "";
                Files_Cleanup();

                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + @component_Removed + "";
                Files_Cleanup();

                component_Removed = "WindowsAnytimeUpgrade.exe";
                folder_Removed = @"Windows\System32\" + @component_Removed + "";
                Files_Cleanup();

                folder_Removed = @"Windows\SysWOW64\" + @component_Removed + "";
                Files_Cleanup();

                component_Removed = "" + @component_Removed + ".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + @component_Removed + "";
                Files_Cleanup();

                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + @component_Removed + "";
                Files_Cleanup();

                component_Removed = "WindowsAnytimeUpgradeui.exe";
                folder_Removed = @"Windows\System32\" + @component_Removed + "";
                Files_Cleanup();

                folder_Removed = @"Windows\SysWOW64\" + @component_Removed + "";
                Files_Cleanup();

                component_Removed = "" + @component_Removed + ".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + @component_Removed + "";
                Files_Cleanup();

                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + @component_Removed + "";
                Files_Cleanup();

                // folder_Removed is the folder to search, and component_Removed is the file name
                // Files_Cleanup_Recursive looks for inside Windows\WinSxS.
                component_Removed = "WindowsAnytimeUpgrade.ad";
                folder_Removed = @"Windows\WinSxS";
                Files_Cleanup_Recursive();
                
                // One base name serves both policy files. The .admx is built at the
                // PolicyDefinitions root, and the .adml under the Language_Extract subfolder, e.g.
                // "Windows\PolicyDefinitions\" + Language_Extract + "\WindowsAnytimeUpgrade.adml".
                component_Removed = "WindowsAnytimeUpgrade";
                folder_Removed = @"Windows\PolicyDefinitions\" + @component_Removed + ".admx";
                Files_Cleanup();

                folder_Removed = @"Windows\PolicyDefinitions\" + Language_Extract + @"\" + @component_Removed + ".adml";
                Files_Cleanup();

                // A single token file is removed from spp\tokens\ppdlic. There is no SysWOW64 or
                // language variant.
                component_Removed = "WindowsAnytimeUpgrade-ppdlic.xrm-ms";
                folder_Removed = @"Windows\System32\spp\tokens\ppdlic\" + @component_Removed + "";
                Files_Cleanup();

                // The shortcut name is reused for four Start Menu locations: ProgramData,
                // Users\All Users, the Administrator profile and the Default profile.
                component_Removed = "Windows Anytime Upgrade.lnk";
                folder_Removed = @"ProgramData\Microsoft\Windows\Start Menu\Programs\" + @component_Removed + "";
                Files_Cleanup();

                folder_Removed = @"Users\All Users\Microsoft\Windows\Start Menu\Programs\" + @component_Removed + "";
                Files_Cleanup();

                folder_Removed = @"Users\Administrator\AppData\Roaming\Microsoft\Windows\Start Menu\Programs\" + @component_Removed + "";
                Files_Cleanup();

                folder_Removed = @"Users\Default\AppData\Roaming\Microsoft\Windows\Start Menu\Programs\" + @component_Removed + "";
                Files_Cleanup();

                // The GUID is removed as a class under Classes and Classes\Wow6432Node. It is then
                // removed from the Control Panel NameSpace under both the native and Wow6432Node
                // Software views.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{BE122A0E-4503-11DA-8BDE-F66BAD1E3F3A}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{BE122A0E-4503-11DA-8BDE-F66BAD1E3F3A}";
                Registry_Cleanup();

                component_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace\\{BE122A0E-4503-11DA-8BDE-F66BAD1E3F3A}";
                Registry_Cleanup();

                component_Removed = "HKLM\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\explorer\\ControlPanel\\NameSpace\\{BE122A0E-4503-11DA-8BDE-F66BAD1E3F3A}";
                Registry_Cleanup();

                // For Registry_Cleanup_Value, the roles flip relative to Registry_Cleanup.
                // component_Removed holds the value name, "WindowsAnytimeUpgradeUI.exe", and
                // folder_Removed holds the key that contains it.
                component_Removed = "WindowsAnytimeUpgradeUI.exe";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Internet Explorer\\Main\\FeatureControl\\FEATURE_96DPI_PIXEL";
                Registry_Cleanup_Value();

                // folder_Removed is the parent WINEVT Channels key, and component_Removed is the
                // name Registry_Cleanup_Recursive matches beneath it.
                component_Removed = "Windows-Anytime-Upgrade";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\WINEVT\\Channels";
                Registry_Cleanup_Recursive();

                // As in the 16-bit handler, the package name is searched first in
                // servicing\Packages and then in System32\catroot.
                component_Removed = "Microsoft-Windows-Anytime-Upgrade";
                folder_Removed = "Windows\\servicing\\Packages";
                Files_Cleanup_Recursive();

                folder_Removed = "Windows\\System32\\catroot";
                Files_Cleanup_Recursive();

                // The name is assigned in lower case here, while the package steps above use
                // "Microsoft-Windows-Anytime-Upgrade".
                component_Removed = "windows-anytime-upgrade";
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing";
                Registry_Cleanup_Recursive();

                // No new assignment precedes this call. component_Removed and folder_Removed still
                // hold "windows-anytime-upgrade" and the Component Based Servicing key set for the
                // previous step.
                Registry_Cleanup_Recursive_Features();
            }
            catch (Exception) { RemoverApply_Error(); }

            // Reported after the catch, so totalCompo is reported even when a step above threw.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
