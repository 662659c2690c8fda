/*
 * Shows help for the hybrid shutdown option in the shared Informations and Informations_Text
 * labels on hover, and puts back the general Remover text on leave. Each handler reloads the XML
 * named by File_Language and reads attributes by their position within an element.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Remover : Form
    {
        private void Remover_Panel_Appearance_HybridShutdown_MouseHover(System.Object sender, System.EventArgs e)
        {
            XmlDocument Xml_Document = null;
            XmlNodeList languageNodes = null;
            string tipFound = null;
            Xml_Document = new XmlDocument();
            languageNodes = null;
            tipFound = "0";
            
            // Reloading on every hover keeps the text in step with the file. A missing or
            // malformed file makes Load throw.
            Xml_Document.Load(string.Concat("", this.File_Language, ""));
            
            languageNodes = Xml_Document.GetElementsByTagName("Tips");
            for (int Counter = 0; Counter < languageNodes.Count; Counter++) {
                // The key must equal "Shutdown (Hybrid)" exactly, parentheses and case included,
                // so a Tips element keyed "Shutdown" is not picked up here. The last matching
                // element wins.
                if (languageNodes.Item(Counter).Attributes.Item(0).InnerText == "Shutdown (Hybrid)") {
                    this.Informations.Text = string.Concat("", languageNodes.Item(Counter).Attributes.Item(1).InnerText, "");
                    this.Informations_Text.Text = string.Concat("", languageNodes.Item(Counter).Attributes.Item(2).InnerText, "");
                    tipFound = "1";
                }
            }
            // If the file has no Tips elements, Count is zero, the loop body never runs and this
            // fallback is taken.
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
        
        private void Remover_Panel_Appearance_HybridShutdown_MouseLeave(System.Object sender, System.EventArgs e)
        {
            XmlDocument Xml_Document = null;
            XmlNodeList languageNodes = null;
            Xml_Document = new XmlDocument();
            languageNodes = null;
            
            Xml_Document.Load(string.Concat("", this.File_Language, ""));
            
            languageNodes = Xml_Document.GetElementsByTagName("Remover");
            for (int Counter = 0; Counter < languageNodes.Count; Counter++) {
                if (languageNodes.Item(Counter).Attributes.Item(0).Name == "Informations") {
                    // Unlike the hover fallback, which uses the third attribute, this reads the
                    // body from the second attribute of the Informations element.
                    this.Informations.Text = string.Concat("", languageNodes.Item(Counter).Attributes.Item(0).InnerText, "");
                    this.Informations_Text.Text = string.Concat("", languageNodes.Item(Counter).Attributes.Item(1).InnerText, "");
                }
            }
        }
    }
}
