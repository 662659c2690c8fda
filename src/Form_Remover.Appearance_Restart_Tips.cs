/*
 * Shows the Restart tip in the shared Informations and Informations_Text labels while the pointer
 * rests on the option, and restores the general Remover text on leave. Each handler reloads the
 * XML file named by File_Language and reads attributes by their position.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Remover : Form
    {
        private void Remover_Panel_Appearance_Restart_MouseHover(System.Object sender, System.EventArgs e)
        {
            XmlDocument Xml_Document = null;
            XmlNodeList languageNodes = null;
            string tipFound = null;
            Xml_Document = new XmlDocument();
            languageNodes = null;
            tipFound = "0";
            
            // The file is loaded on every hover, so the latest contents are used. Load throws if
            // the file is missing or not well-formed XML.
            Xml_Document.Load(string.Concat("", this.File_Language, ""));
            
            languageNodes = Xml_Document.GetElementsByTagName("Tips");
            for (int Counter = 0; Counter < languageNodes.Count; Counter++) {
                // Only an exact, case-sensitive match on the first attribute counts. The loop
                // continues past a match, so the last Tips element keyed Restart supplies the
                // second and third attributes.
                if (languageNodes.Item(Counter).Attributes.Item(0).InnerText == "Restart") {
                    this.Informations.Text = string.Concat("", languageNodes.Item(Counter).Attributes.Item(1).InnerText, "");
                    this.Informations_Text.Text = string.Concat("", languageNodes.Item(Counter).Attributes.Item(2).InnerText, "");
                    tipFound = "1";
                }
            }
            // tipFound is still "0" only when no Tips key matched. In that case the Remover
            // Informations element's first and third values are shown.
            if (tipFound == "0") {
                languageNodes = Xml_Document.GetElementsByTagName("Remover");
                for (int Counter = 0; Counter < languageNodes.Count; Counter++) {
                    // The loop does not stop either, so if several Remover elements have a first
                    // attribute named Informations, the last one's values remain.
                    if (languageNodes.Item(Counter).Attributes.Item(0).Name == "Informations") {
                        this.Informations.Text = string.Concat("", languageNodes.Item(Counter).Attributes.Item(0).InnerText, "");
                        this.Informations_Text.Text = string.Concat("", languageNodes.Item(Counter).Attributes.Item(2).InnerText, "");
                    }
                }
            }
        }
        
        private void Remover_Panel_Appearance_Restart_MouseLeave(System.Object sender, System.EventArgs e)
        {
            XmlDocument Xml_Document = null;
            XmlNodeList languageNodes = null;
            Xml_Document = new XmlDocument();
            languageNodes = null;
            
            Xml_Document.Load(string.Concat("", this.File_Language, ""));
            
            languageNodes = Xml_Document.GetElementsByTagName("Remover");
            for (int Counter = 0; Counter < languageNodes.Count; Counter++) {
                if (languageNodes.Item(Counter).Attributes.Item(0).Name == "Informations") {
                    // Leave shows the body from the second attribute, while the hover fallback
                    // above uses the third.
                    this.Informations.Text = string.Concat("", languageNodes.Item(Counter).Attributes.Item(0).InnerText, "");
                    this.Informations_Text.Text = string.Concat("", languageNodes.Item(Counter).Attributes.Item(1).InnerText, "");
                }
            }
        }
    }
}
