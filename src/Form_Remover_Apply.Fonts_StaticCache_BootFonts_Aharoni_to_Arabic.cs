/*
 * Removes a set of Windows font components: the font static cache, the boot fonts, and the fonts
 * from Aharoni through Arabic Typesetting. Each method uses the same pattern. It writes the shared
 * fields component_Removed and folder_Removed, then calls a cleanup helper that takes no
 * arguments, repeating this for each manifest, file or registry value. Because those fields are
 * the only visible input to the helpers, each assignment must come before its call. If any step
 * throws, the rest of that method is skipped and RemoverApply_Error is called, and progress is
 * then reported to bGW_RemoverApply with totalCompo either way.
 */
using System;
using System.Windows.Forms;

using System.Security.AccessControl;

//-----------------------------
//COМPONENT REMOVER (Apply) V6
//-----------------------------

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region FUNCTIONS BLOCK

        #region windows-font-staticcache

        /// <summary>
        /// Runs four steps in order: the manifest cleanup for the component name, the cache file
        /// under Windows\Fonts, a recursive pass for FontCache under the LocalService profile, and
        /// the registry value DataFilePath.
        /// </summary>
        private void RemoveFonts_StaticCacheforWindowsFonts()
        {
            string errorMessage = null;

            //windows-font-staticcache
            try
            {
                component_Removed = "windows-font-staticcache";

                // folder_Removed is not assigned before this call, so it still holds whatever
                // value an earlier step left in it.
                Manifests_Cleanup();

                component_Removed = "StaticCache.dat";
                // Here the path includes the file name itself, built from component_Removed, which
                // gives Windows\Fonts\StaticCache.dat.
                folder_Removed = "Windows\\Fonts\\" + component_Removed + "";

                Files_Cleanup();

                component_Removed = "FontCache";
                folder_Removed = "Windows\\ServiceProfiles\\LocalService\\AppData\\Local";

                // Uses the recursive helper, unlike the single-path Files_Cleanup call above.
                Files_Cleanup_Recursive();

                component_Removed = "DataFilePath";
                // For registry steps, folder_Removed carries the key path and component_Removed
                // carries the value name.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\LanguagePack\DataStore_V1.0";

                Registry_Cleanup_Value();

            }
            catch (Exception exp)
            {
                errorMessage = "" + exp.Message + "";
                // Reached if any step above throws, so the steps after the failing one are skipped
                // for this component.
                RemoverApply_Error();
            }

            // This call sits outside the try, so it runs after success or failure, and it passes
            // totalCompo rather than a per-step amount. BackgroundWorker.ReportProgress throws
            // InvalidOperationException when the worker is not set to report progress, and nothing
            // here would catch that.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        #endregion

        /// <summary>
        /// Has no manifest or registry step and only searches two folder trees for files matching
        /// one name pattern.
        /// </summary>
        private void RemoveFonts_BootFonts()
        {
            string errorMessage = null;

            try
            {
                // The boot fonts end in "_boot.ttf" or "_slboot.ttf", so "boot.ttf" matches both.
                component_Removed = "boot.ttf";
                folder_Removed = "Windows\\Boot\\Fonts";

                Files_Cleanup_Recursive();

                // component_Removed is left as boot.ttf, so the second pass over WinSxS searches
                // for the same pattern.
                folder_Removed = "Windows\\WinSxS";

                Files_Cleanup_Recursive();

            }
            catch (Exception exp)
            {
                errorMessage = "" + exp.Message + "";
                RemoverApply_Error();
            }

            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Follows the three-step shape shared by the single-value fonts: manifests, files matching
        /// a short file stem under Windows\Fonts, then the font's value under the Fonts registry
        /// key.
        /// </summary>
        private void RemoveFonts_AharoniBold()
        {
            string errorMessage = null;

            try
            {
                component_Removed = "windows-font-truetype-aharoni";

                Manifests_Cleanup();

                // This is a stem rather than a full file name, so which files it reaches depends
                // on the matching done by Files_Cleanup_Recursive.
                component_Removed = "ahronbd";
                folder_Removed = "Windows\\Fonts";

                Files_Cleanup_Recursive();

                component_Removed = "Aharoni Bold (TrueType)";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";

                Registry_Cleanup_Value();

            }
            catch (Exception exp)
            {
                errorMessage = "" + exp.Message + "";
                RemoverApply_Error();
            }

            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        private void RemoveFonts_Aldhabi()
        {
            string errorMessage = null;

            try
            {
                component_Removed = "windows-font-truetype-aldhabi";

                Manifests_Cleanup();

                component_Removed = "aldhabi";
                folder_Removed = "Windows\\Fonts";

                Files_Cleanup_Recursive();

                component_Removed = "Aldhabi (TrueType)";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";

                Registry_Cleanup_Value();

            }
            catch (Exception exp)
            {
                errorMessage = "" + exp.Message + "";
                RemoverApply_Error();
            }

            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        private void RemoveFonts_Andalus()
        {
            string errorMessage = null;

            try
            {
                component_Removed = "windows-font-truetype-andalus";

                Manifests_Cleanup();

                component_Removed = "andlso";
                folder_Removed = "Windows\\Fonts";

                Files_Cleanup_Recursive();

                component_Removed = "Andalus (TrueType)";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";

                Registry_Cleanup_Value();

            }
            catch (Exception exp)
            {
                errorMessage = "" + exp.Message + "";
                RemoverApply_Error();
            }

            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Differs from the single-value methods only in its registry part, which removes eight
        /// values under one key.
        /// </summary>
        private void RemoveFonts_Angsana()
        {
            string errorMessage = null;

            try
            {
                component_Removed = "windows-font-truetype-angsana";

                Manifests_Cleanup();

                component_Removed = "angsa";
                folder_Removed = "Windows\\Fonts";

                Files_Cleanup_Recursive();

                // One value per style of "Angsana New" and "AngsanaUPC", as for Browallia.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";

                // Each value name must stay paired with the call right after it, and if one call
                // throws, the values listed after it are left in place.
                component_Removed = "Angsana New (TrueType)";
                Registry_Cleanup_Value();
                component_Removed = "Angsana New Italic (TrueType)";
                Registry_Cleanup_Value();
                component_Removed = "Angsana New Bold (TrueType)";
                Registry_Cleanup_Value();
                component_Removed = "Angsana New Bold Italic (TrueType)";
                Registry_Cleanup_Value();
                component_Removed = "AngsanaUPC (TrueType)";
                Registry_Cleanup_Value();
                component_Removed = "AngsanaUPC Italic (TrueType)";
                Registry_Cleanup_Value();
                component_Removed = "AngsanaUPC Bold (TrueType)";
                Registry_Cleanup_Value();
                component_Removed = "AngsanaUPC Bold Italic (TrueType)";
                Registry_Cleanup_Value();

            }
            catch (Exception exp)
            {
                errorMessage = "" + exp.Message + "";
                RemoverApply_Error();
            }

            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Like Angsana, but with four registry values for the regular, italic, bold and bold
        /// italic styles of one family.
        /// </summary>
        private void RemoveFonts_Aparajita()
        {
            string errorMessage = null;

            try
            {
                // The manifest name is passed exactly as written, including its dots.
                component_Removed = "windows-f..-truetype-aparajita";

                Manifests_Cleanup();

                component_Removed = "aparaj";
                folder_Removed = "Windows\\Fonts";

                Files_Cleanup_Recursive();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";

                component_Removed = "Aparajita (TrueType)";
                Registry_Cleanup_Value();
                component_Removed = "Aparajita Italic (TrueType)";
                Registry_Cleanup_Value();
                component_Removed = "Aparajita Bold (TrueType)";
                Registry_Cleanup_Value();
                component_Removed = "Aparajita Bold Italic (TrueType)";
                Registry_Cleanup_Value();

            }
            catch (Exception exp)
            {
                errorMessage = "" + exp.Message + "";
                RemoverApply_Error();
            }

            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Returns to the single-value pattern: manifests, files matching arabtype, then one
        /// registry value.
        /// </summary>
        private void RemoveFonts_ArabicTypesetting()
        {
            string errorMessage = null;

            try
            {
                component_Removed = "windows-f..e-arabictypesetting";

                Manifests_Cleanup();

                component_Removed = "arabtype";
                folder_Removed = "Windows\\Fonts";

                Files_Cleanup_Recursive();

                component_Removed = "Arabic Typesetting (TrueType)";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";

                Registry_Cleanup_Value();

            }
            catch (Exception exp)
            {
                errorMessage = "" + exp.Message + "";
                RemoverApply_Error();
            }

            // Reports the same totalCompo value as every other method in this file, whatever
            // happened above.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        
        #endregion

    }
}
