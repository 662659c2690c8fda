/*
 * Removes the Windows fonts from Kalinga through Microsoft Yi Baiti, with one method per font
 * family, as part of the remover form's apply pass. Each method writes a name into the shared
 * component_Removed field, and a location into folder_Removed where needed, then calls
 * Manifests_Cleanup, Files_Cleanup_Recursive and Registry_Cleanup_Value in that order. Those
 * helpers take no arguments, so the values assigned just before each call are the only inputs this
 * file gives them. Marlett and Microsoft Sans Serif add a second pass through the Boot_ helpers
 * when ActivateBootMount is checked, and for Marlett the ProtectImportantFiles checkbox keeps the
 * file and its registry value. An exception ends the remaining steps for that font and goes to
 * RemoverApply_Error, and then every method reports totalCompo to bGW_RemoverApply.
 */
using System;
using System.Security.Principal;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Resources;


namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Clears the Kalinga family in three stages: the component manifest, matching files under
        /// Windows\Fonts, then the regular and Bold registry values. The order decides what is left
        /// behind after a failure. An exception in the manifest step skips the file and registry
        /// steps entirely. A failure in the second registry call leaves the first value already
        /// removed.
        /// </summary>
        private void RemoveFonts_Kalinga()
        {
            // These locals start null on every call, so nothing from an earlier font's failure
            // carries into this one; all the state the helpers use travels through the shared
            // fields instead.
            String errorMessageFile = null;
            Exception errorMessagePadrao = null;

            // One try block covers every stage, so the first helper that throws abandons the rest
            // of this font instead of going on to the next stage.
            try
            {
                // This is the manifest-stage name. It differs from the file token and from the
                // registry value names set later, so component_Removed must be reassigned before
                // each helper call or a helper would get the previous stage's name.
                component_Removed = ("windows-font-truetype-kalinga");

                Manifests_Cleanup();

                // The file-stage token is paired with a folder written without a drive letter; the
                // doubled backslash in this regular literal is a single character, giving
                // Windows\Fonts.
                component_Removed = ("kalinga");
                folder_Removed = ("Windows\\Fonts");

                // The recursive file pass for the token and folder assigned just above; it runs
                // only after Manifests_Cleanup has returned without throwing.
                Files_Cleanup_Recursive();

                // Each registry value name carries the " (TrueType)" suffix as written, and each
                // Registry_Cleanup_Value call handles one name, so a family with two styles needs
                // two calls.
                component_Removed = ("Kalinga (TrueType)");
                // This is a verbatim string, so its backslashes are literal. The path runs through
                // WR8_Software under HKEY_LOCAL_MACHINE rather than the SOFTWARE key.
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();

                // folder_Removed is assigned again with an unchanged value. Keeping each name and
                // path pair together means a block can be moved or deleted without the next call
                // inheriting another key.
                component_Removed = ("Kalinga Bold (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();
            }

            catch (Exception e)
            {
                // On failure, e.Message is appended to a string that starts null. String
                // concatenation treats null as empty, so the result is just the message text.
                // RemoverApply_Error is then called with no arguments.
                errorMessagePadrao = e;
                errorMessageFile += ((System.String)"" + e.Message) + ((System.String)"");

                RemoverApply_Error();
            }

            // This call sits outside the try, so the worker gets totalCompo after both success and
            // a caught failure. BackgroundWorker.ReportProgress throws InvalidOperationException
            // when WorkerReportsProgress is false, and that exception would leave this method.
            this.bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Runs the same three-stage sequence for Kartika: the manifest, then files matching
        /// "kartika" under Windows\Fonts, then the regular and Bold registry values, stopping at
        /// the first exception.
        /// </summary>
        private void RemoveFonts_Kartika()
        {
            String errorMessageFile = null;
            Exception errorMessagePadrao = null;

            try
            {
                // The manifest name is passed as written; if Manifests_Cleanup throws, the file
                // and both registry steps below are skipped.
                component_Removed = ("windows-font-truetype-kartika");

                Manifests_Cleanup();

                component_Removed = ("kartika");
                folder_Removed = ("Windows\\Fonts");

                Files_Cleanup_Recursive();

                // Two registry calls follow the single file pass. They run in order, so a failure
                // on the Bold value happens after the regular value has already been handled.
                component_Removed = ("Kartika (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();

                component_Removed = ("Kartika Bold (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();
            }

            catch (Exception e)
            {
                errorMessagePadrao = e;
                errorMessageFile += ((System.String)"" + e.Message) + ((System.String)"");

                RemoverApply_Error();
            }

            // Reporting happens even when the catch block ran, so a failure does not hold back the
            // worker's progress events.
            this.bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Khmer UI keeps the same three stages. The file token "KhmerUI" has no space, while the
        /// registry value names use "Khmer UI" with one, so each stage needs its own string.
        /// </summary>
        private void RemoveFonts_KhmerUI()
        {
            String errorMessageFile = null;
            Exception errorMessagePadrao = null;

            try
            {
                // The manifest name is all lower case with no space, a third spelling for the same
                // family next to the file token and the value names.
                component_Removed = ("windows-font-truetype-khmerui");

                Manifests_Cleanup();

                component_Removed = ("KhmerUI");
                folder_Removed = ("Windows\\Fonts");

                Files_Cleanup_Recursive();

                // Only the regular and Bold value names are removed for Khmer UI.
                component_Removed = ("Khmer UI (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();

                component_Removed = ("Khmer UI Bold (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();
            }

            catch (Exception e)
            {
                errorMessagePadrao = e;
                errorMessageFile += ((System.String)"" + e.Message) + ((System.String)"");

                RemoverApply_Error();
            }

            this.bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Kodchiang clears one manifest and one file token, then four registry values for the
        /// regular, Bold, Bold Italic and Italic styles, each needing its own call.
        /// </summary>
        private void RemoveFonts_Kodchiang()
        {
            String errorMessageFile = null;
            Exception errorMessagePadrao = null;

            try
            {
                // The manifest name contains ".." as written, and Manifests_Cleanup receives
                // exactly this text.
                component_Removed = ("windows-f..uetype-kodchiangupc");

                Manifests_Cleanup();

                // The file token is the short string "upck" rather than the family name, so the
                // file pass is driven by this token and not by "Kodchiang".
                component_Removed = ("upck");
                folder_Removed = ("Windows\\Fonts");

                Files_Cleanup_Recursive();

                component_Removed = ("KodchiangUPC (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();

                component_Removed = ("KodchiangUPC Bold (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();

                // The two italic styles come after Bold. A throw on any of the four values stops
                // the ones after it, while those before it stay handled.
                component_Removed = ("KodchiangUPC Bold Italic (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();

                component_Removed = ("KodchiangUPC Italic (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();
            }

            catch (Exception e)
            {
                errorMessagePadrao = e;
                errorMessageFile += ((System.String)"" + e.Message) + ((System.String)"");

                RemoverApply_Error();
            }

            // Progress is reported once per family, not once per registry value, no matter how
            // many styles the method handles.
            this.bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Kokila follows the Kodchiang layout: one manifest, the file token "kokila", then four
        /// registry value names for regular, Bold, Bold Italic and Italic.
        /// </summary>
        private void RemoveFonts_Kokila()
        {
            String errorMessageFile = null;
            Exception errorMessagePadrao = null;

            try
            {
                component_Removed = ("windows-font-truetype-kokila");

                Manifests_Cleanup();

                component_Removed = ("kokila");
                folder_Removed = ("Windows\\Fonts");

                Files_Cleanup_Recursive();

                // Each value name below is passed character for character, so it must match the
                // stored name as written for the helper to act on it.
                component_Removed = ("Kokila (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();

                component_Removed = ("Kokila Bold (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();

                component_Removed = ("Kokila Bold Italic(TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();

                component_Removed = ("Kokila Italic (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();
            }

            catch (Exception e)
            {
                errorMessagePadrao = e;
                errorMessageFile += ((System.String)"" + e.Message) + ((System.String)"");

                RemoverApply_Error();
            }

            // Reported outside the try, as in every method in this file.
            this.bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Lao UI has the same split as Khmer UI: the file token "LaoUI" is written without a
        /// space, and the registry names "Lao UI" with one.
        /// </summary>
        private void RemoveFonts_LaoUI()
        {
            String errorMessageFile = null;
            Exception errorMessagePadrao = null;

            try
            {
                // This is the single manifest name for the family; the file and registry stages
                // depend on it returning without an exception.
                component_Removed = ("windows-font-truetype-laoui");

                Manifests_Cleanup();

                component_Removed = ("LaoUI");
                folder_Removed = ("Windows\\Fonts");

                Files_Cleanup_Recursive();

                // Two value names are handled, regular and Bold.
                component_Removed = ("Lao UI (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();

                component_Removed = ("Lao UI Bold (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();
            }

            catch (Exception e)
            {
                errorMessagePadrao = e;
                errorMessageFile += ((System.String)"" + e.Message) + ((System.String)"");

                RemoverApply_Error();
            }

            this.bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Latha clears one manifest, files matching "latha" under Windows\Fonts, and the regular
        /// and Bold values under the WR8_Software Fonts key.
        /// </summary>
        private void RemoveFonts_Latha()
        {
            String errorMessageFile = null;
            Exception errorMessagePadrao = null;

            try
            {
                component_Removed = ("windows-font-truetype-latha");

                Manifests_Cleanup();

                component_Removed = ("latha");
                folder_Removed = ("Windows\\Fonts");

                Files_Cleanup_Recursive();

                // As in the other methods, component_Removed switches from the file token to a
                // value name here, and folder_Removed switches from the folder to the registry
                // path.
                component_Removed = ("Latha (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();

                component_Removed = ("Latha Bold (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();
            }

            catch (Exception e)
            {
                errorMessagePadrao = e;
                errorMessageFile += ((System.String)"" + e.Message) + ((System.String)"");

                RemoverApply_Error();
            }

            this.bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Leelawadee runs Manifests_Cleanup twice, once per manifest name, before a single file
        /// pass. It then removes five registry values covering both the Leelawadee and Leelawadee
        /// UI names.
        /// </summary>
        private void RemoveFonts_Leelawadee()
        {
            String errorMessageFile = null;
            Exception errorMessagePadrao = null;

            try
            {
                component_Removed = ("windows-f..truetype-leelawadee");

                Manifests_Cleanup();


                // This second manifest name overwrites the first in component_Removed, so the
                // first Manifests_Cleanup call must finish before it. The calls run one after
                // another, which ensures this.
                component_Removed = ("windows-f..type-leelawadeebold");

                Manifests_Cleanup();

                // A single file pass with the token "leel" follows both manifest calls; no
                // separate file token is set for the UI names.
                component_Removed = ("leel");
                folder_Removed = ("Windows\\Fonts");

                Files_Cleanup_Recursive();

                component_Removed = ("Leelawadee (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();

                component_Removed = ("Leelawadee Bold (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();

                // The three Leelawadee UI values, regular, Bold and Semilight, use the same
                // registry path as the two plain Leelawadee values.
                component_Removed = ("Leelawadee UI (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();

                component_Removed = ("Leelawadee UI Bold (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();

                component_Removed = ("Leelawadee UI Semilight (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();

            }

            catch (Exception e)
            {
                errorMessagePadrao = e;
                errorMessageFile += ((System.String)"" + e.Message) + ((System.String)"");

                RemoverApply_Error();
            }

            // Reported once for all five values and both manifests.
            this.bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Levenim MT clears one manifest, files matching the token "lvnm", then the regular and
        /// Bold registry values.
        /// </summary>
        private void RemoveFonts_Levenim()
        {
            String errorMessageFile = null;
            Exception errorMessagePadrao = null;

            try
            {
                component_Removed = ("windows-f..-truetype-levenimmt");

                Manifests_Cleanup();

                // The file token is an abbreviation used exactly as written, not the family name.
                component_Removed = ("lvnm");
                folder_Removed = ("Windows\\Fonts");

                Files_Cleanup_Recursive();

                // The value names include "MT" as part of the family name, followed by the style
                // and the " (TrueType)" suffix.
                component_Removed = ("Levenim MT (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();

                component_Removed = ("Levenim MT Bold (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();

            }

            catch (Exception e)
            {
                errorMessagePadrao = e;
                errorMessageFile += ((System.String)"" + e.Message) + ((System.String)"");

                RemoverApply_Error();
            }

            this.bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// LilyUPC mirrors Kodchiang: one manifest, a short "upc"-prefixed file token, and four
        /// registry styles.
        /// </summary>
        private void RemoveFonts_Lily()
        {
            String errorMessageFile = null;
            Exception errorMessagePadrao = null;

            try
            {
                component_Removed = ("windows-font-truetype-lilyupc");

                Manifests_Cleanup();

                // The "upcl" token is passed as written. It shares its first three characters with
                // the Kodchiang token but is a different string.
                component_Removed = ("upcl");
                folder_Removed = ("Windows\\Fonts");

                Files_Cleanup_Recursive();

                component_Removed = ("LilyUPC (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();

                component_Removed = ("LilyUPC Bold (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();

                // Bold Italic comes before Italic in this list; the order only matters for which
                // values were already handled when a call throws.
                component_Removed = ("LilyUPC Bold Italic (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();

                component_Removed = ("LilyUPC Italic (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();

            }

            catch (Exception e)
            {
                errorMessagePadrao = e;
                errorMessageFile += ((System.String)"" + e.Message) + ((System.String)"");

                RemoverApply_Error();
            }

            this.bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Lucida Console has a single style: one manifest, files matching "lucon", and one
        /// registry value.
        /// </summary>
        private void RemoveFonts_LucidaConsole()
        {
            String errorMessageFile = null;
            Exception errorMessagePadrao = null;

            try
            {
                component_Removed = ("windows-f..etype-lucidaconsole");
                
                Manifests_Cleanup();

                // A short file token used as written; the folder is the same Windows\Fonts path as
                // in the other methods.
                component_Removed = ("lucon");
                folder_Removed = ("Windows\\Fonts");

                Files_Cleanup_Recursive();

                component_Removed = ("Lucida Console (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();

            }

            catch (Exception e)
            {
                errorMessagePadrao = e;
                errorMessageFile += ((System.String)"" + e.Message) + ((System.String)"");

                RemoverApply_Error();
            }

            // The only statement after the try and catch, so it runs after both success and a
            // handled failure.
            this.bGW_RemoverApply.ReportProgress(totalCompo);

        }

        /// <summary>
        /// Lucida Sans Unicode clears one manifest, files matching "l_10646", and a single registry
        /// value.
        /// </summary>
        private void RemoveFonts_LucidaSansUnicode()
        {
            String errorMessageFile = null;
            Exception errorMessagePadrao = null;

            try
            {
                component_Removed = ("windows-f..truetype-lucidasans");
                
                Manifests_Cleanup();

                // The file token contains an underscore and digits and is passed exactly as
                // written.
                component_Removed = ("l_10646");
                folder_Removed = ("Windows\\Fonts");

                Files_Cleanup_Recursive();

                // Only one value name is removed for this family.
                component_Removed = ("Lucida Sans Unicode (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();
            }

            catch (Exception e)
            {
                errorMessagePadrao = e;
                errorMessageFile += ((System.String)"" + e.Message) + ((System.String)"");

                RemoverApply_Error();
            }

            this.bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Malgun Gothic runs two manifest cleanups, for the regular and bold names, before a
        /// single file pass on "malgun" and two registry values.
        /// </summary>
        private void RemoveFonts_MalgunGothic()
        {
            String errorMessageFile = null;
            Exception errorMessagePadrao = null;

            try
            {
                component_Removed = ("windows-f..uetype-malgungothic");
                
                Manifests_Cleanup();

                // This reassignment must come after the first Manifests_Cleanup call returns, or
                // the first manifest name would never be handed to the helper.
                component_Removed = ("windows-f..pe-malgungothicbold");
                
                Manifests_Cleanup();

                component_Removed = ("malgun");
                folder_Removed = ("Windows\\Fonts");

                Files_Cleanup_Recursive();

                // The regular and Bold value names follow the single file pass.
                component_Removed = ("Malgun Gothic (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();

                component_Removed = ("Malgun Gothic Bold (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();
            }

            catch (Exception e)
            {
                errorMessagePadrao = e;
                errorMessageFile += ((System.String)"" + e.Message) + ((System.String)"");

                RemoverApply_Error();
            }

            this.bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Mangal clears one manifest, files matching "mangal", and the regular and Bold registry
        /// values.
        /// </summary>
        private void RemoveFonts_Mangal()
        {
            String errorMessageFile = null;
            Exception errorMessagePadrao = null;

            try
            {
                // If this manifest step throws, the method goes straight to the catch and then
                // reports progress, leaving the files and values as they were.
                component_Removed = ("windows-font-truetype-mangal");
                
                Manifests_Cleanup();

                component_Removed = ("mangal");
                folder_Removed = ("Windows\\Fonts");

                Files_Cleanup_Recursive();

                component_Removed = ("Mangal (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();

                component_Removed = ("Mangal Bold (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();
            }

            catch (Exception e)
            {
                errorMessagePadrao = e;
                errorMessageFile += ((System.String)"" + e.Message) + ((System.String)"");

                RemoverApply_Error();
            }

            // Reported regardless of outcome.
            this.bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Marlett is the only method here whose main-image file and registry steps depend on
        /// ProtectImportantFiles. Its manifest is always cleaned, and a boot-image pass follows
        /// when ActivateBootMount is checked. Its stages also run in a different order from the
        /// other methods: files and registry come before the manifest.
        /// </summary>
        private void RemoveFonts_Marlett()
        {
            // This local is compared with ActivateBootMount.Checked. Because it holds true, the
            // comparison gives the same result as testing Checked directly.
            Boolean ActivateBootBoolean = true;
            
            String errorMessageFile = null;
            Exception errorMessagePadrao = null;

            try
            {
                // When ProtectImportantFiles is checked, the Marlett file and its WR8_Software
                // registry value are skipped. The manifest step and the optional boot pass below
                // still run.
                if (this.ProtectImportantFiles.Checked == false)
                {
                    component_Removed = ("marlett");
                    folder_Removed = ("Windows\\Fonts");

                    Files_Cleanup_Recursive();

                    component_Removed = ("Marlett (TrueType)");
                    folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                    Registry_Cleanup_Value();
                }

                // This runs whether or not the guarded block above ran. component_Removed must be
                // set again because the guarded block may have left a registry value name in it.
                component_Removed = ("windows-font-truetype-marlett");

                Manifests_Cleanup();

                // The boot pass repeats all three stages through the Boot_ helpers and is not
                // guarded by ProtectImportantFiles. With both boxes checked, the boot copy of
                // Marlett is still removed while the main file and value stay.
                if (this.ActivateBootMount.Checked == ActivateBootBoolean)
                {
                    // The boot pass starts from the manifest name, matching the main pass's
                    // manifest value.
                    component_Removed = "windows-font-truetype-marlett";
                    Boot_Manifests_Cleanup();

                    component_Removed = ("marlett");
                    folder_Removed = ("Windows\\Fonts");

                    Boot_Files_Cleanup_Recursive();

                    component_Removed = ("Marlett (TrueType)");
                    // The boot registry path runs through WR8_Boot_Software, a different key path
                    // from the WR8_Software path used above.
                    folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                    Boot_Registry_Cleanup_Value();
                }

            }

            catch (Exception e)
            {
                errorMessagePadrao = e;
                errorMessageFile += ((System.String)"" + e.Message) + ((System.String)"");

                RemoverApply_Error();
            }

            // Reported once, after the main stages and any boot stages.
            this.bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Meiryo runs two manifest cleanups and one file pass on "meiryo". Its two registry value
        /// names are single strings that join several style names with " &amp; " as written.
        /// </summary>
        private void RemoveFonts_Meiryo()
        {
            String errorMessageFile = null;
            Exception errorMessagePadrao = null;

            try
            {
                component_Removed = ("windows-font-truetype-meiryo");
                
                Manifests_Cleanup();

                // The bold manifest name replaces the regular one only after the first cleanup has
                // returned.
                component_Removed = ("windows-f..truetype-meiryobold");
                
                Manifests_Cleanup();

                component_Removed = ("meiryo");
                folder_Removed = ("Windows\\Fonts");

                Files_Cleanup_Recursive();

                // This whole ampersand-joined string is one value name. One call handles it, so
                // the regular, italic and UI variants in it are not processed separately.
                component_Removed = ("Meiryo & Meiryo Italic & Meiryo UI & Meiryo UI Italic (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();

                // This is the bold counterpart, also a single value name passed as one string.
                component_Removed = ("Meiryo Bold & Meiryo Bold Italic & Meiryo UI Bold & Meiryo UI Bold Italic (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();

            }

            catch (Exception e)
            {
                errorMessagePadrao = e;
                errorMessageFile += ((System.String)"" + e.Message) + ((System.String)"");

                RemoverApply_Error();
            }

            this.bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Microsoft Himalaya clears one manifest, files matching "himalaya", and a single registry
        /// value.
        /// </summary>
        private void RemoveFonts_MicrosoftHimalaya()
        {
            String errorMessageFile = null;
            Exception errorMessagePadrao = null;

            try
            {
                component_Removed = ("windows-f..e-microsofthimalaya");
                
                Manifests_Cleanup();

                component_Removed = ("himalaya");
                folder_Removed = ("Windows\\Fonts");

                Files_Cleanup_Recursive();

                // Only the regular value name is removed for this family.
                component_Removed = ("Microsoft Himalaya (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();
            }

            catch (Exception e)
            {
                errorMessagePadrao = e;
                errorMessageFile += ((System.String)"" + e.Message) + ((System.String)"");

                RemoverApply_Error();
            }

            this.bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Microsoft JhengHei runs three manifest cleanups (regular, bold and light) before one
        /// file pass on "msjh". It then removes three registry values, each an ampersand-joined
        /// string covering the JhengHei and JhengHei UI names.
        /// </summary>
        private void RemoveFonts_MicrosoftJhengHei()
        {
            String errorMessageFile = null;
            Exception errorMessagePadrao = null;

            try
            {
                component_Removed = ("windows-f..e-microsoftjhenghei");
                
                Manifests_Cleanup();

                component_Removed = ("windows-f..crosoftjhengheibold");
                
                Manifests_Cleanup();

                // The third manifest name; each of the three assignments must follow the previous
                // Manifests_Cleanup call for every name to reach the helper.
                component_Removed = ("windows-f..rosoftjhengheilight");
                
                Manifests_Cleanup();

                component_Removed = ("msjh");
                folder_Removed = ("Windows\\Fonts");

                Files_Cleanup_Recursive();

                // Each of the three value names pairs the plain and UI names in one string, and
                // each is handled by one call.
                component_Removed = ("Microsoft JhengHei (TrueType) & Microsoft JhengHei UI (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();

                component_Removed = ("Microsoft JhengHei Light (TrueType) & Microsoft JhengHei UI Light (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();

                component_Removed = ("Microsoft JhengHei Bold (TrueType) & Microsoft JhengHei UI Bold (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();

            }

            catch (Exception e)
            {
                errorMessagePadrao = e;
                errorMessageFile += ((System.String)"" + e.Message) + ((System.String)"");

                RemoverApply_Error();
            }

            // Reported after all three manifests and values, or after the first failure.
            this.bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Microsoft New Tai Lue clears one manifest, files matching "ntailu", and the regular and
        /// Bold registry values.
        /// </summary>
        private void RemoveFonts_MicrosoftNewTaiLue()
        {
            String errorMessageFile = null;
            Exception errorMessagePadrao = null;

            try
            {
                // The manifest name is passed as written, underscores and ".." included.
                component_Removed = ("windows-f..ruetype-new_tai_lue");

                Manifests_Cleanup();

                component_Removed = ("ntailu");
                folder_Removed = ("Windows\\Fonts");

                Files_Cleanup_Recursive();

                component_Removed = ("Microsoft New Tai Lue (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();

                component_Removed = ("Microsoft New Tai Lue Bold (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();
            }

            catch (Exception e)
            {
                errorMessagePadrao = e;
                errorMessageFile += ((System.String)"" + e.Message) + ((System.String)"");

                RemoverApply_Error();
            }

            // Reported regardless of outcome.
            this.bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Microsoft PhagsPa clears one manifest, files matching "phagspa", and the regular and
        /// Bold registry values.
        /// </summary>
        private void RemoveFonts_MicrosoftPhagsPa()
        {
            String errorMessageFile = null;
            Exception errorMessagePadrao = null;

            try
            {
                component_Removed = ("windows-font-truetype-phagspa");

                Manifests_Cleanup();

                component_Removed = ("phagspa");
                folder_Removed = ("Windows\\Fonts");

                Files_Cleanup_Recursive();

                // The value names carry the "Microsoft" prefix even though the file token does
                // not.
                component_Removed = ("Microsoft PhagsPa (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();

                component_Removed = ("Microsoft PhagsPa Bold (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();
            }

            catch (Exception e)
            {
                errorMessagePadrao = e;
                errorMessageFile += ((System.String)"" + e.Message) + ((System.String)"");

                RemoverApply_Error();
            }

            this.bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Microsoft Sans Serif always attempts the main file and registry removal, with no
        /// ProtectImportantFiles check. It then repeats all three stages on the boot paths when
        /// ActivateBootMount is checked.
        /// </summary>
        private void RemoveFonts_MicrosoftSansSerif()
        {
            Boolean ActivateBootBoolean = true;
            
            String errorMessageFile = null;
            Exception errorMessagePadrao = null;

            try
            {
                // Unlike Marlett, this method cleans the manifest first, so the main pass here
                // follows the same order as the other methods.
                component_Removed = ("windows-f..-microsoftsansserif");
                
                Manifests_Cleanup();

                component_Removed = ("micross");
                folder_Removed = ("Windows\\Fonts");

                Files_Cleanup_Recursive();

                component_Removed = ("Microsoft Sans Serif (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();

                // The same true-valued local comparison as in Marlett. The boot pass runs only
                // after the whole main pass has succeeded, because an earlier throw jumps straight
                // to the catch.
                if (this.ActivateBootMount.Checked == ActivateBootBoolean)
                {
                    component_Removed = ("windows-f..-microsoftsansserif");
                    Boot_Manifests_Cleanup();

                    component_Removed = ("micross");
                    folder_Removed = ("Windows\\Fonts");

                    Boot_Files_Cleanup_Recursive();

                    component_Removed = ("Microsoft Sans Serif (TrueType)");
                    // The boot registry path runs through WR8_Boot_Software, while the main pass
                    // above used WR8_Software.
                    folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                    Boot_Registry_Cleanup_Value();
                }

            }

            catch (Exception e)
            {
                errorMessagePadrao = e;
                errorMessageFile += ((System.String)"" + e.Message) + ((System.String)"");

                RemoverApply_Error();
            }

            // Reported once for both passes.
            this.bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Microsoft Tai Le clears one manifest, files matching "taile", and the regular and Bold
        /// registry values.
        /// </summary>
        private void RemoveFonts_MicrosoftTaiLe()
        {
            String errorMessageFile = null;
            Exception errorMessagePadrao = null;

            try
            {
                // The manifest name spells the family with an underscore, the file token with no
                // separator, and the value names with a space.
                component_Removed = ("windows-font-truetype-tai_le");

                Manifests_Cleanup();

                component_Removed = ("taile");
                folder_Removed = ("Windows\\Fonts");

                Files_Cleanup_Recursive();

                component_Removed = ("Microsoft Tai Le (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();

                component_Removed = ("Microsoft Tai Le Bold (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();
            }

            catch (Exception e)
            {
                errorMessagePadrao = e;
                errorMessageFile += ((System.String)"" + e.Message) + ((System.String)"");

                RemoverApply_Error();
            }

            this.bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Microsoft Uighur clears one manifest, files matching "msuighu", and the regular and Bold
        /// registry values.
        /// </summary>
        private void RemoveFonts_MicrosoftUighur()
        {
            String errorMessageFile = null;
            Exception errorMessagePadrao = null;

            try
            {
                component_Removed = ("windows-f..ype-microsoftuighur");

                Manifests_Cleanup();

                // The file token is an abbreviation used exactly as written.
                component_Removed = ("msuighu");
                folder_Removed = ("Windows\\Fonts");

                Files_Cleanup_Recursive();

                component_Removed = ("Microsoft Uighur (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();

                component_Removed = ("Microsoft Uighur Bold (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();
            }

            catch (Exception e)
            {
                errorMessagePadrao = e;
                errorMessageFile += ((System.String)"" + e.Message) + ((System.String)"");

                RemoverApply_Error();
            }

            this.bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Microsoft YaHei runs two manifest cleanups before a single file pass on "msyh". It then
        /// removes three ampersand-joined registry value names for the regular, Light and Bold
        /// styles.
        /// </summary>
        private void RemoveFonts_MicrosoftYaHei()
        {
            String errorMessageFile = null;
            Exception errorMessagePadrao = null;

            try
            {
                component_Removed = ("windows-f..type-microsoftyahei");
                
                Manifests_Cleanup();

                // Only regular and bold manifest names are cleaned, although three registry value
                // names follow.
                component_Removed = ("windows-f..-microsoftyaheibold");
                
                Manifests_Cleanup();

                component_Removed = ("msyh");
                folder_Removed = ("Windows\\Fonts");

                Files_Cleanup_Recursive();

                // Each string below is one value name pairing the plain and UI names, handled by
                // one call.
                component_Removed = ("Microsoft YaHei (TrueType) & Microsoft YaHei UI (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();

                component_Removed = ("Microsoft YaHei Light (TrueType) & Microsoft YaHei UI Light (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();

                component_Removed = ("Microsoft YaHei Bold (TrueType) & Microsoft YaHei UI Bold (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();

            }

            catch (Exception e)
            {
                errorMessagePadrao = e;
                errorMessageFile += ((System.String)"" + e.Message) + ((System.String)"");

                RemoverApply_Error();
            }

            this.bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Microsoft Yi Baiti clears one manifest, files matching "msyi", and a single registry
        /// value.
        /// </summary>
        private void RemoveFonts_MicrosoftYiBaiti()
        {
            String errorMessageFile = null;
            Exception errorMessagePadrao = null;

            try
            {
                component_Removed = ("windows-font-truetype-yibaiti");
                
                Manifests_Cleanup();

                component_Removed = ("msyi");
                folder_Removed = ("Windows\\Fonts");

                Files_Cleanup_Recursive();

                // Only the regular value name is removed for this family.
                component_Removed = ("Microsoft Yi Baiti (TrueType)");
                folder_Removed = (@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts");
                Registry_Cleanup_Value();
            }

            catch (Exception e)
            {
                errorMessagePadrao = e;
                errorMessageFile += ((System.String)"" + e.Message) + ((System.String)"");

                RemoverApply_Error();
            }

            // Reports totalCompo as the last step, after success or after a failure handled by
            // RemoverApply_Error.
            this.bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
