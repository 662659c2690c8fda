/*
 * Drives the Remover screen's info panel, its checkbox tree and its feature combo boxes through
 * event handlers that share form fields. Selecting a tree node or hovering a feature control
 * reloads the language XML named by File_Language. It then looks for a Tips element whose first
 * attribute names that item and writes that element's second and third attributes to Informations
 * and Informations_Text. When no tip matches, or when the pointer leaves a control, the text comes
 * from Remover elements whose first attribute is named Informations. Checking a group node pushes
 * its state to its children, and checking the Take Ownership tweak shows an input panel prefilled
 * from Temp.xml under Folder_Apps; the OK button hides that panel only once the box holds text.
 * Picking entry 0 or 1 in the features choices box sets each enabled feature combo handled here to
 * index 0 or 3, using Error_Code as a temporary mode, then clears both.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace BelraTro
{
    public partial class Form_Remover : Form
    {
        /// <summary>
        /// Fills the info panel for the selected tree node. The node text is compared with the
        /// first attribute of each Tips element, either exactly or as that key followed by " (". So
        /// a node shown as "Hyper-V (2)" still matches a tip keyed "Hyper-V". Every Tips element is
        /// scanned with no early exit, so when several match, the last one in document order stays
        /// on screen. Only when none matched does it fall back to the generic Remover text.
        /// </summary>
        private void Remover_AfterSelect(object sender, TreeViewEventArgs e)
        {
            string tipFound = null;
            XmlDocument languageXml;
            XmlNodeList languageNodes;
            int tipIndex;
            int removerIndex;
            // tipFound is a string flag: "0" means no tip matched yet and "1" means a tip was
            // written to the panel.
            tipFound = "0";
            // The language file is read from disk on each selection, so edits to File_Language
            // show up on the next click. A missing or malformed file makes Load throw out of this
            // handler, since nothing here catches it.
            languageXml = new XmlDocument();
            languageXml.Load(File_Language);
            languageNodes = languageXml.GetElementsByTagName("Tips");
            //Search Tips
            for (tipIndex = 0; tipIndex < languageNodes.Count; tipIndex++)
            {
                // Attributes are read by position, not by name: position 0 is the tip key, 1 the
                // heading and 2 the body. A Tips element therefore needs at least three attributes
                // for the reads below.
                if (e.Node.Text == languageNodes.Item(tipIndex).Attributes.Item(0).InnerText + "" || e.Node.Text.StartsWith(languageNodes.Item(tipIndex).Attributes.Item(0).InnerText + " ("))
                {
                    // Skips tips whose key is empty. Without this test, an empty key would match a
                    // node with empty text, or any node whose text starts with " (" through the
                    // prefix test above.
                    if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText != "")
                    {
                        Informations.Text = languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + "";
                        Informations_Text.Text = languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + "";
                        tipFound = "1"; //Tips exists
                    }
                }
            }
            //If Tips not exists
            //Assign al descriptives
            if (tipFound == "0")
            {
                // Fallback path: the Tips list is replaced by the Remover elements, and only those
                // whose first attribute is named Informations are used. Again the last qualifying
                // element wins.
                languageNodes = languageXml.GetElementsByTagName("Remover");
                for (removerIndex = 0; removerIndex < languageNodes.Count; removerIndex++)
                {
                    // The test reads the name of the first attribute, not its value, so attribute
                    // order in the language file matters: an Informations attribute placed second
                    // is ignored.
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations")
                    {
                        // Informations.Text takes the value of that Informations attribute itself,
                        // and Informations_Text takes the value of the element's third attribute
                        // (index 2).
                        Informations.Text = languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the tree's checkboxes in step and toggles the Take Ownership panel. Node text
        /// decides everything: group nodes push their checked state down to their children, and the
        /// Take Ownership tweak node shows or hides the panel.
        /// </summary>
        void Remover_AfterCheck(Object sender, TreeViewEventArgs e)
        {
            Int32 index, childCount;  XmlNodeList tempElements; XmlDocument tempXml;
            tempElements = null; Exception error;
            String errorMessage;
            error = null;
            try
            {
                // Group nodes are recognised by the "Remove - ", "Tweaks" and "Optimizations"
                // prefixes; any other node leaves its children untouched.
                if (e.Node.Text.StartsWith("Remove - ") || e.Node.Text.StartsWith("Tweaks") || e.Node.Text.StartsWith("Optimizations"))
                {
                    // The child count is read once before the loop. The loop only changes Checked
                    // and never adds or removes children, so the count stays valid throughout.
                    childCount = e.Node.Nodes.Count;
                    // Runs childCount times, from 0 to childCount - 1. With no children the body
                    // never runs.
                    for (index = 0; index <= childCount - 1; index += 1)
                    {
                        // Setting a child's Checked raises AfterCheck for that child too, so this
                        // handler re-enters once per child. A child under "Tweaks" whose text
                        // starts with "Context Menu - Add Take Ownership" therefore opens or hides
                        // the panel as its parent is checked or unchecked. A child whose own text
                        // carries a group prefix passes the state one level further down.
                        if (e.Node.Checked == true)
                            e.Node.Nodes[index].Checked = true;
                        if (e.Node.Checked == false)
                            e.Node.Nodes[index].Checked = false;
                    }
                }
                if (e.Node.Text.StartsWith("Context Menu - Add Take Ownership"))
                {
                    if (e.Node.Checked == true)
                    {
                        // The prefill runs only while the text box is empty, so text typed earlier
                        // survives unchecking and rechecking the node.
                        if (Remover_Panel_Remover_TakeOwner_Panel_Text.Text == "")
                        {
                            // The path is Folder_Apps followed directly by \Temp.xml. Setting
                            // XmlResolver to null stops the loader from fetching external DTDs or
                            // entities that the file refers to.
                            tempXml = null; tempXml = new XmlDocument(); tempXml.XmlResolver = null; tempXml.Load(@"" + Folder_Apps + @"" + @"\Temp.xml" + @"");
                            tempElements = tempXml.GetElementsByTagName("Element");
                            // An Element qualifies when its first attribute is "Tweaks" and its
                            // second is exactly "Context Menu - Add Take Ownership". Its fourth
                            // attribute (index 3) becomes the text box value. With several matches
                            // the last one wins; with none, the box stays empty.
                            for (index = 0; index < tempElements.Count; index += 1)
                                if (tempElements.Item(index).Attributes.Item(0).InnerText == "Tweaks")
                                    if (tempElements.Item(index).Attributes.Item(1).InnerText == "Context Menu - Add Take Ownership")
                                        Remover_Panel_Remover_TakeOwner_Panel_Text.Text = "" + tempElements.Item(index).Attributes.Item(3).InnerText + "";
                        }
                        // The panel is shown even when no matching Element was found, leaving an
                        // empty box for the user to fill.
                        Remover_Panel_Remover_TakeOwner_Panel.Visible = true;
                    }
                    // Unchecking only hides the panel; the text box keeps its contents for the
                    // next time the node is checked.
                    if (e.Node.Checked == false)
                        Remover_Panel_Remover_TakeOwner_Panel.Visible = false;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the steps above, such as Temp.xml failing to load or a
                // matched Element with fewer than four attributes, ends the handler here. The
                // panel's visibility is left as it was before the failing step.
                error = ex;
                errorMessage = "" + error.Message + "";
            }
        }
        /// <summary>
        /// Confirms the Take Ownership text. A non-empty box resets its background to white and
        /// hides the panel. An empty box turns red, is filled with "Take Ownership" and keeps the
        /// panel open, so a second click on OK accepts that default and closes it.
        /// </summary>
        private void Remover_Panel_Remover_TakeOwner_Panel_Text_OK_Click(object sender, EventArgs e)
        {
            if (Remover_Panel_Remover_TakeOwner_Panel_Text.Text != "")
            {
                Color backcolor1 = Color.White;
                Remover_Panel_Remover_TakeOwner_Panel_Text.BackColor = backcolor1;
                Remover_Panel_Remover_TakeOwner_Panel.Visible = false;
            }
            else
            {
                Color backcolor1 = Color.Red;
                Remover_Panel_Remover_TakeOwner_Panel_Text.BackColor = backcolor1;
                Remover_Panel_Remover_TakeOwner_Panel_Text.Text = "Take Ownership";
            }
        }
        /// <summary>
        /// Applies a bulk choice to the per-feature combo boxes. Entry 0 of the choices box sets
        /// each enabled feature combo to its index 0, and entry 1 sets them to index 3. Disabled
        /// combos keep their current selection.
        /// </summary>
        private void Remover_Panel_Features_Choices_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Error_Code is a shared form field used here as a temporary mode: "0" means no bulk
            // choice, "1" comes from entry 0 and "2" from entry 1. It always ends as "0", whatever
            // it held on entry.
            Error_Code = "0";
            if (Remover_Panel_Features_Choices.SelectedIndex == 0)
            {
                Error_Code = "1";
            }
            // Any selected index other than 0 or 1 leaves Error_Code at "0", so none of the blocks
            // below change anything.
            if (Remover_Panel_Features_Choices.SelectedIndex == 1)
            {
                Error_Code = "2";
            }
            //DIRECT PLAY
            if (Remover_Panel_Features_DirectPlay_Choices.Enabled)
            {
                // The same pattern repeats for each feature combo below: a combo is touched only
                // while Enabled, then set to 0 for mode "1" or to 3 for mode "2". Example:
                // choosing entry 1 with the Hyper-V combo enabled and the SMB 1.0 combo disabled
                // sets Hyper-V to index 3 and leaves SMB 1.0 as it was.
                if (Error_Code == "1")
                {
                    Remover_Panel_Features_DirectPlay_Choices.SelectedIndex = 0;
                }
                else if (Error_Code == "2")
                {
                    // Index 3 requires the combo to hold at least four items; with a shorter list
                    // this assignment throws.
                    Remover_Panel_Features_DirectPlay_Choices.SelectedIndex = 3;
                }
            }
            //HYPER-V
            if (Remover_Panel_Features_HyperV_Choices.Enabled)
            {
                if (Error_Code == "1")
                {
                    Remover_Panel_Features_HyperV_Choices.SelectedIndex = 0;
                }
                else if (Error_Code == "2")
                {
                    Remover_Panel_Features_HyperV_Choices.SelectedIndex = 3;
                }
            }
            //INTERNET EXPLORER
            if (Remover_Panel_Features_InternetExplorer_Choices.Enabled)
            {
                if (Error_Code == "1")
                {
                    Remover_Panel_Features_InternetExplorer_Choices.SelectedIndex = 0;
                }
                else if (Error_Code == "2")
                {
                    Remover_Panel_Features_InternetExplorer_Choices.SelectedIndex = 3;
                }
            }
            //FRAMEWORK 3.5
            if (Remover_Panel_Features_Framework35_Choices.Enabled)
            {
                if (Error_Code == "1")
                {
                    Remover_Panel_Features_Framework35_Choices.SelectedIndex = 0;
                }
                else if (Error_Code == "2")
                {
                    Remover_Panel_Features_Framework35_Choices.SelectedIndex = 3;
                }
            }
            //FRAMEWORK 4.5 ADVANCED SERVICES
            if (Remover_Panel_Features_Framework45AdvServices_Choices.Enabled)
            {
                if (Error_Code == "1")
                {
                    Remover_Panel_Features_Framework45AdvServices_Choices.SelectedIndex = 0;
                }
                else if (Error_Code == "2")
                {
                    Remover_Panel_Features_Framework45AdvServices_Choices.SelectedIndex = 3;
                }
            }
            //PRINTING - LPR Port Monitor
            if (Remover_Panel_Features_Printing_LPR_Choices.Enabled)
            {
                if (Error_Code == "1")
                {
                    Remover_Panel_Features_Printing_LPR_Choices.SelectedIndex = 0;
                }
                else if (Error_Code == "2")
                {
                    Remover_Panel_Features_Printing_LPR_Choices.SelectedIndex = 3;
                }
            }
            //PRINTING - LPD Print Service
            if (Remover_Panel_Features_Printing_LPD_Choices.Enabled)
            {
                if (Error_Code == "1")
                {
                    Remover_Panel_Features_Printing_LPD_Choices.SelectedIndex = 0;
                }
                else if (Error_Code == "2")
                {
                    Remover_Panel_Features_Printing_LPD_Choices.SelectedIndex = 3;
                }
            }
            //PRINTING - Internet Printing
            if (Remover_Panel_Features_PrintingInternet_Choices.Enabled)
            {
                if (Error_Code == "1")
                {
                    Remover_Panel_Features_PrintingInternet_Choices.SelectedIndex = 0;
                }
                else if (Error_Code == "2")
                {
                    Remover_Panel_Features_PrintingInternet_Choices.SelectedIndex = 3;
                }
            }
            //PRINTING - Fax and Scan Services
            if (Remover_Panel_Features_PrintingFax_Choices.Enabled)
            {
                if (Error_Code == "1")
                {
                    Remover_Panel_Features_PrintingFax_Choices.SelectedIndex = 0;
                }
                else if (Error_Code == "2")
                {
                    Remover_Panel_Features_PrintingFax_Choices.SelectedIndex = 3;
                }
            }
            //REMOTE SERVER ADMINISTRATION TOOLS - Remote Access Connection
            if (Remover_Panel_Features_RemoteAccessConnection_Choices.Enabled)
            {
                if (Error_Code == "1")
                {
                    Remover_Panel_Features_RemoteAccessConnection_Choices.SelectedIndex = 0;
                }
                else if (Error_Code == "2")
                {
                    Remover_Panel_Features_RemoteAccessConnection_Choices.SelectedIndex = 3;
                }
            }
            //REMOTE SERVER ADMINISTRATION TOOLS - Remote Differential Compression APIs
            if (Remover_Panel_Features_RemoteDifferentialAPI_Choices.Enabled)
            {
                if (Error_Code == "1")
                {
                    Remover_Panel_Features_RemoteDifferentialAPI_Choices.SelectedIndex = 0;
                }
                else if (Error_Code == "2")
                {
                    Remover_Panel_Features_RemoteDifferentialAPI_Choices.SelectedIndex = 3;
                }
            }
            //SIMPLE TCP/IP SERVICES
            if (Remover_Panel_Features_SimpleTCP_Choices.Enabled)
            {
                if (Error_Code == "1")
                {
                    Remover_Panel_Features_SimpleTCP_Choices.SelectedIndex = 0;
                }
                else if (Error_Code == "2")
                {
                    Remover_Panel_Features_SimpleTCP_Choices.SelectedIndex = 3;
                }
            }
            //SNMP PROTOCOL
            if (Remover_Panel_Features_SNMP_Choices.Enabled)
            {
                if (Error_Code == "1")
                {
                    Remover_Panel_Features_SNMP_Choices.SelectedIndex = 0;
                }
                else if (Error_Code == "2")
                {
                    Remover_Panel_Features_SNMP_Choices.SelectedIndex = 3;
                }
            }
            //SMB 1.0
            if (Remover_Panel_Features_SMB1_Choices.Enabled)
            {
                if (Error_Code == "1")
                {
                    Remover_Panel_Features_SMB1_Choices.SelectedIndex = 0;
                }
                else if (Error_Code == "2")
                {
                    Remover_Panel_Features_SMB1_Choices.SelectedIndex = 3;
                }
            }
            //TELNET CLIENT
            if (Remover_Panel_Features_Telnet_Choices.Enabled)
            {
                if (Error_Code == "1")
                {
                    Remover_Panel_Features_Telnet_Choices.SelectedIndex = 0;
                }
                else if (Error_Code == "2")
                {
                    Remover_Panel_Features_Telnet_Choices.SelectedIndex = 3;
                }
            }
            //TFTP CLIENT
            if (Remover_Panel_Features_TFTP_Choices.Enabled)
            {
                if (Error_Code == "1")
                {
                    Remover_Panel_Features_TFTP_Choices.SelectedIndex = 0;
                }
                else if (Error_Code == "2")
                {
                    Remover_Panel_Features_TFTP_Choices.SelectedIndex = 3;
                }
            }
            //TFTP CLIENT
            if (Remover_Panel_Features_TFTP_Choices.Enabled)
            {
                if (Error_Code == "1")
                {
                    Remover_Panel_Features_TFTP_Choices.SelectedIndex = 0;
                }
                else if (Error_Code == "2")
                {
                    Remover_Panel_Features_TFTP_Choices.SelectedIndex = 3;
                }
            }
            //TIFF IFilter
            if (Remover_Panel_Features_TIFF_Choices.Enabled)
            {
                if (Error_Code == "1")
                {
                    Remover_Panel_Features_TIFF_Choices.SelectedIndex = 0;
                }
                else if (Error_Code == "2")
                {
                    Remover_Panel_Features_TIFF_Choices.SelectedIndex = 3;
                }
            }
            //WINDOWS DEFENDER
            if (Remover_Panel_Features_WindowsDefender_Choices.Enabled)
            {
                if (Error_Code == "1")
                {
                    Remover_Panel_Features_WindowsDefender_Choices.SelectedIndex = 0;
                }
                else if (Error_Code == "2")
                {
                    Remover_Panel_Features_WindowsDefender_Choices.SelectedIndex = 3;
                }
            }
            //WINDOWS MEDIA PLAYER
            if (Remover_Panel_Features_WindowsMediaPlayer_Choices.Enabled)
            {
                if (Error_Code == "1")
                {
                    Remover_Panel_Features_WindowsMediaPlayer_Choices.SelectedIndex = 0;
                }
                else if (Error_Code == "2")
                {
                    Remover_Panel_Features_WindowsMediaPlayer_Choices.SelectedIndex = 3;
                }
            }
            //WINDOWS MOBILE PC CONNECTION MANAGER
            if (Remover_Panel_Features_WindowsMobilePC_Choices.Enabled)
            {
                if (Error_Code == "1")
                {
                    Remover_Panel_Features_WindowsMobilePC_Choices.SelectedIndex = 0;
                }
                else if (Error_Code == "2")
                {
                    Remover_Panel_Features_WindowsMobilePC_Choices.SelectedIndex = 3;
                }
            }
            //WINDOWS POWERSHELL 2.0
            if (Remover_Panel_Features_WindowsPowershell_Choices.Enabled)
            {
                if (Error_Code == "1")
                {
                    Remover_Panel_Features_WindowsPowershell_Choices.SelectedIndex = 0;
                }
                else if (Error_Code == "2")
                {
                    Remover_Panel_Features_WindowsPowershell_Choices.SelectedIndex = 3;
                }
            }
            //WINDOWS SEARCH
            if (Remover_Panel_Features_WindowsSearch_Choices.Enabled)
            {
                if (Error_Code == "1")
                {
                    Remover_Panel_Features_WindowsSearch_Choices.SelectedIndex = 0;
                }
                else if (Error_Code == "2")
                {
                    Remover_Panel_Features_WindowsSearch_Choices.SelectedIndex = 3;
                }
            }
            //WORK FOLDER CLIENT
            if (Remover_Panel_Features_Workfolders_Choices.Enabled)
            {
                if (Error_Code == "1")
                {
                    Remover_Panel_Features_Workfolders_Choices.SelectedIndex = 0;
                }
                else if (Error_Code == "2")
                {
                    Remover_Panel_Features_Workfolders_Choices.SelectedIndex = 3;
                }
            }
            //XPS VIEWER
            if (Remover_Panel_Features_XPS_Choices.Enabled)
            {
                // XPS Viewer is the last combo handled. A new feature combo needs its own block of
                // this form before the reset below, or bulk choices will not reach it.
                if (Error_Code == "1")
                {
                    Remover_Panel_Features_XPS_Choices.SelectedIndex = 0;
                }
                else if (Error_Code == "2")
                {
                    Remover_Panel_Features_XPS_Choices.SelectedIndex = 3;
                }
            }
            //Reset
            Error_Code = "0";
            // Clearing the selection lets the same entry be picked again and still raise
            // SelectedIndexChanged. The change to -1 runs this handler once more. On that pass
            // neither index test matches, Error_Code stays "0" and no feature combo is touched.
            // Assigning -1 again is then no change, so the re-entry stops there.
            Remover_Panel_Features_Choices.SelectedIndex = -1;
        }
        /// <summary>
        /// Shows the tip for the Direct Play control while the pointer rests on it. Unlike the tree
        /// handler, it compares the tip key with the fixed text "Direct Play" exactly, with no " ("
        /// suffix rule and no empty-key test, since the literal is never empty. Each hover reads
        /// the language file again.
        /// </summary>
        private void Remover_Panel_Features_DirectPlay_MouseHover(object sender, EventArgs e)
        {
            string tipFound = null;
            XmlDocument languageXml;
            XmlNodeList languageNodes;
            int tipIndex;
            int removerIndex;
            tipFound = "0";
            //Get XML
            languageXml = new XmlDocument();
            languageXml.Load(File_Language);
            languageNodes = languageXml.GetElementsByTagName("Tips");
            //Search Tips
            for (tipIndex = 0; tipIndex < languageNodes.Count; tipIndex++)
            {
                // Matching is case-sensitive and must equal the whole key, so a Tips entry keyed
                // "DirectPlay" or "direct play" would not match, and the generic text would show
                // instead.
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "Direct Play")
                {
                    Informations.Text = languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }
            }
            //If Tips not exists
            //Assign al descriptives
            if (tipFound == "0")
            {
                // The Remover fallback reads the same attributes as in the tree handler: the
                // heading from the Informations attribute and the body from the third attribute.
                languageNodes = languageXml.GetElementsByTagName("Remover");
                for (removerIndex = 0; removerIndex < languageNodes.Count; removerIndex++)
                {
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }
        /// <summary>
        /// Restores the generic Remover text when the pointer leaves the Direct Play control. It
        /// skips the Tips lookup and takes the body from the qualifying element's second attribute
        /// (index 1).
        /// </summary>
        private void Remover_Panel_Features_DirectPlay_MouseLeave(object sender, EventArgs e)
        {
            int index;
            //Get XML
            XmlDocument languageXml = new XmlDocument();
            languageXml.Load(File_Language);
            XmlNodeList languageNodes;
            // Only elements named Remover are read. If there are none, or none whose first
            // attribute is named Informations, the panel keeps whatever the hover wrote.
            languageNodes = languageXml.GetElementsByTagName("Remover");
            for (index = 0; index < languageNodes.Count; index++)
            {
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = languageNodes.Item(index).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = languageNodes.Item(index).Attributes.Item(1).InnerText + "";
                }
            }
        }
        /// <summary>
        /// Hover tip for Hyper-V, keyed by the exact text "Hyper-V". Like the other hover handlers,
        /// it writes the tip's second and third attributes, or the Remover fallback when no key
        /// matches.
        /// </summary>
        private void Remover_Panel_Features_HyperV_MouseHover(object sender, EventArgs e)
        {
            string tipFound = null;
            XmlDocument languageXml;
            XmlNodeList languageNodes;
            int tipIndex;
            int removerIndex;
            tipFound = "0";
            //Get XML
            languageXml = new XmlDocument();
            languageXml.Load(File_Language);
            languageNodes = languageXml.GetElementsByTagName("Tips");
            //Search Tips
            for (tipIndex = 0; tipIndex < languageNodes.Count; tipIndex++)
            {
                // When two Tips elements share the key "Hyper-V", the later one in the file stays
                // on screen, because the loop does not stop at the first match.
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "Hyper-V")
                {
                    Informations.Text = languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }
            }
            //If Tips not exists
            //Assign al descriptives
            if (tipFound == "0")
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");
                for (removerIndex = 0; removerIndex < languageNodes.Count; removerIndex++)
                {
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }
        /// <summary>
        /// Leave handler for Hyper-V. It rebuilds the generic text from a fresh load of
        /// File_Language, so a change to the file between hover and leave is picked up.
        /// </summary>
        private void Remover_Panel_Features_HyperV_MouseLeave(object sender, EventArgs e)
        {
            int index;
            //Get XML
            XmlDocument languageXml = new XmlDocument();
            languageXml.Load(File_Language);
            XmlNodeList languageNodes;
            languageNodes = languageXml.GetElementsByTagName("Remover");
            for (index = 0; index < languageNodes.Count; index++)
            {
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = languageNodes.Item(index).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = languageNodes.Item(index).Attributes.Item(1).InnerText + "";
                }
            }
        }
        /// <summary>
        /// Hover tip for the Internet Explorer control. The key includes the version, "Internet
        /// Explorer 11", so a Tips entry keyed just "Internet Explorer" falls through to the
        /// Remover text.
        /// </summary>
        private void Remover_Panel_Features_InternetExplorer_MouseHover(object sender, EventArgs e)
        {
            string tipFound = null;
            XmlDocument languageXml;
            XmlNodeList languageNodes;
            int tipIndex;
            int removerIndex;
            tipFound = "0";
            //Get XML
            languageXml = new XmlDocument();
            languageXml.Load(File_Language);
            languageNodes = languageXml.GetElementsByTagName("Tips");
            //Search Tips
            for (tipIndex = 0; tipIndex < languageNodes.Count; tipIndex++)
            {
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "Internet Explorer 11")
                {
                    Informations.Text = languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }
            }
            //If Tips not exists
            //Assign al descriptives
            if (tipFound == "0")
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");
                for (removerIndex = 0; removerIndex < languageNodes.Count; removerIndex++)
                {
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }
        /// <summary>
        /// Leave handler for Internet Explorer. A missing or unreadable language file throws from
        /// Load here as well, and the panel then keeps the hover text.
        /// </summary>
        private void Remover_Panel_Features_InternetExplorer_MouseLeave(object sender, EventArgs e)
        {
            int index;
            //Get XML
            XmlDocument languageXml = new XmlDocument();
            languageXml.Load(File_Language);
            XmlNodeList languageNodes;
            languageNodes = languageXml.GetElementsByTagName("Remover");
            for (index = 0; index < languageNodes.Count; index++)
            {
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = languageNodes.Item(index).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = languageNodes.Item(index).Attributes.Item(1).InnerText + "";
                }
            }
        }
        /// <summary>
        /// Hover tip for the Framework 3.5 control, keyed by "Net Framework 3.5" with no leading
        /// dot. The Tips key must match it character for character.
        /// </summary>
        private void Remover_Panel_Features_Framework35_MouseHover(object sender, EventArgs e)
        {
            string tipFound = null;
            XmlDocument languageXml;
            XmlNodeList languageNodes;
            int tipIndex;
            int removerIndex;
            tipFound = "0";
            //Get XML
            languageXml = new XmlDocument();
            languageXml.Load(File_Language);
            languageNodes = languageXml.GetElementsByTagName("Tips");
            //Search Tips
            for (tipIndex = 0; tipIndex < languageNodes.Count; tipIndex++)
            {
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "Net Framework 3.5")
                {
                    Informations.Text = languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }
            }
            //If Tips not exists
            //Assign al descriptives
            if (tipFound == "0")
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");
                for (removerIndex = 0; removerIndex < languageNodes.Count; removerIndex++)
                {
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }
        /// <summary>
        /// Leave handler for Framework 3.5. Like the other leave handlers here, it never consults
        /// Tips.
        /// </summary>
        private void Remover_Panel_Features_Framework35_MouseLeave(object sender, EventArgs e)
        {
            int index;
            //Get XML
            XmlDocument languageXml = new XmlDocument();
            languageXml.Load(File_Language);
            XmlNodeList languageNodes;
            languageNodes = languageXml.GetElementsByTagName("Remover");
            for (index = 0; index < languageNodes.Count; index++)
            {
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = languageNodes.Item(index).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = languageNodes.Item(index).Attributes.Item(1).InnerText + "";
                }
            }
        }
        /// <summary>
        /// Hover tip for the Framework 4.5 advanced services control, keyed by the full text "Net
        /// Framework 4.5 Network Advanced Services".
        /// </summary>
        private void Remover_Panel_Features_Framework45AdvServices_MouseHover(object sender, EventArgs e)
        {
            string tipFound = null;
            XmlDocument languageXml;
            XmlNodeList languageNodes;
            int tipIndex;
            int removerIndex;
            tipFound = "0";
            //Get XML
            languageXml = new XmlDocument();
            languageXml.Load(File_Language);
            languageNodes = languageXml.GetElementsByTagName("Tips");
            //Search Tips
            for (tipIndex = 0; tipIndex < languageNodes.Count; tipIndex++)
            {
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "Net Framework 4.5 Network Advanced Services")
                {
                    Informations.Text = languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }
            }
            //If Tips not exists
            //Assign al descriptives
            if (tipFound == "0")
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");
                for (removerIndex = 0; removerIndex < languageNodes.Count; removerIndex++)
                {
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }
        /// <summary>
        /// Leave handler for Framework 4.5 advanced services. When several Remover elements
        /// qualify, the last one's values remain on the labels.
        /// </summary>
        private void Remover_Panel_Features_Framework45AdvServices_MouseLeave(object sender, EventArgs e)
        {
            int index;
            //Get XML
            XmlDocument languageXml = new XmlDocument();
            languageXml.Load(File_Language);
            XmlNodeList languageNodes;
            languageNodes = languageXml.GetElementsByTagName("Remover");
            for (index = 0; index < languageNodes.Count; index++)
            {
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = languageNodes.Item(index).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = languageNodes.Item(index).Attributes.Item(1).InnerText + "";
                }
            }
        }
        /// <summary>
        /// Hover tip for the LPR Port Monitor control. Its key carries the "Printing - " prefix, so
        /// the Tips entry must be keyed "Printing - LPR Port Monitor".
        /// </summary>
        private void Remover_Panel_Features_Printing_LPR_MouseHover(object sender, EventArgs e)
        {
            string tipFound = null;
            XmlDocument languageXml;
            XmlNodeList languageNodes;
            int tipIndex;
            int removerIndex;
            tipFound = "0";
            //Get XML
            languageXml = new XmlDocument();
            languageXml.Load(File_Language);
            languageNodes = languageXml.GetElementsByTagName("Tips");
            //Search Tips
            for (tipIndex = 0; tipIndex < languageNodes.Count; tipIndex++)
            {
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "Printing - LPR Port Monitor")
                {
                    Informations.Text = languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }
            }
            //If Tips not exists
            //Assign al descriptives
            if (tipFound == "0")
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");
                for (removerIndex = 0; removerIndex < languageNodes.Count; removerIndex++)
                {
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }
        /// <summary>
        /// Leave handler for LPR. It sets the same two labels the hover set, so moving from one
        /// feature control to the next shows the generic text only between the leave and the next
        /// hover.
        /// </summary>
        private void Remover_Panel_Features_Printing_LPR_MouseLeave(object sender, EventArgs e)
        {
            int index;
            //Get XML
            XmlDocument languageXml = new XmlDocument();
            languageXml.Load(File_Language);
            XmlNodeList languageNodes;
            languageNodes = languageXml.GetElementsByTagName("Remover");
            for (index = 0; index < languageNodes.Count; index++)
            {
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = languageNodes.Item(index).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = languageNodes.Item(index).Attributes.Item(1).InnerText + "";
                }
            }
        }
        /// <summary>
        /// Hover tip for the LPD Print Service control, keyed by "Printing - LPD Print Service".
        /// </summary>
        private void Remover_Panel_Features_Printing_LPD_MouseHover(object sender, EventArgs e)
        {
            string tipFound = null;
            XmlDocument languageXml;
            XmlNodeList languageNodes;
            int tipIndex;
            int removerIndex;
            tipFound = "0";
            //Get XML
            languageXml = new XmlDocument();
            languageXml.Load(File_Language);
            languageNodes = languageXml.GetElementsByTagName("Tips");
            //Search Tips
            for (tipIndex = 0; tipIndex < languageNodes.Count; tipIndex++)
            {
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "Printing - LPD Print Service")
                {
                    Informations.Text = languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }
            }
            //If Tips not exists
            //Assign al descriptives
            if (tipFound == "0")
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");
                for (removerIndex = 0; removerIndex < languageNodes.Count; removerIndex++)
                {
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }
        /// <summary>
        /// Leave handler for LPD. Informations.Text again gets the value of the attribute named
        /// Informations, the same source the hover fallback uses for the heading.
        /// </summary>
        private void Remover_Panel_Features_Printing_LPD_MouseLeave(object sender, EventArgs e)
        {
            int index;
            //Get XML
            XmlDocument languageXml = new XmlDocument();
            languageXml.Load(File_Language);
            XmlNodeList languageNodes;
            languageNodes = languageXml.GetElementsByTagName("Remover");
            for (index = 0; index < languageNodes.Count; index++)
            {
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = languageNodes.Item(index).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = languageNodes.Item(index).Attributes.Item(1).InnerText + "";
                }
            }
        }
        /// <summary>
        /// Hover tip for the Internet Printing control, keyed by "Printing - Internet Printing".
        /// With no Tips elements at all, tipFound stays "0" and the handler goes straight to the
        /// fallback.
        /// </summary>
        private void Remover_Panel_Features_PrintingInternet_MouseHover(object sender, EventArgs e)
        {
            string tipFound = null;
            XmlDocument languageXml;
            XmlNodeList languageNodes;
            int tipIndex;
            int removerIndex;
            tipFound = "0";
            //Get XML
            languageXml = new XmlDocument();
            languageXml.Load(File_Language);
            languageNodes = languageXml.GetElementsByTagName("Tips");
            //Search Tips
            for (tipIndex = 0; tipIndex < languageNodes.Count; tipIndex++)
            {
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "Printing - Internet Printing")
                {
                    Informations.Text = languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }
            }
            //If Tips not exists
            //Assign al descriptives
            if (tipFound == "0")
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");
                for (removerIndex = 0; removerIndex < languageNodes.Count; removerIndex++)
                {
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }
        /// <summary>
        /// Leave handler for Internet Printing. A qualifying Remover element needs at least two
        /// attributes here, because the body is read from index 1.
        /// </summary>
        private void Remover_Panel_Features_PrintingInternet_MouseLeave(object sender, EventArgs e)
        {
            int index;
            //Get XML
            XmlDocument languageXml = new XmlDocument();
            languageXml.Load(File_Language);
            XmlNodeList languageNodes;
            languageNodes = languageXml.GetElementsByTagName("Remover");
            for (index = 0; index < languageNodes.Count; index++)
            {
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = languageNodes.Item(index).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = languageNodes.Item(index).Attributes.Item(1).InnerText + "";
                }
            }
        }
        /// <summary>
        /// Hover tip for the Fax and Scan Services control, keyed by "Printing - Fax and Scan
        /// Services".
        /// </summary>
        private void Remover_Panel_Features_PrintingFax_MouseHover(object sender, EventArgs e)
        {
            string tipFound = null;
            XmlDocument languageXml;
            XmlNodeList languageNodes;
            int tipIndex;
            int removerIndex;
            tipFound = "0";
            //Get XML
            languageXml = new XmlDocument();
            languageXml.Load(File_Language);
            languageNodes = languageXml.GetElementsByTagName("Tips");
            //Search Tips
            for (tipIndex = 0; tipIndex < languageNodes.Count; tipIndex++)
            {
                // A matching tip is written at once and the loop goes on, so both labels can be
                // set several times in one hover before the last match settles them.
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "Printing - Fax and Scan Services")
                {
                    Informations.Text = languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }
            }
            //If Tips not exists
            //Assign al descriptives
            if (tipFound == "0")
            {
                // With no matching tip, a qualifying Remover element needs at least three
                // attributes, since the body is read from index 2.
                languageNodes = languageXml.GetElementsByTagName("Remover");
                for (removerIndex = 0; removerIndex < languageNodes.Count; removerIndex++)
                {
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }
    }
}
