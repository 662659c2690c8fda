/*
 * Removes optional Windows components from an offline image mounted at WR8_MountFolder. Most
 * methods here each target one built-in Modern UI app: they scan the package listing ModernUI.txt
 * in Folder_Apps and run a DISM /Remove-ProvisionedAppxPackage command for every matching
 * "PackageName" line. Element_RemoveModernUIApps_Others reads the current entry (index i) of
 * Xml_Temp_BelraTro_List and routes it to one removal routine, updating the "n / total" status
 * first. The Camera routine uses a different approach: it loads the fields component_Removed and
 * folder_Removed one pair at a time and calls shared cleanup helpers after each. Every removal
 * routine catches its own exceptions and reports progress whether it succeeded or not.
 */
namespace BelraTro
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.IO;
    using Microsoft.Win32;
    using System.Windows.Forms;
    
    
    public partial class Form_Remover_Apply : System.Windows.Forms.Form
    {
        
        /// <summary>
        /// Removes every provisioned OneNote package listed in ModernUI.txt. Each line is read into
        /// folder_Removed. A matching line is turned into a package name in component_Removed, and
        /// the shared Remove_Process runs one DISM command for it. The eleven methods that follow
        /// have the same shape. Only the search token passed to Contains differs, so a change to
        /// the argument format or the process handling has to be copied into all twelve.
        /// </summary>
        private void RemoveAccessories_MetroUIOneNote()
        {
            // Any exception, such as an unreadable listing or a process that fails to start, stops
            // the scan at the current line. Packages already removed stay removed, and control
            // goes to RemoverApply_Error.
            try
            {
                // Cleared first so that, when the listing has no match, component_Removed does not
                // keep a name left over by an earlier routine.
                this.component_Removed = "";
                // When the listing file is missing, nothing is removed and no error is raised.
                // Progress is still reported below.
                if (System.IO.File.Exists((("" + this.Folder_Apps) + "\\ModernUI.txt")))
                {
                    // The enumerator is handled by hand so the finally block can dispose it.
                    // Disposing it closes the file even when a DISM run throws partway through.
                    System.Collections.Generic.IEnumerator<string> enumerator = null;
                    try
                    {
                        // File.ReadLines streams the file one line at a time instead of loading it
                        // whole. The file stays open for the whole loop, including while each DISM
                        // process runs.
                        for (enumerator = System.IO.File.ReadLines((("" + this.Folder_Apps) + "\\ModernUI.txt"))
                                    .GetEnumerator();
                             enumerator.MoveNext(); )
                        {
                            // folder_Removed is a shared form field. Here it holds the raw listing
                            // line, so other routines should not rely on its value after this
                            // method returns.
                            this.folder_Removed = enumerator.Current;
                            // Both tests are case-sensitive ordinal comparisons. The token may
                            // appear anywhere after the "PackageName" prefix. Every matching line
                            // triggers its own DISM run, so two OneNote lines mean two removals.
                            if ((this.folder_Removed.StartsWith("PackageName") && this.folder_Removed.Contains("Microsoft.Office.OneNote_")))
                            {
                                // Strips the "PackageName : " label. "PackageName :
                                // Microsoft.Office.OneNote_1.0_x86__abc" becomes
                                // "Microsoft.Office.OneNote_1.0_x86__abc". If the spacing around
                                // the colon differs, nothing is replaced and the whole line is
                                // used as the name.
                                this.component_Removed = (("" + this.folder_Removed.Replace("PackageName : ", "")) + "");
                                // Double quotes are removed from the name so it cannot close the
                                // quoted /PackageName value early. For the name above and a mount
                                // folder of C:\Mount, the result is /C DISM /Image:"C:\Mount"
                                // /Remove-ProvisionedAppxPackage
                                // /PackageName:"Microsoft.Office.OneNote_1.0_x86__abc".
                                this.Remove_Process.StartInfo.Arguments = (((("/C DISM /Image:\"" + this.WR8_MountFolder) 
                                            + ("\" /Remove-ProvisionedAppxPackage /PackageName:\"" + this.component_Removed.Replace("\"", ""))) + "\""));
                                // The next two calls block until DISM has finished. Then Close
                                // releases this run's resources so the same Process object can be
                                // started again with new arguments on the next match. The exit
                                // code is not read, so a DISM failure does not reach the catch
                                // block.
                                this.Remove_Process.Start();
                                this.Remove_Process.WaitForExit();
                                this.Remove_Process.Close();
                            }
                        }
                    }
                    finally
                    {
                        // The enumerator is null only if ReadLines or GetEnumerator threw before
                        // it was assigned.
                        if ((enumerator != null))
                        {
                            enumerator.Dispose();
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                // Errors are reported but not rethrown, so the caller goes on to the next
                // component.
                this.RemoverApply_Error();
            }
            // Runs after both the success path and the error path. Either way, the worker is told
            // about the attempt with totalCompo as the progress value.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
        
        /// <summary>
        /// Same scan-and-remove sequence as the OneNote routine, applied to Reader packages.
        /// </summary>
        private void RemoveAccessories_MetroUIReader()
        {
            try
            {
                this.component_Removed = "";
                if (System.IO.File.Exists((("" + this.Folder_Apps) + "\\ModernUI.txt")))
                {
                    System.Collections.Generic.IEnumerator<string> enumerator = null;
                    try
                    {
                        for (enumerator = System.IO.File.ReadLines((("" + this.Folder_Apps) + "\\ModernUI.txt"))
                                    .GetEnumerator();
                             enumerator.MoveNext(); )
                        {
                            this.folder_Removed = enumerator.Current;
                            // "Microsoft.Reader_" includes the dot and the trailing underscore. A
                            // "WindowsReadingList_" line is therefore never removed by this
                            // routine.
                            if ((this.folder_Removed.StartsWith("PackageName") && this.folder_Removed.Contains("Microsoft.Reader_")))
                            {
                                this.component_Removed = (("" + this.folder_Removed.Replace("PackageName : ", "")) + "");
                                this.Remove_Process.StartInfo.Arguments = (((("/C DISM /Image:\"" + this.WR8_MountFolder) 
                                            + ("\" /Remove-ProvisionedAppxPackage /PackageName:\"" + this.component_Removed.Replace("\"", ""))) + "\""));
                                this.Remove_Process.Start();
                                this.Remove_Process.WaitForExit();
                                this.Remove_Process.Close();
                            }
                        }
                    }
                    finally
                    {
                        if ((enumerator != null))
                        {
                            enumerator.Dispose();
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                this.RemoverApply_Error();
            }
            // Reported whether or not any Reader line was found or removed.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
        
        /// <summary>
        /// Same scan-and-remove sequence, applied to Skype packages.
        /// </summary>
        private void RemoveAccessories_MetroUISkype()
        {
            try
            {
                this.component_Removed = "";
                if (System.IO.File.Exists((("" + this.Folder_Apps) + "\\ModernUI.txt")))
                {
                    System.Collections.Generic.IEnumerator<string> enumerator = null;
                    try
                    {
                        for (enumerator = System.IO.File.ReadLines((("" + this.Folder_Apps) + "\\ModernUI.txt"))
                                    .GetEnumerator();
                             enumerator.MoveNext(); )
                        {
                            this.folder_Removed = enumerator.Current;
                            // "SkypeApp_" is matched anywhere in the line. Any package name
                            // containing that text, whatever its publisher prefix, is removed.
                            if ((this.folder_Removed.StartsWith("PackageName") && this.folder_Removed.Contains("SkypeApp_")))
                            {
                                this.component_Removed = (("" + this.folder_Removed.Replace("PackageName : ", "")) + "");
                                this.Remove_Process.StartInfo.Arguments = (((("/C DISM /Image:\"" + this.WR8_MountFolder) 
                                            + ("\" /Remove-ProvisionedAppxPackage /PackageName:\"" + this.component_Removed.Replace("\"", ""))) + "\""));
                                this.Remove_Process.Start();
                                this.Remove_Process.WaitForExit();
                                this.Remove_Process.Close();
                            }
                        }
                    }
                    finally
                    {
                        if ((enumerator != null))
                        {
                            enumerator.Dispose();
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                this.RemoverApply_Error();
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
        
        /// <summary>
        /// Same scan-and-remove sequence, applied to the Alarms app.
        /// </summary>
        private void RemoveAccessories_MetroUIWindowsAlarms()
        {
            try
            {
                this.component_Removed = "";
                if (System.IO.File.Exists((("" + this.Folder_Apps) + "\\ModernUI.txt")))
                {
                    System.Collections.Generic.IEnumerator<string> enumerator = null;
                    try
                    {
                        for (enumerator = System.IO.File.ReadLines((("" + this.Folder_Apps) + "\\ModernUI.txt"))
                                    .GetEnumerator();
                             enumerator.MoveNext(); )
                        {
                            this.folder_Removed = enumerator.Current;
                            // Only lines whose text contains "WindowsAlarms_" with exactly that
                            // casing are matched.
                            if ((this.folder_Removed.StartsWith("PackageName") && this.folder_Removed.Contains("WindowsAlarms_")))
                            {
                                this.component_Removed = (("" + this.folder_Removed.Replace("PackageName : ", "")) + "");
                                this.Remove_Process.StartInfo.Arguments = (((("/C DISM /Image:\"" + this.WR8_MountFolder) 
                                            + ("\" /Remove-ProvisionedAppxPackage /PackageName:\"" + this.component_Removed.Replace("\"", ""))) + "\""));
                                this.Remove_Process.Start();
                                this.Remove_Process.WaitForExit();
                                this.Remove_Process.Close();
                            }
                        }
                    }
                    finally
                    {
                        if ((enumerator != null))
                        {
                            enumerator.Dispose();
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                this.RemoverApply_Error();
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
        
        /// <summary>
        /// Same scan-and-remove sequence, applied to the Calculator app.
        /// </summary>
        private void RemoveAccessories_MetroUIWindowsCalculator()
        {
            try
            {
                this.component_Removed = "";
                if (System.IO.File.Exists((("" + this.Folder_Apps) + "\\ModernUI.txt")))
                {
                    System.Collections.Generic.IEnumerator<string> enumerator = null;
                    try
                    {
                        for (enumerator = System.IO.File.ReadLines((("" + this.Folder_Apps) + "\\ModernUI.txt"))
                                    .GetEnumerator();
                             enumerator.MoveNext(); )
                        {
                            this.folder_Removed = enumerator.Current;
                            // Case-sensitive match on "WindowsCalculator_". Each matching line
                            // gets its own blocking DISM run before the next line is read.
                            if ((this.folder_Removed.StartsWith("PackageName") && this.folder_Removed.Contains("WindowsCalculator_")))
                            {
                                this.component_Removed = (("" + this.folder_Removed.Replace("PackageName : ", "")) + "");
                                this.Remove_Process.StartInfo.Arguments = (((("/C DISM /Image:\"" + this.WR8_MountFolder) 
                                            + ("\" /Remove-ProvisionedAppxPackage /PackageName:\"" + this.component_Removed.Replace("\"", ""))) + "\""));
                                this.Remove_Process.Start();
                                this.Remove_Process.WaitForExit();
                                this.Remove_Process.Close();
                            }
                        }
                    }
                    finally
                    {
                        if ((enumerator != null))
                        {
                            enumerator.Dispose();
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                this.RemoverApply_Error();
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
        
        /// <summary>
        /// Same scan-and-remove sequence, applied to the communications apps package.
        /// </summary>
        private void RemoveAccessories_MetroUICommunicationApplications()
        {
            try
            {
                this.component_Removed = "";
                if (System.IO.File.Exists((("" + this.Folder_Apps) + "\\ModernUI.txt")))
                {
                    System.Collections.Generic.IEnumerator<string> enumerator = null;
                    try
                    {
                        for (enumerator = System.IO.File.ReadLines((("" + this.Folder_Apps) + "\\ModernUI.txt"))
                                    .GetEnumerator();
                             enumerator.MoveNext(); )
                        {
                            this.folder_Removed = enumerator.Current;
                            // This token is all lower case. Because Contains is case-sensitive, it
                            // matches only listing lines that spell the name in lower case.
                            if ((this.folder_Removed.StartsWith("PackageName") && this.folder_Removed.Contains("windowscommunicationsapps_")))
                            {
                                this.component_Removed = (("" + this.folder_Removed.Replace("PackageName : ", "")) + "");
                                this.Remove_Process.StartInfo.Arguments = (((("/C DISM /Image:\"" + this.WR8_MountFolder) 
                                            + ("\" /Remove-ProvisionedAppxPackage /PackageName:\"" + this.component_Removed.Replace("\"", ""))) + "\""));
                                this.Remove_Process.Start();
                                this.Remove_Process.WaitForExit();
                                this.Remove_Process.Close();
                            }
                        }
                    }
                    finally
                    {
                        if ((enumerator != null))
                        {
                            enumerator.Dispose();
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                this.RemoverApply_Error();
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
        
        /// <summary>
        /// Same scan-and-remove sequence, applied to the Reading List app.
        /// </summary>
        private void RemoveAccessories_MetroUIWindowsReading()
        {
            try
            {
                this.component_Removed = "";
                if (System.IO.File.Exists((("" + this.Folder_Apps) + "\\ModernUI.txt")))
                {
                    System.Collections.Generic.IEnumerator<string> enumerator = null;
                    try
                    {
                        for (enumerator = System.IO.File.ReadLines((("" + this.Folder_Apps) + "\\ModernUI.txt"))
                                    .GetEnumerator();
                             enumerator.MoveNext(); )
                        {
                            this.folder_Removed = enumerator.Current;
                            // "WindowsReadingList_" is distinct from the "Microsoft.Reader_" token
                            // used by the Reader routine, so each removes only its own package.
                            if ((this.folder_Removed.StartsWith("PackageName") && this.folder_Removed.Contains("WindowsReadingList_")))
                            {
                                this.component_Removed = (("" + this.folder_Removed.Replace("PackageName : ", "")) + "");
                                this.Remove_Process.StartInfo.Arguments = (((("/C DISM /Image:\"" + this.WR8_MountFolder) 
                                            + ("\" /Remove-ProvisionedAppxPackage /PackageName:\"" + this.component_Removed.Replace("\"", ""))) + "\""));
                                this.Remove_Process.Start();
                                this.Remove_Process.WaitForExit();
                                this.Remove_Process.Close();
                            }
                        }
                    }
                    finally
                    {
                        if ((enumerator != null))
                        {
                            enumerator.Dispose();
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                this.RemoverApply_Error();
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
        
        /// <summary>
        /// Same scan-and-remove sequence, applied to the Scan app.
        /// </summary>
        private void RemoveAccessories_MetroUIWindowsScan()
        {
            try
            {
                this.component_Removed = "";
                if (System.IO.File.Exists((("" + this.Folder_Apps) + "\\ModernUI.txt")))
                {
                    System.Collections.Generic.IEnumerator<string> enumerator = null;
                    try
                    {
                        for (enumerator = System.IO.File.ReadLines((("" + this.Folder_Apps) + "\\ModernUI.txt"))
                                    .GetEnumerator();
                             enumerator.MoveNext(); )
                        {
                            this.folder_Removed = enumerator.Current;
                            // Case-sensitive match on "WindowsScan_". The underscore keeps longer
                            // names that merely begin with "WindowsScan" from matching unless they
                            // continue with an underscore.
                            if ((this.folder_Removed.StartsWith("PackageName") && this.folder_Removed.Contains("WindowsScan_")))
                            {
                                this.component_Removed = (("" + this.folder_Removed.Replace("PackageName : ", "")) + "");
                                this.Remove_Process.StartInfo.Arguments = (((("/C DISM /Image:\"" + this.WR8_MountFolder) 
                                            + ("\" /Remove-ProvisionedAppxPackage /PackageName:\"" + this.component_Removed.Replace("\"", ""))) + "\""));
                                this.Remove_Process.Start();
                                this.Remove_Process.WaitForExit();
                                this.Remove_Process.Close();
                            }
                        }
                    }
                    finally
                    {
                        if ((enumerator != null))
                        {
                            enumerator.Dispose();
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                this.RemoverApply_Error();
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
        
        /// <summary>
        /// Same scan-and-remove sequence, applied to the Sound Recorder app.
        /// </summary>
        private void RemoveAccessories_MetroUIWindowsSoundRecorder()
        {
            try
            {
                this.component_Removed = "";
                if (System.IO.File.Exists((("" + this.Folder_Apps) + "\\ModernUI.txt")))
                {
                    System.Collections.Generic.IEnumerator<string> enumerator = null;
                    try
                    {
                        for (enumerator = System.IO.File.ReadLines((("" + this.Folder_Apps) + "\\ModernUI.txt"))
                                    .GetEnumerator();
                             enumerator.MoveNext(); )
                        {
                            this.folder_Removed = enumerator.Current;
                            // Case-sensitive match on "WindowsSoundRecorder_". Lines that do not
                            // start with "PackageName" are skipped even if they contain the token.
                            if ((this.folder_Removed.StartsWith("PackageName") && this.folder_Removed.Contains("WindowsSoundRecorder_")))
                            {
                                this.component_Removed = (("" + this.folder_Removed.Replace("PackageName : ", "")) + "");
                                this.Remove_Process.StartInfo.Arguments = (((("/C DISM /Image:\"" + this.WR8_MountFolder) 
                                            + ("\" /Remove-ProvisionedAppxPackage /PackageName:\"" + this.component_Removed.Replace("\"", ""))) + "\""));
                                this.Remove_Process.Start();
                                this.Remove_Process.WaitForExit();
                                this.Remove_Process.Close();
                            }
                        }
                    }
                    finally
                    {
                        if ((enumerator != null))
                        {
                            enumerator.Dispose();
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                this.RemoverApply_Error();
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
        
        /// <summary>
        /// Same scan-and-remove sequence, applied to the Xbox LIVE Games app.
        /// </summary>
        private void RemoveAccessories_MetroUIXboxLIVEGames()
        {
            try
            {
                this.component_Removed = "";
                if (System.IO.File.Exists((("" + this.Folder_Apps) + "\\ModernUI.txt")))
                {
                    System.Collections.Generic.IEnumerator<string> enumerator = null;
                    try
                    {
                        for (enumerator = System.IO.File.ReadLines((("" + this.Folder_Apps) + "\\ModernUI.txt"))
                                    .GetEnumerator();
                             enumerator.MoveNext(); )
                        {
                            this.folder_Removed = enumerator.Current;
                            // The token keeps the mixed-case "LIVE". A line spelling it "Live"
                            // would not match.
                            if ((this.folder_Removed.StartsWith("PackageName") && this.folder_Removed.Contains("XboxLIVEGames_")))
                            {
                                this.component_Removed = (("" + this.folder_Removed.Replace("PackageName : ", "")) + "");
                                this.Remove_Process.StartInfo.Arguments = (((("/C DISM /Image:\"" + this.WR8_MountFolder) 
                                            + ("\" /Remove-ProvisionedAppxPackage /PackageName:\"" + this.component_Removed.Replace("\"", ""))) + "\""));
                                this.Remove_Process.Start();
                                this.Remove_Process.WaitForExit();
                                this.Remove_Process.Close();
                            }
                        }
                    }
                    finally
                    {
                        if ((enumerator != null))
                        {
                            enumerator.Dispose();
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                this.RemoverApply_Error();
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
        
        /// <summary>
        /// Same scan-and-remove sequence, applied to the Zune Music app.
        /// </summary>
        private void RemoveAccessories_MetroUIZuneMusic()
        {
            try
            {
                this.component_Removed = "";
                if (System.IO.File.Exists((("" + this.Folder_Apps) + "\\ModernUI.txt")))
                {
                    System.Collections.Generic.IEnumerator<string> enumerator = null;
                    try
                    {
                        for (enumerator = System.IO.File.ReadLines((("" + this.Folder_Apps) + "\\ModernUI.txt"))
                                    .GetEnumerator();
                             enumerator.MoveNext(); )
                        {
                            this.folder_Removed = enumerator.Current;
                            // "ZuneMusic_" and "ZuneVideo_" do not overlap, so the music and video
                            // routines never remove each other's packages.
                            if ((this.folder_Removed.StartsWith("PackageName") && this.folder_Removed.Contains("ZuneMusic_")))
                            {
                                this.component_Removed = (("" + this.folder_Removed.Replace("PackageName : ", "")) + "");
                                this.Remove_Process.StartInfo.Arguments = (((("/C DISM /Image:\"" + this.WR8_MountFolder) 
                                            + ("\" /Remove-ProvisionedAppxPackage /PackageName:\"" + this.component_Removed.Replace("\"", ""))) + "\""));
                                this.Remove_Process.Start();
                                this.Remove_Process.WaitForExit();
                                this.Remove_Process.Close();
                            }
                        }
                    }
                    finally
                    {
                        if ((enumerator != null))
                        {
                            enumerator.Dispose();
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                this.RemoverApply_Error();
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
        
        /// <summary>
        /// Same scan-and-remove sequence, applied to the Zune Video app.
        /// </summary>
        private void RemoveAccessories_MetroUIZuneVideo()
        {
            try
            {
                this.component_Removed = "";
                if (System.IO.File.Exists((("" + this.Folder_Apps) + "\\ModernUI.txt")))
                {
                    System.Collections.Generic.IEnumerator<string> enumerator = null;
                    try
                    {
                        for (enumerator = System.IO.File.ReadLines((("" + this.Folder_Apps) + "\\ModernUI.txt"))
                                    .GetEnumerator();
                             enumerator.MoveNext(); )
                        {
                            this.folder_Removed = enumerator.Current;
                            // Case-sensitive match on "ZuneVideo_". Each matching line triggers
                            // its own DISM run.
                            if ((this.folder_Removed.StartsWith("PackageName") && this.folder_Removed.Contains("ZuneVideo_")))
                            {
                                this.component_Removed = (("" + this.folder_Removed.Replace("PackageName : ", "")) + "");
                                this.Remove_Process.StartInfo.Arguments = (((("/C DISM /Image:\"" + this.WR8_MountFolder) 
                                            + ("\" /Remove-ProvisionedAppxPackage /PackageName:\"" + this.component_Removed.Replace("\"", ""))) + "\""));
                                this.Remove_Process.Start();
                                this.Remove_Process.WaitForExit();
                                this.Remove_Process.Close();
                            }
                        }
                    }
                    finally
                    {
                        if ((enumerator != null))
                        {
                            enumerator.Dispose();
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                this.RemoverApply_Error();
            }
            // As in every routine here, progress is reported even when the listing was missing or
            // an exception was caught.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
        
        /// <summary>
        /// Dispatches the list entry at index i by comparing its second attribute with fixed
        /// component names. A match increments individualCompo, shows the status line and calls the
        /// removal routine. The tests are separate ifs, not else-ifs, but one string can equal only
        /// one name, so at most one branch runs. A name that matches none of them does nothing. The
        /// list, index and counters are form fields that the caller sets.
        /// </summary>
        private void Element_RemoveModernUIApps_Others()
        {
            // Attribute index 1 holds the component name and index 0 the group label. An entry
            // with fewer than two attributes would fail here, and this method has no catch around
            // it.
            if ((this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Camera"))
            {
                // The counter goes up before the status is built, so the first component processed
                // shows as "1 / total".
                this.individualCompo = (this.individualCompo + 1);
                // Builds the counter after the increment. With individualCompo at 3 and totalCompo
                // at 12 this shows "4 / 12".
                // Strips "Remove - " from the first attribute, upper-cases the rest and appends
                // the component name. "Remove - Apps" with "Camera" shows "APPS --> Camera".
                this.RemoverApply_Status(((""
                            + (("" + this.individualCompo) + " / ") + this.totalCompo) + ""), (((("" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText.Replace("Remove - ", "")
                                    .ToUpper()) + " --> ") + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText) + ""));
                // The Camera routine is shown below. It clears files, folders and registry keys
                // instead of running DISM.
                this.RemoveAccessories_MetroUICamera();
            }
            if ((this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "File Manager"))
            {
                this.individualCompo = (this.individualCompo + 1);
                this.RemoverApply_Status(((""
                            + (("" + this.individualCompo) + " / ") + this.totalCompo) + ""), (((("" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText.Replace("Remove - ", "")
                                    .ToUpper()) + " --> ") + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText) + ""));
                // Same counter-and-status step as the Camera branch. The display name is taken
                // from the XML entry, not from this literal.
                this.RemoveAccessories_MetroUIFileManager();
            }
            if ((this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Immersive Control Panel"))
            {
                this.individualCompo = (this.individualCompo + 1);
                this.RemoverApply_Status(((""
                            + (("" + this.individualCompo) + " / ") + this.totalCompo) + ""), (((("" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText.Replace("Remove - ", "")
                                    .ToUpper()) + " --> ") + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText) + ""));
                // Each branch repeats the same status expression. A change to the status format
                // has to be made in every branch.
                this.RemoveAccessories_MetroUIImmersiveControlPanel();
            }
            if ((this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Lockscreen Camera"))
            {
                this.individualCompo = (this.individualCompo + 1);
                this.RemoverApply_Status(((""
                            + (("" + this.individualCompo) + " / ") + this.totalCompo) + ""), (((("" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText.Replace("Remove - ", "")
                                    .ToUpper()) + " --> ") + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText) + ""));
                // Lockscreen Camera has its own branch and routine, separate from Camera.
                this.RemoveAccessories_MetroUILockscreenCamera();
            }
            if ((this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Lockscreen SlideShow"))
            {
                this.individualCompo = (this.individualCompo + 1);
                this.RemoverApply_Status(((""
                            + (("" + this.individualCompo) + " / ") + this.totalCompo) + ""), (((("" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText.Replace("Remove - ", "")
                                    .ToUpper()) + " --> ") + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText) + ""));
                // Follows the same increment, status and call order as the other branches.
                this.RemoveAccessories_MetroUILockscreenSlideShow();
            }
            if ((this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Media Viewer"))
            {
                this.individualCompo = (this.individualCompo + 1);
                this.RemoverApply_Status(((""
                            + (("" + this.individualCompo) + " / ") + this.totalCompo) + ""), (((("" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText.Replace("Remove - ", "")
                                    .ToUpper()) + " --> ") + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText) + ""));
                // Same pattern, applied to the Media Viewer entry.
                this.RemoveAccessories_MetroUIMediaViewer();
            }
            if ((this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Slide to Shutdown"))
            {
                this.individualCompo = (this.individualCompo + 1);
                this.RemoverApply_Status(((""
                            + (("" + this.individualCompo) + " / ") + this.totalCompo) + ""), (((("" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText.Replace("Remove - ", "")
                                    .ToUpper()) + " --> ") + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText) + ""));
                // Same pattern, applied to the Slide to Shutdown entry.
                this.RemoveAccessories_MetroUISlidetoShutdown();
            }
            if ((this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "VPN Plugins"))
            {
                this.individualCompo = (this.individualCompo + 1);
                this.RemoverApply_Status(((""
                            + (("" + this.individualCompo) + " / ") + this.totalCompo) + ""), (((("" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText.Replace("Remove - ", "")
                                    .ToUpper()) + " --> ") + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText) + ""));
                // Same pattern, applied to the VPN Plugins entry.
                this.RemoveAccessories_MetroUIVPNPlugins();
            }
            if ((this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Windows Store"))
            {
                this.individualCompo = (this.individualCompo + 1);
                this.RemoverApply_Status(((""
                            + (("" + this.individualCompo) + " / ") + this.totalCompo) + ""), (((("" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText.Replace("Remove - ", "")
                                    .ToUpper()) + " --> ") + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText) + ""));
                // Same pattern, applied to the Windows Store entry.
                this.RemoveAccessories_MetroUIWindowsStore();
            }
            if ((this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Media Play Ready"))
            {
                this.individualCompo = (this.individualCompo + 1);
                this.RemoverApply_Status(((""
                            + (("" + this.individualCompo) + " / ") + this.totalCompo) + ""), (((("" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText.Replace("Remove - ", "")
                                    .ToUpper()) + " --> ") + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText) + ""));
                // Same pattern, applied to the Media Play Ready entry.
                this.RemoveAccessories_MetroUIMediaPlayReady();
            }
            if ((this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Windows Java Script"))
            {
                this.individualCompo = (this.individualCompo + 1);
                this.RemoverApply_Status(((""
                            + (("" + this.individualCompo) + " / ") + this.totalCompo) + ""), (((("" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText.Replace("Remove - ", "")
                                    .ToUpper()) + " --> ") + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText) + ""));
                // Same pattern, applied to the Windows Java Script entry.
                this.RemoveAccessories_MetroUIWindowsJavaScript();
            }
            if ((this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Windows Visual C++ Runtime"))
            {
                this.individualCompo = (this.individualCompo + 1);
                this.RemoverApply_Status(((""
                            + (("" + this.individualCompo) + " / ") + this.totalCompo) + ""), (((("" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText.Replace("Remove - ", "")
                                    .ToUpper()) + " --> ") + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText) + ""));
                // The entry name contains "C++" but the method name does not. Only the string
                // literal above has to match the XML.
                this.RemoveAccessories_MetroUIWindowsVisualCRuntime();
            }
            // Unlike every other branch, Reader neither increments individualCompo nor updates the
            // status. The "n / total" counter therefore does not count this entry.
            if ((this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Reader"))
            {
                this.RemoveAccessories_MetroUIReaderCleanup();
            }
        }
        
        /// <summary>
        /// Removes Camera from the mounted image by calling cleanup helpers in sequence. Before
        /// each call, component_Removed and folder_Removed are loaded with the target, since the
        /// helpers take no arguments. Because the fields are shared, the order matters. For
        /// example, component_Removed set for one step carries over to later calls that do not
        /// overwrite it.
        /// </summary>
        private void RemoveAccessories_MetroUICamera()
        {
            // One try block covers every step. An exception in any helper skips all remaining
            // steps, so later registry entries stay in place.
            try
            {
                // The first two targets are manifest names handed to Manifests_Cleanup, one call
                // per name.
                this.component_Removed = "windows-camera.appxmain";
                this.Manifests_Cleanup();
                // The name is used exactly as written, dots included.
                this.component_Removed = "windows-c...appxmain.resources";
                this.Manifests_Cleanup();
                // The shortcut name is set first because the path on the next line is built from
                // it.
                this.component_Removed = "Camera.lnk";
                // The path has no drive letter or mount prefix. It is relative, as the listing
                // path above is not.
                this.folder_Removed = ((""
                            + ("ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\" + this.component_Removed) + ""));
                this.Files_Cleanup();
                // Reuses component_Removed for the folder name, so the path becomes
                // "Windows\Camera".
                this.component_Removed = "Camera";
                this.folder_Removed = (("" + ("Windows\\" + this.component_Removed) + ""));
                this.Folders_Cleanup();
                // A full registry key path under the WR8_Software root. The same key is cleared
                // again under Wow6432Node in the next step.
                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{133A3965-D516-4238-8433-571732978ECC}";
                this.Registry_Cleanup();
                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{133A3965-D516-4238-8433-571732978ECC}";
                this.Registry_Cleanup();
                // This prefix stays in component_Removed through the four recursive calls below.
                // Only folder_Removed changes, giving the root key each recursive search starts
                // from.
                this.component_Removed = "Microsoft.MoCamera_";
                // The first of four roots searched for keys related to the prefix. The others are
                // Extensions, Local Settings and AppxAllUserStore.
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\ActivatableClasses";
                this.Registry_Cleanup_Recursive();
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Extensions";
                this.Registry_Cleanup_Recursive();
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Local Settings";
                this.Registry_Cleanup_Recursive();
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Appx\\AppxAllUserStore";
                this.Registry_Cleanup_Recursive();
                // Registry_Cleanup_Value gets a value name in component_Removed and its key in
                // folder_Removed. The amd64 and x86 shortcut entries are removed one after the
                // other under the same key.
                this.component_Removed = "E5C18F42C522BDA7_Camera_lnk_amd64.lnk";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                this.Registry_Cleanup_Value();
                this.component_Removed = "E5C18F42C522BDA7_Camera_lnk_x86.lnk";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                this.Registry_Cleanup_Value();
            }
            catch (System.Exception)
            {
                // On error, the steps not yet run are skipped and RemoverApply_Error is called.
                this.RemoverApply_Error();
            }
            // Reported after both success and error, as in the DISM-based routines.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
    }
}
