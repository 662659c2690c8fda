/*
 * Fills the form's two information labels when the pointer rests on or leaves one of the service
 * panels. Each hover handler reloads the language XML named by File_Language. It then looks for a
 * Tips element whose first attribute equals a fixed service title and copies that element's second
 * and third attributes into Informations and Informations_Text. If no title matches, it falls back
 * to the Remover element whose first attribute is named Informations, and each leave handler
 * writes that default back. The handlers share no state beyond the two labels and File_Language,
 * and the hover handlers differ from one another only in their title literal.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Remover : Form
    {
        /// <summary>
        /// Hover handler for the HomeGroup panel. The text it shows depends only on the language
        /// file's content at the moment of the hover, because nothing is kept between calls.
        /// </summary>
        private void Remover_Panel_Services_HomeGroupListenerandProvider_MouseHover(object sender, EventArgs e)
        { 
            // The language file is parsed again on every hover, so edits to the file show up
            // without a restart. A missing or malformed file throws from Load before either label
            // is changed. tipFound records whether any Tips entry matched and decides whether the
            // default text is restored.
            int removerIndex; var tipFound = 0; tipFound = 0; var languageXml = new System.Xml.XmlDocument(); System.Xml.XmlNodeList languageNodes; int tipIndex; languageXml.Load("" + File_Language + "");
            // GetElementsByTagName returns Tips elements from anywhere in the document, in
            // document order, so how deeply they are nested in the XML does not matter.
            languageNodes = languageXml.GetElementsByTagName("Tips");
            // The loop does not stop at the first match. If two Tips elements carry the same
            // title, the labels end up with the text of the later one.
            for (tipIndex = 0; tipIndex < languageNodes.Count; tipIndex++)
            { 
                // Attributes are read by position, not by name, so a Tips element needs at least
                // three attributes in the order title, heading, body. With fewer, Item returns
                // null and reading InnerText throws. The comparison is exact and case-sensitive,
                // so "Homegroup Listener and Provider Services" would not match and the default
                // text would appear instead.
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "HomeGroup Listener and Provider Services") { Informations.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + ""; tipFound = 1; }
            }
            // This branch runs only when no title matched. Without it the labels would keep
            // whatever text they showed before the hover.
            if (tipFound == 0)
            {
                // Reusing languageNodes drops the Tips list. The default comes from the document
                // already loaded above, so the file is read once per hover.
                languageNodes = languageXml.GetElementsByTagName("Remover");
                for (removerIndex = 0; removerIndex < languageNodes.Count; removerIndex++)
                { 
                    // Here the test is on the first attribute's name, not its value. An element
                    // qualifies when its first attribute is called Informations, and that
                    // attribute's value becomes the heading. The body comes from the third
                    // attribute, so <Remover Informations="Info" A="x" B="y"/> shows "Info" and
                    // "y". Every Remover element needs at least one attribute, and a matching one
                    // needs at least three.
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + ""; }
                }
            }
        }

        /// <summary>
        /// Leave handler that restores the default text after the HomeGroup hover. It never looks
        /// at Tips, so it works the same whether or not the hover handler ran first.
        /// </summary>
        private void Remover_Panel_Services_HomeGroupListenerandProvider_MouseLeave(object sender, EventArgs e)
        { 
            // Like the hover handler, it parses the file on every call. A missing or malformed
            // file throws here and leaves the labels unchanged.
            int index; var languageXml = new System.Xml.XmlDocument(); languageXml.Load("" + File_Language + ""); var languageNodes = languageXml.GetElementsByTagName("Remover");
            // As with Tips, all Remover elements are scanned, and the last one whose first
            // attribute is named Informations decides the text.
            for (index = 0; index < languageNodes.Count; index++)
            { 
                // The body text comes from the second attribute here. With <Remover
                // Informations="Info" A="x" B="y"/> the labels become "Info" and "x", so a
                // matching element needs at least two attributes.
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + ""; }
            }
        }

        /// <summary>
        /// Same lookup as the other hover handlers, with the title "HyperV Services". That
        /// spelling, without a hyphen, must appear exactly as the first attribute of a Tips
        /// element.
        /// </summary>
        private void Remover_Panel_Services_HyperVServices_MouseHover(object sender, EventArgs e)
        { 
            // tipFound is an int used as a flag: 0 means no Tips title has matched yet, and 1
            // means at least one has.
            int removerIndex; var tipFound = 0; tipFound = 0; var languageXml = new System.Xml.XmlDocument(); System.Xml.XmlNodeList languageNodes; int tipIndex; languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Tips");
            for (tipIndex = 0; tipIndex < languageNodes.Count; tipIndex++)
            { 
                // A match sets both labels in one step, so the heading and body always come from
                // the same Tips element.
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "HyperV Services") { Informations.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + ""; tipFound = 1; }
            }
            if (tipFound == 0)
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");
                for (removerIndex = 0; removerIndex < languageNodes.Count; removerIndex++)
                { 
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + ""; }
                }
            }
        }

        /// <summary>
        /// Restores the default after the HyperV hover. The result is the same whichever leave
        /// handler runs, because none of them reads sender or e.
        /// </summary>
        private void Remover_Panel_Services_HyperVServices_MouseLeave(object sender, EventArgs e)
        { 
            int index; var languageXml = new System.Xml.XmlDocument(); languageXml.Load("" + File_Language + ""); var languageNodes = languageXml.GetElementsByTagName("Remover");
            for (index = 0; index < languageNodes.Count; index++)
            { 
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + ""; }
            }
        }

        /// <summary>
        /// The title includes the abbreviation in parentheses, "Internet Connection Sharing (ICS)
        /// Service", so the Tips entry must carry the parentheses and spacing exactly.
        /// </summary>
        private void Remover_Panel_Services_InternetConnectionSharing_MouseHover(object sender, EventArgs e)
        { 
            int removerIndex; var tipFound = 0; tipFound = 0; var languageXml = new System.Xml.XmlDocument(); System.Xml.XmlNodeList languageNodes; int tipIndex; languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Tips");
            for (tipIndex = 0; tipIndex < languageNodes.Count; tipIndex++)
            { 
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "Internet Connection Sharing (ICS) Service") { Informations.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + ""; tipFound = 1; }
            }
            // If the file has no Tips elements at all, the loop above never runs and this branch
            // always shows the default.
            if (tipFound == 0)
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");
                for (removerIndex = 0; removerIndex < languageNodes.Count; removerIndex++)
                { 
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + ""; }
                }
            }
        }

        /// <summary>
        /// Leave handler for the ICS panel. Because its arguments are unused, attaching it to any
        /// control's MouseLeave would give the same result.
        /// </summary>
        private void Remover_Panel_Services_InternetConnectionSharing_MouseLeave(object sender, EventArgs e)
        { 
            int index; var languageXml = new System.Xml.XmlDocument(); languageXml.Load("" + File_Language + ""); var languageNodes = languageXml.GetElementsByTagName("Remover");
            for (index = 0; index < languageNodes.Count; index++)
            { 
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + ""; }
            }
        }

        /// <summary>
        /// Matches "Microsoft iSCSI Initiator Service". The lowercase i in iSCSI is part of the
        /// key, since the comparison is case-sensitive.
        /// </summary>
        private void Remover_Panel_Services_MicrosoftiSCSIInitiatorService_MouseHover(object sender, EventArgs e)
        { 
            int removerIndex; var tipFound = 0; tipFound = 0; var languageXml = new System.Xml.XmlDocument(); System.Xml.XmlNodeList languageNodes; int tipIndex; languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Tips");
            for (tipIndex = 0; tipIndex < languageNodes.Count; tipIndex++)
            { 
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "Microsoft iSCSI Initiator Service") { Informations.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + ""; tipFound = 1; }
            }
            if (tipFound == 0)
            {
                // If no Remover element has a first attribute named Informations, the labels keep
                // their previous text rather than being cleared.
                languageNodes = languageXml.GetElementsByTagName("Remover");
                for (removerIndex = 0; removerIndex < languageNodes.Count; removerIndex++)
                { 
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + ""; }
                }
            }
        }

        /// <summary>
        /// Leave handler for the iSCSI panel. It has the same effect as every other leave handler
        /// here.
        /// </summary>
        private void Remover_Panel_Services_MicrosoftiSCSIInitiatorService_MouseLeave(object sender, EventArgs e)
        { 
            int index; var languageXml = new System.Xml.XmlDocument(); languageXml.Load("" + File_Language + ""); var languageNodes = languageXml.GetElementsByTagName("Remover");
            for (index = 0; index < languageNodes.Count; index++)
            { 
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + ""; }
            }
        }

        /// <summary>
        /// Matches "Network Connected Devices Auto-Setup Service", with the hyphen included.
        /// </summary>
        private void Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_MouseHover(object sender, EventArgs e)
        { 
            int removerIndex; var tipFound = 0; tipFound = 0; var languageXml = new System.Xml.XmlDocument(); System.Xml.XmlNodeList languageNodes; int tipIndex; languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Tips");
            for (tipIndex = 0; tipIndex < languageNodes.Count; tipIndex++)
            { 
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "Network Connected Devices Auto-Setup Service") { Informations.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + ""; tipFound = 1; }
            }
            // The fallback uses the same document and the same attribute positions as every other
            // hover handler, so a change to the Remover entry affects all panels at once.
            if (tipFound == 0)
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");
                for (removerIndex = 0; removerIndex < languageNodes.Count; removerIndex++)
                { 
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + ""; }
                }
            }
        }

        /// <summary>
        /// Loads the document again instead of reusing the one from the hover, so a change to the
        /// file between hover and leave is picked up.
        /// </summary>
        private void Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_MouseLeave(object sender, EventArgs e)
        { 
            int index; var languageXml = new System.Xml.XmlDocument(); languageXml.Load("" + File_Language + ""); var languageNodes = languageXml.GetElementsByTagName("Remover");
            for (index = 0; index < languageNodes.Count; index++)
            { 
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + ""; }
            }
        }

        /// <summary>
        /// Matches "Offline Files Service". WinForms raises MouseHover only after the pointer has
        /// rested on the control, so the tip appears after a short delay, while the leave text is
        /// written as soon as the pointer exits.
        /// </summary>
        private void Remover_Panel_Services_OfflineFiles_MouseHover(object sender, EventArgs e)
        { 
            int removerIndex; var tipFound = 0; tipFound = 0; var languageXml = new System.Xml.XmlDocument(); System.Xml.XmlNodeList languageNodes; int tipIndex; languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Tips");
            for (tipIndex = 0; tipIndex < languageNodes.Count; tipIndex++)
            { 
                // Each assignment goes straight to a label's Text property. A title that matches
                // twice therefore writes both labels twice, and the last write is the one the user
                // sees.
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "Offline Files Service") { Informations.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + ""; tipFound = 1; }
            }
            if (tipFound == 0)
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");
                for (removerIndex = 0; removerIndex < languageNodes.Count; removerIndex++)
                { 
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + ""; }
                }
            }
        }

        /// <summary>
        /// Leave handler for the Offline Files panel. If the pointer exits before MouseHover fired,
        /// this still runs and simply rewrites the default that was already showing.
        /// </summary>
        private void Remover_Panel_Services_OfflineFiles_MouseLeave(object sender, EventArgs e)
        { 
            int index; var languageXml = new System.Xml.XmlDocument(); languageXml.Load("" + File_Language + ""); var languageNodes = languageXml.GetElementsByTagName("Remover");
            for (index = 0; index < languageNodes.Count; index++)
            { 
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + ""; }
            }
        }

        /// <summary>
        /// Matches "Optimize Drives Service". Like every hover handler, it assumes the language
        /// file is present; Load throws before any label is touched if the file is not.
        /// </summary>
        private void Remover_Panel_Services_OptimizeDrives_MouseHover(object sender, EventArgs e)
        { 
            int removerIndex; var tipFound = 0; tipFound = 0; var languageXml = new System.Xml.XmlDocument(); System.Xml.XmlNodeList languageNodes; int tipIndex; languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Tips");
            for (tipIndex = 0; tipIndex < languageNodes.Count; tipIndex++)
            { 
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "Optimize Drives Service") { Informations.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + ""; tipFound = 1; }
            }
            if (tipFound == 0)
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");
                for (removerIndex = 0; removerIndex < languageNodes.Count; removerIndex++)
                { 
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + ""; }
                }
            }
        }

        /// <summary>
        /// Leave handler for the Optimize Drives panel. An exception from Load or from a missing
        /// attribute propagates out of the event handler to the caller.
        /// </summary>
        private void Remover_Panel_Services_OptimizeDrives_MouseLeave(object sender, EventArgs e)
        { 
            int index; var languageXml = new System.Xml.XmlDocument(); languageXml.Load("" + File_Language + ""); var languageNodes = languageXml.GetElementsByTagName("Remover");
            for (index = 0; index < languageNodes.Count; index++)
            { 
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + ""; }
            }
        }

        /// <summary>
        /// The method name mentions Control Panel support, but the key it compares against is
        /// "Problem Reports and Solutions Service". Only this literal, not the method name, has to
        /// match the language file.
        /// </summary>
        private void Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_MouseHover(object sender, EventArgs e)
        { 
            int removerIndex; var tipFound = 0; tipFound = 0; var languageXml = new System.Xml.XmlDocument(); System.Xml.XmlNodeList languageNodes; int tipIndex; languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Tips");
            for (tipIndex = 0; tipIndex < languageNodes.Count; tipIndex++)
            { 
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "Problem Reports and Solutions Service") { Informations.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + ""; tipFound = 1; }
            }
            if (tipFound == 0)
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");
                for (removerIndex = 0; removerIndex < languageNodes.Count; removerIndex++)
                { 
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + ""; }
                }
            }
        }

        /// <summary>
        /// Leave handler for the Problem Reports panel. It writes the same default heading and body
        /// as every other leave handler.
        /// </summary>
        private void Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_MouseLeave(object sender, EventArgs e)
        { 
            int index; var languageXml = new System.Xml.XmlDocument(); languageXml.Load("" + File_Language + ""); var languageNodes = languageXml.GetElementsByTagName("Remover");
            for (index = 0; index < languageNodes.Count; index++)
            { 
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + ""; }
            }
        }

        /// <summary>
        /// Matches "Program Compatibility Assistant Service". Only the first attribute's value is
        /// compared, so the attribute's name in the Tips element can be anything.
        /// </summary>
        private void Remover_Panel_Services_ProgramCompatibilityAssistantService_MouseHover(object sender, EventArgs e)
        { 
            int removerIndex; var tipFound = 0; tipFound = 0; var languageXml = new System.Xml.XmlDocument(); System.Xml.XmlNodeList languageNodes; int tipIndex; languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Tips");
            for (tipIndex = 0; tipIndex < languageNodes.Count; tipIndex++)
            { 
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "Program Compatibility Assistant Service") { Informations.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + ""; tipFound = 1; }
            }
            if (tipFound == 0)
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");
                for (removerIndex = 0; removerIndex < languageNodes.Count; removerIndex++)
                { 
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + ""; }
                }
            }
        }

        /// <summary>
        /// Leave handler for the Program Compatibility panel. A Remover element whose first
        /// attribute has a different name is skipped, even if an Informations attribute appears
        /// later in that element.
        /// </summary>
        private void Remover_Panel_Services_ProgramCompatibilityAssistantService_MouseLeave(object sender, EventArgs e)
        { 
            int index; var languageXml = new System.Xml.XmlDocument(); languageXml.Load("" + File_Language + ""); var languageNodes = languageXml.GetElementsByTagName("Remover");
            for (index = 0; index < languageNodes.Count; index++)
            { 
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + ""; }
            }
        }

        /// <summary>
        /// Matches "Quality Windows Audio Video Experience Service". A translation that changes
        /// this title in the file stops the match, because the key is fixed in code while the
        /// heading and body are taken from the file.
        /// </summary>
        private void Remover_Panel_Services_QualityWindowsAudioVideoExperience_MouseHover(object sender, EventArgs e)
        { 
            int removerIndex; var tipFound = 0; tipFound = 0; var languageXml = new System.Xml.XmlDocument(); System.Xml.XmlNodeList languageNodes; int tipIndex; languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Tips");
            for (tipIndex = 0; tipIndex < languageNodes.Count; tipIndex++)
            { 
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "Quality Windows Audio Video Experience Service") { Informations.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + ""; tipFound = 1; }
            }
            if (tipFound == 0)
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");
                for (removerIndex = 0; removerIndex < languageNodes.Count; removerIndex++)
                { 
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + ""; }
                }
            }
        }

        /// <summary>
        /// Leave handler for the Quality Windows Audio Video Experience panel. It restores the
        /// default regardless of which tip was shown.
        /// </summary>
        private void Remover_Panel_Services_QualityWindowsAudioVideoExperience_MouseLeave(object sender, EventArgs e)
        { 
            int index; var languageXml = new System.Xml.XmlDocument(); languageXml.Load("" + File_Language + ""); var languageNodes = languageXml.GetElementsByTagName("Remover");
            for (index = 0; index < languageNodes.Count; index++)
            { 
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + ""; }
            }
        }

        /// <summary>
        /// The method name uses the abbreviation PNRP, while the key is the full "Peer Name
        /// Resolution Protocol Services", in the plural. The Tips entry must use the full form.
        /// </summary>
        private void Remover_Panel_Services_PNRPService_MouseHover(object sender, EventArgs e)
        { 
            int removerIndex; var tipFound = 0; tipFound = 0; var languageXml = new System.Xml.XmlDocument(); System.Xml.XmlNodeList languageNodes; int tipIndex; languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Tips");
            for (tipIndex = 0; tipIndex < languageNodes.Count; tipIndex++)
            { 
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "Peer Name Resolution Protocol Services") { Informations.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + ""; tipFound = 1; }
            }
            if (tipFound == 0)
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");
                for (removerIndex = 0; removerIndex < languageNodes.Count; removerIndex++)
                { 
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + ""; }
                }
            }
        }

        /// <summary>
        /// Leave handler for the PNRP panel. It scans only Remover elements, so Tips entries have
        /// no effect on what it shows.
        /// </summary>
        private void Remover_Panel_Services_PNRPService_MouseLeave(object sender, EventArgs e)
        { 
            int index; var languageXml = new System.Xml.XmlDocument(); languageXml.Load("" + File_Language + ""); var languageNodes = languageXml.GetElementsByTagName("Remover");
            for (index = 0; index < languageNodes.Count; index++)
            { 
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + ""; }
            }
        }

        /// <summary>
        /// Matches "Printer Support Services". Leading or trailing spaces in the attribute value
        /// would prevent a match, because InnerText is compared without trimming.
        /// </summary>
        private void Remover_Panel_Services_PrinterSupportServices_MouseHover(object sender, EventArgs e)
        { 
            int removerIndex; var tipFound = 0; tipFound = 0; var languageXml = new System.Xml.XmlDocument(); System.Xml.XmlNodeList languageNodes; int tipIndex; languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Tips");
            for (tipIndex = 0; tipIndex < languageNodes.Count; tipIndex++)
            { 
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "Printer Support Services") { Informations.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + ""; tipFound = 1; }
            }
            if (tipFound == 0)
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");
                for (removerIndex = 0; removerIndex < languageNodes.Count; removerIndex++)
                { 
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + ""; }
                }
            }
        }

        /// <summary>
        /// Leave handler for the Printer Support panel. If several elements qualify, the last
        /// qualifying Remover element in document order supplies both labels.
        /// </summary>
        private void Remover_Panel_Services_PrinterSupportServices_MouseLeave(object sender, EventArgs e)
        { 
            int index; var languageXml = new System.Xml.XmlDocument(); languageXml.Load("" + File_Language + ""); var languageNodes = languageXml.GetElementsByTagName("Remover");
            for (index = 0; index < languageNodes.Count; index++)
            { 
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + ""; }
            }
        }

        /// <summary>
        /// Matches "Remote Access Manager Services". On a match, the heading is the second
        /// attribute and the body is the third, taken from that single Tips element.
        /// </summary>
        private void Remover_Panel_Services_RemoteAccessManagerServices_MouseHover(object sender, EventArgs e)
        { 
            int removerIndex; var tipFound = 0; tipFound = 0; var languageXml = new System.Xml.XmlDocument(); System.Xml.XmlNodeList languageNodes; int tipIndex; languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Tips");
            for (tipIndex = 0; tipIndex < languageNodes.Count; tipIndex++)
            { 
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "Remote Access Manager Services") { Informations.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + ""; tipFound = 1; }
            }
            if (tipFound == 0)
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");
                for (removerIndex = 0; removerIndex < languageNodes.Count; removerIndex++)
                { 
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + ""; }
                }
            }
        }

        /// <summary>
        /// Leave handler for the Remote Access Manager panel. It reads the heading from the
        /// Informations attribute and the body from the attribute right after it.
        /// </summary>
        private void Remover_Panel_Services_RemoteAccessManagerServices_MouseLeave(object sender, EventArgs e)
        { 
            int index; var languageXml = new System.Xml.XmlDocument(); languageXml.Load("" + File_Language + ""); var languageNodes = languageXml.GetElementsByTagName("Remover");
            for (index = 0; index < languageNodes.Count; index++)
            { 
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + ""; }
            }
        }
    }
}
