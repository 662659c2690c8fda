using System;
using System.Xml;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Remover : Form
    {
        /// <summary>
        /// Hover help for Hibernate, read fresh from the language file each time. Load throws if
        /// the file is missing or not well-formed.
        /// </summary>
        private void Remover_Panel_Appearance_Hibernate_MouseHover(System.Object sender, System.EventArgs e)
        {
            XmlDocument Xml_Document = null;
            XmlNodeList Xml_Node = null;
            string Tip_Actived = null;
            Xml_Document = new XmlDocument();
            Xml_Node = null;
            Tip_Actived = "0";
            
            Xml_Document.Load(string.Concat("", this.File_Language, ""));
            
            Xml_Node = Xml_Document.GetElementsByTagName("Tips");
            for (int Counter = 0; Counter < Xml_Node.Count; Counter++) {
                // Key, title and body are taken by attribute position, so the order of attributes
                // in the Tips element matters. The last match wins.
                if (Xml_Node.Item(Counter).Attributes.Item(0).InnerText == "Hibernate") {
                    this.Informations.Text = string.Concat("", Xml_Node.Item(Counter).Attributes.Item(1).InnerText, "");
                    this.Informations_Text.Text = string.Concat("", Xml_Node.Item(Counter).Attributes.Item(2).InnerText, "");
                    Tip_Actived = "1";
                }
            }
            // Without a match, the Remover element with an Informations first attribute supplies
            // its first and third values.
            if (Tip_Actived == "0") {
                Xml_Node = Xml_Document.GetElementsByTagName("Remover");
                for (int Counter = 0; Counter < Xml_Node.Count; Counter++) {
                    if (Xml_Node.Item(Counter).Attributes.Item(0).Name == "Informations") {
                        this.Informations.Text = string.Concat("", Xml_Node.Item(Counter).Attributes.Item(0).InnerText, "");
                        this.Informations_Text.Text = string.Concat("", Xml_Node.Item(Counter).Attributes.Item(2).InnerText, "");
                    }
                }
            }
        }
        
        private void Remover_Panel_Appearance_Hibernate_MouseLeave(System.Object sender, System.EventArgs e)
        {
            XmlDocument Xml_Document = null;
            XmlNodeList Xml_Node = null;
            Xml_Document = new XmlDocument();
            Xml_Node = null;
            
            Xml_Document.Load(string.Concat("", this.File_Language, ""));
            
            Xml_Node = Xml_Document.GetElementsByTagName("Remover");
            for (int Counter = 0; Counter < Xml_Node.Count; Counter++) {
                // On leave, its first and second values are shown again.
                if (Xml_Node.Item(Counter).Attributes.Item(0).Name == "Informations") {
                    this.Informations.Text = string.Concat("", Xml_Node.Item(Counter).Attributes.Item(0).InnerText, "");
                    this.Informations_Text.Text = string.Concat("", Xml_Node.Item(Counter).Attributes.Item(1).InnerText, "");
                }
            }
        }
    }
}
