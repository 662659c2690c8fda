/*
 * Shows help for the Hibernate option in the shared Informations and Informations_Text labels
 * while the pointer rests on it, and restores the general Remover text when it leaves. Both
 * handlers reload the XML file named by File_Language on every call and find values by tag name
 * and attribute position.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Remover : Form
    {
        private void Remover_Panel_Appearance_Hibernate_MouseHover(System.Object sender, System.EventArgs e)
        {
            XmlDocument Xml_Document = null;
            XmlNodeList languageNodes = null;
            string tipFound = null;
            Xml_Document = new XmlDocument();
            languageNodes = null;
            tipFound = "0";
            
            // Load throws if the language file is missing or is not well-formed XML. Because the
            // file is reloaded on each hover, edits to it show at once.
            Xml_Document.Load(string.Concat("", this.File_Language, ""));
            
            languageNodes = Xml_Document.GetElementsByTagName("Tips");
            for (int Counter = 0; Counter < languageNodes.Count; Counter++) {
                // Only an exact match on the first attribute counts, and the loop keeps going
                // after a match. With two Tips elements keyed Hibernate, the later one's second
                // and third attributes end up in the labels.
                if (languageNodes.Item(Counter).Attributes.Item(0).InnerText == "Hibernate") {
                    this.Informations.Text = string.Concat("", languageNodes.Item(Counter).Attributes.Item(1).InnerText, "");
                    this.Informations_Text.Text = string.Concat("", languageNodes.Item(Counter).Attributes.Item(2).InnerText, "");
                    tipFound = "1";
                }
            }
            // When no key matched, the Remover element whose first attribute is named Informations
            // gives the title from that attribute and the body from its third.
            if (tipFound == "0") {
                languageNodes = Xml_Document.GetElementsByTagName("Remover");
                for (int Counter = 0; Counter < languageNodes.Count; Counter++) {
                    if (languageNodes.Item(Counter).Attributes.Item(0).Name == "Informations") {
                        this.Informations.Text = string.Concat("", languageNodes.Item(Counter).Attributes.Item(0).InnerText, "");
                        this.Informations_Text.Text = string.Concat("", languageNodes.Item(Counter).Attributes.Item(2).InnerText, "");
                    }
                }
            }
        }
        
        private void Remover_Panel_Appearance_Hibernate_MouseLeave(System.Object sender, System.EventArgs e)
        {
            XmlDocument Xml_Document = null;
            XmlNodeList languageNodes = null;
            Xml_Document = new XmlDocument();
            languageNodes = null;
            
            Xml_Document.Load(string.Concat("", this.File_Language, ""));
            
            languageNodes = Xml_Document.GetElementsByTagName("Remover");
            for (int Counter = 0; Counter < languageNodes.Count; Counter++) {
                if (languageNodes.Item(Counter).Attributes.Item(0).Name == "Informations") {
                    // Leaving uses the same Remover element but takes the body from the second
                    // attribute, not the third as the hover fallback does.
                    this.Informations.Text = string.Concat("", languageNodes.Item(Counter).Attributes.Item(0).InnerText, "");
                    this.Informations_Text.Text = string.Concat("", languageNodes.Item(Counter).Attributes.Item(1).InnerText, "");
                }
            }
        }
    }
}
