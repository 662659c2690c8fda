/*
 * Provides the mouse-over help text, the folder pickers and one checkbox toggle for the system tab
 * of the remover form. Each hover handler loads the XML language file named by File_Language and
 * looks for a Tips element whose first attribute matches a fixed key. When it finds one, it shows
 * that element's second and third attributes in the Informations and Informations_Text labels;
 * otherwise it falls back to the Remover element's text. Each leave handler reloads the file and
 * restores the Remover text. The Open handlers show a folder dialog and copy the confirmed path
 * into the matching text box.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Xml.XPath;
using System.Xml.Xsl;
namespace BelraTro
{
    public partial class Form_Remover : Form
    {
        /// <summary>
        /// Shows the Pictures tip while the pointer rests on its control. Tips elements are matched
        /// by the text of their first attribute, not by its name, so the key must be spelled
        /// exactly as "Folders - Pictures" in the language file, including spaces and case.
        /// </summary>
        private void Remover_Panel_System_Tab_UserFolders_Pictures_MouseHover(object sender, EventArgs e)
        {
            XmlDocument xmldoc = null;
            XmlNodeList languageNodes = null;
            // A string used as a flag: "0" means no matching tip was shown, and "1" means one was.
            // Only the comparison against "0" after the loop reads it.
            string tipFound = "0";
            xmldoc = new XmlDocument();
            // With a null resolver, the load does not fetch external DTDs or entities that the
            // file refers to.
            xmldoc.XmlResolver = null;
            // The file is read again from disk on every hover, so the text follows whatever path
            // File_Language holds at that moment, and edits to the file show up without a restart.
            xmldoc.Load("" + File_Language + "");
            // GetElementsByTagName matches at any depth in the document, so a Tips element is
            // found wherever it sits. An empty result skips the loop and leads straight to the
            // fallback.
            languageNodes = xmldoc.GetElementsByTagName("Tips");
            // The loop does not stop at the first match. If several Tips elements carry the same
            // key, each one overwrites the labels, and the last in document order is the one left
            // on screen.
            for (int i = 0; i < languageNodes.Count; i++)
            {
                // Indexing by position assumes every Tips element has its key as the first
                // attribute, followed by at least two more attributes holding the heading and the
                // body text.
                if (languageNodes[i].Attributes[0].InnerText == "Folders - Pictures")
                {
                    Informations.Text = "" + languageNodes[i].Attributes[1].InnerText + "";
                    Informations_Text.Text = "" + languageNodes[i].Attributes[2].InnerText + "";
                    tipFound = "1";
                }
            }
            // Reached only when no Tips element had the Pictures key. The labels then get the
            // form's default Remover text instead of keeping whatever was shown before.
            if (tipFound == "0")
            {
                languageNodes = xmldoc.GetElementsByTagName("Remover");
                for (int i = 0; i < languageNodes.Count; i++)
                {
                    // Here the test is on the attribute's name, not its value. A Remover element
                    // qualifies when its first attribute is named "Informations", and that
                    // attribute's value becomes the heading.
                    if (languageNodes[i].Attributes[0].Name == "Informations")
                    {
                        Informations.Text = "" + languageNodes[i].Attributes[0].InnerText + "";
                        Informations_Text.Text = "" + languageNodes[i].Attributes[2].InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Restores the default text when the pointer leaves the Pictures control, so a tip shown
        /// by the hover handler does not stay on screen. It reads the file again instead of caching
        /// the earlier result.
        /// </summary>
        private void Remover_Panel_System_Tab_UserFolders_Pictures_MouseLeave(object sender, EventArgs e)
        {
            XmlDocument xmldoc = null;
            XmlNodeList languageNodes = null;
            xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.Load("" + File_Language + "");
            // Only Remover elements are searched here; Tips entries are ignored. A qualifying
            // element's first attribute supplies the heading and its second attribute supplies the
            // body.
            languageNodes = xmldoc.GetElementsByTagName("Remover");
            for (int i = 0; i < languageNodes.Count; i++)
            {
                // If no Remover element has a first attribute named "Informations", neither label
                // is changed and the tip text from the hover stays visible.
                if (languageNodes[i].Attributes[0].Name == "Informations")
                {
                    Informations.Text = "" + languageNodes[i].Attributes[0].InnerText + "";
                    Informations_Text.Text = "" + languageNodes[i].Attributes[1].InnerText + "";
                }
            }
        }

        /// <summary>
        /// Same lookup as the Pictures hover, but keyed on "Folders - Videos". When the key is
        /// missing from the language file, the Remover fallback runs instead.
        /// </summary>
        private void Remover_Panel_System_Tab_UserFolders_Videos_MouseHover(object sender, EventArgs e)
        {
            XmlDocument xmldoc = null;
            XmlNodeList languageNodes = null;
            string tipFound = "0";
            xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.Load("" + File_Language + "");
            languageNodes = xmldoc.GetElementsByTagName("Tips");
            for (int i = 0; i < languageNodes.Count; i++)
            {
                // The comparison is ordinal and case-sensitive; a language file that writes
                // "Folders - videos" would not match and would get the fallback text.
                if (languageNodes[i].Attributes[0].InnerText == "Folders - Videos")
                {
                    Informations.Text = "" + languageNodes[i].Attributes[1].InnerText + "";
                    Informations_Text.Text = "" + languageNodes[i].Attributes[2].InnerText + "";
                    tipFound = "1";
                }
            }
            // The flag is reset to "0" at the start of each call, so a tip found on an earlier
            // hover has no effect on this one.
            if (tipFound == "0")
            {
                languageNodes = xmldoc.GetElementsByTagName("Remover");
                for (int i = 0; i < languageNodes.Count; i++)
                {
                    if (languageNodes[i].Attributes[0].Name == "Informations")
                    {
                        Informations.Text = "" + languageNodes[i].Attributes[0].InnerText + "";
                        Informations_Text.Text = "" + languageNodes[i].Attributes[2].InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Returns the labels to the Remover defaults when the pointer leaves the Videos control.
        /// </summary>
        private void Remover_Panel_System_Tab_UserFolders_Videos_MouseLeave(object sender, EventArgs e)
        {
            XmlDocument xmldoc = null;
            XmlNodeList languageNodes = null;
            xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.Load("" + File_Language + "");
            languageNodes = xmldoc.GetElementsByTagName("Remover");
            for (int i = 0; i < languageNodes.Count; i++)
            {
                // When several Remover elements qualify, each overwrites the labels and the last
                // one wins.
                if (languageNodes[i].Attributes[0].Name == "Informations")
                {
                    Informations.Text = "" + languageNodes[i].Attributes[0].InnerText + "";
                    Informations_Text.Text = "" + languageNodes[i].Attributes[1].InnerText + "";
                }
            }
        }

        /// <summary>
        /// Hover help for the Saved Games control, keyed on "Folders - Saved Games". The key
        /// includes the space between the two words.
        /// </summary>
        private void Remover_Panel_System_Tab_UserFolders_SavedGames_MouseHover(object sender, EventArgs e)
        {
            XmlDocument xmldoc = null;
            XmlNodeList languageNodes = null;
            string tipFound = "0";
            xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.Load("" + File_Language + "");
            languageNodes = xmldoc.GetElementsByTagName("Tips");
            for (int i = 0; i < languageNodes.Count; i++)
            {
                // For example, a Tips element whose attributes are key "Folders - Saved Games",
                // then a heading, then a body would put that heading in Informations and that body
                // in Informations_Text.
                if (languageNodes[i].Attributes[0].InnerText == "Folders - Saved Games")
                {
                    Informations.Text = "" + languageNodes[i].Attributes[1].InnerText + "";
                    Informations_Text.Text = "" + languageNodes[i].Attributes[2].InnerText + "";
                    tipFound = "1";
                }
            }
            // The fallback reloads nothing; it searches the same XmlDocument already loaded above
            // for Remover elements.
            if (tipFound == "0")
            {
                languageNodes = xmldoc.GetElementsByTagName("Remover");
                for (int i = 0; i < languageNodes.Count; i++)
                {
                    if (languageNodes[i].Attributes[0].Name == "Informations")
                    {
                        Informations.Text = "" + languageNodes[i].Attributes[0].InnerText + "";
                        Informations_Text.Text = "" + languageNodes[i].Attributes[2].InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Resets the help labels after the Saved Games control loses the pointer.
        /// </summary>
        private void Remover_Panel_System_Tab_UserFolders_SavedGames_MouseLeave(object sender, EventArgs e)
        {
            XmlDocument xmldoc = null;
            XmlNodeList languageNodes = null;
            xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.Load("" + File_Language + "");
            languageNodes = xmldoc.GetElementsByTagName("Remover");
            for (int i = 0; i < languageNodes.Count; i++)
            {
                if (languageNodes[i].Attributes[0].Name == "Informations")
                {
                    Informations.Text = "" + languageNodes[i].Attributes[0].InnerText + "";
                    Informations_Text.Text = "" + languageNodes[i].Attributes[1].InnerText + "";
                }
            }
        }

        /// <summary>
        /// Hover help for the Searches control, keyed on "Folders - Searches".
        /// </summary>
        private void Remover_Panel_System_Tab_UserFolders_Searches_MouseHover(object sender, EventArgs e)
        {
            XmlDocument xmldoc = null;
            XmlNodeList languageNodes = null;
            string tipFound = "0";
            xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.Load("" + File_Language + "");
            languageNodes = xmldoc.GetElementsByTagName("Tips");
            for (int i = 0; i < languageNodes.Count; i++)
            {
                // Any attribute name is accepted for the key; only its text is compared, and the
                // heading and body come from whatever attributes follow it.
                if (languageNodes[i].Attributes[0].InnerText == "Folders - Searches")
                {
                    Informations.Text = "" + languageNodes[i].Attributes[1].InnerText + "";
                    Informations_Text.Text = "" + languageNodes[i].Attributes[2].InnerText + "";
                    tipFound = "1";
                }
            }
            // Without this fallback, the labels would keep the text left by the previous control.
            if (tipFound == "0")
            {
                languageNodes = xmldoc.GetElementsByTagName("Remover");
                for (int i = 0; i < languageNodes.Count; i++)
                {
                    if (languageNodes[i].Attributes[0].Name == "Informations")
                    {
                        Informations.Text = "" + languageNodes[i].Attributes[0].InnerText + "";
                        Informations_Text.Text = "" + languageNodes[i].Attributes[2].InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Puts back the default Remover text when the pointer leaves the Searches control.
        /// </summary>
        private void Remover_Panel_System_Tab_UserFolders_Searches_MouseLeave(object sender, EventArgs e)
        {
            XmlDocument xmldoc = null;
            XmlNodeList languageNodes = null;
            xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.Load("" + File_Language + "");
            languageNodes = xmldoc.GetElementsByTagName("Remover");
            for (int i = 0; i < languageNodes.Count; i++)
            {
                if (languageNodes[i].Attributes[0].Name == "Informations")
                {
                    Informations.Text = "" + languageNodes[i].Attributes[0].InnerText + "";
                    Informations_Text.Text = "" + languageNodes[i].Attributes[1].InnerText + "";
                }
            }
        }

        /// <summary>
        /// Hover help for the browser temporary-files control, keyed on "Internet Explorer
        /// Temporary Folder".
        /// </summary>
        private void Remover_Panel_System_Tab_SystemFolders_IETemp_MouseHover(object sender, EventArgs e)
        {
            XmlDocument xmldoc = null;
            XmlNodeList languageNodes = null;
            string tipFound = "0";
            xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.Load("" + File_Language + "");
            languageNodes = xmldoc.GetElementsByTagName("Tips");
            for (int i = 0; i < languageNodes.Count; i++)
            {
                // The key is a display string, so renaming the entry in the language file breaks
                // the match; the handler then shows the Remover text.
                if (languageNodes[i].Attributes[0].InnerText == "Internet Explorer Temporary Folder")
                {
                    Informations.Text = "" + languageNodes[i].Attributes[1].InnerText + "";
                    Informations_Text.Text = "" + languageNodes[i].Attributes[2].InnerText + "";
                    tipFound = "1";
                }
            }
            if (tipFound == "0")
            {
                languageNodes = xmldoc.GetElementsByTagName("Remover");
                for (int i = 0; i < languageNodes.Count; i++)
                {
                    if (languageNodes[i].Attributes[0].Name == "Informations")
                    {
                        Informations.Text = "" + languageNodes[i].Attributes[0].InnerText + "";
                        Informations_Text.Text = "" + languageNodes[i].Attributes[2].InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Clears the browser temporary-files tip by restoring the Remover text.
        /// </summary>
        private void Remover_Panel_System_Tab_SystemFolders_IETemp_MouseLeave(object sender, EventArgs e)
        {
            XmlDocument xmldoc = null;
            XmlNodeList languageNodes = null;
            xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.Load("" + File_Language + "");
            languageNodes = xmldoc.GetElementsByTagName("Remover");
            for (int i = 0; i < languageNodes.Count; i++)
            {
                if (languageNodes[i].Attributes[0].Name == "Informations")
                {
                    Informations.Text = "" + languageNodes[i].Attributes[0].InnerText + "";
                    Informations_Text.Text = "" + languageNodes[i].Attributes[1].InnerText + "";
                }
            }
        }

        /// <summary>
        /// Hover help for the local temporary-folder control, keyed on "Local Temporary Folder".
        /// </summary>
        private void Remover_Panel_System_Tab_SystemFolders_LocalTemp_MouseHover(object sender, EventArgs e)
        {
            XmlDocument xmldoc = null;
            XmlNodeList languageNodes = null;
            string tipFound = "0";
            xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.Load("" + File_Language + "");
            languageNodes = xmldoc.GetElementsByTagName("Tips");
            for (int i = 0; i < languageNodes.Count; i++)
            {
                if (languageNodes[i].Attributes[0].InnerText == "Local Temporary Folder")
                {
                    Informations.Text = "" + languageNodes[i].Attributes[1].InnerText + "";
                    Informations_Text.Text = "" + languageNodes[i].Attributes[2].InnerText + "";
                    tipFound = "1";
                }
            }
            if (tipFound == "0")
            {
                languageNodes = xmldoc.GetElementsByTagName("Remover");
                for (int i = 0; i < languageNodes.Count; i++)
                {
                    if (languageNodes[i].Attributes[0].Name == "Informations")
                    {
                        Informations.Text = "" + languageNodes[i].Attributes[0].InnerText + "";
                        Informations_Text.Text = "" + languageNodes[i].Attributes[2].InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Restores the Remover text when the pointer leaves the local temporary-folder control.
        /// </summary>
        private void Remover_Panel_System_Tab_SystemFolders_LocalTemp_MouseLeave(object sender, EventArgs e)
        {
            XmlDocument xmldoc = null;
            XmlNodeList languageNodes = null;
            xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.Load("" + File_Language + "");
            languageNodes = xmldoc.GetElementsByTagName("Remover");
            for (int i = 0; i < languageNodes.Count; i++)
            {
                if (languageNodes[i].Attributes[0].Name == "Informations")
                {
                    Informations.Text = "" + languageNodes[i].Attributes[0].InnerText + "";
                    Informations_Text.Text = "" + languageNodes[i].Attributes[1].InnerText + "";
                }
            }
        }

        /// <summary>
        /// Hover help for the Windows temporary-folder control, keyed on "Windows Temporary
        /// Folder".
        /// </summary>
        private void Remover_Panel_System_Tab_SystemFolders_WindowsTemp_MouseHover(object sender, EventArgs e)
        {
            XmlDocument xmldoc = null;
            XmlNodeList languageNodes = null;
            string tipFound = "0";
            xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.Load("" + File_Language + "");
            languageNodes = xmldoc.GetElementsByTagName("Tips");
            for (int i = 0; i < languageNodes.Count; i++)
            {
                if (languageNodes[i].Attributes[0].InnerText == "Windows Temporary Folder")
                {
                    Informations.Text = "" + languageNodes[i].Attributes[1].InnerText + "";
                    Informations_Text.Text = "" + languageNodes[i].Attributes[2].InnerText + "";
                    tipFound = "1";
                }
            }
            if (tipFound == "0")
            {
                languageNodes = xmldoc.GetElementsByTagName("Remover");
                for (int i = 0; i < languageNodes.Count; i++)
                {
                    if (languageNodes[i].Attributes[0].Name == "Informations")
                    {
                        Informations.Text = "" + languageNodes[i].Attributes[0].InnerText + "";
                        Informations_Text.Text = "" + languageNodes[i].Attributes[2].InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Restores the Remover text when the pointer leaves the Windows temporary-folder control.
        /// </summary>
        private void Remover_Panel_System_Tab_SystemFolders_WindowsTemp_MouseLeave(object sender, EventArgs e)
        {
            XmlDocument xmldoc = null;
            XmlNodeList languageNodes = null;
            xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.Load("" + File_Language + "");
            languageNodes = xmldoc.GetElementsByTagName("Remover");
            for (int i = 0; i < languageNodes.Count; i++)
            {
                if (languageNodes[i].Attributes[0].Name == "Informations")
                {
                    Informations.Text = "" + languageNodes[i].Attributes[0].InnerText + "";
                    Informations_Text.Text = "" + languageNodes[i].Attributes[1].InnerText + "";
                }
            }
        }

        /// <summary>
        /// Hover help for the OEM folder option, keyed on "OEM Prepared Folder".
        /// </summary>
        private void Remover_Panel_System_Tab_WPI_Methods_OEMFolder_MouseHover(object sender, EventArgs e)
        {
            XmlDocument xmldoc = null;
            XmlNodeList languageNodes = null;
            string tipFound = "0";
            xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.Load("" + File_Language + "");
            languageNodes = xmldoc.GetElementsByTagName("Tips");
            for (int i = 0; i < languageNodes.Count; i++)
            {
                if (languageNodes[i].Attributes[0].InnerText == "OEM Prepared Folder")
                {
                    Informations.Text = "" + languageNodes[i].Attributes[1].InnerText + "";
                    Informations_Text.Text = "" + languageNodes[i].Attributes[2].InnerText + "";
                    tipFound = "1";
                }
            }
            if (tipFound == "0")
            {
                languageNodes = xmldoc.GetElementsByTagName("Remover");
                for (int i = 0; i < languageNodes.Count; i++)
                {
                    if (languageNodes[i].Attributes[0].Name == "Informations")
                    {
                        Informations.Text = "" + languageNodes[i].Attributes[0].InnerText + "";
                        Informations_Text.Text = "" + languageNodes[i].Attributes[2].InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Restores the Remover text when the pointer leaves the OEM folder option.
        /// </summary>
        private void Remover_Panel_System_Tab_WPI_Methods_OEMFolder_MouseLeave(object sender, EventArgs e)
        {
            XmlDocument xmldoc = null;
            XmlNodeList languageNodes = null;
            xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.Load("" + File_Language + "");
            languageNodes = xmldoc.GetElementsByTagName("Remover");
            for (int i = 0; i < languageNodes.Count; i++)
            {
                if (languageNodes[i].Attributes[0].Name == "Informations")
                {
                    Informations.Text = "" + languageNodes[i].Attributes[0].InnerText + "";
                    Informations_Text.Text = "" + languageNodes[i].Attributes[1].InnerText + "";
                }
            }
        }

        /// <summary>
        /// Lets the user pick a drivers folder. The dialog starts in the x64 or x86 subfolder under
        /// Folder_Integrate, chosen by the bitness of the mounted image.
        /// </summary>
        private void Remover_Panel_System_Drivers_Open_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = null;
            folderBrowserDialog = new FolderBrowserDialog();
            // A SysWOW64 directory exists only in 64-bit Windows, so its presence under the
            // mounted image's Windows folder marks the image as x64. For example, when
            // Folder_Mount points to a mounted 64-bit image, the dialog opens at
            // Folder_Integrate\DRIVERS\x64.
            if (Directory.Exists("" + Folder_Mount + "\\TEMP_Windows\\Windows\\SysWOW64"))
            {
                folderBrowserDialog.SelectedPath = $@"{Folder_Integrate}\DRIVERS\x64";
            }
            else if (!Directory.Exists("" + Folder_Mount + "\\TEMP_Windows\\Windows\\SysWOW64"))
            {
                // Without SysWOW64 the image is treated as 32-bit. The path is only a starting
                // point; the dialog still opens if the folder does not exist.
                folderBrowserDialog.SelectedPath = $@"{Folder_Integrate}\DRIVERS\x86";
            }
            // On Cancel the text box keeps its previous value, so an earlier choice is not lost.
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_System_Drivers_Text.Text = "" + folderBrowserDialog.SelectedPath + "";
            }
        }

        /// <summary>
        /// Same architecture test as the drivers picker, but the dialog starts under
        /// UPDATES\Framework35 in the x64 or x86 subfolder.
        /// </summary>
        private void Remover_Panel_System_NetFramework35_Open_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = null;
            folderBrowserDialog = new FolderBrowserDialog();
            if (Directory.Exists("" + Folder_Mount + "\\TEMP_Windows\\Windows\\SysWOW64"))
            {
                folderBrowserDialog.SelectedPath = $@"{Folder_Integrate}\UPDATES\Framework35\x64";
            }
            else if (!Directory.Exists("" + Folder_Mount + "\\TEMP_Windows\\Windows\\SysWOW64"))
            {
                folderBrowserDialog.SelectedPath = $@"{Folder_Integrate}\UPDATES\Framework35\x86";
            }
            // Only a confirmed choice is written to the .NET Framework 3.5 text box.
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_System_NetFramework35_Text.Text = "" + folderBrowserDialog.SelectedPath + "";
            }
        }

        /// <summary>
        /// Picks the updates folder. The dialog starts at UPDATES\x64 or UPDATES\x86 under
        /// Folder_Integrate, depending on whether the mounted image contains SysWOW64.
        /// </summary>
        private void Remover_Panel_System_Updates_Open_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = null;
            folderBrowserDialog = new FolderBrowserDialog();
            if (Directory.Exists("" + Folder_Mount + "\\TEMP_Windows\\Windows\\SysWOW64"))
            {
                folderBrowserDialog.SelectedPath = $@"{Folder_Integrate}\UPDATES\x64";
            }
            else if (!Directory.Exists("" + Folder_Mount + "\\TEMP_Windows\\Windows\\SysWOW64"))
            {
                folderBrowserDialog.SelectedPath = $@"{Folder_Integrate}\UPDATES\x86";
            }
            // A cancelled dialog leaves the updates path unchanged.
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_System_Updates_Text.Text = "" + folderBrowserDialog.SelectedPath + "";
            }
        }

        /// <summary>
        /// Folder picker for the Contacts redirection path. It starts at the process's current
        /// working directory, which depends on how the program was launched and on any earlier
        /// changes to it.
        /// </summary>
        private void Remover_Panel_System_Tab_UserFolders_Contacts_Open_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = null;
            folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.SelectedPath = "" + Directory.GetCurrentDirectory() + "";
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_System_Tab_UserFolders_Contacts_Text.Text = "" + folderBrowserDialog.SelectedPath + "";
            }
        }

        /// <summary>
        /// Folder picker for the Desktop path, starting at the current working directory.
        /// </summary>
        private void Remover_Panel_System_Tab_UserFolders_Desktop_Open_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = null;
            folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.SelectedPath = "" + Directory.GetCurrentDirectory() + "";
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_System_Tab_UserFolders_Desktop_Text.Text = "" + folderBrowserDialog.SelectedPath + "";
            }
        }

        /// <summary>
        /// Folder picker for the Documents path. Only a confirmed selection replaces the text box
        /// contents.
        /// </summary>
        private void Remover_Panel_System_Tab_UserFolders_Documents_Open_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = null;
            folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.SelectedPath = "" + Directory.GetCurrentDirectory() + "";
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_System_Tab_UserFolders_Documents_Text.Text = "" + folderBrowserDialog.SelectedPath + "";
            }
        }

        /// <summary>
        /// Folder picker for the Downloads path, starting at the current working directory.
        /// </summary>
        private void Remover_Panel_System_Tab_UserFolders_Downloads_Open_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = null;
            folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.SelectedPath = "" + Directory.GetCurrentDirectory() + "";
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_System_Tab_UserFolders_Downloads_Text.Text = "" + folderBrowserDialog.SelectedPath + "";
            }
        }

        /// <summary>
        /// Folder picker for the Favorites path, starting at the current working directory.
        /// </summary>
        private void Remover_Panel_System_Tab_UserFolders_Favorites_Open_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = null;
            folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.SelectedPath = "" + Directory.GetCurrentDirectory() + "";
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_System_Tab_UserFolders_Favorites_Text.Text = "" + folderBrowserDialog.SelectedPath + "";
            }
        }

        /// <summary>
        /// Folder picker for the Links path, starting at the current working directory.
        /// </summary>
        private void Remover_Panel_System_Tab_UserFolders_Links_Open_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = null;
            folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.SelectedPath = "" + Directory.GetCurrentDirectory() + "";
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_System_Tab_UserFolders_Links_Text.Text = "" + folderBrowserDialog.SelectedPath + "";
            }
        }

        /// <summary>
        /// Folder picker for the Music path, starting at the current working directory.
        /// </summary>
        private void Remover_Panel_System_Tab_UserFolders_Music_Open_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = null;
            folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.SelectedPath = "" + Directory.GetCurrentDirectory() + "";
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_System_Tab_UserFolders_Music_Text.Text = "" + folderBrowserDialog.SelectedPath + "";
            }
        }

        /// <summary>
        /// Folder picker for the Pictures path. It pairs with the Pictures hover and leave handlers
        /// above, which explain the field.
        /// </summary>
        private void Remover_Panel_System_Tab_UserFolders_Pictures_Open_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = null;
            folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.SelectedPath = "" + Directory.GetCurrentDirectory() + "";
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_System_Tab_UserFolders_Pictures_Text.Text = "" + folderBrowserDialog.SelectedPath + "";
            }
        }

        /// <summary>
        /// Folder picker for the Videos path, starting at the current working directory.
        /// </summary>
        private void Remover_Panel_System_Tab_UserFolders_Videos_Open_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = null;
            folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.SelectedPath = "" + Directory.GetCurrentDirectory() + "";
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_System_Tab_UserFolders_Videos_Text.Text = "" + folderBrowserDialog.SelectedPath + "";
            }
        }


        /// <summary>
        /// Folder picker for the Saved Games path, starting at the current working directory.
        /// </summary>
        private void Remover_Panel_System_Tab_UserFolders_SavedGames_Open_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = null;
            folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.SelectedPath = "" + Directory.GetCurrentDirectory() + "";
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_System_Tab_UserFolders_SavedGames_Text.Text = "" + folderBrowserDialog.SelectedPath + "";
            }
        }

        /// <summary>
        /// Folder picker for the Searches path, starting at the current working directory.
        /// </summary>
        private void Remover_Panel_System_Tab_UserFolders_Searches_Open_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = null;
            folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.SelectedPath = "" + Directory.GetCurrentDirectory() + "";
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_System_Tab_UserFolders_Searches_Text.Text = "" + folderBrowserDialog.SelectedPath + "";
            }
        }

        /// <summary>
        /// Folder picker for the browser temporary-files path, starting at the current working
        /// directory.
        /// </summary>
        private void Remover_Panel_System_Tab_SystemFolders_IETemp_Open_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = null;
            folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.SelectedPath = "" + Directory.GetCurrentDirectory() + "";
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_System_Tab_SystemFolders_IETemp_Text.Text = "" + folderBrowserDialog.SelectedPath + "";
            }
        }

        /// <summary>
        /// Folder picker for the local temporary-folder path, starting at the current working
        /// directory.
        /// </summary>
        private void Remover_Panel_System_Tab_SystemFolders_LocalTemp_Open_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = null;
            folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.SelectedPath = "" + Directory.GetCurrentDirectory() + "";
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_System_Tab_SystemFolders_LocalTemp_Text.Text = "" + folderBrowserDialog.SelectedPath + "";
            }
        }

        /// <summary>
        /// Folder picker for the Windows temporary-folder path, starting at the current working
        /// directory.
        /// </summary>
        private void Remover_Panel_System_Tab_SystemFolders_WindowsTemp_Open_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = null;
            folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.SelectedPath = "" + Directory.GetCurrentDirectory() + "";
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_System_Tab_SystemFolders_WindowsTemp_Text.Text = "" + folderBrowserDialog.SelectedPath + "";
            }
        }

        /// <summary>
        /// Folder picker for the OEM folder. Unlike the user-folder pickers, it starts at the
        /// SOFTWARE folder under Folder_Integrate, with no architecture test.
        /// </summary>
        private void Remover_Panel_System_Tab_WPI_Methods_OEMFolder_Open_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = null;
            folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.SelectedPath = $@"{Folder_Integrate}\SOFTWARE";
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                Remover_Panel_System_Tab_WPI_Methods_OEMFolder_Text.Text = "" + folderBrowserDialog.SelectedPath + "";
            }
        }

        /// <summary>
        /// Ties the three OOBE file controls to the checkbox: they are enabled while it is checked
        /// and disabled while it is not. Because the method reads the current Checked value, it
        /// gives the same result however often it runs.
        /// </summary>
        private void Remover_Panel_System_Tab_WPI_Methods_OOBE_Activate_CheckedChanged(object sender, EventArgs e)
        {
            if (Remover_Panel_System_Tab_WPI_Methods_OOBE_Activate.Checked)
            {
                Remover_Panel_System_Tab_WPI_Methods_OOBE_FileAdd.Enabled = true;
                Remover_Panel_System_Tab_WPI_Methods_OOBE_FileOptions.Enabled = true;
                Remover_Panel_System_Tab_WPI_Methods_OOBE_FileList.Enabled = true;
                // The return ends the checked case, so the disabling branch below is reached only
                // when the box is unchecked.
                return;
            }
            if (!Remover_Panel_System_Tab_WPI_Methods_OOBE_Activate.Checked)
            {
                Remover_Panel_System_Tab_WPI_Methods_OOBE_FileAdd.Enabled = false;
                Remover_Panel_System_Tab_WPI_Methods_OOBE_FileOptions.Enabled = false;
                Remover_Panel_System_Tab_WPI_Methods_OOBE_FileList.Enabled = false;
            }
        }
    }
}
