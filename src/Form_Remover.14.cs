/*
 * Fills two text controls, Informations and Informations_Text, with help text read from the XML
 * file named by File_Language, as MouseHover and MouseLeave handlers. Each hover handler looks for
 * a Tips element whose first attribute value equals a fixed English label and shows that element's
 * second and third attribute values. When no Tips element matches, the hover handler falls back to
 * the Remover element whose first attribute is named Informations. Each leave handler shows the
 * first and second attribute values of that same Remover element, so the controls go back to a
 * general text. The handlers share only the two controls and File_Language. Every call loads the
 * file again, so the text on screen is decided by whichever event ran last.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace BelraTro
{
    public partial class Form_Remover : Form
    {
        /// <summary>
        /// Shows the general Remover heading and body again when the pointer leaves this control.
        /// The lookup below is repeated unchanged in every MouseLeave handler of this class part.
        /// </summary>
        private void Remover_Panel_Features_PrintingInternet_MouseLeave(object sender, EventArgs e)
        {
#pragma warning disable CS0219
            string Node_Value = null;
#pragma warning restore CS0219
            // Filled by GetElementsByTagName, which returns matching elements from any depth of
            // the file in document order.
            XmlNodeList Node_List = null;

            // A new document is built on every event, so edits to the file appear on the next
            // hover or leave without a restart. The cost is one disk read and one parse per mouse
            // event.
            XmlDocument Xml_Document = new XmlDocument();
            // With no resolver, Load does not fetch external DTDs or entities that the file may
            // reference.
            Xml_Document.XmlResolver = null;
            // le document XML à consulter
            Xml_Document.Load(File_Language);
            // Only elements named exactly Remover are examined, because the tag match is
            // case-sensitive.
            Node_List = Xml_Document.GetElementsByTagName("Remover");
            // The loop does not stop at the first hit. If several Remover elements qualify, the
            // last one in document order decides what stays on screen. If none qualify, both
            // controls keep their current text.
            for (int Index_Remover = 0; Index_Remover < Node_List.Count; Index_Remover++)
            {
                // Selection uses the name of the first attribute, so Informations must be written
                // first on the element. Item(0) returns null for an element without attributes,
                // and reading Name from it then throws before any control is changed.
                if (Node_List.Item(Index_Remover).Attributes.Item(0).Name == "Informations")
                {
                    // The value of the Informations attribute becomes the heading; for example,
                    // Informations="Help" puts Help in the Informations control.
                    Node_Value = Node_List.Item(Index_Remover).Attributes.Item(0).InnerText;
                    Informations.Text = Node_Value;

                    // Position 1 holds the body restored on leave, while hover handlers read
                    // position 2 of this same element as their fallback. An element with a single
                    // attribute makes Item(1) null, so this line throws after the heading has
                    // already been set.
                    Node_Value = Node_List.Item(Index_Remover).Attributes.Item(1).InnerText;
                    Informations_Text.Text = Node_Value;
                }
            }
        }

        /// <summary>
        /// Shows the tip stored under the exact label "Printing - Fax and Scan Services" while the
        /// pointer rests on this control.
        /// </summary>
        private void Remover_Panel_Features_PrintingFax_MouseHover(object sender, EventArgs e)
        {
            // A string flag that holds "0" or "1". It becomes "1" once any Tips element has
            // matched, and in that case the Remover fallback below is skipped.
            string Current_Informations = "0";
#pragma warning disable CS0219
            string Node_Value = null;
#pragma warning restore CS0219
            XmlNodeList Node_List = null;

            // The document loaded here serves both the Tips search and the Remover fallback, so
            // the file is read only once per hover.
            XmlDocument Xml_Document = new XmlDocument();
            Xml_Document.XmlResolver = null;
            // le document XML à consulter
            Xml_Document.Load(File_Language);
            // Collects every Tips element in the file, at any depth, in document order.
            Node_List = Xml_Document.GetElementsByTagName("Tips");
            // Every Tips element is visited. With duplicate labels, each match overwrites both
            // controls, so the last match in the file wins.
            for (int Index_Tips = 0; Index_Tips < Node_List.Count; Index_Tips++)
            {
                // Matching uses the value of the first attribute, whatever its name, with an
                // ordinal and case-sensitive string comparison. The label in the file must
                // therefore match exactly, including spaces and the hyphen. An attributeless Tips
                // element anywhere in the file throws here, even if it belongs to another label.
                if (Node_List.Item(Index_Tips).Attributes.Item(0).InnerText == "Printing - Fax and Scan Services")
                {
                    // Positions 1 and 2 give the heading and the body. For example, a Tips element
                    // with the values "Printing - Fax and Scan Services", "Fax", "Scan help" shows
                    // Fax in Informations and Scan help in Informations_Text.
                    Node_Value = Node_List.Item(Index_Tips).Attributes.Item(1).InnerText;
                    Informations.Text = Node_Value;

                    Node_Value = Node_List.Item(Index_Tips).Attributes.Item(2).InnerText;
                    Informations_Text.Text = Node_Value;
                    // Set inside the loop, so a match anywhere in the file suppresses the
                    // fallback.
                    Current_Informations = "1";
                }
            }
            // Still "0" only when no Tips label equals this control's label, which includes a file
            // with no Tips elements at all.
            if (Current_Informations == "0")
            {
                Node_List = Xml_Document.GetElementsByTagName("Remover");
                for (int Index_Remover = 0; Index_Remover < Node_List.Count; Index_Remover++)
                {
                    // Same selection rule as the leave handlers: the first attribute must be named
                    // Informations.
                    if (Node_List.Item(Index_Remover).Attributes.Item(0).Name == "Informations")
                    {
                        Node_Value = Node_List.Item(Index_Remover).Attributes.Item(0).InnerText;
                        Informations.Text = Node_Value;

                        // Reads index 2 here, where the leave handlers read index 1. The fallback
                        // hover body and the restored leave body are therefore separate values on
                        // one Remover element, and an element with fewer than three attributes
                        // throws at this line.
                        Node_Value = Node_List.Item(Index_Remover).Attributes.Item(2).InnerText;
                        Informations_Text.Text = Node_Value;
                    }
                }
            }
        }

        /// <summary>
        /// Puts back the general Remover text after the fax and scan tip, replacing whatever the
        /// hover handler above displayed.
        /// </summary>
        private void Remover_Panel_Features_PrintingFax_MouseLeave(object sender, EventArgs e)
        {
#pragma warning disable CS0219
            string Node_Value = null;
#pragma warning restore CS0219
            XmlNodeList Node_List = null;

            XmlDocument Xml_Document = new XmlDocument();
            Xml_Document.XmlResolver = null;
            // le document XML à consulter
            Xml_Document.Load(File_Language);
            // Same lookup as every leave handler: Remover elements whose first attribute is named
            // Informations.
            Node_List = Xml_Document.GetElementsByTagName("Remover");
            for (int Index_Remover = 0; Index_Remover < Node_List.Count; Index_Remover++)
            {
                if (Node_List.Item(Index_Remover).Attributes.Item(0).Name == "Informations")
                {
                    Node_Value = Node_List.Item(Index_Remover).Attributes.Item(0).InnerText;
                    Informations.Text = Node_Value;

                    // Index 1 is restored on leave. After a hover that fell back to index 2, the
                    // body therefore changes again on leave unless both attributes hold the same
                    // text.
                    Node_Value = Node_List.Item(Index_Remover).Attributes.Item(1).InnerText;
                    Informations_Text.Text = Node_Value;
                }
            }
        }

        /// <summary>
        /// Shows the tip keyed "Remote Access Connection". If that key is absent, it shows the
        /// general heading with the hover fallback body.
        /// </summary>
        private void Remover_Panel_Features_RemoteAccessConnection_MouseHover(object sender, EventArgs e)
        {
            // Stays "0" unless some Tips element carries this key as its first attribute value.
            string Current_Informations = "0";
#pragma warning disable CS0219
            string Node_Value = null;
#pragma warning restore CS0219
            XmlNodeList Node_List = null;

            XmlDocument Xml_Document = new XmlDocument();
            // The resolver is cleared before Load, as in every handler here.
            Xml_Document.XmlResolver = null;
            // le document XML à consulter
            Xml_Document.Load(File_Language);
            // Tips elements are searched first; the Remover element is consulted only if this
            // search finds nothing.
            Node_List = Xml_Document.GetElementsByTagName("Tips");
            for (int Index_Tips = 0; Index_Tips < Node_List.Count; Index_Tips++)
            {
                // Only the quoted string has to match the file; the method name plays no part in
                // the lookup.
                if (Node_List.Item(Index_Tips).Attributes.Item(0).InnerText == "Remote Access Connection")
                {
                    Node_Value = Node_List.Item(Index_Tips).Attributes.Item(1).InnerText;
                    Informations.Text = Node_Value;

                    Node_Value = Node_List.Item(Index_Tips).Attributes.Item(2).InnerText;
                    Informations_Text.Text = Node_Value;
                    // Once set to "1", the flag stays "1", so Tips elements later in the loop that
                    // do not match leave the shown tip untouched.
                    Current_Informations = "1";
                }
            }
            // The fallback branch reuses the document already in memory instead of loading the
            // file a second time.
            if (Current_Informations == "0")
            {
                Node_List = Xml_Document.GetElementsByTagName("Remover");
                for (int Index_Remover = 0; Index_Remover < Node_List.Count; Index_Remover++)
                {
                    if (Node_List.Item(Index_Remover).Attributes.Item(0).Name == "Informations")
                    {
                        Node_Value = Node_List.Item(Index_Remover).Attributes.Item(0).InnerText;
                        Informations.Text = Node_Value;

                        // Fallback body taken from attribute index 2, the hover-only general text.
                        Node_Value = Node_List.Item(Index_Remover).Attributes.Item(2).InnerText;
                        Informations_Text.Text = Node_Value;
                    }
                }
            }
        }

        /// <summary>
        /// Restores the general text when the pointer leaves the remote access control. If Load
        /// throws, for example on a missing or malformed file, the exception leaves this handler
        /// and the tip stays on screen.
        /// </summary>
        private void Remover_Panel_Features_RemoteAccessConnection_MouseLeave(object sender, EventArgs e)
        {
#pragma warning disable CS0219
            string Node_Value = null;
#pragma warning restore CS0219
            XmlNodeList Node_List = null;

            XmlDocument Xml_Document = new XmlDocument();
            Xml_Document.XmlResolver = null;
            // le document XML à consulter
            Xml_Document.Load(File_Language);
            // Same Remover lookup; with no qualifying element, the remote access tip remains
            // visible after the pointer has left.
            Node_List = Xml_Document.GetElementsByTagName("Remover");
            for (int Index_Remover = 0; Index_Remover < Node_List.Count; Index_Remover++)
            {
                if (Node_List.Item(Index_Remover).Attributes.Item(0).Name == "Informations")
                {
                    Node_Value = Node_List.Item(Index_Remover).Attributes.Item(0).InnerText;
                    Informations.Text = Node_Value;

                    // Leave handlers restore the body from index 1.
                    Node_Value = Node_List.Item(Index_Remover).Attributes.Item(1).InnerText;
                    Informations_Text.Text = Node_Value;
                }
            }
        }

        /// <summary>
        /// Tip lookup for remote differential compression. The method name shortens the label, but
        /// the key in the file is the full "Remote Differential Compression API".
        /// </summary>
        private void Remover_Panel_Features_RemoteDifferentialAPI_MouseHover(object sender, EventArgs e)
        {
            string Current_Informations = "0";
#pragma warning disable CS0219
            string Node_Value = null;
#pragma warning restore CS0219
            XmlNodeList Node_List = null;

            XmlDocument Xml_Document = new XmlDocument();
            Xml_Document.XmlResolver = null;
            // le document XML à consulter
            Xml_Document.Load(File_Language);
            Node_List = Xml_Document.GetElementsByTagName("Tips");
            for (int Index_Tips = 0; Index_Tips < Node_List.Count; Index_Tips++)
            {
                // For example, a Tips element whose first value reads "Remote Differential
                // Compression" without API does not match, and the general fallback text appears
                // instead.
                if (Node_List.Item(Index_Tips).Attributes.Item(0).InnerText == "Remote Differential Compression API")
                {
                    Node_Value = Node_List.Item(Index_Tips).Attributes.Item(1).InnerText;
                    Informations.Text = Node_Value;

                    Node_Value = Node_List.Item(Index_Tips).Attributes.Item(2).InnerText;
                    Informations_Text.Text = Node_Value;
                    // Marks the match so the Remover fallback is not applied.
                    Current_Informations = "1";
                }
            }
            // Reached with "0" when the key is missing, misspelt or differs in letter case.
            if (Current_Informations == "0")
            {
                Node_List = Xml_Document.GetElementsByTagName("Remover");
                for (int Index_Remover = 0; Index_Remover < Node_List.Count; Index_Remover++)
                {
                    if (Node_List.Item(Index_Remover).Attributes.Item(0).Name == "Informations")
                    {
                        Node_Value = Node_List.Item(Index_Remover).Attributes.Item(0).InnerText;
                        Informations.Text = Node_Value;

                        // Uses the hover fallback body at index 2, as in the other hover handlers.
                        Node_Value = Node_List.Item(Index_Remover).Attributes.Item(2).InnerText;
                        Informations_Text.Text = Node_Value;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the two controls to the general Remover heading and body when the pointer leaves
        /// the differential compression control.
        /// </summary>
        private void Remover_Panel_Features_RemoteDifferentialAPI_MouseLeave(object sender, EventArgs e)
        {
#pragma warning disable CS0219
            string Node_Value = null;
#pragma warning restore CS0219
            XmlNodeList Node_List = null;

            XmlDocument Xml_Document = new XmlDocument();
            Xml_Document.XmlResolver = null;
            // le document XML à consulter
            Xml_Document.Load(File_Language);
            // Looks for the Remover element again, because nothing is cached between events.
            Node_List = Xml_Document.GetElementsByTagName("Remover");
            for (int Index_Remover = 0; Index_Remover < Node_List.Count; Index_Remover++)
            {
                if (Node_List.Item(Index_Remover).Attributes.Item(0).Name == "Informations")
                {
                    Node_Value = Node_List.Item(Index_Remover).Attributes.Item(0).InnerText;
                    Informations.Text = Node_Value;

                    // The Informations_Text control receives index 1, the leave body.
                    Node_Value = Node_List.Item(Index_Remover).Attributes.Item(1).InnerText;
                    Informations_Text.Text = Node_Value;
                }
            }
        }

        /// <summary>
        /// Hover tip keyed "Simple TCP", with the same Tips-then-Remover order as the other hover
        /// handlers.
        /// </summary>
        private void Remover_Panel_Features_SimpleTCP_MouseHover(object sender, EventArgs e)
        {
            string Current_Informations = "0";
#pragma warning disable CS0219
            string Node_Value = null;
#pragma warning restore CS0219
            XmlNodeList Node_List = null;

            XmlDocument Xml_Document = new XmlDocument();
            Xml_Document.XmlResolver = null;
            // le document XML à consulter
            Xml_Document.Load(File_Language);
            Node_List = Xml_Document.GetElementsByTagName("Tips");
            for (int Index_Tips = 0; Index_Tips < Node_List.Count; Index_Tips++)
            {
                // The comparison is exact. "Simple tcp", or "Simple TCP " with a trailing space,
                // falls through to the general text.
                if (Node_List.Item(Index_Tips).Attributes.Item(0).InnerText == "Simple TCP")
                {
                    Node_Value = Node_List.Item(Index_Tips).Attributes.Item(1).InnerText;
                    Informations.Text = Node_Value;

                    Node_Value = Node_List.Item(Index_Tips).Attributes.Item(2).InnerText;
                    Informations_Text.Text = Node_Value;
                    // Flag switch that skips the fallback branch.
                    Current_Informations = "1";
                }
            }
            // Only a failed Tips search leads to the Remover element.
            if (Current_Informations == "0")
            {
                Node_List = Xml_Document.GetElementsByTagName("Remover");
                for (int Index_Remover = 0; Index_Remover < Node_List.Count; Index_Remover++)
                {
                    if (Node_List.Item(Index_Remover).Attributes.Item(0).Name == "Informations")
                    {
                        Node_Value = Node_List.Item(Index_Remover).Attributes.Item(0).InnerText;
                        Informations.Text = Node_Value;

                        // General fallback body from index 2.
                        Node_Value = Node_List.Item(Index_Remover).Attributes.Item(2).InnerText;
                        Informations_Text.Text = Node_Value;
                    }
                }
            }
        }

        /// <summary>
        /// Restores the general text after the Simple TCP tip.
        /// </summary>
        private void Remover_Panel_Features_SimpleTCP_MouseLeave(object sender, EventArgs e)
        {
#pragma warning disable CS0219
            string Node_Value = null;
#pragma warning restore CS0219
            XmlNodeList Node_List = null;

            XmlDocument Xml_Document = new XmlDocument();
            Xml_Document.XmlResolver = null;
            // le document XML à consulter
            Xml_Document.Load(File_Language);
            // Remover elements, matched by the name of their first attribute, supply the restored
            // text.
            Node_List = Xml_Document.GetElementsByTagName("Remover");
            for (int Index_Remover = 0; Index_Remover < Node_List.Count; Index_Remover++)
            {
                if (Node_List.Item(Index_Remover).Attributes.Item(0).Name == "Informations")
                {
                    Node_Value = Node_List.Item(Index_Remover).Attributes.Item(0).InnerText;
                    Informations.Text = Node_Value;

                    // Leave body from index 1; an element with one attribute throws here after the
                    // heading has been written.
                    Node_Value = Node_List.Item(Index_Remover).Attributes.Item(1).InnerText;
                    Informations_Text.Text = Node_Value;
                }
            }
        }

        /// <summary>
        /// Hover tip keyed "Simple Network Management Protocol (SNMP)".
        /// </summary>
        private void Remover_Panel_Features_SNMP_MouseHover(object sender, EventArgs e)
        {
            string Current_Informations = "0";
#pragma warning disable CS0219
            string Node_Value = null;
#pragma warning restore CS0219
            XmlNodeList Node_List = null;

            XmlDocument Xml_Document = new XmlDocument();
            Xml_Document.XmlResolver = null;
            // le document XML à consulter
            Xml_Document.Load(File_Language);
            Node_List = Xml_Document.GetElementsByTagName("Tips");
            for (int Index_Tips = 0; Index_Tips < Node_List.Count; Index_Tips++)
            {
                // The key includes the abbreviation in parentheses, so a first attribute value of
                // "Simple Network Management Protocol" alone does not match.
                if (Node_List.Item(Index_Tips).Attributes.Item(0).InnerText == "Simple Network Management Protocol (SNMP)")
                {
                    Node_Value = Node_List.Item(Index_Tips).Attributes.Item(1).InnerText;
                    Informations.Text = Node_Value;

                    Node_Value = Node_List.Item(Index_Tips).Attributes.Item(2).InnerText;
                    Informations_Text.Text = Node_Value;
                    // Recorded so that the fallback below is skipped.
                    Current_Informations = "1";
                }
            }
            // Falls back only when the full parenthesised key is absent.
            if (Current_Informations == "0")
            {
                Node_List = Xml_Document.GetElementsByTagName("Remover");
                for (int Index_Remover = 0; Index_Remover < Node_List.Count; Index_Remover++)
                {
                    if (Node_List.Item(Index_Remover).Attributes.Item(0).Name == "Informations")
                    {
                        Node_Value = Node_List.Item(Index_Remover).Attributes.Item(0).InnerText;
                        Informations.Text = Node_Value;

                        // Index 2 gives the hover fallback body.
                        Node_Value = Node_List.Item(Index_Remover).Attributes.Item(2).InnerText;
                        Informations_Text.Text = Node_Value;
                    }
                }
            }
        }

        /// <summary>
        /// Restores the general heading and body after the SNMP tip.
        /// </summary>
        private void Remover_Panel_Features_SNMP_MouseLeave(object sender, EventArgs e)
        {
#pragma warning disable CS0219
            string Node_Value = null;
#pragma warning restore CS0219
            XmlNodeList Node_List = null;

            XmlDocument Xml_Document = new XmlDocument();
            Xml_Document.XmlResolver = null;
            // le document XML à consulter
            Xml_Document.Load(File_Language);
            // The whole file is parsed again on every leave, just as on every hover.
            Node_List = Xml_Document.GetElementsByTagName("Remover");
            for (int Index_Remover = 0; Index_Remover < Node_List.Count; Index_Remover++)
            {
                if (Node_List.Item(Index_Remover).Attributes.Item(0).Name == "Informations")
                {
                    Node_Value = Node_List.Item(Index_Remover).Attributes.Item(0).InnerText;
                    Informations.Text = Node_Value;

                    Node_Value = Node_List.Item(Index_Remover).Attributes.Item(1).InnerText;
                    Informations_Text.Text = Node_Value;
                }
            }
        }

        /// <summary>
        /// Hover tip keyed "SMB1 Protocol", the exact text that the first attribute of a Tips
        /// element must hold.
        /// </summary>
        private void Remover_Panel_Features_SMB1_MouseHover(object sender, EventArgs e)
        {
            string Current_Informations = "0";
#pragma warning disable CS0219
            string Node_Value = null;
#pragma warning restore CS0219
            XmlNodeList Node_List = null;

            XmlDocument Xml_Document = new XmlDocument();
            Xml_Document.XmlResolver = null;
            // le document XML à consulter
            Xml_Document.Load(File_Language);
            Node_List = Xml_Document.GetElementsByTagName("Tips");
            for (int Index_Tips = 0; Index_Tips < Node_List.Count; Index_Tips++)
            {
                // A value such as "SMB 1 Protocol" with an extra space does not match, and the
                // general fallback text is shown instead.
                if (Node_List.Item(Index_Tips).Attributes.Item(0).InnerText == "SMB1 Protocol")
                {
                    Node_Value = Node_List.Item(Index_Tips).Attributes.Item(1).InnerText;
                    Informations.Text = Node_Value;

                    Node_Value = Node_List.Item(Index_Tips).Attributes.Item(2).InnerText;
                    Informations_Text.Text = Node_Value;
                    // Set once a match is found; further matching Tips elements still overwrite
                    // both controls.
                    Current_Informations = "1";
                }
            }
            // No Tips match leads to the Remover fallback.
            if (Current_Informations == "0")
            {
                Node_List = Xml_Document.GetElementsByTagName("Remover");
                for (int Index_Remover = 0; Index_Remover < Node_List.Count; Index_Remover++)
                {
                    if (Node_List.Item(Index_Remover).Attributes.Item(0).Name == "Informations")
                    {
                        Node_Value = Node_List.Item(Index_Remover).Attributes.Item(0).InnerText;
                        Informations.Text = Node_Value;

                        Node_Value = Node_List.Item(Index_Remover).Attributes.Item(2).InnerText;
                        // Fallback body from index 2.
                        Informations_Text.Text = Node_Value;
                    }
                }
            }
        }

        /// <summary>
        /// Restores the general text after the SMB1 tip.
        /// </summary>
        private void Remover_Panel_Features_SMB1_MouseLeave(object sender, EventArgs e)
        {
#pragma warning disable CS0219
            string Node_Value = null;
#pragma warning restore CS0219
            XmlNodeList Node_List = null;

            XmlDocument Xml_Document = new XmlDocument();
            Xml_Document.XmlResolver = null;
            // le document XML à consulter
            Xml_Document.Load(File_Language);
            // Same Remover lookup as every leave handler.
            Node_List = Xml_Document.GetElementsByTagName("Remover");
            for (int Index_Remover = 0; Index_Remover < Node_List.Count; Index_Remover++)
            {
                if (Node_List.Item(Index_Remover).Attributes.Item(0).Name == "Informations")
                {
                    Node_Value = Node_List.Item(Index_Remover).Attributes.Item(0).InnerText;
                    Informations.Text = Node_Value;

                    Node_Value = Node_List.Item(Index_Remover).Attributes.Item(1).InnerText;
                    Informations_Text.Text = Node_Value;
                }
            }
        }

        /// <summary>
        /// Hover tip keyed "Telnet Client and Server".
        /// </summary>
        private void Remover_Panel_Features_Telnet_MouseHover(object sender, EventArgs e)
        {
            string Current_Informations = "0";
#pragma warning disable CS0219
            string Node_Value = null;
#pragma warning restore CS0219
            XmlNodeList Node_List = null;

            XmlDocument Xml_Document = new XmlDocument();
            Xml_Document.XmlResolver = null;
            // le document XML à consulter
            Xml_Document.Load(File_Language);
            Node_List = Xml_Document.GetElementsByTagName("Tips");
            for (int Index_Tips = 0; Index_Tips < Node_List.Count; Index_Tips++)
            {
                // Only the first attribute value is compared; the heading and body come from the
                // following two attribute positions.
                if (Node_List.Item(Index_Tips).Attributes.Item(0).InnerText == "Telnet Client and Server")
                {
                    Node_Value = Node_List.Item(Index_Tips).Attributes.Item(1).InnerText;
                    Informations.Text = Node_Value;

                    Node_Value = Node_List.Item(Index_Tips).Attributes.Item(2).InnerText;
                    Informations_Text.Text = Node_Value;
                    // Suppresses the fallback branch once a tip has been shown.
                    Current_Informations = "1";
                }
            }
            // Runs only when no Tips element holds the Telnet key.
            if (Current_Informations == "0")
            {
                Node_List = Xml_Document.GetElementsByTagName("Remover");
                for (int Index_Remover = 0; Index_Remover < Node_List.Count; Index_Remover++)
                {
                    if (Node_List.Item(Index_Remover).Attributes.Item(0).Name == "Informations")
                    {
                        Node_Value = Node_List.Item(Index_Remover).Attributes.Item(0).InnerText;
                        Informations.Text = Node_Value;

                        Node_Value = Node_List.Item(Index_Remover).Attributes.Item(2).InnerText;
                        // Fallback body from index 2.
                        Informations_Text.Text = Node_Value;
                    }
                }
            }
        }

        /// <summary>
        /// Restores the general text after the Telnet tip.
        /// </summary>
        private void Remover_Panel_Features_Telnet_MouseLeave(object sender, EventArgs e)
        {
#pragma warning disable CS0219
            string Node_Value = null;
#pragma warning restore CS0219
            XmlNodeList Node_List = null;

            XmlDocument Xml_Document = new XmlDocument();
            Xml_Document.XmlResolver = null;
            // le document XML à consulter
            Xml_Document.Load(File_Language);
            // Remover lookup repeated unchanged.
            Node_List = Xml_Document.GetElementsByTagName("Remover");
            for (int Index_Remover = 0; Index_Remover < Node_List.Count; Index_Remover++)
            {
                if (Node_List.Item(Index_Remover).Attributes.Item(0).Name == "Informations")
                {
                    Node_Value = Node_List.Item(Index_Remover).Attributes.Item(0).InnerText;
                    Informations.Text = Node_Value;

                    Node_Value = Node_List.Item(Index_Remover).Attributes.Item(1).InnerText;
                    Informations_Text.Text = Node_Value;
                }
            }
        }

        /// <summary>
        /// Hover tip keyed "Trivial File Transfer Protocol (TFTP)", parentheses included.
        /// </summary>
        private void Remover_Panel_Features_TFTP_MouseHover(object sender, EventArgs e)
        {
            string Current_Informations = "0";
#pragma warning disable CS0219
            string Node_Value = null;
#pragma warning restore CS0219
            XmlNodeList Node_List = null;

            XmlDocument Xml_Document = new XmlDocument();
            Xml_Document.XmlResolver = null;
            // le document XML à consulter
            Xml_Document.Load(File_Language);
            Node_List = Xml_Document.GetElementsByTagName("Tips");
            for (int Index_Tips = 0; Index_Tips < Node_List.Count; Index_Tips++)
            {
                // The whole string, including "(TFTP)", must match the first attribute value
                // exactly.
                if (Node_List.Item(Index_Tips).Attributes.Item(0).InnerText == "Trivial File Transfer Protocol (TFTP)")
                {
                    Node_Value = Node_List.Item(Index_Tips).Attributes.Item(1).InnerText;
                    Informations.Text = Node_Value;

                    Node_Value = Node_List.Item(Index_Tips).Attributes.Item(2).InnerText;
                    Informations_Text.Text = Node_Value;
                    // A match here prevents the general text from replacing the tip.
                    Current_Informations = "1";
                }
            }
            // The fallback runs when no element carries the TFTP key.
            if (Current_Informations == "0")
            {
                Node_List = Xml_Document.GetElementsByTagName("Remover");
                for (int Index_Remover = 0; Index_Remover < Node_List.Count; Index_Remover++)
                {
                    if (Node_List.Item(Index_Remover).Attributes.Item(0).Name == "Informations")
                    {
                        Node_Value = Node_List.Item(Index_Remover).Attributes.Item(0).InnerText;
                        Informations.Text = Node_Value;

                        Node_Value = Node_List.Item(Index_Remover).Attributes.Item(2).InnerText;
                        // Fallback body from index 2.
                        Informations_Text.Text = Node_Value;
                    }
                }
            }
        }

        /// <summary>
        /// Restores the general text after the TFTP tip.
        /// </summary>
        private void Remover_Panel_Features_TFTP_MouseLeave(object sender, EventArgs e)
        {
#pragma warning disable CS0219
            string Node_Value = null;
#pragma warning restore CS0219
            XmlNodeList Node_List = null;

            XmlDocument Xml_Document = new XmlDocument();
            Xml_Document.XmlResolver = null;
            // le document XML à consulter
            Xml_Document.Load(File_Language);
            // Same Remover lookup; a missing file throws in Load before the controls are changed.
            Node_List = Xml_Document.GetElementsByTagName("Remover");
            for (int Index_Remover = 0; Index_Remover < Node_List.Count; Index_Remover++)
            {
                if (Node_List.Item(Index_Remover).Attributes.Item(0).Name == "Informations")
                {
                    Node_Value = Node_List.Item(Index_Remover).Attributes.Item(0).InnerText;
                    Informations.Text = Node_Value;

                    Node_Value = Node_List.Item(Index_Remover).Attributes.Item(1).InnerText;
                    Informations_Text.Text = Node_Value;
                }
            }
        }

        /// <summary>
        /// Hover tip keyed "Tagged Image File Format IFilter (TIFF iFilter)".
        /// </summary>
        private void Remover_Panel_Features_TIFF_MouseHover(object sender, EventArgs e)
        {
            string Current_Informations = "0";
#pragma warning disable CS0219
            string Node_Value = null;
#pragma warning restore CS0219
            XmlNodeList Node_List = null;

            XmlDocument Xml_Document = new XmlDocument();
            Xml_Document.XmlResolver = null;
            // le document XML à consulter
            Xml_Document.Load(File_Language);
            Node_List = Xml_Document.GetElementsByTagName("Tips");
            for (int Index_Tips = 0; Index_Tips < Node_List.Count; Index_Tips++)
            {
                // The key mixes "IFilter" and "iFilter" casing. Because the comparison is ordinal,
                // both spellings must appear in the file exactly as written here.
                if (Node_List.Item(Index_Tips).Attributes.Item(0).InnerText == "Tagged Image File Format IFilter (TIFF iFilter)")
                {
                    Node_Value = Node_List.Item(Index_Tips).Attributes.Item(1).InnerText;
                    Informations.Text = Node_Value;

                    Node_Value = Node_List.Item(Index_Tips).Attributes.Item(2).InnerText;
                    Informations_Text.Text = Node_Value;
                    // Marks the TIFF tip as found.
                    Current_Informations = "1";
                }
            }
            // The fallback applies if the long key is absent or spelt differently.
            if (Current_Informations == "0")
            {
                Node_List = Xml_Document.GetElementsByTagName("Remover");
                for (int Index_Remover = 0; Index_Remover < Node_List.Count; Index_Remover++)
                {
                    if (Node_List.Item(Index_Remover).Attributes.Item(0).Name == "Informations")
                    {
                        Node_Value = Node_List.Item(Index_Remover).Attributes.Item(0).InnerText;
                        Informations.Text = Node_Value;

                        // Fallback body from index 2.
                        Node_Value = Node_List.Item(Index_Remover).Attributes.Item(2).InnerText;
                        Informations_Text.Text = Node_Value;
                    }
                }
            }
        }

        /// <summary>
        /// Restores the general text after the TIFF tip.
        /// </summary>
        private void Remover_Panel_Features_TIFF_MouseLeave(object sender, EventArgs e)
        {
#pragma warning disable CS0219
            string Node_Value = null;
#pragma warning restore CS0219
            XmlNodeList Node_List = null;

            XmlDocument Xml_Document = new XmlDocument();
            Xml_Document.XmlResolver = null;
            // le document XML à consulter
            Xml_Document.Load(File_Language);
            // Remover lookup as in every leave handler.
            Node_List = Xml_Document.GetElementsByTagName("Remover");
            for (int Index_Remover = 0; Index_Remover < Node_List.Count; Index_Remover++)
            {
                if (Node_List.Item(Index_Remover).Attributes.Item(0).Name == "Informations")
                {
                    Node_Value = Node_List.Item(Index_Remover).Attributes.Item(0).InnerText;
                    Informations.Text = Node_Value;

                    Node_Value = Node_List.Item(Index_Remover).Attributes.Item(1).InnerText;
                    Informations_Text.Text = Node_Value;
                }
            }
        }

        /// <summary>
        /// Hover tip keyed "Windows Defender".
        /// </summary>
        private void Remover_Panel_Features_WindowsDefender_MouseHover(object sender, EventArgs e)
        {
            string Current_Informations = "0";
#pragma warning disable CS0219
            string Node_Value = null;
#pragma warning restore CS0219
            XmlNodeList Node_List = null;

            XmlDocument Xml_Document = new XmlDocument();
            Xml_Document.XmlResolver = null;
            // le document XML à consulter
            Xml_Document.Load(File_Language);
            Node_List = Xml_Document.GetElementsByTagName("Tips");
            for (int Index_Tips = 0; Index_Tips < Node_List.Count; Index_Tips++)
            {
                // The first attribute value must equal "Windows Defender" exactly; the attribute's
                // name is never checked.
                if (Node_List.Item(Index_Tips).Attributes.Item(0).InnerText == "Windows Defender")
                {
                    Node_Value = Node_List.Item(Index_Tips).Attributes.Item(1).InnerText;
                    Informations.Text = Node_Value;

                    Node_Value = Node_List.Item(Index_Tips).Attributes.Item(2).InnerText;
                    Informations_Text.Text = Node_Value;
                    // Skips the fallback once the tip is shown.
                    Current_Informations = "1";
                }
            }
            // Reached only without a matching Tips element.
            if (Current_Informations == "0")
            {
                Node_List = Xml_Document.GetElementsByTagName("Remover");
                for (int Index_Remover = 0; Index_Remover < Node_List.Count; Index_Remover++)
                {
                    if (Node_List.Item(Index_Remover).Attributes.Item(0).Name == "Informations")
                    {
                        Node_Value = Node_List.Item(Index_Remover).Attributes.Item(0).InnerText;
                        Informations.Text = Node_Value;

                        // Fallback body from index 2.
                        Node_Value = Node_List.Item(Index_Remover).Attributes.Item(2).InnerText;
                        Informations_Text.Text = Node_Value;
                    }
                }
            }
        }

        /// <summary>
        /// Restores the general text after the Windows Defender tip.
        /// </summary>
        private void Remover_Panel_Features_WindowsDefender_MouseLeave(object sender, EventArgs e)
        {
#pragma warning disable CS0219
            string Node_Value = null;
#pragma warning restore CS0219
            XmlNodeList Node_List = null;

            XmlDocument Xml_Document = new XmlDocument();
            Xml_Document.XmlResolver = null;
            // le document XML à consulter
            Xml_Document.Load(File_Language);
            // Same Remover lookup as every leave handler.
            Node_List = Xml_Document.GetElementsByTagName("Remover");
            for (int Index_Remover = 0; Index_Remover < Node_List.Count; Index_Remover++)
            {
                if (Node_List.Item(Index_Remover).Attributes.Item(0).Name == "Informations")
                {
                    Node_Value = Node_List.Item(Index_Remover).Attributes.Item(0).InnerText;
                    Informations.Text = Node_Value;

                    Node_Value = Node_List.Item(Index_Remover).Attributes.Item(1).InnerText;
                    Informations_Text.Text = Node_Value;
                }
            }
        }

        /// <summary>
        /// Hover tip keyed "Windows Media Player".
        /// </summary>
        private void Remover_Panel_Features_WindowsMediaPlayer_MouseHover(object sender, EventArgs e)
        {
            string Current_Informations = "0";
#pragma warning disable CS0219
            string Node_Value = null;
#pragma warning restore CS0219
            XmlNodeList Node_List = null;

            XmlDocument Xml_Document = new XmlDocument();
            Xml_Document.XmlResolver = null;
            // le document XML à consulter
            Xml_Document.Load(File_Language);
            Node_List = Xml_Document.GetElementsByTagName("Tips");
            for (int Index_Tips = 0; Index_Tips < Node_List.Count; Index_Tips++)
            {
                // Exact, case-sensitive match against the first attribute value of each Tips
                // element.
                if (Node_List.Item(Index_Tips).Attributes.Item(0).InnerText == "Windows Media Player")
                {
                    Node_Value = Node_List.Item(Index_Tips).Attributes.Item(1).InnerText;
                    Informations.Text = Node_Value;

                    Node_Value = Node_List.Item(Index_Tips).Attributes.Item(2).InnerText;
                    Informations_Text.Text = Node_Value;
                    // Marks the match so the fallback is not applied.
                    Current_Informations = "1";
                }
            }
            // No Tips match leads to the Remover element.
            if (Current_Informations == "0")
            {
                Node_List = Xml_Document.GetElementsByTagName("Remover");
                for (int Index_Remover = 0; Index_Remover < Node_List.Count; Index_Remover++)
                {
                    if (Node_List.Item(Index_Remover).Attributes.Item(0).Name == "Informations")
                    {
                        Node_Value = Node_List.Item(Index_Remover).Attributes.Item(0).InnerText;
                        Informations.Text = Node_Value;

                        // Fallback body from index 2.
                        Node_Value = Node_List.Item(Index_Remover).Attributes.Item(2).InnerText;
                        Informations_Text.Text = Node_Value;
                    }
                }
            }
        }

        /// <summary>
        /// Restores the general text after the Windows Media Player tip.
        /// </summary>
        private void Remover_Panel_Features_WindowsMediaPlayer_MouseLeave(object sender, EventArgs e)
        {
#pragma warning disable CS0219
            string Node_Value = null;
#pragma warning restore CS0219
            XmlNodeList Node_List = null;

            XmlDocument Xml_Document = new XmlDocument();
            Xml_Document.XmlResolver = null;
            // le document XML à consulter
            Xml_Document.Load(File_Language);
            // Remover lookup repeated, with a fresh parse of the file.
            Node_List = Xml_Document.GetElementsByTagName("Remover");
            for (int Index_Remover = 0; Index_Remover < Node_List.Count; Index_Remover++)
            {
                if (Node_List.Item(Index_Remover).Attributes.Item(0).Name == "Informations")
                {
                    Node_Value = Node_List.Item(Index_Remover).Attributes.Item(0).InnerText;
                    Informations.Text = Node_Value;

                    Node_Value = Node_List.Item(Index_Remover).Attributes.Item(1).InnerText;
                    Informations_Text.Text = Node_Value;
                }
            }
        }

        /// <summary>
        /// Hover tip keyed "Windows Mobile PC".
        /// </summary>
        private void Remover_Panel_Features_WindowsMobilePC_MouseHover(object sender, EventArgs e)
        {
            string Current_Informations = "0";
#pragma warning disable CS0219
            string Node_Value = null;
#pragma warning restore CS0219
            XmlNodeList Node_List = null;

            XmlDocument Xml_Document = new XmlDocument();
            Xml_Document.XmlResolver = null;
            // le document XML à consulter
            Xml_Document.Load(File_Language);
            Node_List = Xml_Document.GetElementsByTagName("Tips");
            for (int Index_Tips = 0; Index_Tips < Node_List.Count; Index_Tips++)
            {
                // A Tips element with the values "Windows Mobile PC", heading, body fills the two
                // controls in that order.
                if (Node_List.Item(Index_Tips).Attributes.Item(0).InnerText == "Windows Mobile PC")
                {
                    Node_Value = Node_List.Item(Index_Tips).Attributes.Item(1).InnerText;
                    Informations.Text = Node_Value;

                    Node_Value = Node_List.Item(Index_Tips).Attributes.Item(2).InnerText;
                    Informations_Text.Text = Node_Value;
                    // Skips the fallback once the tip is shown.
                    Current_Informations = "1";
                }
            }
            // The fallback runs only when the key is absent.
            if (Current_Informations == "0")
            {
                Node_List = Xml_Document.GetElementsByTagName("Remover");
                for (int Index_Remover = 0; Index_Remover < Node_List.Count; Index_Remover++)
                {
                    if (Node_List.Item(Index_Remover).Attributes.Item(0).Name == "Informations")
                    {
                        Node_Value = Node_List.Item(Index_Remover).Attributes.Item(0).InnerText;
                        Informations.Text = Node_Value;

                        // Fallback body from index 2.
                        Node_Value = Node_List.Item(Index_Remover).Attributes.Item(2).InnerText;
                        Informations_Text.Text = Node_Value;
                    }
                }
            }
        }

        /// <summary>
        /// Restores the general text after the Windows Mobile PC tip.
        /// </summary>
        private void Remover_Panel_Features_WindowsMobilePC_MouseLeave(object sender, EventArgs e)
        {
#pragma warning disable CS0219
            string Node_Value = null;
#pragma warning restore CS0219
            XmlNodeList Node_List = null;

            XmlDocument Xml_Document = new XmlDocument();
            Xml_Document.XmlResolver = null;
            // le document XML à consulter
            Xml_Document.Load(File_Language);
            // Same Remover lookup as every leave handler.
            Node_List = Xml_Document.GetElementsByTagName("Remover");
            for (int Index_Remover = 0; Index_Remover < Node_List.Count; Index_Remover++)
            {
                if (Node_List.Item(Index_Remover).Attributes.Item(0).Name == "Informations")
                {
                    Node_Value = Node_List.Item(Index_Remover).Attributes.Item(0).InnerText;
                    Informations.Text = Node_Value;

                    Node_Value = Node_List.Item(Index_Remover).Attributes.Item(1).InnerText;
                    Informations_Text.Text = Node_Value;
                }
            }
        }

        /// <summary>
        /// Hover tip keyed "Windows PowerShell", spelt with a capital S even though the method name
        /// is not.
        /// </summary>
        private void Remover_Panel_Features_WindowsPowershell_MouseHover(object sender, EventArgs e)
        {
            string Current_Informations = "0";
#pragma warning disable CS0219
            string Node_Value = null;
#pragma warning restore CS0219
            XmlNodeList Node_List = null;

            XmlDocument Xml_Document = new XmlDocument();
            Xml_Document.XmlResolver = null;
            // le document XML à consulter
            Xml_Document.Load(File_Language);
            Node_List = Xml_Document.GetElementsByTagName("Tips");
            for (int Index_Tips = 0; Index_Tips < Node_List.Count; Index_Tips++)
            {
                // The quoted key with its capital S is what must appear in the file; "Windows
                // Powershell" would not match.
                if (Node_List.Item(Index_Tips).Attributes.Item(0).InnerText == "Windows PowerShell")
                {
                    Node_Value = Node_List.Item(Index_Tips).Attributes.Item(1).InnerText;
                    Informations.Text = Node_Value;

                    Node_Value = Node_List.Item(Index_Tips).Attributes.Item(2).InnerText;
                    Informations_Text.Text = Node_Value;
                    // Marks the match so the general text is not applied over the tip.
                    Current_Informations = "1";
                }
            }
            // Falls back when no PowerShell tip exists.
            if (Current_Informations == "0")
            {
                Node_List = Xml_Document.GetElementsByTagName("Remover");
                for (int Index_Remover = 0; Index_Remover < Node_List.Count; Index_Remover++)
                {
                    if (Node_List.Item(Index_Remover).Attributes.Item(0).Name == "Informations")
                    {
                        Node_Value = Node_List.Item(Index_Remover).Attributes.Item(0).InnerText;
                        Informations.Text = Node_Value;

                        // Fallback body from index 2.
                        Node_Value = Node_List.Item(Index_Remover).Attributes.Item(2).InnerText;
                        Informations_Text.Text = Node_Value;
                    }
                }
            }
        }

        /// <summary>
        /// Restores the general text after the PowerShell tip, with the same steps as every other
        /// leave handler.
        /// </summary>
        private void Remover_Panel_Features_WindowsPowershell_MouseLeave(object sender, EventArgs e)
        {
#pragma warning disable CS0219
            string Node_Value = null;
#pragma warning restore CS0219
            XmlNodeList Node_List = null;

            XmlDocument Xml_Document = new XmlDocument();
            Xml_Document.XmlResolver = null;
            // le document XML à consulter
            Xml_Document.Load(File_Language);
            // Remover elements are scanned in document order; the last qualifying one sets the
            // text.
            Node_List = Xml_Document.GetElementsByTagName("Remover");
            for (int Index_Remover = 0; Index_Remover < Node_List.Count; Index_Remover++)
            {
                if (Node_List.Item(Index_Remover).Attributes.Item(0).Name == "Informations")
                {
                    Node_Value = Node_List.Item(Index_Remover).Attributes.Item(0).InnerText;
                    Informations.Text = Node_Value;

                    // Restored body from index 1, the leave text kept separate from the hover
                    // fallback at index 2.
                    Node_Value = Node_List.Item(Index_Remover).Attributes.Item(1).InnerText;
                    Informations_Text.Text = Node_Value;
                }
            }
        }
    }
}
