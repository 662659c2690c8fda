/*
 * Fills a tree view with the catalogue entries from an XML file whose files are not yet present on
 * disk, sorted into fourteen fixed branches. The single method loads the catalogue once and walks
 * its Drivers, Software and Updates elements. For each ticked x86 or x64 checkbox it tests whether
 * the entry's file exists under the matching folder of Folder_Integrate, and only entries whose
 * file is missing can become leaves. Updates elements are scanned twelve times, one pass per
 * branch, selected by the text of their first attribute. Each branch label then gets its leaf
 * count appended in parentheses, using the totalCompo field as scratch.
 */
namespace BelraTro
{
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;

    public partial class Form_Tools : Form
    {
        /// <summary>
        /// The whole body is skipped when the catalogue file is absent, leaving the tree as it was.
        /// The branches are added without clearing the tree first, and every later step addresses
        /// them as Nodes[0] to Nodes[13], so those indices must hold the branches just added; the
        /// tree is expected to have no root nodes beforehand. Catalogue data is read by position:
        /// attributes and child nodes are taken by index, not by name, so their order in the file
        /// decides what is read.
        /// </summary>
        private void Updates_Treeview_Populated()
        {
            // MyValue stays true for the whole method, so each "Checked == MyValue" test is simply
            // a read of the checkbox state.
            bool MyValue = true;
            XmlNodeList Lists = null;
            // Position is the insertion index for every leaf in every branch. It is set to zero
            // once, before parsing, and is only ever incremented, so it is not reset when moving
            // on to the next branch. Example: after three Drivers leaves it is 3, and the first
            // Software leaf is inserted with index 3 into a branch that is still empty.
            int Position = 0;

            XmlDocument XMLDoc = null;
            Lists = null;

            // The catalogue path is Folder_Apps plus "\\Updates.wcu". BeginUpdate and EndUpdate
            // both sit inside this block, so when the file is missing neither is called.
            if (File.Exists(Folder_Apps + "\\Updates.wcu"))
            {
                // BeginUpdate suspends repainting while the branches and leaves are added, and it
                // is paired with the EndUpdate at the end of this block. An exception anywhere in
                // between, such as a malformed catalogue or a missing attribute, skips that call.
                Tools_Updates_Panel_Groupbox_Updates.BeginUpdate();
                // The order of these Add calls fixes the branch indices used below: Drivers 0,
                // Software 1, Critical 2, Important 3, Low 4, GA Rollup 5, Rollup 6, Adobe Flash
                // Player 7, Internet Explorer 11 8, Malicious Software Removal Tool 9, Net
                // Framework 3.5 10, Net Framework 4.5 11, Silverlight 12, Various 13. Adding,
                // removing or reordering a branch here means renumbering every Nodes[n] reference
                // below, including the count labels.
                Tools_Updates_Panel_Groupbox_Updates.Nodes.Add("Drivers");
                Tools_Updates_Panel_Groupbox_Updates.Nodes.Add("Software");
                Tools_Updates_Panel_Groupbox_Updates.Nodes.Add("Updates (Critical)");
                Tools_Updates_Panel_Groupbox_Updates.Nodes.Add("Updates (Important)");
                Tools_Updates_Panel_Groupbox_Updates.Nodes.Add("Updates (Low)");
                Tools_Updates_Panel_Groupbox_Updates.Nodes.Add("Updates (GA Rollup)");
                Tools_Updates_Panel_Groupbox_Updates.Nodes.Add("Updates (Rollup)");
                Tools_Updates_Panel_Groupbox_Updates.Nodes.Add("Updates (Adobe Flash Player)");
                Tools_Updates_Panel_Groupbox_Updates.Nodes.Add("Updates (Internet Explorer 11)");
                Tools_Updates_Panel_Groupbox_Updates.Nodes.Add("Updates (Malicious Software Removal Tool)");
                Tools_Updates_Panel_Groupbox_Updates.Nodes.Add("Updates (Net Framework 3.5)");
                Tools_Updates_Panel_Groupbox_Updates.Nodes.Add("Updates (Net Framework 4.5)");
                Tools_Updates_Panel_Groupbox_Updates.Nodes.Add("Updates (Silverlight)");
                Tools_Updates_Panel_Groupbox_Updates.Nodes.Add("Updates (Various)");
                // This is the only reset of Position, and it happens before any branch receives a
                // leaf.
                Position = 0;

                // A fresh document is built on each call and is dropped when the method returns.
                // Nothing from it is kept apart from the text copied into tree nodes.
                XMLDoc = new XmlDocument();
                // With XmlResolver set to null, Load does not fetch external resources, such as an
                // external DTD or external entities, that the catalogue refers to.
                XMLDoc.XmlResolver = null;
                // Load throws for a file that is not well-formed XML. There is no try block here,
                // so such an exception leaves the method with the fourteen branches already added
                // and the tree still in update mode.
                XMLDoc.Load(Folder_Apps + "\\Updates.wcu");

                // Drivers
                Lists = XMLDoc.GetElementsByTagName("Drivers");
                // GetElementsByTagName returns every element named Drivers at any depth, in
                // document order. Each one must have at least two child nodes: the first describes
                // the x86 file and the second the x64 file, each with its file name in the third
                // attribute. Any child node, such as a comment, counts toward these positions. An
                // out-of-range index yields null from the node list or the attribute collection,
                // and the next member access then throws.
                for (int i = 0; i < Lists.Count; i++)
                {
                    // x86
                    if (Tools_Updates_Panel_x86.Checked == MyValue && File.Exists(Folder_Integrate + "\\DRIVERS\\x86\\" + Lists.Item(i).ChildNodes[0].Attributes.Item(2).InnerXml + "") == false)
                    {
                        // The x86 file is looked for as Folder_Integrate + "\\DRIVERS\\x86\\" +
                        // name, and only a missing file produces a leaf. The leaf text is the
                        // element's first and second attributes joined by " - ". Example:
                        // attributes "A" and "1.0" give the leaf "A - 1.0".
                        Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes.Insert(Position, "" + Lists.Item(i).Attributes.Item(0).InnerText + " - " + Lists.Item(i).Attributes.Item(1).InnerText + "");
                        // The increment keeps later leaves after earlier ones within this pass,
                        // and the value carries over into the following branches.
                        Position++;
                    }

                    // x64
                    if (Tools_Updates_Panel_x64.Checked == MyValue && File.Exists(Folder_Integrate + "\\DRIVERS\\x64\\" + Lists.Item(i).ChildNodes[1].Attributes.Item(2).InnerXml + "") == false)
                    {
                        // The x64 leaf has the same text as the x86 leaf. With both checkboxes
                        // ticked and both files absent, the entry appears twice in this branch,
                        // once per architecture, and the two leaves cannot be told apart by text.
                        Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes.Insert(Position, "" + Lists.Item(i).Attributes.Item(0).InnerText + " - " + Lists.Item(i).Attributes.Item(1).InnerText + "");
                        Position++;
                    }
                }

                // Software
                Lists = XMLDoc.GetElementsByTagName("Software");
                // Software elements follow the same layout and the same two-child, three-attribute
                // precondition as Drivers. Only the folder (SOFTWARE instead of DRIVERS) and the
                // target branch (index 1) differ.
                for (int i = 0; i < Lists.Count; i++)
                {
                    // x86
                    if (Tools_Updates_Panel_x86.Checked == MyValue && File.Exists(Folder_Integrate + "\\SOFTWARE\\x86\\" + Lists.Item(i).ChildNodes[0].Attributes.Item(2).InnerXml + "") == false)
                    {
                        // Position still holds the number of Drivers leaves from the loop above,
                        // so the first Software leaf is inserted at that index rather than at
                        // zero.
                        Tools_Updates_Panel_Groupbox_Updates.Nodes[1].Nodes.Insert(Position, "" + Lists.Item(i).Attributes.Item(0).InnerText + " - " + Lists.Item(i).Attributes.Item(1).InnerText + "");
                        Position++;
                    }

                    // x64
                    if (Tools_Updates_Panel_x64.Checked == MyValue && File.Exists(Folder_Integrate + "\\SOFTWARE\\x64\\" + Lists.Item(i).ChildNodes[1].Attributes.Item(2).InnerXml + "") == false)
                    {
                        // As with Drivers, an entry missing in both architectures yields two
                        // leaves with identical "first - second" text.
                        Tools_Updates_Panel_Groupbox_Updates.Nodes[1].Nodes.Insert(Position, "" + Lists.Item(i).Attributes.Item(0).InnerText + " - " + Lists.Item(i).Attributes.Item(1).InnerText + "");
                        Position++;
                    }
                }

                // Critical
                Lists = XMLDoc.GetElementsByTagName("Updates");
                // Each of the twelve Updates passes scans the full list of Updates elements and
                // keeps only those whose first attribute equals the pass's category text. The
                // match uses C# string equality, which is exact and case-sensitive, so an element
                // with an unrecognised or differently cased category appears in no branch.
                // Re-querying the same tag name in every pass returns the same elements each time.
                for (int i = 0; i < Lists.Count; i++)
                {
                    // x86
                    if (Tools_Updates_Panel_x86.Checked == MyValue && Lists.Item(i).ChildNodes[0].Attributes.Item(0).InnerText != "" && File.Exists(Folder_Integrate + "\\UPDATES\\x86\\Updates\\" + Lists.Item(i).ChildNodes[0].Attributes.Item(2).InnerXml + "") == false && Lists.Item(i).ChildNodes[0].Attributes.Item(1).InnerText != "" && Lists.Item(i).Attributes.Item(0).InnerText == "Critical")
                    {
                        // The x86 test runs left to right and stops at the first false part:
                        // checkbox, non-empty first attribute on the first child, file absent
                        // under UPDATES\\x86\\Updates, non-empty second attribute on that child,
                        // then the category. Because the category test comes last, File.Exists
                        // runs for each qualifying Updates element in every pass, not only in its
                        // own. The leaf text is just the element's second attribute; the category
                        // attribute is not shown.
                        Tools_Updates_Panel_Groupbox_Updates.Nodes[2].Nodes.Insert(Position, "" + Lists.Item(i).Attributes.Item(1).InnerText + "");
                        Position++;
                    }

                    // x64
                    if (Tools_Updates_Panel_x64.Checked == MyValue && Lists.Item(i).ChildNodes[1].Attributes.Item(0).InnerText != "" && File.Exists(Folder_Integrate + "\\UPDATES\\x64\\Updates\\" + Lists.Item(i).ChildNodes[1].Attributes.Item(2).InnerXml + "") == false && Lists.Item(i).ChildNodes[1].Attributes.Item(1).InnerText != "" && Lists.Item(i).Attributes.Item(0).InnerText == "Critical")
                    {
                        // The x64 test reads the second child node. An element whose second child
                        // has an empty first or second attribute is skipped for x64 even when its
                        // x86 child qualifies, and vice versa.
                        Tools_Updates_Panel_Groupbox_Updates.Nodes[2].Nodes.Insert(Position, "" + Lists.Item(i).Attributes.Item(1).InnerText + "");
                        Position++;
                    }
                }

                // Important
                Lists = XMLDoc.GetElementsByTagName("Updates");
                // The Important pass matches the Critical pass except for the category text and
                // branch index 3. Files are looked for in the same UPDATES\\xNN\\Updates folders.
                for (int i = 0; i < Lists.Count; i++)
                {
                    // x86
                    if (Tools_Updates_Panel_x86.Checked == MyValue && Lists.Item(i).ChildNodes[0].Attributes.Item(0).InnerText != "" && File.Exists(Folder_Integrate + "\\UPDATES\\x86\\Updates\\" + Lists.Item(i).ChildNodes[0].Attributes.Item(2).InnerXml + "") == false && Lists.Item(i).ChildNodes[0].Attributes.Item(1).InnerText != "" && Lists.Item(i).Attributes.Item(0).InnerText == "Important")
                    {
                        // As in every Updates pass, the index passed to Insert is the shared
                        // Position, not this branch's own child count.
                        Tools_Updates_Panel_Groupbox_Updates.Nodes[3].Nodes.Insert(Position, "" + Lists.Item(i).Attributes.Item(1).InnerText + "");
                        Position++;
                    }

                    // x64
                    if (Tools_Updates_Panel_x64.Checked == MyValue && Lists.Item(i).ChildNodes[1].Attributes.Item(0).InnerText != "" && File.Exists(Folder_Integrate + "\\UPDATES\\x64\\Updates\\" + Lists.Item(i).ChildNodes[1].Attributes.Item(2).InnerXml + "") == false && Lists.Item(i).ChildNodes[1].Attributes.Item(1).InnerText != "" && Lists.Item(i).Attributes.Item(0).InnerText == "Important")
                    {
                        Tools_Updates_Panel_Groupbox_Updates.Nodes[3].Nodes.Insert(Position, "" + Lists.Item(i).Attributes.Item(1).InnerText + "");
                        Position++;
                    }
                }

                // Low
                Lists = XMLDoc.GetElementsByTagName("Updates");
                // The Low pass goes to branch index 4 and uses the same Updates subfolders as
                // Critical and Important.
                for (int i = 0; i < Lists.Count; i++)
                {
                    // x86
                    if (Tools_Updates_Panel_x86.Checked == MyValue && Lists.Item(i).ChildNodes[0].Attributes.Item(0).InnerText != "" && File.Exists(Folder_Integrate + "\\UPDATES\\x86\\Updates\\" + Lists.Item(i).ChildNodes[0].Attributes.Item(2).InnerXml + "") == false && Lists.Item(i).ChildNodes[0].Attributes.Item(1).InnerText != "" && Lists.Item(i).Attributes.Item(0).InnerText == "Low")
                    {
                        Tools_Updates_Panel_Groupbox_Updates.Nodes[4].Nodes.Insert(Position, "" + Lists.Item(i).Attributes.Item(1).InnerText + "");
                        Position++;
                    }

                    // x64
                    if (Tools_Updates_Panel_x64.Checked == MyValue && Lists.Item(i).ChildNodes[1].Attributes.Item(0).InnerText != "" && File.Exists(Folder_Integrate + "\\UPDATES\\x64\\Updates\\" + Lists.Item(i).ChildNodes[1].Attributes.Item(2).InnerXml + "") == false && Lists.Item(i).ChildNodes[1].Attributes.Item(1).InnerText != "" && Lists.Item(i).Attributes.Item(0).InnerText == "Low")
                    {
                        Tools_Updates_Panel_Groupbox_Updates.Nodes[4].Nodes.Insert(Position, "" + Lists.Item(i).Attributes.Item(1).InnerText + "");
                        Position++;
                    }
                }

                // GA Rollup
                Lists = XMLDoc.GetElementsByTagName("Updates");
                // GA Rollup is the only pass whose files are checked under a GA_Rollup subfolder
                // (UPDATES\\x86\\GA_Rollup and UPDATES\\x64\\GA_Rollup). Its leaves go to branch
                // index 5.
                for (int i = 0; i < Lists.Count; i++)
                {
                    // x86
                    if (Tools_Updates_Panel_x86.Checked == MyValue && Lists.Item(i).ChildNodes[0].Attributes.Item(0).InnerText != "" && File.Exists(Folder_Integrate + "\\UPDATES\\x86\\GA_Rollup\\" + Lists.Item(i).ChildNodes[0].Attributes.Item(2).InnerXml + "") == false && Lists.Item(i).ChildNodes[0].Attributes.Item(1).InnerText != "" && Lists.Item(i).Attributes.Item(0).InnerText == "GA Rollup")
                    {
                        Tools_Updates_Panel_Groupbox_Updates.Nodes[5].Nodes.Insert(Position, "" + Lists.Item(i).Attributes.Item(1).InnerText + "");
                        Position++;
                    }

                    // x64
                    if (Tools_Updates_Panel_x64.Checked == MyValue && Lists.Item(i).ChildNodes[1].Attributes.Item(0).InnerText != "" && File.Exists(Folder_Integrate + "\\UPDATES\\x64\\GA_Rollup\\" + Lists.Item(i).ChildNodes[1].Attributes.Item(2).InnerXml + "") == false && Lists.Item(i).ChildNodes[1].Attributes.Item(1).InnerText != "" && Lists.Item(i).Attributes.Item(0).InnerText == "GA Rollup")
                    {
                        Tools_Updates_Panel_Groupbox_Updates.Nodes[5].Nodes.Insert(Position, "" + Lists.Item(i).Attributes.Item(1).InnerText + "");
                        Position++;
                    }
                }

                // Rollup
                Lists = XMLDoc.GetElementsByTagName("Updates");
                // Rollup goes to branch 6 and uses the plain Updates subfolder, so the two rollup
                // categories differ in both category text and folder. An element tagged "GA
                // Rollup" never matches here, because the comparison is exact.
                for (int i = 0; i < Lists.Count; i++)
                {
                    // x86
                    if (Tools_Updates_Panel_x86.Checked == MyValue && Lists.Item(i).ChildNodes[0].Attributes.Item(0).InnerText != "" && File.Exists(Folder_Integrate + "\\UPDATES\\x86\\Updates\\" + Lists.Item(i).ChildNodes[0].Attributes.Item(2).InnerXml + "") == false && Lists.Item(i).ChildNodes[0].Attributes.Item(1).InnerText != "" && Lists.Item(i).Attributes.Item(0).InnerText == "Rollup")
                    {
                        Tools_Updates_Panel_Groupbox_Updates.Nodes[6].Nodes.Insert(Position, "" + Lists.Item(i).Attributes.Item(1).InnerText + "");
                        Position++;
                    }

                    // x64
                    if (Tools_Updates_Panel_x64.Checked == MyValue && Lists.Item(i).ChildNodes[1].Attributes.Item(0).InnerText != "" && File.Exists(Folder_Integrate + "\\UPDATES\\x64\\Updates\\" + Lists.Item(i).ChildNodes[1].Attributes.Item(2).InnerXml + "") == false && Lists.Item(i).ChildNodes[1].Attributes.Item(1).InnerText != "" && Lists.Item(i).Attributes.Item(0).InnerText == "Rollup")
                    {
                        Tools_Updates_Panel_Groupbox_Updates.Nodes[6].Nodes.Insert(Position, "" + Lists.Item(i).Attributes.Item(1).InnerText + "");
                        Position++;
                    }
                }

                // Adobe Flash Player
                Lists = XMLDoc.GetElementsByTagName("Updates");
                // The Adobe Flash Player pass goes to branch 7 and looks in UPDATES\\xNN\\Updates
                // like most passes.
                for (int i = 0; i < Lists.Count; i++)
                {
                    // x86
                    if (Tools_Updates_Panel_x86.Checked == MyValue && Lists.Item(i).ChildNodes[0].Attributes.Item(0).InnerText != "" && File.Exists(Folder_Integrate + "\\UPDATES\\x86\\Updates\\" + Lists.Item(i).ChildNodes[0].Attributes.Item(2).InnerXml + "") == false && Lists.Item(i).ChildNodes[0].Attributes.Item(1).InnerText != "" && Lists.Item(i).Attributes.Item(0).InnerText == "Adobe Flash Player")
                    {
                        Tools_Updates_Panel_Groupbox_Updates.Nodes[7].Nodes.Insert(Position, "" + Lists.Item(i).Attributes.Item(1).InnerText + "");
                        Position++;
                    }

                    // x64
                    if (Tools_Updates_Panel_x64.Checked == MyValue && Lists.Item(i).ChildNodes[1].Attributes.Item(0).InnerText != "" && File.Exists(Folder_Integrate + "\\UPDATES\\x64\\Updates\\" + Lists.Item(i).ChildNodes[1].Attributes.Item(2).InnerXml + "") == false && Lists.Item(i).ChildNodes[1].Attributes.Item(1).InnerText != "" && Lists.Item(i).Attributes.Item(0).InnerText == "Adobe Flash Player")
                    {
                        Tools_Updates_Panel_Groupbox_Updates.Nodes[7].Nodes.Insert(Position, "" + Lists.Item(i).Attributes.Item(1).InnerText + "");
                        Position++;
                    }
                }

                // Internet Explorer 11
                Lists = XMLDoc.GetElementsByTagName("Updates");
                // The Internet Explorer 11 pass goes to branch 8, with the same folders and the
                // same five-part condition as the passes above.
                for (int i = 0; i < Lists.Count; i++)
                {
                    // x86
                    if (Tools_Updates_Panel_x86.Checked == MyValue && Lists.Item(i).ChildNodes[0].Attributes.Item(0).InnerText != "" && File.Exists(Folder_Integrate + "\\UPDATES\\x86\\Updates\\" + Lists.Item(i).ChildNodes[0].Attributes.Item(2).InnerXml + "") == false && Lists.Item(i).ChildNodes[0].Attributes.Item(1).InnerText != "" && Lists.Item(i).Attributes.Item(0).InnerText == "Internet Explorer 11")
                    {
                        Tools_Updates_Panel_Groupbox_Updates.Nodes[8].Nodes.Insert(Position, "" + Lists.Item(i).Attributes.Item(1).InnerText + "");
                        Position++;
                    }

                    // x64
                    if (Tools_Updates_Panel_x64.Checked == MyValue && Lists.Item(i).ChildNodes[1].Attributes.Item(0).InnerText != "" && File.Exists(Folder_Integrate + "\\UPDATES\\x64\\Updates\\" + Lists.Item(i).ChildNodes[1].Attributes.Item(2).InnerXml + "") == false && Lists.Item(i).ChildNodes[1].Attributes.Item(1).InnerText != "" && Lists.Item(i).Attributes.Item(0).InnerText == "Internet Explorer 11")
                    {
                        Tools_Updates_Panel_Groupbox_Updates.Nodes[8].Nodes.Insert(Position, "" + Lists.Item(i).Attributes.Item(1).InnerText + "");
                        Position++;
                    }
                }

                // Malicious Software Removal Tool
                Lists = XMLDoc.GetElementsByTagName("Updates");
                // The Malicious Software Removal Tool pass checks files directly in UPDATES\\x86
                // and UPDATES\\x64, with no subfolder, and fills branch 9. A file placed in the
                // Updates subfolder instead would not count as present for this category.
                for (int i = 0; i < Lists.Count; i++)
                {
                    // x86
                    if (Tools_Updates_Panel_x86.Checked == MyValue && Lists.Item(i).ChildNodes[0].Attributes.Item(0).InnerText != "" && File.Exists(Folder_Integrate + "\\UPDATES\\x86\\" + Lists.Item(i).ChildNodes[0].Attributes.Item(2).InnerXml + "") == false && Lists.Item(i).ChildNodes[0].Attributes.Item(1).InnerText != "" && Lists.Item(i).Attributes.Item(0).InnerText == "Malicious Software Removal Tool")
                    {
                        Tools_Updates_Panel_Groupbox_Updates.Nodes[9].Nodes.Insert(Position, "" + Lists.Item(i).Attributes.Item(1).InnerText + "");
                        Position++;
                    }

                    // x64
                    if (Tools_Updates_Panel_x64.Checked == MyValue && Lists.Item(i).ChildNodes[1].Attributes.Item(0).InnerText != "" && File.Exists(Folder_Integrate + "\\UPDATES\\x64\\" + Lists.Item(i).ChildNodes[1].Attributes.Item(2).InnerXml + "") == false && Lists.Item(i).ChildNodes[1].Attributes.Item(1).InnerText != "" && Lists.Item(i).Attributes.Item(0).InnerText == "Malicious Software Removal Tool")
                    {
                        Tools_Updates_Panel_Groupbox_Updates.Nodes[9].Nodes.Insert(Position, "" + Lists.Item(i).Attributes.Item(1).InnerText + "");
                        Position++;
                    }
                }

                // Net Framework 3.5
                Lists = XMLDoc.GetElementsByTagName("Updates");
                // Net Framework 3.5 fills branch 10 and uses the Updates subfolders.
                for (int i = 0; i < Lists.Count; i++)
                {
                    // x86
                    if (Tools_Updates_Panel_x86.Checked == MyValue && Lists.Item(i).ChildNodes[0].Attributes.Item(0).InnerText != "" && File.Exists(Folder_Integrate + "\\UPDATES\\x86\\Updates\\" + Lists.Item(i).ChildNodes[0].Attributes.Item(2).InnerXml + "") == false && Lists.Item(i).ChildNodes[0].Attributes.Item(1).InnerText != "" && Lists.Item(i).Attributes.Item(0).InnerText == "Net Framework 3.5")
                    {
                        Tools_Updates_Panel_Groupbox_Updates.Nodes[10].Nodes.Insert(Position, "" + Lists.Item(i).Attributes.Item(1).InnerText + "");
                        Position++;
                    }

                    // x64
                    if (Tools_Updates_Panel_x64.Checked == MyValue && Lists.Item(i).ChildNodes[1].Attributes.Item(0).InnerText != "" && File.Exists(Folder_Integrate + "\\UPDATES\\x64\\Updates\\" + Lists.Item(i).ChildNodes[1].Attributes.Item(2).InnerXml + "") == false && Lists.Item(i).ChildNodes[1].Attributes.Item(1).InnerText != "" && Lists.Item(i).Attributes.Item(0).InnerText == "Net Framework 3.5")
                    {
                        Tools_Updates_Panel_Groupbox_Updates.Nodes[10].Nodes.Insert(Position, "" + Lists.Item(i).Attributes.Item(1).InnerText + "");
                        Position++;
                    }
                }

                // Net Framework 4.5
                Lists = XMLDoc.GetElementsByTagName("Updates");
                // Net Framework 4.5 fills branch 11 and uses the Updates subfolders.
                for (int i = 0; i < Lists.Count; i++)
                {
                    // x86
                    if (Tools_Updates_Panel_x86.Checked == MyValue && Lists.Item(i).ChildNodes[0].Attributes.Item(0).InnerText != "" && File.Exists(Folder_Integrate + "\\UPDATES\\x86\\Updates\\" + Lists.Item(i).ChildNodes[0].Attributes.Item(2).InnerXml + "") == false && Lists.Item(i).ChildNodes[0].Attributes.Item(1).InnerText != "" && Lists.Item(i).Attributes.Item(0).InnerText == "Net Framework 4.5")
                    {
                        Tools_Updates_Panel_Groupbox_Updates.Nodes[11].Nodes.Insert(Position, "" + Lists.Item(i).Attributes.Item(1).InnerText + "");
                        Position++;
                    }

                    // x64
                    if (Tools_Updates_Panel_x64.Checked == MyValue && Lists.Item(i).ChildNodes[1].Attributes.Item(0).InnerText != "" && File.Exists(Folder_Integrate + "\\UPDATES\\x64\\Updates\\" + Lists.Item(i).ChildNodes[1].Attributes.Item(2).InnerXml + "") == false && Lists.Item(i).ChildNodes[1].Attributes.Item(1).InnerText != "" && Lists.Item(i).Attributes.Item(0).InnerText == "Net Framework 4.5")
                    {
                        Tools_Updates_Panel_Groupbox_Updates.Nodes[11].Nodes.Insert(Position, "" + Lists.Item(i).Attributes.Item(1).InnerText + "");
                        Position++;
                    }
                }

                // Silverlight
                Lists = XMLDoc.GetElementsByTagName("Updates");
                // Like the Malicious Software Removal Tool and Various passes, Silverlight looks
                // directly in UPDATES\\xNN without a subfolder. It fills branch 12.
                for (int i = 0; i < Lists.Count; i++)
                {
                    // x86
                    if (Tools_Updates_Panel_x86.Checked == MyValue && Lists.Item(i).ChildNodes[0].Attributes.Item(0).InnerText != "" && File.Exists(Folder_Integrate + "\\UPDATES\\x86\\" + Lists.Item(i).ChildNodes[0].Attributes.Item(2).InnerXml + "") == false && Lists.Item(i).ChildNodes[0].Attributes.Item(1).InnerText != "" && Lists.Item(i).Attributes.Item(0).InnerText == "Silverlight")
                    {
                        Tools_Updates_Panel_Groupbox_Updates.Nodes[12].Nodes.Insert(Position, "" + Lists.Item(i).Attributes.Item(1).InnerText + "");
                        Position++;
                    }

                    // x64
                    if (Tools_Updates_Panel_x64.Checked == MyValue && Lists.Item(i).ChildNodes[1].Attributes.Item(0).InnerText != "" && File.Exists(Folder_Integrate + "\\UPDATES\\x64\\" + Lists.Item(i).ChildNodes[1].Attributes.Item(2).InnerXml + "") == false && Lists.Item(i).ChildNodes[1].Attributes.Item(1).InnerText != "" && Lists.Item(i).Attributes.Item(0).InnerText == "Silverlight")
                    {
                        Tools_Updates_Panel_Groupbox_Updates.Nodes[12].Nodes.Insert(Position, "" + Lists.Item(i).Attributes.Item(1).InnerText + "");
                        Position++;
                    }
                }

                // Various
                Lists = XMLDoc.GetElementsByTagName("Updates");
                // Various is not a catch-all. An element lands in branch 13 only if its first
                // attribute is literally "Various", and its files are checked directly in
                // UPDATES\\xNN.
                for (int i = 0; i < Lists.Count; i++)
                {
                    // x86
                    if (Tools_Updates_Panel_x86.Checked == MyValue && Lists.Item(i).ChildNodes[0].Attributes.Item(0).InnerText != "" && File.Exists(Folder_Integrate + "\\UPDATES\\x86\\" + Lists.Item(i).ChildNodes[0].Attributes.Item(2).InnerXml + "") == false && Lists.Item(i).ChildNodes[0].Attributes.Item(1).InnerText != "" && Lists.Item(i).Attributes.Item(0).InnerText == "Various")
                    {
                        Tools_Updates_Panel_Groupbox_Updates.Nodes[13].Nodes.Insert(Position, "" + Lists.Item(i).Attributes.Item(1).InnerText + "");
                        Position++;
                    }

                    // x64
                    if (Tools_Updates_Panel_x64.Checked == MyValue && Lists.Item(i).ChildNodes[1].Attributes.Item(0).InnerText != "" && File.Exists(Folder_Integrate + "\\UPDATES\\x64\\" + Lists.Item(i).ChildNodes[1].Attributes.Item(2).InnerXml + "") == false && Lists.Item(i).ChildNodes[1].Attributes.Item(1).InnerText != "" && Lists.Item(i).Attributes.Item(0).InnerText == "Various")
                    {
                        Tools_Updates_Panel_Groupbox_Updates.Nodes[13].Nodes.Insert(Position, "" + Lists.Item(i).Attributes.Item(1).InnerText + "");
                        Position++;
                    }
                }

                // Set Count over Branch
                totalCompo = 0;
                // totalCompo is a field used only as scratch here. The zero written just before
                // this is overwritten at once, and after the method it holds the leaf count of the
                // last branch, Various.
                totalCompo = Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes.Count;
                // Both arms produce the same text, because a count of zero would also print " (0)"
                // through the first arm. Example: three Drivers leaves turn "Drivers" into
                // "Drivers (3)", and no leaves turn it into "Drivers (0)".
                if (totalCompo != 0)
                {
                    // The count is appended to the node's current text rather than replacing a
                    // suffix, so running this again on the same node would add a second count.
                    Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Text = "" + Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Text + " (" + totalCompo + ")";
                }
                else
                {
                    Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Text = "" + Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Text + " (0)";
                }
                // The Software count is appended the same way to branch 1, using the child count
                // as it stands after all insertions.
                totalCompo = Tools_Updates_Panel_Groupbox_Updates.Nodes[1].Nodes.Count;
                if (totalCompo != 0)
                {
                    Tools_Updates_Panel_Groupbox_Updates.Nodes[1].Text = "" + Tools_Updates_Panel_Groupbox_Updates.Nodes[1].Text + " (" + totalCompo + ")";
                }
                else
                {
                    Tools_Updates_Panel_Groupbox_Updates.Nodes[1].Text = "" + Tools_Updates_Panel_Groupbox_Updates.Nodes[1].Text + " (0)";
                }
                // Branches 2 to 13 follow in the same order as the Add calls above. For the
                // Updates branches, a duplicated x86/x64 pair counts as two.
                totalCompo = Tools_Updates_Panel_Groupbox_Updates.Nodes[2].Nodes.Count;
                if (totalCompo != 0)
                {
                    Tools_Updates_Panel_Groupbox_Updates.Nodes[2].Text = "" + Tools_Updates_Panel_Groupbox_Updates.Nodes[2].Text + " (" + totalCompo + ")";
                }
                else
                {
                    Tools_Updates_Panel_Groupbox_Updates.Nodes[2].Text = "" + Tools_Updates_Panel_Groupbox_Updates.Nodes[2].Text + " (0)";
                }
                totalCompo = Tools_Updates_Panel_Groupbox_Updates.Nodes[3].Nodes.Count;
                if (totalCompo != 0)
                {
                    Tools_Updates_Panel_Groupbox_Updates.Nodes[3].Text = "" + Tools_Updates_Panel_Groupbox_Updates.Nodes[3].Text + " (" + totalCompo + ")";
                }
                else
                {
                    Tools_Updates_Panel_Groupbox_Updates.Nodes[3].Text = "" + Tools_Updates_Panel_Groupbox_Updates.Nodes[3].Text + " (0)";
                }
                totalCompo = Tools_Updates_Panel_Groupbox_Updates.Nodes[4].Nodes.Count;
                if (totalCompo != 0)
                {
                    Tools_Updates_Panel_Groupbox_Updates.Nodes[4].Text = "" + Tools_Updates_Panel_Groupbox_Updates.Nodes[4].Text + " (" + totalCompo + ")";
                }
                else
                {
                    Tools_Updates_Panel_Groupbox_Updates.Nodes[4].Text = "" + Tools_Updates_Panel_Groupbox_Updates.Nodes[4].Text + " (0)";
                }
                totalCompo = Tools_Updates_Panel_Groupbox_Updates.Nodes[5].Nodes.Count;
                if (totalCompo != 0)
                {
                    Tools_Updates_Panel_Groupbox_Updates.Nodes[5].Text = "" + Tools_Updates_Panel_Groupbox_Updates.Nodes[5].Text + " (" + totalCompo + ")";
                }
                else
                {
                    Tools_Updates_Panel_Groupbox_Updates.Nodes[5].Text = "" + Tools_Updates_Panel_Groupbox_Updates.Nodes[5].Text + " (0)";
                }
                totalCompo = Tools_Updates_Panel_Groupbox_Updates.Nodes[6].Nodes.Count;
                if (totalCompo != 0)
                {
                    Tools_Updates_Panel_Groupbox_Updates.Nodes[6].Text = "" + Tools_Updates_Panel_Groupbox_Updates.Nodes[6].Text + " (" + totalCompo + ")";
                }
                else
                {
                    Tools_Updates_Panel_Groupbox_Updates.Nodes[6].Text = "" + Tools_Updates_Panel_Groupbox_Updates.Nodes[6].Text + " (0)";
                }
                // The Adobe Flash Player label is branch 7, matching the index its pass inserted
                // into.
                totalCompo = Tools_Updates_Panel_Groupbox_Updates.Nodes[7].Nodes.Count;
                if (totalCompo != 0)
                {
                    Tools_Updates_Panel_Groupbox_Updates.Nodes[7].Text = "" + Tools_Updates_Panel_Groupbox_Updates.Nodes[7].Text + " (" + totalCompo + ")";
                }
                else
                {
                    Tools_Updates_Panel_Groupbox_Updates.Nodes[7].Text = "" + Tools_Updates_Panel_Groupbox_Updates.Nodes[7].Text + " (0)";
                }
                totalCompo = Tools_Updates_Panel_Groupbox_Updates.Nodes[8].Nodes.Count;
                if (totalCompo != 0)
                {
                    Tools_Updates_Panel_Groupbox_Updates.Nodes[8].Text = "" + Tools_Updates_Panel_Groupbox_Updates.Nodes[8].Text + " (" + totalCompo + ")";
                }
                else
                {
                    Tools_Updates_Panel_Groupbox_Updates.Nodes[8].Text = "" + Tools_Updates_Panel_Groupbox_Updates.Nodes[8].Text + " (0)";
                }
                // Branch 9 is the Malicious Software Removal Tool, whose leaves come from the pass
                // that checks files directly under UPDATES\\xNN.
                totalCompo = Tools_Updates_Panel_Groupbox_Updates.Nodes[9].Nodes.Count;
                if (totalCompo != 0)
                {
                    Tools_Updates_Panel_Groupbox_Updates.Nodes[9].Text = "" + Tools_Updates_Panel_Groupbox_Updates.Nodes[9].Text + " (" + totalCompo + ")";
                }
                else
                {
                    Tools_Updates_Panel_Groupbox_Updates.Nodes[9].Text = "" + Tools_Updates_Panel_Groupbox_Updates.Nodes[9].Text + " (0)";
                }
                totalCompo = Tools_Updates_Panel_Groupbox_Updates.Nodes[10].Nodes.Count;
                if (totalCompo != 0)
                {
                    Tools_Updates_Panel_Groupbox_Updates.Nodes[10].Text = "" + Tools_Updates_Panel_Groupbox_Updates.Nodes[10].Text + " (" + totalCompo + ")";
                }
                else
                {
                    Tools_Updates_Panel_Groupbox_Updates.Nodes[10].Text = "" + Tools_Updates_Panel_Groupbox_Updates.Nodes[10].Text + " (0)";
                }
                totalCompo = Tools_Updates_Panel_Groupbox_Updates.Nodes[11].Nodes.Count;
                if (totalCompo != 0)
                {
                    Tools_Updates_Panel_Groupbox_Updates.Nodes[11].Text = "" + Tools_Updates_Panel_Groupbox_Updates.Nodes[11].Text + " (" + totalCompo + ")";
                }
                else
                {
                    Tools_Updates_Panel_Groupbox_Updates.Nodes[11].Text = "" + Tools_Updates_Panel_Groupbox_Updates.Nodes[11].Text + " (0)";
                }
                totalCompo = Tools_Updates_Panel_Groupbox_Updates.Nodes[12].Nodes.Count;
                if (totalCompo != 0)
                {
                    Tools_Updates_Panel_Groupbox_Updates.Nodes[12].Text = "" + Tools_Updates_Panel_Groupbox_Updates.Nodes[12].Text + " (" + totalCompo + ")";
                }
                else
                {
                    Tools_Updates_Panel_Groupbox_Updates.Nodes[12].Text = "" + Tools_Updates_Panel_Groupbox_Updates.Nodes[12].Text + " (0)";
                }
                // Branch 13 is the last one counted, so totalCompo ends holding the Various leaf
                // count.
                totalCompo = Tools_Updates_Panel_Groupbox_Updates.Nodes[13].Nodes.Count;
                if (totalCompo != 0)
                {
                    Tools_Updates_Panel_Groupbox_Updates.Nodes[13].Text = "" + Tools_Updates_Panel_Groupbox_Updates.Nodes[13].Text + " (" + totalCompo + ")";
                }
                else
                {
                    Tools_Updates_Panel_Groupbox_Updates.Nodes[13].Text = "" + Tools_Updates_Panel_Groupbox_Updates.Nodes[13].Text + " (0)";
                }

                // EndUpdate resumes repainting so the finished tree is drawn at once. It runs only
                // when the catalogue existed and no step threw, which matches the BeginUpdate at
                // the start of this block.
                Tools_Updates_Panel_Groupbox_Updates.EndUpdate();
            }
        }
    }
}
