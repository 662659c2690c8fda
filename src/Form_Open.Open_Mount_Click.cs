/*
 * Handles the mount button by recording the checked edition into the Open elements of BelraTro.xml
 * and then calling ISO_Mount. The record holds the image index, the edition name, the language and
 * the extraction folder. The language comes from an XML report that cmd.exe has ImageX.exe write
 * for the chosen index of sources\install.wim into Edition.xml under Folder_Apps; the report is
 * read back and then deleted. For indexes 1 and 2 that report also supplies the edition name,
 * while for 3 to 20 the name is cut from the radio button's own caption. When no button is
 * checked, an error text looked up in the file named by File_Language is shown instead, and each
 * branch loads, edits and saves the settings document on its own.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml;

namespace BelraTro
{
    public partial class Form_Open : Form
    {
        /// <summary>
        /// Writes the chosen edition into every Open element of BelraTro.xml and then mounts
        /// the image. The radio buttons are tested from 1 to 20, and only the first checked one
        /// acts. With none checked, nothing is written and ISO_Mount is not called.
        /// </summary>
        private void Open_Mount_Click(object sender, EventArgs e)
        {
            // Radio button 1 maps to image index 1. The ImageX argument and the Number value
            // written below are both the literal 1, so they have to change together.
            if (this.Edition_RB_1.Checked == true)
            {
                // In branches 1 and 2, ImageX runs once before the settings loop, so one
                // Edition.xml serves every Open element. Branches 3 to 20 start it inside the
                // Language step instead.
                Process imageXProcess = null;

                imageXProcess = new Process();
                imageXProcess.StartInfo.FileName = "cmd.exe";
                // UseShellExecute must be false for output redirection to be allowed and for
                // CreateNoWindow to take effect, so cmd.exe starts without a console window.
                imageXProcess.StartInfo.UseShellExecute = false;
                imageXProcess.StartInfo.CreateNoWindow = true;
                // The report never travels through this stream, because the > inside the command
                // line sends ImageX's output to Edition.xml. That is why the code reads the file
                // below.
                imageXProcess.StartInfo.RedirectStandardOutput = true;
                // With Folder_Apps C:\A and Folder_Extract C:\E this becomes /C ""C:\A\ImageX.exe"
                // /xml /info "C:\E\sources\install.wim" 1 > "C:\A\Edition.xml"". cmd /C strips the
                // outermost pair of quotes, which leaves each path quoted so spaces in folder
                // names survive. /info with /xml and the trailing 1 asks for the first image's
                // details as XML.
                imageXProcess.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 1 > \"" + Folder_Apps + "\\Edition.xml\"\"";
                imageXProcess.Start();
                // WaitForExit blocks the UI thread until cmd.exe and ImageX finish, and only then
                // is Edition.xml complete. The exit code is not read, so a failed run surfaces
                // only when the report is loaded, where XmlDocument.Load throws on a missing file
                // or on text that is not XML.
                imageXProcess.WaitForExit();

                XmlNodeList openNodes = null;
                XmlDocument settingsXml = new System.Xml.XmlDocument();
                // The settings path is relative, so BelraTro.xml is read from and written to the
                // process's current working directory.
                settingsXml.Load("BelraTro.xml");

                // Every Open element in the document is updated, at any depth. With none, the loop
                // does nothing, but Edition.xml is still deleted and ISO_Mount still runs.
                openNodes = settingsXml.GetElementsByTagName("Open");

                // Attributes are matched by position as well as by name, so each Open element
                // needs at least four attributes in the order Number, Edition, Language, Extract.
                // A slot whose name differs is skipped silently, while an element with fewer than
                // four attributes makes the indexer throw.
                for (int openIndex = 0; openIndex < openNodes.Count; openIndex++)
                {
                    if (openNodes.Item(openIndex).Attributes[0].Name == "Number")
                    {
                        // Number stores the image index as text, the same 1 that was passed to
                        // ImageX above.
                        openNodes.Item(openIndex).Attributes[0].InnerText = "1";
                        // Each change is saved at once, so if a later step throws, the values
                        // already written stay in BelraTro.xml. For example, Number can read 1
                        // while Edition still holds the previous choice.
                        settingsXml.Save("BelraTro.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[1].Name == "Edition")
                    {
                        System.Xml.XmlDocument editionXml = new System.Xml.XmlDocument();
                        // Edition.xml is parsed again for both the Edition and the Language step
                        // of every Open element. It therefore has to stay on disk until the loop
                        // has finished.
                        editionXml.Load("" + Folder_Apps + "\\Edition.xml");
                        // NAME elements are collected at any depth of the report, in document
                        // order.
                        XmlNodeList editionNodes = editionXml.GetElementsByTagName("NAME");

                        // Each NAME overwrites the same attribute and is saved, so the last one in
                        // document order wins. With NAME elements A then B, Edition ends as B;
                        // with no NAME element, the attribute keeps its old value.
                        for (int editionIndex = 0; editionIndex < editionNodes.Count; editionIndex++)
                        {
                            openNodes.Item(openIndex).Attributes[1].InnerText = "" + editionNodes.Item(editionIndex).InnerText + "";
                            settingsXml.Save("BelraTro.xml");
                        }
                    }

                    if (openNodes.Item(openIndex).Attributes[2].Name == "Language")
                    {
                        System.Xml.XmlDocument editionXml = new System.Xml.XmlDocument();
                        editionXml.Load("" + Folder_Apps + "\\Edition.xml");
                        // The same last-one-wins rule applies to LANGUAGE. A report listing two
                        // LANGUAGE elements leaves only the second in the Language attribute, and
                        // a report with none leaves the old value.
                        XmlNodeList editionNodes = editionXml.GetElementsByTagName("LANGUAGE");

                        for (int editionIndex = 0; editionIndex < editionNodes.Count; editionIndex++)
                        {
                            openNodes.Item(openIndex).Attributes[2].InnerText = "" + editionNodes.Item(editionIndex).InnerText + "";
                            settingsXml.Save("BelraTro.xml");
                        }
                    }

                    if (openNodes.Item(openIndex).Attributes[3].Name == "Extract")
                    {
                        // Extract is set to Folder_Extract, the folder whose sources\install.wim
                        // was just queried, so the saved settings point at the tree the edition
                        // was read from.
                        openNodes.Item(openIndex).Attributes[3].InnerText = "" + Folder_Extract + "";
                        settingsXml.Save("BelraTro.xml");
                    }
                }

                // Close frees the Process object's resources; the process has already exited
                // because of the earlier WaitForExit.
                imageXProcess.Close();
                // The report is deleted only after every Open element has read it. Removing it
                // keeps a stale Edition.xml from being picked up by a later choice, and
                // File.Delete does not throw when the file is absent.
                File.Delete("" + Folder_Apps + "\\Edition.xml");

                // ISO_Mount runs only after all four attributes have been saved, and it is never
                // reached if any load or save above throws.
                this.ISO_Mount();
            }
            else if (this.Edition_RB_2.Checked == true)
            {
                // Same flow as branch 1 but for image index 2. The edition name still comes from
                // the report's NAME element rather than from the button caption.
                Process imageXProcess = null;

                imageXProcess = new Process();
                imageXProcess.StartInfo.FileName = "cmd.exe";
                imageXProcess.StartInfo.UseShellExecute = false;
                imageXProcess.StartInfo.CreateNoWindow = true;
                imageXProcess.StartInfo.RedirectStandardOutput = true;
                // The only difference from branch 1's command is the index 2 before the >, which
                // selects the second image in install.wim.
                imageXProcess.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 2 > \"" + Folder_Apps + "\\Edition.xml\"\"";
                imageXProcess.Start();
                imageXProcess.WaitForExit();

                XmlNodeList openNodes = null;
                XmlDocument settingsXml = new System.Xml.XmlDocument();
                settingsXml.Load("BelraTro.xml");

                openNodes = settingsXml.GetElementsByTagName("Open");

                for (int openIndex = 0; openIndex < openNodes.Count; openIndex++)
                {
                    if (openNodes.Item(openIndex).Attributes[0].Name == "Number")
                    {
                        // Number becomes 2 to match the index queried above.
                        openNodes.Item(openIndex).Attributes[0].InnerText = "2";
                        settingsXml.Save("BelraTro.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[1].Name == "Edition")
                    {
                        System.Xml.XmlDocument editionXml = new System.Xml.XmlDocument();
                        editionXml.Load("" + Folder_Apps + "\\Edition.xml");
                        XmlNodeList editionNodes = editionXml.GetElementsByTagName("NAME");

                        for (int editionIndex = 0; editionIndex < editionNodes.Count; editionIndex++)
                        {
                            // As in branch 1, when the report holds several NAME elements only the
                            // last one survives in Edition.
                            openNodes.Item(openIndex).Attributes[1].InnerText = "" + editionNodes.Item(editionIndex).InnerText + "";
                            settingsXml.Save("BelraTro.xml");
                        }
                    }

                    if (openNodes.Item(openIndex).Attributes[2].Name == "Language")
                    {
                        System.Xml.XmlDocument editionXml = new System.Xml.XmlDocument();
                        editionXml.Load("" + Folder_Apps + "\\Edition.xml");
                        XmlNodeList editionNodes = editionXml.GetElementsByTagName("LANGUAGE");

                        for (int editionIndex = 0; editionIndex < editionNodes.Count; editionIndex++)
                        {
                            // Language likewise ends with the last LANGUAGE text of the index 2
                            // report.
                            openNodes.Item(openIndex).Attributes[2].InnerText = "" + editionNodes.Item(editionIndex).InnerText + "";
                            settingsXml.Save("BelraTro.xml");
                        }
                    }

                    if (openNodes.Item(openIndex).Attributes[3].Name == "Extract")
                    {
                        openNodes.Item(openIndex).Attributes[3].InnerText = "" + Folder_Extract + "";
                        settingsXml.Save("BelraTro.xml");
                    }
                }

                imageXProcess.Close();
                // Deletion again waits until the loop is done, because every Open element reopens
                // the report.
                File.Delete("" + Folder_Apps + "\\Edition.xml");

                // Mounting happens only after the saves have succeeded, as in branch 1.
                this.ISO_Mount();
            }

            // 3

            else if (this.Edition_RB_3.Checked == true)
            {
                // From index 3 on, the settings document is loaded first, and ImageX runs only
                // when an Open element reaches its Language step.
                XmlNodeList openNodes = null;
                XmlDocument settingsXml = new System.Xml.XmlDocument();
                settingsXml.Load("BelraTro.xml");

                openNodes = settingsXml.GetElementsByTagName("Open");

                for (int openIndex = 0; openIndex < openNodes.Count; openIndex++)
                {
                    if (openNodes.Item(openIndex).Attributes[0].Name == "Number")
                    {
                        // Number is 3, matching the index passed to ImageX in the Language step of
                        // this branch.
                        openNodes.Item(openIndex).Attributes[0].InnerText = "3";
                        settingsXml.Save("BelraTro.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[1].Name == "Edition")
                    {
                        // The edition name is the button's own caption minus a fixed prefix, so a
                        // caption of "3    -   X" becomes "X". Replace removes every occurrence
                        // rather than only a leading one. A caption without that exact spacing is
                        // stored whole.
                        openNodes.Item(openIndex).Attributes[1].InnerText = "" + Edition_RB_3.Text.Replace("3    -   ", "") + "";
                        settingsXml.Save("BelraTro.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[2].Name == "Language")
                    {
                        // ImageX is started inside the per-element loop. With several Open
                        // elements it runs once for each element whose third attribute is
                        // Language, writing and then deleting a fresh Edition.xml every time.
                        Process imageXProcess = null;

                        imageXProcess = new Process();
                        imageXProcess.StartInfo.FileName = "cmd.exe";
                        imageXProcess.StartInfo.UseShellExecute = false;
                        imageXProcess.StartInfo.CreateNoWindow = true;
                        imageXProcess.StartInfo.RedirectStandardOutput = true;
                        // Index 3 selects the third image in install.wim, and the quoting follows
                        // the same cmd /C rule as in branch 1.
                        imageXProcess.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 3 > \"" + Folder_Apps + "\\Edition.xml\"\"";
                        imageXProcess.Start();
                        imageXProcess.WaitForExit();

                        System.Xml.XmlDocument editionXml = new System.Xml.XmlDocument();
                        editionXml.Load("" + Folder_Apps + "\\Edition.xml");
                        // Only LANGUAGE is read from the report here; any NAME in it is ignored,
                        // because Edition was already taken from the caption.
                        XmlNodeList editionNodes = editionXml.GetElementsByTagName("LANGUAGE");

                        for (int editionIndex = 0; editionIndex < editionNodes.Count; editionIndex++)
                        {
                            // With several LANGUAGE elements the attribute ends with the last one,
                            // and with none it keeps its old value.
                            openNodes.Item(openIndex).Attributes[2].InnerText = "" + editionNodes.Item(editionIndex).InnerText + "";
                            settingsXml.Save("BelraTro.xml");
                        }

                        imageXProcess.Close();
                        // The report is closed and deleted within the Language step, before
                        // Extract is written, so it never outlives the element that used it.
                        File.Delete("" + Folder_Apps + "\\Edition.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[3].Name == "Extract")
                    {
                        // Extract records the folder whose install.wim was queried.
                        openNodes.Item(openIndex).Attributes[3].InnerText = "" + Folder_Extract + "";
                        settingsXml.Save("BelraTro.xml");
                    }
                }
                // ISO_Mount runs after the whole loop, once every Open element has been saved.
                this.ISO_Mount();
            }

            // 4

            else if (this.Edition_RB_4.Checked == true)
            {
                // Branch 4 follows branch 3: the caption supplies the edition name, and ImageX
                // supplies only the language.
                XmlNodeList openNodes = null;
                XmlDocument settingsXml = new System.Xml.XmlDocument();
                settingsXml.Load("BelraTro.xml");

                openNodes = settingsXml.GetElementsByTagName("Open");

                for (int openIndex = 0; openIndex < openNodes.Count; openIndex++)
                {
                    if (openNodes.Item(openIndex).Attributes[0].Name == "Number")
                    {
                        // The stored index 4 must match the 4 given to ImageX in the Language
                        // step.
                        openNodes.Item(openIndex).Attributes[0].InnerText = "4";
                        settingsXml.Save("BelraTro.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[1].Name == "Edition")
                    {
                        // A caption of "4    -   X" is stored as "X"; the prefix has four spaces
                        // after the single digit.
                        openNodes.Item(openIndex).Attributes[1].InnerText = "" + Edition_RB_4.Text.Replace("4    -   ", "") + "";
                        settingsXml.Save("BelraTro.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[2].Name == "Language")
                    {
                        Process imageXProcess = null;

                        imageXProcess = new Process();
                        imageXProcess.StartInfo.FileName = "cmd.exe";
                        imageXProcess.StartInfo.UseShellExecute = false;
                        imageXProcess.StartInfo.CreateNoWindow = true;
                        imageXProcess.StartInfo.RedirectStandardOutput = true;
                        // Index 4 asks ImageX for the fourth image's report.
                        imageXProcess.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 4 > \"" + Folder_Apps + "\\Edition.xml\"\"";
                        imageXProcess.Start();
                        imageXProcess.WaitForExit();

                        System.Xml.XmlDocument editionXml = new System.Xml.XmlDocument();
                        editionXml.Load("" + Folder_Apps + "\\Edition.xml");
                        XmlNodeList editionNodes = editionXml.GetElementsByTagName("LANGUAGE");

                        for (int editionIndex = 0; editionIndex < editionNodes.Count; editionIndex++)
                        {
                            // The last LANGUAGE in the report is what remains saved.
                            openNodes.Item(openIndex).Attributes[2].InnerText = "" + editionNodes.Item(editionIndex).InnerText + "";
                            settingsXml.Save("BelraTro.xml");
                        }

                        imageXProcess.Close();
                        // The report is deleted straight after use, so the next Open element gets
                        // a new one.
                        File.Delete("" + Folder_Apps + "\\Edition.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[3].Name == "Extract")
                    {
                        openNodes.Item(openIndex).Attributes[3].InnerText = "" + Folder_Extract + "";
                        settingsXml.Save("BelraTro.xml");
                    }
                }
                // Mounting follows only a loop that completed without an exception.
                this.ISO_Mount();
            }

            // 5

            else if (this.Edition_RB_5.Checked == true)
            {
                // Branch 5 repeats the caption-plus-ImageX pattern for the fifth image.
                XmlNodeList openNodes = null;
                XmlDocument settingsXml = new System.Xml.XmlDocument();
                settingsXml.Load("BelraTro.xml");

                openNodes = settingsXml.GetElementsByTagName("Open");

                for (int openIndex = 0; openIndex < openNodes.Count; openIndex++)
                {
                    if (openNodes.Item(openIndex).Attributes[0].Name == "Number")
                    {
                        // Number is written as "5", the same index the ImageX call below uses.
                        openNodes.Item(openIndex).Attributes[0].InnerText = "5";
                        settingsXml.Save("BelraTro.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[1].Name == "Edition")
                    {
                        // "5    -   X" becomes "X". Should the caption's spacing ever differ from
                        // this literal, nothing is removed.
                        openNodes.Item(openIndex).Attributes[1].InnerText = "" + Edition_RB_5.Text.Replace("5    -   ", "") + "";
                        settingsXml.Save("BelraTro.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[2].Name == "Language")
                    {
                        Process imageXProcess = null;

                        imageXProcess = new Process();
                        imageXProcess.StartInfo.FileName = "cmd.exe";
                        imageXProcess.StartInfo.UseShellExecute = false;
                        imageXProcess.StartInfo.CreateNoWindow = true;
                        imageXProcess.StartInfo.RedirectStandardOutput = true;
                        // The 5 before the > picks the fifth image in install.wim.
                        imageXProcess.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 5 > \"" + Folder_Apps + "\\Edition.xml\"\"";
                        imageXProcess.Start();
                        imageXProcess.WaitForExit();

                        System.Xml.XmlDocument editionXml = new System.Xml.XmlDocument();
                        editionXml.Load("" + Folder_Apps + "\\Edition.xml");
                        XmlNodeList editionNodes = editionXml.GetElementsByTagName("LANGUAGE");

                        for (int editionIndex = 0; editionIndex < editionNodes.Count; editionIndex++)
                        {
                            // Each LANGUAGE text overwrites the previous one and is saved at once.
                            openNodes.Item(openIndex).Attributes[2].InnerText = "" + editionNodes.Item(editionIndex).InnerText + "";
                            settingsXml.Save("BelraTro.xml");
                        }

                        imageXProcess.Close();
                        // The temporary report is removed before the Extract step runs.
                        File.Delete("" + Folder_Apps + "\\Edition.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[3].Name == "Extract")
                    {
                        openNodes.Item(openIndex).Attributes[3].InnerText = "" + Folder_Extract + "";
                        settingsXml.Save("BelraTro.xml");
                    }
                }
                // ISO_Mount runs with the settings that were just written.
                this.ISO_Mount();
            }


            // 6

            else if (this.Edition_RB_6.Checked == true)
            {
                // Branch 6 handles the sixth image the same way as branch 3.
                XmlNodeList openNodes = null;
                XmlDocument settingsXml = new System.Xml.XmlDocument();
                settingsXml.Load("BelraTro.xml");

                openNodes = settingsXml.GetElementsByTagName("Open");

                for (int openIndex = 0; openIndex < openNodes.Count; openIndex++)
                {
                    if (openNodes.Item(openIndex).Attributes[0].Name == "Number")
                    {
                        // "6" is stored as Number, matching the ImageX index below.
                        openNodes.Item(openIndex).Attributes[0].InnerText = "6";
                        settingsXml.Save("BelraTro.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[1].Name == "Edition")
                    {
                        // The "6    -   " prefix is stripped, so "6    -   X" is saved as "X".
                        openNodes.Item(openIndex).Attributes[1].InnerText = "" + Edition_RB_6.Text.Replace("6    -   ", "") + "";
                        settingsXml.Save("BelraTro.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[2].Name == "Language")
                    {
                        Process imageXProcess = null;

                        imageXProcess = new Process();
                        imageXProcess.StartInfo.FileName = "cmd.exe";
                        imageXProcess.StartInfo.UseShellExecute = false;
                        imageXProcess.StartInfo.CreateNoWindow = true;
                        imageXProcess.StartInfo.RedirectStandardOutput = true;
                        // The index argument here is 6.
                        imageXProcess.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 6 > \"" + Folder_Apps + "\\Edition.xml\"\"";
                        imageXProcess.Start();
                        imageXProcess.WaitForExit();

                        System.Xml.XmlDocument editionXml = new System.Xml.XmlDocument();
                        editionXml.Load("" + Folder_Apps + "\\Edition.xml");
                        XmlNodeList editionNodes = editionXml.GetElementsByTagName("LANGUAGE");

                        for (int editionIndex = 0; editionIndex < editionNodes.Count; editionIndex++)
                        {
                            // With two LANGUAGE entries, only the second remains in the attribute.
                            openNodes.Item(openIndex).Attributes[2].InnerText = "" + editionNodes.Item(editionIndex).InnerText + "";
                            settingsXml.Save("BelraTro.xml");
                        }

                        imageXProcess.Close();
                        // The report is closed and deleted per element, not once per click.
                        File.Delete("" + Folder_Apps + "\\Edition.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[3].Name == "Extract")
                    {
                        openNodes.Item(openIndex).Attributes[3].InnerText = "" + Folder_Extract + "";
                        settingsXml.Save("BelraTro.xml");
                    }
                }
                // Mounting waits until every Open element has been handled.
                this.ISO_Mount();
            }

            // 7

            else if (this.Edition_RB_7.Checked == true)
            {
                // Branch 7 applies the shared pattern to the seventh image.
                XmlNodeList openNodes = null;
                XmlDocument settingsXml = new System.Xml.XmlDocument();
                settingsXml.Load("BelraTro.xml");

                openNodes = settingsXml.GetElementsByTagName("Open");

                for (int openIndex = 0; openIndex < openNodes.Count; openIndex++)
                {
                    if (openNodes.Item(openIndex).Attributes[0].Name == "Number")
                    {
                        // Number becomes "7", kept in step with the ImageX index.
                        openNodes.Item(openIndex).Attributes[0].InnerText = "7";
                        settingsXml.Save("BelraTro.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[1].Name == "Edition")
                    {
                        // Removing "7    -   " turns "7    -   X" into "X".
                        openNodes.Item(openIndex).Attributes[1].InnerText = "" + Edition_RB_7.Text.Replace("7    -   ", "") + "";
                        settingsXml.Save("BelraTro.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[2].Name == "Language")
                    {
                        Process imageXProcess = null;

                        imageXProcess = new Process();
                        imageXProcess.StartInfo.FileName = "cmd.exe";
                        imageXProcess.StartInfo.UseShellExecute = false;
                        imageXProcess.StartInfo.CreateNoWindow = true;
                        imageXProcess.StartInfo.RedirectStandardOutput = true;
                        // ImageX is asked for image 7 of install.wim.
                        imageXProcess.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 7 > \"" + Folder_Apps + "\\Edition.xml\"\"";
                        imageXProcess.Start();
                        imageXProcess.WaitForExit();

                        System.Xml.XmlDocument editionXml = new System.Xml.XmlDocument();
                        editionXml.Load("" + Folder_Apps + "\\Edition.xml");
                        XmlNodeList editionNodes = editionXml.GetElementsByTagName("LANGUAGE");

                        for (int editionIndex = 0; editionIndex < editionNodes.Count; editionIndex++)
                        {
                            // Only the final LANGUAGE value persists after the loop.
                            openNodes.Item(openIndex).Attributes[2].InnerText = "" + editionNodes.Item(editionIndex).InnerText + "";
                            settingsXml.Save("BelraTro.xml");
                        }

                        imageXProcess.Close();
                        // A fresh report is written for each element that reaches this step.
                        File.Delete("" + Folder_Apps + "\\Edition.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[3].Name == "Extract")
                    {
                        openNodes.Item(openIndex).Attributes[3].InnerText = "" + Folder_Extract + "";
                        settingsXml.Save("BelraTro.xml");
                    }
                }
                // ISO_Mount is reached only if no load or save above has thrown.
                this.ISO_Mount();
            }


            // 8

            else if (this.Edition_RB_8.Checked == true)
            {
                // Branch 8 uses the same flow for the eighth image.
                XmlNodeList openNodes = null;
                XmlDocument settingsXml = new System.Xml.XmlDocument();
                settingsXml.Load("BelraTro.xml");

                openNodes = settingsXml.GetElementsByTagName("Open");

                for (int openIndex = 0; openIndex < openNodes.Count; openIndex++)
                {
                    if (openNodes.Item(openIndex).Attributes[0].Name == "Number")
                    {
                        // "8" is recorded as the image index.
                        openNodes.Item(openIndex).Attributes[0].InnerText = "8";
                        settingsXml.Save("BelraTro.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[1].Name == "Edition")
                    {
                        // "8    -   X" is saved as "X" once the prefix is removed.
                        openNodes.Item(openIndex).Attributes[1].InnerText = "" + Edition_RB_8.Text.Replace("8    -   ", "") + "";
                        settingsXml.Save("BelraTro.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[2].Name == "Language")
                    {
                        Process imageXProcess = null;

                        imageXProcess = new Process();
                        imageXProcess.StartInfo.FileName = "cmd.exe";
                        imageXProcess.StartInfo.UseShellExecute = false;
                        imageXProcess.StartInfo.CreateNoWindow = true;
                        imageXProcess.StartInfo.RedirectStandardOutput = true;
                        // The 8 selects the eighth image.
                        imageXProcess.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 8 > \"" + Folder_Apps + "\\Edition.xml\"\"";
                        imageXProcess.Start();
                        imageXProcess.WaitForExit();

                        System.Xml.XmlDocument editionXml = new System.Xml.XmlDocument();
                        editionXml.Load("" + Folder_Apps + "\\Edition.xml");
                        XmlNodeList editionNodes = editionXml.GetElementsByTagName("LANGUAGE");

                        for (int editionIndex = 0; editionIndex < editionNodes.Count; editionIndex++)
                        {
                            // Each pass overwrites the language value and saves it.
                            openNodes.Item(openIndex).Attributes[2].InnerText = "" + editionNodes.Item(editionIndex).InnerText + "";
                            settingsXml.Save("BelraTro.xml");
                        }

                        imageXProcess.Close();
                        // The report is deleted right after its LANGUAGE elements are read.
                        File.Delete("" + Folder_Apps + "\\Edition.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[3].Name == "Extract")
                    {
                        openNodes.Item(openIndex).Attributes[3].InnerText = "" + Folder_Extract + "";
                        settingsXml.Save("BelraTro.xml");
                    }
                }
                // Mounting comes after every save has finished.
                this.ISO_Mount();
            }

            // 9

            else if (this.Edition_RB_9.Checked == true)
            {
                // Branch 9 covers the ninth image with the caption-plus-ImageX pattern.
                XmlNodeList openNodes = null;
                XmlDocument settingsXml = new System.Xml.XmlDocument();
                settingsXml.Load("BelraTro.xml");

                openNodes = settingsXml.GetElementsByTagName("Open");

                for (int openIndex = 0; openIndex < openNodes.Count; openIndex++)
                {
                    if (openNodes.Item(openIndex).Attributes[0].Name == "Number")
                    {
                        // Number is set to "9", matching the ImageX index.
                        openNodes.Item(openIndex).Attributes[0].InnerText = "9";
                        settingsXml.Save("BelraTro.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[1].Name == "Edition")
                    {
                        // This is the last single-digit prefix: "9    -   X" becomes "X".
                        openNodes.Item(openIndex).Attributes[1].InnerText = "" + Edition_RB_9.Text.Replace("9    -   ", "") + "";
                        settingsXml.Save("BelraTro.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[2].Name == "Language")
                    {
                        Process imageXProcess = null;

                        imageXProcess = new Process();
                        imageXProcess.StartInfo.FileName = "cmd.exe";
                        imageXProcess.StartInfo.UseShellExecute = false;
                        imageXProcess.StartInfo.CreateNoWindow = true;
                        imageXProcess.StartInfo.RedirectStandardOutput = true;
                        // The argument before the > is 9.
                        imageXProcess.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 9 > \"" + Folder_Apps + "\\Edition.xml\"\"";
                        imageXProcess.Start();
                        imageXProcess.WaitForExit();

                        System.Xml.XmlDocument editionXml = new System.Xml.XmlDocument();
                        editionXml.Load("" + Folder_Apps + "\\Edition.xml");
                        XmlNodeList editionNodes = editionXml.GetElementsByTagName("LANGUAGE");

                        for (int editionIndex = 0; editionIndex < editionNodes.Count; editionIndex++)
                        {
                            // The last LANGUAGE in document order wins.
                            openNodes.Item(openIndex).Attributes[2].InnerText = "" + editionNodes.Item(editionIndex).InnerText + "";
                            settingsXml.Save("BelraTro.xml");
                        }

                        imageXProcess.Close();
                        // The report is removed per element so that no stale file remains.
                        File.Delete("" + Folder_Apps + "\\Edition.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[3].Name == "Extract")
                    {
                        openNodes.Item(openIndex).Attributes[3].InnerText = "" + Folder_Extract + "";
                        settingsXml.Save("BelraTro.xml");
                    }
                }
                // ISO_Mount follows the completed loop.
                this.ISO_Mount();
            }

            // 10

            else if (this.Edition_RB_10.Checked == true)
            {
                // Branch 10 is the first two-digit index, and the caption prefix changes
                // accordingly.
                XmlNodeList openNodes = null;
                XmlDocument settingsXml = new System.Xml.XmlDocument();
                settingsXml.Load("BelraTro.xml");

                openNodes = settingsXml.GetElementsByTagName("Open");

                for (int openIndex = 0; openIndex < openNodes.Count; openIndex++)
                {
                    if (openNodes.Item(openIndex).Attributes[0].Name == "Number")
                    {
                        // "10" is stored as Number and must match the ImageX index below.
                        openNodes.Item(openIndex).Attributes[0].InnerText = "10";
                        settingsXml.Save("BelraTro.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[1].Name == "Edition")
                    {
                        // After two digits the prefix has three spaces, not four, so "10   -   X"
                        // becomes "X". A caption written with four spaces here would keep an extra
                        // leading space.
                        openNodes.Item(openIndex).Attributes[1].InnerText = "" + Edition_RB_10.Text.Replace("10   -   ", "") + "";
                        settingsXml.Save("BelraTro.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[2].Name == "Language")
                    {
                        Process imageXProcess = null;

                        imageXProcess = new Process();
                        imageXProcess.StartInfo.FileName = "cmd.exe";
                        imageXProcess.StartInfo.UseShellExecute = false;
                        imageXProcess.StartInfo.CreateNoWindow = true;
                        imageXProcess.StartInfo.RedirectStandardOutput = true;
                        // The two-digit index 10 is passed to ImageX the same way as the
                        // single-digit ones.
                        imageXProcess.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 10 > \"" + Folder_Apps + "\\Edition.xml\"\"";
                        imageXProcess.Start();
                        imageXProcess.WaitForExit();

                        System.Xml.XmlDocument editionXml = new System.Xml.XmlDocument();
                        editionXml.Load("" + Folder_Apps + "\\Edition.xml");
                        XmlNodeList editionNodes = editionXml.GetElementsByTagName("LANGUAGE");

                        for (int editionIndex = 0; editionIndex < editionNodes.Count; editionIndex++)
                        {
                            // The saved language is the text of the last LANGUAGE element.
                            openNodes.Item(openIndex).Attributes[2].InnerText = "" + editionNodes.Item(editionIndex).InnerText + "";
                            settingsXml.Save("BelraTro.xml");
                        }

                        imageXProcess.Close();
                        // The report is deleted before Extract is written.
                        File.Delete("" + Folder_Apps + "\\Edition.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[3].Name == "Extract")
                    {
                        openNodes.Item(openIndex).Attributes[3].InnerText = "" + Folder_Extract + "";
                        settingsXml.Save("BelraTro.xml");
                    }
                }
                // Mounting happens only after every Open element has been saved.
                this.ISO_Mount();
            }

            // 11

            else if (this.Edition_RB_11.Checked == true)
            {
                // Branch 11 handles the eleventh image.
                XmlNodeList openNodes = null;
                XmlDocument settingsXml = new System.Xml.XmlDocument();
                settingsXml.Load("BelraTro.xml");

                openNodes = settingsXml.GetElementsByTagName("Open");

                for (int openIndex = 0; openIndex < openNodes.Count; openIndex++)
                {
                    if (openNodes.Item(openIndex).Attributes[0].Name == "Number")
                    {
                        // "11" is written as the image index.
                        openNodes.Item(openIndex).Attributes[0].InnerText = "11";
                        settingsXml.Save("BelraTro.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[1].Name == "Edition")
                    {
                        // The two-digit prefix "11   -   " is removed, so "11   -   X" is saved as
                        // "X".
                        openNodes.Item(openIndex).Attributes[1].InnerText = "" + Edition_RB_11.Text.Replace("11   -   ", "") + "";
                        settingsXml.Save("BelraTro.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[2].Name == "Language")
                    {
                        Process imageXProcess = null;

                        imageXProcess = new Process();
                        imageXProcess.StartInfo.FileName = "cmd.exe";
                        imageXProcess.StartInfo.UseShellExecute = false;
                        imageXProcess.StartInfo.CreateNoWindow = true;
                        imageXProcess.StartInfo.RedirectStandardOutput = true;
                        // ImageX reports on image 11.
                        imageXProcess.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 11 > \"" + Folder_Apps + "\\Edition.xml\"\"";
                        imageXProcess.Start();
                        imageXProcess.WaitForExit();

                        System.Xml.XmlDocument editionXml = new System.Xml.XmlDocument();
                        editionXml.Load("" + Folder_Apps + "\\Edition.xml");
                        XmlNodeList editionNodes = editionXml.GetElementsByTagName("LANGUAGE");

                        for (int editionIndex = 0; editionIndex < editionNodes.Count; editionIndex++)
                        {
                            // Only the final LANGUAGE value survives.
                            openNodes.Item(openIndex).Attributes[2].InnerText = "" + editionNodes.Item(editionIndex).InnerText + "";
                            settingsXml.Save("BelraTro.xml");
                        }

                        imageXProcess.Close();
                        // The report is deleted per element once it has been read.
                        File.Delete("" + Folder_Apps + "\\Edition.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[3].Name == "Extract")
                    {
                        openNodes.Item(openIndex).Attributes[3].InnerText = "" + Folder_Extract + "";
                        settingsXml.Save("BelraTro.xml");
                    }
                }
                // ISO_Mount runs with the updated settings.
                this.ISO_Mount();
            }

            // 12

            else if (this.Edition_RB_12.Checked == true)
            {
                // Branch 12 applies the same steps to the twelfth image.
                XmlNodeList openNodes = null;
                XmlDocument settingsXml = new System.Xml.XmlDocument();
                settingsXml.Load("BelraTro.xml");

                openNodes = settingsXml.GetElementsByTagName("Open");

                for (int openIndex = 0; openIndex < openNodes.Count; openIndex++)
                {
                    if (openNodes.Item(openIndex).Attributes[0].Name == "Number")
                    {
                        // Number becomes "12", kept in step with the ImageX index.
                        openNodes.Item(openIndex).Attributes[0].InnerText = "12";
                        settingsXml.Save("BelraTro.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[1].Name == "Edition")
                    {
                        // "12   -   X" is stored as "X".
                        openNodes.Item(openIndex).Attributes[1].InnerText = "" + Edition_RB_12.Text.Replace("12   -   ", "") + "";
                        settingsXml.Save("BelraTro.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[2].Name == "Language")
                    {
                        Process imageXProcess = null;

                        imageXProcess = new Process();
                        imageXProcess.StartInfo.FileName = "cmd.exe";
                        imageXProcess.StartInfo.UseShellExecute = false;
                        imageXProcess.StartInfo.CreateNoWindow = true;
                        imageXProcess.StartInfo.RedirectStandardOutput = true;
                        // The index argument is 12.
                        imageXProcess.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 12 > \"" + Folder_Apps + "\\Edition.xml\"\"";
                        imageXProcess.Start();
                        imageXProcess.WaitForExit();

                        System.Xml.XmlDocument editionXml = new System.Xml.XmlDocument();
                        editionXml.Load("" + Folder_Apps + "\\Edition.xml");
                        XmlNodeList editionNodes = editionXml.GetElementsByTagName("LANGUAGE");

                        for (int editionIndex = 0; editionIndex < editionNodes.Count; editionIndex++)
                        {
                            // Each LANGUAGE text is saved in turn, and the last one remains.
                            openNodes.Item(openIndex).Attributes[2].InnerText = "" + editionNodes.Item(editionIndex).InnerText + "";
                            settingsXml.Save("BelraTro.xml");
                        }

                        imageXProcess.Close();
                        // Removing the report here lets the next element start from a fresh file.
                        File.Delete("" + Folder_Apps + "\\Edition.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[3].Name == "Extract")
                    {
                        openNodes.Item(openIndex).Attributes[3].InnerText = "" + Folder_Extract + "";
                        settingsXml.Save("BelraTro.xml");
                    }
                }
                // Mounting follows only a loop that did not throw.
                this.ISO_Mount();
            }

            // 13

            else if (this.Edition_RB_13.Checked == true)
            {
                // Branch 13 covers the thirteenth image.
                XmlNodeList openNodes = null;
                XmlDocument settingsXml = new System.Xml.XmlDocument();
                settingsXml.Load("BelraTro.xml");

                openNodes = settingsXml.GetElementsByTagName("Open");

                for (int openIndex = 0; openIndex < openNodes.Count; openIndex++)
                {
                    if (openNodes.Item(openIndex).Attributes[0].Name == "Number")
                    {
                        // "13" is recorded as Number.
                        openNodes.Item(openIndex).Attributes[0].InnerText = "13";
                        settingsXml.Save("BelraTro.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[1].Name == "Edition")
                    {
                        // Stripping "13   -   " from "13   -   X" leaves "X".
                        openNodes.Item(openIndex).Attributes[1].InnerText = "" + Edition_RB_13.Text.Replace("13   -   ", "") + "";
                        settingsXml.Save("BelraTro.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[2].Name == "Language")
                    {
                        Process imageXProcess = null;

                        imageXProcess = new Process();
                        imageXProcess.StartInfo.FileName = "cmd.exe";
                        imageXProcess.StartInfo.UseShellExecute = false;
                        imageXProcess.StartInfo.CreateNoWindow = true;
                        imageXProcess.StartInfo.RedirectStandardOutput = true;
                        // ImageX is asked for image 13.
                        imageXProcess.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 13 > \"" + Folder_Apps + "\\Edition.xml\"\"";
                        imageXProcess.Start();
                        imageXProcess.WaitForExit();

                        System.Xml.XmlDocument editionXml = new System.Xml.XmlDocument();
                        editionXml.Load("" + Folder_Apps + "\\Edition.xml");
                        XmlNodeList editionNodes = editionXml.GetElementsByTagName("LANGUAGE");

                        for (int editionIndex = 0; editionIndex < editionNodes.Count; editionIndex++)
                        {
                            // Only the last LANGUAGE element's text is kept.
                            openNodes.Item(openIndex).Attributes[2].InnerText = "" + editionNodes.Item(editionIndex).InnerText + "";
                            settingsXml.Save("BelraTro.xml");
                        }

                        imageXProcess.Close();
                        // The report is removed right after use.
                        File.Delete("" + Folder_Apps + "\\Edition.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[3].Name == "Extract")
                    {
                        openNodes.Item(openIndex).Attributes[3].InnerText = "" + Folder_Extract + "";
                        settingsXml.Save("BelraTro.xml");
                    }
                }
                // ISO_Mount is called once the loop is done.
                this.ISO_Mount();
            }

            // 14

            else if (this.Edition_RB_14.Checked == true)
            {
                // Branch 14 uses the shared flow for the fourteenth image.
                XmlNodeList openNodes = null;
                XmlDocument settingsXml = new System.Xml.XmlDocument();
                settingsXml.Load("BelraTro.xml");

                openNodes = settingsXml.GetElementsByTagName("Open");

                for (int openIndex = 0; openIndex < openNodes.Count; openIndex++)
                {
                    if (openNodes.Item(openIndex).Attributes[0].Name == "Number")
                    {
                        // Number is set to "14", matching the ImageX index.
                        openNodes.Item(openIndex).Attributes[0].InnerText = "14";
                        settingsXml.Save("BelraTro.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[1].Name == "Edition")
                    {
                        // "14   -   X" becomes "X".
                        openNodes.Item(openIndex).Attributes[1].InnerText = "" + Edition_RB_14.Text.Replace("14   -   ", "") + "";
                        settingsXml.Save("BelraTro.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[2].Name == "Language")
                    {
                        Process imageXProcess = null;

                        imageXProcess = new Process();
                        imageXProcess.StartInfo.FileName = "cmd.exe";
                        imageXProcess.StartInfo.UseShellExecute = false;
                        imageXProcess.StartInfo.CreateNoWindow = true;
                        imageXProcess.StartInfo.RedirectStandardOutput = true;
                        // The 14 before the > selects the image.
                        imageXProcess.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 14 > \"" + Folder_Apps + "\\Edition.xml\"\"";
                        imageXProcess.Start();
                        imageXProcess.WaitForExit();

                        System.Xml.XmlDocument editionXml = new System.Xml.XmlDocument();
                        editionXml.Load("" + Folder_Apps + "\\Edition.xml");
                        XmlNodeList editionNodes = editionXml.GetElementsByTagName("LANGUAGE");

                        for (int editionIndex = 0; editionIndex < editionNodes.Count; editionIndex++)
                        {
                            // The last LANGUAGE in document order wins.
                            openNodes.Item(openIndex).Attributes[2].InnerText = "" + editionNodes.Item(editionIndex).InnerText + "";
                            settingsXml.Save("BelraTro.xml");
                        }

                        imageXProcess.Close();
                        // The report is deleted per element.
                        File.Delete("" + Folder_Apps + "\\Edition.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[3].Name == "Extract")
                    {
                        openNodes.Item(openIndex).Attributes[3].InnerText = "" + Folder_Extract + "";
                        settingsXml.Save("BelraTro.xml");
                    }
                }
                // Mounting follows all the saves.
                this.ISO_Mount();
            }

            // 15

            else if (this.Edition_RB_15.Checked == true)
            {
                // Branch 15 handles the fifteenth image.
                XmlNodeList openNodes = null;
                XmlDocument settingsXml = new System.Xml.XmlDocument();
                settingsXml.Load("BelraTro.xml");

                openNodes = settingsXml.GetElementsByTagName("Open");

                for (int openIndex = 0; openIndex < openNodes.Count; openIndex++)
                {
                    if (openNodes.Item(openIndex).Attributes[0].Name == "Number")
                    {
                        // "15" is stored as the image index.
                        openNodes.Item(openIndex).Attributes[0].InnerText = "15";
                        settingsXml.Save("BelraTro.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[1].Name == "Edition")
                    {
                        // The "15   -   " prefix is removed from the caption before saving.
                        openNodes.Item(openIndex).Attributes[1].InnerText = "" + Edition_RB_15.Text.Replace("15   -   ", "") + "";
                        settingsXml.Save("BelraTro.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[2].Name == "Language")
                    {
                        Process imageXProcess = null;

                        imageXProcess = new Process();
                        imageXProcess.StartInfo.FileName = "cmd.exe";
                        imageXProcess.StartInfo.UseShellExecute = false;
                        imageXProcess.StartInfo.CreateNoWindow = true;
                        imageXProcess.StartInfo.RedirectStandardOutput = true;
                        // ImageX reports on image 15.
                        imageXProcess.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 15 > \"" + Folder_Apps + "\\Edition.xml\"\"";
                        imageXProcess.Start();
                        imageXProcess.WaitForExit();

                        System.Xml.XmlDocument editionXml = new System.Xml.XmlDocument();
                        editionXml.Load("" + Folder_Apps + "\\Edition.xml");
                        XmlNodeList editionNodes = editionXml.GetElementsByTagName("LANGUAGE");

                        for (int editionIndex = 0; editionIndex < editionNodes.Count; editionIndex++)
                        {
                            // Each pass overwrites and saves the language value.
                            openNodes.Item(openIndex).Attributes[2].InnerText = "" + editionNodes.Item(editionIndex).InnerText + "";
                            settingsXml.Save("BelraTro.xml");
                        }

                        imageXProcess.Close();
                        // The report is deleted before Extract is written.
                        File.Delete("" + Folder_Apps + "\\Edition.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[3].Name == "Extract")
                    {
                        openNodes.Item(openIndex).Attributes[3].InnerText = "" + Folder_Extract + "";
                        settingsXml.Save("BelraTro.xml");
                    }
                }
                // ISO_Mount runs after the loop.
                this.ISO_Mount();
            }

            // 16

            else if (this.Edition_RB_16.Checked == true)
            {
                // Branch 16 covers the sixteenth image.
                XmlNodeList openNodes = null;
                XmlDocument settingsXml = new System.Xml.XmlDocument();
                settingsXml.Load("BelraTro.xml");

                openNodes = settingsXml.GetElementsByTagName("Open");

                for (int openIndex = 0; openIndex < openNodes.Count; openIndex++)
                {
                    if (openNodes.Item(openIndex).Attributes[0].Name == "Number")
                    {
                        // Number becomes "16", the same as the ImageX index.
                        openNodes.Item(openIndex).Attributes[0].InnerText = "16";
                        settingsXml.Save("BelraTro.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[1].Name == "Edition")
                    {
                        // "16   -   X" is saved as "X".
                        openNodes.Item(openIndex).Attributes[1].InnerText = "" + Edition_RB_16.Text.Replace("16   -   ", "") + "";
                        settingsXml.Save("BelraTro.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[2].Name == "Language")
                    {
                        Process imageXProcess = null;

                        imageXProcess = new Process();
                        imageXProcess.StartInfo.FileName = "cmd.exe";
                        imageXProcess.StartInfo.UseShellExecute = false;
                        imageXProcess.StartInfo.CreateNoWindow = true;
                        imageXProcess.StartInfo.RedirectStandardOutput = true;
                        // The index passed to ImageX is 16.
                        imageXProcess.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 16 > \"" + Folder_Apps + "\\Edition.xml\"\"";
                        imageXProcess.Start();
                        imageXProcess.WaitForExit();

                        System.Xml.XmlDocument editionXml = new System.Xml.XmlDocument();
                        editionXml.Load("" + Folder_Apps + "\\Edition.xml");
                        XmlNodeList editionNodes = editionXml.GetElementsByTagName("LANGUAGE");

                        for (int editionIndex = 0; editionIndex < editionNodes.Count; editionIndex++)
                        {
                            // Only the final LANGUAGE text remains in the attribute.
                            openNodes.Item(openIndex).Attributes[2].InnerText = "" + editionNodes.Item(editionIndex).InnerText + "";
                            settingsXml.Save("BelraTro.xml");
                        }

                        imageXProcess.Close();
                        // A new report is produced for each element and then removed.
                        File.Delete("" + Folder_Apps + "\\Edition.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[3].Name == "Extract")
                    {
                        openNodes.Item(openIndex).Attributes[3].InnerText = "" + Folder_Extract + "";
                        settingsXml.Save("BelraTro.xml");
                    }
                }
                // Mounting waits for every save to finish.
                this.ISO_Mount();
            }

            // 17

            else if (this.Edition_RB_17.Checked == true)
            {
                // Branch 17 applies the pattern to the seventeenth image.
                XmlNodeList openNodes = null;
                XmlDocument settingsXml = new System.Xml.XmlDocument();
                settingsXml.Load("BelraTro.xml");

                openNodes = settingsXml.GetElementsByTagName("Open");

                for (int openIndex = 0; openIndex < openNodes.Count; openIndex++)
                {
                    if (openNodes.Item(openIndex).Attributes[0].Name == "Number")
                    {
                        // "17" is written as Number.
                        openNodes.Item(openIndex).Attributes[0].InnerText = "17";
                        settingsXml.Save("BelraTro.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[1].Name == "Edition")
                    {
                        // Removing "17   -   " leaves only the edition text.
                        openNodes.Item(openIndex).Attributes[1].InnerText = "" + Edition_RB_17.Text.Replace("17   -   ", "") + "";
                        settingsXml.Save("BelraTro.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[2].Name == "Language")
                    {
                        Process imageXProcess = null;

                        imageXProcess = new Process();
                        imageXProcess.StartInfo.FileName = "cmd.exe";
                        imageXProcess.StartInfo.UseShellExecute = false;
                        imageXProcess.StartInfo.CreateNoWindow = true;
                        imageXProcess.StartInfo.RedirectStandardOutput = true;
                        // ImageX is asked for image 17.
                        imageXProcess.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 17 > \"" + Folder_Apps + "\\Edition.xml\"\"";
                        imageXProcess.Start();
                        imageXProcess.WaitForExit();

                        System.Xml.XmlDocument editionXml = new System.Xml.XmlDocument();
                        editionXml.Load("" + Folder_Apps + "\\Edition.xml");
                        XmlNodeList editionNodes = editionXml.GetElementsByTagName("LANGUAGE");

                        for (int editionIndex = 0; editionIndex < editionNodes.Count; editionIndex++)
                        {
                            // The last LANGUAGE wins.
                            openNodes.Item(openIndex).Attributes[2].InnerText = "" + editionNodes.Item(editionIndex).InnerText + "";
                            settingsXml.Save("BelraTro.xml");
                        }

                        imageXProcess.Close();
                        // The report is deleted once its language has been read.
                        File.Delete("" + Folder_Apps + "\\Edition.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[3].Name == "Extract")
                    {
                        openNodes.Item(openIndex).Attributes[3].InnerText = "" + Folder_Extract + "";
                        settingsXml.Save("BelraTro.xml");
                    }
                }
                // ISO_Mount follows the completed loop.
                this.ISO_Mount();
            }

            // 18

            else if (this.Edition_RB_18.Checked == true)
            {
                // Branch 18 handles the eighteenth image.
                XmlNodeList openNodes = null;
                XmlDocument settingsXml = new System.Xml.XmlDocument();
                settingsXml.Load("BelraTro.xml");

                openNodes = settingsXml.GetElementsByTagName("Open");

                for (int openIndex = 0; openIndex < openNodes.Count; openIndex++)
                {
                    if (openNodes.Item(openIndex).Attributes[0].Name == "Number")
                    {
                        // Number is set to "18", matching the ImageX index.
                        openNodes.Item(openIndex).Attributes[0].InnerText = "18";
                        settingsXml.Save("BelraTro.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[1].Name == "Edition")
                    {
                        // "18   -   X" becomes "X".
                        openNodes.Item(openIndex).Attributes[1].InnerText = "" + Edition_RB_18.Text.Replace("18   -   ", "") + "";
                        settingsXml.Save("BelraTro.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[2].Name == "Language")
                    {
                        Process imageXProcess = null;

                        imageXProcess = new Process();
                        imageXProcess.StartInfo.FileName = "cmd.exe";
                        imageXProcess.StartInfo.UseShellExecute = false;
                        imageXProcess.StartInfo.CreateNoWindow = true;
                        imageXProcess.StartInfo.RedirectStandardOutput = true;
                        // The argument before the > is 18.
                        imageXProcess.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 18 > \"" + Folder_Apps + "\\Edition.xml\"\"";
                        imageXProcess.Start();
                        imageXProcess.WaitForExit();

                        System.Xml.XmlDocument editionXml = new System.Xml.XmlDocument();
                        editionXml.Load("" + Folder_Apps + "\\Edition.xml");
                        XmlNodeList editionNodes = editionXml.GetElementsByTagName("LANGUAGE");

                        for (int editionIndex = 0; editionIndex < editionNodes.Count; editionIndex++)
                        {
                            // Each LANGUAGE value overwrites the previous one and is saved.
                            openNodes.Item(openIndex).Attributes[2].InnerText = "" + editionNodes.Item(editionIndex).InnerText + "";
                            settingsXml.Save("BelraTro.xml");
                        }

                        imageXProcess.Close();
                        // The report is removed per element.
                        File.Delete("" + Folder_Apps + "\\Edition.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[3].Name == "Extract")
                    {
                        openNodes.Item(openIndex).Attributes[3].InnerText = "" + Folder_Extract + "";
                        settingsXml.Save("BelraTro.xml");
                    }
                }
                // Mounting happens only after every save has succeeded.
                this.ISO_Mount();
            }

            // 19

            else if (this.Edition_RB_19.Checked == true)
            {
                // Branch 19 covers the nineteenth image.
                XmlNodeList openNodes = null;
                XmlDocument settingsXml = new System.Xml.XmlDocument();
                settingsXml.Load("BelraTro.xml");

                openNodes = settingsXml.GetElementsByTagName("Open");

                for (int openIndex = 0; openIndex < openNodes.Count; openIndex++)
                {
                    if (openNodes.Item(openIndex).Attributes[0].Name == "Number")
                    {
                        // "19" is recorded as the image index.
                        openNodes.Item(openIndex).Attributes[0].InnerText = "19";
                        settingsXml.Save("BelraTro.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[1].Name == "Edition")
                    {
                        // The "19   -   " prefix is stripped from the caption.
                        openNodes.Item(openIndex).Attributes[1].InnerText = "" + Edition_RB_19.Text.Replace("19   -   ", "") + "";
                        settingsXml.Save("BelraTro.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[2].Name == "Language")
                    {
                        Process imageXProcess = null;

                        imageXProcess = new Process();
                        imageXProcess.StartInfo.FileName = "cmd.exe";
                        imageXProcess.StartInfo.UseShellExecute = false;
                        imageXProcess.StartInfo.CreateNoWindow = true;
                        imageXProcess.StartInfo.RedirectStandardOutput = true;
                        // ImageX reports on image 19.
                        imageXProcess.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 19 > \"" + Folder_Apps + "\\Edition.xml\"\"";
                        imageXProcess.Start();
                        imageXProcess.WaitForExit();

                        System.Xml.XmlDocument editionXml = new System.Xml.XmlDocument();
                        editionXml.Load("" + Folder_Apps + "\\Edition.xml");
                        XmlNodeList editionNodes = editionXml.GetElementsByTagName("LANGUAGE");

                        for (int editionIndex = 0; editionIndex < editionNodes.Count; editionIndex++)
                        {
                            // Only the last LANGUAGE element's text persists.
                            openNodes.Item(openIndex).Attributes[2].InnerText = "" + editionNodes.Item(editionIndex).InnerText + "";
                            settingsXml.Save("BelraTro.xml");
                        }

                        imageXProcess.Close();
                        // The report is deleted right after use.
                        File.Delete("" + Folder_Apps + "\\Edition.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[3].Name == "Extract")
                    {
                        openNodes.Item(openIndex).Attributes[3].InnerText = "" + Folder_Extract + "";
                        settingsXml.Save("BelraTro.xml");
                    }
                }
                // ISO_Mount runs with the new settings.
                this.ISO_Mount();
            }

            // 20

            else if (this.Edition_RB_20.Checked == true)
            {
                // Branch 20 is the last index that any radio button maps to.
                XmlNodeList openNodes = null;
                XmlDocument settingsXml = new System.Xml.XmlDocument();
                settingsXml.Load("BelraTro.xml");

                openNodes = settingsXml.GetElementsByTagName("Open");

                for (int openIndex = 0; openIndex < openNodes.Count; openIndex++)
                {
                    if (openNodes.Item(openIndex).Attributes[0].Name == "Number")
                    {
                        // Number becomes "20", kept in step with the ImageX index.
                        openNodes.Item(openIndex).Attributes[0].InnerText = "20";
                        settingsXml.Save("BelraTro.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[1].Name == "Edition")
                    {
                        // "20   -   X" is saved as "X".
                        openNodes.Item(openIndex).Attributes[1].InnerText = "" + Edition_RB_20.Text.Replace("20   -   ", "") + "";
                        settingsXml.Save("BelraTro.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[2].Name == "Language")
                    {
                        Process imageXProcess = null;

                        imageXProcess = new Process();
                        imageXProcess.StartInfo.FileName = "cmd.exe";
                        imageXProcess.StartInfo.UseShellExecute = false;
                        imageXProcess.StartInfo.CreateNoWindow = true;
                        imageXProcess.StartInfo.RedirectStandardOutput = true;
                        // ImageX is asked for image 20 of install.wim.
                        imageXProcess.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 20 > \"" + Folder_Apps + "\\Edition.xml\"\"";
                        imageXProcess.Start();
                        imageXProcess.WaitForExit();

                        System.Xml.XmlDocument editionXml = new System.Xml.XmlDocument();
                        editionXml.Load("" + Folder_Apps + "\\Edition.xml");
                        XmlNodeList editionNodes = editionXml.GetElementsByTagName("LANGUAGE");

                        for (int editionIndex = 0; editionIndex < editionNodes.Count; editionIndex++)
                        {
                            // The last LANGUAGE in document order remains.
                            openNodes.Item(openIndex).Attributes[2].InnerText = "" + editionNodes.Item(editionIndex).InnerText + "";
                            settingsXml.Save("BelraTro.xml");
                        }

                        imageXProcess.Close();
                        // The report is deleted before Extract is written.
                        File.Delete("" + Folder_Apps + "\\Edition.xml");
                    }

                    if (openNodes.Item(openIndex).Attributes[3].Name == "Extract")
                    {
                        openNodes.Item(openIndex).Attributes[3].InnerText = "" + Folder_Extract + "";
                        settingsXml.Save("BelraTro.xml");
                    }
                }
                // Mounting follows the final save.
                this.ISO_Mount();
            }

            else
            {
                // With no edition chosen, the message shown is taken from the UI language file
                // whose path is held in File_Language, and nothing is written to BelraTro.xml.
                System.Xml.XmlDocument languageXml = new System.Xml.XmlDocument();
                languageXml.Load("" + File_Language + "");
                // OpenFolderISO elements are collected at any depth of the language file.
                XmlNodeList openFolderIsoNodes = languageXml.GetElementsByTagName("OpenFolderISO");

                for (int index = 0; index < openFolderIsoNodes.Count; index++)
                {
                    // The match is by the first attribute's name only, so every OpenFolderISO
                    // element whose first attribute is Error01 shows its own box, one after
                    // another. An element with no attributes makes the indexer throw.
                    if (openFolderIsoNodes.Item(index).Attributes[0].Name == "Error01")
                    {
                        // The message is the fifth attribute (index 4), so a matching element
                        // needs at least five attributes. The box has an empty caption and the
                        // error icon, and it blocks until the user dismisses it.
                        System.Windows.Forms.MessageBox.Show("" + openFolderIsoNodes.Item(index).Attributes[4].InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
    }
}
