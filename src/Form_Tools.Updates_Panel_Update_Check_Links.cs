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
        private void Tools_Updates_Panel_Folder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog saveTargetFile = null;
            saveTargetFile = new FolderBrowserDialog();
            saveTargetFile.SelectedPath = Directory.GetCurrentDirectory();
            if (saveTargetFile.ShowDialog() == DialogResult.OK == true)
            {
                Tools_Updates_Panel_Folder_Text.Text = "" + saveTargetFile.SelectedPath + "";
                Tools_Updates_Panel_Update_Check.Visible = true;
            }
        }
        private void Tools_Updates_Panel_Update_Check_Click(object sender, EventArgs e)
        {
            int p = 0;
            int n = 0;
            int q = 0;
            XmlNodeList Liste_Erreurs = null;
            XmlNode Search_Node = null;
            XmlDocument Search_File = null;
            XmlDocument Document_File = null;
            Exception ex = null;
            WebClient Web_Client = null;
            Document_File = null;
            Search_Node = null;
            Search_File = null;
            Liste_Erreurs = null;
            Document_File = null;
            XmlNodeList CheckUpdate = null;
            Color CheckUpdate_Color = default(Color);
            string Message_Erreur = null;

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
                Web_Client = new WebClient();
                Web_Client.DownloadFile(("http://www.updates-host.example/uploads/updates_81_ok.xml"), (Folder_Apps + (@"\Updates.wcu")));
                Document_File = new XmlDocument();
                Document_File.XmlResolver = null;
                Document_File.Load(Folder_Apps + (@"\Updates.wcu"));
                Search_Node = Document_File.SelectSingleNode("Packages");
                if (Search_Node.ChildNodes[0].InnerText == "Windows 8.1")
                {
                    Search_File = new XmlDocument();
                    Search_File.Load("" + File_Language + "");
                    Liste_Erreurs = Search_File.GetElementsByTagName("Updates");
                    for (q = 0; q < Liste_Erreurs.Count; q++)
                    {
                        if (Liste_Erreurs.Item(q).Attributes.Item(0).Name == "Available")
                        {
                            MessageBox.Show("" + Liste_Erreurs.Item(q).Attributes.Item(0).InnerText + " : " + Search_Node.ChildNodes[1].InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    Tools_Updates_Panel_Update_Check.Text = "" + Search_Node.ChildNodes[1].InnerText + "";
                    CheckUpdate_Color = Color.LightGreen;
                    Tools_Updates_Panel_Update_Check.BackColor = CheckUpdate_Color;
                    Updates_Treeview_Populated();
                    Tools_Updates_Panel_Groupbox.Visible = true;
                }
                else
                {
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
            catch (Exception ex_At_1)
            {
                ex = ex_At_1;
                Message_Erreur = "" + ex.Message + "";
                Document_File = new XmlDocument();
                Document_File.Load("" + File_Language + "");
                Liste_Erreurs = Document_File.GetElementsByTagName("Update");
                for (p = 0; p < Liste_Erreurs.Count; p++)
                {
                    if (Liste_Erreurs.Item(p).Attributes.Item(0).Name == "Error")
                    {
                        MessageBox.Show("" + Liste_Erreurs.Item(p).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                BGW = "0";
            }

        }
        private void Tools_Updates_Panel_Groupbox_Informations_Link_Text_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            int i = 0;
            XmlNodeList Liste_Erreurs = null;
            XmlDocument Document_File = null;
            Exception ex = null;
            string Message_Erreur = null;
            Uri Link_Uri = null;

            ex = null;
            Document_File = null;
            Liste_Erreurs = null;
            try
            {
                if (!Uri.TryCreate(Tools_Updates_Panel_Groupbox_Informations_Link_Text.Text + "", UriKind.Absolute, out Link_Uri) || (Link_Uri.Scheme != Uri.UriSchemeHttp && Link_Uri.Scheme != Uri.UriSchemeHttps))
                {
                    throw new UriFormatException();
                }
                System.Diagnostics.Process.Start(Link_Uri.AbsoluteUri);
            }
            catch (Exception ex_At_1)
            {
                ex = ex_At_1;
                Message_Erreur = "" + ex.Message + "";
                Document_File = new XmlDocument();
                Document_File.Load("" + File_Language + "");
                Liste_Erreurs = Document_File.GetElementsByTagName("Update");
                for (i = 0; i < Liste_Erreurs.Count; i++)
                {
                    if (Liste_Erreurs.Item(i).Attributes.Item(0).Name == "Error")
                    {
                        MessageBox.Show("" + Liste_Erreurs.Item(i).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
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
