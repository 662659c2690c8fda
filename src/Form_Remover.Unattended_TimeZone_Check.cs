/*
 * When the time zone selection changes, looks up the selected text among the Zone elements of
 * TimeZones.xml in Folder_Apps and copies the matching zone's identifier into the Id control.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;





namespace BelraTro
{
    public partial class Form_Remover : System.Windows.Forms.Form
    {
        void Remover_Panel_Unattended_TimeZone_Check_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i;
            XmlNodeList Node_List;
            XmlDocument Document = null;

            Node_List = null;

            // If the file is absent, the Id text keeps its previous value.
            if (File.Exists(Folder_Apps + @"\TimeZones.xml"))
            {
                Document = new XmlDocument();
                Document.Load(Folder_Apps + @"\TimeZones.xml");
                Node_List = Document.GetElementsByTagName("Zone");
                // The loop never stops early, so the last matching Zone wins.
                for (i = 0; (i < Node_List.Count); i = (i + 1))
                {
                    // Attributes are read by position, not name: the second is compared with the
                    // selection and the first is copied.
                    if ((Node_List.Item(i).Attributes.Item(1).InnerText == ("" + Remover_Panel_Unattended_TimeZone_Check.Text + "")))
                    {
                        Remover_Panel_Unattended_TimeZone_Id.Text = ("" + Node_List.Item(i).Attributes.Item(0).InnerText + "");
                    }
                }
            }
        }
    }
}
