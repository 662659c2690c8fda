using System;
using System.Xml;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Remover : Form
    {
        /// <summary>
        /// Hover help for Logout. The language document is loaded anew on each hover rather than
        /// kept.
        /// </summary>
        private void Remover_Panel_Appearance_Logout_MouseHover(System.Object sender, System.EventArgs e)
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
                // The key must equal "Logout" exactly. A matching Tips element with fewer than
                // three attributes throws here, because Item returns null for a missing index.
                if (Xml_Node.Item(Counter).Attributes.Item(0).InnerText == "Logout") {
                    this.Informations.Text = string.Concat("", Xml_Node.Item(Counter).Attributes.Item(1).InnerText, "");
                    this.Informations_Text.Text = string.Concat("", Xml_Node.Item(Counter).Attributes.Item(2).InnerText, "");
                    // Any matching element sets this, which keeps the fallback from running.
                    Tip_Actived = "1";
                }
            }
            // The fallback shows the first and third values of the Remover element whose first
            // attribute is named Informations.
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
        
        private void Remover_Panel_Appearance_Logout_MouseLeave(System.Object sender, System.EventArgs e)
        {
            XmlDocument Xml_Document = null;
            XmlNodeList Xml_Node = null;
            Xml_Document = new XmlDocument();
            Xml_Node = null;
            
            Xml_Document.Load(string.Concat("", this.File_Language, ""));
            
            Xml_Node = Xml_Document.GetElementsByTagName("Remover");
            for (int Counter = 0; Counter < Xml_Node.Count; Counter++) {
                // Leaving puts back that element's first and second values.
                if (Xml_Node.Item(Counter).Attributes.Item(0).Name == "Informations") {
                    this.Informations.Text = string.Concat("", Xml_Node.Item(Counter).Attributes.Item(0).InnerText, "");
                    this.Informations_Text.Text = string.Concat("", Xml_Node.Item(Counter).Attributes.Item(1).InnerText, "");
                }
            }
        }
    }
}
