/*
 * Mouse hover and leave handlers for a row of service entries on the Remover form swap the text of
 * two labels, Informations and Informations_Text, between a per-service tip and a default text.
 * Each handler builds its own XmlDocument from the path in File_Language. No parsed state is
 * shared between events, so the two label texts are the only state one handler leaves for the
 * next. A hover handler searches Tips elements for one whose first attribute equals a fixed
 * service string, and falls back to a Remover element whose first attribute is named Informations
 * when none matches. The paired leave handler reads only that Remover element, putting the default
 * text back when such an element exists.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace BelraTro {
    public partial class Form_Remover : Form {

        /// <summary>
        /// Shows the tip for the touch keyboard and handwriting entry while the pointer rests on
        /// its control. Whatever this writes to the two labels stays there until another handler,
        /// such as the matching MouseLeave, overwrites it.
        /// </summary>
        private void Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_MouseHover(object sender, EventArgs e) {
            string tipFound = "0";
            XmlDocument xmlDoc = null;
            XmlNodeList languageNodes = null;

            xmlDoc = new XmlDocument();
            // With no resolver, Load does not fetch external DTDs or entities that the file refers
            // to, so parsing uses only the file's own content.
            xmlDoc.XmlResolver = null;
            // The file is read from disk on every hover, so a change to File_Language takes effect
            // on the next event. File_Language holds the full path of the file, for example
            // Folder_Languages\English.xml. If the file is missing or malformed, Load throws, and
            // nothing in this handler catches it.
            xmlDoc.Load(File_Language);
            // GetElementsByTagName returns every Tips element anywhere in the document, in
            // document order, whatever its parent is.
            languageNodes = xmlDoc.GetElementsByTagName("Tips");

            // The loop has no break, so when two Tips elements carry the same key, the later one
            // in the file writes the labels last and its texts are what remain.
            for (int i = 0; i < languageNodes.Count; i++) {
                // Attributes are read by position, not by name: the key must be the element's
                // first attribute and the two texts its second and third. The == comparison is
                // ordinal and case-sensitive, so the key must match this string exactly. A Tips
                // element with no attributes makes Item(0) return null and this line throws
                // NullReferenceException; a matching element with fewer than three attributes
                // throws the same way below.
                if (languageNodes.Item(i).Attributes.Item(0).InnerText == "Touch Keyboard and Handwriting Panel Service") {
                    Informations.Text = languageNodes.Item(i).Attributes.Item(1).InnerText;
                    Informations_Text.Text = languageNodes.Item(i).Attributes.Item(2).InnerText;
                    // The flag is a string and is only ever compared with "0" afterwards, so any
                    // value other than "0" counts as found.
                    tipFound = "1";
                }
            }

            // With no matching Tips element, the labels are refilled from the default Remover
            // element, so a tip left on the labels by another entry is replaced whenever such an
            // element exists.
            if (tipFound == "0") {
                languageNodes = xmlDoc.GetElementsByTagName("Remover");

                for (int i = 0; i < languageNodes.Count; i++) {
                    // Here the attribute's name is tested, not its value: an element qualifies
                    // when its first attribute is called Informations, and that attribute's value
                    // becomes the Informations label text.
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations") {
                        Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText;
                        Informations_Text.Text = languageNodes.Item(i).Attributes.Item(2).InnerText;
                    }
                }
            }
        }

        /// <summary>
        /// Restores the default texts when the pointer leaves the touch keyboard entry. If no
        /// Remover element has Informations as its first attribute, nothing is written and the
        /// labels keep the tip the hover showed.
        /// </summary>
        private void Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_MouseLeave(object sender, EventArgs e) {
            XmlDocument xmlDoc = null;
            XmlNodeList languageNodes = null;

            xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(File_Language);
            languageNodes = xmlDoc.GetElementsByTagName("Remover");

            for (int i = 0; i < languageNodes.Count; i++) {
                // Only the first attribute's name decides here. If several Remover elements
                // qualify, each overwrites the labels in turn and the last one in the file is what
                // remains.
                if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations") {
                    Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText;
                    Informations_Text.Text = languageNodes.Item(i).Attributes.Item(1).InnerText;
                }
            }
        }

        /// <summary>
        /// Same lookup as the touch keyboard hover, keyed on "UPnP Device Host Service". The key is
        /// a fixed string compared against the file, so an entry in the language file spelled any
        /// other way is never found and the default text appears instead.
        /// </summary>
        private void Remover_Panel_Services_UPnPDeviceHost_MouseHover(object sender, EventArgs e) {
            string tipFound = "0";
            XmlDocument xmlDoc = null;
            XmlNodeList languageNodes = null;

            xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(File_Language);
            languageNodes = xmlDoc.GetElementsByTagName("Tips");

            for (int i = 0; i < languageNodes.Count; i++) {
                if (languageNodes.Item(i).Attributes.Item(0).InnerText == "UPnP Device Host Service") {
                    Informations.Text = languageNodes.Item(i).Attributes.Item(1).InnerText;
                    Informations_Text.Text = languageNodes.Item(i).Attributes.Item(2).InnerText;
                    tipFound = "1";
                }
            }

            // tipFound is still "0" when no Tips element had this key as its first attribute
            // value, which includes a file with no Tips elements at all.
            if (tipFound == "0") {
                languageNodes = xmlDoc.GetElementsByTagName("Remover");

                for (int i = 0; i < languageNodes.Count; i++) {
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations") {
                        Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText;
                        Informations_Text.Text = languageNodes.Item(i).Attributes.Item(2).InnerText;
                    }
                }
            }
        }

        /// <summary>
        /// Puts the default Remover text back when the pointer leaves the UPnP entry, reading the
        /// language file again rather than using the document the hover parsed.
        /// </summary>
        private void Remover_Panel_Services_UPnPDeviceHost_MouseLeave(object sender, EventArgs e) {
            XmlDocument xmlDoc = null;
            XmlNodeList languageNodes = null;

            xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(File_Language);
            languageNodes = xmlDoc.GetElementsByTagName("Remover");

            for (int i = 0; i < languageNodes.Count; i++) {
                if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations") {
                    Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText;
                    Informations_Text.Text = languageNodes.Item(i).Attributes.Item(1).InnerText;
                }
            }
        }

        /// <summary>
        /// Shows the Volume Shadow Copy tip on hover, falling back to the default Remover text when
        /// the language file has no Tips element with this key.
        /// </summary>
        private void Remover_Panel_Services_VolumeShadowCopy_MouseHover(object sender, EventArgs e) {
            string tipFound = "0";
            XmlDocument xmlDoc = null;
            XmlNodeList languageNodes = null;

            xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(File_Language);
            languageNodes = xmlDoc.GetElementsByTagName("Tips");

            for (int i = 0; i < languageNodes.Count; i++) {
                // Worked case: for a Tips element whose attributes are, in order, this key, then
                // A, then B, Informations shows A and Informations_Text shows B. Swapping A and B
                // in the file swaps the labels, because no attribute name is checked.
                if (languageNodes.Item(i).Attributes.Item(0).InnerText == "Volume Shadow Copy Service") {
                    Informations.Text = languageNodes.Item(i).Attributes.Item(1).InnerText;
                    Informations_Text.Text = languageNodes.Item(i).Attributes.Item(2).InnerText;
                    tipFound = "1";
                }
            }

            if (tipFound == "0") {
                languageNodes = xmlDoc.GetElementsByTagName("Remover");

                for (int i = 0; i < languageNodes.Count; i++) {
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations") {
                        Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText;
                        Informations_Text.Text = languageNodes.Item(i).Attributes.Item(2).InnerText;
                    }
                }
            }
        }

        /// <summary>
        /// Restores the default text for the Volume Shadow Copy entry; the labels change only if a
        /// Remover element has Informations as its first attribute.
        /// </summary>
        private void Remover_Panel_Services_VolumeShadowCopy_MouseLeave(object sender, EventArgs e) {
            XmlDocument xmlDoc = null;
            XmlNodeList languageNodes = null;

            xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(File_Language);
            languageNodes = xmlDoc.GetElementsByTagName("Remover");

            for (int i = 0; i < languageNodes.Count; i++) {
                if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations") {
                    Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText;
                    Informations_Text.Text = languageNodes.Item(i).Attributes.Item(1).InnerText;
                }
            }
        }

        /// <summary>
        /// Shows the Windows Connect Now tip on hover. Like every hover handler here, it parses the
        /// whole language file before looking for its key.
        /// </summary>
        private void Remover_Panel_Services_WindowsConnectNow_MouseHover(object sender, EventArgs e) {
            string tipFound = "0";
            XmlDocument xmlDoc = null;
            XmlNodeList languageNodes = null;

            xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(File_Language);
            languageNodes = xmlDoc.GetElementsByTagName("Tips");

            for (int i = 0; i < languageNodes.Count; i++) {
                // The key ends in "Service" while the handler's name does not, so the language
                // file entry must carry the full string shown here.
                if (languageNodes.Item(i).Attributes.Item(0).InnerText == "Windows Connect Now Service") {
                    Informations.Text = languageNodes.Item(i).Attributes.Item(1).InnerText;
                    Informations_Text.Text = languageNodes.Item(i).Attributes.Item(2).InnerText;
                    tipFound = "1";
                }
            }

            if (tipFound == "0") {
                languageNodes = xmlDoc.GetElementsByTagName("Remover");

                for (int i = 0; i < languageNodes.Count; i++) {
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations") {
                        Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText;
                        Informations_Text.Text = languageNodes.Item(i).Attributes.Item(2).InnerText;
                    }
                }
            }
        }

        /// <summary>
        /// Resets both labels to the default Remover texts when the pointer leaves the Windows
        /// Connect Now entry.
        /// </summary>
        private void Remover_Panel_Services_WindowsConnectNow_MouseLeave(object sender, EventArgs e) {
            XmlDocument xmlDoc = null;
            XmlNodeList languageNodes = null;

            xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(File_Language);
            languageNodes = xmlDoc.GetElementsByTagName("Remover");

            for (int i = 0; i < languageNodes.Count; i++) {
                if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations") {
                    Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText;
                    Informations_Text.Text = languageNodes.Item(i).Attributes.Item(1).InnerText;
                }
            }
        }

        /// <summary>
        /// Shows the Windows Biometric Service tip on hover, with the same first-attribute key
        /// match and Remover fallback as the other hover handlers.
        /// </summary>
        private void Remover_Panel_Services_WindowsBiometricService_MouseHover(object sender, EventArgs e) {
            string tipFound = "0";
            XmlDocument xmlDoc = null;
            XmlNodeList languageNodes = null;

            xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(File_Language);
            languageNodes = xmlDoc.GetElementsByTagName("Tips");

            for (int i = 0; i < languageNodes.Count; i++) {
                if (languageNodes.Item(i).Attributes.Item(0).InnerText == "Windows Biometric Service") {
                    Informations.Text = languageNodes.Item(i).Attributes.Item(1).InnerText;
                    Informations_Text.Text = languageNodes.Item(i).Attributes.Item(2).InnerText;
                    // Setting the flag does not stop the loop, so later Tips elements are still
                    // compared and a later duplicate key overrides this one.
                    tipFound = "1";
                }
            }

            if (tipFound == "0") {
                languageNodes = xmlDoc.GetElementsByTagName("Remover");

                for (int i = 0; i < languageNodes.Count; i++) {
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations") {
                        Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText;
                        Informations_Text.Text = languageNodes.Item(i).Attributes.Item(2).InnerText;
                    }
                }
            }
        }

        /// <summary>
        /// Restores the default texts after the pointer leaves the Windows Biometric entry.
        /// </summary>
        private void Remover_Panel_Services_WindowsBiometricService_MouseLeave(object sender, EventArgs e) {
            XmlDocument xmlDoc = null;
            XmlNodeList languageNodes = null;

            xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(File_Language);
            languageNodes = xmlDoc.GetElementsByTagName("Remover");

            for (int i = 0; i < languageNodes.Count; i++) {
                if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations") {
                    Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText;
                    Informations_Text.Text = languageNodes.Item(i).Attributes.Item(1).InnerText;
                }
            }
        }

        /// <summary>
        /// Shows the Windows Defender Service tip on hover, or the default Remover text when no
        /// Tips element carries that key.
        /// </summary>
        private void Remover_Panel_Services_WindowsDefenderService_MouseHover(object sender, EventArgs e) {
            string tipFound = "0";
            XmlDocument xmlDoc = null;
            XmlNodeList languageNodes = null;

            xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(File_Language);
            languageNodes = xmlDoc.GetElementsByTagName("Tips");

            for (int i = 0; i < languageNodes.Count; i++) {
                // A Tips element whose first attribute has a different value is skipped without
                // reading its other attributes, so only matching elements need three attributes.
                if (languageNodes.Item(i).Attributes.Item(0).InnerText == "Windows Defender Service") {
                    Informations.Text = languageNodes.Item(i).Attributes.Item(1).InnerText;
                    Informations_Text.Text = languageNodes.Item(i).Attributes.Item(2).InnerText;
                    tipFound = "1";
                }
            }

            if (tipFound == "0") {
                languageNodes = xmlDoc.GetElementsByTagName("Remover");

                for (int i = 0; i < languageNodes.Count; i++) {
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations") {
                        Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText;
                        Informations_Text.Text = languageNodes.Item(i).Attributes.Item(2).InnerText;
                    }
                }
            }
        }

        /// <summary>
        /// Restores the default texts after the pointer leaves the Windows Defender entry.
        /// </summary>
        private void Remover_Panel_Services_WindowsDefenderService_MouseLeave(object sender, EventArgs e) {
            XmlDocument xmlDoc = null;
            XmlNodeList languageNodes = null;

            xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(File_Language);
            languageNodes = xmlDoc.GetElementsByTagName("Remover");

            for (int i = 0; i < languageNodes.Count; i++) {
                if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations") {
                    Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText;
                    Informations_Text.Text = languageNodes.Item(i).Attributes.Item(1).InnerText;
                }
            }
        }

        /// <summary>
        /// Shows the Windows Error Reporting Service tip on hover, falling back to the default
        /// Remover text when the key is absent.
        /// </summary>
        private void Remover_Panel_Services_WindowsErrorReportingService_MouseHover(object sender, EventArgs e) {
            string tipFound = "0";
            XmlDocument xmlDoc = null;
            XmlNodeList languageNodes = null;

            xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(File_Language);
            languageNodes = xmlDoc.GetElementsByTagName("Tips");

            for (int i = 0; i < languageNodes.Count; i++) {
                if (languageNodes.Item(i).Attributes.Item(0).InnerText == "Windows Error Reporting Service") {
                    Informations.Text = languageNodes.Item(i).Attributes.Item(1).InnerText;
                    Informations_Text.Text = languageNodes.Item(i).Attributes.Item(2).InnerText;
                    tipFound = "1";
                }
            }

            // The fallback searches Remover elements anywhere in the document, so a Remover
            // element placed under another parent still qualifies.
            if (tipFound == "0") {
                languageNodes = xmlDoc.GetElementsByTagName("Remover");

                for (int i = 0; i < languageNodes.Count; i++) {
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations") {
                        Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText;
                        Informations_Text.Text = languageNodes.Item(i).Attributes.Item(2).InnerText;
                    }
                }
            }
        }

        /// <summary>
        /// Restores the default texts after the pointer leaves the Windows Error Reporting entry.
        /// </summary>
        private void Remover_Panel_Services_WindowsErrorReportingService_MouseLeave(object sender, EventArgs e) {
            XmlDocument xmlDoc = null;
            XmlNodeList languageNodes = null;

            xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(File_Language);
            languageNodes = xmlDoc.GetElementsByTagName("Remover");

            for (int i = 0; i < languageNodes.Count; i++) {
                if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations") {
                    Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText;
                    Informations_Text.Text = languageNodes.Item(i).Attributes.Item(1).InnerText;
                }
            }
        }

        /// <summary>
        /// Shows the Windows Firewall tip on hover; the lookup key carries a "Service" suffix that
        /// the handler's name lacks.
        /// </summary>
        private void Remover_Panel_Services_WindowsFirewall_MouseHover(object sender, EventArgs e) {
            string tipFound = "0";
            XmlDocument xmlDoc = null;
            XmlNodeList languageNodes = null;

            xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(File_Language);
            languageNodes = xmlDoc.GetElementsByTagName("Tips");

            for (int i = 0; i < languageNodes.Count; i++) {
                if (languageNodes.Item(i).Attributes.Item(0).InnerText == "Windows Firewall Service") {
                    Informations.Text = languageNodes.Item(i).Attributes.Item(1).InnerText;
                    Informations_Text.Text = languageNodes.Item(i).Attributes.Item(2).InnerText;
                    // Once set, the flag is never reset inside this handler, so a single match is
                    // enough to skip the fallback.
                    tipFound = "1";
                }
            }

            if (tipFound == "0") {
                languageNodes = xmlDoc.GetElementsByTagName("Remover");

                for (int i = 0; i < languageNodes.Count; i++) {
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations") {
                        Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText;
                        Informations_Text.Text = languageNodes.Item(i).Attributes.Item(2).InnerText;
                    }
                }
            }
        }

        /// <summary>
        /// Restores the default texts after the pointer leaves the Windows Firewall entry.
        /// </summary>
        private void Remover_Panel_Services_WindowsFirewall_MouseLeave(object sender, EventArgs e) {
            XmlDocument xmlDoc = null;
            XmlNodeList languageNodes = null;

            xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(File_Language);
            languageNodes = xmlDoc.GetElementsByTagName("Remover");

            for (int i = 0; i < languageNodes.Count; i++) {
                if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations") {
                    Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText;
                    Informations_Text.Text = languageNodes.Item(i).Attributes.Item(1).InnerText;
                }
            }
        }

        /// <summary>
        /// Shows a tip on hover for the Windows Search entry, though the key it looks up is
        /// "Windows Indexing Service".
        /// </summary>
        private void Remover_Panel_Services_WindowsSearchService_MouseHover(object sender, EventArgs e) {
            string tipFound = "0";
            XmlDocument xmlDoc = null;
            XmlNodeList languageNodes = null;

            xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(File_Language);
            languageNodes = xmlDoc.GetElementsByTagName("Tips");

            for (int i = 0; i < languageNodes.Count; i++) {
                // The key here does not follow the handler's name: the language file needs a Tips
                // element whose first attribute is "Windows Indexing Service", and an element
                // keyed on a search-service name is never found.
                if (languageNodes.Item(i).Attributes.Item(0).InnerText == "Windows Indexing Service") {
                    Informations.Text = languageNodes.Item(i).Attributes.Item(1).InnerText;
                    Informations_Text.Text = languageNodes.Item(i).Attributes.Item(2).InnerText;
                    tipFound = "1";
                }
            }

            if (tipFound == "0") {
                languageNodes = xmlDoc.GetElementsByTagName("Remover");

                for (int i = 0; i < languageNodes.Count; i++) {
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations") {
                        Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText;
                        Informations_Text.Text = languageNodes.Item(i).Attributes.Item(2).InnerText;
                    }
                }
            }
        }

        /// <summary>
        /// Restores the default texts after the pointer leaves the Windows Search entry.
        /// </summary>
        private void Remover_Panel_Services_WindowsSearchService_MouseLeave(object sender, EventArgs e) {
            XmlDocument xmlDoc = null;
            XmlNodeList languageNodes = null;

            xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(File_Language);
            languageNodes = xmlDoc.GetElementsByTagName("Remover");

            for (int i = 0; i < languageNodes.Count; i++) {
                if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations") {
                    Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText;
                    Informations_Text.Text = languageNodes.Item(i).Attributes.Item(1).InnerText;
                }
            }
        }

        /// <summary>
        /// Shows the Windows Store Service tip on hover, or the default Remover text when no Tips
        /// element carries that key.
        /// </summary>
        private void Remover_Panel_Services_WindowsStoreService_MouseHover(object sender, EventArgs e) {
            string tipFound = "0";
            XmlDocument xmlDoc = null;
            XmlNodeList languageNodes = null;

            xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(File_Language);
            languageNodes = xmlDoc.GetElementsByTagName("Tips");

            for (int i = 0; i < languageNodes.Count; i++) {
                if (languageNodes.Item(i).Attributes.Item(0).InnerText == "Windows Store Service") {
                    Informations.Text = languageNodes.Item(i).Attributes.Item(1).InnerText;
                    Informations_Text.Text = languageNodes.Item(i).Attributes.Item(2).InnerText;
                    tipFound = "1";
                }
            }

            // Reached only when the loop above matched nothing; if it matched, the tip stays on
            // the labels until the paired MouseLeave runs.
            if (tipFound == "0") {
                languageNodes = xmlDoc.GetElementsByTagName("Remover");

                for (int i = 0; i < languageNodes.Count; i++) {
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations") {
                        Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText;
                        Informations_Text.Text = languageNodes.Item(i).Attributes.Item(2).InnerText;
                    }
                }
            }
        }

        /// <summary>
        /// Restores the default texts after the pointer leaves the Windows Store entry.
        /// </summary>
        private void Remover_Panel_Services_WindowsStoreService_MouseLeave(object sender, EventArgs e) {
            XmlDocument xmlDoc = null;
            XmlNodeList languageNodes = null;

            xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(File_Language);
            languageNodes = xmlDoc.GetElementsByTagName("Remover");

            for (int i = 0; i < languageNodes.Count; i++) {
                if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations") {
                    Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText;
                    Informations_Text.Text = languageNodes.Item(i).Attributes.Item(1).InnerText;
                }
            }
        }

        /// <summary>
        /// Shows the Windows Time Service tip on hover, with the same positional attribute reads as
        /// the other hover handlers.
        /// </summary>
        private void Remover_Panel_Services_WindowsTime_MouseHover(object sender, EventArgs e) {
            string tipFound = "0";
            XmlDocument xmlDoc = null;
            XmlNodeList languageNodes = null;

            xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(File_Language);
            languageNodes = xmlDoc.GetElementsByTagName("Tips");

            for (int i = 0; i < languageNodes.Count; i++) {
                // Worked case: with two Tips elements keyed "Windows Time Service", holding texts
                // X1, Y1 and then X2, Y2, both match in turn and the labels end showing X2 and Y2.
                if (languageNodes.Item(i).Attributes.Item(0).InnerText == "Windows Time Service") {
                    Informations.Text = languageNodes.Item(i).Attributes.Item(1).InnerText;
                    Informations_Text.Text = languageNodes.Item(i).Attributes.Item(2).InnerText;
                    tipFound = "1";
                }
            }

            if (tipFound == "0") {
                languageNodes = xmlDoc.GetElementsByTagName("Remover");

                for (int i = 0; i < languageNodes.Count; i++) {
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations") {
                        Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText;
                        Informations_Text.Text = languageNodes.Item(i).Attributes.Item(2).InnerText;
                    }
                }
            }
        }

        /// <summary>
        /// Restores the default texts after the pointer leaves the Windows Time entry.
        /// </summary>
        private void Remover_Panel_Services_WindowsTime_MouseLeave(object sender, EventArgs e) {
            XmlDocument xmlDoc = null;
            XmlNodeList languageNodes = null;

            xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(File_Language);
            languageNodes = xmlDoc.GetElementsByTagName("Remover");

            for (int i = 0; i < languageNodes.Count; i++) {
                if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations") {
                    Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText;
                    Informations_Text.Text = languageNodes.Item(i).Attributes.Item(1).InnerText;
                }
            }
        }

        /// <summary>
        /// Shows the Windows Update Service tip on hover, falling back to the default Remover text
        /// when the key is absent.
        /// </summary>
        private void Remover_Panel_Services_WindowsUpdate_MouseHover(object sender, EventArgs e) {
            string tipFound = "0";
            XmlDocument xmlDoc = null;
            XmlNodeList languageNodes = null;

            xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(File_Language);
            languageNodes = xmlDoc.GetElementsByTagName("Tips");

            for (int i = 0; i < languageNodes.Count; i++) {
                if (languageNodes.Item(i).Attributes.Item(0).InnerText == "Windows Update Service") {
                    Informations.Text = languageNodes.Item(i).Attributes.Item(1).InnerText;
                    Informations_Text.Text = languageNodes.Item(i).Attributes.Item(2).InnerText;
                    tipFound = "1";
                }
            }

            // When the fallback runs but no Remover element qualifies either, neither label is
            // written and the text of whatever was shown before stays visible.
            if (tipFound == "0") {
                languageNodes = xmlDoc.GetElementsByTagName("Remover");

                for (int i = 0; i < languageNodes.Count; i++) {
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations") {
                        Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText;
                        Informations_Text.Text = languageNodes.Item(i).Attributes.Item(2).InnerText;
                    }
                }
            }
        }

        /// <summary>
        /// Restores the default texts after the pointer leaves the Windows Update entry.
        /// </summary>
        private void Remover_Panel_Services_WindowsUpdate_MouseLeave(object sender, EventArgs e) {
            XmlDocument xmlDoc = null;
            XmlNodeList languageNodes = null;

            xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(File_Language);
            languageNodes = xmlDoc.GetElementsByTagName("Remover");

            for (int i = 0; i < languageNodes.Count; i++) {
                if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations") {
                    Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText;
                    Informations_Text.Text = languageNodes.Item(i).Attributes.Item(1).InnerText;
                }
            }
        }

        /// <summary>
        /// Shows the WLAN AutoConfig Service tip on hover, with the same key match and Remover
        /// fallback as the other hover handlers.
        /// </summary>
        private void Remover_Panel_Services_WLANAutoConfig_MouseHover(object sender, EventArgs e) {
            string tipFound = "0";
            XmlDocument xmlDoc = null;
            XmlNodeList languageNodes = null;

            xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(File_Language);
            languageNodes = xmlDoc.GetElementsByTagName("Tips");

            for (int i = 0; i < languageNodes.Count; i++) {
                // The key mixes letter case as written here, and == is case-sensitive, so "WLAN
                // Autoconfig Service" in the file would not match.
                if (languageNodes.Item(i).Attributes.Item(0).InnerText == "WLAN AutoConfig Service") {
                    Informations.Text = languageNodes.Item(i).Attributes.Item(1).InnerText;
                    Informations_Text.Text = languageNodes.Item(i).Attributes.Item(2).InnerText;
                    tipFound = "1";
                }
            }

            if (tipFound == "0") {
                languageNodes = xmlDoc.GetElementsByTagName("Remover");

                for (int i = 0; i < languageNodes.Count; i++) {
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations") {
                        Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText;
                        Informations_Text.Text = languageNodes.Item(i).Attributes.Item(2).InnerText;
                    }
                }
            }
        }

        /// <summary>
        /// Restores the default texts after the pointer leaves the WLAN AutoConfig entry.
        /// </summary>
        private void Remover_Panel_Services_WLANAutoConfig_MouseLeave(object sender, EventArgs e) {
            XmlDocument xmlDoc = null;
            XmlNodeList languageNodes = null;

            xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(File_Language);
            languageNodes = xmlDoc.GetElementsByTagName("Remover");

            for (int i = 0; i < languageNodes.Count; i++) {
                // A Remover element with no attributes makes Item(0) return null and this test
                // throws NullReferenceException, so every Remover element in the file needs at
                // least one attribute.
                if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations") {
                    Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText;
                    Informations_Text.Text = languageNodes.Item(i).Attributes.Item(1).InnerText;
                }
            }
        }
    }
}
