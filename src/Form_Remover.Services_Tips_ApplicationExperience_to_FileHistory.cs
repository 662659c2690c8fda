/*
 * Hover and leave handlers for the service panels of the remover form fill the Informations and
 * Informations_Text labels from the language XML file whose path is in File_Language. On
 * MouseHover, a handler looks through every Tips element for one whose first attribute value
 * equals the service's display name, and shows that element's second and third attribute values.
 * If no Tips element matches, it falls back to the Remover element whose first attribute is named
 * Informations. On MouseLeave, a handler writes that Remover text back, so a hover followed by a
 * leave returns the labels to the general text. Nothing parsed is kept between events: each event
 * reloads and reparses the whole file, and the two labels are the only state the handlers share.
 */
using System;
using System.IO;
using System.Security.Principal;
using System.Windows.Forms;
using System.Xml;

namespace BelraTro
{
    public partial class Form_Remover : System.Windows.Forms.Form
    {
        /// <summary>
        /// Puts the general Remover heading and body back once the pointer leaves the Application
        /// Experience panel. It does this by reading the Remover element again, not by restoring a
        /// saved value, so the text shown is whatever the file holds at the moment of the leave.
        /// </summary>
        private void Remover_Panel_Services_ApplicationExperience_MouseLeave(object sender, System.EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes;
            languageNodes = null;

            System.Xml.XmlDocument languageXml = null;
            languageXml = new System.Xml.XmlDocument();
            // A null resolver stops Load from fetching any external DTD or entity that the
            // language file refers to, so parsing uses only the file's own content.
            languageXml.XmlResolver = null;
                    // Load reads and parses the file on every call. A missing, locked or malformed
                    // file throws here, and the exception leaves this handler uncaught with both
                    // labels unchanged.
                    languageXml.Load(@"" + this.File_Language + "");

            // GetElementsByTagName returns every element named exactly Remover anywhere in the
            // document, in document order. The match is case-sensitive. If there are no such
            // elements, Count is 0, the loop below never runs, and the labels keep their current
            // text.
            languageNodes = languageXml.GetElementsByTagName("Remover");
                    int index;
                    index = 0;
                    while (index < languageNodes.Count)
                    {
                        // The test is on the name of the first attribute, not its value, so
                        // attribute order in the file matters: Informations must be written first.
                        // An element with no attributes makes Item(0) return null, and this line
                        // then throws.
                        if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
                        {
                           // The Informations attribute's value becomes the heading and the next
                           // attribute's value becomes the body. For attributes written as
                           // Informations="Info" then Text="Hover a service", the heading reads
                           // Info and the body reads Hover a service. Wrapping the value in empty
                           // strings leaves the text as it is.
                           this.Informations.Text = @"" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
                           this.Informations_Text.Text = @"" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
                        }
                        // There is no break. When several Remover elements start with
                        // Informations, each one overwrites the labels in turn, and the last one
                        // in the file is what stays on screen.
                        index++;
                    }
        }

        /// <summary>
        /// Shows the tip for the App Readiness Service panel in two passes over one parsed
        /// document. The first pass looks at Tips elements keyed by service name. Only if none
        /// matched does the second pass use the general Remover text, so a language file without
        /// this tip still leaves the labels filled.
        /// </summary>
        private void Remover_Panel_Services_AppReadiness_MouseHover(object sender , System.EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes;

            System.Xml.XmlDocument languageXml = null;
            languageXml = null;
            languageNodes = null;

            string tipFound;
            // tipFound is a string flag. It holds "0" until a Tips element matches and "1" after
            // that, and only the value "0" sends control into the fallback below.
            tipFound = "0";
            languageXml = new System.Xml.XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load(@"" + File_Language + "");

            // Tips elements are identified by the value of their first attribute, so the attribute
            // can have any name as long as the service name is written first.
            languageNodes = languageXml.GetElementsByTagName("Tips");

            int tipIndex;
            tipIndex = 0;
            while (tipIndex < languageNodes.Count)
            {
                // This is an exact, case-sensitive string comparison against the display text, so
                // a trailing space or a change of case in the file means no match. Each Tips
                // element needs at least one attribute; otherwise Item(0) is null and this line
                // throws.
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "App Readiness Service")
                {
                    // Worked case: a Tips element whose attributes, in order, are App Readiness
                    // Service, Readiness, Prepares apps sets the heading to Readiness and the body
                    // to Prepares apps. The element needs all three attributes, because a missing
                    // Item(1) or Item(2) is null and the read throws.
                    this.Informations.Text = @"" + languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + "";
                    this.Informations_Text.Text = @"" + languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + "";
                    // The loop keeps going after a match. If the file lists this service twice,
                    // the later Tips element's text is the one left showing.
                    tipFound = "1";
                }
                tipIndex++;
            }

