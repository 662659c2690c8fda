/*
 * Draws the desktop context-menu check on the Remover's Appearance panel as an ON or OFF picture,
 * and fills the shared Informations and Informations_Text labels with help for that option. The
 * paint handler reads the image paths from the Options_Folders_ON and Options_Folders_OFF
 * controls. The hover and leave handlers each reload the language XML named by File_Language.
 * Hover shows the tip keyed "Activate Desktop Context Menu" and falls back to the general Remover
 * text; leave restores that general text.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Remover : Form
    {
        private void Remover_Panel_Appearance_ActivateDesktopContextMenu_Check_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // The picture depends only on Checked, read at paint time. A path whose file does not
            // exist draws nothing rather than raising an error.
            if (true == this.Remover_Panel_Appearance_ActivateDesktopContextMenu_Check.Checked) {
  			    // Image.FromFile keeps the file open while the image lives, so the using block
  			    // disposes it right after drawing. The image is drawn at the top-left corner,
  			    // scaled to 72 by 50 pixels.
  			    if (System.IO.File.Exists("" + this.Options_Folders_ON.Text + ""))
                    using (Image Check_Image = Image.FromFile("" + this.Options_Folders_ON.Text + ""))
        				e.Graphics.DrawImage(Check_Image, 0, 0, 72, 50);
            } else {
                if (!this.Remover_Panel_Appearance_ActivateDesktopContextMenu_Check.Checked)
                    if (System.IO.File.Exists("" + this.Options_Folders_OFF.Text + ""))
                        using (Image Check_Image = Image.FromFile("" + this.Options_Folders_OFF.Text + ""))
        				    e.Graphics.DrawImage(Check_Image, 0, 0, 72, 50);
            }
        }
        
        private void Remover_Panel_Appearance_ActivateDesktopContextMenu_MouseHover(System.Object sender, System.EventArgs e)
        {
            XmlDocument Xml_Document = null;
            XmlNodeList languageNodes = null;
            string tipFound = null;
            Xml_Document = new XmlDocument();
            languageNodes = null;
            tipFound = "0";
            
            // The file is read anew on each hover, so edits to it take effect at once. Load throws
            // if the file is missing or is not well-formed XML.
            Xml_Document.Load(string.Concat("", this.File_Language, ""));
            
            languageNodes = Xml_Document.GetElementsByTagName("Tips");
            for (int Counter = 0; Counter < languageNodes.Count; Counter++) {
                // Attributes are read by position: the first is compared exactly with the key, the
                // second fills Informations and the third fills Informations_Text. The loop does
                // not stop at a match, so the last matching Tips element wins.
                if (languageNodes.Item(Counter).Attributes.Item(0).InnerText == "Activate Desktop Context Menu") {
                    this.Informations.Text = string.Concat("", languageNodes.Item(Counter).Attributes.Item(1).InnerText, "");
                    this.Informations_Text.Text = string.Concat("", languageNodes.Item(Counter).Attributes.Item(2).InnerText, "");
                    tipFound = "1";
                }
            }
            // With no match, the Remover element whose first attribute is named Informations
            // supplies the title and its third attribute. If no such element exists, the labels
            // keep their previous text.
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
        
        private void Remover_Panel_Appearance_ActivateDesktopContextMenu_MouseLeave(System.Object sender, System.EventArgs e)
        {
            XmlDocument Xml_Document = null;
            XmlNodeList languageNodes = null;
            Xml_Document = new XmlDocument();
            languageNodes = null;
            
            Xml_Document.Load(string.Concat("", this.File_Language, ""));
            
            languageNodes = Xml_Document.GetElementsByTagName("Remover");
            for (int Counter = 0; Counter < languageNodes.Count; Counter++) {
                if (languageNodes.Item(Counter).Attributes.Item(0).Name == "Informations") {
                    // Here Informations_Text comes from the second attribute, whereas the hover
                    // fallback uses the third, so the two handlers can show different bodies from
                    // the same element.
                    this.Informations.Text = string.Concat("", languageNodes.Item(Counter).Attributes.Item(0).InnerText, "");
                    this.Informations_Text.Text = string.Concat("", languageNodes.Item(Counter).Attributes.Item(1).InnerText, "");
                }
            }
        }
    }
}
