/*
 * Event handlers for the updates tree view of the tools form. Hovering a node reloads Updates.wcu
 * and fills the information fields from the matching Updates, Drivers or Software element.
 * Checking or unchecking a node copies that state down to its children. The download click creates
 * the output folders and counts the checked children of top-level nodes 2 to 13 into totalCompo.
 * It then either swaps the panel for the progress view and starts bGW_Updates_Dowload, or shows a
 * language-file message and resets the shared BGW flag.
 */
#region Using Directives

using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

#endregion

namespace BelraTro
{
    public partial class Form_Tools : Form
    {
        private void Tools_Updates_Panel_Groupbox_Updates_NodeMouseHover(object sender, TreeNodeMouseHoverEventArgs e)
        {
            XmlDocument myXmlDocument = new XmlDocument();
            XmlNodeList nodeList;
            nodeList = null;

            // Updates
            myXmlDocument = new XmlDocument();
            // No resolver is set, so the loader does not fetch DTDs or external entities that the
            // file may reference.
            myXmlDocument.XmlResolver = null;
            // The file is read again on every hover, with no catch, so a missing or malformed
            // Updates.wcu throws out of the handler.
            myXmlDocument.Load(Folder_Apps + @"\Updates.wcu");
            nodeList = myXmlDocument.GetElementsByTagName("Updates");

            // x86 or x64.
            for (int i = 0; i < nodeList.Count; i++)
            {
                // Attributes are read by position, not by name, so the attribute order in the file
                // is part of the format. Index 1 is the text searched for in the node label; an
                // empty value matches every node.
                if (e.Node.Text.Contains((nodeList.Item(i).Attributes.Item(1).InnerXml) + ""))
                {
                    Tools_Updates_Panel_Groupbox_Informations_Name_Text.Text = (nodeList.Item(i).Attributes.Item(1).InnerXml) + "";
                    Tools_Updates_Panel_Groupbox_Informations_Date_Text.Text = (nodeList.Item(i).Attributes.Item(2).InnerXml) + "";

                    // Child element 0 holds the x86 size and child 1 the x64 size. If neither
                    // radio button is checked, the size field keeps its earlier text.
                    if (Tools_Updates_Panel_x86.Checked == true)
                    {
                        Tools_Updates_Panel_Groupbox_Informations_Size_Text.Text = (nodeList.Item(i).ChildNodes[0].Attributes.Item(1).InnerXml) + "";
                    }
                    else if (Tools_Updates_Panel_x64.Checked == true)
                    {
                        Tools_Updates_Panel_Groupbox_Informations_Size_Text.Text = (nodeList.Item(i).ChildNodes[1].Attributes.Item(1).InnerXml) + "";
                    }

                    // Every matching element is applied in turn, so a later match overwrites an
                    // earlier one. This holds across all three sections below as well.
                    Tools_Updates_Panel_Groupbox_Informations_Report_Text.Text = (nodeList.Item(i).Attributes.Item(0).InnerXml) + "";
                    Tools_Updates_Panel_Groupbox_Informations_Link_Text.Text = (nodeList.Item(i).Attributes.Item(3).InnerXml) + "";
                }
            }

            // Drivers.
            nodeList = myXmlDocument.GetElementsByTagName("Drivers");

            for (int i = 0; i < nodeList.Count; i++)
            {
                // A Drivers element matches when the label begins with its first two attributes
                // joined by " - ". For example, values A and B give the prefix "A - B". The size
                // field is not touched for drivers or software.
                if (e.Node.Text.StartsWith((nodeList.Item(i).Attributes.Item(0).InnerXml) + " - " + (nodeList.Item(i).Attributes.Item(1).InnerXml) + ""))
                {
                    Tools_Updates_Panel_Groupbox_Informations_Report_Text.Text = (nodeList.Item(i).Attributes.Item(0).InnerXml) + "";
                    Tools_Updates_Panel_Groupbox_Informations_Name_Text.Text = (nodeList.Item(i).Attributes.Item(1).InnerXml) + "";
                    Tools_Updates_Panel_Groupbox_Informations_Date_Text.Text = (nodeList.Item(i).Attributes.Item(2).InnerXml) + "";
                    Tools_Updates_Panel_Groupbox_Informations_Link_Text.Text = (nodeList.Item(i).Attributes.Item(3).InnerXml) + "";
                }
            }

            // Softwares.
            nodeList = myXmlDocument.GetElementsByTagName("Software");

            for (int i = 0; i < nodeList.Count; i++)
            {
                if (e.Node.Text.StartsWith((nodeList.Item(i).Attributes.Item(0).InnerXml) + " - " + (nodeList.Item(i).Attributes.Item(1).InnerXml) + ""))
                {
                    Tools_Updates_Panel_Groupbox_Informations_Report_Text.Text = (nodeList.Item(i).Attributes.Item(0).InnerXml) + "";
                    Tools_Updates_Panel_Groupbox_Informations_Name_Text.Text = (nodeList.Item(i).Attributes.Item(1).InnerXml) + "";
                    Tools_Updates_Panel_Groupbox_Informations_Date_Text.Text = (nodeList.Item(i).Attributes.Item(2).InnerXml) + "";
                    Tools_Updates_Panel_Groupbox_Informations_Link_Text.Text = (nodeList.Item(i).Attributes.Item(3).InnerXml) + "";
                }
            }
        }

