/*
 * Fills two tree views on the tools form: one lists update packages grouped by category, the other
 * lists driver and software entries grouped by category. A language file supplies the translated
 * labels and a fixed skeleton of category nodes first. Entries from the catalog file in
 * Folder_Apps are then appended under that skeleton by fixed child index, so the skeleton must
 * exist before any catalog loop runs. Update entries are filtered by the x86/x64 check boxes and
 * by whether their file already exists under Folder_Integrate, while driver and software entries
 * are added unfiltered. Count suffixes are then written onto the update labels, and the links tree
 * is sorted at the end.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace BelraTro
{
    public partial class Form_Tools : Form
    {
        /// <summary>
        /// Builds both trees in one pass and appends to whatever nodes are already present, so it
        /// expects both tree views to start empty. A second call would add a second set of root
        /// nodes, the fixed indices below would still point at the first set, and count suffixes
        /// would be appended again, e.g. "Important (3) (3)".
        /// </summary>
        private void Updates_Treeview_Populated()
        {
            XmlNodeList catalogNodes, updatesTextNodes;
            int index, NodeNumber;
            // Both documents are loaded only inside the existence check below, so neither file is
            // read when the catalog is absent.
            XmlDocument languageXml = null, catalogXml = null;
            updatesTextNodes = null;
            catalogXml = null;
            catalogNodes = null;

            // The whole method is gated on the catalog file in Folder_Apps. When it is missing,
            // nothing is added, not even the language labels, and both tree views stay exactly as
            // they were.
            if (File.Exists(Folder_Apps + "\\Updates.wcu"))
            {
                // Suspends redrawing of the updates tree while many nodes are added. It is paired
                // with EndUpdate after the count labels are written, and an exception in between
                // would leave drawing suspended.
                Tools_Updates_Panel_Groupbox_Updates.BeginUpdate();
                languageXml = new XmlDocument();
                // With no resolver, Load does not fetch external DTDs or entities that the
                // language file might reference.
                languageXml.XmlResolver = null;
                languageXml.Load(File_Language);
                // The language file holds the translated labels as attributes on Updates elements.
                // The name of the first attribute, not its value, tells which tree a given element
                // labels.
                updatesTextNodes = languageXml.GetElementsByTagName("Updates");
                for (index = 0; index < updatesTextNodes.Count; index++)
                {
                    // Only the element whose first attribute is named WU supplies the updates-tree
                    // labels. Labels are read by attribute position (0 to 8), so attribute order
                    // in the file is fixed, and an element with too few attributes makes Item
                    // return null and the InnerText access throw.
                    if (updatesTextNodes.Item(index).Attributes.Item(0).Name == "WU")
                    {
                        // Root 0, labelled with the WU attribute's own value, becomes the parent
                        // of the eight update categories. Root 1, labelled from attribute 8,
                        // receives the catalog entries marked Various. Tooltips are fixed English
                        // strings whatever the language file says.
                        Tools_Updates_Panel_Groupbox_Updates.Nodes.Add(updatesTextNodes.Item(index).Attributes.Item(0).InnerText).ToolTipText = "Windows Updates";
                        Tools_Updates_Panel_Groupbox_Updates.Nodes.Add(updatesTextNodes.Item(index).Attributes.Item(8).InnerText).ToolTipText = "Tools";
                    }
                }
                // This second pass over the same elements can insert category children only
                // because the previous loop created root 0. Without a WU element, Nodes[0] throws
                // here.
                updatesTextNodes = languageXml.GetElementsByTagName("Updates");
                for (index = 0; index < updatesTextNodes.Count; index++)
                {
                    if (updatesTextNodes.Item(index).Attributes.Item(0).Name == "WU")
                    {
                        // Child positions 0 to 7 are the contract with the catalog loops below,
                        // which add entries by index (Nodes[0].Nodes[1] is Important,
                        // Nodes[0].Nodes[7] the last category). The first child has a fixed label
                        // rather than a translated one. A second WU element would insert eight
                        // more children at the front and push the first set to positions 8 to 15.
                        Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes.Insert(0, "Update 1").ToolTipText = "Update 1";
                        // Attributes 1 to 7 of the WU element label children 1 to 7, so the label
                        // at attribute n lands at child index n.
                        Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes.Insert(1, updatesTextNodes.Item(index).Attributes.Item(1).InnerText).ToolTipText = "Important";
                        Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes.Insert(2, updatesTextNodes.Item(index).Attributes.Item(2).InnerText).ToolTipText = "Optional";
                        Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes.Insert(3, updatesTextNodes.Item(index).Attributes.Item(3).InnerText).ToolTipText = "Rollup";
                        Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes.Insert(4, updatesTextNodes.Item(index).Attributes.Item(4).InnerText).ToolTipText = "Adobe Flash Player";
                        Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes.Insert(5, updatesTextNodes.Item(index).Attributes.Item(5).InnerText).ToolTipText = "Internet Explorer 11";
                        Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes.Insert(6, updatesTextNodes.Item(index).Attributes.Item(6).InnerText).ToolTipText = "Net Framework 3.5";
                        Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes.Insert(7, updatesTextNodes.Item(index).Attributes.Item(7).InnerText).ToolTipText = "Net Framework 4.5";
                    }
                }
                // The links tree follows the same pattern, keyed on an element whose first
                // attribute is named DriversSoftwareLinks. Here attribute 0 serves only as the
                // key, and labels start at attribute 1.
                updatesTextNodes = languageXml.GetElementsByTagName("Updates");
                for (index = 0; index < updatesTextNodes.Count; index++)
                {
                    if (updatesTextNodes.Item(index).Attributes.Item(0).Name == "DriversSoftwareLinks")
                    {
                        // Root 0 (attribute 1) becomes the drivers parent and root 1 (attribute 9)
                        // the software parent. As above, the tooltips are fixed strings.
                        Tools_Updates_Panel_Groupbox_Links.Nodes.Add(updatesTextNodes.Item(index).Attributes.Item(1).InnerText).ToolTipText = "Windows Updates";
                        Tools_Updates_Panel_Groupbox_Links.Nodes.Add(updatesTextNodes.Item(index).Attributes.Item(9).InnerText).ToolTipText = "Tools";
                    }
                }
                // Fills the skeleton under both link roots. It depends on the previous loop having
                // added exactly those two roots at indices 0 and 1.
                updatesTextNodes = languageXml.GetElementsByTagName("Updates");
                for (index = 0; index < updatesTextNodes.Count; index++)
                {
                    if (updatesTextNodes.Item(index).Attributes.Item(0).Name == "DriversSoftwareLinks")
                    {
                        // Attributes 2 to 8 map to driver children 0 to 6, i.e. child index equals
                        // attribute index minus 2. The Drivers loop further down adds entries by
                        // these positions.
                        Tools_Updates_Panel_Groupbox_Links.Nodes[0].Nodes.Insert(0, updatesTextNodes.Item(index).Attributes.Item(2).InnerText).ToolTipText = "Graphic Card";
                        Tools_Updates_Panel_Groupbox_Links.Nodes[0].Nodes.Insert(1, updatesTextNodes.Item(index).Attributes.Item(3).InnerText).ToolTipText = "Motherboard (Chipset)";
                        Tools_Updates_Panel_Groupbox_Links.Nodes[0].Nodes.Insert(2, updatesTextNodes.Item(index).Attributes.Item(4).InnerText).ToolTipText = "Motherboard (Storage)";
                        Tools_Updates_Panel_Groupbox_Links.Nodes[0].Nodes.Insert(3, updatesTextNodes.Item(index).Attributes.Item(5).InnerText).ToolTipText = "Network (Ethernet)";
                        Tools_Updates_Panel_Groupbox_Links.Nodes[0].Nodes.Insert(4, updatesTextNodes.Item(index).Attributes.Item(6).InnerText).ToolTipText = "Network (Wireless)";
                        Tools_Updates_Panel_Groupbox_Links.Nodes[0].Nodes.Insert(5, updatesTextNodes.Item(index).Attributes.Item(7).InnerText).ToolTipText = "Sound Card";
                        Tools_Updates_Panel_Groupbox_Links.Nodes[0].Nodes.Insert(6, updatesTextNodes.Item(index).Attributes.Item(8).InnerText).ToolTipText = "USB 3.0";
                        // Attributes 10 to 14 map to software children 0 to 4 under root 1, i.e.
                        // child index equals attribute index minus 10. Attribute 9 was used for
                        // the root label, which is why the numbering skips it.
                        Tools_Updates_Panel_Groupbox_Links.Nodes[1].Nodes.Insert(0, updatesTextNodes.Item(index).Attributes.Item(10).InnerText).ToolTipText = "Audio";
                        Tools_Updates_Panel_Groupbox_Links.Nodes[1].Nodes.Insert(1, updatesTextNodes.Item(index).Attributes.Item(11).InnerText).ToolTipText = "File Archiver";
                        Tools_Updates_Panel_Groupbox_Links.Nodes[1].Nodes.Insert(2, updatesTextNodes.Item(index).Attributes.Item(12).InnerText).ToolTipText = "Internet Browser";
                        Tools_Updates_Panel_Groupbox_Links.Nodes[1].Nodes.Insert(3, updatesTextNodes.Item(index).Attributes.Item(13).InnerText).ToolTipText = "Text Editor";
                        Tools_Updates_Panel_Groupbox_Links.Nodes[1].Nodes.Insert(4, updatesTextNodes.Item(index).Attributes.Item(14).InnerText).ToolTipText = "Video";
                    }
                }
                ((IDisposable)updatesTextNodes).Dispose();

                // Count of the catalog entries added. It is not reset between the category loops
                // that follow; each entry is appended to its category and keeps catalog order.
                NodeNumber = 0;
                // The catalog is a separate document. It supplies the entries, while the language
                // file supplied only labels and the skeleton.
                catalogXml = new XmlDocument();
                // As with the language file, external references are not resolved during Load.
                catalogXml.XmlResolver = null;
                catalogXml.Load(Folder_Apps + "\\Updates.wcu");
                // Each catalog Updates element is one update. Attribute 0 is its category name and
                // attribute 1 the text shown in the tree. Child 0 describes the x86 file and child
                // 1 the x64 file; on each, attributes 0 and 1 must be non-empty and attribute 2
                // gives the file name. Everything is read by position, so attribute and child
                // order in the catalog matter.
                catalogNodes = catalogXml.GetElementsByTagName("Updates");
                // Each category gets its own pass over the whole catalog, so entries within a
                // category appear in catalog order. Each loop writes only to its own fixed child,
                // so the loops do not depend on one another's results.
                for (index = 0; index < catalogNodes.Count; index++)
                {
                    // Architecture filter: the x86 variant is examined only when that check box is
                    // ticked. The box is read at call time, so changing it later has no effect
                    // until the tree is rebuilt.
                    if (Tools_Updates_Panel_x86.Checked)
                    {
                        // An empty attribute 0 on the x86 child means the update has no x86
                        // variant, and it is skipped for this architecture.
                        if (catalogNodes.Item(index).ChildNodes[0].Attributes.Item(0).InnerText != "")
                        {
                            // The update is listed only when its file is not yet in the x86
                            // Update_1 folder under Folder_Integrate. Once the file is there, the
                            // entry no longer appears on the next build.
                            if (!File.Exists(Folder_Integrate + "\\UPDATES\\x86\\Update_1\\" + catalogNodes.Item(index).ChildNodes[0].Attributes.Item(2).InnerXml))
                            {
                                // Attribute 1 of the architecture child must also be non-empty. A
                                // variant with a file name but an empty attribute 1 is not listed.
                                if (catalogNodes.Item(index).ChildNodes[0].Attributes.Item(1).InnerText != "")
                                {
                                    // The category match is an exact, case-sensitive comparison
                                    // against the catalog's own name. It ignores the translated
                                    // label on the tree node, which is why entries are placed by
                                    // child index rather than by label.
                                    if (catalogNodes.Item(index).Attributes.Item(0).InnerText == "Update 1")
                                    {
                                        // The display text is the element's attribute 1, not the
                                        // architecture child's, so both architectures show the
                                        // same text.
                                        Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[0].Nodes.Add(catalogNodes.Item(index).Attributes.Item(1).InnerText);
                                        NodeNumber++;
                                    }
                                }
                            }
                        }
                    }
                    // x64 is tested separately rather than with else. With both boxes ticked, an
                    // update that qualifies for both is added twice under the same category: one
                    // update with both files missing yields two identical nodes and a count of 2.
                    if (Tools_Updates_Panel_x64.Checked)
                    {
                        // Child 1 is the x64 description. When x64 is ticked, an element with
                        // fewer than two children gives a null ChildNodes[1], and the Attributes
                        // access throws.
                        if (catalogNodes.Item(index).ChildNodes[1].Attributes.Item(0).InnerText != "")
                        {
                            // The same existence test, against the x64 Update_1 folder.
                            if (!File.Exists(Folder_Integrate + "\\UPDATES\\x64\\Update_1\\" + catalogNodes.Item(index).ChildNodes[1].Attributes.Item(2).InnerXml))
                            {
                                if (catalogNodes.Item(index).ChildNodes[1].Attributes.Item(1).InnerText != "")
                                {
                                    if (catalogNodes.Item(index).Attributes.Item(0).InnerText == "Update 1")
                                    {
                                        Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[0].Nodes.Add(catalogNodes.Item(index).Attributes.Item(1).InnerText);
                                        NodeNumber++;
                                    }
                                }
                            }
                        }
                    }
                }
                // From here on, categories share one folder per architecture (Updates instead of
                // Update_1). Only the category string and target child index change from loop to
                // loop.
                catalogNodes = catalogXml.GetElementsByTagName("Updates");
                for (index = 0; index < catalogNodes.Count; index++)
                {
                    if (Tools_Updates_Panel_x86.Checked)
                    {
                        if (catalogNodes.Item(index).ChildNodes[0].Attributes.Item(0).InnerText != "")
                        {
                            // The x86 lookup now uses the shared Updates folder. A file already
                            // placed there hides the entry from every category that uses this
                            // folder.
                            if (!File.Exists(Folder_Integrate + "\\UPDATES\\x86\\Updates\\" + catalogNodes.Item(index).ChildNodes[0].Attributes.Item(2).InnerXml))
                            {
                                if (catalogNodes.Item(index).ChildNodes[0].Attributes.Item(1).InnerText != "")
                                {
                                    // Important entries go to child 1 of root 0.
                                    if (catalogNodes.Item(index).Attributes.Item(0).InnerText == "Important")
                                    {
                                        Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[1].Nodes.Add(catalogNodes.Item(index).Attributes.Item(1).InnerText);
                                        NodeNumber++;
                                    }
                                }
                            }
                        }
                    }
                    if (Tools_Updates_Panel_x64.Checked)
                    {
                        if (catalogNodes.Item(index).ChildNodes[1].Attributes.Item(0).InnerText != "")
                        {
                            if (!File.Exists(Folder_Integrate + "\\UPDATES\\x64\\Updates\\" + catalogNodes.Item(index).ChildNodes[1].Attributes.Item(2).InnerXml))
                            {
                                if (catalogNodes.Item(index).ChildNodes[1].Attributes.Item(1).InnerText != "")
                                {
                                    if (catalogNodes.Item(index).Attributes.Item(0).InnerText == "Important")
                                    {
                                        Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[1].Nodes.Add(catalogNodes.Item(index).Attributes.Item(1).InnerText);
                                        NodeNumber++;
                                    }
                                }
                            }
                        }
                    }
                }
                // Optional: same filters and folders, target child 2.
                catalogNodes = catalogXml.GetElementsByTagName("Updates");
                for (index = 0; index < catalogNodes.Count; index++)
                {
                    if (Tools_Updates_Panel_x86.Checked)
                    {
                        if (catalogNodes.Item(index).ChildNodes[0].Attributes.Item(0).InnerText != "")
                        {
                            if (!File.Exists(Folder_Integrate + "\\UPDATES\\x86\\Updates\\" + catalogNodes.Item(index).ChildNodes[0].Attributes.Item(2).InnerXml))
                            {
                                if (catalogNodes.Item(index).ChildNodes[0].Attributes.Item(1).InnerText != "")
                                {
                                    if (catalogNodes.Item(index).Attributes.Item(0).InnerText == "Optional")
                                    {
                                        Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[2].Nodes.Add(catalogNodes.Item(index).Attributes.Item(1).InnerText);
                                        NodeNumber++;
                                    }
                                }
                            }
                        }
                    }
                    if (Tools_Updates_Panel_x64.Checked)
                    {
                        if (catalogNodes.Item(index).ChildNodes[1].Attributes.Item(0).InnerText != "")
                        {
                            if (!File.Exists(Folder_Integrate + "\\UPDATES\\x64\\Updates\\" + catalogNodes.Item(index).ChildNodes[1].Attributes.Item(2).InnerXml))
                            {
                                if (catalogNodes.Item(index).ChildNodes[1].Attributes.Item(1).InnerText != "")
                                {
                                    if (catalogNodes.Item(index).Attributes.Item(0).InnerText == "Optional")
                                    {
                                        Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[2].Nodes.Add(catalogNodes.Item(index).Attributes.Item(1).InnerText);
                                        NodeNumber++;
                                    }
                                }
                            }
                        }
                    }
                }
                // Target child 3. Filters and folders are identical to the Important loop.
                catalogNodes = catalogXml.GetElementsByTagName("Updates");
                for (index = 0; index < catalogNodes.Count; index++)
                {
                    if (Tools_Updates_Panel_x86.Checked)
                    {
                        if (catalogNodes.Item(index).ChildNodes[0].Attributes.Item(0).InnerText != "")
                        {
                            if (!File.Exists(Folder_Integrate + "\\UPDATES\\x86\\Updates\\" + catalogNodes.Item(index).ChildNodes[0].Attributes.Item(2).InnerXml))
                            {
                                if (catalogNodes.Item(index).ChildNodes[0].Attributes.Item(1).InnerText != "")
                                {
                                    if (catalogNodes.Item(index).Attributes.Item(0).InnerText == "Rollup")
                                    {
                                        Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[3].Nodes.Add(catalogNodes.Item(index).Attributes.Item(1).InnerText);
                                        NodeNumber++;
                                    }
                                }
                            }
                        }
                    }
                    if (Tools_Updates_Panel_x64.Checked)
                    {
                        if (catalogNodes.Item(index).ChildNodes[1].Attributes.Item(0).InnerText != "")
                        {
                            if (!File.Exists(Folder_Integrate + "\\UPDATES\\x64\\Updates\\" + catalogNodes.Item(index).ChildNodes[1].Attributes.Item(2).InnerXml))
                            {
                                if (catalogNodes.Item(index).ChildNodes[1].Attributes.Item(1).InnerText != "")
                                {
                                    if (catalogNodes.Item(index).Attributes.Item(0).InnerText == "Rollup")
                                    {
                                        Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[3].Nodes.Add(catalogNodes.Item(index).Attributes.Item(1).InnerText);
                                        NodeNumber++;
                                    }
                                }
                            }
                        }
                    }
                }
                // Target child 4, same filters and folders.
                catalogNodes = catalogXml.GetElementsByTagName("Updates");
                for (index = 0; index < catalogNodes.Count; index++)
                {
                    if (Tools_Updates_Panel_x86.Checked)
                    {
                        if (catalogNodes.Item(index).ChildNodes[0].Attributes.Item(0).InnerText != "")
                        {
                            if (!File.Exists(Folder_Integrate + "\\UPDATES\\x86\\Updates\\" + catalogNodes.Item(index).ChildNodes[0].Attributes.Item(2).InnerXml))
                            {
                                if (catalogNodes.Item(index).ChildNodes[0].Attributes.Item(1).InnerText != "")
                                {
                                    if (catalogNodes.Item(index).Attributes.Item(0).InnerText == "Adobe Flash Player")
                                    {
                                        Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[4].Nodes.Add(catalogNodes.Item(index).Attributes.Item(1).InnerText);
                                        NodeNumber++;
                                    }
                                }
                            }
                        }
                    }
                    if (Tools_Updates_Panel_x64.Checked)
                    {
                        if (catalogNodes.Item(index).ChildNodes[1].Attributes.Item(0).InnerText != "")
                        {
                            if (!File.Exists(Folder_Integrate + "\\UPDATES\\x64\\Updates\\" + catalogNodes.Item(index).ChildNodes[1].Attributes.Item(2).InnerXml))
                            {
                                if (catalogNodes.Item(index).ChildNodes[1].Attributes.Item(1).InnerText != "")
                                {
                                    if (catalogNodes.Item(index).Attributes.Item(0).InnerText == "Adobe Flash Player")
                                    {
                                        Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[4].Nodes.Add(catalogNodes.Item(index).Attributes.Item(1).InnerText);
                                        NodeNumber++;
                                    }
                                }
                            }
                        }
                    }
                }
                // Target child 5, same filters and folders.
                catalogNodes = catalogXml.GetElementsByTagName("Updates");
                for (index = 0; index < catalogNodes.Count; index++)
                {
                    if (Tools_Updates_Panel_x86.Checked)
                    {
                        if (catalogNodes.Item(index).ChildNodes[0].Attributes.Item(0).InnerText != "")
                        {
                            if (!File.Exists(Folder_Integrate + "\\UPDATES\\x86\\Updates\\" + catalogNodes.Item(index).ChildNodes[0].Attributes.Item(2).InnerXml))
                            {
                                if (catalogNodes.Item(index).ChildNodes[0].Attributes.Item(1).InnerText != "")
                                {
                                    if (catalogNodes.Item(index).Attributes.Item(0).InnerText == "Internet Explorer 11")
                                    {
                                        Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[5].Nodes.Add(catalogNodes.Item(index).Attributes.Item(1).InnerText);
                                        NodeNumber++;
                                    }
                                }
                            }
                        }
                    }
                    if (Tools_Updates_Panel_x64.Checked)
                    {
                        if (catalogNodes.Item(index).ChildNodes[1].Attributes.Item(0).InnerText != "")
                        {
                            if (!File.Exists(Folder_Integrate + "\\UPDATES\\x64\\Updates\\" + catalogNodes.Item(index).ChildNodes[1].Attributes.Item(2).InnerXml))
                            {
                                if (catalogNodes.Item(index).ChildNodes[1].Attributes.Item(1).InnerText != "")
                                {
                                    if (catalogNodes.Item(index).Attributes.Item(0).InnerText == "Internet Explorer 11")
                                    {
                                        Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[5].Nodes.Add(catalogNodes.Item(index).Attributes.Item(1).InnerText);
                                        NodeNumber++;
                                    }
                                }
                            }
                        }
                    }
                }
                // Target child 6, same filters and folders.
                catalogNodes = catalogXml.GetElementsByTagName("Updates");
                for (index = 0; index < catalogNodes.Count; index++)
                {
                    if (Tools_Updates_Panel_x86.Checked)
                    {
                        if (catalogNodes.Item(index).ChildNodes[0].Attributes.Item(0).InnerText != "")
                        {
                            if (!File.Exists(Folder_Integrate + "\\UPDATES\\x86\\Updates\\" + catalogNodes.Item(index).ChildNodes[0].Attributes.Item(2).InnerXml))
                            {
                                if (catalogNodes.Item(index).ChildNodes[0].Attributes.Item(1).InnerText != "")
                                {
                                    if (catalogNodes.Item(index).Attributes.Item(0).InnerText == "Net Framework 3.5")
                                    {
                                        Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[6].Nodes.Add(catalogNodes.Item(index).Attributes.Item(1).InnerText);
                                        NodeNumber++;
                                    }
                                }
                            }
                        }
                    }
                    if (Tools_Updates_Panel_x64.Checked)
                    {
                        if (catalogNodes.Item(index).ChildNodes[1].Attributes.Item(0).InnerText != "")
                        {
                            if (!File.Exists(Folder_Integrate + "\\UPDATES\\x64\\Updates\\" + catalogNodes.Item(index).ChildNodes[1].Attributes.Item(2).InnerXml))
                            {
                                if (catalogNodes.Item(index).ChildNodes[1].Attributes.Item(1).InnerText != "")
                                {
                                    if (catalogNodes.Item(index).Attributes.Item(0).InnerText == "Net Framework 3.5")
                                    {
                                        Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[6].Nodes.Add(catalogNodes.Item(index).Attributes.Item(1).InnerText);
                                        NodeNumber++;
                                    }
                                }
                            }
                        }
                    }
                }
                // Target child 7, the last of the eight children built from the WU attributes.
                catalogNodes = catalogXml.GetElementsByTagName("Updates");
                for (index = 0; index < catalogNodes.Count; index++)
                {
                    if (Tools_Updates_Panel_x86.Checked)
                    {
                        if (catalogNodes.Item(index).ChildNodes[0].Attributes.Item(0).InnerText != "")
                        {
                            if (!File.Exists(Folder_Integrate + "\\UPDATES\\x86\\Updates\\" + catalogNodes.Item(index).ChildNodes[0].Attributes.Item(2).InnerXml))
                            {
                                if (catalogNodes.Item(index).ChildNodes[0].Attributes.Item(1).InnerText != "")
                                {
                                    if (catalogNodes.Item(index).Attributes.Item(0).InnerText == "Net Framework 4.5")
                                    {
                                        Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[7].Nodes.Add(catalogNodes.Item(index).Attributes.Item(1).InnerText);
                                        NodeNumber++;
                                    }
                                }
                            }
                        }
                    }
                    if (Tools_Updates_Panel_x64.Checked)
                    {
                        if (catalogNodes.Item(index).ChildNodes[1].Attributes.Item(0).InnerText != "")
                        {
                            if (!File.Exists(Folder_Integrate + "\\UPDATES\\x64\\Updates\\" + catalogNodes.Item(index).ChildNodes[1].Attributes.Item(2).InnerXml))
                            {
                                if (catalogNodes.Item(index).ChildNodes[1].Attributes.Item(1).InnerText != "")
                                {
                                    if (catalogNodes.Item(index).Attributes.Item(0).InnerText == "Net Framework 4.5")
                                    {
                                        Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[7].Nodes.Add(catalogNodes.Item(index).Attributes.Item(1).InnerText);
                                        NodeNumber++;
                                    }
                                }
                            }
                        }
                    }
                }
                // Various entries are checked directly in the architecture folder (UPDATES\x86 or
                // UPDATES\x64) rather than in a subfolder. They go under root 1 instead of a child
                // of root 0.
                catalogNodes = catalogXml.GetElementsByTagName("Updates");
                for (index = 0; index < catalogNodes.Count; index++)
                {
                    if (Tools_Updates_Panel_x86.Checked)
                    {
                        if (catalogNodes.Item(index).ChildNodes[0].Attributes.Item(0).InnerText != "")
                        {
                            if (!File.Exists(Folder_Integrate + "\\UPDATES\\x86\\" + catalogNodes.Item(index).ChildNodes[0].Attributes.Item(2).InnerXml))
                            {
                                if (catalogNodes.Item(index).ChildNodes[0].Attributes.Item(1).InnerText != "")
                                {
                                    if (catalogNodes.Item(index).Attributes.Item(0).InnerText == "Various")
                                    {
                                        // Added straight under root 1, which has no category
                                        // children, so these entries sit side by side with no
                                        // grouping.
                                        Tools_Updates_Panel_Groupbox_Updates.Nodes[1].Nodes.Add(catalogNodes.Item(index).Attributes.Item(1).InnerText);
                                        NodeNumber++;
                                    }
                                }
                            }
                        }
                    }
                    if (Tools_Updates_Panel_x64.Checked)
                    {
                        if (catalogNodes.Item(index).ChildNodes[1].Attributes.Item(0).InnerText != "")
                        {
                            if (!File.Exists(Folder_Integrate + "\\UPDATES\\x64\\" + catalogNodes.Item(index).ChildNodes[1].Attributes.Item(2).InnerXml))
                            {
                                if (catalogNodes.Item(index).ChildNodes[1].Attributes.Item(1).InnerText != "")
                                {
                                    if (catalogNodes.Item(index).Attributes.Item(0).InnerText == "Various")
                                    {
                                        Tools_Updates_Panel_Groupbox_Updates.Nodes[1].Nodes.Add(catalogNodes.Item(index).Attributes.Item(1).InnerText);
                                        NodeNumber++;
                                    }
                                }
                            }
                        }
                    }
                }
                // totalCompo is a class-level field rather than a local. It is reused here as a
                // scratch count and ends up holding the number of entries under root 1.
                totalCompo = 0;
                // Sums the direct children of the eight categories under root 0; entries under
                // root 1 are not counted. For example, 2 entries in the first category, 3
                // Important, 1 Optional and none elsewhere give 6.
                totalCompo = Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[0].Nodes.Count + Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[1].Nodes.Count + Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[2].Nodes.Count + Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[3].Nodes.Count + Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[4].Nodes.Count + Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[5].Nodes.Count + Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[6].Nodes.Count + Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[7].Nodes.Count;
                // The total is appended to the existing translated label, so a label L becomes "L
                // (6)". Because the label is changed in place, calling the method again would
                // append a second suffix.
                Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Text = Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Text + " (" + totalCompo + ")";
                totalCompo = Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[0].Nodes.Count;
                // Both branches produce the same text: the label followed by the count in
                // parentheses. An empty category therefore shows (0) rather than going without a
                // suffix; the same holds for the seven lines that follow.
                if (totalCompo != 0) { Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[0].Text = Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[0].Text + " (" + totalCompo + ")"; } else { Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[0].Text = Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[0].Text + " (0)"; }
                totalCompo = Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[1].Nodes.Count;
                if (totalCompo != 0) { Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[1].Text = Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[1].Text + " (" + totalCompo + ")"; } else { Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[1].Text = Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[1].Text + " (0)"; }
                totalCompo = Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[2].Nodes.Count;
                if (totalCompo != 0) { Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[2].Text = Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[2].Text + " (" + totalCompo + ")"; } else { Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[2].Text = Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[2].Text + " (0)"; }
                totalCompo = Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[3].Nodes.Count;
                if (totalCompo != 0) { Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[3].Text = Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[3].Text + " (" + totalCompo + ")"; } else { Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[3].Text = Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[3].Text + " (0)"; }
                totalCompo = Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[4].Nodes.Count;
                if (totalCompo != 0) { Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[4].Text = Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[4].Text + " (" + totalCompo + ")"; } else { Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[4].Text = Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[4].Text + " (0)"; }
                totalCompo = Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[5].Nodes.Count;
                if (totalCompo != 0) { Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[5].Text = Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[5].Text + " (" + totalCompo + ")"; } else { Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[5].Text = Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[5].Text + " (0)"; }
                totalCompo = Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[6].Nodes.Count;
                if (totalCompo != 0) { Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[6].Text = Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[6].Text + " (" + totalCompo + ")"; } else { Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[6].Text = Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[6].Text + " (0)"; }
                totalCompo = Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[7].Nodes.Count;
                if (totalCompo != 0) { Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[7].Text = Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[7].Text + " (" + totalCompo + ")"; } else { Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[7].Text = Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[7].Text + " (0)"; }
                // Root 1 gets its own count, taken separately from the root 0 total.
                totalCompo = Tools_Updates_Panel_Groupbox_Updates.Nodes[1].Nodes.Count;
                if (totalCompo != 0) { Tools_Updates_Panel_Groupbox_Updates.Nodes[1].Text = Tools_Updates_Panel_Groupbox_Updates.Nodes[1].Text + " (" + totalCompo + ")"; } else { Tools_Updates_Panel_Groupbox_Updates.Nodes[1].Text = Tools_Updates_Panel_Groupbox_Updates.Nodes[1].Text + " (0)"; }
                // All updates-tree changes, labels included, are done before drawing resumes. This
                // tree keeps insertion order and is not sorted.
                Tools_Updates_Panel_Groupbox_Updates.EndUpdate();
                // The links tree gets its own redraw suspension, closed by EndUpdate after the
                // sort.
                Tools_Updates_Panel_Groupbox_Links.BeginUpdate();
                // Reset for the driver entries, which are appended in catalog order too.
                NodeNumber = 0;
                // Drivers elements carry the category in attribute 0 and the display text in
                // attribute 1. Unlike updates, there is no architecture or file-existence filter,
                // and an element whose category matches none of the seven names is skipped.
                catalogNodes = catalogXml.GetElementsByTagName("Drivers");
                for (index = 0; index < catalogNodes.Count; index++)
                {
                    // The checks are separate ifs, but each compares the same value to a different
                    // string, so at most one matches per element.
                    if (catalogNodes.Item(index).Attributes.Item(0).InnerText == "Graphic Card")
                    {
                        // Driver children 0 to 6 were laid out from attributes 2 to 8 of the
                        // language element, in the same order as these comparisons.
                        Tools_Updates_Panel_Groupbox_Links.Nodes[0].Nodes[0].Nodes.Add(catalogNodes.Item(index).Attributes.Item(1).InnerText);
                        NodeNumber++;
                    }
                    if (catalogNodes.Item(index).Attributes.Item(0).InnerText == "Motherboard (Chipset)")
                    {
                        Tools_Updates_Panel_Groupbox_Links.Nodes[0].Nodes[1].Nodes.Add(catalogNodes.Item(index).Attributes.Item(1).InnerText);
                        NodeNumber++;
                    }
                    if (catalogNodes.Item(index).Attributes.Item(0).InnerText == "Motherboard (Storage)")
                    {
                        Tools_Updates_Panel_Groupbox_Links.Nodes[0].Nodes[2].Nodes.Add(catalogNodes.Item(index).Attributes.Item(1).InnerText);
                        NodeNumber++;
                    }
                    if (catalogNodes.Item(index).Attributes.Item(0).InnerText == "Network (Ethernet)")
                    {
                        Tools_Updates_Panel_Groupbox_Links.Nodes[0].Nodes[3].Nodes.Add(catalogNodes.Item(index).Attributes.Item(1).InnerText);
                        NodeNumber++;
                    }
                    if (catalogNodes.Item(index).Attributes.Item(0).InnerText == "Network (Wireless)")
                    {
                        Tools_Updates_Panel_Groupbox_Links.Nodes[0].Nodes[4].Nodes.Add(catalogNodes.Item(index).Attributes.Item(1).InnerText);
                        NodeNumber++;
                    }
                    if (catalogNodes.Item(index).Attributes.Item(0).InnerText == "Sound Card")
                    {
                        Tools_Updates_Panel_Groupbox_Links.Nodes[0].Nodes[5].Nodes.Add(catalogNodes.Item(index).Attributes.Item(1).InnerText);
                        NodeNumber++;
                    }
                    if (catalogNodes.Item(index).Attributes.Item(0).InnerText == "USB 3.0")
                    {
                        Tools_Updates_Panel_Groupbox_Links.Nodes[0].Nodes[6].Nodes.Add(catalogNodes.Item(index).Attributes.Item(1).InnerText);
                        NodeNumber++;
                    }
                }
                NodeNumber = 0;
                // Software elements use the same layout as Drivers and fill the five children
                // under root 1.
                catalogNodes = catalogXml.GetElementsByTagName("Software");
                for (index = 0; index < catalogNodes.Count; index++)
                {
                    // Each category string selects one fixed child index, 0 to 4, under the
                    // software root; other categories are ignored.
                    if (catalogNodes.Item(index).Attributes.Item(0).InnerText == "Audio")
                    {
                        Tools_Updates_Panel_Groupbox_Links.Nodes[1].Nodes[0].Nodes.Add(catalogNodes.Item(index).Attributes.Item(1).InnerText);
                        NodeNumber++;
                    }
                    if (catalogNodes.Item(index).Attributes.Item(0).InnerText == "File Archiver")
                    {
                        Tools_Updates_Panel_Groupbox_Links.Nodes[1].Nodes[1].Nodes.Add(catalogNodes.Item(index).Attributes.Item(1).InnerText);
                        NodeNumber++;
                    }
                    if (catalogNodes.Item(index).Attributes.Item(0).InnerText == "Internet Browser")
                    {
                        Tools_Updates_Panel_Groupbox_Links.Nodes[1].Nodes[2].Nodes.Add(catalogNodes.Item(index).Attributes.Item(1).InnerText);
                        NodeNumber++;
                    }
                    if (catalogNodes.Item(index).Attributes.Item(0).InnerText == "Text Editor")
                    {
                        Tools_Updates_Panel_Groupbox_Links.Nodes[1].Nodes[3].Nodes.Add(catalogNodes.Item(index).Attributes.Item(1).InnerText);
                        NodeNumber++;
                    }
                    if (catalogNodes.Item(index).Attributes.Item(0).InnerText == "Video")
                    {
                        Tools_Updates_Panel_Groupbox_Links.Nodes[1].Nodes[4].Nodes.Add(catalogNodes.Item(index).Attributes.Item(1).InnerText);
                        NodeNumber++;
                    }
                }
                // Sorting comes last because every Nodes[i] lookup above depends on insertion
                // order. Sort reorders the whole tree, roots and children alike, by label text
                // when no custom sorter is set, so afterwards the fixed indices no longer point at
                // the same categories.
                Tools_Updates_Panel_Groupbox_Links.Sort();
                // Resumes drawing of the links tree, which now shows the sorted result.
                Tools_Updates_Panel_Groupbox_Links.EndUpdate();
            }
        }
    }
}
