/*
 * Runs a background job that applies a saved selection of removals, tweaks and optimizations to a
 * Windows image and a boot image mounted under Folder_Mount. DoWork reads Temp.xml from
 * Folder_Apps. In each Element node, attribute 0 is the category, attribute 1 is the item,
 * attribute 2 is a "true" or "OK" flag, and for Features attribute 3 is the action. The list is
 * walked once per category in a fixed order, calling that category's handler and updating an "n /
 * total" status label. Registry hives from the mounted Windows image are loaded and unloaded
 * through cmd.exe between passes, using one shared Process. The passes also share the field i as
 * their loop index and Error_Code as a string flag. RemoverApply_Variables must run first because
 * it builds the XML document, the process and the step total used for status and progress.
 */
namespace BelraTro
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;

    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Runs on the BackgroundWorker thread, so every label change goes through
        /// RemoverApply_Status. If Temp.xml is missing nothing is loaded, mounted or reported and
        /// the method returns at once.
        /// </summary>
        private void bGW_RemoverApply_DoWork(object sender, DoWorkEventArgs e)
        {
            // num3 is the running step number in the status label; it keeps growing across every
            // pass, so the label reads as one count out of totalCompo.
            int num3;
            XmlNodeList elementsByTagName;
            int num4;
            int num5;
            XmlDocument document = null;
            elementsByTagName = null;
            num3 = 0;
            if (File.Exists(this.Folder_Apps + @"\Temp.xml"))
            {
                // Must come before everything below: it loads Xml_Temp_BelraTro, creates
                // Remove_Process, computes totalCompo and sets Error_Code, all of which the later
                // passes read.
                this.RemoverApply_Variables();
                document = new XmlDocument();
                // The language file supplies the Remover nodes whose text is shown as wait
                // messages before and after the main work.
                document.Load(this.File_Language + "");
                elementsByTagName = document.GetElementsByTagName("Remover");
                for (num5 = 0; num5 < elementsByTagName.Count; num5++)
                {
                    // Only Remover nodes whose first attribute is named Wait are shown, each
                    // adding one to num3; this opening message uses attribute 0's text, while the
                    // closing one further down uses attribute 1.
                    if (elementsByTagName.Item(num5).Attributes.Item(0).Name == "Wait")
                    {
                        num3++;
                        this.RemoverApply_Status("" + num3 + " / " + this.totalCompo + "", "" + elementsByTagName.Item(num5).Attributes.Item(0).InnerText.ToUpper() + "");
                    }
                }
                // The boot image is mounted before the first pass because the Clean Boot Wim
                // optimization runs in it.
                this.BootMount();
                // Every pass fetches the Element list again and restarts the shared field i at 0,
                // so a pass never continues from where the last one stopped.
                this.Xml_Temp_BelraTro_List = this.Xml_Temp_BelraTro.GetElementsByTagName("Element");
                for (this.i = 0; this.i < this.Xml_Temp_BelraTro_List.Count; this.i++)
                {
                    if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText == "Optimizations")
                    {
                        // Clean Boot Wim runs here whether its flag is "true" or "OK"; the
                        // Optimizations pass further down only reports a step for it and does not
                        // run it a second time.
                        if ((this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "ISO - Boot - Clean Boot Wim") && ((this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(2).InnerText == "true") || (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(2).InnerText == "OK")))
                        {
                            this.Optimizations_CleanBootWim();
                        }
                    }
                    if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText == "Presets")
                    {
                        // Presets run for "true" or "OK" without a status message or a num3 step.
                        if ((this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(2).InnerText == "true") || (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(2).InnerText == "OK"))
                        {
                            this.Element_Presets();
                        }
                    }
                }
                // Unloading the WR8_ hives here means the System and Features steps run while no
                // hive from this image is loaded under those names.
                this.Reg_WindowsUnmount();
                // The argument is ignored by the ProgressChanged handler; each call advances the
                // bar by one step of totalCompo.
                this.bGW_RemoverApply.ReportProgress(this.totalCompo);
                this.Xml_Temp_BelraTro_List = this.Xml_Temp_BelraTro.GetElementsByTagName("Element");
                for (this.i = 0; this.i < this.Xml_Temp_BelraTro_List.Count; this.i++)
                {
                    // Unlike Presets, System elements run only when the flag is exactly "true";
                    // "OK" is skipped here and in every pass down to Appearance.
                    if (((this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText == "System") && (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(2).InnerText == "true")))
                    {
                        num3++;
                        this.RemoverApply_Status("" + num3 + " / " + this.totalCompo + "", "" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText.ToUpper() + " --> " + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText + "");
                        this.Element_System();
                    }
                }
                // A second unload between the System and Features passes.
                this.Reg_WindowsUnmount();
                this.Xml_Temp_BelraTro_List = this.Xml_Temp_BelraTro.GetElementsByTagName("Element");
                for (this.i = 0; this.i < this.Xml_Temp_BelraTro_List.Count; this.i++)
                {
                    if (((this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText == "Features") && (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(2).InnerText == "true")))
                    {
                        num3++;
                        this.RemoverApply_Status("" + num3 + " / " + this.totalCompo + "", "" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText.ToUpper() + " --> " + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText + "");
                        this.Element_Features();
                    }
                }
                // Loads the image's default-user, SOFTWARE and SYSTEM hives, then the boot hives,
                // so the passes that follow can edit them.
                this.Reg_WindowsMount();
                this.Reg_BootMount();
                // Error_Code still holds what RemoverApply_Variables set unless a step in between
                // changed it; "1" means at least one selected Features element has the action
                // "remove".
                if (this.Error_Code == "1")
                {
                    // num3 is advanced once for the whole cleanup, so every cleaned feature shows
                    // the same step number, matching the single extra step added to totalCompo
                    // when Error_Code was "1".
                    num3++;
                    this.Xml_Temp_BelraTro_List = this.Xml_Temp_BelraTro.GetElementsByTagName("Element");
                    for (this.i = 0; this.i < this.Xml_Temp_BelraTro_List.Count; this.i++)
                    {
                        if ((this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText == "Features") && ((this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(2).InnerText == "true") && (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "remove")))
                        {
                            // The status text here uses the Features_Cleanup_Text label instead of
                            // the category name.
                            this.RemoverApply_Status("" + num3 + " / " + this.totalCompo + "", "" + this.Features_Cleanup_Text.Text + " --> " + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText + "");
                            this.Element_FeaturesCleanup();
                        }
                    }
                    this.bGW_RemoverApply.ReportProgress(this.totalCompo);
                }
                // Cleared so the cleanup flag cannot affect the passes below.
                this.Error_Code = "";
                this.Xml_Temp_BelraTro_List = this.Xml_Temp_BelraTro.GetElementsByTagName("Element");
                for (this.i = 0; this.i < this.Xml_Temp_BelraTro_List.Count; this.i++)
                {
                    if (((this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText == "Services") && (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(2).InnerText == "true")))
                    {
                        num3++;
                        this.RemoverApply_Status("" + num3 + " / " + this.totalCompo + "", "" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText.ToUpper() + " --> " + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText + "");
                        this.Element_Services();
                    }
                }
                // The "Remove - " passes strip that prefix for the status label; for example
                // "Remove - Fonts" with item "Arial" shows "FONTS --> Arial".
                this.Xml_Temp_BelraTro_List = this.Xml_Temp_BelraTro.GetElementsByTagName("Element");
                for (this.i = 0; this.i < this.Xml_Temp_BelraTro_List.Count; this.i++)
                {
                    if (((this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText == "Remove - Accessories") && (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(2).InnerText == "true")))
                    {
                        num3++;
                        this.RemoverApply_Status("" + num3 + " / " + this.totalCompo + "", "" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText + "");
                        this.Element_RemoveAccessories();
                    }
                }
                this.Xml_Temp_BelraTro_List = this.Xml_Temp_BelraTro.GetElementsByTagName("Element");
                for (this.i = 0; this.i < this.Xml_Temp_BelraTro_List.Count; this.i++)
                {
                    if ((this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText == "Remove - Control Panels") && (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(2).InnerText == "true"))
                    {
                        num3++;
                        // Control panel items also drop a leading "Control Panel - " from the item
                        // name in the status label.
                        this.RemoverApply_Status("" + num3 + " / " + this.totalCompo + "", "" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText.Replace("Control Panel - ", "") + "");
                        this.Element_RemoveCPL();
                    }
                }
                this.Xml_Temp_BelraTro_List = this.Xml_Temp_BelraTro.GetElementsByTagName("Element");
                for (this.i = 0; this.i < this.Xml_Temp_BelraTro_List.Count; this.i++)
                {
                    if (((this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText == "Remove - Drivers") && (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(2).InnerText == "true")))
                    {
                        num3++;
                        this.RemoverApply_Status("" + num3 + " / " + this.totalCompo + "", "" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText + "");
                        this.Element_RemoveDrivers();
                    }
                }
                this.Xml_Temp_BelraTro_List = this.Xml_Temp_BelraTro.GetElementsByTagName("Element");
                for (this.i = 0; this.i < this.Xml_Temp_BelraTro_List.Count; this.i++)
                {
                    if (((this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText == "Remove - Fonts") && (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(2).InnerText == "true")))
                    {
                        num3++;
                        this.RemoverApply_Status("" + num3 + " / " + this.totalCompo + "", "" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText + "");
                        this.Element_RemoveFonts();
                    }
                }
                this.Xml_Temp_BelraTro_List = this.Xml_Temp_BelraTro.GetElementsByTagName("Element");
                for (this.i = 0; this.i < this.Xml_Temp_BelraTro_List.Count; this.i++)
                {
                    if ((this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText == "Remove - Keyboards") && (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(2).InnerText == "true"))
                    {
                        num3++;
                        this.RemoverApply_Status("" + num3 + " / " + this.totalCompo + "", "" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText + "");
                        this.Element_RemoveKeyboards();
                    }
                }
                this.Xml_Temp_BelraTro_List = this.Xml_Temp_BelraTro.GetElementsByTagName("Element");
                for (this.i = 0; this.i < this.Xml_Temp_BelraTro_List.Count; this.i++)
                {
                    if ((this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText == "Remove - Languages") && (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(2).InnerText == "true"))
                    {
                        num3++;
                        this.RemoverApply_Status("" + num3 + " / " + this.totalCompo + "", "" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText + "");
                        this.Element_RemoveLanguages();
                    }
                }
                this.Xml_Temp_BelraTro_List = this.Xml_Temp_BelraTro.GetElementsByTagName("Element");
                for (this.i = 0; this.i < this.Xml_Temp_BelraTro_List.Count; this.i++)
                {
                    if (((this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText == "Remove - Modern UI Apps") && (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(2).InnerText == "true")))
                    {
                        num3++;
                        this.RemoverApply_Status("" + num3 + " / " + this.totalCompo + "", "" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText + "");
                        this.Element_RemoveModernUIApps();
                    }
                }
                this.Xml_Temp_BelraTro_List = this.Xml_Temp_BelraTro.GetElementsByTagName("Element");
                for (this.i = 0; this.i < this.Xml_Temp_BelraTro_List.Count; this.i++)
                {
                    if (((this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText == "Remove - Multimedia") && (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(2).InnerText == "true")))
                    {
                        num3++;
                        this.RemoverApply_Status("" + num3 + " / " + this.totalCompo + "", "" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText + "");
                        this.Element_RemoveMultimedia();
                    }
                }
                this.Xml_Temp_BelraTro_List = this.Xml_Temp_BelraTro.GetElementsByTagName("Element");
                for (this.i = 0; this.i < this.Xml_Temp_BelraTro_List.Count; this.i++)
                {
                    if ((this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText == "Remove - Network") && (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(2).InnerText == "true"))
                    {
                        num3++;
                        this.RemoverApply_Status("" + num3 + " / " + this.totalCompo + "", "" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText + "");
                        this.Element_RemoveNetwork();
                    }
                }
                this.Xml_Temp_BelraTro_List = this.Xml_Temp_BelraTro.GetElementsByTagName("Element");
                for (this.i = 0; this.i < this.Xml_Temp_BelraTro_List.Count; this.i++)
                {
                    if (((this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText == "Remove - Themes") && (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(2).InnerText == "true")))
                    {
                        num3++;
                        this.RemoverApply_Status("" + num3 + " / " + this.totalCompo + "", "" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText + "");
                        this.Element_RemoveThemes();
                    }
                }
                this.Xml_Temp_BelraTro_List = this.Xml_Temp_BelraTro.GetElementsByTagName("Element");
                for (this.i = 0; this.i < this.Xml_Temp_BelraTro_List.Count; this.i++)
                {
                    // "Tweaks" contains no "Remove - ", so the Replace leaves it as is and the
                    // label shows "TWEAKS".
                    if ((this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText == "Tweaks") && (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(2).InnerText == "true"))
                    {
                        num3++;
                        this.RemoverApply_Status("" + num3 + " / " + this.totalCompo + "", "" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText + "");
                        this.Element_RemoveTweaks();
                    }
                }
                // Set to "0" before the Appearance pass. Nothing in this method sets "1" between
                // here and the check below, so Appearance_Taskbar runs only if a step in this pass
                // sets it.
                this.Error_Code = "0";
                this.Xml_Temp_BelraTro_List = this.Xml_Temp_BelraTro.GetElementsByTagName("Element");
                for (this.i = 0; this.i < this.Xml_Temp_BelraTro_List.Count; this.i++)
                {
                    if (((this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText == "Appearance") && (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(2).InnerText == "true")))
                    {
                        num3++;
                        this.RemoverApply_Status("" + num3 + " / " + this.totalCompo + "", "" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText.ToUpper() + " --> " + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText + "");
                        this.Element_Appearance();
                    }
                }
                // Appearance_Taskbar runs once after the whole pass, not once per Appearance
                // element.
                if (this.Error_Code == "1")
                {
                    this.Appearance_Taskbar();
                }
                // Cleared, then all Windows and boot hives are unloaded before the optimizations;
                // the boot image itself stays mounted until BootUnmount at the end.
                this.Error_Code = "";
                this.Reg_WindowsUnmount();
                this.Reg_BootUnmount();
                this.Xml_Temp_BelraTro_List = this.Xml_Temp_BelraTro.GetElementsByTagName("Element");
                for (this.i = 0; this.i < this.Xml_Temp_BelraTro_List.Count; this.i++)
                {
                    if ((this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText == "Optimizations") && (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(2).InnerText == "true"))
                    {
                        // Clean Boot Wim already ran in the first pass, so here it only takes its
                        // step number and advances the bar.
                        if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "ISO - Boot - Clean Boot Wim")
                        {
                            num3++;
                            this.RemoverApply_Status("" + num3 + " / " + this.totalCompo + "", "" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText + "");
                            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
                        }
                        else
                        {
                            // Every other "true" optimization runs here, after the hives are
                            // unloaded.
                            num3++;
                            this.RemoverApply_Status("" + num3 + " / " + this.totalCompo + "", "" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText + "");
                            this.Element_RemoveOptimizations();
                        }
                    }
                }
                // Closing wait messages reuse the same Remover nodes but show attribute 1 instead
                // of attribute 0.
                elementsByTagName = document.GetElementsByTagName("Remover");
                for (num4 = 0; num4 < elementsByTagName.Count; num4++)
                {
                    if (elementsByTagName.Item(num4).Attributes.Item(0).Name == "Wait")
                    {
                        num3++;
                        this.RemoverApply_Status("" + num3 + " / " + this.totalCompo + "", "" + elementsByTagName.Item(num4).Attributes.Item(1).InnerText.ToUpper() + "");
                    }
                }
                this.Xml_Temp_BelraTro_List = this.Xml_Temp_BelraTro.GetElementsByTagName("Element");
                for (this.i = 0; this.i < this.Xml_Temp_BelraTro_List.Count; this.i++)
                {
                    // Items flagged "OK" are skipped by the "true" pass above; only these two are
                    // run here, after the closing wait message, with no status text or num3 step.
                    if ((this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText == "Optimizations") && (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(2).InnerText == "OK"))
                    {
                        if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Windows - WinSXS Backup Folder Cleanup")
                        {
                            this.Element_RemoveOptimizations();
                        }
                        if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Windows - Unneeded Files Cleanup")
                        {
                            this.Element_RemoveOptimizations();
                        }
                    }
                }
                // Unmounting the boot image comes last, then one final progress step.
                this.BootUnmount();
                this.bGW_RemoverApply.ReportProgress(this.totalCompo);
            }
        }

        /// <summary>
        /// Ignores e.ProgressPercentage and rebuilds the range on every call: Maximum is totalCompo
        /// squared and Step is totalCompo. For example, with totalCompo = 7 the Maximum is 49 and
        /// each call adds 7, so seven calls fill the bar. PerformStep stops at Maximum, so extra
        /// calls do not overflow it.
        /// </summary>
        private void bGW_RemoverApply_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.Updates_Download_Progress.Minimum = 0;
            this.Updates_Download_Progress.Maximum = this.totalCompo * this.totalCompo;
            this.Updates_Download_Progress.Step = this.totalCompo;
            this.Updates_Download_Progress.PerformStep();
        }

        /// <summary>
        /// Runs after DoWork returns, including when Temp.xml was missing: it marks BGW as "0" and
        /// closes the form.
        /// </summary>
        private void bGW_RemoverApply_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.BGW = "0";
            this.Close();
        }

        /// <summary>
        /// Resets the counters and builds the shared state for DoWork. It creates one cmd.exe
        /// Process with no window and no shell execute, which the registry methods reuse for every
        /// command. It loads Temp.xml and counts the selected steps into totalCompo.
        /// </summary>
        private void RemoverApply_Variables()
        {
            this.totalCompo = 0;
            this.Error_Code = "";
            this.Remove_Process = new Process();
            this.Remove_Process.StartInfo.FileName = "cmd.exe";
            this.Remove_Process.StartInfo.UseShellExecute = false;
            this.Remove_Process.StartInfo.CreateNoWindow = true;
            this.Xml_Temp_BelraTro = new XmlDocument();
            this.Xml_Temp_BelraTro.Load(this.Folder_Apps + @"\Temp.xml");
            this.Xml_Temp_BelraTro_List = this.Xml_Temp_BelraTro.GetElementsByTagName("Element");
            // Each Element whose flag is exactly "true" and whose category matches one of the
            // names below adds one to totalCompo; "OK" elements are not counted.
            for (this.i = 0; this.i < this.Xml_Temp_BelraTro_List.Count; this.i++)
            {
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(2).InnerText == "true")
                {
                    if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText == "Appearance")
                    {
                        this.totalCompo++;
                    }
                    if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText == "Features")
                    {
                        this.totalCompo++;
                        // Attribute 3 is read only for Features, so every selected Features
                        // element must carry a fourth attribute or Item(3) returns null.
                        if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "remove")
                        {
                            // This flag makes DoWork run the feature cleanup pass and adds one
                            // step below.
                            this.Error_Code = "1";
                        }
                    }
                    if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText == "Internet Explorer")
                    {
                        this.totalCompo++;
                    }
                    if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText == "Remove - Accessories")
                    {
                        this.totalCompo++;
                    }
                    if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText == "Remove - Control Panels")
                    {
                        this.totalCompo++;
                    }
                    if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText == "Remove - Drivers")
                    {
                        this.totalCompo++;
                    }
                    if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText == "Remove - Fonts")
                    {
                        this.totalCompo++;
                    }
                    if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText == "Remove - Keyboards")
                    {
                        this.totalCompo++;
                    }
                    if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText == "Remove - Languages")
                    {
                        this.totalCompo++;
                    }
                    if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText == "Remove - Modern UI Apps")
                    {
                        this.totalCompo++;
                    }
                    if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText == "Remove - Multimedia")
                    {
                        this.totalCompo++;
                    }
                    if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText == "Remove - Network")
                    {
                        this.totalCompo++;
                    }
                    if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText == "Remove - Themes")
                    {
                        this.totalCompo++;
                    }
                    if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText == "Tweaks")
                    {
                        this.totalCompo++;
                    }
                    if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText == "Optimizations")
                    {
                        this.totalCompo++;
                    }
                    if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText == "Services")
                    {
                        this.totalCompo++;
                    }
                    if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(0).InnerText == "System")
                    {
                        this.totalCompo++;
                    }
                }
            }
            // Two steps are added beyond the selected elements. For example, three "Remove -
            // Fonts" elements plus one Features element marked "remove" give 4 + 2 + 1 = 7.
            this.totalCompo += 2;
            if (this.Error_Code == "1")
            {
                this.totalCompo++;
            }
            // Fixed subfolders of Folder_Mount; Reg_WindowsMount builds the hive file paths from
            // WR8_MountFolder.
            this.WR8_MountFolder = "" + this.Folder_Mount + @"\TEMP_Windows";
            this.WR8_MountBootFolder = "" + this.Folder_Mount + @"\TEMP_Boot";
        }

        private void RemoverApply_Status(string number, string text)
        {
            // Label changes run on the thread that owns the form.
            if (this.InvokeRequired)
            {
                // Invoke blocks until the UI thread has set both labels, so the labels change in
                // the same order as the steps.
                this.Invoke(new Action<string, string>(this.RemoverApply_Status), number, text);
                return;
            }
            this.Remover_Apply_Text_Number.Text = number;
            this.Remover_Apply_Text.Text = text;
        }

        /// <summary>
        /// Appends one timestamped ERROR line to BelraTro.log in the current working directory,
        /// creating the file if it is missing.
        /// </summary>
        private void RemoverApply_Error()
        {
            StreamWriter writer = null;
            writer = File.AppendText("BelraTro.log");
            DateTime now = DateTime.Now;
            // The logged name is attribute 1 of element i in the current list, so this line is
            // only meaningful while a pass is still positioned on the failing element.
            writer.WriteLine("" + "ERROR : " + now + " ==> " + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText + "");
            writer.Flush();
            writer.Close();
            IDisposable disposable = writer;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        /// <summary>
        /// Each command replaces the arguments of the shared Remove_Process, starts a new cmd.exe
        /// and waits for it, so the commands run strictly one after another.
        /// </summary>
        private void Reg_WindowsMount()
        {
            // Any running Registry Editor is ended before the hives are loaded.
            this.Remove_Process.StartInfo.Arguments = "/C TASKKILL /F /IM regedit.exe";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // Quotes are stripped from the mount folder so the whole path can be wrapped in one
            // pair of quotes; the default user's NTUSER.DAT is loaded as HKLM\WR8_Default.
            this.Remove_Process.StartInfo.Arguments = "/C REG LOAD HKLM\\WR8_Default \"" + this.WR8_MountFolder.Replace("\"", "") + @"\Users\Default\NTUSER.DAT""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // The image's SOFTWARE and SYSTEM hives are loaded as HKLM\WR8_Software and
            // HKLM\WR8_System; the handlers reach them through these names.
            this.Remove_Process.StartInfo.Arguments = "/C REG LOAD HKLM\\WR8_Software \"" + this.WR8_MountFolder.Replace("\"", "") + @"\Windows\System32\config\SOFTWARE""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.Remove_Process.StartInfo.Arguments = "/C REG LOAD HKLM\\WR8_System \"" + this.WR8_MountFolder.Replace("\"", "") + @"\Windows\System32\config\SYSTEM""";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.Remove_Process.Close();
        }

        /// <summary>
        /// Reverses Reg_WindowsMount by ending any running regedit.exe and unloading the three WR8_
        /// keys, using the same run-and-wait pattern.
        /// </summary>
        private void Reg_WindowsUnmount()
        {
            this.Remove_Process.StartInfo.Arguments = "/C TASKKILL /F /IM regedit.exe";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.Remove_Process.StartInfo.Arguments = "/C REG UNLOAD HKLM\\WR8_Default";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.Remove_Process.StartInfo.Arguments = "/C REG UNLOAD HKLM\\WR8_Software";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.Remove_Process.StartInfo.Arguments = "/C REG UNLOAD HKLM\\WR8_System";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            // Then REG QUERY searches HKLM recursively for key names matching the TEMP_Windows
            // pattern and unloads each key it lists; a single % is used because cmd /C runs the
            // FOR line directly, not from a batch file.
            this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"HKLM\" /S /K /F \"*/TEMP_Windows/*\"') DO REG UNLOAD \"%X\"";
            this.Remove_Process.Start();
            this.Remove_Process.WaitForExit();
            this.Remove_Process.Close();
        }
    }
}
