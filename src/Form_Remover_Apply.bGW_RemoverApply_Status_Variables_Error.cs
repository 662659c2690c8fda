/*
 * Runs a removal job on a BackgroundWorker against a Windows folder tree under Folder_Mount.
 * DoWork reads the selected entries from Temp.xml and handles them in a fixed series of passes,
 * one per category, while labels and a progress bar on the form show how far the job has got.
 * RemoverApply_Variables must run first. It loads Temp.xml into Xml_Temp_BelraTro, counts the
 * steps into totalCompo, sets Error_Code and prepares the hidden cmd.exe process that
 * Reg_WindowsMount reuses. The passes share the field i as their loop index, and
 * RemoverApply_Error reads i to name the failing entry. Mount and hive calls sit between passes in
 * a set order, and the form closes when the worker finishes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.ComponentModel;
using System.Diagnostics;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Runs on the worker thread and does nothing unless Temp.xml exists in Folder_Apps. Every
        /// pass selects entries by attribute position: 0 is the category, 1 the entry name, 2 the
        /// state ("true" or "OK"), and 3 the action for Features entries. The attribute order in
        /// Temp.xml must therefore stay fixed. A pass that shows status raises individualCompo once
        /// per matching entry, so the number label reads as a running count out of totalCompo.
        /// </summary>
        private void bGW_RemoverApply_DoWork(object sender, DoWorkEventArgs e)
        {
            XmlNodeList languageRemoverNodes;

            // The counter is a field, so it is reset here to keep a value from an earlier run of
            // the worker out of the count.
            individualCompo = 0;

            if (File.Exists(Folder_Apps + "\\Temp.xml"))
            {
                // This must come before every pass, because it fills Xml_Temp_BelraTro,
                // totalCompo, Error_Code, Remove_Process and the mount folder paths that the steps
                // below read.
                RemoverApply_Variables();

                XmlDocument languageXml = new XmlDocument();

                // The language document is kept in a local so the closing status loop can read it
                // again without reloading the file.
                languageXml.Load(File_Language);
                languageRemoverNodes = languageXml.GetElementsByTagName("Remover");

                for (int j = 0; j < languageRemoverNodes.Count; j++)
                {
                    // Only Remover nodes whose first attribute is named Wait count. Each one adds
                    // a step and shows that attribute's value in upper case, while the matching
                    // loop near the end shows the second attribute instead.
                    if (languageRemoverNodes.Item(j).Attributes.Item(0).Name == "Wait")
                    {
                        individualCompo = individualCompo + 1;
                        RemoverApply_Status(individualCompo + " / " + totalCompo, languageRemoverNodes.Item(j).Attributes.Item(0).InnerText.ToUpper());
                    }
                }

                // BootMount runs before the first pass, so the Clean Boot Wim optimization and the
                // presets both run right after it.
                BootMount();

                Xml_Temp_BelraTro_List = Xml_Temp_BelraTro.GetElementsByTagName("Element");

                for (i = 0; i < Xml_Temp_BelraTro_List.Count; i++)
                {
                    // Clean Boot Wim runs here, early, when its state is "true" or "OK". The later
                    // Optimizations pass only shows its status and reports a progress step for it,
                    // so it is not run twice.
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText == "Optimizations" && Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "ISO - Boot - Clean Boot Wim")
                    {
                        if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(2).InnerText == "true" || Xml_Temp_BelraTro_List.Item(i).Attributes.Item(2).InnerText == "OK")
                        {
                            Optimizations_CleanBootWim();
                        }
                    }

                    // Presets match on category alone and run without a status line or a step of
                    // their own in totalCompo.
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText == "Presets")
                    {
                        if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(2).InnerText == "true" || Xml_Temp_BelraTro_List.Item(i).Attributes.Item(2).InnerText == "OK")
                        {
                            Element_Presets();
                        }
                    }
                }

                Reg_WindowsUnmount();

                // The ProgressChanged handler ignores this value and always advances the bar by
                // one step of totalCompo, so the argument only marks that a step is done.
                bGW_RemoverApply.ReportProgress(totalCompo);

                // Each pass re-reads the Element nodes from Xml_Temp_BelraTro, so it scans the
                // whole document from index 0 whatever an earlier step left in the shared field.
                Xml_Temp_BelraTro_List = Xml_Temp_BelraTro.GetElementsByTagName("Element");

                for (i = 0; i < Xml_Temp_BelraTro_List.Count; i++)
                {
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText == "System" && Xml_Temp_BelraTro_List.Item(i).Attributes.Item(2).InnerText == "true")
                    {
                        individualCompo = individualCompo + 1;
                        // For example, with totalCompo 8 and this the third counted step, an entry
                        // named Example sets the number label to "3 / 8" and the text to "SYSTEM
                        // --> Example".
                        RemoverApply_Status(individualCompo + " / " + totalCompo, Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText.ToUpper() + " --> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText);
                        Element_System();
                    }
                }

                Reg_WindowsUnmount();

                Xml_Temp_BelraTro_List = Xml_Temp_BelraTro.GetElementsByTagName("Element");

                for (i = 0; i < Xml_Temp_BelraTro_List.Count; i++)
                {
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText == "Remove - Modern UI Apps" && Xml_Temp_BelraTro_List.Item(i).Attributes.Item(2).InnerText == "true")
                    {
                        // Detection runs right before the removal for each enabled entry. This
                        // pass counts toward totalCompo but does not raise individualCompo itself.
                        Element_RemoveModernUIApps_AppsDetection();
                        Element_RemoveModernUIApps();
                    }
                }

                // The ModernUI.txt file in Folder_Apps is deleted once the Modern UI pass is done,
                // whether or not any entry ran.
                if (File.Exists(Folder_Apps + "\\ModernUI.txt"))
                { File.Delete(Folder_Apps + "\\ModernUI.txt"); }

                Xml_Temp_BelraTro_List = Xml_Temp_BelraTro.GetElementsByTagName("Element");

                for (i = 0; i < Xml_Temp_BelraTro_List.Count; i++)
                {
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText == "Features" && Xml_Temp_BelraTro_List.Item(i).Attributes.Item(2).InnerText == "true")
                    {
                        individualCompo = individualCompo + 1;
                        // Stripping "Remove - " has no effect on the Features category, so the
                        // text reads "FEATURES --> " followed by the entry name.
                        RemoverApply_Status(individualCompo + " / " + totalCompo, Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText);
                        Element_Features();
                    }
                }

                // Reg_WindowsMount loads the tree's Default user, SOFTWARE and SYSTEM hives under
                // HKLM. The passes from here to the next unmount calls run with those hives
                // loaded.
                Reg_WindowsMount();
                Reg_BootMount();

                // Error_Code is "1" only if RemoverApply_Variables found an enabled Features entry
                // whose action is "remove". The counter rises once before the loop, so every
                // cleanup entry shares one number, matching the single extra step added to
                // totalCompo for this case.
                if (Error_Code == "1")
                {
                    individualCompo = individualCompo + 1;

                    Xml_Temp_BelraTro_List = Xml_Temp_BelraTro.GetElementsByTagName("Element");

                    for (i = 0; i < Xml_Temp_BelraTro_List.Count; i++)
                    {
                        if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText == "Features" && Xml_Temp_BelraTro_List.Item(i).Attributes.Item(2).InnerText == "true" && Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "remove")
                        {
                            // The prefix comes from the current text of the Features_Cleanup_Text
                            // control rather than from the entry's category.
                            RemoverApply_Status(individualCompo + " / " + totalCompo, Features_Cleanup_Text.Text + " --> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText);
                            Element_FeaturesCleanup();
                        }
                    }

                    bGW_RemoverApply.ReportProgress(totalCompo);
                }
                // The flag is cleared so the Features result cannot reach the Appearance check
                // further down.
                Error_Code = "";

                Xml_Temp_BelraTro_List = Xml_Temp_BelraTro.GetElementsByTagName("Element");

                for (i = 0; i < Xml_Temp_BelraTro_List.Count; i++)
                {
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText == "Services" && Xml_Temp_BelraTro_List.Item(i).Attributes.Item(2).InnerText == "true")
                    {
                        individualCompo = individualCompo + 1;
                        RemoverApply_Status(individualCompo + " / " + totalCompo, Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText.ToUpper() + " --> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText);
                        Element_Services();
                    }
                }

                Xml_Temp_BelraTro_List = Xml_Temp_BelraTro.GetElementsByTagName("Element");

                for (i = 0; i < Xml_Temp_BelraTro_List.Count; i++)
                {
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText == "Remove - Accessories" && Xml_Temp_BelraTro_List.Item(i).Attributes.Item(2).InnerText == "true")
                    {
                        individualCompo = individualCompo + 1;
                        RemoverApply_Status(individualCompo + " / " + totalCompo, Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText);
                        Element_RemoveAccessories();
                    }
                }

                Xml_Temp_BelraTro_List = Xml_Temp_BelraTro.GetElementsByTagName("Element");

                for (i = 0; i < Xml_Temp_BelraTro_List.Count; i++)
                {
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText == "Remove - Control Panels" && Xml_Temp_BelraTro_List.Item(i).Attributes.Item(2).InnerText == "true")
                    {
                        individualCompo = individualCompo + 1;
                        // Control Panels strip both prefixes. For example, category "Remove -
                        // Control Panels" with name "Control Panel - Mouse" shows "CONTROL PANELS
                        // --> Mouse".
                        RemoverApply_Status(individualCompo + " / " + totalCompo, Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText.Replace("Control Panel - ", ""));
                        Element_RemoveCPL();
                    }
                }

                Xml_Temp_BelraTro_List = Xml_Temp_BelraTro.GetElementsByTagName("Element");

                for (i = 0; i < Xml_Temp_BelraTro_List.Count; i++)
                {
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText == "Remove - Drivers" && Xml_Temp_BelraTro_List.Item(i).Attributes.Item(2).InnerText == "true")
                    {
                        individualCompo = individualCompo + 1;
                        RemoverApply_Status(individualCompo + " / " + totalCompo, Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText);
                        Element_RemoveDrivers();
                    }
                }

                Xml_Temp_BelraTro_List = Xml_Temp_BelraTro.GetElementsByTagName("Element");

                for (i = 0; i < Xml_Temp_BelraTro_List.Count; i++)
                {
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText == "Remove - Fonts" && Xml_Temp_BelraTro_List.Item(i).Attributes.Item(2).InnerText == "true")
                    {
                        individualCompo = individualCompo + 1;
                        RemoverApply_Status(individualCompo + " / " + totalCompo, Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText);
                        Element_RemoveFonts();
                    }
                }

                Xml_Temp_BelraTro_List = Xml_Temp_BelraTro.GetElementsByTagName("Element");

                for (i = 0; i < Xml_Temp_BelraTro_List.Count; i++)
                {
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText == "Remove - Keyboards" && Xml_Temp_BelraTro_List.Item(i).Attributes.Item(2).InnerText == "true")
                    {
                        individualCompo = individualCompo + 1;
                        RemoverApply_Status(individualCompo + " / " + totalCompo, Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText);
                        Element_RemoveKeyboards();
                    }
                }

                Xml_Temp_BelraTro_List = Xml_Temp_BelraTro.GetElementsByTagName("Element");

                for (i = 0; i < Xml_Temp_BelraTro_List.Count; i++)
                {
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText == "Remove - Languages" && Xml_Temp_BelraTro_List.Item(i).Attributes.Item(2).InnerText == "true")
                    {
                        individualCompo = individualCompo + 1;
                        RemoverApply_Status(individualCompo + " / " + totalCompo, Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText);
                        Element_RemoveLanguages();
                    }
                }

                Xml_Temp_BelraTro_List = Xml_Temp_BelraTro.GetElementsByTagName("Element");

                for (i = 0; i < Xml_Temp_BelraTro_List.Count; i++)
                {
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText == "Remove - Modern UI Apps" && Xml_Temp_BelraTro_List.Item(i).Attributes.Item(2).InnerText == "true")
                    {
                        // This is the second Modern UI step. It runs after the Languages pass with
                        // the hives loaded, and it has no status line or count of its own.
                        Element_RemoveModernUIApps_Others();
                    }
                }

                Xml_Temp_BelraTro_List = Xml_Temp_BelraTro.GetElementsByTagName("Element");

                for (i = 0; i < Xml_Temp_BelraTro_List.Count; i++)
                {
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText == "Remove - Multimedia" && Xml_Temp_BelraTro_List.Item(i).Attributes.Item(2).InnerText == "true")
                    {
                        individualCompo = individualCompo + 1;
                        RemoverApply_Status(individualCompo + " / " + totalCompo, Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText);
                        Element_RemoveMultimedia();
                    }
                }

                Xml_Temp_BelraTro_List = Xml_Temp_BelraTro.GetElementsByTagName("Element");

                for (i = 0; i < Xml_Temp_BelraTro_List.Count; i++)
                {
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText == "Remove - Network" && Xml_Temp_BelraTro_List.Item(i).Attributes.Item(2).InnerText == "true")
                    {
                        individualCompo = individualCompo + 1;
                        RemoverApply_Status(individualCompo + " / " + totalCompo, Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText);
                        Element_RemoveNetwork();
                    }
                }

                Xml_Temp_BelraTro_List = Xml_Temp_BelraTro.GetElementsByTagName("Element");

                for (i = 0; i < Xml_Temp_BelraTro_List.Count; i++)
                {
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText == "Remove - Themes" && Xml_Temp_BelraTro_List.Item(i).Attributes.Item(2).InnerText == "true")
                    {
                        individualCompo = individualCompo + 1;
                        RemoverApply_Status(individualCompo + " / " + totalCompo, Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText);
                        Element_RemoveThemes();
                    }
                }

                Xml_Temp_BelraTro_List = Xml_Temp_BelraTro.GetElementsByTagName("Element");

                for (i = 0; i < Xml_Temp_BelraTro_List.Count; i++)
                {
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText == "Tweaks" && Xml_Temp_BelraTro_List.Item(i).Attributes.Item(2).InnerText == "true")
                    {
                        individualCompo = individualCompo + 1;
                        // The Replace has no effect on the Tweaks category, so the text shows
                        // "TWEAKS --> " followed by the name.
                        RemoverApply_Status(individualCompo + " / " + totalCompo, Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText);
                        Element_RemoveTweaks();
                    }
                }

                // Error_Code is set to "0" before the Appearance pass. Nothing else in this method
                // assigns it before the check below, so Appearance_Taskbar runs only if a step
                // inside the pass sets it to "1".
                Error_Code = "0";

                Xml_Temp_BelraTro_List = Xml_Temp_BelraTro.GetElementsByTagName("Element");

                for (i = 0; i < Xml_Temp_BelraTro_List.Count; i++)
                {
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText == "Appearance" && Xml_Temp_BelraTro_List.Item(i).Attributes.Item(2).InnerText == "true")
                    {
                        individualCompo = individualCompo + 1;
                        RemoverApply_Status(individualCompo + " / " + totalCompo, Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText.ToUpper() + " --> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText);
                        Element_Appearance();
                    }
                }

                if (Error_Code == "1")
                { Appearance_Taskbar(); }
                Error_Code = "";

                // The registry and boot unmount calls come after the Appearance pass and before
                // the Optimizations pass.
                Reg_WindowsUnmount();
                Reg_BootUnmount();

                Xml_Temp_BelraTro_List = Xml_Temp_BelraTro.GetElementsByTagName("Element");

                for (i = 0; i < Xml_Temp_BelraTro_List.Count; i++)
                {
                    // Only entries whose state is "true" run here. The Clean Boot Wim entry,
                    // already handled near the start, gets only its status line and progress step,
                    // while every other optimization runs Element_RemoveOptimizations.
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText == "Optimizations" && Xml_Temp_BelraTro_List.Item(i).Attributes.Item(2).InnerText == "true")
                    {
                        if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "ISO - Boot - Clean Boot Wim")
                        {
                            individualCompo = individualCompo + 1;
                            RemoverApply_Status(individualCompo + " / " + totalCompo, Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText);
                            bGW_RemoverApply.ReportProgress(totalCompo);
                        }
                        else
                        {
                            individualCompo = individualCompo + 1;
                            RemoverApply_Status(individualCompo + " / " + totalCompo, Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText);
                            Element_RemoveOptimizations();
                        }
                    }
                }

                // The same pair of unmount calls is made again directly after the Optimizations
                // pass.
                Reg_WindowsUnmount();
                Reg_BootUnmount();

                languageRemoverNodes = languageXml.GetElementsByTagName("Remover");

                for (int k = 0; k < languageRemoverNodes.Count; k++)
                {
                    if (languageRemoverNodes.Item(k).Attributes.Item(0).Name == "Wait")
                    {
                        individualCompo = individualCompo + 1;
                        // This loop reads the second attribute of each Wait node, where the
                        // opening loop read the first.
                        RemoverApply_Status(individualCompo + " / " + totalCompo, languageRemoverNodes.Item(k).Attributes.Item(1).InnerText.ToUpper());
                    }
                }

                Xml_Temp_BelraTro_List = Xml_Temp_BelraTro.GetElementsByTagName("Element");

                for (i = 0; i < Xml_Temp_BelraTro_List.Count; i++)
                {
                    // Entries in state "OK" are skipped by the "true" pass above. Only the two
                    // cleanups named here run, after the closing Wait status and after the unmount
                    // calls, with no status line or step count.
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText == "Optimizations" && Xml_Temp_BelraTro_List.Item(i).Attributes.Item(2).InnerText == "OK")
                    {
                        if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows - WinSXS Backup Folder Cleanup")
                        {
                            Element_RemoveOptimizations();
                        }

                        if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows - Unneeded Files Cleanup")
                        {
                            Element_RemoveOptimizations();
                        }
                    }
                }

                // BootUnmount is the last step, followed by one final progress report.
                BootUnmount();
                bGW_RemoverApply.ReportProgress(totalCompo);
            }
        }

        private void RemoverApply_Status(string number, string text)
        {
            // Label changes run on the thread that owns the form.
            if (InvokeRequired)
            {
                // Invoke is synchronous, so the worker waits until this method runs again on the
                // UI thread. There InvokeRequired is false and the labels are set.
                Invoke(new Action<string, string>(RemoverApply_Status), number, text);
                return;
            }
            Remover_Apply_Text_Number.Text = number;
            Remover_Apply_Text.Text = text;
        }

        private void bGW_RemoverApply_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Progress bar
            Updates_Download_Progress.Minimum = 0;
            // The range and step are set again on each report from the current totalCompo. For
            // example, totalCompo 8 gives Maximum 64 and Step 8, so each report fills one eighth
            // and eight reports fill the bar. PerformStep does not go past Maximum.
            Updates_Download_Progress.Maximum = (totalCompo * totalCompo);
            Updates_Download_Progress.Step = totalCompo;
            Updates_Download_Progress.PerformStep();
        }

        private void bGW_RemoverApply_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // BackgroundWorker raises this event on the UI thread after DoWork returns, including
            // when DoWork exits early because Temp.xml is missing or throws. BGW is set to "0"
            // before the form closes.
            BGW = "0";
            this.Close();
        }

        private void RemoverApply_Variables()
        {
            // This method is called from DoWork on the worker thread, so the checkbox is set
            // through Invoke on the UI thread, and the worker waits until that is done.
            this.Invoke((MethodInvoker)delegate { Speed_Default.Checked = true; });

            totalCompo = 0;

            Error_Code = "";

            // A single Process object is kept in a field for later cmd.exe runs. UseShellExecute
            // must be false for CreateNoWindow to take effect, so cmd.exe runs without a console
            // window.
            Remove_Process = new Process();
            Remove_Process.StartInfo.FileName = "cmd.exe";
            Remove_Process.StartInfo.UseShellExecute = false;
            Remove_Process.StartInfo.CreateNoWindow = true;

            Xml_Temp_BelraTro = new XmlDocument();
            // Load throws if the file is malformed. DoWork checks that the file exists before
            // calling this method.
            Xml_Temp_BelraTro.Load(Folder_Apps + "\\Temp.xml");
            Xml_Temp_BelraTro_List = Xml_Temp_BelraTro.GetElementsByTagName("Element");

            // Only entries whose state is exactly "true" count, not "OK", and each adds one step
            // if its category is in the list below. For example, two enabled Features entries (one
            // with action "remove"), one Services and one Tweaks give 4, then 6 after adding 2,
            // then 7 after adding 1.
            for (i = 0; i < Xml_Temp_BelraTro_List.Count; i++)
            {
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(2).InnerText == "true")
                {
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText == "Appearance")
                    { totalCompo = totalCompo + 1; }

                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText == "Features")
                    {
                        totalCompo = totalCompo + 1;

                        // Any one enabled Features entry marked "remove" is enough to switch on
                        // the cleanup step in DoWork.
                        if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "remove")
                        { Error_Code = "1"; }
                    }

                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText == "Internet Explorer")
                    { totalCompo = totalCompo + 1; }

                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText == "Remove - Accessories")
                    { totalCompo = totalCompo + 1; }

                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText == "Remove - Control Panels")
                    { totalCompo = totalCompo + 1; }

                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText == "Remove - Drivers")
                    { totalCompo = totalCompo + 1; }

                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText == "Remove - Fonts")
                    { totalCompo = totalCompo + 1; }

                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText == "Remove - Keyboards")
                    { totalCompo = totalCompo + 1; }

                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText == "Remove - Languages")
                    { totalCompo = totalCompo + 1; }

                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText == "Remove - Modern UI Apps")
                    { totalCompo = totalCompo + 1; }

                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText == "Remove - Multimedia")
                    { totalCompo = totalCompo + 1; }

                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText == "Remove - Network")
                    { totalCompo = totalCompo + 1; }

                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText == "Remove - Themes")
                    { totalCompo = totalCompo + 1; }

                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText == "Tweaks")
                    { totalCompo = totalCompo + 1; }

                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText == "Optimizations")
                    { totalCompo = totalCompo + 1; }

                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText == "Services")
                    { totalCompo = totalCompo + 1; }

                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(0).InnerText == "System")
                    { totalCompo = totalCompo + 1; }
                }
            }

            // When the language file has one Remover node whose first attribute is Wait, the two
            // Wait loops in DoWork add exactly these two steps.
            totalCompo = totalCompo + 2;

            // This adds the one shared step that DoWork's Features cleanup block counts.
            if (Error_Code == "1")
            { totalCompo = totalCompo + 1; }

            // Both mount folders sit under Folder_Mount, and Reg_WindowsMount reads the hive files
            // from WR8_MountFolder.
            WR8_MountFolder = Folder_Mount + "\\TEMP_Windows";
            WR8_MountBootFolder = Folder_Mount + "\\TEMP_Boot";
        }

        // ERRORS

        private void RemoverApply_Error()
        {
            StreamWriter LogWriter = null;
            // File.AppendText creates BelraTro.log if it is missing and otherwise appends to it.
            // The relative name resolves against the process's current directory.
            LogWriter = File.AppendText("BelraTro.log");

            // Concatenating the time writes it in the current culture's default date and time
            // format.
            DateTime time = DateTime.Now;
            // Names the entry at the current index i of Xml_Temp_BelraTro_List. It is only
            // meaningful while a pass loop is on the failing entry.
            LogWriter.WriteLine("ERROR : " + time + " ==> " + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText + "");
            // Flush and Close write the line to disk before the method returns.
            LogWriter.Flush();
            LogWriter.Close();
            if (LogWriter != null) { ((IDisposable)LogWriter).Dispose(); }
        }

        // REGEDIT

        private void Reg_WindowsMount()
        {
            // /C makes cmd.exe exit after the command, so WaitForExit returns. TASKKILL /F ends
            // any running regedit before the hives are loaded.
            Remove_Process.StartInfo.Arguments = "/C TASKKILL /F /IM regedit.exe";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Each hive is loaded under its own HKLM key, and the file path is quoted so a mount
            // folder containing spaces still works. For example, Folder_Mount "D:\Mount" loads
            // "D:\Mount\TEMP_Windows\Users\Default\NTUSER.DAT" as HKLM\WR8_Default.
            Remove_Process.StartInfo.Arguments = "/C REG LOAD HKLM\\WR8_Default \"" + WR8_MountFolder + "\\Users\\Default\\NTUSER.DAT\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The same Process object is started again with new arguments, and WaitForExit keeps
            // the loads one after another.
            Remove_Process.StartInfo.Arguments = "/C REG LOAD HKLM\\WR8_Software \"" + WR8_MountFolder + "\\Windows\\System32\\config\\SOFTWARE\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            Remove_Process.StartInfo.Arguments = "/C REG LOAD HKLM\\WR8_System \"" + WR8_MountFolder + "\\Windows\\System32\\config\\SYSTEM\"";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            // Close releases the resources held from the last cmd.exe run.
            Remove_Process.Close();
        }
    }
}
