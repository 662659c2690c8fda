/*
 * Removes font families from a Windows installation, with one private method per family; each run
 * ends by reporting progress through bGW_RemoverApply. The methods drive shared form fields.
 * Before each step a method sets component_Removed, and for file and registry-value steps also
 * folder_Removed, then calls a cleanup routine that takes no arguments. The values in those fields
 * at the moment of the call are therefore the routine's only inputs, so every assignment must come
 * before its call. Within a method the steps run in a fixed order inside one try block. An
 * exception skips that family's remaining steps, calls RemoverApply_Error and falls through to the
 * progress report, which runs after success and failure alike. Only the MS Gothic method consults
 * the ProtectImportantFiles option, and only the MS Serif/Sans Serif method waits on
 * Remove_Process.
 */
using System;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;
using Microsoft.Win32;
namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region Fonts-MingLiU (China/Hong Kong/Macau/Taiwan/Singapore/Malaysia)
        /// <summary>
        /// Clears MingLiU and its variants in four stages, in this order. First come two component
        /// manifests, then files in Windows\Fonts for the "mingliu" stem, then values under the
        /// Fonts, Console\TrueTypeFont and FontMapper keys, and last three whole SurrogateFallback
        /// keys. All stages share one try block, so a failure in an early stage leaves every later
        /// entry in place.
        /// </summary>
        private void RemoveFonts_MingLiU()
        {
            Exception error = null;
            string info = null;
            try
            {
                // Two manifest names are cleaned one after the other. component_Removed is
                // overwritten before the second call, so the first call has to finish while the
                // first name is still in the field.
                component_Removed = "windows-font-truetype-mingliu";
                Manifests_Cleanup();
                component_Removed = "windows-font-truetype-mingliub";
                Manifests_Cleanup();
                // For the file step, component_Removed holds a short lowercase stem rather than a
                // full file name. folder_Removed holds a path written without a drive letter or
                // leading separator.
                component_Removed = "mingliu";
                folder_Removed = "Windows\\Fonts";
                Files_Cleanup_Recursive();
                component_Removed = "MingLiU & PMingLiU & MingLiU_HKSCS (TrueType)";
                // A registry-value step pairs a value name in component_Removed with a full key
                // path in folder_Removed, spelled with the HKEY_LOCAL_MACHINE prefix and the
                // WR8_Software segment. The key is reassigned before every call even when it has
                // not changed, so each step still carries its own inputs if a neighbouring step is
                // removed or moved.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Registry_Cleanup_Value();
                component_Removed = "MingLiU-ExtB & PMingLiU-ExtB & MingLiU_HKSCS-ExtB (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Registry_Cleanup_Value();
                // This value name is the literal string "950" rather than a font name; it is
                // removed from the Console\TrueTypeFont key, not from Fonts.
                component_Removed = "950";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Console\\TrueTypeFont";
                Registry_Cleanup_Value();
                component_Removed = "MingLiU";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\FontMapper";
                Registry_Cleanup_Value();
                // The FontMapper entries appear in plain and "@"-prefixed forms. Each form is its
                // own value name, so all four names are listed separately.
                component_Removed = "@PMingLiU";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\FontMapper";
                Registry_Cleanup_Value();
                component_Removed = "PMingLiU";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\FontMapper";
                Registry_Cleanup_Value();
                component_Removed = "@MingLiU";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\FontMapper";
                Registry_Cleanup_Value();
                // Registry_Cleanup takes the whole key path in component_Removed, and
                // folder_Removed is not assigned for this step. That field therefore still holds
                // the FontMapper path left by the step above.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\LanguagePack\\SurrogateFallback\\MingLiU";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\LanguagePack\\SurrogateFallback\\PMingLiU";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\LanguagePack\\SurrogateFallback\\MingLiU_HKSCS";
                Registry_Cleanup();
            }
            catch (Exception ex)
            {
                // Reaching this point ends the remaining steps for this family only.
                // RemoverApply_Error is called and the method then returns normally instead of
                // rethrowing.
                error = ex;
                // info ends up equal to error.Message, because the empty strings concatenated
                // around it add nothing.
                info = Convert.ToString(Convert.ToString("") + error.Message) + "";
                RemoverApply_Error();
            }
            // This call sits outside the try, so progress is reported after a full run and after a
            // handled failure alike. An exception thrown by this call itself is not caught here.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
        #region Fonts-Miriam (Hebrew)
        /// <summary>
        /// Miriam runs the manifest step, then files for the "mriam" stem, then two values in
        /// Fonts. Last, "Miriam Transparent" and "Fixed Miriam Transparent" are removed from
        /// FontSubstitutes rather than from Fonts.
        /// </summary>
        private void RemoveFonts_Miriam()
        {
            Exception error = null;
            string info = null;
            try
            {
                component_Removed = "windows-font-truetype-miriam";
                Manifests_Cleanup();
                component_Removed = "mriam";
                folder_Removed = "Windows\\Fonts";
                Files_Cleanup_Recursive();
                component_Removed = "Miriam (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Registry_Cleanup_Value();
                component_Removed = "Miriam Fixed (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Registry_Cleanup_Value();
                // folder_Removed switches to FontSubstitutes here. Leaving the Fonts path in place
                // would point this value removal at the wrong key.
                component_Removed = "Miriam Transparent";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\FontSubstitutes";
                Registry_Cleanup_Value();
                component_Removed = "Fixed Miriam Transparent";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\FontSubstitutes";
                Registry_Cleanup_Value();
            }
            catch (Exception ex)
            {
                error = ex;
                info = Convert.ToString(Convert.ToString("") + error.Message) + "";
                RemoverApply_Error();
            }
            // Runs after the catch, so a failed Miriam step still advances progress before
            // returning.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
        #region Fonts-MongolianBaiti (East Mongolian)
        /// <summary>
        /// Mongolian Baiti uses the shortest sequence in this file: one manifest, one file stem
        /// ("monbaiti") and one Fonts value.
        /// </summary>
        private void RemoveFonts_MongolianBaiti()
        {
            Exception error = null;
            string info = null;
            try
            {
                // Manifest names here follow the form windows-font-truetype- followed by a
                // lowercase family token.
                component_Removed = "windows-font-truetype-mongolianbaiti";
                Manifests_Cleanup();
                component_Removed = "monbaiti";
                folder_Removed = "Windows\\Fonts";
                Files_Cleanup_Recursive();
                component_Removed = "Mongolian Baiti (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Registry_Cleanup_Value();
            }
            catch (Exception ex)
            {
                error = ex;
                info = Convert.ToString(Convert.ToString("") + error.Message) + "";
                RemoverApply_Error();
            }
            // Progress is reported whether or not the three steps above completed.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
        #region Fonts-MoolBoran (Khmer/Cambodian)
        /// <summary>
        /// MoolBoran follows the same three steps as Mongolian Baiti. Its file stem "moolbor" is
        /// shorter than the family name, and that shorter stem is what the file step receives.
        /// </summary>
        private void RemoveFonts_MoolBoran()
        {
            Exception error = null;
            string info = null;
            try
            {
                component_Removed = "windows-font-truetype-moolboran";
                Manifests_Cleanup();
                component_Removed = "moolbor";
                folder_Removed = "Windows\\Fonts";
                Files_Cleanup_Recursive();
                component_Removed = "MoolBoran (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Registry_Cleanup_Value();
            }
            catch (Exception ex)
            {
                error = ex;
                info = Convert.ToString(Convert.ToString("") + error.Message) + "";
                RemoverApply_Error();
            }
            // Reported after the catch, as in the other methods, so the progress count does not
            // depend on whether this font's steps succeeded.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
        #region Fonts-MSGothic (Japanese)
        /// <summary>
        /// MS Gothic both reverses the usual order and guards part of it. When
        /// ProtectImportantFiles is checked, the file and Fonts-value removals are skipped and only
        /// the manifest step runs. When it is unchecked, the files and the value go first and the
        /// manifest step follows.
        /// </summary>
        private void RemoveFonts_MSGothic()
        {
            Exception error = null;
            string info = null;
            try
            {
                // Example: with the box checked this test fails, the whole block is skipped, and
                // the manifest step below is the only cleanup that runs for MS Gothic.
                if (ProtectImportantFiles.Checked == false)
                {
                    component_Removed = "msgothic";
                    folder_Removed = "Windows\\Fonts";
                    Files_Cleanup_Recursive();
                    // One combined value name covers MS Gothic, MS PGothic and MS UI Gothic, so a
                    // single removal call handles all three names.
                    component_Removed = "MS Gothic & MS PGothic & MS UI Gothic (TrueType)";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                    Registry_Cleanup_Value();
                }
                // Placed outside the if, so the manifest cleanup runs whatever the state of
                // ProtectImportantFiles.
                component_Removed = "windows-font-truetype-msgothic";
                Manifests_Cleanup();
            }
            catch (Exception ex)
            {
                error = ex;
                info = Convert.ToString(Convert.ToString("") + error.Message) + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
        #region Fonts-MsMincho (Japanese)
        /// <summary>
        /// MS Mincho runs the manifest, file and Fonts-value steps, then four FontMapper values.
        /// These cover MS Mincho and MS PMincho, each in plain and "@" form.
        /// </summary>
        private void RemoveFonts_MSMincho()
        {
            Exception error = null;
            string info = null;
            try
            {
                component_Removed = "windows-font-truetype-msmincho";
                Manifests_Cleanup();
                component_Removed = "msmincho";
                folder_Removed = "Windows\\Fonts";
                Files_Cleanup_Recursive();
                component_Removed = "MS Mincho & MS PMincho (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Registry_Cleanup_Value();
                // folder_Removed moves from Fonts to FontMapper here and stays the same for the
                // next three steps, but it is still reassigned before each call.
                component_Removed = "MS Mincho";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\FontMapper";
                Registry_Cleanup_Value();
                component_Removed = "MS PMincho";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\FontMapper";
                Registry_Cleanup_Value();
                component_Removed = "@MS Mincho";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\FontMapper";
                Registry_Cleanup_Value();
                component_Removed = "@MS PMincho";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\FontMapper";
                Registry_Cleanup_Value();
            }
            catch (Exception ex)
            {
                error = ex;
                info = Convert.ToString(Convert.ToString("") + error.Message) + "";
                RemoverApply_Error();
            }
            // Reached after all five registry steps or after the first failing step, since the
            // catch does not return early.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
        #region Fonts-MSSerif and MSSansSerif
        /// <summary>
        /// MS Serif and MS Sans Serif share one method. The sequence is two bitmap manifests, seven
        /// file stems in Windows\Fonts, then Fonts, FontSubstitutes and FontMapper values for Sans
        /// Serif. After a wait on Remove_Process, the same three kinds of values are removed for
        /// Serif.
        /// </summary>
        private void RemoveFonts_MSSerifandSansSerif()
        {
            Exception error = null;
            string info = null;
            try
            {
                // These manifest names carry "bitmap" instead of "truetype", in line with the
                // point-size value names used further down.
                component_Removed = "windows-font-bitmap-ms_serif";
                Manifests_Cleanup();
                component_Removed = "windows-font-bitmap-ms_sans_serif";
                Manifests_Cleanup();
                // The seven file steps differ only in the stem. folder_Removed is reassigned to
                // the same Windows\Fonts path each time, keeping every step's inputs explicit.
                component_Removed = "sserife";
                folder_Removed = "Windows\\Fonts";
                Files_Cleanup_Recursive();
                component_Removed = "ssee";
                folder_Removed = "Windows\\Fonts";
                Files_Cleanup_Recursive();
                component_Removed = "ssef";
                folder_Removed = "Windows\\Fonts";
                Files_Cleanup_Recursive();
                component_Removed = "serife";
                folder_Removed = "Windows\\Fonts";
                Files_Cleanup_Recursive();
                component_Removed = "sere";
                folder_Removed = "Windows\\Fonts";
                Files_Cleanup_Recursive();
                component_Removed = "seriff";
                folder_Removed = "Windows\\Fonts";
                Files_Cleanup_Recursive();
                component_Removed = "serf";
                folder_Removed = "Windows\\Fonts";
                Files_Cleanup_Recursive();
                // Each value name carries the point-size list and an optional resolution suffix as
                // one string. For example, "MS Sans Serif 8,10,12,14,18,24 (96)" is a different
                // value from the name without a suffix, so three variants are listed.
                component_Removed = "MS Sans Serif 8,10,12,14,18,24";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Registry_Cleanup_Value();
                component_Removed = "MS Sans Serif 8,10,12,14,18,24 (96)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Registry_Cleanup_Value();
                component_Removed = "MS Sans Serif 8,10,12,14,18,24 (120)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Registry_Cleanup_Value();
                // "Helv" is removed from FontSubstitutes in the Sans Serif half, just as "Tms Rmn"
                // is in the Serif half.
                component_Removed = "Helv";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\FontSubstitutes";
                Registry_Cleanup_Value();
                // The FontMapper value names here are written in upper case, unlike the mixed-case
                // names used under Fonts.
                component_Removed = "MS SANS SERIF";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\FontMapper";
                Registry_Cleanup_Value();
                // Blocks this method until the process held in Remove_Process exits, before any
                // Serif value is touched. If that field is null or holds no started process, the
                // call throws. The catch then runs and none of the Serif registry values below are
                // removed.
                Remove_Process.WaitForExit();
                // The Serif values mirror the Sans Serif ones: three Fonts variants, one
                // FontSubstitutes name and one FontMapper name.
                component_Removed = "MS Serif 8,10,12,14,18,24";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Registry_Cleanup_Value();
                component_Removed = "MS Serif 8,10,12,14,18,24 (96)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Registry_Cleanup_Value();
                component_Removed = "MS Serif 8,10,12,14,18,24 (120)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Registry_Cleanup_Value();
                component_Removed = "Tms Rmn";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\FontSubstitutes";
                Registry_Cleanup_Value();
                component_Removed = "MS SERIF";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\FontMapper";
                Registry_Cleanup_Value();
            }
            catch (Exception ex)
            {
                error = ex;
                info = Convert.ToString(Convert.ToString("") + error.Message) + "";
                RemoverApply_Error();
            }
            // Runs after the catch, so progress advances even when the Remove_Process wait or a
            // registry step failed.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
        #region Fonts-MVBoli (Maldivian)
        /// <summary>
        /// MV Boli uses the three-step sequence: manifest, the "mvboli" file stem, and one Fonts
        /// value.
        /// </summary>
        private void RemoveFonts_MVBoli()
        {
            Exception error = null;
            string info = null;
            try
            {
                component_Removed = "windows-font-truetype-mvboli";
                Manifests_Cleanup();
                component_Removed = "mvboli";
                folder_Removed = "Windows\\Fonts";
                Files_Cleanup_Recursive();
                component_Removed = "MV Boli (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Registry_Cleanup_Value();
            }
            catch (Exception ex)
            {
                error = ex;
                info = Convert.ToString(Convert.ToString("") + error.Message) + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
        #region Fonts-MyanmarText (Myanmar)
        /// <summary>
        /// Myanmar Text uses "mmrtext" in both the manifest name and the file stem rather than the
        /// family name. It removes two Fonts values, regular and Bold.
        /// </summary>
        private void RemoveFonts_MyanmarText()
        {
            Exception error = null;
            string info = null;
            try
            {
                component_Removed = "windows-font-truetype-mmrtext";
                Manifests_Cleanup();
                component_Removed = "mmrtext";
                folder_Removed = "Windows\\Fonts";
                Files_Cleanup_Recursive();
                component_Removed = "Myanmar Text (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Registry_Cleanup_Value();
                // The Bold face is a separate value under Fonts, so it needs its own removal call
                // even though one file stem covers the files.
                component_Removed = "Myanmar Text Bold (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Registry_Cleanup_Value();
            }
            catch (Exception ex)
            {
                error = ex;
                info = Convert.ToString(Convert.ToString("") + error.Message) + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
        #region Fonts-Narkisim (Hebrew)
        /// <summary>
        /// Narkisim uses the three-step sequence; its file stem "nrkis" is an abbreviation of the
        /// family name rather than the full name.
        /// </summary>
        private void RemoveFonts_Narkisim()
        {
            Exception error = null;
            string info = null;
            try
            {
                component_Removed = "windows-font-truetype-narkisim";
                Manifests_Cleanup();
                component_Removed = "nrkis";
                folder_Removed = "Windows\\Fonts";
                Files_Cleanup_Recursive();
                component_Removed = "Narkisim (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Registry_Cleanup_Value();
            }
            catch (Exception ex)
            {
                error = ex;
                info = Convert.ToString(Convert.ToString("") + error.Message) + "";
                RemoverApply_Error();
            }
            // Progress is reported after the try/catch, matching the other methods.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
        #region Fonts-NirmalaUI (Indic)
        /// <summary>
        /// Nirmala UI passes a capitalised file stem, "Nirmala", where most methods here use lower
        /// case. It removes three Fonts values: regular, Bold and Semilight.
        /// </summary>
        private void RemoveFonts_NirmalaUI()
        {
            Exception error = null;
            string info = null;
            try
            {
                component_Removed = "windows-font-truetype-nirmalaui";
                Manifests_Cleanup();
                component_Removed = "Nirmala";
                folder_Removed = "Windows\\Fonts";
                Files_Cleanup_Recursive();
                component_Removed = "Nirmala UI (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Registry_Cleanup_Value();
                component_Removed = "Nirmala UI Bold (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Registry_Cleanup_Value();
                component_Removed = "Nirmala UI Semilight (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Registry_Cleanup_Value();
            }
            catch (Exception ex)
            {
                error = ex;
                info = Convert.ToString(Convert.ToString("") + error.Message) + "";
                RemoverApply_Error();
            }
            // Reached whether or not all three Nirmala UI values were removed.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
        #region Fonts-Nyala (Amharic)
        /// <summary>
        /// Nyala uses the three-step sequence with the "nyala" stem and one Fonts value.
        /// </summary>
        private void RemoveFonts_Nyala()
        {
            Exception error = null;
            string info = null;
            try
            {
                component_Removed = "windows-font-truetype-nyala";
                Manifests_Cleanup();
                component_Removed = "nyala";
                folder_Removed = "Windows\\Fonts";
                Files_Cleanup_Recursive();
                component_Removed = "Nyala (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Registry_Cleanup_Value();
            }
            catch (Exception ex)
            {
                error = ex;
                info = Convert.ToString(Convert.ToString("") + error.Message) + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
        #region Fonts-PalatinoLinotype (Ethiopic/Georgian/Armenian/Cherokee)
        /// <summary>
        /// Palatino Linotype uses the short stem "pala" for files. It removes four Fonts values,
        /// one for each of regular, Bold, Bold Italic and Italic.
        /// </summary>
        private void RemoveFonts_PalatinoLinotype()
        {
            Exception error = null;
            string info = null;
            try
            {
                component_Removed = "windows-font-truetype-palatinolinotype";
                Manifests_Cleanup();
                component_Removed = "pala";
                folder_Removed = "Windows\\Fonts";
                Files_Cleanup_Recursive();
                component_Removed = "Palatino Linotype (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Registry_Cleanup_Value();
                // Each style is its own value under Fonts, so the four calls share the key path
                // and differ only in the name.
                component_Removed = "Palatino Linotype Bold (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Registry_Cleanup_Value();
                component_Removed = "Palatino Linotype Bold Italic (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Registry_Cleanup_Value();
                component_Removed = "Palatino Linotype Italic (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Registry_Cleanup_Value();
            }
            catch (Exception ex)
            {
                error = ex;
                info = Convert.ToString(Convert.ToString("") + error.Message) + "";
                RemoverApply_Error();
            }
            // If any of the four style removals throws, the later styles are skipped and execution
            // resumes here.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
        #region Fonts-PlantagenetCherokee (Cherokee)
        /// <summary>
        /// Plantagenet Cherokee uses "plantagenet" in the manifest name but "plantc" as the file
        /// stem, so the two steps receive different tokens.
        /// </summary>
        private void RemoveFonts_PlantagenetCherokee()
        {
            Exception error = null;
            string info = null;
            try
            {
                component_Removed = "windows-font-truetype-plantagenet";
                Manifests_Cleanup();
                component_Removed = "plantc";
                folder_Removed = "Windows\\Fonts";
                Files_Cleanup_Recursive();
                component_Removed = "Plantagenet Cherokee (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Registry_Cleanup_Value();
            }
            catch (Exception ex)
            {
                error = ex;
                info = Convert.ToString(Convert.ToString("") + error.Message) + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
        #region Fonts-Raavi (Gurmukhi/Lanna/Malayalam/Telugu/Tamil/Gujarati)
        /// <summary>
        /// Raavi removes one manifest, files for the "raavi" stem, and two Fonts values, regular
        /// and Bold.
        /// </summary>
        private void RemoveFonts_Raavi()
        {
            Exception error = null;
            string info = null;
            try
            {
                component_Removed = "windows-font-truetype-raavi";
                Manifests_Cleanup();
                component_Removed = "raavi";
                folder_Removed = "Windows\\Fonts";
                Files_Cleanup_Recursive();
                component_Removed = "Raavi (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Registry_Cleanup_Value();
                component_Removed = "Raavi Bold (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Registry_Cleanup_Value();
            }
            catch (Exception ex)
            {
                error = ex;
                info = Convert.ToString(Convert.ToString("") + error.Message) + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
        #region Fonts-Rod (Hebrew)
        /// <summary>
        /// Rod uses the three-step sequence with the stem "rod" and one Fonts value.
        /// </summary>
        private void RemoveFonts_Rod()
        {
            Exception error = null;
            string info = null;
            try
            {
                component_Removed = "windows-font-truetype-rod";
                Manifests_Cleanup();
                component_Removed = "rod";
                folder_Removed = "Windows\\Fonts";
                Files_Cleanup_Recursive();
                component_Removed = "Rod (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Registry_Cleanup_Value();
            }
            catch (Exception ex)
            {
                error = ex;
                info = Convert.ToString(Convert.ToString("") + error.Message) + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
        #region Fonts-SakkalMajalla (Arabic GGE)
        /// <summary>
        /// Sakkal Majalla has two manifests, regular and bold, that are cleaned before a single
        /// file stem, "majalla". That stem is followed by the regular and Bold Fonts values.
        /// </summary>
        private void RemoveFonts_SakkalMajalla()
        {
            Exception error = null;
            string info = null;
            try
            {
                component_Removed = "windows-font-truetype-sakkalmajalla";
                Manifests_Cleanup();
                // The bold manifest is a separate component name, so it gets its own
                // Manifests_Cleanup call after the regular one.
                component_Removed = "windows-font-truetype-sakkalmajallabold";
                Manifests_Cleanup();
                component_Removed = "majalla";
                folder_Removed = "Windows\\Fonts";
                Files_Cleanup_Recursive();
                component_Removed = "Sakkal Majalla (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Registry_Cleanup_Value();
                component_Removed = "Sakkal Majalla Bold (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Registry_Cleanup_Value();
            }
            catch (Exception ex)
            {
                error = ex;
                info = Convert.ToString(Convert.ToString("") + error.Message) + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
        #region Fonts-ShonarBangla (Bengali)
        /// <summary>
        /// Shonar Bangla passes the capitalised stem "Shonar" and removes regular and Bold values
        /// from Fonts.
        /// </summary>
        private void RemoveFonts_ShonarBangla()
        {
            Exception error = null;
            string info = null;
            try
            {
                component_Removed = "windows-font-truetype-shonar";
                Manifests_Cleanup();
                component_Removed = "Shonar";
                folder_Removed = "Windows\\Fonts";
                Files_Cleanup_Recursive();
                component_Removed = "Shonar Bangla (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Registry_Cleanup_Value();
                component_Removed = "Shonar Bangla Bold (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Registry_Cleanup_Value();
            }
            catch (Exception ex)
            {
                error = ex;
                info = Convert.ToString(Convert.ToString("") + error.Message) + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
        #region Fonts-Shruti (Oriya)
        /// <summary>
        /// Shruti removes one manifest, files for the "shruti" stem, and regular and Bold values
        /// under Fonts.
        /// </summary>
        private void RemoveFonts_Shruti()
        {
            Exception error = null;
            string info = null;
            try
            {
                component_Removed = "windows-font-truetype-shruti";
                Manifests_Cleanup();
                component_Removed = "shruti";
                folder_Removed = "Windows\\Fonts";
                Files_Cleanup_Recursive();
                component_Removed = "Shruti (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Registry_Cleanup_Value();
                component_Removed = "Shruti Bold (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Registry_Cleanup_Value();
            }
            catch (Exception ex)
            {
                error = ex;
                info = Convert.ToString(Convert.ToString("") + error.Message) + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
        #region Fonts-SimHei (Simplified Chinese)
        /// <summary>
        /// SimHei uses the three-step sequence with the "simhei" stem and one Fonts value.
        /// </summary>
        private void RemoveFonts_SimHei()
        {
            Exception error = null;
            string info = null;
            try
            {
                component_Removed = "windows-font-truetype-simhei";
                Manifests_Cleanup();
                component_Removed = "simhei";
                folder_Removed = "Windows\\Fonts";
                Files_Cleanup_Recursive();
                component_Removed = "SimHei (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Registry_Cleanup_Value();
            }
            catch (Exception ex)
            {
                error = ex;
                info = Convert.ToString(Convert.ToString("") + error.Message) + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
        #region Fonts-SimplifiedArabic (Arabic/Farsi/Urdu/Pashto/Sindhi/Uighur)
        /// <summary>
        /// Simplified Arabic uses "simp" as its file stem. It removes three Fonts values: regular,
        /// Bold and Fixed.
        /// </summary>
        private void RemoveFonts_SimplifiedArabic()
        {
            Exception error = null;
            string info = null;
            try
            {
                component_Removed = "windows-font-truetype-simplifiedarabic";
                Manifests_Cleanup();
                component_Removed = "simp";
                folder_Removed = "Windows\\Fonts";
                Files_Cleanup_Recursive();
                component_Removed = "Simplified Arabic (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Registry_Cleanup_Value();
                component_Removed = "Simplified Arabic Bold (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Registry_Cleanup_Value();
                component_Removed = "Simplified Arabic Fixed (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Registry_Cleanup_Value();
            }
            catch (Exception ex)
            {
                error = ex;
                info = Convert.ToString(Convert.ToString("") + error.Message) + "";
                RemoverApply_Error();
            }
            // Progress is reported even when one of the three Simplified Arabic value removals
            // throws.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
        #region Fonts-SimSun (Simplified Chinese)
        /// <summary>
        /// SimSun removes the combined "SimSun &amp; NSimSun (TrueType)" value and the ExtB value,
        /// then deletes the SurrogateFallback\SimSun key through Registry_Cleanup.
        /// </summary>
        private void RemoveFonts_SimSun()
        {
            Exception error = null;
            string info = null;
            try
            {
                component_Removed = "windows-font-truetype-simsun";
                Manifests_Cleanup();
                component_Removed = "simsun";
                folder_Removed = "Windows\\Fonts";
                Files_Cleanup_Recursive();
                component_Removed = "SimSun & NSimSun (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Registry_Cleanup_Value();
                component_Removed = "SimSun-ExtB (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Registry_Cleanup_Value();
                // As in the MingLiU method, folder_Removed is not set before Registry_Cleanup. It
                // keeps the Fonts path from the step above, and the key to remove is given in full
                // in component_Removed.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\LanguagePack\\SurrogateFallback\\SimSun";
                Registry_Cleanup();
            }
            catch (Exception ex)
            {
                error = ex;
                info = Convert.ToString(Convert.ToString("") + error.Message) + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
        #region Fonts-Sitka (Cherokee)
        /// <summary>
        /// Sitka uses the string "Sitka" both as the file stem and as the first Fonts value name.
        /// The four Fonts value names in this method carry no "(TrueType)" suffix.
        /// </summary>
        private void RemoveFonts_Sitka()
        {
            Exception error = null;
            string info = null;
            try
            {
                component_Removed = "windows-font-truetype-sitka";
                Manifests_Cleanup();
                component_Removed = "Sitka";
                folder_Removed = "Windows\\Fonts";
                Files_Cleanup_Recursive();
                // component_Removed is assigned the same text again here. Only folder_Removed
                // changes, which switches this step from Windows\Fonts to the registry Fonts key.
                component_Removed = "Sitka";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Registry_Cleanup_Value();
                component_Removed = "Sitka Bold";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Registry_Cleanup_Value();
                component_Removed = "Sitka Bold Italic";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Registry_Cleanup_Value();
                component_Removed = "Sitka Italic";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Registry_Cleanup_Value();
            }
            catch (Exception ex)
            {
                error = ex;
                info = Convert.ToString(Convert.ToString("") + error.Message) + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
        #region Fonts-SmallFonts (Latin, Cyrillic, Central Europe)
        /// <summary>
        /// Small Fonts cleans one bitmap manifest and three file stems ("small", "smae", "smaf"),
        /// then two Fonts values, the plain name and the "(120)" variant.
        /// </summary>
        private void RemoveFonts_SmallFonts()
        {
            Exception error = null;
            string info = null;
            try
            {
                component_Removed = "windows-font-bitmap-small";
                Manifests_Cleanup();
                component_Removed = "small";
                folder_Removed = "Windows\\Fonts";
                Files_Cleanup_Recursive();
                component_Removed = "smae";
                folder_Removed = "Windows\\Fonts";
                Files_Cleanup_Recursive();
                component_Removed = "smaf";
                folder_Removed = "Windows\\Fonts";
                Files_Cleanup_Recursive();
                component_Removed = "Small Fonts";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Registry_Cleanup_Value();
                // "Small Fonts (120)" is a separate value from "Small Fonts", so both names are
                // removed with the same key path.
                component_Removed = "Small Fonts (120)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Registry_Cleanup_Value();
            }
            catch (Exception ex)
            {
                error = ex;
                info = Convert.ToString(Convert.ToString("") + error.Message) + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
        #region Fonts-Sylfaen (Ethiopic/Georgian/Armenian/Vai)
        /// <summary>
        /// Sylfaen uses the three-step sequence with the "sylfaen" stem and one Fonts value.
        /// </summary>
        private void RemoveFonts_Sylfaen()
        {
            Exception error = null;
            string info = null;
            try
            {
                component_Removed = "windows-font-truetype-sylfaen";
                Manifests_Cleanup();
                component_Removed = "sylfaen";
                folder_Removed = "Windows\\Fonts";
                Files_Cleanup_Recursive();
                component_Removed = "Sylfaen (TrueType)";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                Registry_Cleanup_Value();
            }
            catch (Exception ex)
            {
                error = ex;
                info = Convert.ToString(Convert.ToString("") + error.Message) + "";
                RemoverApply_Error();
            }
            // As in every method here, progress is reported after the try/catch whatever the
            // outcome of the steps above.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
    }
}
