using System;
using System.Xml;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Remover : Form
    {
        /// <summary>
        /// Hover help for Restart, parsed from the language file on every hover. A failed load
        /// throws out of the handler.
        /// </summary>
        private void Remover_Panel_Appearance_Restart_MouseHover(System.Object sender, System.EventArgs e)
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
                // Attribute order is key, title, body. The loop does not stop at a match, so the
                // last matching Tips element is shown.
                if (Xml_Node.Item(Counter).Attributes.Item(0).InnerText == "Restart") {
                    this.Informations.Text = string.Concat("", Xml_Node.Item(Counter).Attributes.Item(1).InnerText, "");
                    this.Informations_Text.Text = string.Concat("", Xml_Node.Item(Counter).Attributes.Item(2).InnerText, "");
                    Tip_Actived = "1";
                }
            }
            // Tip_Actived is still "0" only when no Tips key matched. In that case the Remover
            // Informations element's first and third values are shown.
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
        
        private void Remover_Panel_Appearance_Restart_MouseLeave(System.Object sender, System.EventArgs e)
        {
            XmlDocument Xml_Document = null;
            XmlNodeList Xml_Node = null;
            Xml_Document = new XmlDocument();
            Xml_Node = null;
            
            Xml_Document.Load(string.Concat("", this.File_Language, ""));
            
            Xml_Node = Xml_Document.GetElementsByTagName("Remover");
            for (int Counter = 0; Counter < Xml_Node.Count; Counter++) {
                // Leave shows that element's first and second values.
                if (Xml_Node.Item(Counter).Attributes.Item(0).Name == "Informations") {
                    this.Informations.Text = string.Concat("", Xml_Node.Item(Counter).Attributes.Item(0).InnerText, "");
                    this.Informations_Text.Text = string.Concat("", Xml_Node.Item(Counter).Attributes.Item(1).InnerText, "");
                }
            }
        }
    }
}
