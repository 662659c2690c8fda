/*
 * Fills up to twenty edition radio buttons from the install.wim under Folder_Extract, working
 * through image indexes 1 to 20 in order. For each index it runs ImageX.exe from Folder_Apps
 * through cmd.exe and redirects the XML info into Edition.xml in Folder_Apps. It then waits for
 * exit, loads that file into one reused XmlDocument and deletes it before the next index. When the
 * first MINOR element starts with "3" and an IMAGE whose first attribute equals the index exists,
 * the matching Edition_RB_N is enabled and labelled with its number plus the NAME text, which
 * DISPLAYNAME replaces for indexes 1 to 5; otherwise the button is disabled and shows an Error01
 * message read from File_Language. Folder_Apps, Folder_Extract and File_Language must be set
 * before the call, and the first exception ends the whole scan in the outer catch, leaving later
 * buttons untouched.
 */
namespace BelraTro
{
    using Microsoft.Win32;
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;

    public partial class Form_Open : Form
    {
        // <summary>
        // Find ISO Windows edition
        // </summary>
        private void ISO_Edition()
        {
            // Reassigned in turn to the MINOR, IMAGE, NAME and DISPLAYNAME lists of the current
            // output. The enclosing loops keep working only because each branch that reassigns it
            // ends with a break out of the IMAGE loop and then out of the MINOR loop, so no outer
            // loop resumes over a list of another tag.
            XmlNodeList elementsByTagName;
            // One document serves all twenty passes; each Load discards the nodes of the previous
            // index, so lookups only ever see the output of the index just run.
            XmlDocument document2 = null;
            Process process = null;
            // The language documents and their OpenFolderISO lists are spread over four variable
            // pairs, but every error branch creates a new XmlDocument and reloads File_Language,
            // so no pair carries state from one index to the next.
            XmlDocument oXmlDoc = null;
            XmlNodeList list2 = null;
            XmlDocument document4 = null;
            XmlNodeList list3 = null;
            XmlDocument document6 = null;
            XmlNodeList list4 = null;
            XmlDocument document8 = null;
            XmlNodeList list5 = null;
            // Receive caught exceptions and their Message text from the inner and outer catch
            // blocks; the method shows none of them and returns normally after the outer catch.
            Exception exception = null;
            Exception exception2 = null;
            string str = null;
            string str2 = null;
            string str3 = null;
            string str4 = null;
            string str5 = null;
            // Selects the first edition before any label is filled, so this radio button is
            // checked even when the scan ends at index 1 or leaves Edition_RB_1 disabled.
            Edition_RB_1.Checked = true;
            // Hides the download progress control and shows Open_Mount before the ImageX passes
            // start; nothing further down changes these two again.
            Updates_Download_Progress.Visible = false;
            Open_Mount.Visible = true;
            document2 = new XmlDocument();
            // One cmd.exe process definition serves every pass: no shell execution and no console
            // window. Only Arguments is replaced before each Start, and the same instance is
            // started again once the previous run has exited.
            process = new Process
            {
                StartInfo = { FileName = "cmd.exe", UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true }
            };
            try
            {
                // Builds the command for image index 1. The whole line after /C sits inside one
                // extra pair of quotes, because cmd strips the first and last quote of such a line
                // and leaves the quoted ImageX path, install.wim path and output path intact. The
                // > redirection is done by cmd, so ImageX's XML lands in Edition.xml rather than
                // in the process's own output stream.
                process.StartInfo.Arguments = ("/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + @"\sources\install.wim"" 1 > """ + Folder_Apps + "\\Edition.xml\"\"");
                process.Start();
                // Blocks until cmd and ImageX have exited, so Edition.xml is completely written
                // before it is parsed on the next line.
                process.WaitForExit();
                // Throws if Edition.xml is missing or not well-formed XML, for example when
                // nothing usable was written for this index. Control then jumps to the outer catch
                // and no later index is tried.
                document2.Load("" + Folder_Apps + "\\Edition.xml");
                // Only MINOR elements decide whether the image is accepted, and
                // GetElementsByTagName finds them anywhere in the document, not just under the
                // IMAGE being labelled.
                elementsByTagName = document2.GetElementsByTagName("MINOR");
                // With no MINOR element the loop body never runs and Edition_RB_1 keeps whatever
                // text and state it already had.
                for (int i = 0; i < elementsByTagName.Count; i++)
                {
                    // A prefix test on the element text: "3" and "30" both pass, while "2" or " 3"
                    // with a leading space do not. The first passing MINOR triggers the labelling
                    // branch; each failing one before it runs the error branch below.
                    if (elementsByTagName.Item(i).InnerText.StartsWith("3"))
                    {
                        // Switches to the IMAGE elements to find the entry for index 1.
                        elementsByTagName = document2.GetElementsByTagName("IMAGE");
                        for (int j = 0; j < elementsByTagName.Count; j++)
                        {
                            // Compares the text of the first attribute, whatever its name, with
                            // "1" for exact equality, so "01" or "10" do not match. An IMAGE with
                            // no attributes makes Item(0) return null, and reading InnerText then
                            // throws into the outer catch.
                            if (elementsByTagName.Item(j).Attributes.Item(0).InnerText == "1")
                            {
                                // Every NAME element in the whole document is written in turn, so
                                // the label ends with the last one in document order.
                                elementsByTagName = document2.GetElementsByTagName("NAME");
                                for (int k = 0; k < elementsByTagName.Count; k++)
                                {
                                    // For a single NAME reading X the text becomes "1    -   X";
                                    // one digit plus four spaces gives the same width before the
                                    // dash as two digits plus three spaces on the later buttons.
                                    Edition_RB_1.Text = "1    -   " + elementsByTagName.Item(k).InnerText + "";
                                    // Enabling and showing happen inside the loop, so with no NAME
                                    // element the button is not enabled here; the DISPLAYNAME pass
                                    // below can still enable it.
                                    Edition_RB_1.Enabled = true;
                                    Edition_RB_1.Visible = true;
                                }
                                // The DISPLAYNAME pass has its own try, so a failure here is
                                // swallowed and the scan still continues with index 2 instead of
                                // ending in the outer catch.
                                try
                                {
                                    // When any DISPLAYNAME exists, it replaces the NAME text,
                                    // again keeping the last one in document order; with none, the
                                    // NAME label from above stays.
                                    elementsByTagName = document2.GetElementsByTagName("DISPLAYNAME");
                                    for (int n = 0; n < elementsByTagName.Count; n++)
                                    {
                                        Edition_RB_1.Text = "1    -   " + elementsByTagName.Item(n).InnerText + "";
                                        Edition_RB_1.Enabled = true;
                                        Edition_RB_1.Visible = true;
                                    }
                                }
                                catch (Exception exception4)
                                {
                                    // The message is only stored; control falls through to the
                                    // break below exactly as if the DISPLAYNAME pass had
                                    // succeeded.
                                    exception = exception4;
                                    str5 = "" + exception.Message + "";
                                }
                                // Stops at the first IMAGE whose first attribute matched; if none
                                // matched, the IMAGE loop simply runs out and the button is left
                                // as it was.
                                break;
                            }
                        }
                        // Leaves the MINOR loop after the first MINOR starting with "3", whether
                        // or not a matching IMAGE was found, so later MINOR elements are never
                        // examined.
                        break;
                    }
                    else
                    {
                        // Runs for each MINOR that fails the prefix test until a passing one is
                        // reached, and reloads the language file every time.
                        oXmlDoc = new XmlDocument();
                        // Throws into the outer catch if File_Language does not name a readable
                        // XML file, which ends the scan at this index.
                        oXmlDoc.Load("" + File_Language + "");
                        list2 = oXmlDoc.GetElementsByTagName("OpenFolderISO");
                        for (int m = 0; m < list2.Count; m++)
                        {
                            // Picks OpenFolderISO elements by the name of their first attribute,
                            // then reads the message from the fourth attribute by position, so
                            // attribute order in the language file matters. Several matches leave
                            // the last message, and no match leaves the label text unchanged. An
                            // element with fewer than four attributes makes Item(3) return null
                            // and throws into the outer catch.
                            if (list2.Item(m).Attributes.Item(0).Name == "Error01")
                            {
                                // With a matching element whose fourth attribute reads M, the
                                // label becomes "1    -   M".
                                Edition_RB_1.Text = "1    -   " + list2.Item(m).Attributes.Item(3).InnerText + "";
                            }
                        }
                        // The button is shown but cannot be selected; a later MINOR starting with
                        // "3" in the same output can still overwrite and enable it.
                        Edition_RB_1.Enabled = false;
                        Edition_RB_1.Visible = true;
                    }
                }
                // Removes the index 1 output before the next pass writes to the same path.
                File.Delete("" + Folder_Apps + "\\Edition.xml");
                // Second pass, identical in shape to the first but for image index 2; every lookup
                // below runs against the new output and writes only to Edition_RB_2.
                process.StartInfo.Arguments = ("/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + @"\sources\install.wim"" 2 > """ + Folder_Apps + "\\Edition.xml\"\"");
                process.Start();
                process.WaitForExit();
                // Load replaces the index 1 content of document2, so the MINOR test below sees
                // only the output for index 2.
                document2.Load("" + Folder_Apps + "\\Edition.xml");
                elementsByTagName = document2.GetElementsByTagName("MINOR");
                for (int i = 0; i < elementsByTagName.Count; i++)
                {
                    if (elementsByTagName.Item(i).InnerText.StartsWith("3"))
                    {
                        elementsByTagName = document2.GetElementsByTagName("IMAGE");
                        for (int j = 0; j < elementsByTagName.Count; j++)
                        {
                            // Needs an IMAGE whose first attribute reads exactly "2"; entries for
                            // other indexes in the same output are passed over.
                            if (elementsByTagName.Item(j).Attributes.Item(0).InnerText == "2")
                            {
                                elementsByTagName = document2.GetElementsByTagName("NAME");
                                for (int k = 0; k < elementsByTagName.Count; k++)
                                {
                                    // For a NAME reading X the label reads "2    -   X".
                                    Edition_RB_2.Text = "2    -   " + elementsByTagName.Item(k).InnerText + "";
                                    Edition_RB_2.Enabled = true;
                                    Edition_RB_2.Visible = true;
                                }
                                try
                                {
                                    elementsByTagName = document2.GetElementsByTagName("DISPLAYNAME");
                                    for (int n = 0; n < elementsByTagName.Count; n++)
                                    {
                                        Edition_RB_2.Text = "2    -   " + elementsByTagName.Item(n).InnerText + "";
                                        Edition_RB_2.Enabled = true;
                                        Edition_RB_2.Visible = true;
                                    }
                                }
                                catch (Exception exception5)
                                {
                                    // Stored in exception2 and str3; as with index 1, the pass
                                    // counts as finished and the scan goes on to index 3.
                                    exception2 = exception5;
                                    str3 = "" + exception2.Message + "";
                                }
                                break;
                            }
                        }
                        break;
                    }
                    else
                    {
                        // Here the language file goes into document4 and list3; a new document is
                        // created on each entry to this branch.
                        document4 = new XmlDocument();
                        document4.Load("" + File_Language + "");
                        list3 = document4.GetElementsByTagName("OpenFolderISO");
                        for (int m = 0; m < list3.Count; m++)
                        {
                            if (list3.Item(m).Attributes.Item(0).Name == "Error01")
                            {
                                Edition_RB_2.Text = "2    -   " + list3.Item(m).Attributes.Item(3).InnerText + "";
                            }
                        }
                        Edition_RB_2.Enabled = false;
                        Edition_RB_2.Visible = true;
                    }
                }
                // Cleans up the index 2 output; the next Start writes a fresh file at the same
                // path.
                File.Delete("" + Folder_Apps + "\\Edition.xml");
                // Third pass, for image index 3 and Edition_RB_3.
                process.StartInfo.Arguments = ("/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + @"\sources\install.wim"" 3 > """ + Folder_Apps + "\\Edition.xml\"\"");
                process.Start();
                process.WaitForExit();
                document2.Load("" + Folder_Apps + "\\Edition.xml");
                elementsByTagName = document2.GetElementsByTagName("MINOR");
                for (int i = 0; i < elementsByTagName.Count; i++)
                {
                    if (elementsByTagName.Item(i).InnerText.StartsWith("3"))
                    {
                        elementsByTagName = document2.GetElementsByTagName("IMAGE");
                        for (int j = 0; j < elementsByTagName.Count; j++)
                        {
                            // The "3" compared here is the image index and has no link to the "3"
                            // prefix tested on MINOR above.
                            if (elementsByTagName.Item(j).Attributes.Item(0).InnerText == "3")
                            {
                                elementsByTagName = document2.GetElementsByTagName("NAME");
                                for (int k = 0; k < elementsByTagName.Count; k++)
                                {
                                    Edition_RB_3.Text = "3    -   " + elementsByTagName.Item(k).InnerText + "";
                                    Edition_RB_3.Enabled = true;
                                    Edition_RB_3.Visible = true;
                                }
                                try
                                {
                                    elementsByTagName = document2.GetElementsByTagName("DISPLAYNAME");
                                    for (int n = 0; n < elementsByTagName.Count; n++)
                                    {
                                        Edition_RB_3.Text = "3    -   " + elementsByTagName.Item(n).InnerText + "";
                                        Edition_RB_3.Enabled = true;
                                        Edition_RB_3.Visible = true;
                                    }
                                }
                                catch (Exception exception6)
                                {
                                    // Overwrites exception from the index 1 catch and keeps the
                                    // message in str4; the scan then continues with index 4.
                                    exception = exception6;
                                    str4 = "" + exception.Message + "";
                                }
                                break;
                            }
                        }
                        break;
                    }
                    else
                    {
                        // document6 and list4 hold the language file for this pass.
                        document6 = new XmlDocument();
                        document6.Load("" + File_Language + "");
                        list4 = document6.GetElementsByTagName("OpenFolderISO");
                        for (int m = 0; m < list4.Count; m++)
                        {
                            if (list4.Item(m).Attributes.Item(0).Name == "Error01")
                            {
                                Edition_RB_3.Text = "3    -   " + list4.Item(m).Attributes.Item(3).InnerText + "";
                            }
                        }
                        Edition_RB_3.Enabled = false;
                        Edition_RB_3.Visible = true;
                    }
                }
                File.Delete("" + Folder_Apps + "\\Edition.xml");
                // Fourth pass, for image index 4 and Edition_RB_4.
                process.StartInfo.Arguments = ("/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + @"\sources\install.wim"" 4 > """ + Folder_Apps + "\\Edition.xml\"\"");
                process.Start();
                process.WaitForExit();
                document2.Load("" + Folder_Apps + "\\Edition.xml");
                elementsByTagName = document2.GetElementsByTagName("MINOR");
                for (int i = 0; i < elementsByTagName.Count; i++)
                {
                    if (elementsByTagName.Item(i).InnerText.StartsWith("3"))
                    {
                        elementsByTagName = document2.GetElementsByTagName("IMAGE");
                        for (int j = 0; j < elementsByTagName.Count; j++)
                        {
                            // Matches only an IMAGE whose first attribute reads "4".
                            if (elementsByTagName.Item(j).Attributes.Item(0).InnerText == "4")
                            {
                                elementsByTagName = document2.GetElementsByTagName("NAME");
                                for (int k = 0; k < elementsByTagName.Count; k++)
                                {
                                    Edition_RB_4.Text = "4    -   " + elementsByTagName.Item(k).InnerText + "";
                                    Edition_RB_4.Enabled = true;
                                    Edition_RB_4.Visible = true;
                                }
                                try
                                {
                                    elementsByTagName = document2.GetElementsByTagName("DISPLAYNAME");
                                    for (int n = 0; n < elementsByTagName.Count; n++)
                                    {
                                        Edition_RB_4.Text = "4    -   " + elementsByTagName.Item(n).InnerText + "";
                                        Edition_RB_4.Enabled = true;
                                        Edition_RB_4.Visible = true;
                                    }
                                }
                                catch (Exception exception7)
                                {
                                    // Reuses exception2 from index 2 and keeps the message in str2
                                    // before moving on to index 5.
                                    exception2 = exception7;
                                    str2 = "" + exception2.Message + "";
                                }
                                break;
                            }
                        }
                        break;
                    }
                    else
                    {
                        // Index 4 is the only pass that loads the language file into document8 and
                        // list5.
                        document8 = new XmlDocument();
                        document8.Load("" + File_Language + "");
                        list5 = document8.GetElementsByTagName("OpenFolderISO");
                        for (int m = 0; m < list5.Count; m++)
                        {
                            if (list5.Item(m).Attributes.Item(0).Name == "Error01")
                            {
                                Edition_RB_4.Text = "4    -   " + list5.Item(m).Attributes.Item(3).InnerText + "";
                            }
                        }
                        Edition_RB_4.Enabled = false;
                        Edition_RB_4.Visible = true;
                    }
                }
                File.Delete("" + Folder_Apps + "\\Edition.xml");
                // Fifth pass, for image index 5, the last index that also reads DISPLAYNAME.
                process.StartInfo.Arguments = ("/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + @"\sources\install.wim"" 5 > """ + Folder_Apps + "\\Edition.xml\"\"");
                process.Start();
                process.WaitForExit();
                document2.Load("" + Folder_Apps + "\\Edition.xml");
                elementsByTagName = document2.GetElementsByTagName("MINOR");
                for (int i = 0; i < elementsByTagName.Count; i++)
                {
                    if (elementsByTagName.Item(i).InnerText.StartsWith("3"))
                    {
                        elementsByTagName = document2.GetElementsByTagName("IMAGE");
                        for (int j = 0; j < elementsByTagName.Count; j++)
                        {
                            if (elementsByTagName.Item(j).Attributes.Item(0).InnerText == "5")
                            {
                                elementsByTagName = document2.GetElementsByTagName("NAME");
                                for (int k = 0; k < elementsByTagName.Count; k++)
                                {
                                    Edition_RB_5.Text = "5    -   " + elementsByTagName.Item(k).InnerText + "";
                                    Edition_RB_5.Enabled = true;
                                    Edition_RB_5.Visible = true;
                                }
                                try
                                {
                                    // Last DISPLAYNAME override in the method; buttons 6 to 20 are
                                    // labelled from NAME only.
                                    elementsByTagName = document2.GetElementsByTagName("DISPLAYNAME");
                                    for (int n = 0; n < elementsByTagName.Count; n++)
                                    {
                                        Edition_RB_5.Text = "5    -   " + elementsByTagName.Item(n).InnerText + "";
                                        Edition_RB_5.Enabled = true;
                                        Edition_RB_5.Visible = true;
                                    }
                                }
                                catch (Exception exception8)
                                {
                                    // Writes the message into str, the same local the outer catch
                                    // writes, then continues with index 6.
                                    exception = exception8;
                                    str = "" + exception.Message + "";
                                }
                                break;
                            }
                        }
                        break;
                    }
                    else
                    {
                        // oXmlDoc and list2 are assigned again here, holding a newly loaded
                        // language document.
                        oXmlDoc = new XmlDocument();
                        oXmlDoc.Load("" + File_Language + "");
                        list2 = oXmlDoc.GetElementsByTagName("OpenFolderISO");
                        for (int m = 0; m < list2.Count; m++)
                        {
                            if (list2.Item(m).Attributes.Item(0).Name == "Error01")
                            {
                                Edition_RB_5.Text = "5    -   " + list2.Item(m).Attributes.Item(3).InnerText + "";
                            }
                        }
                        Edition_RB_5.Enabled = false;
                        Edition_RB_5.Visible = true;
                    }
                }
                File.Delete("" + Folder_Apps + "\\Edition.xml");
                // Sixth pass, for image index 6 and Edition_RB_6.
                process.StartInfo.Arguments = ("/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + @"\sources\install.wim"" 6 > """ + Folder_Apps + "\\Edition.xml\"\"");
                process.Start();
                process.WaitForExit();
                document2.Load("" + Folder_Apps + "\\Edition.xml");
                elementsByTagName = document2.GetElementsByTagName("MINOR");
                for (int i = 0; i < elementsByTagName.Count; i++)
                {
                    if (elementsByTagName.Item(i).InnerText.StartsWith("3"))
                    {
                        elementsByTagName = document2.GetElementsByTagName("IMAGE");
                        for (int j = 0; j < elementsByTagName.Count; j++)
                        {
                            if (elementsByTagName.Item(j).Attributes.Item(0).InnerText == "6")
                            {
                                // From this index on there is no DISPLAYNAME step, so the label is
                                // the last NAME text, and any exception in the pass goes straight
                                // to the outer catch.
                                elementsByTagName = document2.GetElementsByTagName("NAME");
                                for (int k = 0; k < elementsByTagName.Count; k++)
                                {
                                    Edition_RB_6.Text = "6    -   " + elementsByTagName.Item(k).InnerText + "";
                                    Edition_RB_6.Enabled = true;
                                    Edition_RB_6.Visible = true;
                                }
                                // Without the inner try, this break directly follows the NAME loop
                                // and ends the IMAGE search.
                                break;
                            }
                        }
                        break;
                    }
                    else
                    {
                        // The language file goes into a new document held by document4 and list3.
                        document4 = new XmlDocument();
                        document4.Load("" + File_Language + "");
                        list3 = document4.GetElementsByTagName("OpenFolderISO");
                        for (int m = 0; m < list3.Count; m++)
                        {
                            if (list3.Item(m).Attributes.Item(0).Name == "Error01")
                            {
                                Edition_RB_6.Text = "6    -   " + list3.Item(m).Attributes.Item(3).InnerText + "";
                            }
                        }
                        Edition_RB_6.Enabled = false;
                        Edition_RB_6.Visible = true;
                    }
                }
                // Deletes the index 6 output before the form is resized.
                File.Delete("" + Folder_Apps + "\\Edition.xml");
                // 0x274 is 628, so the client area becomes 628 by 380 before index 7 is queried.
                // The resize comes before ImageX runs, so even if the index 7 pass throws, the
                // form is already this size; a scan that ended at index 6 or earlier leaves the
                // size unchanged.
                ClientSize = new Size(0x274, 380);
                // Seventh pass, for image index 7 and Edition_RB_7.
                process.StartInfo.Arguments = ("/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + @"\sources\install.wim"" 7 > """ + Folder_Apps + "\\Edition.xml\"\"");
                process.Start();
                process.WaitForExit();
                document2.Load("" + Folder_Apps + "\\Edition.xml");
                elementsByTagName = document2.GetElementsByTagName("MINOR");
                for (int i = 0; i < elementsByTagName.Count; i++)
                {
                    if (elementsByTagName.Item(i).InnerText.StartsWith("3"))
                    {
                        elementsByTagName = document2.GetElementsByTagName("IMAGE");
                        for (int j = 0; j < elementsByTagName.Count; j++)
                        {
                            // Requires the first attribute of an IMAGE to read exactly "7".
                            if (elementsByTagName.Item(j).Attributes.Item(0).InnerText == "7")
                            {
                                elementsByTagName = document2.GetElementsByTagName("NAME");
                                for (int k = 0; k < elementsByTagName.Count; k++)
                                {
                                    Edition_RB_7.Text = "7    -   " + elementsByTagName.Item(k).InnerText + "";
                                    Edition_RB_7.Enabled = true;
                                    Edition_RB_7.Visible = true;
                                }
                                break;
                            }
                        }
                        break;
                    }
                    else
                    {
                        // New language document in document6 and list4 for this pass.
                        document6 = new XmlDocument();
                        document6.Load("" + File_Language + "");
                        list4 = document6.GetElementsByTagName("OpenFolderISO");
                        for (int m = 0; m < list4.Count; m++)
                        {
                            if (list4.Item(m).Attributes.Item(0).Name == "Error01")
                            {
                                Edition_RB_7.Text = "7    -   " + list4.Item(m).Attributes.Item(3).InnerText + "";
                            }
                        }
                        Edition_RB_7.Enabled = false;
                        Edition_RB_7.Visible = true;
                    }
                }
                File.Delete("" + Folder_Apps + "\\Edition.xml");
                // Eighth pass, for image index 8 and Edition_RB_8.
                process.StartInfo.Arguments = ("/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + @"\sources\install.wim"" 8 > """ + Folder_Apps + "\\Edition.xml\"\"");
                process.Start();
                process.WaitForExit();
                document2.Load("" + Folder_Apps + "\\Edition.xml");
                elementsByTagName = document2.GetElementsByTagName("MINOR");
                for (int i = 0; i < elementsByTagName.Count; i++)
                {
                    if (elementsByTagName.Item(i).InnerText.StartsWith("3"))
                    {
                        elementsByTagName = document2.GetElementsByTagName("IMAGE");
                        for (int j = 0; j < elementsByTagName.Count; j++)
                        {
                            // Requires the first attribute of an IMAGE to read exactly "8".
                            if (elementsByTagName.Item(j).Attributes.Item(0).InnerText == "8")
                            {
                                elementsByTagName = document2.GetElementsByTagName("NAME");
                                for (int k = 0; k < elementsByTagName.Count; k++)
                                {
                                    Edition_RB_8.Text = "8    -   " + elementsByTagName.Item(k).InnerText + "";
                                    Edition_RB_8.Enabled = true;
                                    Edition_RB_8.Visible = true;
                                }
                                break;
                            }
                        }
                        break;
                    }
                    else
                    {
                        // New language document in oXmlDoc and list2 for this pass.
                        oXmlDoc = new XmlDocument();
                        oXmlDoc.Load("" + File_Language + "");
                        list2 = oXmlDoc.GetElementsByTagName("OpenFolderISO");
                        for (int m = 0; m < list2.Count; m++)
                        {
                            if (list2.Item(m).Attributes.Item(0).Name == "Error01")
                            {
                                Edition_RB_8.Text = "8    -   " + list2.Item(m).Attributes.Item(3).InnerText + "";
                            }
                        }
                        Edition_RB_8.Enabled = false;
                        Edition_RB_8.Visible = true;
                    }
                }
                File.Delete("" + Folder_Apps + "\\Edition.xml");
                // Ninth pass, for image index 9 and Edition_RB_9.
                process.StartInfo.Arguments = ("/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + @"\sources\install.wim"" 9 > """ + Folder_Apps + "\\Edition.xml\"\"");
                process.Start();
                process.WaitForExit();
                document2.Load("" + Folder_Apps + "\\Edition.xml");
                elementsByTagName = document2.GetElementsByTagName("MINOR");
                for (int i = 0; i < elementsByTagName.Count; i++)
                {
                    if (elementsByTagName.Item(i).InnerText.StartsWith("3"))
                    {
                        elementsByTagName = document2.GetElementsByTagName("IMAGE");
                        for (int j = 0; j < elementsByTagName.Count; j++)
                        {
                            // Requires the first attribute of an IMAGE to read exactly "9".
                            if (elementsByTagName.Item(j).Attributes.Item(0).InnerText == "9")
                            {
                                elementsByTagName = document2.GetElementsByTagName("NAME");
                                for (int k = 0; k < elementsByTagName.Count; k++)
                                {
                                    Edition_RB_9.Text = "9    -   " + elementsByTagName.Item(k).InnerText + "";
                                    Edition_RB_9.Enabled = true;
                                    Edition_RB_9.Visible = true;
                                }
                                break;
                            }
                        }
                        break;
                    }
                    else
                    {
                        // New language document in document4 and list3 for this pass.
                        document4 = new XmlDocument();
                        document4.Load("" + File_Language + "");
                        list3 = document4.GetElementsByTagName("OpenFolderISO");
                        for (int m = 0; m < list3.Count; m++)
                        {
                            if (list3.Item(m).Attributes.Item(0).Name == "Error01")
                            {
                                Edition_RB_9.Text = "9    -   " + list3.Item(m).Attributes.Item(3).InnerText + "";
                            }
                        }
                        Edition_RB_9.Enabled = false;
                        Edition_RB_9.Visible = true;
                    }
                }
                File.Delete("" + Folder_Apps + "\\Edition.xml");
                // Tenth pass, for image index 10 and Edition_RB_10, the first two-digit index in
                // the command.
                process.StartInfo.Arguments = ("/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + @"\sources\install.wim"" 10 > """ + Folder_Apps + "\\Edition.xml\"\"");
                process.Start();
                process.WaitForExit();
                document2.Load("" + Folder_Apps + "\\Edition.xml");
                elementsByTagName = document2.GetElementsByTagName("MINOR");
                for (int i = 0; i < elementsByTagName.Count; i++)
                {
                    if (elementsByTagName.Item(i).InnerText.StartsWith("3"))
                    {
                        elementsByTagName = document2.GetElementsByTagName("IMAGE");
                        for (int j = 0; j < elementsByTagName.Count; j++)
                        {
                            // "10" must match the whole attribute text, so an IMAGE whose first
                            // attribute reads "1" is not taken here.
                            if (elementsByTagName.Item(j).Attributes.Item(0).InnerText == "10")
                            {
                                elementsByTagName = document2.GetElementsByTagName("NAME");
                                for (int k = 0; k < elementsByTagName.Count; k++)
                                {
                                    // Two digits plus three spaces keep the dash in the same
                                    // column as the one-digit labels, as in "10   -   X" for a
                                    // NAME of X.
                                    Edition_RB_10.Text = "10   -   " + elementsByTagName.Item(k).InnerText + "";
                                    Edition_RB_10.Enabled = true;
                                    Edition_RB_10.Visible = true;
                                }
                                break;
                            }
                        }
                        break;
                    }
                    else
                    {
                        // New language document in document6 and list4 for this pass.
                        document6 = new XmlDocument();
                        document6.Load("" + File_Language + "");
                        list4 = document6.GetElementsByTagName("OpenFolderISO");
                        for (int m = 0; m < list4.Count; m++)
                        {
                            if (list4.Item(m).Attributes.Item(0).Name == "Error01")
                            {
                                Edition_RB_10.Text = "10    -   " + list4.Item(m).Attributes.Item(3).InnerText + "";
                            }
                        }
                        Edition_RB_10.Enabled = false;
                        Edition_RB_10.Visible = true;
                    }
                }
                // Deletes the index 10 output before the second resize.
                File.Delete("" + Folder_Apps + "\\Edition.xml");
                // Grows the client area to 628 by 620 before index 11. As with the earlier resize,
                // this happens even if the index 11 pass then throws.
                ClientSize = new Size(0x274, 620);
                // Eleventh pass, for image index 11 and Edition_RB_11.
                process.StartInfo.Arguments = ("/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + @"\sources\install.wim"" 11 > """ + Folder_Apps + "\\Edition.xml\"\"");
                process.Start();
                process.WaitForExit();
                document2.Load("" + Folder_Apps + "\\Edition.xml");
                elementsByTagName = document2.GetElementsByTagName("MINOR");
                for (int i = 0; i < elementsByTagName.Count; i++)
                {
                    if (elementsByTagName.Item(i).InnerText.StartsWith("3"))
                    {
                        elementsByTagName = document2.GetElementsByTagName("IMAGE");
                        for (int j = 0; j < elementsByTagName.Count; j++)
                        {
                            // Requires the first attribute of an IMAGE to read exactly "11".
                            if (elementsByTagName.Item(j).Attributes.Item(0).InnerText == "11")
                            {
                                elementsByTagName = document2.GetElementsByTagName("NAME");
                                for (int k = 0; k < elementsByTagName.Count; k++)
                                {
                                    Edition_RB_11.Text = "11   -   " + elementsByTagName.Item(k).InnerText + "";
                                    Edition_RB_11.Enabled = true;
                                    Edition_RB_11.Visible = true;
                                }
                                break;
                            }
                        }
                        break;
                    }
                    else
                    {
                        // New language document in oXmlDoc and list2 for this pass.
                        oXmlDoc = new XmlDocument();
                        oXmlDoc.Load("" + File_Language + "");
                        list2 = oXmlDoc.GetElementsByTagName("OpenFolderISO");
                        for (int m = 0; m < list2.Count; m++)
                        {
                            if (list2.Item(m).Attributes.Item(0).Name == "Error01")
                            {
                                Edition_RB_11.Text = "11    -   " + list2.Item(m).Attributes.Item(3).InnerText + "";
                            }
                        }
                        Edition_RB_11.Enabled = false;
                        Edition_RB_11.Visible = true;
                    }
                }
                File.Delete("" + Folder_Apps + "\\Edition.xml");
                // Twelfth pass, for image index 12 and Edition_RB_12.
                process.StartInfo.Arguments = ("/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + @"\sources\install.wim"" 12 > """ + Folder_Apps + "\\Edition.xml\"\"");
                process.Start();
                process.WaitForExit();
                document2.Load("" + Folder_Apps + "\\Edition.xml");
                elementsByTagName = document2.GetElementsByTagName("MINOR");
                for (int i = 0; i < elementsByTagName.Count; i++)
                {
                    if (elementsByTagName.Item(i).InnerText.StartsWith("3"))
                    {
                        elementsByTagName = document2.GetElementsByTagName("IMAGE");
                        for (int j = 0; j < elementsByTagName.Count; j++)
                        {
                            // Requires the first attribute of an IMAGE to read exactly "12".
                            if (elementsByTagName.Item(j).Attributes.Item(0).InnerText == "12")
                            {
                                elementsByTagName = document2.GetElementsByTagName("NAME");
                                for (int k = 0; k < elementsByTagName.Count; k++)
                                {
                                    Edition_RB_12.Text = "12   -   " + elementsByTagName.Item(k).InnerText + "";
                                    Edition_RB_12.Enabled = true;
                                    Edition_RB_12.Visible = true;
                                }
                                break;
                            }
                        }
                        break;
                    }
                    else
                    {
                        // New language document in document4 and list3 for this pass.
                        document4 = new XmlDocument();
                        document4.Load("" + File_Language + "");
                        list3 = document4.GetElementsByTagName("OpenFolderISO");
                        for (int m = 0; m < list3.Count; m++)
                        {
                            if (list3.Item(m).Attributes.Item(0).Name == "Error01")
                            {
                                Edition_RB_12.Text = "12    -   " + list3.Item(m).Attributes.Item(3).InnerText + "";
                            }
                        }
                        Edition_RB_12.Enabled = false;
                        Edition_RB_12.Visible = true;
                    }
                }
                File.Delete("" + Folder_Apps + "\\Edition.xml");
                // Thirteenth pass, for image index 13 and Edition_RB_13.
                process.StartInfo.Arguments = ("/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + @"\sources\install.wim"" 13 > """ + Folder_Apps + "\\Edition.xml\"\"");
                process.Start();
                process.WaitForExit();
                document2.Load("" + Folder_Apps + "\\Edition.xml");
                elementsByTagName = document2.GetElementsByTagName("MINOR");
                for (int i = 0; i < elementsByTagName.Count; i++)
                {
                    if (elementsByTagName.Item(i).InnerText.StartsWith("3"))
                    {
                        elementsByTagName = document2.GetElementsByTagName("IMAGE");
                        for (int j = 0; j < elementsByTagName.Count; j++)
                        {
                            // Requires the first attribute of an IMAGE to read exactly "13".
                            if (elementsByTagName.Item(j).Attributes.Item(0).InnerText == "13")
                            {
                                elementsByTagName = document2.GetElementsByTagName("NAME");
                                for (int k = 0; k < elementsByTagName.Count; k++)
                                {
                                    Edition_RB_13.Text = "13   -   " + elementsByTagName.Item(k).InnerText + "";
                                    Edition_RB_13.Enabled = true;
                                    Edition_RB_13.Visible = true;
                                }
                                break;
                            }
                        }
                        break;
                    }
                    else
                    {
                        // New language document in document6 and list4 for this pass.
                        document6 = new XmlDocument();
                        document6.Load("" + File_Language + "");
                        list4 = document6.GetElementsByTagName("OpenFolderISO");
                        for (int m = 0; m < list4.Count; m++)
                        {
                            if (list4.Item(m).Attributes.Item(0).Name == "Error01")
                            {
                                Edition_RB_13.Text = "13    -   " + list4.Item(m).Attributes.Item(3).InnerText + "";
                            }
                        }
                        Edition_RB_13.Enabled = false;
                        Edition_RB_13.Visible = true;
                    }
                }
                File.Delete("" + Folder_Apps + "\\Edition.xml");
                // Fourteenth pass, for image index 14 and Edition_RB_14.
                process.StartInfo.Arguments = ("/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + @"\sources\install.wim"" 14 > """ + Folder_Apps + "\\Edition.xml\"\"");
                process.Start();
                process.WaitForExit();
                document2.Load("" + Folder_Apps + "\\Edition.xml");
                elementsByTagName = document2.GetElementsByTagName("MINOR");
                for (int i = 0; i < elementsByTagName.Count; i++)
                {
                    if (elementsByTagName.Item(i).InnerText.StartsWith("3"))
                    {
                        elementsByTagName = document2.GetElementsByTagName("IMAGE");
                        for (int j = 0; j < elementsByTagName.Count; j++)
                        {
                            // Requires the first attribute of an IMAGE to read exactly "14".
                            if (elementsByTagName.Item(j).Attributes.Item(0).InnerText == "14")
                            {
                                elementsByTagName = document2.GetElementsByTagName("NAME");
                                for (int k = 0; k < elementsByTagName.Count; k++)
                                {
                                    Edition_RB_14.Text = "14   -   " + elementsByTagName.Item(k).InnerText + "";
                                    Edition_RB_14.Enabled = true;
                                    Edition_RB_14.Visible = true;
                                }
                                break;
                            }
                        }
                        break;
                    }
                    else
                    {
                        // New language document in oXmlDoc and list2 for this pass.
                        oXmlDoc = new XmlDocument();
                        oXmlDoc.Load("" + File_Language + "");
                        list2 = oXmlDoc.GetElementsByTagName("OpenFolderISO");
                        for (int m = 0; m < list2.Count; m++)
                        {
                            if (list2.Item(m).Attributes.Item(0).Name == "Error01")
                            {
                                Edition_RB_14.Text = "14    -   " + list2.Item(m).Attributes.Item(3).InnerText + "";
                            }
                        }
                        Edition_RB_14.Enabled = false;
                        Edition_RB_14.Visible = true;
                    }
                }
                File.Delete("" + Folder_Apps + "\\Edition.xml");
                // Fifteenth pass, for image index 15 and Edition_RB_15.
                process.StartInfo.Arguments = ("/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + @"\sources\install.wim"" 15 > """ + Folder_Apps + "\\Edition.xml\"\"");
                process.Start();
                process.WaitForExit();
                document2.Load("" + Folder_Apps + "\\Edition.xml");
                elementsByTagName = document2.GetElementsByTagName("MINOR");
                for (int i = 0; i < elementsByTagName.Count; i++)
                {
                    if (elementsByTagName.Item(i).InnerText.StartsWith("3"))
                    {
                        elementsByTagName = document2.GetElementsByTagName("IMAGE");
                        for (int j = 0; j < elementsByTagName.Count; j++)
                        {
                            // Requires the first attribute of an IMAGE to read exactly "15".
                            if (elementsByTagName.Item(j).Attributes.Item(0).InnerText == "15")
                            {
                                elementsByTagName = document2.GetElementsByTagName("NAME");
                                for (int k = 0; k < elementsByTagName.Count; k++)
                                {
                                    Edition_RB_15.Text = "15   -   " + elementsByTagName.Item(k).InnerText + "";
                                    Edition_RB_15.Enabled = true;
                                    Edition_RB_15.Visible = true;
                                }
                                break;
                            }
                        }
                        break;
                    }
                    else
                    {
                        // New language document in document4 and list3 for this pass.
                        document4 = new XmlDocument();
                        document4.Load("" + File_Language + "");
                        list3 = document4.GetElementsByTagName("OpenFolderISO");
                        for (int m = 0; m < list3.Count; m++)
                        {
                            if (list3.Item(m).Attributes.Item(0).Name == "Error01")
                            {
                                Edition_RB_15.Text = "15    -   " + list3.Item(m).Attributes.Item(3).InnerText + "";
                            }
                        }
                        Edition_RB_15.Enabled = false;
                        Edition_RB_15.Visible = true;
                    }
                }
                File.Delete("" + Folder_Apps + "\\Edition.xml");
                // Sixteenth pass, for image index 16 and Edition_RB_16.
                process.StartInfo.Arguments = ("/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + @"\sources\install.wim"" 16 > """ + Folder_Apps + "\\Edition.xml\"\"");
                process.Start();
                process.WaitForExit();
                document2.Load("" + Folder_Apps + "\\Edition.xml");
                elementsByTagName = document2.GetElementsByTagName("MINOR");
                for (int i = 0; i < elementsByTagName.Count; i++)
                {
                    if (elementsByTagName.Item(i).InnerText.StartsWith("3"))
                    {
                        elementsByTagName = document2.GetElementsByTagName("IMAGE");
                        for (int j = 0; j < elementsByTagName.Count; j++)
                        {
                            // Requires the first attribute of an IMAGE to read exactly "16".
                            if (elementsByTagName.Item(j).Attributes.Item(0).InnerText == "16")
                            {
                                elementsByTagName = document2.GetElementsByTagName("NAME");
                                for (int k = 0; k < elementsByTagName.Count; k++)
                                {
                                    Edition_RB_16.Text = "16   -   " + elementsByTagName.Item(k).InnerText + "";
                                    Edition_RB_16.Enabled = true;
                                    Edition_RB_16.Visible = true;
                                }
                                break;
                            }
                        }
                        break;
                    }
                    else
                    {
                        // New language document in document6 and list4 for this pass.
                        document6 = new XmlDocument();
                        document6.Load("" + File_Language + "");
                        list4 = document6.GetElementsByTagName("OpenFolderISO");
                        for (int m = 0; m < list4.Count; m++)
                        {
                            if (list4.Item(m).Attributes.Item(0).Name == "Error01")
                            {
                                Edition_RB_16.Text = "16    -   " + list4.Item(m).Attributes.Item(3).InnerText + "";
                            }
                        }
                        Edition_RB_16.Enabled = false;
                        Edition_RB_16.Visible = true;
                    }
                }
                File.Delete("" + Folder_Apps + "\\Edition.xml");
                // Seventeenth pass, for image index 17 and Edition_RB_17.
                process.StartInfo.Arguments = ("/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + @"\sources\install.wim"" 17 > """ + Folder_Apps + "\\Edition.xml\"\"");
                process.Start();
                process.WaitForExit();
                document2.Load("" + Folder_Apps + "\\Edition.xml");
                elementsByTagName = document2.GetElementsByTagName("MINOR");
                for (int i = 0; i < elementsByTagName.Count; i++)
                {
                    if (elementsByTagName.Item(i).InnerText.StartsWith("3"))
                    {
                        elementsByTagName = document2.GetElementsByTagName("IMAGE");
                        for (int j = 0; j < elementsByTagName.Count; j++)
                        {
                            // Requires the first attribute of an IMAGE to read exactly "17".
                            if (elementsByTagName.Item(j).Attributes.Item(0).InnerText == "17")
                            {
                                elementsByTagName = document2.GetElementsByTagName("NAME");
                                for (int k = 0; k < elementsByTagName.Count; k++)
                                {
                                    Edition_RB_17.Text = "17   -   " + elementsByTagName.Item(k).InnerText + "";
                                    Edition_RB_17.Enabled = true;
                                    Edition_RB_17.Visible = true;
                                }
                                break;
                            }
                        }
                        break;
                    }
                    else
                    {
                        // New language document in oXmlDoc and list2 for this pass.
                        oXmlDoc = new XmlDocument();
                        oXmlDoc.Load("" + File_Language + "");
                        list2 = oXmlDoc.GetElementsByTagName("OpenFolderISO");
                        for (int m = 0; m < list2.Count; m++)
                        {
                            if (list2.Item(m).Attributes.Item(0).Name == "Error01")
                            {
                                Edition_RB_17.Text = "17    -   " + list2.Item(m).Attributes.Item(3).InnerText + "";
                            }
                        }
                        Edition_RB_17.Enabled = false;
                        Edition_RB_17.Visible = true;
                    }
                }
                File.Delete("" + Folder_Apps + "\\Edition.xml");
                // Eighteenth pass, for image index 18 and Edition_RB_18.
                process.StartInfo.Arguments = ("/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + @"\sources\install.wim"" 18 > """ + Folder_Apps + "\\Edition.xml\"\"");
                process.Start();
                process.WaitForExit();
                document2.Load("" + Folder_Apps + "\\Edition.xml");
                elementsByTagName = document2.GetElementsByTagName("MINOR");
                for (int i = 0; i < elementsByTagName.Count; i++)
                {
                    if (elementsByTagName.Item(i).InnerText.StartsWith("3"))
                    {
                        elementsByTagName = document2.GetElementsByTagName("IMAGE");
                        for (int j = 0; j < elementsByTagName.Count; j++)
                        {
                            // Requires the first attribute of an IMAGE to read exactly "18".
                            if (elementsByTagName.Item(j).Attributes.Item(0).InnerText == "18")
                            {
                                elementsByTagName = document2.GetElementsByTagName("NAME");
                                for (int k = 0; k < elementsByTagName.Count; k++)
                                {
                                    Edition_RB_18.Text = "18   -   " + elementsByTagName.Item(k).InnerText + "";
                                    Edition_RB_18.Enabled = true;
                                    Edition_RB_18.Visible = true;
                                }
                                break;
                            }
                        }
                        break;
                    }
                    else
                    {
                        // New language document in document4 and list3 for this pass.
                        document4 = new XmlDocument();
                        document4.Load("" + File_Language + "");
                        list3 = document4.GetElementsByTagName("OpenFolderISO");
                        for (int m = 0; m < list3.Count; m++)
                        {
                            if (list3.Item(m).Attributes.Item(0).Name == "Error01")
                            {
                                Edition_RB_18.Text = "18    -   " + list3.Item(m).Attributes.Item(3).InnerText + "";
                            }
                        }
                        Edition_RB_18.Enabled = false;
                        Edition_RB_18.Visible = true;
                    }
                }
                File.Delete("" + Folder_Apps + "\\Edition.xml");
                // Nineteenth pass, for image index 19 and Edition_RB_19.
                process.StartInfo.Arguments = ("/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + @"\sources\install.wim"" 19 > """ + Folder_Apps + "\\Edition.xml\"\"");
                process.Start();
                process.WaitForExit();
                document2.Load("" + Folder_Apps + "\\Edition.xml");
                elementsByTagName = document2.GetElementsByTagName("MINOR");
                for (int i = 0; i < elementsByTagName.Count; i++)
                {
                    if (elementsByTagName.Item(i).InnerText.StartsWith("3"))
                    {
                        elementsByTagName = document2.GetElementsByTagName("IMAGE");
                        for (int j = 0; j < elementsByTagName.Count; j++)
                        {
                            // Requires the first attribute of an IMAGE to read exactly "19".
                            if (elementsByTagName.Item(j).Attributes.Item(0).InnerText == "19")
                            {
                                elementsByTagName = document2.GetElementsByTagName("NAME");
                                for (int k = 0; k < elementsByTagName.Count; k++)
                                {
                                    Edition_RB_19.Text = "19   -   " + elementsByTagName.Item(k).InnerText + "";
                                    Edition_RB_19.Enabled = true;
                                    Edition_RB_19.Visible = true;
                                }
                                break;
                            }
                        }
                        break;
                    }
                    else
                    {
                        // New language document in oXmlDoc and list2 for this pass.
                        oXmlDoc = new XmlDocument();
                        oXmlDoc.Load("" + File_Language + "");
                        list2 = oXmlDoc.GetElementsByTagName("OpenFolderISO");
                        for (int m = 0; m < list2.Count; m++)
                        {
                            if (list2.Item(m).Attributes.Item(0).Name == "Error01")
                            {
                                Edition_RB_19.Text = "19    -   " + list2.Item(m).Attributes.Item(3).InnerText + "";
                            }
                        }
                        Edition_RB_19.Enabled = false;
                        Edition_RB_19.Visible = true;
                    }
                }
                File.Delete("" + Folder_Apps + "\\Edition.xml");
                // Twentieth and last pass, for image index 20 and Edition_RB_20; no higher index
                // is ever queried, whatever the image holds.
                process.StartInfo.Arguments = ("/C \"\"" + Folder_Apps + "\\ImageX.exe\" /xml /info \"" + Folder_Extract + @"\sources\install.wim"" 20 > """ + Folder_Apps + "\\Edition.xml\"\"");
                process.Start();
                process.WaitForExit();
                document2.Load("" + Folder_Apps + "\\Edition.xml");
                elementsByTagName = document2.GetElementsByTagName("MINOR");
                for (int i = 0; i < elementsByTagName.Count; i++)
                {
                    if (elementsByTagName.Item(i).InnerText.StartsWith("3"))
                    {
                        elementsByTagName = document2.GetElementsByTagName("IMAGE");
                        for (int j = 0; j < elementsByTagName.Count; j++)
                        {
                            // Requires the first attribute of an IMAGE to read exactly "20".
                            if (elementsByTagName.Item(j).Attributes.Item(0).InnerText == "20")
                            {
                                elementsByTagName = document2.GetElementsByTagName("NAME");
                                for (int k = 0; k < elementsByTagName.Count; k++)
                                {
                                    Edition_RB_20.Text = "20   -   " + elementsByTagName.Item(k).InnerText + "";
                                    Edition_RB_20.Enabled = true;
                                    Edition_RB_20.Visible = true;
                                }
                                break;
                            }
                        }
                        break;
                    }
                    else
                    {
                        // New language document in document6 and list4 for this pass.
                        document6 = new XmlDocument();
                        document6.Load("" + File_Language + "");
                        list4 = document6.GetElementsByTagName("OpenFolderISO");
                        for (int m = 0; m < list4.Count; m++)
                        {
                            if (list4.Item(m).Attributes.Item(0).Name == "Error01")
                            {
                                Edition_RB_20.Text = "20    -   " + list4.Item(m).Attributes.Item(3).InnerText + "";
                            }
                        }
                        Edition_RB_20.Enabled = false;
                        Edition_RB_20.Visible = true;
                    }
                }
                // Final cleanup; the method ends here when all twenty passes finish without an
                // exception.
                File.Delete("" + Folder_Apps + "\\Edition.xml");
            }
            catch (Exception exception9)
            {
                // Reached from any failure outside the inner DISPLAYNAME blocks: cmd not starting,
                // Edition.xml or the language file not loading, or a null attribute read. Buttons
                // for indexes not yet reached keep their earlier state.
                Exception exception1 = exception9;
                // Keeps only the message in str, overwriting any value stored there by the index 5
                // inner catch.
                str = "" + exception1.Message + "";
                // Removes the output of the pass that failed; File.Delete does not throw when the
                // file was never created.
                File.Delete("" + Folder_Apps + "\\Edition.xml");
            }
        }
    }
}
