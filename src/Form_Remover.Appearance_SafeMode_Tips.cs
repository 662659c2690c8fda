using System;
using System.Xml;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Remover : Form
    {
        /// <summary>
        /// Fills the help area for Safe Mode. The language file is reloaded on every hover, so a
        /// missing or malformed file throws each time.
        /// </summary>
        private void Remover_Panel_Appearance_SafeMode_MouseHover(System.Object sender, System.EventArgs e)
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
                // The match on the first attribute is exact and case-sensitive, and the second and
                // third attributes become title and body. The loop does not break, so a later
                // duplicate overrides an earlier one.
                if (Xml_Node.Item(Counter).Attributes.Item(0).InnerText == "Safe Mode") {
                    this.Informations.Text = string.Concat("", Xml_Node.Item(Counter).Attributes.Item(1).InnerText, "");
                    this.Informations_Text.Text = string.Concat("", Xml_Node.Item(Counter).Attributes.Item(2).InnerText, "");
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
        
        private void Remover_Panel_Appearance_SafeMode_MouseLeave(System.Object sender, System.EventArgs e)
        {
            XmlDocument Xml_Document = null;
            XmlNodeList Xml_Node = null;
            Xml_Document = new XmlDocument();
            Xml_Node = null;
            
            Xml_Document.Load(string.Concat("", this.File_Language, ""));
            
            Xml_Node = Xml_Document.GetElementsByTagName("Remover");
            for (int Counter = 0; Counter < Xml_Node.Count; Counter++) {
                // Restores that element's first and second values.
                if (Xml_Node.Item(Counter).Attributes.Item(0).Name == "Informations") {
                    this.Informations.Text = string.Concat("", Xml_Node.Item(Counter).Attributes.Item(0).InnerText, "");
                    this.Informations_Text.Text = string.Concat("", Xml_Node.Item(Counter).Attributes.Item(1).InnerText, "");
                }
            }
        }
    }
}
