/*
 * Shows the Shutdown tip in the shared Informations and Informations_Text labels while the pointer
 * rests on the option, and restores the general Remover text when it leaves. Both handlers reload
 * the XML file named by File_Language on every call and read values by tag name and attribute
 * position.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Remover : Form
    {
        private void Remover_Panel_Appearance_Shutdown_MouseHover(System.Object sender, System.EventArgs e)
        {
            XmlDocument Xml_Document = null;
            XmlNodeList languageNodes = null;
            string tipFound = null;
            Xml_Document = new XmlDocument();
            languageNodes = null;
            tipFound = "0";
            
            // A missing or malformed language file makes Load throw. Because the file is loaded at
            // each hover, edits to it show at once.
            Xml_Document.Load(string.Concat("", this.File_Language, ""));
            
            languageNodes = Xml_Document.GetElementsByTagName("Tips");
            for (int Counter = 0; Counter < languageNodes.Count; Counter++) {
                // Matching is exact and case-sensitive, so "Shutdown" here does not pick up the
                // "Shutdown (Hybrid)" tip. The loop does not break, so the last matching element
                // wins.
                if (languageNodes.Item(Counter).Attributes.Item(0).InnerText == "Shutdown") {
                    this.Informations.Text = string.Concat("", languageNodes.Item(Counter).Attributes.Item(1).InnerText, "");
                    this.Informations_Text.Text = string.Concat("", languageNodes.Item(Counter).Attributes.Item(2).InnerText, "");
                    tipFound = "1";
                }
            }
            // No Tips key matched, so the Informations element of Remover provides the title and
            // its third attribute as the body.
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
        
        private void Remover_Panel_Appearance_Shutdown_MouseLeave(System.Object sender, System.EventArgs e)
        {
            XmlDocument Xml_Document = null;
            XmlNodeList languageNodes = null;
            Xml_Document = new XmlDocument();
            languageNodes = null;
            
            Xml_Document.Load(string.Concat("", this.File_Language, ""));
            
            languageNodes = Xml_Document.GetElementsByTagName("Remover");
            for (int Counter = 0; Counter < languageNodes.Count; Counter++) {
                if (languageNodes.Item(Counter).Attributes.Item(0).Name == "Informations") {
                    this.Informations.Text = string.Concat("", languageNodes.Item(Counter).Attributes.Item(0).InnerText, "");
                    // The leave handler takes the body from the second attribute, so its text can
                    // differ from the hover fallback.
                    this.Informations_Text.Text = string.Concat("", languageNodes.Item(Counter).Attributes.Item(1).InnerText, "");
                }
            }
        }
    }
}
