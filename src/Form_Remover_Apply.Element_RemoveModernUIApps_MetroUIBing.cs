/*
 * Removes chosen provisioned Modern UI apps from a mounted Windows image by running DISM through
 * the shared Remove_Process. Element_RemoveModernUIApps reads the current XML list entry at index
 * i and matches its second attribute against a fixed set of app labels. On a match it increments
 * individualCompo, posts a status line and calls the matching remover.
 * Element_RemoveModernUIApps_AppsDetection must run first: it writes DISM's list of provisioned
 * packages to a hidden ModernUI.txt in Folder_Apps, and each remover does nothing when that file
 * is absent. Each remover runs one DISM removal per listed package carrying its marker, then
 * reports progress even if it failed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml.XPath;
namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region Element_RemoveModernUIApps
        /// <summary>
        /// Handles one selection per call and depends on the fields i, Xml_Temp_BelraTro_List,
        /// individualCompo and totalCompo being set by the caller. The ifs are not chained with
        /// else, but the labels are distinct strings, so at most one branch runs for an entry. A
        /// label that matches none leaves the counter and status untouched.
        /// </summary>
        private void Element_RemoveModernUIApps()
        {
            // The comparison is exact and case-sensitive on the second attribute's InnerText, so
            // "Bing finance" or a trailing space falls through every branch. The first attribute
            // is used only for the status text.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Bing Finance")
            {
                // individualCompo carries across calls. Incrementing before the status call makes
                // the first applied entry show 1 rather than 0.
                individualCompo = individualCompo + 1;
                // With individualCompo at 3 and totalCompo at 10 this shows "3 / 10".
                // Attributes "Remove - Modern UI" and "Bing Maps" display as "MODERN UI --> Bing
                // Maps". Only the "Remove - " prefix is stripped; the rest of the label is
                // upper-cased.
                RemoverApply_Status("" + individualCompo + " / " + totalCompo + "", "" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + "");
                // The remover itself calls ReportProgress, so the progress report follows this
                // status line rather than coming before it.
                RemoveAccessories_MetroUIBingFinance();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Bing Food and Drink")
            {
                individualCompo = individualCompo + 1;
                RemoverApply_Status("" + individualCompo + " / " + totalCompo + "", "" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + "");
                RemoveAccessories_MetroUIBingFoodandDrink();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Bing Health And Fitness")
            {
                individualCompo = individualCompo + 1;
                RemoverApply_Status("" + individualCompo + " / " + totalCompo + "", "" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + "");
                RemoveAccessories_MetroUIBingHealthAndFitness();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Bing Maps")
            {
                individualCompo = individualCompo + 1;
                RemoverApply_Status("" + individualCompo + " / " + totalCompo + "", "" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + "");
                RemoveAccessories_MetroUIBingMaps();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Bing News")
            {
                individualCompo = individualCompo + 1;
                RemoverApply_Status("" + individualCompo + " / " + totalCompo + "", "" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + "");
                RemoveAccessories_MetroUIBingNews();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Bing Sports")
            {
                individualCompo = individualCompo + 1;
                RemoverApply_Status("" + individualCompo + " / " + totalCompo + "", "" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + "");
                RemoveAccessories_MetroUIBingSports();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Bing Travel")
            {
                individualCompo = individualCompo + 1;
                RemoverApply_Status("" + individualCompo + " / " + totalCompo + "", "" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + "");
                RemoveAccessories_MetroUIBingTravel();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Bing Weather")
            {
                individualCompo = individualCompo + 1;
                RemoverApply_Status("" + individualCompo + " / " + totalCompo + "", "" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + "");
                RemoveAccessories_MetroUIBingWeather();
            }
            // From here the labels drop the Bing prefix, but each branch keeps the same count,
            // status and dispatch steps. Adding an app means adding a branch here and a remover
            // that matches its own package marker.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Communication Applications")
            {
                individualCompo = individualCompo + 1;
                RemoverApply_Status("" + individualCompo + " / " + totalCompo + "", "" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + "");
                RemoveAccessories_MetroUICommunicationApplications();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Help And Tips")
            {
                individualCompo = individualCompo + 1;
                RemoverApply_Status("" + individualCompo + " / " + totalCompo + "", "" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + "");
                RemoveAccessories_MetroUIHelpAndTips();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "OneNote")
            {
                individualCompo = individualCompo + 1;
                RemoverApply_Status("" + individualCompo + " / " + totalCompo + "", "" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + "");
                RemoveAccessories_MetroUIOneNote();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Reader")
            {
                individualCompo = individualCompo + 1;
                RemoverApply_Status("" + individualCompo + " / " + totalCompo + "", "" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + "");
                RemoveAccessories_MetroUIReader();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Skype")
            {
                individualCompo = individualCompo + 1;
                RemoverApply_Status("" + individualCompo + " / " + totalCompo + "", "" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + "");
                RemoveAccessories_MetroUISkype();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows Alarms")
            {
                individualCompo = individualCompo + 1;
                RemoverApply_Status("" + individualCompo + " / " + totalCompo + "", "" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + "");
                RemoveAccessories_MetroUIWindowsAlarms();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows Calculator")
            {
                individualCompo = individualCompo + 1;
                RemoverApply_Status("" + individualCompo + " / " + totalCompo + "", "" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + "");
                RemoveAccessories_MetroUIWindowsCalculator();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows Reading")
            {
                individualCompo = individualCompo + 1;
                RemoverApply_Status("" + individualCompo + " / " + totalCompo + "", "" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + "");
                RemoveAccessories_MetroUIWindowsReading();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows Scan")
            {
                individualCompo = individualCompo + 1;
                RemoverApply_Status("" + individualCompo + " / " + totalCompo + "", "" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + "");
                RemoveAccessories_MetroUIWindowsScan();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows Sound Recorder")
            {
                individualCompo = individualCompo + 1;
                RemoverApply_Status("" + individualCompo + " / " + totalCompo + "", "" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + "");
                RemoveAccessories_MetroUIWindowsSoundRecorder();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Xbox LIVE Games")
            {
                individualCompo = individualCompo + 1;
                RemoverApply_Status("" + individualCompo + " / " + totalCompo + "", "" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + "");
                RemoveAccessories_MetroUIXboxLIVEGames();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Zune Music")
            {
                individualCompo = individualCompo + 1;
                RemoverApply_Status("" + individualCompo + " / " + totalCompo + "", "" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + "");
                RemoveAccessories_MetroUIZuneMusic();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Zune Video")
            {
                individualCompo = individualCompo + 1;
                RemoverApply_Status("" + individualCompo + " / " + totalCompo + "", "" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + "");
                RemoveAccessories_MetroUIZuneVideo();
            }
        }
        #endregion

        #region Element_RemoveModernUIApps_AppsDetection
        /// <summary>
        /// Builds the package list at most once per Folder_Apps. If ModernUI.txt already exists,
        /// even with old content, DISM is not queried again, and the removers parse whatever that
        /// file holds.
        /// </summary>
        private void Element_RemoveModernUIApps_AppsDetection()
        {
            if (!System.IO.File.Exists("" + Folder_Apps + "\\ModernUI.txt"))
            {
                // The arguments begin with /C and end with a ">" redirection, so the command line
                // runs DISM and writes its listing into ModernUI.txt. /English keeps the
                // "PackageName : " labels that the removers parse in English whatever the system
                // language is.
                Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Get-ProvisionedAppxPackages /English > \"" + Folder_Apps + "\\ModernUI.txt\"";
                Remove_Process.Start();
                // Waiting for exit ensures the file is complete before its attributes are set and
                // before any remover reads it. Close frees the process so it can be started again
                // with new arguments.
                Remove_Process.WaitForExit();
                Remove_Process.Close();
                // Marks the list hidden. If the redirection produced no file, File.SetAttributes
                // throws FileNotFoundException, and with no try block here that exception goes to
                // the caller.
                System.IO.File.SetAttributes("" + Folder_Apps + "\\ModernUI.txt", System.IO.FileAttributes.Hidden);
            }
        }
        #endregion

        #region RemoveAccessories_MetroUIBingFinance
        /// <summary>
        /// Scans the cached list for Bing Finance packages and removes each one from the image. For
        /// a listing line "PackageName : Pkg.BingFinance_1.0", the name Pkg.BingFinance_1.0 is
        /// passed to DISM /Remove-ProvisionedAppxPackage. A missing list skips straight to the
        /// progress report.
        /// </summary>
        private void RemoveAccessories_MetroUIBingFinance()
        {
            try
            {
                // component_Removed and folder_Removed are shared form fields. Resetting here
                // means component_Removed ends as the last matched name, or empty when nothing
                // matched.
                component_Removed = "";
                if (System.IO.File.Exists("" + Folder_Apps + "\\ModernUI.txt"))
                {
                    // ReadLines streams the file lazily and keeps it open while the DISM runs
                    // inside the loop. DISM changes the image, not this text file, so the lines
                    // being iterated stay the same.
                    foreach (string line in System.IO.File.ReadLines("" + Folder_Apps + "\\ModernUI.txt"))
                    {
                        folder_Removed = line;
                        // StartsWith requires the label at the start of the line. Contains with
                        // the trailing underscore requires the marker to be followed by an
                        // underscore, so a name such as Pkg.BingFinanceX_1 is skipped. Every
                        // matching line gets its own removal.
                        if (folder_Removed.StartsWith("PackageName") && folder_Removed.Contains("BingFinance_"))
                        {
                            // Replace strips only the exact text "PackageName : " with single
                            // spaces. Different spacing leaves the label in place, and the whole
                            // line would be appended to the DISM arguments.
                            component_Removed = "" + folder_Removed.Replace("PackageName : ", "") + "";
                            // The name is appended without quotes, so the DISM argument is correct
                            // only when the package name contains no spaces.
                            Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Remove-ProvisionedAppxPackage /PackageName:" + component_Removed + "";
                            Remove_Process.Start();
                            // Waiting here makes removals run strictly one after another, which
                            // the single shared Remove_Process requires before it can be
                            // restarted.
                            Remove_Process.WaitForExit();
                            Remove_Process.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, whether from reading the file or starting the process, ends the
                // scan at that line, so later matches in the list are not removed.
                string error = "" + ex.Message + "";
                // Error reporting is left to RemoverApply_Error; the exception itself is not
                // passed along.
                RemoverApply_Error();
            }
            // Runs after success, after an error and when the list is missing. It always passes
            // totalCompo, not individualCompo, as the progress value.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion

        #region RemoveAccessories_MetroUIBingFoodandDrink
        /// <summary>
        /// Works like the Bing Finance remover, with the marker "BingFoodAndDrink_". The dispatcher
        /// label "Bing Food and Drink" uses a lowercase "and", which does not matter because only
        /// the dispatcher compares labels.
        /// </summary>
        private void RemoveAccessories_MetroUIBingFoodandDrink()
        {
            try
            {
                component_Removed = "";
                if (System.IO.File.Exists("" + Folder_Apps + "\\ModernUI.txt"))
                {
                    foreach (string line in System.IO.File.ReadLines("" + Folder_Apps + "\\ModernUI.txt"))
                    {
                        folder_Removed = line;
                        // The marker is compared case-sensitively, so its casing must match the
                        // package name in the DISM listing exactly; "BingFoodandDrink_" would
                        // match nothing.
                        if (folder_Removed.StartsWith("PackageName") && folder_Removed.Contains("BingFoodAndDrink_"))
                        {
                            component_Removed = "" + folder_Removed.Replace("PackageName : ", "") + "";
                            Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Remove-ProvisionedAppxPackage /PackageName:" + component_Removed + "";
                            Remove_Process.Start();
                            Remove_Process.WaitForExit();
                            Remove_Process.Close();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                string error = "" + ex.Message + "";
                RemoverApply_Error();
            }
            // Progress is reported even when no package matched, so the selection still counts as
            // handled.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion

        #region RemoveAccessories_MetroUIBingHealthAndFitness
        /// <summary>
        /// Works like the Bing Finance remover, with the marker "BingHealthAndFitness_"; each
        /// matching listing line triggers a separate DISM removal.
        /// </summary>
        private void RemoveAccessories_MetroUIBingHealthAndFitness()
        {
            try
            {
                component_Removed = "";
                if (System.IO.File.Exists("" + Folder_Apps + "\\ModernUI.txt"))
                {
                    foreach (string line in System.IO.File.ReadLines("" + Folder_Apps + "\\ModernUI.txt"))
                    {
                        folder_Removed = line;
                        if (folder_Removed.StartsWith("PackageName") && folder_Removed.Contains("BingHealthAndFitness_"))
                        {
                            component_Removed = "" + folder_Removed.Replace("PackageName : ", "") + "";
                            Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Remove-ProvisionedAppxPackage /PackageName:" + component_Removed + "";
                            Remove_Process.Start();
                            Remove_Process.WaitForExit();
                            Remove_Process.Close();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                string error = "" + ex.Message + "";
                // An exception stops any remaining matches for this app, but the next dispatched
                // remover still starts a fresh scan of the file.
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion

        #region RemoveAccessories_MetroUIBingMaps
        /// <summary>
        /// Works like the Bing Finance remover, with the marker "BingMaps_". The underscore keeps
        /// names that only begin with BingMaps, with more letters before the underscore, from
        /// matching.
        /// </summary>
        private void RemoveAccessories_MetroUIBingMaps()
        {
            try
            {
                component_Removed = "";
                if (System.IO.File.Exists("" + Folder_Apps + "\\ModernUI.txt"))
                {
                    foreach (string line in System.IO.File.ReadLines("" + Folder_Apps + "\\ModernUI.txt"))
                    {
                        folder_Removed = line;
                        if (folder_Removed.StartsWith("PackageName") && folder_Removed.Contains("BingMaps_"))
                        {
                            component_Removed = "" + folder_Removed.Replace("PackageName : ", "") + "";
                            Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Remove-ProvisionedAppxPackage /PackageName:" + component_Removed + "";
                            Remove_Process.Start();
                            Remove_Process.WaitForExit();
                            Remove_Process.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string error = "" + ex.Message + "";
                RemoverApply_Error();
            }
            // The progress call sits outside the try, so neither a failure nor a missing list can
            // skip it.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion

        #region RemoveAccessories_MetroUIBingNews
        /// <summary>
        /// Works like the Bing Finance remover, with the marker "BingNews_". The list file is
        /// reopened and read from the start on each call.
        /// </summary>
        private void RemoveAccessories_MetroUIBingNews()
        {
            try
            {
                component_Removed = "";
                if (System.IO.File.Exists("" + Folder_Apps + "\\ModernUI.txt"))
                {
                    foreach (string line in System.IO.File.ReadLines("" + Folder_Apps + "\\ModernUI.txt"))
                    {
                        folder_Removed = line;
                        // A line must start with "PackageName"; other lines in the DISM listing,
                        // such as version or architecture fields, are passed over.
                        if (folder_Removed.StartsWith("PackageName") && folder_Removed.Contains("BingNews_"))
                        {
                            component_Removed = "" + folder_Removed.Replace("PackageName : ", "") + "";
                            Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Remove-ProvisionedAppxPackage /PackageName:" + component_Removed + "";
                            Remove_Process.Start();
                            Remove_Process.WaitForExit();
                            Remove_Process.Close();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                string error = "" + ex.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion

        #region RemoveAccessories_MetroUIBingSports
        /// <summary>
        /// Works like the Bing Finance remover, with the marker "BingSports_"; component_Removed is
        /// overwritten by each match, so only the last name remains after the loop.
        /// </summary>
        private void RemoveAccessories_MetroUIBingSports()
        {
            try
            {
                component_Removed = "";
                if (System.IO.File.Exists("" + Folder_Apps + "\\ModernUI.txt"))
                {
                    foreach (string line in System.IO.File.ReadLines("" + Folder_Apps + "\\ModernUI.txt"))
                    {
                        folder_Removed = line;
                        if (folder_Removed.StartsWith("PackageName") && folder_Removed.Contains("BingSports_"))
                        {
                            component_Removed = "" + folder_Removed.Replace("PackageName : ", "") + "";
                            Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Remove-ProvisionedAppxPackage /PackageName:" + component_Removed + "";
                            Remove_Process.Start();
                            Remove_Process.WaitForExit();
                            Remove_Process.Close();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                string error = "" + ex.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion

        #region RemoveAccessories_MetroUIBingTravel
        /// <summary>
        /// Works like the Bing Finance remover, with the marker "BingTravel_", using the same
        /// shared process and the same cached list.
        /// </summary>
        private void RemoveAccessories_MetroUIBingTravel()
        {
            try
            {
                component_Removed = "";
                if (System.IO.File.Exists("" + Folder_Apps + "\\ModernUI.txt"))
                {
                    foreach (string line in System.IO.File.ReadLines("" + Folder_Apps + "\\ModernUI.txt"))
                    {
                        folder_Removed = line;
                        if (folder_Removed.StartsWith("PackageName") && folder_Removed.Contains("BingTravel_"))
                        {
                            component_Removed = "" + folder_Removed.Replace("PackageName : ", "") + "";
                            // Each run targets WR8_MountFolder, so the image must still be mounted
                            // at that path when this executes.
                            Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Remove-ProvisionedAppxPackage /PackageName:" + component_Removed + "";
                            Remove_Process.Start();
                            Remove_Process.WaitForExit();
                            Remove_Process.Close();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                string error = "" + ex.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion

        #region RemoveAccessories_MetroUIBingWeather
        /// <summary>
        /// Works like the Bing Finance remover, with the marker "BingWeather_"; with no match, no
        /// DISM process is started at all.
        /// </summary>
        private void RemoveAccessories_MetroUIBingWeather()
        {
            try
            {
                component_Removed = "";
                if (System.IO.File.Exists("" + Folder_Apps + "\\ModernUI.txt"))
                {
                    foreach (string line in System.IO.File.ReadLines("" + Folder_Apps + "\\ModernUI.txt"))
                    {
                        folder_Removed = line;
                        if (folder_Removed.StartsWith("PackageName") && folder_Removed.Contains("BingWeather_"))
                        {
                            component_Removed = "" + folder_Removed.Replace("PackageName : ", "") + "";
                            Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Remove-ProvisionedAppxPackage /PackageName:" + component_Removed + "";
                            Remove_Process.Start();
                            Remove_Process.WaitForExit();
                            Remove_Process.Close();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                string error = "" + ex.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion

        #region RemoveAccessories_MetroUIHelpAndTips
        /// <summary>
        /// Works like the Bing Finance remover, with the marker "HelpAndTips_". The marker has no
        /// Bing prefix; because Contains matches anywhere in the line, a prefix is not needed for a
        /// match.
        /// </summary>
        private void RemoveAccessories_MetroUIHelpAndTips()
        {
            try
            {
                component_Removed = "";
                if (System.IO.File.Exists("" + Folder_Apps + "\\ModernUI.txt"))
                {
                    foreach (string line in System.IO.File.ReadLines("" + Folder_Apps + "\\ModernUI.txt"))
                    {
                        folder_Removed = line;
                        // Any listed package with "HelpAndTips_" anywhere in its line qualifies,
                        // whatever comes before it in the name.
                        if (folder_Removed.StartsWith("PackageName") && folder_Removed.Contains("HelpAndTips_"))
                        {
                            component_Removed = "" + folder_Removed.Replace("PackageName : ", "") + "";
                            Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "\" /Remove-ProvisionedAppxPackage /PackageName:" + component_Removed + "";
                            Remove_Process.Start();
                            Remove_Process.WaitForExit();
                            Remove_Process.Close();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                string error = "" + ex.Message + "";
                RemoverApply_Error();
            }
            // As in the other removers, progress is reported with totalCompo once the scan ends,
            // whether it completed or stopped on an exception.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
    }
}