        /// <summary>
        /// Setting a child's Checked property raises AfterCheck again for that child, so the state
        /// cascades down through all levels below the clicked node.
        /// </summary>
        void Tools_Updates_Panel_Groupbox_Updates_AfterCheck(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (e.Node.Checked == true)
                {
                    // The bound is the node count of the whole tree, not of e.Node. Once i passes
                    // the node's last child, indexing throws and the catch below ends the loop.
                    // Children checked up to that point stay checked.
                    for (int i = 0; i <= Tools_Updates_Panel_Groupbox_Updates.GetNodeCount(true) - 1; i++)
                    {
                        e.Node.Nodes[i].Checked = true;
                    }
                }

                if (!e.Node.Checked)
                {
                    for (int i = 0; i <= Tools_Updates_Panel_Groupbox_Updates.GetNodeCount(true) - 1; i++)
                    {
                        e.Node.Nodes[i].Checked = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is kept in a local only; the clicked node's own check change still
                // stands.
                string hmmm = ex.Message + "";
            }
        }

        private void Tools_Updates_Panel_Update_Download_Click(object sender, EventArgs e)
        {
            #region ON CLICK "UPDATE"
            // BGW is set before any work. In this handler it goes back to "0" only when nothing is
            // selected; when the worker starts it stays "1".
            BGW = "1";

            // Creation des dossiers.
            #region CREATION DES DOSSIERS
            if (!Directory.Exists(Folder_Integrate + @"\UPDATES\x86\Updates"))
            {
                // The x86/x64 by Updates/GA_Rollup folders exist before the background download
                // runs.
                Directory.CreateDirectory(Folder_Integrate + @"\UPDATES\x86\Updates");
            }
            if (!Directory.Exists(Folder_Integrate + @"\UPDATES\x64\Updates"))
            {
                Directory.CreateDirectory(Folder_Integrate + @"\UPDATES\x64\Updates");
            }
            if (!Directory.Exists(Folder_Integrate + @"\UPDATES\x86\GA_Rollup"))
            {
                Directory.CreateDirectory(Folder_Integrate + @"\UPDATES\x86\GA_Rollup");
            }
            if (!Directory.Exists(Folder_Integrate + @"\UPDATES\x64\GA_Rollup"))
            {
                Directory.CreateDirectory(Folder_Integrate + @"\UPDATES\x64\GA_Rollup");
            }
            #endregion

            // TOTAL COMPOSANTS.
            #region TOTAL COMPOSANTS
            totalCompo = 0;

            // Only the direct children of top-level nodes 2 to 13 are counted; nodes 0 and 1 are
            // left out. For example, three checked children under node 2 and one under node 5 give
            // totalCompo = 4. The tree needs at least 14 top-level nodes, or Nodes[k] throws.
            for (int i = 0; i <= Tools_Updates_Panel_Groupbox_Updates.Nodes[2].GetNodeCount(true) - 1; i++)
            {
                if (Tools_Updates_Panel_Groupbox_Updates.Nodes[2].Nodes[i].Checked == true) { totalCompo = totalCompo + 1; }
            }
            for (int i = 0; i <= Tools_Updates_Panel_Groupbox_Updates.Nodes[3].GetNodeCount(true) - 1; i++)
            {
                if (Tools_Updates_Panel_Groupbox_Updates.Nodes[3].Nodes[i].Checked == true) { totalCompo = totalCompo + 1; }
            }
            for (int i = 0; i <= Tools_Updates_Panel_Groupbox_Updates.Nodes[4].GetNodeCount(true) - 1; i++)
            {
                if (Tools_Updates_Panel_Groupbox_Updates.Nodes[4].Nodes[i].Checked == true) { totalCompo = totalCompo + 1;}
            }
            for (int i = 0; i <= Tools_Updates_Panel_Groupbox_Updates.Nodes[5].GetNodeCount(true) - 1; i++)
            {
                if (Tools_Updates_Panel_Groupbox_Updates.Nodes[5].Nodes[i].Checked == true) { totalCompo = totalCompo + 1;}
            }
            for (int i = 0; i <= Tools_Updates_Panel_Groupbox_Updates.Nodes[6].GetNodeCount(true) - 1; i++)
            {
                if (Tools_Updates_Panel_Groupbox_Updates.Nodes[6].Nodes[i].Checked == true) { totalCompo = totalCompo + 1;}
            }
            for (int i = 0; i <= Tools_Updates_Panel_Groupbox_Updates.Nodes[7].GetNodeCount(true) - 1; i++)
            {
                if (Tools_Updates_Panel_Groupbox_Updates.Nodes[7].Nodes[i].Checked == true) { totalCompo = totalCompo + 1;}
            }
            for (int i = 0; i <= Tools_Updates_Panel_Groupbox_Updates.Nodes[8].GetNodeCount(true) - 1; i++)
            {
                if (Tools_Updates_Panel_Groupbox_Updates.Nodes[8].Nodes[i].Checked == true) { totalCompo = totalCompo + 1;}
            }
            for (int i = 0; i <= Tools_Updates_Panel_Groupbox_Updates.Nodes[9].GetNodeCount(true) - 1; i++)
            {
                if (Tools_Updates_Panel_Groupbox_Updates.Nodes[9].Nodes[i].Checked == true) { totalCompo = totalCompo + 1;}
            }
            for (int i = 0; i <= Tools_Updates_Panel_Groupbox_Updates.Nodes[10].GetNodeCount(true) - 1; i++)
            {
                if (Tools_Updates_Panel_Groupbox_Updates.Nodes[10].Nodes[i].Checked == true) { totalCompo = totalCompo + 1;}
            }
            for (int i = 0; i <= Tools_Updates_Panel_Groupbox_Updates.Nodes[11].GetNodeCount(true) - 1; i++)
            {
                if (Tools_Updates_Panel_Groupbox_Updates.Nodes[11].Nodes[i].Checked == true) { totalCompo = totalCompo + 1;}
            }
            for (int i = 0; i <= Tools_Updates_Panel_Groupbox_Updates.Nodes[12].GetNodeCount(true) - 1; i++)
            {
                if (Tools_Updates_Panel_Groupbox_Updates.Nodes[12].Nodes[i].Checked == true) { totalCompo = totalCompo + 1;}
            }
            for (int i = 0; i <= Tools_Updates_Panel_Groupbox_Updates.Nodes[13].GetNodeCount(true) - 1; i++)
            {
                if (Tools_Updates_Panel_Groupbox_Updates.Nodes[13].Nodes[i].Checked == true) { totalCompo = totalCompo + 1;}
            }
            #endregion

            // MISE A JOUR 'Xml'.
            #region MISE A JOUR 'Xml'
            if (totalCompo != 0)
            {
                // The selection controls are hidden and the progress controls shown before the
                // worker starts, so the selection cannot be changed during the download.
                Tools_Updates_Panel_Groupbox_Updates.Visible = false;
                Tools_Updates_Panel_Groupbox_Informations.Visible = false;
                Tools_Updates_Panel_Update_Download.Visible = false;
                Tools_Updates_Panel_Deprecated.Visible = false;
                Updates_Download_Progress.Visible = true;
                Tools_Updates_Panel_Download_Text.Visible = true;

                // The actual download runs on the BackgroundWorker. RunWorkerAsync throws if that
                // worker is already busy.
                bGW_Updates_Dowload.RunWorkerAsync();
            }
            else
            {
                XmlDocument myXmlDocument = new XmlDocument();
                myXmlDocument.XmlResolver = null;
                // With nothing selected, the error text comes from the current language file
                // rather than from code.
                myXmlDocument.Load(File_Language + "");
                XmlNodeList nodeList;
                nodeList = myXmlDocument.GetElementsByTagName("Updates");

                for (int i = 0; i < nodeList.Count; i++)
                {
                    // A message appears only when an Updates element's first attribute is named
                    // Downloadable; its value is the text shown.
                    if (nodeList.Item(i).Attributes.Item(0).Name == "Downloadable")
                    {
                        MessageBox.Show((nodeList.Item(i).Attributes.Item(0).InnerText) + "", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                // Reset so the form does not treat a download as running when none was started.
                BGW = "0";
            }
            #endregion
            #endregion
        }
    }
}
