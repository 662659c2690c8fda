/*
 * Shows a localized tip for the Windows Search, Work Folders and XPS Viewer and Printer panels in
 * the Informations and Informations_Text controls. Each hover handler reloads the language XML
 * named by File_Language and looks for a "Tips" element whose first attribute matches the panel's
 * label. If no element matches, it falls back to the "Remover" element's "Informations" text. Each
 * leave handler reloads the same file and puts back that "Remover" text. Nothing is cached, so
 * every mouse event reads the file again, and edits to it show on the next event.
 */
using System;
using System.Windows.Forms;

//  Enter Control || General References
using System.Xml;
using System.Diagnostics.CodeAnalysis;
using System.Security.Principal;
using System.DirectoryServices;

// Settings
using BelraTro.Properties;

// Register
using WinReducer_Registration;

// Combobox
using WinReducer_ComboBox;

// Rounded
using WinReducer_Rounded;

// Drop

namespace BelraTro
{
    public partial class Form_Remover : Form
    {
        #region WindowsSearch

        //  Panel_Features
        private void Remover_Panel_Features_WindowsSearch_MouseHover(
        object sender, EventArgs e)
        {
            // Acts as a found flag: it stays "0" until a Tips element matches, and it decides
            // whether the fallback below runs.
            string Status;

            Status = "0";

            XmlDocument docfr = new XmlDocument();
            // A null resolver keeps the document from fetching external DTDs or entities while it
            // loads.
            docfr.XmlResolver = null;
            {
                // With File_Language "English", this reads StartupPath\Language\English.xml; a
                // missing or malformed file makes Load throw out of the event handler.
                docfr.Load(Application.StartupPath + @"\Language\" + File_Language + ".xml");
                XmlNodeList elemList = docfr.GetElementsByTagName("Tips");

                // The loop does not stop at a match, so if several Tips elements share a label,
                // the last one's text is what stays shown.
                for (int i = 0; i < elemList.Count; i++)
                {
                    // Matching goes by attribute position, not name: the first attribute holds the
                    // label, the second the title and the third the body. An element with no
                    // attributes makes Item(0) return null, and this line throws.
                    if (elemList.Item(i).Attributes.Item(0).InnerText == "Windows Search")
                    {
                        Informations.Text = elemList.Item(i).Attributes.Item(1).InnerText;
                        Informations_Text.Text = elemList.Item(i).Attributes.Item(2).InnerText;
                        Status = "1";
                    }
                }

            }

            // Reuses the document already loaded above. If no Remover element qualifies either,
            // both controls keep whatever text they had.
            if (Status == "0")
            {
                XmlNodeList Display = docfr.GetElementsByTagName("Remover");

                for (int Progression = 0; Progression < Display.Count; Progression++)
                {
                    // The test here is on the first attribute's name, so only Remover elements
                    // whose first attribute is called Informations are used, and that attribute's
                    // value becomes the title.
                    if (Display.Item(Progression).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = Display.Item(Progression).Attributes.Item(0).InnerText;
                        // The body text comes from the third attribute of that Remover element.
                        Informations_Text.Text = Display.Item(Progression).Attributes.Item(2).InnerText;
                    }
                }
            }
        }

        /// <summary>
        /// Restores the default text when the pointer leaves the Windows Search panel, loading the
        /// file again rather than keeping what the hover handler read.
        /// </summary>
        private void Remover_Panel_Features_WindowsSearch_MouseLeave(
        object sender, EventArgs e)
        {
            XmlNodeList Display = null; XmlDocument Document_Display = new XmlDocument();
            Document_Display.XmlResolver = null;

            Document_Display.Load(Application.StartupPath + @"\Language\" + File_Language + ".xml");
            Display = Document_Display.GetElementsByTagName("Remover");

            for (int Progression = 0; Progression < Display.Count; Progression++)
            {
                if (Display.Item(Progression).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = Display.Item(Progression).Attributes.Item(0).InnerText;
                    // The body text here comes from the second attribute of the Remover element.
                    Informations_Text.Text = Display.Item(Progression).Attributes.Item(1).InnerText;
                }
            }
        }

        #endregion

        #region Work Folders

        //  Panel_Features
        private void Remover_Panel_Features_Workfolders_MouseHover(
        object sender, EventArgs e)
        {
            // Same flag and lookup as the Windows Search hover handler, keyed on the label "Work
            // Folders".
            string Status;

            Status = "0";

