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
            // Editions 1 and 2 take the edition name from the tool's NAME element. Editions 3 to
            // 20 take it from the radio button caption instead.
            if (this.Edition_RB_1.Checked == true)
            {
                Process P01 = null;

                P01 = new Process();
                P01.StartInfo.FileName = "cmd.exe";
                // UseShellExecute must stay false. RedirectStandardOutput and CreateNoWindow only
                // take effect without the shell, and Start throws if output is redirected while
                // the shell is used.
                P01.StartInfo.UseShellExecute = false;
                P01.StartInfo.CreateNoWindow = true;
                P01.StartInfo.RedirectStandardOutput = true;
                // The ">" redirection is a cmd.exe feature, so the tool runs through "cmd.exe /C"
                // and not directly. The number after the quoted image path is the image index
                // inside install.wim, and it must match the "1" stored as Number below. The tool's
                // XML goes to Edition.xml in Folder_Apps, not to the redirected output pipe.
                P01.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 1 > \"" + Folder_Apps + "\\Edition.xml\"\"";
                P01.Start();
                // Edition.xml is complete only after cmd.exe exits, so this wait must come before
                // any Load of it below. It has no timeout, so the click handler blocks until the
                // tool ends.
                P01.WaitForExit();

                XmlNodeList xml01Save = null;
                XmlDocument docxml01Save = new System.Xml.XmlDocument();
                // A bare file name resolves against the process's current directory, not
                // Folder_Apps. The settings file is found only if the working directory holds it.
                docxml01Save.Load("BelraTro.xml");

                // GetElementsByTagName matches Open elements at any depth, and each one is
                // rewritten the same way. If none is found, the settings file is left unchanged,
                // but the mount still follows.
                xml01Save = docxml01Save.GetElementsByTagName("Open");

                for (int i01 = 0; i01 < xml01Save.Count; i01++)
                {
                    // Attributes are read by position, and only their names are checked. Each Open
                    // element must list Number, Edition, Language and Extract as its first four
                    // attributes, in that order. An element with fewer than four makes the
                    // indexing throw. If a name at a position does not match, that field is
                    // skipped.
                    if (xml01Save.Item(i01).Attributes[0].Name == "Number")
                    {
                        xml01Save.Item(i01).Attributes[0].InnerText = "1";
                        // Each Save rewrites the whole file. Only the state after the last Save
                        // counts, but if a later step throws, the fields saved so far are already
                        // on disk.
                        docxml01Save.Save("BelraTro.xml");
                    }

                    if (xml01Save.Item(i01).Attributes[1].Name == "Edition")
                    {
                        System.Xml.XmlDocument xmldoc01xml01Save = new System.Xml.XmlDocument();
                        // Edition.xml is loaded again for each field, so it must still exist here.
                        // It is deleted only after the loop over Open elements ends.
                        xmldoc01xml01Save.Load("" + Folder_Apps + "\\Edition.xml");
                        // Tag names are case sensitive, so only upper-case NAME elements of the
                        // tool's XML match.
                        XmlNodeList xml01xml01Save = xmldoc01xml01Save.GetElementsByTagName("NAME");

                        // Every NAME match overwrites the same attribute, so the last one in
                        // document order wins. With no NAME element, the old Edition value stays.
                        for (int ixml01Save01 = 0; ixml01Save01 < xml01xml01Save.Count; ixml01Save01++)
                        {
                            xml01Save.Item(i01).Attributes[1].InnerText = "" + xml01xml01Save.Item(ixml01Save01).InnerText + "";
                            docxml01Save.Save("BelraTro.xml");
                        }
                    }

                    if (xml01Save.Item(i01).Attributes[2].Name == "Language")
                    {
                        System.Xml.XmlDocument xmldoc01xml01Save = new System.Xml.XmlDocument();
                        xmldoc01xml01Save.Load("" + Folder_Apps + "\\Edition.xml");
                        // Same rule as NAME: the last LANGUAGE element in document order wins. If
                        // the image lists several languages, the one that comes last is stored.
                        // With no LANGUAGE element, the old Language value stays.
                        XmlNodeList xml01xml01Save = xmldoc01xml01Save.GetElementsByTagName("LANGUAGE");

                        for (int ixml01Save01 = 0; ixml01Save01 < xml01xml01Save.Count; ixml01Save01++)
                        {
                            xml01Save.Item(i01).Attributes[2].InnerText = "" + xml01xml01Save.Item(ixml01Save01).InnerText + "";
                            docxml01Save.Save("BelraTro.xml");
                        }
                    }

                    if (xml01Save.Item(i01).Attributes[3].Name == "Extract")
                    {
                        // The path is stored as given. It is the same folder whose
                        // sources\install.wim was queried above.
                        xml01Save.Item(i01).Attributes[3].InnerText = "" + Folder_Extract + "";
                        docxml01Save.Save("BelraTro.xml");
                    }
                }

                // Close frees the process resources. The temporary file is removed only after
                // every Open element was filled from it. File.Delete does not throw when the file
                // is already gone.
                P01.Close();
                File.Delete("" + Folder_Apps + "\\Edition.xml");

                // Mounting starts only after the settings file holds the new values.
                this.ISO_Mount();
            }
            else if (this.Edition_RB_2.Checked == true)
            {
                Process P02 = null;

                P02 = new Process();
                P02.StartInfo.FileName = "cmd.exe";
                P02.StartInfo.UseShellExecute = false;
                P02.StartInfo.CreateNoWindow = true;
                P02.StartInfo.RedirectStandardOutput = true;
                // Same steps as edition 1 with index 2. The index here and the "2" written as
                // Number must agree.
                P02.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 2 > \"" + Folder_Apps + "\\Edition.xml\"\"";
                P02.Start();
                P02.WaitForExit();

                XmlNodeList xml02Save = null;
                XmlDocument docxml02Save = new System.Xml.XmlDocument();
                docxml02Save.Load("BelraTro.xml");

                xml02Save = docxml02Save.GetElementsByTagName("Open");

                for (int i02 = 0; i02 < xml02Save.Count; i02++)
                {
                    if (xml02Save.Item(i02).Attributes[0].Name == "Number")
                    {
                        xml02Save.Item(i02).Attributes[0].InnerText = "2";
                        docxml02Save.Save("BelraTro.xml");
                    }

                    if (xml02Save.Item(i02).Attributes[1].Name == "Edition")
                    {
                        System.Xml.XmlDocument xmldoc02xml02Save = new System.Xml.XmlDocument();
                        xmldoc02xml02Save.Load("" + Folder_Apps + "\\Edition.xml");
                        XmlNodeList xml02xml02Save = xmldoc02xml02Save.GetElementsByTagName("NAME");

                        for (int ixml02Save02 = 0; ixml02Save02 < xml02xml02Save.Count; ixml02Save02++)
                        {
                            // As with edition 1, the last NAME element wins, and with none the old
                            // Edition value stays.
                            xml02Save.Item(i02).Attributes[1].InnerText = "" + xml02xml02Save.Item(ixml02Save02).InnerText + "";
                            docxml02Save.Save("BelraTro.xml");
                        }
                    }

                    if (xml02Save.Item(i02).Attributes[2].Name == "Language")
                    {
                        System.Xml.XmlDocument xmldoc02xml02Save = new System.Xml.XmlDocument();
                        xmldoc02xml02Save.Load("" + Folder_Apps + "\\Edition.xml");
                        XmlNodeList xml02xml02Save = xmldoc02xml02Save.GetElementsByTagName("LANGUAGE");

                        for (int ixml02Save02 = 0; ixml02Save02 < xml02xml02Save.Count; ixml02Save02++)
                        {
                            xml02Save.Item(i02).Attributes[2].InnerText = "" + xml02xml02Save.Item(ixml02Save02).InnerText + "";
                            docxml02Save.Save("BelraTro.xml");
                        }
                    }

                    if (xml02Save.Item(i02).Attributes[3].Name == "Extract")
                    {
                        xml02Save.Item(i02).Attributes[3].InnerText = "" + Folder_Extract + "";
                        docxml02Save.Save("BelraTro.xml");
                    }
                }

                // The delete comes after the loop because both the Edition and Language steps
                // above read this file.
                P02.Close();
                File.Delete("" + Folder_Apps + "\\Edition.xml");

                this.ISO_Mount();
            }

            // 3

            else if (this.Edition_RB_3.Checked == true)
            {
                // From edition 3 on, the tool runs inside the Language step, once for each Open
                // element. It runs only if that element's third attribute is named Language.
                // Otherwise no Edition.xml is made and nothing is deleted.
                XmlNodeList xml03 = null;
                XmlDocument docxml03 = new System.Xml.XmlDocument();
                docxml03.Load("BelraTro.xml");

                xml03 = docxml03.GetElementsByTagName("Open");

                for (int i03 = 0; i03 < xml03.Count; i03++)
                {
                    if (xml03.Item(i03).Attributes[0].Name == "Number")
                    {
                        xml03.Item(i03).Attributes[0].InnerText = "3";
                        docxml03.Save("BelraTro.xml");
                    }

                    if (xml03.Item(i03).Attributes[1].Name == "Edition")
                    {
                        // The edition name is the button caption with its label prefix removed.
                        // For example, "3    -   X" gives "X". One-digit numbers have four spaces
                        // before the dash and two-digit numbers three, so each literal must match
                        // its caption exactly. If the prefix is not found, the whole caption is
                        // stored. Replace removes every occurrence, not only a leading one.
                        xml03.Item(i03).Attributes[1].InnerText = "" + Edition_RB_3.Text.Replace("3    -   ", "") + "";
                        docxml03.Save("BelraTro.xml");
                    }

                    if (xml03.Item(i03).Attributes[2].Name == "Language")
                    {
                        Process P03 = null;

                        P03 = new Process();
                        P03.StartInfo.FileName = "cmd.exe";
                        P03.StartInfo.UseShellExecute = false;
                        P03.StartInfo.CreateNoWindow = true;
                        P03.StartInfo.RedirectStandardOutput = true;
                        // Index 3 must agree with the "3" written as Number above.
                        P03.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 3 > \"" + Folder_Apps + "\\Edition.xml\"\"";
                        P03.Start();
                        // The wait must finish before the Load below reads the tool's output.
                        P03.WaitForExit();

                        System.Xml.XmlDocument xmldoc03xml03 = new System.Xml.XmlDocument();
                        xmldoc03xml03.Load("" + Folder_Apps + "\\Edition.xml");
                        XmlNodeList xml03xml03 = xmldoc03xml03.GetElementsByTagName("LANGUAGE");

                        // As in edition 1, the last LANGUAGE element wins, and with none the old
                        // value stays.
                        for (int ixml03RB03_ = 0; ixml03RB03_ < xml03xml03.Count; ixml03RB03_++)
                        {
                            xml03.Item(i03).Attributes[2].InnerText = "" + xml03xml03.Item(ixml03RB03_).InnerText + "";
                            docxml03.Save("BelraTro.xml");
                        }

                        P03.Close();
                        // The file is deleted inside the Language step. With several Open
                        // elements, the tool runs again for each one and recreates the file.
                        File.Delete("" + Folder_Apps + "\\Edition.xml");
                    }

                    if (xml03.Item(i03).Attributes[3].Name == "Extract")
                    {
                        xml03.Item(i03).Attributes[3].InnerText = "" + Folder_Extract + "";
                        docxml03.Save("BelraTro.xml");
                    }
                }
                // Reached even when the settings file has no Open element.
                this.ISO_Mount();
            }

            // 4

            else if (this.Edition_RB_4.Checked == true)
            {
                XmlNodeList xml04 = null;
                XmlDocument docxml04 = new System.Xml.XmlDocument();
                docxml04.Load("BelraTro.xml");

                xml04 = docxml04.GetElementsByTagName("Open");

                for (int i04 = 0; i04 < xml04.Count; i04++)
                {
                    if (xml04.Item(i04).Attributes[0].Name == "Number")
                    {
                        // Number is stored as text. "4" pairs with index 4 in the command below.
                        xml04.Item(i04).Attributes[0].InnerText = "4";
                        docxml04.Save("BelraTro.xml");
                    }

                    if (xml04.Item(i04).Attributes[1].Name == "Edition")
                    {
                        // "4    -   X" gives "X". The single-digit prefix has four spaces before
                        // the dash.
                        xml04.Item(i04).Attributes[1].InnerText = "" + Edition_RB_4.Text.Replace("4    -   ", "") + "";
                        docxml04.Save("BelraTro.xml");
                    }

                    if (xml04.Item(i04).Attributes[2].Name == "Language")
                    {
                        Process P04 = null;

                        P04 = new Process();
                        P04.StartInfo.FileName = "cmd.exe";
                        P04.StartInfo.UseShellExecute = false;
                        P04.StartInfo.CreateNoWindow = true;
                        P04.StartInfo.RedirectStandardOutput = true;
                        // Index 4 must match the Number written above.
                        P04.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 4 > \"" + Folder_Apps + "\\Edition.xml\"\"";
                        P04.Start();
                        P04.WaitForExit();

                        System.Xml.XmlDocument xmldoc04XmlDocDocInfoXmlNewXmlRead = new System.Xml.XmlDocument();
                        xmldoc04XmlDocDocInfoXmlNewXmlRead.Load("" + Folder_Apps + "\\Edition.xml");
                        XmlNodeList xml04XmlDocDocInfoXmlNewXml = xmldoc04XmlDocDocInfoXmlNewXmlRead.GetElementsByTagName("LANGUAGE");

                        for (int ixml04XmlDocDocInfoXmlNewXml_ = 0; ixml04XmlDocDocInfoXmlNewXml_ < xml04XmlDocDocInfoXmlNewXml.Count; ixml04XmlDocDocInfoXmlNewXml_++)
                        {
                            xml04.Item(i04).Attributes[2].InnerText = "" + xml04XmlDocDocInfoXmlNewXml.Item(ixml04XmlDocDocInfoXmlNewXml_).InnerText + "";
                            docxml04.Save("BelraTro.xml");
                        }

                        P04.Close();
                        File.Delete("" + Folder_Apps + "\\Edition.xml");
                    }

                    if (xml04.Item(i04).Attributes[3].Name == "Extract")
                    {
                        xml04.Item(i04).Attributes[3].InnerText = "" + Folder_Extract + "";
                        docxml04.Save("BelraTro.xml");
                    }
                }
                this.ISO_Mount();
            }

            // 5

            else if (this.Edition_RB_5.Checked == true)
            {
                XmlNodeList xml05 = null;
                XmlDocument docxml05 = new System.Xml.XmlDocument();
                docxml05.Load("BelraTro.xml");

                xml05 = docxml05.GetElementsByTagName("Open");

                for (int i05 = 0; i05 < xml05.Count; i05++)
                {
                    if (xml05.Item(i05).Attributes[0].Name == "Number")
                    {
                        xml05.Item(i05).Attributes[0].InnerText = "5";
                        docxml05.Save("BelraTro.xml");
                    }

                    if (xml05.Item(i05).Attributes[1].Name == "Edition")
                    {
                        // "5    -   X" gives "X". The prefix must match the caption exactly, or
                        // the caption is stored whole.
                        xml05.Item(i05).Attributes[1].InnerText = "" + Edition_RB_5.Text.Replace("5    -   ", "") + "";
                        docxml05.Save("BelraTro.xml");
                    }

                    if (xml05.Item(i05).Attributes[2].Name == "Language")
                    {
                        Process P05 = null;

                        P05 = new Process();
                        P05.StartInfo.FileName = "cmd.exe";
                        P05.StartInfo.UseShellExecute = false;
                        P05.StartInfo.CreateNoWindow = true;
                        P05.StartInfo.RedirectStandardOutput = true;
                        // Index 5 must match the "5" stored as Number.
                        P05.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 5 > \"" + Folder_Apps + "\\Edition.xml\"\"";
                        P05.Start();
                        P05.WaitForExit();

                        System.Xml.XmlDocument xmldoc05xml05 = new System.Xml.XmlDocument();
                        xmldoc05xml05.Load("" + Folder_Apps + "\\Edition.xml");
                        XmlNodeList xml05xml05 = xmldoc05xml05.GetElementsByTagName("LANGUAGE");

                        for (int ixml05RB05_ = 0; ixml05RB05_ < xml05xml05.Count; ixml05RB05_++)
                        {
                            xml05.Item(i05).Attributes[2].InnerText = "" + xml05xml05.Item(ixml05RB05_).InnerText + "";
                            docxml05.Save("BelraTro.xml");
                        }

                        P05.Close();
                        File.Delete("" + Folder_Apps + "\\Edition.xml");
                    }

                    if (xml05.Item(i05).Attributes[3].Name == "Extract")
                    {
                        xml05.Item(i05).Attributes[3].InnerText = "" + Folder_Extract + "";
                        docxml05.Save("BelraTro.xml");
                    }
                }
                this.ISO_Mount();
            }


            // 6

            else if (this.Edition_RB_6.Checked == true)
            {
                XmlNodeList xml06 = null;
                XmlDocument docxml06 = new System.Xml.XmlDocument();
                docxml06.Load("BelraTro.xml");

                xml06 = docxml06.GetElementsByTagName("Open");

                for (int i06 = 0; i06 < xml06.Count; i06++)
                {
                    if (xml06.Item(i06).Attributes[0].Name == "Number")
                    {
                        xml06.Item(i06).Attributes[0].InnerText = "6";
                        docxml06.Save("BelraTro.xml");
                    }

                    if (xml06.Item(i06).Attributes[1].Name == "Edition")
                    {
                        // "6    -   X" gives "X". The single-digit prefix has four spaces before
                        // the dash.
                        xml06.Item(i06).Attributes[1].InnerText = "" + Edition_RB_6.Text.Replace("6    -   ", "") + "";
                        docxml06.Save("BelraTro.xml");
                    }

                    if (xml06.Item(i06).Attributes[2].Name == "Language")
                    {
                        Process P06 = null;

                        P06 = new Process();
                        P06.StartInfo.FileName = "cmd.exe";
                        P06.StartInfo.UseShellExecute = false;
                        P06.StartInfo.CreateNoWindow = true;
                        P06.StartInfo.RedirectStandardOutput = true;
                        // Index 6 must match the "6" stored as Number.
                        P06.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 6 > \"" + Folder_Apps + "\\Edition.xml\"\"";
                        P06.Start();
                        P06.WaitForExit();

                        System.Xml.XmlDocument xmldoc06xml06 = new System.Xml.XmlDocument();
                        xmldoc06xml06.Load("" + Folder_Apps + "\\Edition.xml");
                        XmlNodeList xml06xml06 = xmldoc06xml06.GetElementsByTagName("LANGUAGE");

                        for (int ixml06RB06_ = 0; ixml06RB06_ < xml06xml06.Count; ixml06RB06_++)
                        {
                            xml06.Item(i06).Attributes[2].InnerText = "" + xml06xml06.Item(ixml06RB06_).InnerText + "";
                            docxml06.Save("BelraTro.xml");
                        }

                        P06.Close();
                        File.Delete("" + Folder_Apps + "\\Edition.xml");
                    }

                    if (xml06.Item(i06).Attributes[3].Name == "Extract")
                    {
                        xml06.Item(i06).Attributes[3].InnerText = "" + Folder_Extract + "";
                        docxml06.Save("BelraTro.xml");
                    }
                }
                this.ISO_Mount();
            }

            // 7

            else if (this.Edition_RB_7.Checked == true)
            {
                XmlNodeList xml07 = null;
                XmlDocument docxml07 = new System.Xml.XmlDocument();
                docxml07.Load("BelraTro.xml");

                xml07 = docxml07.GetElementsByTagName("Open");

                for (int i07 = 0; i07 < xml07.Count; i07++)
                {
                    if (xml07.Item(i07).Attributes[0].Name == "Number")
                    {
                        xml07.Item(i07).Attributes[0].InnerText = "7";
                        docxml07.Save("BelraTro.xml");
                    }

                    if (xml07.Item(i07).Attributes[1].Name == "Edition")
                    {
                        // "7    -   X" gives "X". The prefix must match the caption exactly, or
                        // the caption is stored whole.
                        xml07.Item(i07).Attributes[1].InnerText = "" + Edition_RB_7.Text.Replace("7    -   ", "") + "";
                        docxml07.Save("BelraTro.xml");
                    }

                    if (xml07.Item(i07).Attributes[2].Name == "Language")
                    {
                        Process P07 = null;

                        P07 = new Process();
                        P07.StartInfo.FileName = "cmd.exe";
                        P07.StartInfo.UseShellExecute = false;
                        P07.StartInfo.CreateNoWindow = true;
                        P07.StartInfo.RedirectStandardOutput = true;
                        // Index 7 must match the "7" stored as Number.
                        P07.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 7 > \"" + Folder_Apps + "\\Edition.xml\"\"";
                        P07.Start();
                        P07.WaitForExit();

                        System.Xml.XmlDocument xmldoc07xml07 = new System.Xml.XmlDocument();
                        xmldoc07xml07.Load("" + Folder_Apps + "\\Edition.xml");
                        XmlNodeList xml07xml07 = xmldoc07xml07.GetElementsByTagName("LANGUAGE");

                        for (int ixml07RB07_ = 0; ixml07RB07_ < xml07xml07.Count; ixml07RB07_++)
                        {
                            xml07.Item(i07).Attributes[2].InnerText = "" + xml07xml07.Item(ixml07RB07_).InnerText + "";
                            docxml07.Save("BelraTro.xml");
                        }

                        P07.Close();
                        File.Delete("" + Folder_Apps + "\\Edition.xml");
                    }

                    if (xml07.Item(i07).Attributes[3].Name == "Extract")
                    {
                        xml07.Item(i07).Attributes[3].InnerText = "" + Folder_Extract + "";
                        docxml07.Save("BelraTro.xml");
                    }
                }
                this.ISO_Mount();
            }


            // 8

            else if (this.Edition_RB_8.Checked == true)
            {
                XmlNodeList xml08 = null;
                XmlDocument docxml08 = new System.Xml.XmlDocument();
                docxml08.Load("BelraTro.xml");

                xml08 = docxml08.GetElementsByTagName("Open");

                for (int i08 = 0; i08 < xml08.Count; i08++)
                {
                    if (xml08.Item(i08).Attributes[0].Name == "Number")
                    {
                        xml08.Item(i08).Attributes[0].InnerText = "8";
                        docxml08.Save("BelraTro.xml");
                    }

                    if (xml08.Item(i08).Attributes[1].Name == "Edition")
                    {
                        // "8    -   X" gives "X". The single-digit prefix has four spaces before
                        // the dash.
                        xml08.Item(i08).Attributes[1].InnerText = "" + Edition_RB_8.Text.Replace("8    -   ", "") + "";
                        docxml08.Save("BelraTro.xml");
                    }

                    if (xml08.Item(i08).Attributes[2].Name == "Language")
                    {
                        Process P08 = null;

                        P08 = new Process();
                        P08.StartInfo.FileName = "cmd.exe";
                        P08.StartInfo.UseShellExecute = false;
                        P08.StartInfo.CreateNoWindow = true;
                        P08.StartInfo.RedirectStandardOutput = true;
                        // Index 8 must match the "8" stored as Number.
                        P08.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 8 > \"" + Folder_Apps + "\\Edition.xml\"\"";
                        P08.Start();
                        P08.WaitForExit();

                        System.Xml.XmlDocument xmldoc08xml08 = new System.Xml.XmlDocument();
                        xmldoc08xml08.Load("" + Folder_Apps + "\\Edition.xml");
                        XmlNodeList xml08xml08 = xmldoc08xml08.GetElementsByTagName("LANGUAGE");

                        for (int ixml08RB08_ = 0; ixml08RB08_ < xml08xml08.Count; ixml08RB08_++)
                        {
                            xml08.Item(i08).Attributes[2].InnerText = "" + xml08xml08.Item(ixml08RB08_).InnerText + "";
                            docxml08.Save("BelraTro.xml");
                        }

                        P08.Close();
                        File.Delete("" + Folder_Apps + "\\Edition.xml");
                    }

                    if (xml08.Item(i08).Attributes[3].Name == "Extract")
                    {
                        xml08.Item(i08).Attributes[3].InnerText = "" + Folder_Extract + "";
                        docxml08.Save("BelraTro.xml");
                    }
                }
                this.ISO_Mount();
            }

            // 9

            else if (this.Edition_RB_9.Checked == true)
            {
                XmlNodeList xmlRB09 = null;
                XmlDocument docxmlRB09 = new System.Xml.XmlDocument();
                docxmlRB09.Load("BelraTro.xml");

                xmlRB09 = docxmlRB09.GetElementsByTagName("Open");

                for (int iRB09 = 0; iRB09 < xmlRB09.Count; iRB09++)
                {
                    if (xmlRB09.Item(iRB09).Attributes[0].Name == "Number")
                    {
                        xmlRB09.Item(iRB09).Attributes[0].InnerText = "9";
                        docxmlRB09.Save("BelraTro.xml");
                    }

                    if (xmlRB09.Item(iRB09).Attributes[1].Name == "Edition")
                    {
                        // "9    -   X" gives "X". This is the last prefix with four spaces before
                        // the dash.
                        xmlRB09.Item(iRB09).Attributes[1].InnerText = "" + Edition_RB_9.Text.Replace("9    -   ", "") + "";
                        docxmlRB09.Save("BelraTro.xml");
                    }

                    if (xmlRB09.Item(iRB09).Attributes[2].Name == "Language")
                    {
                        Process PRB09 = null;

                        PRB09 = new Process();
                        PRB09.StartInfo.FileName = "cmd.exe";
                        PRB09.StartInfo.UseShellExecute = false;
                        PRB09.StartInfo.CreateNoWindow = true;
                        PRB09.StartInfo.RedirectStandardOutput = true;
                        // Index 9 must match the "9" stored as Number.
                        PRB09.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 9 > \"" + Folder_Apps + "\\Edition.xml\"\"";
                        PRB09.Start();
                        PRB09.WaitForExit();

                        System.Xml.XmlDocument xmldocRB09xmlRB09 = new System.Xml.XmlDocument();
                        xmldocRB09xmlRB09.Load("" + Folder_Apps + "\\Edition.xml");
                        XmlNodeList xmlRB09xmlRB09 = xmldocRB09xmlRB09.GetElementsByTagName("LANGUAGE");

                        for (int ixmlRB09RB09_ = 0; ixmlRB09RB09_ < xmlRB09xmlRB09.Count; ixmlRB09RB09_++)
                        {
                            xmlRB09.Item(iRB09).Attributes[2].InnerText = "" + xmlRB09xmlRB09.Item(ixmlRB09RB09_).InnerText + "";
                            docxmlRB09.Save("BelraTro.xml");
                        }

                        PRB09.Close();
                        File.Delete("" + Folder_Apps + "\\Edition.xml");
                    }

                    if (xmlRB09.Item(iRB09).Attributes[3].Name == "Extract")
                    {
                        xmlRB09.Item(iRB09).Attributes[3].InnerText = "" + Folder_Extract + "";
                        docxmlRB09.Save("BelraTro.xml");
                    }
                }
                this.ISO_Mount();
            }

            // 10

            else if (this.Edition_RB_10.Checked == true)
            {
                XmlNodeList xml10 = null;
                XmlDocument docxml10 = new System.Xml.XmlDocument();
                docxml10.Load("BelraTro.xml");

                xml10 = docxml10.GetElementsByTagName("Open");

                for (int i10 = 0; i10 < xml10.Count; i10++)
                {
                    if (xml10.Item(i10).Attributes[0].Name == "Number")
                    {
                        // Two-digit numbers are stored the same way, as plain text.
                        xml10.Item(i10).Attributes[0].InnerText = "10";
                        docxml10.Save("BelraTro.xml");
                    }

                    if (xml10.Item(i10).Attributes[1].Name == "Edition")
                    {
                        // From 10 on, the prefix has three spaces before the dash, so the label
                        // keeps the same width. "10   -   X" gives "X".
                        xml10.Item(i10).Attributes[1].InnerText = "" + Edition_RB_10.Text.Replace("10   -   ", "") + "";
                        docxml10.Save("BelraTro.xml");
                    }

                    if (xml10.Item(i10).Attributes[2].Name == "Language")
                    {
                        Process P10 = null;

                        P10 = new Process();
                        P10.StartInfo.FileName = "cmd.exe";
                        P10.StartInfo.UseShellExecute = false;
                        P10.StartInfo.CreateNoWindow = true;
                        P10.StartInfo.RedirectStandardOutput = true;
                        // Index 10 must match the "10" stored as Number.
                        P10.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 10 > \"" + Folder_Apps + "\\Edition.xml\"\"";
                        P10.Start();
                        P10.WaitForExit();

                        System.Xml.XmlDocument xmldoc10xml10 = new System.Xml.XmlDocument();
                        xmldoc10xml10.Load("" + Folder_Apps + "\\Edition.xml");
                        XmlNodeList xml10xml10 = xmldoc10xml10.GetElementsByTagName("LANGUAGE");

                        for (int ixml10RB10_ = 0; ixml10RB10_ < xml10xml10.Count; ixml10RB10_++)
                        {
                            xml10.Item(i10).Attributes[2].InnerText = "" + xml10xml10.Item(ixml10RB10_).InnerText + "";
                            docxml10.Save("BelraTro.xml");
                        }

                        P10.Close();
                        File.Delete("" + Folder_Apps + "\\Edition.xml");
                    }

                    if (xml10.Item(i10).Attributes[3].Name == "Extract")
                    {
                        xml10.Item(i10).Attributes[3].InnerText = "" + Folder_Extract + "";
                        docxml10.Save("BelraTro.xml");
                    }
                }
                this.ISO_Mount();
            }

            // 11

            else if (this.Edition_RB_11.Checked == true)
            {
                XmlNodeList xml11 = null;
                XmlDocument docxml11 = new System.Xml.XmlDocument();
                docxml11.Load("BelraTro.xml");

                xml11 = docxml11.GetElementsByTagName("Open");

                for (int i11 = 0; i11 < xml11.Count; i11++)
                {
                    if (xml11.Item(i11).Attributes[0].Name == "Number")
                    {
                        xml11.Item(i11).Attributes[0].InnerText = "11";
                        docxml11.Save("BelraTro.xml");
                    }

                    if (xml11.Item(i11).Attributes[1].Name == "Edition")
                    {
                        // "11   -   X" gives "X". The two-digit prefix has three spaces before the
                        // dash.
                        xml11.Item(i11).Attributes[1].InnerText = "" + Edition_RB_11.Text.Replace("11   -   ", "") + "";
                        docxml11.Save("BelraTro.xml");
                    }

                    if (xml11.Item(i11).Attributes[2].Name == "Language")
                    {
                        Process P11 = null;

                        P11 = new Process();
                        P11.StartInfo.FileName = "cmd.exe";
                        P11.StartInfo.UseShellExecute = false;
                        P11.StartInfo.CreateNoWindow = true;
                        P11.StartInfo.RedirectStandardOutput = true;
                        // Index 11 must match the "11" stored as Number.
                        P11.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 11 > \"" + Folder_Apps + "\\Edition.xml\"\"";
                        P11.Start();
                        P11.WaitForExit();

                        System.Xml.XmlDocument xmldoc11xml11 = new System.Xml.XmlDocument();
                        xmldoc11xml11.Load("" + Folder_Apps + "\\Edition.xml");
                        XmlNodeList xml11xml11 = xmldoc11xml11.GetElementsByTagName("LANGUAGE");

                        for (int ixml11RB11_ = 0; ixml11RB11_ < xml11xml11.Count; ixml11RB11_++)
                        {
                            xml11.Item(i11).Attributes[2].InnerText = "" + xml11xml11.Item(ixml11RB11_).InnerText + "";
                            docxml11.Save("BelraTro.xml");
                        }

                        P11.Close();
                        File.Delete("" + Folder_Apps + "\\Edition.xml");
                    }

                    if (xml11.Item(i11).Attributes[3].Name == "Extract")
                    {
                        xml11.Item(i11).Attributes[3].InnerText = "" + Folder_Extract + "";
                        docxml11.Save("BelraTro.xml");
                    }
                }
                this.ISO_Mount();
            }

            // 12

            else if (this.Edition_RB_12.Checked == true)
            {
                XmlNodeList xml12 = null;
                XmlDocument docxml12 = new System.Xml.XmlDocument();
                docxml12.Load("BelraTro.xml");

                xml12 = docxml12.GetElementsByTagName("Open");

                for (int i12 = 0; i12 < xml12.Count; i12++)
                {
                    if (xml12.Item(i12).Attributes[0].Name == "Number")
                    {
                        xml12.Item(i12).Attributes[0].InnerText = "12";
                        docxml12.Save("BelraTro.xml");
                    }

                    if (xml12.Item(i12).Attributes[1].Name == "Edition")
                    {
                        // "12   -   X" gives "X". The prefix must match the caption exactly, or
                        // the caption is stored whole.
                        xml12.Item(i12).Attributes[1].InnerText = "" + Edition_RB_12.Text.Replace("12   -   ", "") + "";
                        docxml12.Save("BelraTro.xml");
                    }

                    if (xml12.Item(i12).Attributes[2].Name == "Language")
                    {
                        Process P12 = null;

                        P12 = new Process();
                        P12.StartInfo.FileName = "cmd.exe";
                        P12.StartInfo.UseShellExecute = false;
                        P12.StartInfo.CreateNoWindow = true;
                        P12.StartInfo.RedirectStandardOutput = true;
                        // Index 12 must match the "12" stored as Number.
                        P12.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 12 > \"" + Folder_Apps + "\\Edition.xml\"\"";
                        P12.Start();
                        P12.WaitForExit();

                        System.Xml.XmlDocument xmldoc12xml12 = new System.Xml.XmlDocument();
                        xmldoc12xml12.Load("" + Folder_Apps + "\\Edition.xml");
                        XmlNodeList xml12xml12 = xmldoc12xml12.GetElementsByTagName("LANGUAGE");

                        for (int ixml12RB12_ = 0; ixml12RB12_ < xml12xml12.Count; ixml12RB12_++)
                        {
                            xml12.Item(i12).Attributes[2].InnerText = "" + xml12xml12.Item(ixml12RB12_).InnerText + "";
                            docxml12.Save("BelraTro.xml");
                        }

                        P12.Close();
                        File.Delete("" + Folder_Apps + "\\Edition.xml");
                    }

                    if (xml12.Item(i12).Attributes[3].Name == "Extract")
                    {
                        xml12.Item(i12).Attributes[3].InnerText = "" + Folder_Extract + "";
                        docxml12.Save("BelraTro.xml");
                    }
                }
                this.ISO_Mount();
            }

            // 13

            else if (this.Edition_RB_13.Checked == true)
            {
                XmlNodeList xml13 = null;
                XmlDocument docxml13 = new System.Xml.XmlDocument();
                docxml13.Load("BelraTro.xml");

                xml13 = docxml13.GetElementsByTagName("Open");

                for (int i13 = 0; i13 < xml13.Count; i13++)
                {
                    if (xml13.Item(i13).Attributes[0].Name == "Number")
                    {
                        xml13.Item(i13).Attributes[0].InnerText = "13";
                        docxml13.Save("BelraTro.xml");
                    }

                    if (xml13.Item(i13).Attributes[1].Name == "Edition")
                    {
                        // "13   -   X" gives "X". The two-digit prefix has three spaces before the
                        // dash.
                        xml13.Item(i13).Attributes[1].InnerText = "" + Edition_RB_13.Text.Replace("13   -   ", "") + "";
                        docxml13.Save("BelraTro.xml");
                    }

                    if (xml13.Item(i13).Attributes[2].Name == "Language")
                    {
                        Process P13 = null;

                        P13 = new Process();
                        P13.StartInfo.FileName = "cmd.exe";
                        P13.StartInfo.UseShellExecute = false;
                        P13.StartInfo.CreateNoWindow = true;
                        P13.StartInfo.RedirectStandardOutput = true;
                        // Index 13 must match the "13" stored as Number.
                        P13.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 13 > \"" + Folder_Apps + "\\Edition.xml\"\"";
                        P13.Start();
                        P13.WaitForExit();

                        System.Xml.XmlDocument xmldoc13xml13 = new System.Xml.XmlDocument();
                        xmldoc13xml13.Load("" + Folder_Apps + "\\Edition.xml");
                        XmlNodeList xml13xml13 = xmldoc13xml13.GetElementsByTagName("LANGUAGE");

                        for (int ixml13RB13_ = 0; ixml13RB13_ < xml13xml13.Count; ixml13RB13_++)
                        {
                            xml13.Item(i13).Attributes[2].InnerText = "" + xml13xml13.Item(ixml13RB13_).InnerText + "";
                            docxml13.Save("BelraTro.xml");
                        }

                        P13.Close();
                        File.Delete("" + Folder_Apps + "\\Edition.xml");
                    }

                    if (xml13.Item(i13).Attributes[3].Name == "Extract")
                    {
                        xml13.Item(i13).Attributes[3].InnerText = "" + Folder_Extract + "";
                        docxml13.Save("BelraTro.xml");
                    }
                }
                this.ISO_Mount();
            }

            // 14

            else if (this.Edition_RB_14.Checked == true)
            {
                XmlNodeList xml14 = null;
                XmlDocument docxml14 = new System.Xml.XmlDocument();
                docxml14.Load("BelraTro.xml");

                xml14 = docxml14.GetElementsByTagName("Open");

                for (int i14 = 0; i14 < xml14.Count; i14++)
                {
                    if (xml14.Item(i14).Attributes[0].Name == "Number")
                    {
                        xml14.Item(i14).Attributes[0].InnerText = "14";
                        docxml14.Save("BelraTro.xml");
                    }

                    if (xml14.Item(i14).Attributes[1].Name == "Edition")
                    {
                        // "14   -   X" gives "X". The prefix must match the caption exactly, or
                        // the caption is stored whole.
                        xml14.Item(i14).Attributes[1].InnerText = "" + Edition_RB_14.Text.Replace("14   -   ", "") + "";
                        docxml14.Save("BelraTro.xml");
                    }

                    if (xml14.Item(i14).Attributes[2].Name == "Language")
                    {
                        Process P14 = null;

                        P14 = new Process();
                        P14.StartInfo.FileName = "cmd.exe";
                        P14.StartInfo.UseShellExecute = false;
                        P14.StartInfo.CreateNoWindow = true;
                        P14.StartInfo.RedirectStandardOutput = true;
                        // Index 14 must match the "14" stored as Number.
                        P14.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 14 > \"" + Folder_Apps + "\\Edition.xml\"\"";
                        P14.Start();
                        P14.WaitForExit();

                        System.Xml.XmlDocument xmldoc14xml14 = new System.Xml.XmlDocument();
                        xmldoc14xml14.Load("" + Folder_Apps + "\\Edition.xml");
                        XmlNodeList xml14xml14 = xmldoc14xml14.GetElementsByTagName("LANGUAGE");

                        for (int ixml14RB14_ = 0; ixml14RB14_ < xml14xml14.Count; ixml14RB14_++)
                        {
                            xml14.Item(i14).Attributes[2].InnerText = "" + xml14xml14.Item(ixml14RB14_).InnerText + "";
                            docxml14.Save("BelraTro.xml");
                        }

                        P14.Close();
                        File.Delete("" + Folder_Apps + "\\Edition.xml");
                    }

                    if (xml14.Item(i14).Attributes[3].Name == "Extract")
                    {
                        xml14.Item(i14).Attributes[3].InnerText = "" + Folder_Extract + "";
                        docxml14.Save("BelraTro.xml");
                    }
                }
                this.ISO_Mount();
            }

            // 15

            else if (this.Edition_RB_15.Checked == true)
            {
                XmlNodeList xml15 = null;
                XmlDocument docxml15 = new System.Xml.XmlDocument();
                docxml15.Load("BelraTro.xml");

                xml15 = docxml15.GetElementsByTagName("Open");

                for (int i15 = 0; i15 < xml15.Count; i15++)
                {
                    if (xml15.Item(i15).Attributes[0].Name == "Number")
                    {
                        xml15.Item(i15).Attributes[0].InnerText = "15";
                        docxml15.Save("BelraTro.xml");
                    }

                    if (xml15.Item(i15).Attributes[1].Name == "Edition")
                    {
                        // "15   -   X" gives "X". The two-digit prefix has three spaces before the
                        // dash.
                        xml15.Item(i15).Attributes[1].InnerText = "" + Edition_RB_15.Text.Replace("15   -   ", "") + "";
                        docxml15.Save("BelraTro.xml");
                    }

                    if (xml15.Item(i15).Attributes[2].Name == "Language")
                    {
                        Process P15 = null;

                        P15 = new Process();
                        P15.StartInfo.FileName = "cmd.exe";
                        P15.StartInfo.UseShellExecute = false;
                        P15.StartInfo.CreateNoWindow = true;
                        P15.StartInfo.RedirectStandardOutput = true;
                        // Index 15 must match the "15" stored as Number.
                        P15.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 15 > \"" + Folder_Apps + "\\Edition.xml\"\"";
                        P15.Start();
                        P15.WaitForExit();

                        System.Xml.XmlDocument xmldoc15xml15 = new System.Xml.XmlDocument();
                        xmldoc15xml15.Load("" + Folder_Apps + "\\Edition.xml");
                        XmlNodeList xml15xml15 = xmldoc15xml15.GetElementsByTagName("LANGUAGE");

                        for (int ixml15RB15_ = 0; ixml15RB15_ < xml15xml15.Count; ixml15RB15_++)
                        {
                            xml15.Item(i15).Attributes[2].InnerText = "" + xml15xml15.Item(ixml15RB15_).InnerText + "";
                            docxml15.Save("BelraTro.xml");
                        }

                        P15.Close();
                        File.Delete("" + Folder_Apps + "\\Edition.xml");
                    }

                    if (xml15.Item(i15).Attributes[3].Name == "Extract")
                    {
                        xml15.Item(i15).Attributes[3].InnerText = "" + Folder_Extract + "";
                        docxml15.Save("BelraTro.xml");
                    }
                }
                this.ISO_Mount();
            }

            // 16

            else if (this.Edition_RB_16.Checked == true)
            {
                XmlNodeList xml16 = null;
                XmlDocument docxml16 = new System.Xml.XmlDocument();
                docxml16.Load("BelraTro.xml");

                xml16 = docxml16.GetElementsByTagName("Open");

                for (int i16 = 0; i16 < xml16.Count; i16++)
                {
                    if (xml16.Item(i16).Attributes[0].Name == "Number")
                    {
                        xml16.Item(i16).Attributes[0].InnerText = "16";
                        docxml16.Save("BelraTro.xml");
                    }

                    if (xml16.Item(i16).Attributes[1].Name == "Edition")
                    {
                        // "16   -   X" gives "X". The prefix must match the caption exactly, or
                        // the caption is stored whole.
                        xml16.Item(i16).Attributes[1].InnerText = "" + Edition_RB_16.Text.Replace("16   -   ", "") + "";
                        docxml16.Save("BelraTro.xml");
                    }

                    if (xml16.Item(i16).Attributes[2].Name == "Language")
                    {
                        Process P16 = null;

                        P16 = new Process();
                        P16.StartInfo.FileName = "cmd.exe";
                        P16.StartInfo.UseShellExecute = false;
                        P16.StartInfo.CreateNoWindow = true;
                        P16.StartInfo.RedirectStandardOutput = true;
                        // Index 16 must match the "16" stored as Number.
                        P16.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 16 > \"" + Folder_Apps + "\\Edition.xml\"\"";
                        P16.Start();
                        P16.WaitForExit();

                        System.Xml.XmlDocument xmldoc16xml16 = new System.Xml.XmlDocument();
                        xmldoc16xml16.Load("" + Folder_Apps + "\\Edition.xml");
                        XmlNodeList xml16xml16 = xmldoc16xml16.GetElementsByTagName("LANGUAGE");

                        for (int ixml16RB16_ = 0; ixml16RB16_ < xml16xml16.Count; ixml16RB16_++)
                        {
                            xml16.Item(i16).Attributes[2].InnerText = "" + xml16xml16.Item(ixml16RB16_).InnerText + "";
                            docxml16.Save("BelraTro.xml");
                        }

                        P16.Close();
                        File.Delete("" + Folder_Apps + "\\Edition.xml");
                    }

                    if (xml16.Item(i16).Attributes[3].Name == "Extract")
                    {
                        xml16.Item(i16).Attributes[3].InnerText = "" + Folder_Extract + "";
                        docxml16.Save("BelraTro.xml");
                    }
                }
                this.ISO_Mount();
            }

            // 17

            else if (this.Edition_RB_17.Checked == true)
            {
                XmlNodeList xml17 = null;
                XmlDocument docxml17 = new System.Xml.XmlDocument();
                docxml17.Load("BelraTro.xml");

                xml17 = docxml17.GetElementsByTagName("Open");

                for (int i17 = 0; i17 < xml17.Count; i17++)
                {
                    if (xml17.Item(i17).Attributes[0].Name == "Number")
                    {
                        xml17.Item(i17).Attributes[0].InnerText = "17";
                        docxml17.Save("BelraTro.xml");
                    }

                    if (xml17.Item(i17).Attributes[1].Name == "Edition")
                    {
                        // "17   -   X" gives "X". The two-digit prefix has three spaces before the
                        // dash.
                        xml17.Item(i17).Attributes[1].InnerText = "" + Edition_RB_17.Text.Replace("17   -   ", "") + "";
                        docxml17.Save("BelraTro.xml");
                    }

                    if (xml17.Item(i17).Attributes[2].Name == "Language")
                    {
                        Process P17 = null;

                        P17 = new Process();
                        P17.StartInfo.FileName = "cmd.exe";
                        P17.StartInfo.UseShellExecute = false;
                        P17.StartInfo.CreateNoWindow = true;
                        P17.StartInfo.RedirectStandardOutput = true;
                        // Index 17 must match the "17" stored as Number.
                        P17.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 17 > \"" + Folder_Apps + "\\Edition.xml\"\"";
                        P17.Start();
                        P17.WaitForExit();

                        System.Xml.XmlDocument xmldoc17xml17 = new System.Xml.XmlDocument();
                        xmldoc17xml17.Load("" + Folder_Apps + "\\Edition.xml");
                        XmlNodeList xml17xml17 = xmldoc17xml17.GetElementsByTagName("LANGUAGE");

                        for (int ixml17RB17_ = 0; ixml17RB17_ < xml17xml17.Count; ixml17RB17_++)
                        {
                            xml17.Item(i17).Attributes[2].InnerText = "" + xml17xml17.Item(ixml17RB17_).InnerText + "";
                            docxml17.Save("BelraTro.xml");
                        }

                        P17.Close();
                        File.Delete("" + Folder_Apps + "\\Edition.xml");
                    }

                    if (xml17.Item(i17).Attributes[3].Name == "Extract")
                    {
                        xml17.Item(i17).Attributes[3].InnerText = "" + Folder_Extract + "";
                        docxml17.Save("BelraTro.xml");
                    }
                }
                this.ISO_Mount();
            }

            // 18

            else if (this.Edition_RB_18.Checked == true)
            {
                XmlNodeList xml18 = null;
                XmlDocument docxml18 = new System.Xml.XmlDocument();
                docxml18.Load("BelraTro.xml");

                xml18 = docxml18.GetElementsByTagName("Open");

                for (int i18 = 0; i18 < xml18.Count; i18++)
                {
                    if (xml18.Item(i18).Attributes[0].Name == "Number")
                    {
                        xml18.Item(i18).Attributes[0].InnerText = "18";
                        docxml18.Save("BelraTro.xml");
                    }

                    if (xml18.Item(i18).Attributes[1].Name == "Edition")
                    {
                        // "18   -   X" gives "X". The prefix must match the caption exactly, or
                        // the caption is stored whole.
                        xml18.Item(i18).Attributes[1].InnerText = "" + Edition_RB_18.Text.Replace("18   -   ", "") + "";
                        docxml18.Save("BelraTro.xml");
                    }

                    if (xml18.Item(i18).Attributes[2].Name == "Language")
                    {
                        Process P18 = null;

                        P18 = new Process();
                        P18.StartInfo.FileName = "cmd.exe";
                        P18.StartInfo.UseShellExecute = false;
                        P18.StartInfo.CreateNoWindow = true;
                        P18.StartInfo.RedirectStandardOutput = true;
                        // Index 18 must match the "18" stored as Number.
                        P18.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 18 > \"" + Folder_Apps + "\\Edition.xml\"\"";
                        P18.Start();
                        P18.WaitForExit();

                        System.Xml.XmlDocument xmldoc18xml18 = new System.Xml.XmlDocument();
                        xmldoc18xml18.Load("" + Folder_Apps + "\\Edition.xml");
                        XmlNodeList xml18xml18 = xmldoc18xml18.GetElementsByTagName("LANGUAGE");

                        for (int ixml18RB18_ = 0; ixml18RB18_ < xml18xml18.Count; ixml18RB18_++)
                        {
                            xml18.Item(i18).Attributes[2].InnerText = "" + xml18xml18.Item(ixml18RB18_).InnerText + "";
                            docxml18.Save("BelraTro.xml");
                        }

                        P18.Close();
                        File.Delete("" + Folder_Apps + "\\Edition.xml");
                    }

                    if (xml18.Item(i18).Attributes[3].Name == "Extract")
                    {
                        xml18.Item(i18).Attributes[3].InnerText = "" + Folder_Extract + "";
                        docxml18.Save("BelraTro.xml");
                    }
                }
                this.ISO_Mount();
            }

            // 19

            else if (this.Edition_RB_19.Checked == true)
            {
                XmlNodeList xml19 = null;
                XmlDocument docxml19 = new System.Xml.XmlDocument();
                docxml19.Load("BelraTro.xml");

                xml19 = docxml19.GetElementsByTagName("Open");

                for (int i19 = 0; i19 < xml19.Count; i19++)
                {
                    if (xml19.Item(i19).Attributes[0].Name == "Number")
                    {
                        xml19.Item(i19).Attributes[0].InnerText = "19";
                        docxml19.Save("BelraTro.xml");
                    }

                    if (xml19.Item(i19).Attributes[1].Name == "Edition")
                    {
                        // "19   -   X" gives "X". The two-digit prefix has three spaces before the
                        // dash.
                        xml19.Item(i19).Attributes[1].InnerText = "" + Edition_RB_19.Text.Replace("19   -   ", "") + "";
                        docxml19.Save("BelraTro.xml");
                    }

                    if (xml19.Item(i19).Attributes[2].Name == "Language")
                    {
                        Process P19 = null;

                        P19 = new Process();
                        P19.StartInfo.FileName = "cmd.exe";
                        P19.StartInfo.UseShellExecute = false;
                        P19.StartInfo.CreateNoWindow = true;
                        P19.StartInfo.RedirectStandardOutput = true;
                        // Index 19 must match the "19" stored as Number.
                        P19.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 19 > \"" + Folder_Apps + "\\Edition.xml\"\"";
                        P19.Start();
                        P19.WaitForExit();

                        System.Xml.XmlDocument xmldoc19xml19 = new System.Xml.XmlDocument();
                        xmldoc19xml19.Load("" + Folder_Apps + "\\Edition.xml");
                        XmlNodeList xml19xml19 = xmldoc19xml19.GetElementsByTagName("LANGUAGE");

                        for (int ixml19RB19_ = 0; ixml19RB19_ < xml19xml19.Count; ixml19RB19_++)
                        {
                            xml19.Item(i19).Attributes[2].InnerText = "" + xml19xml19.Item(ixml19RB19_).InnerText + "";
                            docxml19.Save("BelraTro.xml");
                        }

                        P19.Close();
                        File.Delete("" + Folder_Apps + "\\Edition.xml");
                    }

                    if (xml19.Item(i19).Attributes[3].Name == "Extract")
                    {
                        xml19.Item(i19).Attributes[3].InnerText = "" + Folder_Extract + "";
                        docxml19.Save("BelraTro.xml");
                    }
                }
                this.ISO_Mount();
            }

            // 20

            else if (this.Edition_RB_20.Checked == true)
            {
                XmlNodeList xml20 = null;
                XmlDocument docxml20 = new System.Xml.XmlDocument();
                docxml20.Load("BelraTro.xml");

                xml20 = docxml20.GetElementsByTagName("Open");

                for (int i20 = 0; i20 < xml20.Count; i20++)
                {
                    if (xml20.Item(i20).Attributes[0].Name == "Number")
                    {
                        // 20 is the highest edition number handled. An image index above it has no
                        // button here.
                        xml20.Item(i20).Attributes[0].InnerText = "20";
                        docxml20.Save("BelraTro.xml");
                    }

                    if (xml20.Item(i20).Attributes[1].Name == "Edition")
                    {
                        // "20   -   X" gives "X". The prefix must match the caption exactly, or
                        // the caption is stored whole.
                        xml20.Item(i20).Attributes[1].InnerText = "" + Edition_RB_20.Text.Replace("20   -   ", "") + "";
                        docxml20.Save("BelraTro.xml");
                    }

                    if (xml20.Item(i20).Attributes[2].Name == "Language")
                    {
                        Process P20 = null;

                        P20 = new Process();
                        P20.StartInfo.FileName = "cmd.exe";
                        P20.StartInfo.UseShellExecute = false;
                        P20.StartInfo.CreateNoWindow = true;
                        P20.StartInfo.RedirectStandardOutput = true;
                        // Index 20 must match the "20" stored as Number.
                        P20.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + "\\sources\\install.wim\" 20 > \"" + Folder_Apps + "\\Edition.xml\"\"";
                        P20.Start();
                        P20.WaitForExit();

                        System.Xml.XmlDocument xmldoc20xml20 = new System.Xml.XmlDocument();
                        xmldoc20xml20.Load("" + Folder_Apps + "\\Edition.xml");
                        XmlNodeList xml20xml20 = xmldoc20xml20.GetElementsByTagName("LANGUAGE");

                        for (int ixml20RB20_ = 0; ixml20RB20_ < xml20xml20.Count; ixml20RB20_++)
                        {
                            xml20.Item(i20).Attributes[2].InnerText = "" + xml20xml20.Item(ixml20RB20_).InnerText + "";
                            docxml20.Save("BelraTro.xml");
                        }

                        P20.Close();
                        File.Delete("" + Folder_Apps + "\\Edition.xml");
                    }

                    if (xml20.Item(i20).Attributes[3].Name == "Extract")
                    {
                        xml20.Item(i20).Attributes[3].InnerText = "" + Folder_Extract + "";
                        docxml20.Save("BelraTro.xml");
                    }
                }
                // As in the other branches, mounting follows only after the settings file was
                // written.
                this.ISO_Mount();
            }

            else
            {
                // No edition is picked, so the settings file is not touched and nothing is
                // mounted.
                System.Xml.XmlDocument xmlOpen = new System.Xml.XmlDocument();
                // File_Language names the localization file. It is read only on this path.
                xmlOpen.Load("" + File_Language + "");
                XmlNodeList xml = xmlOpen.GetElementsByTagName("OpenFolderISO");

                for (int i01 = 0; i01 < xml.Count; i01++)
                {
                    // The message is the fifth attribute of each OpenFolderISO element whose first
                    // attribute is named Error01. If several elements match, one box appears for
                    // each. A matching element with fewer than five attributes makes the indexing
                    // throw.
                    if (xml.Item(i01).Attributes[0].Name == "Error01")
                    {
                        // The caption is left empty, so only the localized text and the error icon
                        // identify the problem.
                        System.Windows.Forms.MessageBox.Show("" + xml.Item(i01).Attributes[4].InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
    }
}
