/*
 * Handles the remover tree and the features panel of one form, and fills the Informations and
 * Informations_Text labels from the language XML file named by File_Language. Checking a group
 * node in the tree pushes its check state down to its child nodes. Checking the take-ownership
 * tweak opens a small panel whose text box is prefilled from Temp.xml under Folder_Apps, and that
 * panel's OK button hides it only when the box is non-empty. Picking an entry in the features
 * choice box moves each enabled feature box to index 0 or 3 and then clears the choice. The hover
 * handlers look up a tip by a fixed name, and the leave handlers put back the default text from
 * the language file's Remover entry.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using System.DirectoryServices;

namespace BelraTro
{
    public partial class Form_Remover : Form
    {
        #region "Page Remover"
        /// <summary>
        /// Runs after a node's check box changes, whether the user or code changed it. It cascades
        /// group selections to children and shows or hides the take-ownership panel. Group nodes
        /// are recognised only by the start of their text, so renaming a group node in the tree
        /// changes whether it cascades.
        /// </summary>
        private void Remover_AfterCheck(object sender, TreeViewEventArgs e)
        {

            // The try covers both branches, so a failure while cascading or while reading Temp.xml
            // ends in the catch at the bottom instead of leaving the handler.
            try
            {
                int i;
                XmlDocument Doc_Temp = null;
                XmlNodeList TempNodeList = null;

                // ***************************************************
                // sélection de toutes les options de nettoyage
                if (e.Node.Text.StartsWith("Remove - ") | e.Node.Text.StartsWith("Tweaks") | e.Node.Text.StartsWith("Optimizations"))
                {
                    int MyCount = Remover.GetNodeCount(true);

                    // Each Checked assignment on a child raises AfterCheck again for that child. A
                    // child that is itself a group cascades further, and a child whose text starts
                    // with the take-ownership name opens or hides its panel through the branch
                    // below.
                    for (i = 0; i <= MyCount - 1; i++)
                    {

                        // Two separate tests copy the parent's state to the child. Checking a
                        // group checks its children, and unchecking it clears them.
                        if (e.Node.Checked == true)
                        {
                            e.Node.Nodes[i].Checked = true;
                        }
                        if (e.Node.Checked == false)
                        {
                            e.Node.Nodes[i].Checked = false;
                        }
                    }
                }
                // ***************************************************
                // sélection de l'option prendre possession
                if (e.Node.Text.StartsWith("Context Menu - Add Take Ownership"))
                {
                    if (e.Node.Checked == true)
                    {
                        // The prefill runs only while the text box is empty. A value the user
                        // typed, or one loaded earlier, survives later uncheck and recheck cycles.
                        if (Remover_Panel_Remover_TakeOwner_Panel_Text.Text == "")
                        {
                            // création nœud Xml
                            Doc_Temp = new XmlDocument();
                            // Temp.xml is parsed again on each check. A missing or malformed file
                            // throws here and lands in the catch, leaving the panel hidden.
                            Doc_Temp.Load(Folder_Apps + @"\Temp.xml");
                            // GetElementsByTagName returns every Element node at any depth, in
                            // document order.
                            TempNodeList = Doc_Temp.GetElementsByTagName("Element");

                            // The loop does not stop at the first hit, so if several Elements
                            // match, the last one's value ends up in the box. With no match the
                            // box stays empty, but the panel still opens so the user can type a
                            // value.
                            for (i = 0; i < TempNodeList.Count; i++)
                            {
                                // recherche si tweaks prendre possession dans les datas existantes
                                if (TempNodeList.Item(i).Attributes.Item(0).InnerText == "Tweaks" & TempNodeList.Item(i).Attributes.Item(1).InnerText == "Context Menu - Add Take Ownership")
                                {
                                    // The box gets the fourth attribute, index 3. The third
                                    // attribute is not read here.
                                    Remover_Panel_Remover_TakeOwner_Panel_Text.Text = "" + TempNodeList.Item(i).Attributes.Item(3).InnerText + "";
                                }
                            }
                        }
                        // The panel opens whether or not a value was found.
                        Remover_Panel_Remover_TakeOwner_Panel.Visible = true;
                    }
                    if (e.Node.Checked == false)
                    {
                        // Hiding the panel leaves the text box as it is, so the Temp.xml prefill
                        // is skipped on the next check.
                        Remover_Panel_Remover_TakeOwner_Panel.Visible = false;
                    }
                }
            }

            catch (Exception Error)
                {
                    // The message is kept only in this local and is neither shown nor logged.
                    // Children toggled before a failure stay toggled.
                    string Message_Error = "" + Error.Message + "";
                }
        }

        /// <summary>
        /// Shows help text for the selected tree node. It reloads the language file from disk on
        /// each selection, searches its Tips elements by name, and falls back to the default text
        /// from the Remover element when no tip matches.
        /// </summary>
        private void Remover_AfterSelect(object sender, TreeViewEventArgs e)
        {
            int i;

            XmlDocument Doc_Informations = null;
            XmlNodeList TempNodeList = null;

            // test works as a found flag. It is "0" until a tip matches and "1" after that.
            string test = null;

            test = "0";

            // Texte informations
            Doc_Informations = new XmlDocument();
            // Nothing is cached between selections, so edits to the language file take effect on
            // the next selection. An unreadable file throws out of this handler, which has no try
            // block.
            Doc_Informations.Load(File_Language + "");
            TempNodeList = Doc_Informations.GetElementsByTagName("Tips");

            for (i = 0; i < TempNodeList.Count; i++)
            {
                // A tip matches when the node text equals its first attribute, or when the node
                // text begins with that name followed by a space and an opening parenthesis. For a
                // tip named Hyper-V, the nodes "Hyper-V" and "Hyper-V (3)" both match, but
                // "Hyper-V Tools" does not. The == comparison is ordinal and case-sensitive.
                if (e.Node.Text == "" + TempNodeList.Item(i).Attributes.Item(0).InnerText + "" || e.Node.Text.StartsWith(TempNodeList.Item(i).Attributes.Item(0).InnerText + " ("))
                {
                    // A tip whose first attribute is empty is skipped even when the node text
                    // matches it.
                    if (TempNodeList.Item(i).Attributes.Item(0).InnerText != "")
                    {
                        // The second attribute becomes the title and the third the body. The loop
                        // keeps going, so when several tips match, the last one in document order
                        // stays on screen.
                        Informations.Text = "" + TempNodeList.Item(i).Attributes.Item(1).InnerText + "";
                        Informations_Text.Text = "" + TempNodeList.Item(i).Attributes.Item(2).InnerText + "";
                        test = "" + "1" + "";
                    }
                }
            }

            // This runs only when no tip matched. The default text comes from Remover elements
            // whose first attribute is named Informations.
            if (test == "0")
            {
                TempNodeList = Doc_Informations.GetElementsByTagName("Remover");

                for (i = 0; i < TempNodeList.Count; i++)
                {
                    // The test is on the attribute's name, not its value, so the attribute order
                    // inside the Remover element decides which elements qualify.
                    if (TempNodeList.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        // In this fallback the title is the Informations attribute's value and the
                        // body is the third attribute. The leave handlers below read the second
                        // attribute for the body instead.
                        Informations.Text = "" + TempNodeList.Item(i).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + TempNodeList.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }
        /// <summary>
        /// Accepts the take-ownership text only when it is non-empty. A filled box gets a white
        /// background and the panel closes.
        /// </summary>
        private void Remover_Panel_Remover_TakeOwner_Panel_Text_OK_Click(object sender, EventArgs e)
        {
            if (Remover_Panel_Remover_TakeOwner_Panel_Text.Text != "")
            {
                Remover_Panel_Remover_TakeOwner_Panel_Text.BackColor = Color.White;
                Remover_Panel_Remover_TakeOwner_Panel.Visible = false;
            }
            else
            {
                // An empty box turns red and is refilled with the default Take Ownership. The
                // panel stays open, and the next OK click accepts that default and resets the
                // background to white.
                Remover_Panel_Remover_TakeOwner_Panel_Text.BackColor = Color.Red;
                Remover_Panel_Remover_TakeOwner_Panel_Text.Text = "Take Ownership";
            }
        }
        #endregion

        #region "Panel 1 - Features"
        /// <summary>
        /// Applies a preset to the features panel. Index 0 of the choice box maps to Error_Code "1"
        /// and index 1 to "2". Each enabled feature box then moves to index 0 for "1" or index 3
        /// for "2", and disabled boxes keep their current selection.
        /// </summary>
        private void Remover_Panel_Features_Choices_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Error_Code is a form-level field used here as scratch state. Any other index, such
            // as -1, leaves it at "0", so no feature box changes.
            Error_Code = "0";

            // choix optimisation pour bonne version Windows
            if (Remover_Panel_Features_Choices.SelectedIndex == 0) // optimisation FODs hors Windows 10
            {

                Error_Code = "1";
            }

            if (Remover_Panel_Features_Choices.SelectedIndex == 1) // optimisation FODs Windows 10
            {

                Error_Code = "2";
            }

            // Direct Play
            if (Remover_Panel_Features_DirectPlay_Choices.Enabled == true)
            {
                // else if lets only one of the two preset indexes apply per box. The same pattern
                // repeats for each feature below.
                if (Error_Code == "1")
                {

                    Remover_Panel_Features_DirectPlay_Choices.SelectedIndex = 0;
                }

                else if (Error_Code == "2")
                {
                    Remover_Panel_Features_DirectPlay_Choices.SelectedIndex = 3;
                }
            }

            // Hyper V
            if (Remover_Panel_Features_HyperV_Choices.Enabled == true)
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

            // Internet Explorer 11
            if (Remover_Panel_Features_InternetExplorer_Choices.Enabled == true)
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

            // Net Framework 3.5
            if (Remover_Panel_Features_Framework35_Choices.Enabled == true)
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

            // Net Framework 4.5 Network Advanced Services
            if (Remover_Panel_Features_Framework45AdvServices_Choices.Enabled == true)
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

            // Printing - LPR Port Monitor
            if (Remover_Panel_Features_Printing_LPR_Choices.Enabled == true)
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

            // Printing - LPD Print Service
            if (Remover_Panel_Features_Printing_LPD_Choices.Enabled == true)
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

            // Printing - Internet Printing
            if (Remover_Panel_Features_PrintingInternet_Choices.Enabled == true)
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

            // Printing - Fax
            if (Remover_Panel_Features_PrintingFax_Choices.Enabled == true)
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

            // Remote Access API Connection
            if (Remover_Panel_Features_RemoteAccessConnection_Choices.Enabled == true)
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

            // Remote Differential Compression API Support
            if (Remover_Panel_Features_RemoteDifferentialAPI_Choices.Enabled == true)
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

            // Simple TCP/IP Services
            if (Remover_Panel_Features_SimpleTCP_Choices.Enabled == true)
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

            // SNMP - WMI
            if (Remover_Panel_Features_SNMP_Choices.Enabled == true)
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

            // SMB1
            if (Remover_Panel_Features_SMB1_Choices.Enabled == true)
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

            // Telnet Client
            if (Remover_Panel_Features_Telnet_Choices.Enabled == true)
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

            // TFTP Client
            if (Remover_Panel_Features_TFTP_Choices.Enabled == true)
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

            // TFTP Client
            if (Remover_Panel_Features_TFTP_Choices.Enabled == true)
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

            // TIFF IFilter
            if (Remover_Panel_Features_TIFF_Choices.Enabled == true)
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

            // Windows Defender
            if (Remover_Panel_Features_WindowsDefender_Choices.Enabled == true)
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

            // Windows Media Player
            if (Remover_Panel_Features_WindowsMediaPlayer_Choices.Enabled == true)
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

            // Windows Mobile PC
            if (Remover_Panel_Features_WindowsMobilePC_Choices.Enabled == true)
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

            // Windows Microsoft PowerShell
            if (Remover_Panel_Features_WindowsPowershell_Choices.Enabled == true)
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

            // Windows Search
            if (Remover_Panel_Features_WindowsSearch_Choices.Enabled == true)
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

            // Work Folders
            if (Remover_Panel_Features_Workfolders_Choices.Enabled == true)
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

            // XPS
            if (Remover_Panel_Features_XPS_Choices.Enabled == true)
            {
                if (Error_Code == "1")
                {

                    Remover_Panel_Features_XPS_Choices.SelectedIndex = 0;
                }

                else if (Error_Code == "2")
                {
                    Remover_Panel_Features_XPS_Choices.SelectedIndex = 3;
                }
            }

            // Error_Code is reset so that the form field does not keep this handler's preset code
            // after it returns.
            Error_Code = "0";

            // Clearing the choice lets the same preset be picked again, because
            // SelectedIndexChanged fires only on a change. The clear itself re-enters this handler
            // once with index -1, which changes no feature box and sets -1 again without firing a
            // further event.
            Remover_Panel_Features_Choices.SelectedIndex = -1;
        }

        // informations
        private void Remover_Panel_Features_DirectPlay_MouseHover(object sender, EventArgs e)
        {
            // On hover over the Direct Play control, the tip whose first attribute is exactly
            // "Direct Play" fills the labels. Unlike the tree lookup, there is no match on a
            // trailing parenthesis.
            int i;
            XmlDocument Doc_Informations = null;
            XmlNodeList TempNodeList = null;

            string test = null;

            test = "0";

            // Texte informations
            Doc_Informations = new XmlDocument();
            // The language file is parsed on every hover. A missing file raises its exception out
            // of the handler, since there is no try block here.
            Doc_Informations.Load(File_Language + "");
            TempNodeList = Doc_Informations.GetElementsByTagName("Tips");

            for (i = 0; i < TempNodeList.Count; i++)
            {
                if (TempNodeList.Item(i).Attributes.Item(0).InnerText == "Direct Play")
                {
                    // When several tips carry this name, the last one in the file is shown.
                    Informations.Text = "" + TempNodeList.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + TempNodeList.Item(i).Attributes.Item(2).InnerText + "";
                    test = "" + "1" + "";
                }
            }

            // This is the same fallback as in the tree lookup. The title comes from the
            // Informations attribute and the body from the third attribute.
            if (test == "0")
            {
                TempNodeList = Doc_Informations.GetElementsByTagName("Remover");

                for (i = 0; i < TempNodeList.Count; i++)
                {
                    if (TempNodeList.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + TempNodeList.Item(i).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + TempNodeList.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Puts back the default text when the pointer leaves the control. It reads Remover
        /// elements whose first attribute is named Informations, taking the title from that
        /// attribute and the body from the second attribute.
        /// </summary>
        private void Remover_Panel_Features_DirectPlay_MouseLeave(object sender, EventArgs e)
        {
            int i;

            XmlDocument Doc_Informations = null;
            XmlNodeList TempNodeList = null;

            Doc_Informations = new XmlDocument();
            Doc_Informations.Load(File_Language + "");
            TempNodeList = Doc_Informations.GetElementsByTagName("Remover");

            // If several Remover elements qualify, the last one wins. If none does, the labels
            // keep the text left by the hover.
            for (i = 0; i < TempNodeList.Count; i++)
            {
                if (TempNodeList.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + TempNodeList.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + TempNodeList.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }
        /// <summary>
        /// This is the same lookup as the Direct Play hover, keyed on the exact tip name Hyper-V,
        /// hyphen included.
        /// </summary>
        private void Remover_Panel_Features_HyperV_MouseHover(object sender, EventArgs e)
        {
            int i;
            XmlDocument Doc_Informations = null;
            XmlNodeList TempNodeList = null;

            string test = null;

            test = "0";

            // Texte informations
            Doc_Informations = new XmlDocument();
            Doc_Informations.Load(File_Language + "");
            TempNodeList = Doc_Informations.GetElementsByTagName("Tips");

            for (i = 0; i < TempNodeList.Count; i++)
            {
                if (TempNodeList.Item(i).Attributes.Item(0).InnerText == "Hyper-V")
                {
                    Informations.Text = "" + TempNodeList.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + TempNodeList.Item(i).Attributes.Item(2).InnerText + "";
                    test = "" + "1" + "";
                }
            }

            // This runs when the language file has no tip named exactly Hyper-V, for example one
            // written as "HyperV".
            if (test == "0")
            {
                TempNodeList = Doc_Informations.GetElementsByTagName("Remover");

                for (i = 0; i < TempNodeList.Count; i++)
                {
                    if (TempNodeList.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + TempNodeList.Item(i).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + TempNodeList.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// This is the same restore as the Direct Play leave handler, so the body comes from the
        /// second attribute.
        /// </summary>
        private void Remover_Panel_Features_HyperV_MouseLeave(object sender, EventArgs e)
        {
            int i;
            XmlDocument Doc_Informations = null;
            XmlNodeList TempNodeList = null;

            Doc_Informations = new XmlDocument();
            Doc_Informations.Load(File_Language + "");
            TempNodeList = Doc_Informations.GetElementsByTagName("Remover");

            for (i = 0; i < TempNodeList.Count; i++)
            {
                if (TempNodeList.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + TempNodeList.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + TempNodeList.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }
        /// <summary>
        /// Keyed on "Internet Explorer 11". The ordinal comparison means case, spacing and the
        /// version number must match the language file exactly.
        /// </summary>
        private void Remover_Panel_Features_InternetExplorer_MouseHover(object sender, EventArgs e)
        {
            int i;
            XmlDocument Doc_Informations = null;
            XmlNodeList TempNodeList = null;

            string test = null;

            test = "0";

            // Texte informations
            Doc_Informations = new XmlDocument();
            Doc_Informations.Load(File_Language + "");
            TempNodeList = Doc_Informations.GetElementsByTagName("Tips");

            for (i = 0; i < TempNodeList.Count; i++)
            {
                if (TempNodeList.Item(i).Attributes.Item(0).InnerText == "Internet Explorer 11")
                {
                    Informations.Text = "" + TempNodeList.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + TempNodeList.Item(i).Attributes.Item(2).InnerText + "";
                    test = "" + "1" + "";
                }
            }

            // With no exact match the default title is shown and the third attribute supplies the
            // body.
            if (test == "0")
            {
                TempNodeList = Doc_Informations.GetElementsByTagName("Remover");

                for (i = 0; i < TempNodeList.Count; i++)
                {
                    if (TempNodeList.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + TempNodeList.Item(i).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + TempNodeList.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Restores the default labels after the Internet Explorer control loses the pointer.
        /// </summary>
        private void Remover_Panel_Features_InternetExplorer_MouseLeave(object sender, EventArgs e)
        {
            int i;
            XmlDocument Doc_Informations = null;
            XmlNodeList TempNodeList = null;

            Doc_Informations = new XmlDocument();
            Doc_Informations.Load(File_Language + "");
            TempNodeList = Doc_Informations.GetElementsByTagName("Remover");

            for (i = 0; i < TempNodeList.Count; i++)
            {
                if (TempNodeList.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + TempNodeList.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + TempNodeList.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }
        /// <summary>
        /// Keyed on "Net Framework 3.5", written without a leading dot. A tip under any other
        /// spelling falls through to the default text.
        /// </summary>
        private void Remover_Panel_Features_Framework35_MouseHover(object sender, EventArgs e)
        {
            int i;
            XmlDocument Doc_Informations = null;
            XmlNodeList TempNodeList = null;

            string test = null;

            test = "0";

            // Texte informations
            Doc_Informations = new XmlDocument();
            Doc_Informations.Load(File_Language + "");
            TempNodeList = Doc_Informations.GetElementsByTagName("Tips");

            for (i = 0; i < TempNodeList.Count; i++)
            {
                if (TempNodeList.Item(i).Attributes.Item(0).InnerText == "Net Framework 3.5")
                {
                    Informations.Text = "" + TempNodeList.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + TempNodeList.Item(i).Attributes.Item(2).InnerText + "";
                    test = "" + "1" + "";
                }
            }

            // With no exact match the default title is shown and the third attribute supplies the
            // body.
            if (test == "0")
            {
                TempNodeList = Doc_Informations.GetElementsByTagName("Remover");

                for (i = 0; i < TempNodeList.Count; i++)
                {
                    if (TempNodeList.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + TempNodeList.Item(i).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + TempNodeList.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Restores the default labels after the Framework 3.5 control loses the pointer.
        /// </summary>
        private void Remover_Panel_Features_Framework35_MouseLeave(object sender, EventArgs e)
        {
            int i;
            XmlDocument Doc_Informations = null;
            XmlNodeList TempNodeList = null;

            Doc_Informations = new XmlDocument();
            Doc_Informations.Load(File_Language + "");
            TempNodeList = Doc_Informations.GetElementsByTagName("Remover");

            for (i = 0; i < TempNodeList.Count; i++)
            {
                if (TempNodeList.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + TempNodeList.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + TempNodeList.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }
        /// <summary>
        /// Keyed on the full name "Net Framework 4.5 Network Advanced Services". A shortened tip
        /// name in the language file is not found.
        /// </summary>
        private void Remover_Panel_Features_Framework45AdvServices_MouseHover(object sender, EventArgs e)
        {
            int i;
            XmlDocument Doc_Informations = null;
            XmlNodeList TempNodeList = null;

            string test = null;

            test = "0";

            // Texte informations
            Doc_Informations = new XmlDocument();
            Doc_Informations.Load(File_Language + "");
            TempNodeList = Doc_Informations.GetElementsByTagName("Tips");

            for (i = 0; i < TempNodeList.Count; i++)
            {
                if (TempNodeList.Item(i).Attributes.Item(0).InnerText == "Net Framework 4.5 Network Advanced Services")
                {
                    Informations.Text = "" + TempNodeList.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + TempNodeList.Item(i).Attributes.Item(2).InnerText + "";
                    test = "" + "1" + "";
                }
            }

            // Reached when no tip has that full name. The body then comes from the third attribute
            // of the Remover element.
            if (test == "0")
            {
                TempNodeList = Doc_Informations.GetElementsByTagName("Remover");

                for (i = 0; i < TempNodeList.Count; i++)
                {
                    if (TempNodeList.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + TempNodeList.Item(i).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + TempNodeList.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Restores the default labels after the Framework 4.5 control loses the pointer.
        /// </summary>
        private void Remover_Panel_Features_Framework45AdvServices_MouseLeave(object sender, EventArgs e)
        {
            int i;
            XmlDocument Doc_Informations = null;
            XmlNodeList TempNodeList = null;

            Doc_Informations = new XmlDocument();
            Doc_Informations.Load(File_Language + "");
            TempNodeList = Doc_Informations.GetElementsByTagName("Remover");

            for (i = 0; i < TempNodeList.Count; i++)
            {
                if (TempNodeList.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + TempNodeList.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + TempNodeList.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }
        /// <summary>
        /// Keyed on "Printing - LPR Port Monitor", with a single space on each side of the hyphen.
        /// </summary>
        private void Remover_Panel_Features_Printing_LPR_MouseHover(object sender, EventArgs e)
        {
            int i;
            XmlDocument Doc_Informations = null;
            XmlNodeList TempNodeList = null;

            string test = null;

            test = "0";

            // Texte informations
            Doc_Informations = new XmlDocument();
            Doc_Informations.Load(File_Language + "");
            TempNodeList = Doc_Informations.GetElementsByTagName("Tips");

            for (i = 0; i < TempNodeList.Count; i++)
            {
                if (TempNodeList.Item(i).Attributes.Item(0).InnerText == "Printing - LPR Port Monitor")
                {
                    Informations.Text = "" + TempNodeList.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + TempNodeList.Item(i).Attributes.Item(2).InnerText + "";
                    test = "" + "1" + "";
                }
            }

            // Reached when no tip has that exact name. The Remover element's third attribute then
            // supplies the body.
            if (test == "0")
            {
                TempNodeList = Doc_Informations.GetElementsByTagName("Remover");

                for (i = 0; i < TempNodeList.Count; i++)
                {
                    if (TempNodeList.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + TempNodeList.Item(i).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + TempNodeList.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Restores the default labels after the LPR control loses the pointer.
        /// </summary>
        private void Remover_Panel_Features_Printing_LPR_MouseLeave(object sender, EventArgs e)
        {
            int i;
            XmlDocument Doc_Informations = null;
            XmlNodeList TempNodeList = null;

            Doc_Informations = new XmlDocument();
            Doc_Informations.Load(File_Language + "");
            TempNodeList = Doc_Informations.GetElementsByTagName("Remover");

            for (i = 0; i < TempNodeList.Count; i++)
            {
                if (TempNodeList.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + TempNodeList.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + TempNodeList.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Keyed on "Printing - LPD Print Service". Only this exact text in a tip's first attribute
        /// selects it.
        /// </summary>
        private void Remover_Panel_Features_Printing_LPD_MouseHover(object sender, EventArgs e)
        {
            int i;
            XmlDocument Doc_Informations = null;
            XmlNodeList TempNodeList = null;

            string test = null;

            test = "0";

            // Texte informations
            Doc_Informations = new XmlDocument();
            Doc_Informations.Load(File_Language + "");
            TempNodeList = Doc_Informations.GetElementsByTagName("Tips");

            for (i = 0; i < TempNodeList.Count; i++)
            {
                if (TempNodeList.Item(i).Attributes.Item(0).InnerText == "Printing - LPD Print Service")
                {
                    Informations.Text = "" + TempNodeList.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + TempNodeList.Item(i).Attributes.Item(2).InnerText + "";
                    test = "" + "1" + "";
                }
            }

            // Reached when no tip has that exact name. The Remover element's third attribute then
            // supplies the body.
            if (test == "0")
            {
                TempNodeList = Doc_Informations.GetElementsByTagName("Remover");

                for (i = 0; i < TempNodeList.Count; i++)
                {
                    if (TempNodeList.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + TempNodeList.Item(i).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + TempNodeList.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Restores the default labels after the LPD control loses the pointer, reading the body
        /// from the second attribute.
        /// </summary>
        private void Remover_Panel_Features_Printing_LPD_MouseLeave(object sender, EventArgs e)
        {
            int i;
            XmlDocument Doc_Informations = null;
            XmlNodeList TempNodeList = null;

            Doc_Informations = new XmlDocument();
            Doc_Informations.Load(File_Language + "");
            TempNodeList = Doc_Informations.GetElementsByTagName("Remover");

            for (i = 0; i < TempNodeList.Count; i++)
            {
                if (TempNodeList.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + TempNodeList.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + TempNodeList.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }
        /// <summary>
        /// Keyed on "Printing - Internet Printing". As with the other hovers, the language file is
        /// parsed again on each call.
        /// </summary>
        private void Remover_Panel_Features_PrintingInternet_MouseHover(object sender, EventArgs e)
        {
            int i;
            XmlDocument Doc_Informations = null;
            XmlNodeList TempNodeList = null;

            string test = null;

            test = "0";

            // Texte informations
            Doc_Informations = new XmlDocument();
            Doc_Informations.Load(File_Language + "");
            TempNodeList = Doc_Informations.GetElementsByTagName("Tips");

            for (i = 0; i < TempNodeList.Count; i++)
            {
                // The comparison is exact, so "Printing - Internet Printing" must appear in the
                // first attribute with this spacing and case.
                if (TempNodeList.Item(i).Attributes.Item(0).InnerText == "Printing - Internet Printing")
                {
                    Informations.Text = "" + TempNodeList.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + TempNodeList.Item(i).Attributes.Item(2).InnerText + "";
                    test = "" + "1" + "";
                }
            }

            // Reached when no tip has that exact name. The Remover element's third attribute then
            // supplies the body.
            if (test == "0")
            {
                TempNodeList = Doc_Informations.GetElementsByTagName("Remover");

                for (i = 0; i < TempNodeList.Count; i++)
                {
                    if (TempNodeList.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        // If several Remover elements carry an Informations attribute first, the
                        // last one decides both labels.
                        Informations.Text = "" + TempNodeList.Item(i).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + TempNodeList.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }
        #endregion
    }
}