            XmlDocument docfr = new XmlDocument();
            docfr.XmlResolver = null;
            {
                docfr.Load(Application.StartupPath + @"\Language\" + File_Language + ".xml");
                XmlNodeList elemList = docfr.GetElementsByTagName("Tips");

                for (int i = 0; i < elemList.Count; i++)
                {
                    // The label must equal "Work Folders" exactly, because string equality here is
                    // ordinal and case-sensitive.
                    if (elemList.Item(i).Attributes.Item(0).InnerText == "Work Folders")
                    {
                        Informations.Text = elemList.Item(i).Attributes.Item(1).InnerText;
                        Informations_Text.Text = elemList.Item(i).Attributes.Item(2).InnerText;
                        Status = "1";
                    }
                }

            }

            if (Status == "0")
            {
                XmlNodeList Display = docfr.GetElementsByTagName("Remover");

                for (int Progression = 0; Progression < Display.Count; Progression++)
                {
                    if (Display.Item(Progression).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = Display.Item(Progression).Attributes.Item(0).InnerText;
                        Informations_Text.Text = Display.Item(Progression).Attributes.Item(2).InnerText;
                    }
                }
            }
        }

        /// <summary>
        /// Puts back the default Remover text when the pointer leaves the Work Folders panel.
        /// </summary>
        private void Remover_Panel_Features_Workfolders_MouseLeave(
        object sender, EventArgs e)
        {
            XmlNodeList Display = null; XmlDocument Document_Display = new XmlDocument();
            Document_Display.XmlResolver = null;

            Document_Display.Load(Application.StartupPath + @"\Language\" + File_Language + ".xml");
            Display = Document_Display.GetElementsByTagName("Remover");

            for (int Progression = 0; Progression < Display.Count; Progression++)
            {
                if (Display.Item(Progression).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = Display.Item(Progression).Attributes.Item(0).InnerText;
                    Informations_Text.Text = Display.Item(Progression).Attributes.Item(1).InnerText;
                }
            }
        }

        #endregion

        #region XPS

        //  Panel_Features
        private void Remover_Panel_Features_XPS_MouseHover(
        object sender, EventArgs e)
        {
            // Same flag and lookup as the other hover handlers, keyed on "XPS Viewer and Printer".
            string Status;

            Status = "0";

            XmlDocument docfr = new XmlDocument();
            docfr.XmlResolver = null;
            {
                docfr.Load(Application.StartupPath + @"\Language\" + File_Language + ".xml");
                XmlNodeList elemList = docfr.GetElementsByTagName("Tips");

                for (int i = 0; i < elemList.Count; i++)
                {
                    // A Tips element whose label is spelled or cased differently will not match,
                    // and the Remover fallback is shown instead.
                    if (elemList.Item(i).Attributes.Item(0).InnerText == "XPS Viewer and Printer")
                    {
                        Informations.Text = elemList.Item(i).Attributes.Item(1).InnerText;
                        Informations_Text.Text = elemList.Item(i).Attributes.Item(2).InnerText;
                        Status = "1";
                    }
                }

            }

            if (Status == "0")
            {
                XmlNodeList Display = docfr.GetElementsByTagName("Remover");

                for (int Progression = 0; Progression < Display.Count; Progression++)
                {
                    if (Display.Item(Progression).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = Display.Item(Progression).Attributes.Item(0).InnerText;
                        Informations_Text.Text = Display.Item(Progression).Attributes.Item(2).InnerText;
                    }
                }
            }
        }

        /// <summary>
        /// Restores the default text when the pointer leaves the XPS panel. As with the other leave
        /// handlers, the controls stay unchanged if no Remover element has Informations as its
        /// first attribute.
        /// </summary>
        private void Remover_Panel_Features_XPS_MouseLeave(
        object sender, EventArgs e)
        {
            XmlNodeList Display = null; XmlDocument Document_Display = new XmlDocument();
            Document_Display.XmlResolver = null;

            Document_Display.Load(Application.StartupPath + @"\Language\" + File_Language + ".xml");
            Display = Document_Display.GetElementsByTagName("Remover");

            for (int Progression = 0; Progression < Display.Count; Progression++)
            {
                if (Display.Item(Progression).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = Display.Item(Progression).Attributes.Item(0).InnerText;
                    Informations_Text.Text = Display.Item(Progression).Attributes.Item(1).InnerText;
                }
            }
        }

        #endregion
    }
}
