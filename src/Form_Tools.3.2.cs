/*
 * Handles two events on the tools form's update panel. The check button downloads an update
 * manifest and tests whether its first child reads "Windows 8.1". If it does, it shows the
 * advertised version and reveals the updates tree; otherwise it shows an error. The link label
 * opens its own text in the browser, but only when that text is an absolute http or https address.
 * Both handlers take their messages from the language file, reading the first attribute of
 * "Updates" or "Update" elements, and the check handler sets BGW to "1" while it works.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Security;
using System.Windows.Forms;
using System.Xml;

namespace BelraTro
{
    public partial class Form_Tools : Form
    {
        private void Tools_Updates_Panel_Update_Check_Click(object sender, EventArgs e)
        {
            XmlNode xml_package = null;
            XmlDocument xml_set = null;
            XmlNodeList xml_updates_item = null;
            XmlDocument xml_set_error = null;
            XmlNodeList xml_updates_item_error = null;
            String error_message = null;
            Exception Error_Async_Updates_Check_Message = null;
            WebClient downloadfile_updates = null;
            Color button_color; //System.Drawing

            // The tool buttons and the panel inputs are disabled before the check begins, which is
            // synchronous and runs on the UI thread.
            Tools_Iso.Enabled = false;
            Tools_Usb.Enabled = false;
            Tools_PresetEditor.Enabled = false;
            Tools_Updates_Panel_x86.Enabled = false;
            Tools_Updates_Panel_x64.Enabled = false;
            Tools_Updates_Panel_Folder.Enabled = false;
            Tools_Updates_Panel_Folder_Text.Enabled = false;
            Tools_Updates_Panel_Update_Check.Enabled = false;

            try
            {
                BGW = "1";

                downloadfile_updates = new WebClient();
                // The download blocks until it finishes and overwrites any earlier Updates.wcu in
                // Folder_Apps. A network or file error goes straight to the catch block.
                downloadfile_updates.DownloadFile(@"http://updates.example/uploads/1/4/0/2/14027261/updates_81_ok.xml", Folder_Apps + "\\" + "Updates.wcu");

                xml_set = new XmlDocument();
                // With no resolver, external DTDs or entities named in the downloaded file are not
                // fetched while it is parsed.
                xml_set.XmlResolver = null;
                xml_set.Load(Folder_Apps + "\\" + "Updates.wcu");
                // If the manifest has no Packages root, this is null and the next line throws,
                // which ends in the catch block's error message.
                xml_package = xml_set.SelectSingleNode("Packages");

                // The match is exact and case-sensitive. ChildNodes[1] holds the version text, so
                // for children "Windows 8.1" and "2.0" the box reads "<Available value> : 2.0".
                if (xml_package.ChildNodes[0].InnerText == "Windows 8.1")
                {
                    xml_set_error = new XmlDocument();
                    xml_set_error.Load(File_Language);
                    xml_updates_item_error = xml_set_error.GetElementsByTagName("Updates");

                    for (int i = 0; i < xml_updates_item_error.Count; i++)
                    {
                        // Each matching element shows its own box, so duplicate entries give
                        // repeated messages. An element with no attributes makes Item(0) null and
                        // throws into the catch block.
                        if (xml_updates_item_error.Item(i).Attributes.Item(0).Name == "Available")
                        {
                            MessageBox.Show(xml_updates_item_error.Item(i).Attributes.Item(0).InnerText + " : " + xml_package.ChildNodes[1].InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }

                    Tools_Updates_Panel_Update_Check.Text = "" + xml_package.ChildNodes[1].InnerText + "";
                    button_color = Color.LightGreen;
                    Tools_Updates_Panel_Update_Check.BackColor = button_color;
                    // The tree is filled before the group box becomes visible.
                    Updates_Treeview_Populated();
                    Tools_Updates_Panel_Groupbox.Visible = true;
                }
                else
                {
                    xml_set_error = new XmlDocument();
                    xml_set_error.Load(File_Language);
                    // This branch searches the singular "Update" tag, unlike the success path's
                    // "Updates", and keeps elements whose first attribute is named "Error".
                    xml_updates_item_error = xml_set_error.GetElementsByTagName("Update");

                    for (int i = 0; i < xml_updates_item_error.Count; i++)
                    {
                        if (xml_updates_item_error.Item(i).Attributes.Item(0).Name == "Error")
                        {
                            MessageBox.Show(xml_updates_item_error.Item(i).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }

                BGW = "0";
            }
            catch (Exception Error_Async_Updates_Check)
            {
                // Any failure in downloading, parsing or the lookups ends here. If the language
                // file itself fails to load here, the exception leaves the handler and BGW stays
                // "1".
                Error_Async_Updates_Check_Message = Error_Async_Updates_Check;
                error_message = "" + Error_Async_Updates_Check_Message.Message + "";
                xml_set = new XmlDocument();
                xml_set.Load(File_Language);
                xml_updates_item = xml_set.GetElementsByTagName("Update");

                    for (int i = 0; i < xml_updates_item.Count; i++)
                    {
                        if (xml_updates_item.Item(i).Attributes.Item(0).Name == "Error")
                        {
                            MessageBox.Show(xml_updates_item.Item(i).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                BGW = "0";
            }
        }

        private void Tools_Updates_Panel_Groupbox_Informations_Link_Text_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            XmlDocument xml_set_error_link = null;
            XmlNodeList xml_updates_item_error_link = null;
            String error_message_link = null;
            Exception Error_Openlink_Message = null;
            Uri link_uri = null;

            try
            {
                if (Uri.TryCreate(Tools_Updates_Panel_Groupbox_Informations_Link_Text.Text + "", UriKind.Absolute, out link_uri)
                    && (link_uri.Scheme == Uri.UriSchemeHttp || link_uri.Scheme == Uri.UriSchemeHttps))
                {
                    // The normalized AbsoluteUri is passed on rather than the raw label text.
                    Process.Start(link_uri.AbsoluteUri);
                }
                else
                {
                    throw new UriFormatException();
                }
            }
            catch (Exception Error_Openlink)
            {
                // A failure in Process.Start shows the same localized error as a rejected address.
                Error_Openlink_Message = Error_Openlink;
                error_message_link = "" + Error_Openlink_Message.Message + "";

                xml_set_error_link = new XmlDocument();
                xml_set_error_link.Load(File_Language);
                xml_updates_item_error_link = xml_set_error_link.GetElementsByTagName("Update");

                for (int i = 0; i < xml_updates_item_error_link.Count; i++)
                {
                    if (xml_updates_item_error_link.Item(i).Attributes.Item(0).Name == "Error")
                    {
                        MessageBox.Show(xml_updates_item_error_link.Item(i).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
    }
}
