/*
 * Clears fonts as removable components, one method per font family, by passing names to cleanup
 * helpers that take no arguments. For each step the method first assigns the shared fields
 * component_Removed and, for file and registry steps, folder_Removed, and then calls
 * Manifests_Cleanup, Files_Cleanup_Recursive or Registry_Cleanup_Value, so every assignment must
 * come before its call. File steps use name fragments under Windows\\Fonts, and registry steps use
 * value names under font-related keys below HKEY_LOCAL_MACHINE\\WR8_Software. The four Fixedsys
 * methods write no registry values and repeat their manifest and file steps through Boot_ helpers
 * when ActivateBootMount is checked. Every method sends any exception to RemoverApply_Error and
 * then calls bGW_RemoverApply.ReportProgress(totalCompo).
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.Versioning;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
	{
        #region Font_690
            /// <summary>
            /// Runs three steps in order: the manifest name, the file fragment "estre" under
            /// Windows\\Fonts, and the single value "Estrangelo Edessa (TrueType)" under the Fonts
            /// key. All three sit in one try block, so if an earlier step throws, the later steps
            /// for this font never run. The method still reports progress afterwards.
            /// </summary>
            private void RemoveFonts_EstrangeloEdessa()
            {
                // Holds the caught exception. It stays null on the success path.
                Exception e = null;
                // Set only in the catch, where it becomes the exception message wrapped in empty
                // strings, so its text equals e.Message.
                string fileError = "";

                try
                {
                    // The name is passed exactly as written, including its "..", because
                    // Manifests_Cleanup reads it from this field and not from a parameter.
                    component_Removed = "windows-f..pe-estrangeloedessa";
                    Manifests_Cleanup();
                    // component_Removed now changes from a manifest name to a file name fragment.
                    // folder_Removed is set on the next line so that both fields are ready before
                    // Files_Cleanup_Recursive runs.
                    component_Removed = "estre";
                    folder_Removed = "Windows\\Fonts";
                    Files_Cleanup_Recursive();
                    component_Removed = "Estrangelo Edessa (TrueType)";
                    // The same folder_Removed field now holds a registry key path instead of a
                    // folder, so it has to be reassigned whenever a method switches from file
                    // steps to registry steps.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                    Registry_Cleanup_Value();
                }
                catch (Exception eW)
                {
                    e = eW;
                    fileError = "" + e.Message + "";
                    // The catch does not rethrow, so a failure ends only this font's remaining
                    // steps. Control then falls through to the progress report below.
                    RemoverApply_Error();
                }
                // Placed after the try/catch, so it runs on both the success and the failure path.
                // It reports totalCompo rather than a count for this font alone.
                bGW_RemoverApply.ReportProgress(totalCompo);
            }
        #endregion

        #region Font_740
            /// <summary>
            /// Clears one manifest, the file fragment "upce", and four values under the Fonts key,
            /// one for each style: regular, bold, bold italic and italic. folder_Removed is set to
            /// the same key path before each value, so reordering or dropping one of the style
            /// blocks leaves the others intact.
            /// </summary>
            private void RemoveFonts_Eucrosia()
            {
                Exception e = null;
                string fileError = "";

                try
                {
                    component_Removed = "windows-f..ruetype-eucrosiaupc";
                    Manifests_Cleanup();
                    // A short fragment rather than a full file name. How it is matched is up to
                    // Files_Cleanup_Recursive.
                    component_Removed = "upce";
                    folder_Removed = "Windows\\Fonts";
                    Files_Cleanup_Recursive();
                    component_Removed = "EucrosiaUPC (TrueType)";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                    Registry_Cleanup_Value();
                    // From here on, only component_Removed differs between the registry steps. The
                    // key path is reassigned to an identical string each time.
                    component_Removed = "EucrosiaUPC Bold (TrueType)";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                    Registry_Cleanup_Value();
                    component_Removed = "EucrosiaUPC Bold Italic (TrueType)";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                    Registry_Cleanup_Value();
                    component_Removed = "EucrosiaUPC Italic (TrueType)";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                    Registry_Cleanup_Value();
                }
                catch (Exception eW)
                {
                    e = eW;
                    fileError = "" + e.Message + "";
                    RemoverApply_Error();
                }
                bGW_RemoverApply.ReportProgress(totalCompo);
            }
        #endregion

        #region Font_819
            /// <summary>
            /// Follows the basic three-step pattern: the manifest "windows-font-truetype-euphemia",
            /// the file fragment "euphemia", and one Fonts value. If any step throws, the rest are
            /// skipped before progress is reported.
            /// </summary>
            private void RemoveFonts_Euphemia()
            {
                Exception e = null;
                string fileError = "";

                try
                {
                    // Unlike the shortened names with "..", this manifest name is written out in
                    // full.
                    component_Removed = "windows-font-truetype-euphemia";
                    Manifests_Cleanup();
                    component_Removed = "euphemia";
                    folder_Removed = "Windows\\Fonts";
                    Files_Cleanup_Recursive();
                    component_Removed = "Euphemia (TrueType)";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                    Registry_Cleanup_Value();
                }
                catch (Exception eW)
                {
                    e = eW;
                    fileError = "" + e.Message + "";
                    RemoverApply_Error();
                }
                bGW_RemoverApply.ReportProgress(totalCompo);
            }
        #endregion

        #region Font_863
            /// <summary>
            /// Clears the manifest, the file fragment "simfang" and the "FangSong (TrueType)"
            /// value. It then removes one more value from a different key, FontSubstitutes, so two
            /// separate registry keys are touched.
            /// </summary>
            private void RemoveFonts_FangSong()
            {
                Exception e = null;
                string fileError = "";

                try
                {
                    // The manifest and file names use "simfang", which is not the display name
                    // that appears in the registry values below.
                    component_Removed = "windows-font-truetype-simfang";
                    Manifests_Cleanup();
                    component_Removed = "simfang";
                    folder_Removed = "Windows\\Fonts";
                    Files_Cleanup_Recursive();
                    component_Removed = "FangSong (TrueType)";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                    Registry_Cleanup_Value();
                    // This value name has no "(TrueType)" suffix because it lives under
                    // FontSubstitutes, not under Fonts. folder_Removed must be changed to that key
                    // before the call, or the name would be looked up under Fonts.
                    component_Removed = "FangSong_GB2312";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\FontSubstitutes";
                    Registry_Cleanup_Value();
                }
                catch (Exception eW)
                {
                    e = eW;
                    fileError = "" + e.Message + "";
                    RemoverApply_Error();
                }
                bGW_RemoverApply.ReportProgress(totalCompo);
            }
        #endregion

        #region Font_256
            /// <summary>
            /// Removes a bitmap font group with no registry steps: one manifest plus three file
            /// fragments. When ActivateBootMount is checked, the same four steps run again through
            /// the Boot_ helpers. Both passes share one try block, so a failure in the first pass
            /// also skips the boot pass.
            /// </summary>
            private void RemoveFonts_FixedsysNormal()
            {
                // Always true, so the test below is the same as ActivateBootMount.Checked being
                // true.
                bool bootCheck = true;
                Exception e = null;
                string fileError = "";

                try
                {
                    component_Removed = "windows-font-bitmap-fixed";
                    Manifests_Cleanup();
                    // Each fragment gets its own Files_Cleanup_Recursive call, with folder_Removed
                    // reassigned every time even though it does not change.
                    component_Removed = "85f";
                    folder_Removed = "Windows\\Fonts";
                    Files_Cleanup_Recursive();
                    component_Removed = "8514f";
                    folder_Removed = "Windows\\Fonts";
                    Files_Cleanup_Recursive();
                    component_Removed = "vgaf";
                    folder_Removed = "Windows\\Fonts";
                    Files_Cleanup_Recursive();

                    // The boot pass starts only after all non-boot steps have succeeded. Any
                    // exception above jumps straight to the catch.
                    if (ActivateBootMount.Checked == bootCheck)
                    {
                        // Reassigned because the last file step left component_Removed at "vgaf".
                        // Boot_Manifests_Cleanup would otherwise receive that fragment instead of
                        // the manifest name.
                        component_Removed = "windows-font-bitmap-fixed";
                        Boot_Manifests_Cleanup();
                        // The boot pass uses the same fragments in the same order as the first
                        // pass, "85f", "8514f" and "vgaf", so a change to one list should be made
                        // in both.
                        component_Removed = "85f";
                        folder_Removed = "Windows\\Fonts";
                        Boot_Files_Cleanup_Recursive();
                        component_Removed = "8514f";
                        folder_Removed = "Windows\\Fonts";
                        Boot_Files_Cleanup_Recursive();
                        component_Removed = "vgaf";
                        folder_Removed = "Windows\\Fonts";
                        Boot_Files_Cleanup_Recursive();
                    }
                }
                catch (Exception eW)
                {
                    e = eW;
                    fileError = "" + e.Message + "";
                    RemoverApply_Error();
                }
                bGW_RemoverApply.ReportProgress(totalCompo);
            }
        #endregion

        #region Font_259
            /// <summary>
            /// Same shape as the other Fixedsys methods, but with seven file fragments: one
            /// manifest, seven files, and then, if ActivateBootMount is checked, the boot manifest
            /// and the same seven files again. No registry values are removed.
            /// </summary>
            private void RemoveFonts_FixedsysOEM()
            {
                bool bootCheck = true;
                Exception e = null;
                string fileError = "";

                try
                {
                    component_Removed = "windows-font-bitmap-oem";
                    Manifests_Cleanup();
                    // The seven fragments run in this fixed order, "8514o", "85775", "85855",
                    // "vga7", "vga8", "vga9" and "vgao". A throw at any one of them skips the
                    // remaining fragments and the whole boot pass.
                    component_Removed = "8514o";
                    folder_Removed = "Windows\\Fonts";
                    Files_Cleanup_Recursive();
                    component_Removed = "85775";
                    folder_Removed = "Windows\\Fonts";
                    Files_Cleanup_Recursive();
                    component_Removed = "85855";
                    folder_Removed = "Windows\\Fonts";
                    Files_Cleanup_Recursive();
                    component_Removed = "vga7";
                    folder_Removed = "Windows\\Fonts";
                    Files_Cleanup_Recursive();
                    component_Removed = "vga8";
                    folder_Removed = "Windows\\Fonts";
                    Files_Cleanup_Recursive();
                    component_Removed = "vga9";
                    folder_Removed = "Windows\\Fonts";
                    Files_Cleanup_Recursive();
                    component_Removed = "vgao";
                    folder_Removed = "Windows\\Fonts";
                    Files_Cleanup_Recursive();

                    // Entered only when ActivateBootMount.Checked equals bootCheck, which is true.
                    if (ActivateBootMount.Checked == bootCheck)
                    {
                        // The manifest name is set again because component_Removed still holds
                        // "vgao" from the last file step.
                        component_Removed = "windows-font-bitmap-oem";
                        Boot_Manifests_Cleanup();
                        // The boot list mirrors the first-pass list item for item. The count,
                        // seven, has to match by hand, since there is no shared array.
                        component_Removed = "8514o";
                        folder_Removed = "Windows\\Fonts";
                        Boot_Files_Cleanup_Recursive();
                        component_Removed = "85775";
                        folder_Removed = "Windows\\Fonts";
                        Boot_Files_Cleanup_Recursive();
                        component_Removed = "85855";
                        folder_Removed = "Windows\\Fonts";
                        Boot_Files_Cleanup_Recursive();
                        component_Removed = "vga7";
                        folder_Removed = "Windows\\Fonts";
                        Boot_Files_Cleanup_Recursive();
                        component_Removed = "vga8";
                        folder_Removed = "Windows\\Fonts";
                        Boot_Files_Cleanup_Recursive();
                        component_Removed = "vga9";
                        folder_Removed = "Windows\\Fonts";
                        Boot_Files_Cleanup_Recursive();
                        component_Removed = "vgao";
                        folder_Removed = "Windows\\Fonts";
                        Boot_Files_Cleanup_Recursive();
                    }
                }
                catch (Exception eW)
                {
                    e = eW;
                    fileError = "" + e.Message + "";
                    RemoverApply_Error();
                }
                bGW_RemoverApply.ReportProgress(totalCompo);
            }
        #endregion

        #region Font_255
            /// <summary>
            /// Handles the bitmap system font group with one manifest and three file fragments,
            /// "85s", "8514s" and "vgas", then repeats them through the Boot_ helpers when
            /// ActivateBootMount is checked. No registry values are removed.
            /// </summary>
            private void RemoveFonts_FixedsysSystem()
            {
                bool bootCheck = true;
                Exception e = null;
                string fileError = "";

                try
                {
                    component_Removed = "windows-font-bitmap-system";
                    Manifests_Cleanup();
                    // Three separate file calls, each with folder_Removed set to Windows\\Fonts
                    // just before it.
                    component_Removed = "85s";
                    folder_Removed = "Windows\\Fonts";
                    Files_Cleanup_Recursive();
                    component_Removed = "8514s";
                    folder_Removed = "Windows\\Fonts";
                    Files_Cleanup_Recursive();
                    component_Removed = "vgas";
                    folder_Removed = "Windows\\Fonts";
                    Files_Cleanup_Recursive();

                    // The boot pass depends on the first pass finishing without an exception,
                    // because both share the try block.
                    if (ActivateBootMount.Checked == bootCheck)
                    {
                        // Needed after the file steps, which left component_Removed at "vgas".
                        component_Removed = "windows-font-bitmap-system";
                        Boot_Manifests_Cleanup();
                        component_Removed = "85s";
                        folder_Removed = "Windows\\Fonts";
                        Boot_Files_Cleanup_Recursive();
                        component_Removed = "8514s";
                        folder_Removed = "Windows\\Fonts";
                        Boot_Files_Cleanup_Recursive();
                        component_Removed = "vgas";
                        folder_Removed = "Windows\\Fonts";
                        Boot_Files_Cleanup_Recursive();
                    }
                }
                catch (Exception eW)
                {
                    e = eW;
                    fileError = "" + e.Message + "";
                    RemoverApply_Error();
                }
                bGW_RemoverApply.ReportProgress(totalCompo);
            }
        #endregion

        #region Font_257
            /// <summary>
            /// The largest bitmap group: one manifest and ten file fragments, from "app7" through
            /// "ega8", all repeated through the Boot_ helpers when ActivateBootMount is checked. No
            /// registry values are removed.
            /// </summary>
            private void RemoveFonts_FixedsysTerminal()
            {
                bool bootCheck = true;
                Exception e = null;
                string fileError = "";

                try
                {
                    component_Removed = "windows-font-bitmap-terminal";
                    Manifests_Cleanup();
                    // Ten file steps run in sequence. If, for example, the fifth ("cga8") throws,
                    // the remaining five and the entire boot pass are skipped, and progress is
                    // still reported once.
                    component_Removed = "app7";
                    folder_Removed = "Windows\\Fonts";
                    Files_Cleanup_Recursive();
                    component_Removed = "app8";
                    folder_Removed = "Windows\\Fonts";
                    Files_Cleanup_Recursive();
                    component_Removed = "app9";
                    folder_Removed = "Windows\\Fonts";
                    Files_Cleanup_Recursive();
                    component_Removed = "cga4";
                    folder_Removed = "Windows\\Fonts";
                    Files_Cleanup_Recursive();
                    component_Removed = "cga8";
                    folder_Removed = "Windows\\Fonts";
                    Files_Cleanup_Recursive();
                    component_Removed = "dos7";
                    folder_Removed = "Windows\\Fonts";
                    Files_Cleanup_Recursive();
                    component_Removed = "dos8";
                    folder_Removed = "Windows\\Fonts";
                    Files_Cleanup_Recursive();
                    component_Removed = "dosapp";
                    folder_Removed = "Windows\\Fonts";
                    Files_Cleanup_Recursive();
                    component_Removed = "ega4";
                    folder_Removed = "Windows\\Fonts";
                    Files_Cleanup_Recursive();
                    component_Removed = "ega8";
                    folder_Removed = "Windows\\Fonts";
                    Files_Cleanup_Recursive();

                    // Uses the same always-true bootCheck comparison as the other Fixedsys
                    // methods.
                    if (ActivateBootMount.Checked == bootCheck)
                    {
                        // Resets component_Removed from "ega8", the last first-pass fragment, back
                        // to the manifest name.
                        component_Removed = "windows-font-bitmap-terminal";
                        Boot_Manifests_Cleanup();
                        // The same ten fragments in the same order as the first pass.
                        component_Removed = "app7";
                        folder_Removed = "Windows\\Fonts";
                        Boot_Files_Cleanup_Recursive();
                        component_Removed = "app8";
                        folder_Removed = "Windows\\Fonts";
                        Boot_Files_Cleanup_Recursive();
                        component_Removed = "app9";
                        folder_Removed = "Windows\\Fonts";
                        Boot_Files_Cleanup_Recursive();
                        component_Removed = "cga4";
                        folder_Removed = "Windows\\Fonts";
                        Boot_Files_Cleanup_Recursive();
                        component_Removed = "cga8";
                        folder_Removed = "Windows\\Fonts";
                        Boot_Files_Cleanup_Recursive();
                        component_Removed = "dos7";
                        folder_Removed = "Windows\\Fonts";
                        Boot_Files_Cleanup_Recursive();
                        component_Removed = "dos8";
                        folder_Removed = "Windows\\Fonts";
                        Boot_Files_Cleanup_Recursive();
                        component_Removed = "dosapp";
                        folder_Removed = "Windows\\Fonts";
                        Boot_Files_Cleanup_Recursive();
                        component_Removed = "ega4";
                        folder_Removed = "Windows\\Fonts";
                        Boot_Files_Cleanup_Recursive();
                        component_Removed = "ega8";
                        folder_Removed = "Windows\\Fonts";
                        Boot_Files_Cleanup_Recursive();
                    }
                }
                catch (Exception eW)
                {
                    e = eW;
                    fileError = "" + e.Message + "";
                    RemoverApply_Error();
                }
                bGW_RemoverApply.ReportProgress(totalCompo);
            }
        #endregion

        #region Font_731
            /// <summary>
            /// Clears one manifest, the file fragment "framd", and two Fonts values, Medium and
            /// Medium Italic. Unlike the four-style families, it lists no bold values here.
            /// </summary>
            private void RemoveFonts_FranklinGothic()
            {
                Exception e = null;
                string fileError = "";

                try
                {
                    component_Removed = "windows-f..type-franklingothic";
                    Manifests_Cleanup();
                    component_Removed = "framd";
                    folder_Removed = "Windows\\Fonts";
                    Files_Cleanup_Recursive();
                    // The registry value names use the font's display name, which differs from the
                    // file fragment "framd".
                    component_Removed = "Franklin Gothic Medium (TrueType)";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                    Registry_Cleanup_Value();
                    component_Removed = "Franklin Gothic Medium Italic (TrueType)";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                    Registry_Cleanup_Value();
                }
                catch (Exception eW)
                {
                    e = eW;
                    fileError = "" + e.Message + "";
                    RemoverApply_Error();
                }
                bGW_RemoverApply.ReportProgress(totalCompo);
            }
        #endregion

        #region Font_697
            /// <summary>
            /// Basic three-step pattern: the manifest, the file fragment "frank", and the single
            /// value "FrankRuehl (TrueType)" under Fonts.
            /// </summary>
            private void RemoveFonts_FrankRuehl()
            {
                Exception e = null;
                string fileError = "";

                try
                {
                    component_Removed = "windows-f..truetype-frankruehl";
                    Manifests_Cleanup();
                    component_Removed = "frank";
                    folder_Removed = "Windows\\Fonts";
                    Files_Cleanup_Recursive();
                    component_Removed = "FrankRuehl (TrueType)";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                    Registry_Cleanup_Value();
                }
                catch (Exception eW)
                {
                    e = eW;
                    fileError = "" + e.Message + "";
                    RemoverApply_Error();
                }
                bGW_RemoverApply.ReportProgress(totalCompo);
            }
        #endregion

        #region Font_749
            /// <summary>
            /// Clears one manifest, the file fragment "upcf", and four Fonts values for regular,
            /// bold, bold italic and italic. This is the same layout as Eucrosia, Iris and Jasmine,
            /// which differ only in the fragment and the family name.
            /// </summary>
            private void RemoveFonts_FreesiaUPC()
            {
                Exception e = null;
                string fileError = "";

                try
                {
                    component_Removed = "windows-f..truetype-freesiaupc";
                    Manifests_Cleanup();
                    component_Removed = "upcf";
                    folder_Removed = "Windows\\Fonts";
                    Files_Cleanup_Recursive();
                    // Four consecutive value removals under one key. A throw on any of them leaves
                    // the later styles in place.
                    component_Removed = "FreesiaUPC (TrueType)";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                    Registry_Cleanup_Value();
                    component_Removed = "FreesiaUPC Bold (TrueType)";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                    Registry_Cleanup_Value();
                    component_Removed = "FreesiaUPC Bold Italic (TrueType)";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                    Registry_Cleanup_Value();
                    component_Removed = "FreesiaUPC Italic (TrueType)";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                    Registry_Cleanup_Value();
                }
                catch (Exception eW)
                {
                    e = eW;
                    fileError = "" + e.Message + "";
                    RemoverApply_Error();
                }
                bGW_RemoverApply.ReportProgress(totalCompo);
            }
        #endregion

        #region Font_720
            /// <summary>
            /// Basic three-step pattern. The file fragment "Gabriola" is capitalised, while most
            /// other fragments in these methods are lower case.
            /// </summary>
            private void RemoveFonts_Gabriola()
            {
                Exception e = null;
                string fileError = "";

                try
                {
                    component_Removed = "windows-font-truetype-gabriola";
                    Manifests_Cleanup();
                    // Passed exactly as cased. Whether Files_Cleanup_Recursive matches without
                    // regard to case is decided there.
                    component_Removed = "Gabriola";
                    folder_Removed = "Windows\\Fonts";
                    Files_Cleanup_Recursive();
                    component_Removed = "Gabriola (TrueType)";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                    Registry_Cleanup_Value();
                }
                catch (Exception eW)
                {
                    e = eW;
                    fileError = "" + e.Message + "";
                    RemoverApply_Error();
                }
                bGW_RemoverApply.ReportProgress(totalCompo);
            }
        #endregion

        #region Font_734
            /// <summary>
            /// Clears the manifest, the file fragment "gadugi", and two Fonts values, regular and
            /// bold.
            /// </summary>
            private void RemoveFonts_Gadugi()
            {
                Exception e = null;
                string fileError = "";

                try
                {
                    component_Removed = "windows-font-truetype-gadugi";
                    Manifests_Cleanup();
                    component_Removed = "gadugi";
                    folder_Removed = "Windows\\Fonts";
                    Files_Cleanup_Recursive();
                    // Regular and bold each have their own value under Fonts, so both need their
                    // own Registry_Cleanup_Value call.
                    component_Removed = "Gadugi (TrueType)";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                    Registry_Cleanup_Value();
                    component_Removed = "Gadugi Bold (TrueType)";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                    Registry_Cleanup_Value();
                }
                catch (Exception eW)
                {
                    e = eW;
                    fileError = "" + e.Message + "";
                    RemoverApply_Error();
                }
                bGW_RemoverApply.ReportProgress(totalCompo);
            }
        #endregion

        #region Font_648
            /// <summary>
            /// Same layout as Gadugi: one manifest, the file fragment "gautami", and two Fonts
            /// values for regular and bold.
            /// </summary>
            private void RemoveFonts_Gautami()
            {
                Exception e = null;
                string fileError = "";

                try
                {
                    component_Removed = "windows-font-truetype-gautami";
                    Manifests_Cleanup();
                    component_Removed = "gautami";
                    folder_Removed = "Windows\\Fonts";
                    Files_Cleanup_Recursive();
                    component_Removed = "Gautami (TrueType)";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                    Registry_Cleanup_Value();
                    component_Removed = "Gautami Bold (TrueType)";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                    Registry_Cleanup_Value();
                }
                catch (Exception eW)
                {
                    e = eW;
                    fileError = "" + e.Message + "";
                    RemoverApply_Error();
                }
                bGW_RemoverApply.ReportProgress(totalCompo);
            }
        #endregion

        #region Font_347
            /// <summary>
            /// Clears one manifest, the file fragment "georgia", and four Fonts values covering
            /// regular, bold, bold italic and italic.
            /// </summary>
            private void RemoveFonts_Georgia()
            {
                Exception e = null;
                string fileError = "";

                try
                {
                    component_Removed = "windows-font-truetype-georgia";
                    Manifests_Cleanup();
                    component_Removed = "georgia";
                    folder_Removed = "Windows\\Fonts";
                    Files_Cleanup_Recursive();
                    // The four style values follow the same order used throughout: regular, bold,
                    // bold italic, italic.
                    component_Removed = "Georgia (TrueType)";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                    Registry_Cleanup_Value();
                    component_Removed = "Georgia Bold (TrueType)";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                    Registry_Cleanup_Value();
                    component_Removed = "Georgia Bold Italic (TrueType)";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                    Registry_Cleanup_Value();
                    component_Removed = "Georgia Italic (TrueType)";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                    Registry_Cleanup_Value();
                }
                catch (Exception eW)
                {
                    e = eW;
                    fileError = "" + e.Message + "";
                    RemoverApply_Error();
                }
                bGW_RemoverApply.ReportProgress(totalCompo);
            }
        #endregion

        #region Font_692
            /// <summary>
            /// The only method here with two manifest steps: a regular manifest and a separate bold
            /// manifest, both cleared before the shared file fragment "gisha" and the two Fonts
            /// values.
            /// </summary>
            private void RemoveFonts_Gisha()
            {
                Exception e = null;
                string fileError = "";

                try
                {
                    component_Removed = "windows-font-truetype-gisha";
                    Manifests_Cleanup();
                    // A second Manifests_Cleanup call. component_Removed is overwritten before it,
                    // so the first manifest name must already have been used by the call above.
                    component_Removed = "windows-f..-truetype-gishabold";
                    Manifests_Cleanup();
                    // One fragment covers the file step for both manifests above.
                    component_Removed = "gisha";
                    folder_Removed = "Windows\\Fonts";
                    Files_Cleanup_Recursive();
                    component_Removed = "Gisha (TrueType)";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                    Registry_Cleanup_Value();
                    component_Removed = "Gisha Bold (TrueType)";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                    Registry_Cleanup_Value();
                }
                catch (Exception eW)
                {
                    e = eW;
                    fileError = "" + e.Message + "";
                    RemoverApply_Error();
                }
                bGW_RemoverApply.ReportProgress(totalCompo);
            }
        #endregion

        #region Font_238
            /// <summary>
            /// Touches three different registry keys. First comes one Fonts value whose name lists
            /// four families. Next comes the value "949" under Console\\TrueTypeFont. Last come
            /// eight FontMapper values, one plain and one @-prefixed for each of Gulim, GulimChe,
            /// Dotum and DotumChe.
            /// </summary>
            private void RemoveFonts_Gulim()
            {
                Exception e = null;
                string fileError = "";

                try
                {
                    component_Removed = "windows-font-truetype-gulim";
                    Manifests_Cleanup();
                    component_Removed = "gulim";
                    folder_Removed = "Windows\\Fonts";
                    Files_Cleanup_Recursive();
                    // A single value name that joins four family names with " & ". It is removed
                    // as one value, not four.
                    component_Removed = "Gulim & GulimChe & Dotum & DotumChe (TrueType)";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                    Registry_Cleanup_Value();
                    // A value name under the console key, not a font name. folder_Removed is
                    // switched to that key first.
                    component_Removed = "949";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Console\\TrueTypeFont";
                    Registry_Cleanup_Value();
                    // From here, folder_Removed points at FontMapper for all eight remaining
                    // values.
                    component_Removed = "Gulim";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\FontMapper";
                    Registry_Cleanup_Value();
                    component_Removed = "GulimChe";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\FontMapper";
                    Registry_Cleanup_Value();
                    // The @-prefixed names are separate values from the plain ones above, so each
                    // needs its own call.
                    component_Removed = "@Gulim";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\FontMapper";
                    Registry_Cleanup_Value();
                    component_Removed = "@GulimChe";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\FontMapper";
                    Registry_Cleanup_Value();
                    component_Removed = "Dotum";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\FontMapper";
                    Registry_Cleanup_Value();
                    component_Removed = "DotumChe";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\FontMapper";
                    Registry_Cleanup_Value();
                    component_Removed = "@Dotum";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\FontMapper";
                    Registry_Cleanup_Value();
                    component_Removed = "@DotumChe";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\FontMapper";
                    Registry_Cleanup_Value();
                }
                catch (Exception eW)
                {
                    e = eW;
                    fileError = "" + e.Message + "";
                    RemoverApply_Error();
                }
                bGW_RemoverApply.ReportProgress(totalCompo);
            }
        #endregion

        #region Font_471
            /// <summary>
            /// Clears the manifest, the file fragment "impact" and the "Impact (TrueType)" value.
            /// It then removes the value "Decorative" from FontMapper\\FamilyDefaults, a different
            /// key from Fonts.
            /// </summary>
            private void RemoveFonts_Impact()
            {
                Exception e = null;
                string fileError = "";

                try
                {
                    component_Removed = "windows-font-truetype-impact";
                    Manifests_Cleanup();
                    component_Removed = "impact";
                    folder_Removed = "Windows\\Fonts";
                    Files_Cleanup_Recursive();
                    component_Removed = "Impact (TrueType)";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                    Registry_Cleanup_Value();
                    // This removes a family-default value by its category name, not a value named
                    // after Impact, so anything else that reads this value is affected too.
                    component_Removed = "Decorative";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\FontMapper\\FamilyDefaults";
                    Registry_Cleanup_Value();
                }
                catch (Exception eW)
                {
                    e = eW;
                    fileError = "" + e.Message + "";
                    RemoverApply_Error();
                }
                bGW_RemoverApply.ReportProgress(totalCompo);
            }
        #endregion

        #region Font_745
            /// <summary>
            /// Four-style layout like Eucrosia and FreesiaUPC: one manifest, the file fragment
            /// "upci", and the regular, bold, bold italic and italic values under Fonts.
            /// </summary>
            private void RemoveFonts_Iris()
            {
                Exception e = null;
                string fileError = "";

                try
                {
                    component_Removed = "windows-font-truetype-irisupc";
                    Manifests_Cleanup();
                    // Fragments such as "upce", "upcf", "upci" and "upcj" differ by one letter.
                    // Each method passes only its own fragment.
                    component_Removed = "upci";
                    folder_Removed = "Windows\\Fonts";
                    Files_Cleanup_Recursive();
                    component_Removed = "IrisUPC (TrueType)";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                    Registry_Cleanup_Value();
                    component_Removed = "IrisUPC Bold (TrueType)";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                    Registry_Cleanup_Value();
                    component_Removed = "IrisUPC Bold Italic (TrueType)";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                    Registry_Cleanup_Value();
                    component_Removed = "IrisUPC Italic (TrueType)";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                    Registry_Cleanup_Value();
                }
                catch (Exception eW)
                {
                    e = eW;
                    fileError = "" + e.Message + "";
                    RemoverApply_Error();
                }
                bGW_RemoverApply.ReportProgress(totalCompo);
            }
        #endregion

        #region Font_695
            /// <summary>
            /// Clears the manifest, the file fragment "iskpota", and two Fonts values, regular and
            /// bold.
            /// </summary>
            private void RemoveFonts_IskoolaPota()
            {
                Exception e = null;
                string fileError = "";

                try
                {
                    component_Removed = "windows-f..ruetype-iskoolapota";
                    Manifests_Cleanup();
                    component_Removed = "iskpota";
                    folder_Removed = "Windows\\Fonts";
                    Files_Cleanup_Recursive();
                    // The value names include a space ("Iskoola Pota") that neither the method
                    // name nor the file fragment has.
                    component_Removed = "Iskoola Pota (TrueType)";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                    Registry_Cleanup_Value();
                    component_Removed = "Iskoola Pota Bold (TrueType)";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                    Registry_Cleanup_Value();
                }
                catch (Exception eW)
                {
                    e = eW;
                    fileError = "" + e.Message + "";
                    RemoverApply_Error();
                }
                bGW_RemoverApply.ReportProgress(totalCompo);
            }
        #endregion

        #region Font_664
            /// <summary>
            /// Four-style layout: one manifest, the file fragment "upcj", and four Fonts values
            /// from regular to italic.
            /// </summary>
            private void RemoveFonts_Jasmine()
            {
                Exception e = null;
                string fileError = "";

                try
                {
                    component_Removed = "windows-f..truetype-jasmineupc";
                    Manifests_Cleanup();
                    component_Removed = "upcj";
                    folder_Removed = "Windows\\Fonts";
                    Files_Cleanup_Recursive();
                    component_Removed = "JasmineUPC (TrueType)";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                    Registry_Cleanup_Value();
                    component_Removed = "JasmineUPC Bold (TrueType)";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                    Registry_Cleanup_Value();
                    component_Removed = "JasmineUPC Bold Italic (TrueType)";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                    Registry_Cleanup_Value();
                    component_Removed = "JasmineUPC Italic (TrueType)";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                    Registry_Cleanup_Value();
                }
                catch (Exception eW)
                {
                    e = eW;
                    fileError = "" + e.Message + "";
                    RemoverApply_Error();
                }
                bGW_RemoverApply.ReportProgress(totalCompo);
            }
        #endregion

        #region Font_669
            /// <summary>
            /// Basic three-step pattern with the file fragment "javatext" and the single value
            /// "Javanese Text (TrueType)".
            /// </summary>
            private void RemoveFonts_JavaneseText()
            {
                Exception e = null;
                string fileError = "";

                try
                {
                    component_Removed = "windows-f..uetype-javanesetext";
                    Manifests_Cleanup();
                    component_Removed = "javatext";
                    folder_Removed = "Windows\\Fonts";
                    Files_Cleanup_Recursive();
                    // The registry value name has a space between the words, while the manifest
                    // name and file fragment do not.
                    component_Removed = "Javanese Text (TrueType)";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                    Registry_Cleanup_Value();
                }
                catch (Exception eW)
                {
                    e = eW;
                    fileError = "" + e.Message + "";
                    RemoverApply_Error();
                }
                bGW_RemoverApply.ReportProgress(totalCompo);
            }
        #endregion

        #region Font_402
            /// <summary>
            /// Same layout as FangSong: the manifest and file fragment use "simkai", the Fonts
            /// value uses "KaiTi", and a second value is removed from FontSubstitutes.
            /// </summary>
            private void RemoveFonts_KaiTi()
            {
                Exception e = null;
                string fileError = "";

                try
                {
                    component_Removed = "windows-font-truetype-simkai";
                    Manifests_Cleanup();
                    component_Removed = "simkai";
                    folder_Removed = "Windows\\Fonts";
                    Files_Cleanup_Recursive();
                    component_Removed = "KaiTi (TrueType)";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                    Registry_Cleanup_Value();
                    // folder_Removed must be switched to FontSubstitutes before this call, since
                    // this value name does not exist under the Fonts key used just above.
                    component_Removed = "KaiTi_GB2312";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\FontSubstitutes";
                    Registry_Cleanup_Value();
                }
                catch (Exception eW)
                {
                    e = eW;
                    fileError = "" + e.Message + "";
                    RemoverApply_Error();
                }
                bGW_RemoverApply.ReportProgress(totalCompo);
            }
        #endregion

    }
}
