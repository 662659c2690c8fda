/*
 * Runs the updates panel of the tools form. Picking a folder reveals the check button. The check
 * downloads an XML package list into Folder_Apps and compares the first child of its Packages root
 * with the expected platform name. On a match it reports the second child's text, fills the tree
 * through Updates_Treeview_Populated and shows the groupbox. All user messages come from the XML
 * file at File_Language, where elements are matched by the name of their first attribute.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml;
namespace BelraTro
{
    public partial class Form_Tools : Form
    {
        /// <summary>
        /// Browsing starts at the process's current directory. Only an OK result copies the chosen
        /// path into the text box and makes the update check button visible.
        /// </summary>
        private void Tools_Updates_Panel_Folder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog updatesFolderDialog = null;
            updatesFolderDialog = new FolderBrowserDialog();
            updatesFolderDialog.SelectedPath = Directory.GetCurrentDirectory();
            // The comparisons group left to right, so this is true exactly when the dialog returns
            // OK.
            if (updatesFolderDialog.ShowDialog() == DialogResult.OK == true)
            {
                Tools_Updates_Panel_Folder_Text.Text = "" + updatesFolderDialog.SelectedPath + "";
                Tools_Updates_Panel_Update_Check.Visible = true;
            }
        }
        private void Tools_Updates_Panel_Update_Check_Click(object sender, EventArgs e)
        {
            int p = 0;
            int n = 0;
            int q = 0;
            XmlNodeList updatesTextNodes = null;
            XmlNode packagesNode = null;
            XmlDocument languageXml = null;
            XmlDocument Document_File = null;
            Exception ex = null;
            WebClient Web_Client = null;
            Document_File = null;
            packagesNode = null;
            languageXml = null;
            updatesTextNodes = null;
            Document_File = null;
            XmlNodeList CheckUpdate = null;
            Color CheckUpdate_Color = default(Color);
            string errorMessage = null;

            // The tool buttons and every input of the panel are disabled before the network call,
            // so the user cannot start a second check or change the platform while this handler
            // runs. None of the paths below enable them again.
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
                // BGW is "1" for the duration of the check and is reset to "0" at the end of both
                // the success path and the catch path.
                BGW = "1";
                Web_Client = new WebClient();
                // The downloaded list overwrites Updates.wcu in Folder_Apps and is then read back
                // from disk. Any network or file failure jumps straight to the catch block.
                Web_Client.DownloadFile(("http://www.updates-host.example/uploads/updates_81_ok.xml"), (Folder_Apps + (@"\Updates.wcu")));
                Document_File = new XmlDocument();
                // With no resolver, the loader does not fetch external resources such as DTDs that
                // the downloaded file refers to.
                Document_File.XmlResolver = null;
                Document_File.Load(Folder_Apps + (@"\Updates.wcu"));
                packagesNode = Document_File.SelectSingleNode("Packages");
                // A missing Packages root or a root with fewer than two children throws here or
                // below, and that exception is handled by the catch block.
                if (packagesNode.ChildNodes[0].InnerText == "Windows 8.1")
                {
                    languageXml = new XmlDocument();
                    languageXml.Load("" + File_Language + "");
                    updatesTextNodes = languageXml.GetElementsByTagName("Updates");
                    // Every "Updates" element whose first attribute is named Available shows its
                    // own box. For example, Available="Found" with second child text "42" shows
                    // "Found : 42", and two such elements would show two boxes.
                    for (q = 0; q < updatesTextNodes.Count; q++)
                    {
                        if (updatesTextNodes.Item(q).Attributes.Item(0).Name == "Available")
                        {
                            MessageBox.Show("" + updatesTextNodes.Item(q).Attributes.Item(0).InnerText + " : " + packagesNode.ChildNodes[1].InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    Tools_Updates_Panel_Update_Check.Text = "" + packagesNode.ChildNodes[1].InnerText + "";
                    CheckUpdate_Color = Color.LightGreen;
                    Tools_Updates_Panel_Update_Check.BackColor = CheckUpdate_Color;
                    Updates_Treeview_Populated();
                    Tools_Updates_Panel_Groupbox.Visible = true;
                }
                else
                {
                    // When the platform does not match, Document_File is reused for the language
                    // file, and the text of each "Update" element's Error attribute is shown as an
                    // error.
                    Document_File = new XmlDocument();
                    Document_File.Load("" + File_Language + "");
                    CheckUpdate = Document_File.GetElementsByTagName("Update");
                    for (n = 0; n < CheckUpdate.Count; n++)
                    {
                        if (CheckUpdate.Item(n).Attributes.Item(0).Name == "Error")
                        {
                            MessageBox.Show("" + CheckUpdate.Item(n).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                BGW = "0";
            }
            catch (Exception error)
            {
                ex = error;
                errorMessage = "" + ex.Message + "";
                Document_File = new XmlDocument();
                Document_File.Load("" + File_Language + "");
                updatesTextNodes = Document_File.GetElementsByTagName("Update");
                for (p = 0; p < updatesTextNodes.Count; p++)
                {
                    if (updatesTextNodes.Item(p).Attributes.Item(0).Name == "Error")
                    {
                        MessageBox.Show("" + updatesTextNodes.Item(p).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                BGW = "0";
            }

        }
        /// <summary>
        /// Only an absolute http or https address from the link label is handed to the shell.
        /// Anything else becomes a UriFormatException, so it takes the same error path as a failed
        /// launch.
        /// </summary>
        private void Tools_Updates_Panel_Groupbox_Informations_Link_Text_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            int i = 0;
            XmlNodeList updateNodes = null;
            XmlDocument languageXml = null;
            Exception ex = null;
            string errorMessage = null;
            Uri Link_Uri = null;

            ex = null;
            languageXml = null;
            updateNodes = null;
            try
            {
                if (!Uri.TryCreate(Tools_Updates_Panel_Groupbox_Informations_Link_Text.Text + "", UriKind.Absolute, out Link_Uri) || (Link_Uri.Scheme != Uri.UriSchemeHttp && Link_Uri.Scheme != Uri.UriSchemeHttps))
                {
                    throw new UriFormatException();
                }
                System.Diagnostics.Process.Start(Link_Uri.AbsoluteUri);
            }
            catch (Exception error)
            {
                ex = error;
                errorMessage = "" + ex.Message + "";
                languageXml = new XmlDocument();
                languageXml.Load("" + File_Language + "");
                updateNodes = languageXml.GetElementsByTagName("Update");
                // A box appears for every "Update" element whose first attribute is named Error.
                // If there are none, the failure passes silently.
                for (i = 0; i < updateNodes.Count; i++)
                {
                    if (updateNodes.Item(i).Attributes.Item(0).Name == "Error")
                    {
                        MessageBox.Show("" + updateNodes.Item(i).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
        /// <summary>
        /// Index 0 shows the download and deprecated controls, and index 1 hides them. Both clear
        /// the five detail fields. Any other index, including -1 when nothing is selected, leaves
        /// the panel unchanged.
        /// </summary>
        private void Tools_Updates_Panel_Groupbox_Updates_Links_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Tools_Updates_Panel_Groupbox_Updates_Links.SelectedIndex == 0)
            {
                Tools_Updates_Panel_Update_Download.Visible = true;
                Tools_Updates_Panel_Deprecated.Visible = true;
                Tools_Updates_Panel_Groupbox_Informations_Report_Text.Text = "";
                Tools_Updates_Panel_Groupbox_Informations_Name_Text.Text = "";
                Tools_Updates_Panel_Groupbox_Informations_Date_Text.Text = "";
                Tools_Updates_Panel_Groupbox_Informations_Size_Text.Text = "";
                Tools_Updates_Panel_Groupbox_Informations_Link_Text.Text = "";
            }
            if (Tools_Updates_Panel_Groupbox_Updates_Links.SelectedIndex == 1)
            {
                Tools_Updates_Panel_Update_Download.Visible = false;
                Tools_Updates_Panel_Deprecated.Visible = false;
                Tools_Updates_Panel_Groupbox_Informations_Report_Text.Text = "";
                Tools_Updates_Panel_Groupbox_Informations_Name_Text.Text = "";
                Tools_Updates_Panel_Groupbox_Informations_Date_Text.Text = "";
                Tools_Updates_Panel_Groupbox_Informations_Size_Text.Text = "";
                Tools_Updates_Panel_Groupbox_Informations_Link_Text.Text = "";
            }
        }
    }
}
