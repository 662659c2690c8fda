/*
 * Mouse hover and leave handlers for the feature panels of the Remover form, from printing/fax to
 * Windows Search, that fill the Text of Informations and Informations_Text from the language XML
 * file named by File_Language. Every handler loads that file again on each event. A hover handler
 * looks for a Tips element whose first attribute value equals one fixed feature name and shows
 * that element's second and third attributes. If no Tips element matches, it falls back to the
 * Remover default text. A leave handler writes back the Remover default text, so the panel text
 * returns to the general heading once the pointer moves off.
 */
using System;

using System.DirectoryServices;
using System.Drawing;
using System.IO;

using System.Windows.Forms;
using System.Security.Principal;
using System.Xml;
using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Remover
        : Form
    {
        // *********** Remover Form Functions ***********

        private void Remover_Panel_Features_PrintingFax_MouseLeave(object sender, EventArgs e)
        {
            // Restores the default heading and body when the pointer leaves the printing/fax
            // panel. It scans every Remover element at any depth of the document. For each one
            // whose first attribute is named Informations, it copies that attribute's value into
            // Informations and the second attribute's value into Informations_Text. If no element
            // qualifies, nothing is reset and the last hover text stays shown.
            int index;

            XmlNodeList languageNodes;
            XmlDocument xmlDoc = null;

            languageNodes = null;
            xmlDoc = new XmlDocument();
            // The file is read from disk on every event, so edits to it appear at the next pointer
            // move. A missing or malformed file throws out of this handler, because nothing here
            // catches the exception.
            xmlDoc.Load("" + File_Language + "");
            languageNodes = xmlDoc.GetElementsByTagName("Remover");

            for (index = 0; index < languageNodes.Count; )
            {
                // The test is on the name of the attribute at position 0, not its value, so an
                // element with an Informations attribute that is not written first is skipped.
                // Attributes.Item returns null past the end, so a Remover element with no
                // attributes throws here.
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
                {
                    // There is no break, so when several Remover elements qualify, the last one in
                    // document order decides what is shown. Concatenating with empty strings
                    // leaves the text unchanged.
                    Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
                }
                index++;
            }
        }

        /// <summary>
        /// Shows the tip for the Remote Access Connection panel. It scans every Tips element, and
        /// where the first attribute's value is exactly that name, it shows the second attribute as
        /// the heading and the third as the body. The Remover default is used only when no Tips
        /// element matched.
        /// </summary>
        private void Remover_Panel_Features_RemoteAccessConnection_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList languageNodes;
            int tipIndex;
            int removerIndex;
            XmlDocument xmlDoc;

            xmlDoc = null;
            languageNodes = null;

            // This is a string flag rather than a bool. It is "0" until a Tips match is seen and
            // "1" afterwards, and it only decides whether the fallback below runs.
            string tipFound = "0";

            xmlDoc = new XmlDocument();
            // The document is loaded once here and reused by the fallback below, so a failed load
            // stops the handler before any text changes.
            xmlDoc.Load("" + File_Language + "");
            languageNodes = xmlDoc.GetElementsByTagName("Tips");

            for (tipIndex = 0; tipIndex < languageNodes.Count; )
            {
                // Matching is by position: the names of Tips attributes are never read, so the
                // first attribute must hold the feature name and the next two the texts. A
                // matching element with fewer than three attributes throws a
                // NullReferenceException on the following lines.
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "Remote Access Connection")
                {
                    Informations.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }

                // The loop does not stop at a match, so if the same name appears in several Tips
                // entries, the last one in document order wins.
                tipIndex++;
            }

            if (tipFound == "0")
            {
                // The fallback reuses the document already in memory, so the file is not read a
                // second time.
                languageNodes = xmlDoc.GetElementsByTagName("Remover");

                for (removerIndex = 0; removerIndex < languageNodes.Count; )
                {
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + "";
                        // The fallback body comes from the third attribute of the Remover element,
                        // while the MouseLeave handlers read the second. The text shown here can
                        // therefore differ from the text written back on leave, and a qualifying
                        // Remover element with only two attributes throws at this line.
                        Informations_Text.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + "";
                    }
                    removerIndex++;
                }
            }
        }

        /// <summary>
        /// Writes back the default Remover heading and body when the pointer leaves the Remote
        /// Access Connection panel, replacing whatever the hover handler showed. It uses the same
        /// lookup as the printing/fax leave handler.
        /// </summary>
        private void Remover_Panel_Features_RemoteAccessConnection_MouseLeave(object sender, EventArgs e)
        {
            int index;

            XmlNodeList languageNodes;
            XmlDocument xmlDoc = null;

            languageNodes = null;
            xmlDoc = new XmlDocument();
            xmlDoc.Load("" + File_Language + "");
            languageNodes = xmlDoc.GetElementsByTagName("Remover");

            for (index = 0; index < languageNodes.Count; )
            {
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
                    // The body is read from the second attribute, which is the pairing used by
                    // every leave handler in this part of the form.
                    Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
                }
                index++;
            }
        }

        /// <summary>
        /// Shows the tip for the Remote Differential Compression API panel, using the same
        /// Tips-first, Remover-fallback lookup as the Remote Access Connection hover.
        /// </summary>
        private void Remover_Panel_Features_RemoteDifferentialAPI_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList languageNodes;
            int tipIndex;
            int removerIndex;
            XmlDocument xmlDoc;

            xmlDoc = null;
            languageNodes = null;

            string tipFound = "0";

            xmlDoc = new XmlDocument();
            xmlDoc.Load("" + File_Language + "");
            languageNodes = xmlDoc.GetElementsByTagName("Tips");

            for (tipIndex = 0; tipIndex < languageNodes.Count; )
            {
                // For example, a Tips element whose attributes are, in order, "Remote Differential
                // Compression API", "RDC" and "Details" sets the heading to "RDC" and the body to
                // "Details". A first value of "Remote Differential Compression" alone does not
                // match and leads to the fallback.
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "Remote Differential Compression API")
                {
                    Informations.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }

                tipIndex++;
            }

            // This branch is reached both when no Tips element exists at all and when none carries
            // this exact name.
            if (tipFound == "0")
            {
                languageNodes = xmlDoc.GetElementsByTagName("Remover");

                for (removerIndex = 0; removerIndex < languageNodes.Count; )
                {
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + "";
                    }
                    removerIndex++;
                }
            }
        }

        /// <summary>
        /// Writes back the Remover default text when the pointer leaves the Remote Differential
        /// Compression API panel.
        /// </summary>
        private void Remover_Panel_Features_RemoteDifferentialAPI_MouseLeave(object sender, EventArgs e)
        {
            int index;

            XmlNodeList languageNodes;
            XmlDocument xmlDoc = null;

            languageNodes = null;
            xmlDoc = new XmlDocument();
            xmlDoc.Load("" + File_Language + "");
            languageNodes = xmlDoc.GetElementsByTagName("Remover");

            // If the file has no Remover elements, the loop body never runs and the controls keep
            // the hover text.
            for (index = 0; index < languageNodes.Count; )
            {
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
                }
                index++;
            }
        }

        /// <summary>
        /// Shows the tip for the Simple TCP panel. The lookup key is the literal string below, not
        /// the method name.
        /// </summary>
        private void Remover_Panel_Features_SimpleTCP_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList languageNodes;
            int tipIndex;
            int removerIndex;
            XmlDocument xmlDoc;

            xmlDoc = null;
            languageNodes = null;

            string tipFound = "0";

            xmlDoc = new XmlDocument();
            xmlDoc.Load("" + File_Language + "");
            languageNodes = xmlDoc.GetElementsByTagName("Tips");

            for (tipIndex = 0; tipIndex < languageNodes.Count; )
            {
                // The string == operator compares ordinally and is case-sensitive, so "Simple tcp"
                // or "SimpleTCP" in the file would not match.
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "Simple TCP")
                {
                    Informations.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }

                tipIndex++;
            }

            // The fallback reads the first and third attributes of each qualifying Remover
            // element.
            if (tipFound == "0")
            {
                languageNodes = xmlDoc.GetElementsByTagName("Remover");

                for (removerIndex = 0; removerIndex < languageNodes.Count; )
                {
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + "";
                    }
                    removerIndex++;
                }
            }
        }

        /// <summary>
        /// Writes back the Remover default text when the pointer leaves the Simple TCP panel.
        /// </summary>
        private void Remover_Panel_Features_SimpleTCP_MouseLeave(object sender, EventArgs e)
        {
            int index;

            XmlNodeList languageNodes;
            XmlDocument xmlDoc = null;

            languageNodes = null;
            xmlDoc = new XmlDocument();
            xmlDoc.Load("" + File_Language + "");
            languageNodes = xmlDoc.GetElementsByTagName("Remover");

            // Each qualifying Remover element overwrites both controls, so only the last one in
            // document order remains visible.
            for (index = 0; index < languageNodes.Count; )
            {
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
                }
                index++;
            }
        }

        /// <summary>
        /// Shows the tip for the SNMP panel, using the same Tips-first, Remover-fallback lookup as
        /// the other hover handlers here.
        /// </summary>
        private void Remover_Panel_Features_SNMP_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList languageNodes;
            int tipIndex;
            int removerIndex;
            XmlDocument xmlDoc;

            xmlDoc = null;
            languageNodes = null;

            string tipFound = "0";

            xmlDoc = new XmlDocument();
            xmlDoc.Load("" + File_Language + "");
            languageNodes = xmlDoc.GetElementsByTagName("Tips");

            for (tipIndex = 0; tipIndex < languageNodes.Count; )
            {
                // The whole string, parentheses included, must match. An entry holding only "SNMP"
                // falls through to the Remover default.
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "Simple Network Management Protocol (SNMP)")
                {
                    Informations.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }

                tipIndex++;
            }

            // tipFound is never reset inside the loop, so one early match is enough to skip the
            // fallback even if later Tips elements do not match.
            if (tipFound == "0")
            {
                languageNodes = xmlDoc.GetElementsByTagName("Remover");

                for (removerIndex = 0; removerIndex < languageNodes.Count; )
                {
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + "";
                    }
                    removerIndex++;
                }
            }
        }

        /// <summary>
        /// Writes back the Remover default text when the pointer leaves the SNMP panel.
        /// </summary>
        private void Remover_Panel_Features_SNMP_MouseLeave(object sender, EventArgs e)
        {
            int index;

            XmlNodeList languageNodes;
            XmlDocument xmlDoc = null;

            languageNodes = null;
            xmlDoc = new XmlDocument();
            xmlDoc.Load("" + File_Language + "");
            // GetElementsByTagName matches the tag name case-sensitively and at any depth, so a
            // "remover" element would not be found.
            languageNodes = xmlDoc.GetElementsByTagName("Remover");

            for (index = 0; index < languageNodes.Count; )
            {
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
                }
                index++;
            }
        }

        /// <summary>
        /// Shows the tip for the SMB1 Protocol panel.
        /// </summary>
        private void Remover_Panel_Features_SMB1_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList languageNodes;
            int tipIndex;
            int removerIndex;
            XmlDocument xmlDoc;

            xmlDoc = null;
            languageNodes = null;

            string tipFound = "0";

            xmlDoc = new XmlDocument();
            xmlDoc.Load("" + File_Language + "");
            languageNodes = xmlDoc.GetElementsByTagName("Tips");

            for (tipIndex = 0; tipIndex < languageNodes.Count; )
            {
                // InnerText of an attribute is its full value, whitespace included, so a value
                // with a trailing space such as "SMB1 Protocol " would not match.
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "SMB1 Protocol")
                {
                    Informations.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }

                tipIndex++;
            }

            if (tipFound == "0")
            {
                // The fallback here is the same Remover default text that the leave handler shows,
                // except that it reads the body from the third attribute.
                languageNodes = xmlDoc.GetElementsByTagName("Remover");

                for (removerIndex = 0; removerIndex < languageNodes.Count; )
                {
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + "";
                    }
                    removerIndex++;
                }
            }
        }

        /// <summary>
        /// Writes back the Remover default text when the pointer leaves the SMB1 Protocol panel.
        /// </summary>
        private void Remover_Panel_Features_SMB1_MouseLeave(object sender, EventArgs e)
        {
            int index;

            XmlNodeList languageNodes;
            XmlDocument xmlDoc = null;

            languageNodes = null;
            xmlDoc = new XmlDocument();
            xmlDoc.Load("" + File_Language + "");
            languageNodes = xmlDoc.GetElementsByTagName("Remover");

            for (index = 0; index < languageNodes.Count; )
            {
                // An element whose first attribute has any other name is skipped silently rather
                // than treated as an error.
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
                }
                index++;
            }
        }

        /// <summary>
        /// Shows the tip for the Telnet Client and Server panel.
        /// </summary>
        private void Remover_Panel_Features_Telnet_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList languageNodes;
            int tipIndex;
            int removerIndex;
            XmlDocument xmlDoc;

            xmlDoc = null;
            languageNodes = null;

            string tipFound = "0";

            xmlDoc = new XmlDocument();
            xmlDoc.Load("" + File_Language + "");
            // A language file without Tips elements gives an empty list here, so tipFound stays
            // "0" and the Remover default is shown on hover.
            languageNodes = xmlDoc.GetElementsByTagName("Tips");

            for (tipIndex = 0; tipIndex < languageNodes.Count; )
            {
                // Both client and server appear in one key, so a single Tips entry serves this
                // panel.
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "Telnet Client and Server")
                {
                    Informations.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }

                tipIndex++;
            }

            // The fallback runs only after the whole Tips list has been scanned, so its text never
            // mixes with a tip.
            if (tipFound == "0")
            {
                languageNodes = xmlDoc.GetElementsByTagName("Remover");

                for (removerIndex = 0; removerIndex < languageNodes.Count; )
                {
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + "";
                    }
                    removerIndex++;
                }
            }
        }

        /// <summary>
        /// Writes back the Remover default text when the pointer leaves the Telnet Client and
        /// Server panel.
        /// </summary>
        private void Remover_Panel_Features_Telnet_MouseLeave(object sender, EventArgs e)
        {
            int index;

            XmlNodeList languageNodes;
            XmlDocument xmlDoc = null;

            languageNodes = null;
            xmlDoc = new XmlDocument();
            xmlDoc.Load("" + File_Language + "");
            // The XmlDocument is local to this call and is dropped on return, so no parsed state
            // carries over between events.
            languageNodes = xmlDoc.GetElementsByTagName("Remover");

            for (index = 0; index < languageNodes.Count; )
            {
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
                }
                index++;
            }
        }

        /// <summary>
        /// Shows the tip for the TFTP panel.
        /// </summary>
        private void Remover_Panel_Features_TFTP_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList languageNodes;
            int tipIndex;
            int removerIndex;
            XmlDocument xmlDoc;

            xmlDoc = null;
            languageNodes = null;

            string tipFound = "0";

            xmlDoc = new XmlDocument();
            xmlDoc.Load("" + File_Language + "");
            languageNodes = xmlDoc.GetElementsByTagName("Tips");

            for (tipIndex = 0; tipIndex < languageNodes.Count; )
            {
                // The key includes both the long name and the abbreviation in parentheses, exactly
                // as written.
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "Trivial File Transfer Protocol (TFTP)")
                {
                    Informations.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }

                tipIndex++;
            }

            if (tipFound == "0")
            {
                // A Remover element is applied only if its first attribute is named Informations;
                // other Remover elements in the file are ignored.
                languageNodes = xmlDoc.GetElementsByTagName("Remover");

                for (removerIndex = 0; removerIndex < languageNodes.Count; )
                {
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + "";
                    }
                    removerIndex++;
                }
            }
        }

        /// <summary>
        /// Writes back the Remover default text when the pointer leaves the TFTP panel.
        /// </summary>
        private void Remover_Panel_Features_TFTP_MouseLeave(object sender, EventArgs e)
        {
            int index;

            XmlNodeList languageNodes;
            XmlDocument xmlDoc = null;

            languageNodes = null;
            xmlDoc = new XmlDocument();
            xmlDoc.Load("" + File_Language + "");
            languageNodes = xmlDoc.GetElementsByTagName("Remover");

            // The loop counter is advanced at the end of the body rather than in the for header,
            // which has the same effect as index++ in the header.
            for (index = 0; index < languageNodes.Count; )
            {
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
                }
                index++;
            }
        }

        /// <summary>
        /// Shows the tip for the TIFF iFilter panel.
        /// </summary>
        private void Remover_Panel_Features_TIFF_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList languageNodes;
            int tipIndex;
            int removerIndex;
            XmlDocument xmlDoc;

            xmlDoc = null;
            languageNodes = null;

            string tipFound = "0";

            xmlDoc = new XmlDocument();
            xmlDoc.Load("" + File_Language + "");
            languageNodes = xmlDoc.GetElementsByTagName("Tips");

            for (tipIndex = 0; tipIndex < languageNodes.Count; )
            {
                // The literal mixes "IFilter" and "iFilter" in different cases, and the file must
                // match both spellings exactly because the comparison is case-sensitive.
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "Tagged Image File Format IFilter (TIFF iFilter)")
                {
                    Informations.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }

                tipIndex++;
            }

            // When no tip matches, the heading is set to the value of the Informations attribute
            // itself.
            if (tipFound == "0")
            {
                languageNodes = xmlDoc.GetElementsByTagName("Remover");

                for (removerIndex = 0; removerIndex < languageNodes.Count; )
                {
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + "";
                    }
                    removerIndex++;
                }
            }
        }

        /// <summary>
        /// Writes back the Remover default text when the pointer leaves the TIFF iFilter panel.
        /// </summary>
        private void Remover_Panel_Features_TIFF_MouseLeave(object sender, EventArgs e)
        {
            int index;

            XmlNodeList languageNodes;
            XmlDocument xmlDoc = null;

            languageNodes = null;
            xmlDoc = new XmlDocument();
            xmlDoc.Load("" + File_Language + "");
            languageNodes = xmlDoc.GetElementsByTagName("Remover");

            // Only the order of the attributes matters here, so a translated file can use any
            // names for the second attribute as long as it comes second.
            for (index = 0; index < languageNodes.Count; )
            {
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
                }
                index++;
            }
        }

        /// <summary>
        /// Shows the tip for the Windows Defender panel.
        /// </summary>
        private void Remover_Panel_Features_WindowsDefender_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList languageNodes;
            int tipIndex;
            int removerIndex;
            XmlDocument xmlDoc;

            xmlDoc = null;
            languageNodes = null;

            string tipFound = "0";

            xmlDoc = new XmlDocument();
            xmlDoc.Load("" + File_Language + "");
            languageNodes = xmlDoc.GetElementsByTagName("Tips");

            for (tipIndex = 0; tipIndex < languageNodes.Count; )
            {
                // A matching Tips element replaces both controls at once, so heading and body
                // always come from the same entry.
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "Windows Defender")
                {
                    Informations.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }

                tipIndex++;
            }

            if (tipFound == "0")
            {
                // After this reassignment, languageNodes no longer refers to the Tips list. From
                // here on, only Remover elements are read.
                languageNodes = xmlDoc.GetElementsByTagName("Remover");

                for (removerIndex = 0; removerIndex < languageNodes.Count; )
                {
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + "";
                    }
                    removerIndex++;
                }
            }
        }

        /// <summary>
        /// Writes back the Remover default text when the pointer leaves the Windows Defender panel.
        /// </summary>
        private void Remover_Panel_Features_WindowsDefender_MouseLeave(object sender, EventArgs e)
        {
            int index;

            XmlNodeList languageNodes;
            XmlDocument xmlDoc = null;

            languageNodes = null;
            xmlDoc = new XmlDocument();
            xmlDoc.Load("" + File_Language + "");
            languageNodes = xmlDoc.GetElementsByTagName("Remover");

            // The same Remover scan appears in every leave handler in this part of the form, so a
            // change to the file layout affects all of them alike.
            for (index = 0; index < languageNodes.Count; )
            {
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
                }
                index++;
            }
        }

        /// <summary>
        /// Shows the tip for the Windows Media Player panel.
        /// </summary>
        private void Remover_Panel_Features_WindowsMediaPlayer_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList languageNodes;
            int tipIndex;
            int removerIndex;
            XmlDocument xmlDoc;

            xmlDoc = null;
            languageNodes = null;

            string tipFound = "0";

            xmlDoc = new XmlDocument();
            xmlDoc.Load("" + File_Language + "");
            languageNodes = xmlDoc.GetElementsByTagName("Tips");

            for (tipIndex = 0; tipIndex < languageNodes.Count; )
            {
                // For example, a Tips entry with the values "Windows Media Player", "Media" and
                // "Player text", in that order, shows "Media" as the heading and "Player text" as
                // the body.
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "Windows Media Player")
                {
                    Informations.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }

                tipIndex++;
            }

            // The fallback condition uses string equality on the flag, so any value other than "0"
            // skips it.
            if (tipFound == "0")
            {
                languageNodes = xmlDoc.GetElementsByTagName("Remover");

                for (removerIndex = 0; removerIndex < languageNodes.Count; )
                {
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + "";
                    }
                    removerIndex++;
                }
            }
        }

        /// <summary>
        /// Writes back the Remover default text when the pointer leaves the Windows Media Player
        /// panel.
        /// </summary>
        private void Remover_Panel_Features_WindowsMediaPlayer_MouseLeave(object sender, EventArgs e)
        {
            int index;

            XmlNodeList languageNodes;
            XmlDocument xmlDoc = null;

            languageNodes = null;
            xmlDoc = new XmlDocument();
            xmlDoc.Load("" + File_Language + "");
            languageNodes = xmlDoc.GetElementsByTagName("Remover");

            // Every event parses the whole file again, so the cost grows with the size of the
            // language file rather than with this panel.
            for (index = 0; index < languageNodes.Count; )
            {
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
                }
                index++;
            }
        }

        /// <summary>
        /// Shows the tip for the Windows Mobile PC panel.
        /// </summary>
        private void Remover_Panel_Features_WindowsMobilePC_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList languageNodes;
            int tipIndex;
            int removerIndex;
            XmlDocument xmlDoc;

            xmlDoc = null;
            languageNodes = null;

            string tipFound = "0";

            xmlDoc = new XmlDocument();
            xmlDoc.Load("" + File_Language + "");
            languageNodes = xmlDoc.GetElementsByTagName("Tips");

            for (tipIndex = 0; tipIndex < languageNodes.Count; )
            {
                // Only the first attribute's value is compared. The element's own tag must be
                // Tips, and its position in the document does not matter.
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "Windows Mobile PC")
                {
                    Informations.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }

                tipIndex++;
            }

            // The hover fallback and the leave handler both need a Remover element whose first
            // attribute is named Informations. Without one, hover and leave leave the controls
            // unchanged.
            if (tipFound == "0")
            {
                languageNodes = xmlDoc.GetElementsByTagName("Remover");

                for (removerIndex = 0; removerIndex < languageNodes.Count; )
                {
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + "";
                    }
                    removerIndex++;
                }
            }
        }

        /// <summary>
        /// Writes back the Remover default text when the pointer leaves the Windows Mobile PC
        /// panel.
        /// </summary>
        private void Remover_Panel_Features_WindowsMobilePC_MouseLeave(object sender, EventArgs e)
        {
            int index;

            XmlNodeList languageNodes;
            XmlDocument xmlDoc = null;

            languageNodes = null;
            xmlDoc = new XmlDocument();
            xmlDoc.Load("" + File_Language + "");
            languageNodes = xmlDoc.GetElementsByTagName("Remover");

            // languageNodes.Count is read on each pass, and the list is not modified inside the
            // loop, so the scan covers each element exactly once.
            for (index = 0; index < languageNodes.Count; )
            {
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
                }
                index++;
            }
        }

        /// <summary>
        /// Shows the tip for the Windows PowerShell panel.
        /// </summary>
        private void Remover_Panel_Features_WindowsPowershell_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList languageNodes;
            int tipIndex;
            int removerIndex;
            XmlDocument xmlDoc;

            xmlDoc = null;
            languageNodes = null;

            string tipFound = "0";

            xmlDoc = new XmlDocument();
            xmlDoc.Load("" + File_Language + "");
            languageNodes = xmlDoc.GetElementsByTagName("Tips");

            for (tipIndex = 0; tipIndex < languageNodes.Count; )
            {
                // The key is "Windows PowerShell" with a capital S, while the method name writes
                // "Powershell". Only the literal here is matched against the file.
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "Windows PowerShell")
                {
                    Informations.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }

                tipIndex++;
            }

            if (tipFound == "0")
            {
                // Unlike the tip branch, which compares the first attribute's value, this branch
                // compares the first attribute's name.
                languageNodes = xmlDoc.GetElementsByTagName("Remover");

                for (removerIndex = 0; removerIndex < languageNodes.Count; )
                {
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + "";
                    }
                    removerIndex++;
                }
            }
        }

        /// <summary>
        /// Writes back the Remover default text when the pointer leaves the Windows PowerShell
        /// panel.
        /// </summary>
        private void Remover_Panel_Features_WindowsPowershell_MouseLeave(object sender, EventArgs e)
        {
            int index;

            XmlNodeList languageNodes;
            XmlDocument xmlDoc = null;

            languageNodes = null;
            xmlDoc = new XmlDocument();
            xmlDoc.Load("" + File_Language + "");
            languageNodes = xmlDoc.GetElementsByTagName("Remover");

            // Both controls are written inside the loop, so with no qualifying element neither
            // control changes.
            for (index = 0; index < languageNodes.Count; )
            {
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
                }
                index++;
            }
        }

        /// <summary>
        /// Shows the tip for the Windows Search panel, the last hover handler in this part of the
        /// form.
        /// </summary>
        private void Remover_Panel_Features_WindowsSearch_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList languageNodes;
            int tipIndex;
            int removerIndex;
            XmlDocument xmlDoc;

            xmlDoc = null;
            languageNodes = null;

            string tipFound = "0";

            xmlDoc = new XmlDocument();
            xmlDoc.Load("" + File_Language + "");
            languageNodes = xmlDoc.GetElementsByTagName("Tips");

            for (tipIndex = 0; tipIndex < languageNodes.Count; )
            {
                // Matching requires the exact value "Windows Search". An entry such as "Windows
                // Search Service" does not match, so it falls through to the Remover default.
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "Windows Search")
                {
                    Informations.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }

                tipIndex++;
            }

            if (tipFound == "0")
            {
                // The same Remover lookup is used here as in the other hover fallbacks, with the
                // heading from the first attribute and the body from the third.
                languageNodes = xmlDoc.GetElementsByTagName("Remover");

                for (removerIndex = 0; removerIndex < languageNodes.Count; )
                {
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + "";
                    }
                    removerIndex++;
                }
            }
        }

        /// <summary>
        /// Writes back the Remover default text when the pointer leaves the Windows Search panel,
        /// using the first and second attributes of the last qualifying Remover element.
        /// </summary>
        private void Remover_Panel_Features_WindowsSearch_MouseLeave(object sender, EventArgs e)
        {
            int index;

            XmlNodeList languageNodes;
            XmlDocument xmlDoc = null;

            languageNodes = null;
            xmlDoc = new XmlDocument();
            xmlDoc.Load("" + File_Language + "");
            languageNodes = xmlDoc.GetElementsByTagName("Remover");

            for (index = 0; index < languageNodes.Count; )
            {
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
                {
                    // The heading comes from the Informations attribute's value and the body from
                    // the attribute after it. A qualifying element with only one attribute throws
                    // at the next line.
                    Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
                }
                index++;
            }
        }
    }
}