            // This branch is reached only when no tip matched. It reuses the document already
            // loaded instead of reading the file a second time.
            if (tipFound == "0")
            {
                // languageNodes now holds the Remover list in place of the Tips list, which is not
                // needed any more.
                languageNodes = languageXml.GetElementsByTagName("Remover");
                int removerIndex;
                removerIndex = 0;
                while (removerIndex < languageNodes.Count)
                {
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + "";
                        // This fallback takes the body from the third attribute (index 2), whereas
                        // the leave handlers take it from the second. The Remover element reached
                        // here must therefore carry at least three attributes, and its body text
                        // can differ from what a later leave writes back.
                        Informations_Text.Text = @"" + languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + "";
                    }
                    removerIndex++;
                }
            }
        }

        /// <summary>
        /// Returns the labels to the general Remover text when the pointer leaves the App Readiness
        /// panel, replacing whatever the hover handler above wrote. Because the file is reread, any
        /// change made to it between the hover and the leave shows up.
        /// </summary>
        private void Remover_Panel_Services_AppReadiness_MouseLeave(object sender, System.EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes;
            languageNodes = null;

            System.Xml.XmlDocument languageXml = null;
            languageXml = new System.Xml.XmlDocument();
            languageXml.XmlResolver = null;
            // File_Language is read when the event fires, so assigning a different language path
            // takes effect on the very next leave without touching the handlers.
            languageXml.Load(@"" + this.File_Language + "");

            languageNodes = languageXml.GetElementsByTagName("Remover");
            int index;
            index = 0;
            while (index < languageNodes.Count)
            {
                // The heading is taken from the attribute named Informations only when that
                // attribute is the element's first.
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
                {
                    this.Informations.Text = @"" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
                    // The body comes from index 1 here. With a single-attribute Remover element,
                    // Item(1) is null and this assignment throws after the heading has already
                    // been changed, leaving a new heading over the old body.
                    this.Informations_Text.Text = @"" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
                }
                index++;
            }
        }

        /// <summary>
        /// Tip for the Background Intelligent Transfer Service panel. It uses the same two-stage
        /// lookup as the App Readiness hover, keyed on the text Background Intelligent Transfer
        /// Service.
        /// </summary>
        private void Remover_Panel_Services_BackgroundIntelligentTransferService_MouseHover(object sender, System.EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes;

            System.Xml.XmlDocument languageXml = null;
            languageXml = null;
            languageNodes = null;

            string tipFound;
            tipFound = "0";
            languageXml = new System.Xml.XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load(@"" + File_Language + "");

            // Tips elements at any depth are collected, so a tip nested under another element is
            // found just as one at the top level would be.
            languageNodes = languageXml.GetElementsByTagName("Tips");

            int tipIndex;
            tipIndex = 0;
            while (tipIndex < languageNodes.Count)
            {
                // The key must match the Tips entry character for character. A double space inside
                // Background Intelligent Transfer Service, for example, would not match, and the
                // fallback would run instead.
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "Background Intelligent Transfer Service")
                {
                    this.Informations.Text = @"" + languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + "";
                    this.Informations_Text.Text = @"" + languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + "";
                    // Setting the flag does not stop the scan, so later Tips elements are still
                    // compared and can overwrite the labels.
                    tipFound = "1";
                }
                tipIndex++;
            }

            // If the file has no Tips elements at all, Count is 0, the loop above never runs, the
            // flag stays "0", and this branch alone decides the labels.
            if (tipFound == "0")
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");
                int removerIndex;
                removerIndex = 0;
                while (removerIndex < languageNodes.Count)
                {
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + "";
                        // As in the other hover fallbacks, the body comes from index 2.
                        Informations_Text.Text = @"" + languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + "";
                    }
                    removerIndex++;
                }
            }
        }

        /// <summary>
        /// Leave handler for the Background Intelligent Transfer Service panel. Every leave handler
        /// here performs the same lookup, so changing the default text only needs a change to the
        /// Remover element in the language file.
        /// </summary>
        private void Remover_Panel_Services_BackgroundIntelligentTransferService_MouseLeave(object sender, System.EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes;
            languageNodes = null;

            System.Xml.XmlDocument languageXml = null;
            languageXml = new System.Xml.XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load(@"" + this.File_Language + "");

            languageNodes = languageXml.GetElementsByTagName("Remover");
            int index;
            index = 0;
            // The while loop walks the node list by position. The list returned by
            // GetElementsByTagName is live, but the document is not edited here, so Count stays
            // fixed during the walk.
            while (index < languageNodes.Count)
            {
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
                {
                    this.Informations.Text = @"" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
                    this.Informations_Text.Text = @"" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
                }
                index++;
            }
        }

        /// <summary>
        /// Tip for the Beep panel, looked up under the key Beep Service rather than the bare panel
        /// name. Renaming the key in the language file means changing the literal below to match.
        /// </summary>
        private void Remover_Panel_Services_Beep_MouseHover(object sender, System.EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes;

            System.Xml.XmlDocument languageXml = null;
            languageXml = null;
            languageNodes = null;

            string tipFound;
            tipFound = "0";
            languageXml = new System.Xml.XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load(@"" + File_Language + "");

            languageNodes = languageXml.GetElementsByTagName("Tips");

            int tipIndex;
            tipIndex = 0;
            while (tipIndex < languageNodes.Count)
            {
                // The match uses the attribute's value (InnerText), whereas the Remover test uses
                // the attribute's name.
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "Beep Service")
                {
                    this.Informations.Text = @"" + languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + "";
                    this.Informations_Text.Text = @"" + languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }
                tipIndex++;
            }

            // With no Beep Service tip in the file, the labels show the Remover heading and the
            // Remover third attribute as body.
            if (tipFound == "0")
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");
                int removerIndex;
                removerIndex = 0;
                while (removerIndex < languageNodes.Count)
                {
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = @"" + languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + "";
                    }
                    removerIndex++;
                }
            }
        }

        /// <summary>
        /// Leave handler for the Beep panel. It writes back the Remover heading and the Remover
        /// second attribute, undoing the Beep hover.
        /// </summary>
        private void Remover_Panel_Services_Beep_MouseLeave(object sender, System.EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes;
            languageNodes = null;

            System.Xml.XmlDocument languageXml = null;
            languageXml = new System.Xml.XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load(@"" + this.File_Language + "");

            languageNodes = languageXml.GetElementsByTagName("Remover");
            int index;
            index = 0;
            while (index < languageNodes.Count)
            {
                // A Remover element whose first attribute has any other name is skipped without
                // error.
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
                {
                    this.Informations.Text = @"" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
                    this.Informations_Text.Text = @"" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
                }
                index++;
            }
        }

        /// <summary>
        /// Tip for the BitLocker Drive Encryption Service panel, matched against that exact display
        /// text.
        /// </summary>
        private void Remover_Panel_Services_BitLockerDriveEncryptionService_MouseHover(object sender, System.EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes;

            System.Xml.XmlDocument languageXml = null;
            languageXml = null;
            languageNodes = null;

            string tipFound;
            tipFound = "0";
            languageXml = new System.Xml.XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load(@"" + File_Language + "");

            languageNodes = languageXml.GetElementsByTagName("Tips");

            int tipIndex;
            tipIndex = 0;
            while (tipIndex < languageNodes.Count)
            {
                // Only the first attribute is compared. A Tips element that mentions the service
                // in its second or third attribute does not count as a match.
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "BitLocker Drive Encryption Service")
                {
                    this.Informations.Text = @"" + languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + "";
                    this.Informations_Text.Text = @"" + languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }
                tipIndex++;
            }

            // The fallback runs only after the whole Tips list has been checked, so a matching tip
            // anywhere in the file takes priority over the Remover text.
            if (tipFound == "0")
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");
                int removerIndex;
                removerIndex = 0;
                while (removerIndex < languageNodes.Count)
                {
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = @"" + languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + "";
                    }
                    removerIndex++;
                }
            }
        }

        /// <summary>
        /// Leave handler for the BitLocker panel. It restores the default text with the same
        /// first-attribute-name rule used elsewhere.
        /// </summary>
        private void Remover_Panel_Services_BitLockerDriveEncryptionService_MouseLeave(object sender, System.EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes;
            languageNodes = null;

            System.Xml.XmlDocument languageXml = null;
            languageXml = new System.Xml.XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load(@"" + this.File_Language + "");

            languageNodes = languageXml.GetElementsByTagName("Remover");
            int index;
            index = 0;
            while (index < languageNodes.Count)
            {
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
                {
                    this.Informations.Text = @"" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
                    this.Informations_Text.Text = @"" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
                }
                index++;
            }
        }

        /// <summary>
        /// Tip for the Block Level Backup Engine Service panel, keyed on that exact display text.
        /// </summary>
        private void Remover_Panel_Services_BlockLevelBackupEngineService_MouseHover(object sender, System.EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes = null;

            System.Xml.XmlDocument languageXml = null;
            languageXml = null;
            languageNodes = null;

            string tipFound;
            tipFound = "0";
            languageXml = new System.Xml.XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load(@"" + File_Language + "");

            languageNodes = languageXml.GetElementsByTagName("Tips");

            int tipIndex;
            tipIndex = 0;
            while (tipIndex < languageNodes.Count)
            {
                // Worked case: a Tips element whose first attribute is Block Level Backup Engine
                // Service matches. One whose first attribute is Block Level Backup Engine does
                // not, and the labels then come from the Remover fallback.
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "Block Level Backup Engine Service")
                {
                    this.Informations.Text = @"" + languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + "";
                    this.Informations_Text.Text = @"" + languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }
                tipIndex++;
            }

            // Labels set during the Tips pass are never overwritten here, because this block is
            // skipped once the flag is "1".
            if (tipFound == "0")
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");
                int removerIndex;
                removerIndex = 0;
                while (removerIndex < languageNodes.Count)
                {
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = @"" + languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + "";
                    }
                    removerIndex++;
                }
            }
        }

        /// <summary>
        /// Leave handler for the Block Level Backup Engine panel, restoring the Remover heading and
        /// its second attribute as body.
        /// </summary>
        private void Remover_Panel_Services_BlockLevelBackupEngineService_MouseLeave(object sender, System.EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes;
            languageNodes = null;

            System.Xml.XmlDocument languageXml = null;
            languageXml = new System.Xml.XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load(@"" + this.File_Language + "");

            languageNodes = languageXml.GetElementsByTagName("Remover");
            int index;
            index = 0;
            while (index < languageNodes.Count)
            {
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
                {
                    this.Informations.Text = @"" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
                    this.Informations_Text.Text = @"" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
                }
                index++;
            }
        }

        /// <summary>
        /// Tip for the Bluetooth Support Service panel, matched on the Tips element's first
        /// attribute value.
        /// </summary>
        private void Remover_Panel_Services_BluetoothSupportService_MouseHover(object sender, System.EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes;

            System.Xml.XmlDocument languageXml = null;
            languageXml = null;
            languageNodes = null;

            string tipFound;
            tipFound = "0";
            languageXml = new System.Xml.XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load(@"" + File_Language + "");

            languageNodes = languageXml.GetElementsByTagName("Tips");

            int tipIndex;
            tipIndex = 0;
            while (tipIndex < languageNodes.Count)
            {
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "Bluetooth Support Service")
                {
                    this.Informations.Text = @"" + languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + "";
                    this.Informations_Text.Text = @"" + languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + "";
                    // Any match sets the flag to "1", and it is never set back to "0" within this
                    // call.
                    tipFound = "1";
                }
                tipIndex++;
            }

            if (tipFound == "0")
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");
                int removerIndex;
                removerIndex = 0;
                while (removerIndex < languageNodes.Count)
                {
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + "";
                        // The fallback body again reads index 2; a Remover element with only two
                        // attributes throws here after the heading has been set.
                        Informations_Text.Text = @"" + languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + "";
                    }
                    removerIndex++;
                }
            }
        }

        /// <summary>
        /// Leave handler for the Bluetooth panel. It rereads the file and applies the Remover
        /// Informations entry.
        /// </summary>
        private void Remover_Panel_Services_BluetoothSupportService_MouseLeave(object sender, System.EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes;
            languageNodes = null;

            System.Xml.XmlDocument languageXml = null;
            languageXml = new System.Xml.XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load(@"" + this.File_Language + "");

            languageNodes = languageXml.GetElementsByTagName("Remover");
            int index;
            index = 0;
            while (index < languageNodes.Count)
            {
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
                {
                    this.Informations.Text = @"" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
                    this.Informations_Text.Text = @"" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
                }
                index++;
            }
        }

        /// <summary>
        /// Tip for the BranchCache panel, keyed on BranchCache Service, which adds the word Service
        /// to the panel name.
        /// </summary>
        private void Remover_Panel_Services_BranchCache_MouseHover(object sender, System.EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes;

            System.Xml.XmlDocument languageXml = null;
            languageXml = null;
            languageNodes = null;

            string tipFound;
            tipFound = "0";
            languageXml = new System.Xml.XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load(@"" + File_Language + "");

            languageNodes = languageXml.GetElementsByTagName("Tips");

            int tipIndex;
            tipIndex = 0;
            while (tipIndex < languageNodes.Count)
            {
                // The key is case-sensitive, so the capital C inside BranchCache must match the
                // file exactly.
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "BranchCache Service")
                {
                    this.Informations.Text = @"" + languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + "";
                    this.Informations_Text.Text = @"" + languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }
                tipIndex++;
            }

            if (tipFound == "0")
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");
                int removerIndex;
                removerIndex = 0;
                while (removerIndex < languageNodes.Count)
                {
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = @"" + languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + "";
                    }
                    removerIndex++;
                }
            }
        }

        /// <summary>
        /// Leave handler for the BranchCache panel. It restores the default Remover text from a
        /// fresh parse of the file.
        /// </summary>
        private void Remover_Panel_Services_BranchCache_MouseLeave(object sender, System.EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes;
            languageNodes = null;

            System.Xml.XmlDocument languageXml = null;
            languageXml = new System.Xml.XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load(@"" + this.File_Language + "");

            languageNodes = languageXml.GetElementsByTagName("Remover");
            int index;
            index = 0;
            while (index < languageNodes.Count)
            {
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
                {
                    this.Informations.Text = @"" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
                    this.Informations_Text.Text = @"" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
                }
                index++;
            }
        }

        /// <summary>
        /// Tip for the COM+ Event System Service panel. The plus sign is an ordinary character both
        /// in the comparison and in an XML attribute value, so it needs no escaping in the file.
        /// </summary>
        private void Remover_Panel_Services_ComEventSystemService_MouseHover(object sender , System.EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes;

            System.Xml.XmlDocument languageXml = null;
            languageXml = null;
            languageNodes = null;

            string tipFound;
            tipFound = "0";
            languageXml = new System.Xml.XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load(@"" + File_Language + "");

            languageNodes = languageXml.GetElementsByTagName("Tips");

            int tipIndex;
            tipIndex = 0;
            while (tipIndex < languageNodes.Count)
            {
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "COM+ Event System Service")
                {
                    this.Informations.Text = @"" + languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + "";
                    this.Informations_Text.Text = @"" + languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }
                tipIndex++;
            }

            // Falls back to the Remover entry when COM+ Event System Service has no tip.
            if (tipFound == "0")
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");
                int removerIndex;
                removerIndex = 0;
                while (removerIndex < languageNodes.Count)
                {
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = @"" + languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + "";
                    }
                    removerIndex++;
                }
            }
        }

        /// <summary>
        /// Leave handler for the COM+ Event System panel, using the Remover heading and its second
        /// attribute.
        /// </summary>
        private void Remover_Panel_Services_ComEventSystemService_MouseLeave(object sender, System.EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes;
            languageNodes = null;

            System.Xml.XmlDocument languageXml = null;
            languageXml = new System.Xml.XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load(@"" + this.File_Language + "");

            languageNodes = languageXml.GetElementsByTagName("Remover");
            int index;
            index = 0;
            while (index < languageNodes.Count)
            {
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
                {
                    this.Informations.Text = @"" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
                    this.Informations_Text.Text = @"" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
                }
                index++;
            }
        }

        /// <summary>
        /// Tip for the COM+ System Application panel, whose key ends in Service even though the
        /// panel name does not.
        /// </summary>
        private void Remover_Panel_Services_ComSystemApplication_MouseHover(object sender, System.EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes;

            System.Xml.XmlDocument languageXml = null;
            languageXml = null;
            languageNodes = null;

            string tipFound;
            tipFound = "0";
            languageXml = new System.Xml.XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load(@"" + File_Language + "");

            languageNodes = languageXml.GetElementsByTagName("Tips");

            int tipIndex;
            tipIndex = 0;
            while (tipIndex < languageNodes.Count)
            {
                // The Tips entry must read COM+ System Application Service exactly; COM+ System
                // Application alone would fall through to the Remover text.
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "COM+ System Application Service")
                {
                    this.Informations.Text = @"" + languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + "";
                    this.Informations_Text.Text = @"" + languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }
                tipIndex++;
            }

            if (tipFound == "0")
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");
                int removerIndex;
                removerIndex = 0;
                while (removerIndex < languageNodes.Count)
                {
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = @"" + languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + "";
                    }
                    removerIndex++;
                }
            }
        }

        /// <summary>
        /// Leave handler for the COM+ System Application panel, restoring the default Remover text.
        /// </summary>
        private void Remover_Panel_Services_ComSystemApplication_MouseLeave(object sender, System.EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes;
            languageNodes = null;

            System.Xml.XmlDocument languageXml = null;
            languageXml = new System.Xml.XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load(@"" + this.File_Language + "");

            languageNodes = languageXml.GetElementsByTagName("Remover");
            int index;
            index = 0;
            while (index < languageNodes.Count)
            {
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
                {
                    this.Informations.Text = @"" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
                    this.Informations_Text.Text = @"" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
                }
                index++;
            }
        }

        /// <summary>
        /// Tip for the Diagnostic Policy Services panel. The key ends in the plural Services, so a
        /// Tips entry written with the singular Service would not match.
        /// </summary>
        private void Remover_Panel_Services_DiagnosticPolicyServices_MouseHover(object sender , System.EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes;

            System.Xml.XmlDocument languageXml = null;
            languageXml = null;
            languageNodes = null;

            string tipFound;
            tipFound = "0";
            languageXml = new System.Xml.XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load(@"" + File_Language + "");

            languageNodes = languageXml.GetElementsByTagName("Tips");

            int tipIndex;
            tipIndex = 0;
            while (tipIndex < languageNodes.Count)
            {
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "Diagnostic Policy Services")
                {
                    this.Informations.Text = @"" + languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + "";
                    this.Informations_Text.Text = @"" + languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }
                tipIndex++;
            }

            // The same parsed document serves both passes, so the tip check and the fallback see
            // one consistent copy of the file.
            if (tipFound == "0")
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");
                int removerIndex;
                removerIndex = 0;
                while (removerIndex < languageNodes.Count)
                {
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = @"" + languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + "";
                    }
                    removerIndex++;
                }
            }
        }

        /// <summary>
        /// Leave handler for the Diagnostic Policy panel, which rereads the file and restores the
        /// default text.
        /// </summary>
        private void Remover_Panel_Services_DiagnosticPolicyServices_MouseLeave(object sender, System.EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes;
            languageNodes = null;

            System.Xml.XmlDocument languageXml = null;
            languageXml = new System.Xml.XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load(@"" + this.File_Language + "");

            languageNodes = languageXml.GetElementsByTagName("Remover");
            int index;
            index = 0;
            while (index < languageNodes.Count)
            {
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
                {
                    this.Informations.Text = @"" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
                    this.Informations_Text.Text = @"" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
                }
                index++;
            }
        }

        /// <summary>
        /// Tip for the Family Safety panel, looked up under Family Safety Service.
        /// </summary>
        private void Remover_Panel_Services_FamilySafety_MouseHover(object sender, System.EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes;

            System.Xml.XmlDocument languageXml = null;
            languageXml = null;
            languageNodes = null;

            string tipFound;
            tipFound = "0";
            languageXml = new System.Xml.XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load(@"" + File_Language + "");

            languageNodes = languageXml.GetElementsByTagName("Tips");

            int tipIndex;
            tipIndex = 0;
            while (tipIndex < languageNodes.Count)
            {
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "Family Safety Service")
                {
                    this.Informations.Text = @"" + languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + "";
                    this.Informations_Text.Text = @"" + languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + "";
                    // After this assignment the fallback is skipped, even if a later Tips element
                    // in the file lacks the second or third attribute and the scan throws on it
                    // first.
                    tipFound = "1";
                }
                tipIndex++;
            }

            if (tipFound == "0")
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");
                int removerIndex;
                removerIndex = 0;
                while (removerIndex < languageNodes.Count)
                {
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = @"" + languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + "";
                    }
                    removerIndex++;
                }
            }
        }

        /// <summary>
        /// Leave handler for the Family Safety panel, restoring the Remover heading and
        /// second-attribute body.
        /// </summary>
        private void Remover_Panel_Services_FamilySafety_MouseLeave(object sender, System.EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes;
            languageNodes = null;

            System.Xml.XmlDocument languageXml = null;
            languageXml = new System.Xml.XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load(@"" + this.File_Language + "");

            languageNodes = languageXml.GetElementsByTagName("Remover");
            int index;
            index = 0;
            while (index < languageNodes.Count)
            {
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
                {
                    this.Informations.Text = @"" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
                    this.Informations_Text.Text = @"" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
                }
                index++;
            }
        }

        /// <summary>
        /// Tip for the Fax Service panel, keyed on Fax Service, the same text the panel name
        /// carries.
        /// </summary>
        private void Remover_Panel_Services_FaxService_MouseHover(object sender , System.EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes;

            System.Xml.XmlDocument languageXml = null;
            languageXml = null;
            languageNodes = null;

            string tipFound;
            tipFound = "0";
            languageXml = new System.Xml.XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load(@"" + File_Language + "");

            languageNodes = languageXml.GetElementsByTagName("Tips");

            int tipIndex;
            tipIndex = 0;
            while (tipIndex < languageNodes.Count)
            {
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "Fax Service")
                {
                    this.Informations.Text = @"" + languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + "";
                    this.Informations_Text.Text = @"" + languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }
                tipIndex++;
            }

            // Without a Fax Service tip, the Remover heading and third attribute are shown.
            if (tipFound == "0")
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");
                int removerIndex;
                removerIndex = 0;
                while (removerIndex < languageNodes.Count)
                {
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = @"" + languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + "";
                    }
                    removerIndex++;
                }
            }
        }

        /// <summary>
        /// Leave handler for the Fax Service panel. It undoes the Fax hover by applying the Remover
        /// entry again.
        /// </summary>
        private void Remover_Panel_Services_FaxService_MouseLeave(object sender , System.EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes;
            languageNodes = null;

            System.Xml.XmlDocument languageXml = null;
            languageXml = new System.Xml.XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load(@"" + this.File_Language + "");

            languageNodes = languageXml.GetElementsByTagName("Remover");
            int index;
            index = 0;
            while (index < languageNodes.Count)
            {
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
                {
                    this.Informations.Text = @"" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
                    this.Informations_Text.Text = @"" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
                }
                index++;
            }
        }

        /// <summary>
        /// Tip for the File History Service panel, keyed on that exact display text.
        /// </summary>
        private void Remover_Panel_Services_FileHistoryService_MouseHover(object sender, System.EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes;

            System.Xml.XmlDocument languageXml = null;
            languageXml = null;
            languageNodes = null;

            string tipFound;
            tipFound = "0";
            languageXml = new System.Xml.XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load(@"" + File_Language + "");

            languageNodes = languageXml.GetElementsByTagName("Tips");

            int tipIndex;
            tipIndex = 0;
            while (tipIndex < languageNodes.Count)
            {
                // Matching is by full equality, not by prefix, so a Tips entry reading File
                // History does not match File History Service.
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "File History Service")
                {
                    this.Informations.Text = @"" + languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + "";
                    this.Informations_Text.Text = @"" + languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }
                tipIndex++;
            }

            if (tipFound == "0")
            {
                // As in each hover fallback, the Remover list replaces the Tips list in
                // languageNodes and is scanned from index 0.
                languageNodes = languageXml.GetElementsByTagName("Remover");
                int removerIndex;
                removerIndex = 0;
                while (removerIndex < languageNodes.Count)
                {
                    if (languageNodes.Item(removerIndex).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + languageNodes.Item(removerIndex).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = @"" + languageNodes.Item(removerIndex).Attributes.Item(2).InnerText + "";
                    }
                    removerIndex++;
                }
            }
        }

        /// <summary>
        /// Leave handler for the File History Service panel. Like the other leave handlers, it
        /// rereads the file and shows the last Remover element whose first attribute is named
        /// Informations.
        /// </summary>
        private void Remover_Panel_Services_FileHistoryService_MouseLeave(object sender, System.EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes;
            languageNodes = null;

            System.Xml.XmlDocument languageXml = null;
            languageXml = new System.Xml.XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load(@"" + this.File_Language + "");

            languageNodes = languageXml.GetElementsByTagName("Remover");
            int index;
            index = 0;
            while (index < languageNodes.Count)
            {
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
                {
                    this.Informations.Text = @"" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
                    // If no Remover element qualifies, neither label changes, so the file's tip
                    // text stays on screen after the pointer has left.
                    this.Informations_Text.Text = @"" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
                }
                index++;
            }
        }
    }
}
