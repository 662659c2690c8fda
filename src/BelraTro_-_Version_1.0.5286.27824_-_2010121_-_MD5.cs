using System;
using System.DirectoryServices;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;

namespace BelraTro
{
    public partial class Form_Remover : Form
    {
        #region Remover - Panel 7 - System - RegistryIntegrator

        // If a user selected a text box and right click inside this text box then a context menu will be opened.
        // The context menu contains three actions : Copy, Cut and Paste.
        // If a user click on an action from this context menu it will be executed to the text box.
        private void Remover_Panel_System_Tab_RegistryIntegrator_ContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            int index;
            XmlNodeList List;
            // In this method the local named File is an XmlDocument and hides System.IO.File, so a
            // file-system call here would need the full System.IO.File name.
            XmlDocument File = null;
            List = null;

            // The language file is read from disk again on every click, so edits to it apply on
            // the next click. If the file is missing or is not well-formed XML, Load throws before
            // any clipboard action runs.
            File = new XmlDocument();
            File.Load("" + File_Language + "");
            List = File.GetElementsByTagName("Remover");

            // The three label tests below are separate ifs, not else-ifs. If the language file
            // gives two actions the same label, one click runs both, for example Copy and then
            // Cut.
            for (index = 0; index < List.Count; index++)
            {
                // This matches the attribute's name, not its value. The first attribute must be
                // named ContextMenu1, and that same attribute's value is the Copy label.
                // Attributes 1 and 2 hold the Cut and Paste labels in document order. If an
                // element has fewer than three attributes, Item returns null and reading InnerText
                // throws. The clicked item's text must equal these labels exactly, or nothing
                // happens.
                if (List.Item(index).Attributes.Item(0).Name == "ContextMenu1")
                {
                    // <Copy>.
                    if (e.ClickedItem.Text == "" + List.Item(index).Attributes.Item(0).InnerText + "")
                    {
                        // <Copy>.
                        Remover_Panel_System_Tab_RegistryIntegrator_Text.Copy();
                    }

                    // <Cut>.
                    if (e.ClickedItem.Text == "" + List.Item(index).Attributes.Item(1).InnerText + "")
                    {
                        // <Cut>.
                        Remover_Panel_System_Tab_RegistryIntegrator_Text.Cut();
                    }

                    // <Paste>.
                    if (e.ClickedItem.Text == "" + List.Item(index).Attributes.Item(2).InnerText + "")
                    {
                        // <Paste>.
                        Remover_Panel_System_Tab_RegistryIntegrator_Text.Paste();
                    }
                }
            }
        }

        #endregion

        //********************************************************************************//

        #region Remover - Panel 8 - Unattended

        #endregion
    }
}
