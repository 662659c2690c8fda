/*
 * Fills the per-category count labels from the Temp.xml file in Folder_Apps, switches the visible
 * panel when a category logo is clicked, and shows tip text from the language file while the
 * pointer rests on a logo. Each logo has three handlers: Click moves Arrow_Down under the logo and
 * raises that logo's panel, MouseHover writes a tip into Informations and Informations_Text, and
 * MouseLeave writes the default "Remover" text back into the same two labels. Every hover and
 * leave event reloads File_Language from disk, so edits to that file take effect on the next
 * event. Remover_Count changes the Remover tree's node captions, so running it more than once adds
 * a second count to each caption.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Remover : Form
    {
        /// <summary>
        /// Counts Temp.xml entries per category and writes each count into the matching
        /// Logo_*_Available label. The Remover count comes from the Remover tree control instead of
        /// the XML file. Most labels are written only when their count is non-zero, so a zero count
        /// leaves whatever text the label already held.
        /// </summary>
        private void Remover_Count()
        {
            XmlDocument tempXml = null;
            XmlNodeList tempElements = null;
            int Counter = 0;

            tempXml = new XmlDocument();
            // XmlDocument.Load throws if Temp.xml is missing or is not well-formed XML, and the
            // labels are then left as they were.
            tempXml.Load(Folder_Apps + "\\Temp.xml");
            Counter = 0;
            // GetElementsByTagName returns every "Element" node at any depth, in document order,
            // so nesting in the file does not affect the counts.
            tempElements = tempXml.GetElementsByTagName("Element");
            // Attributes are read by position, not by name: attribute 0 must hold the category and
            // attribute 2 the flag. An Appearance element with fewer than three attributes gives a
            // null attribute here and throws. For example, three elements whose first attribute is
            // "Appearance" and whose third is "false" give Counter 3, and the label shows "3".
            for (int i = 0; i < tempElements.Count; i++)
            { if (tempElements.Item(i).Attributes.Item(0).InnerText == "Appearance" && tempElements.Item(i).Attributes.Item(2).InnerText == "false") { Counter += 1; } }

            // When no element matches, the label keeps its previous text and is not cleared to
            // "0".
            if (Counter != 0) { Logo_Appearance_Available.Text = $"{Counter}"; }

            Counter = 0;
            tempElements = tempXml.GetElementsByTagName("Element");
            for (int i = 0; i < tempElements.Count; i++)
            { if (tempElements.Item(i).Attributes.Item(0).InnerText == "Features" && tempElements.Item(i).Attributes.Item(2).InnerText == "false") { Counter += 1; } }

            if (Counter != 0) { Logo_Features_Available.Text = $"{Counter}"; }

            Counter = 0;
            // Reads the first 12 top-level nodes of the Remover tree. The tree must have at least
            // 12 root nodes, or the indexer throws.
            for (int i = 0; i < 12; i++)
            {
                // Appends the child count to the node's own caption, so a node "A" with three
                // children becomes "A (3)". A second call would turn it into "A (3) (3)". Nodes
                // with no children keep their caption, and the running total adds up every child
                // across the 12 nodes.
                if (Remover.Nodes[i].Nodes.Count != 0)
                { Remover.Nodes[i].Text = $"{Remover.Nodes[i].Text} ({Remover.Nodes[i].Nodes.Count})"; Counter += Remover.Nodes[i].Nodes.Count; }
            }
            // Unlike the XML-based counts, this label is always written, so it can show "0".
            Logo_Remover_Available.Text = $"{Counter}";

            Counter = 0;
            // Reloading replaces the whole document with the file's current contents, so this
            // count reflects Temp.xml as it is at this point.
            tempXml.Load(Folder_Apps + "\\Temp.xml");
            tempElements = tempXml.GetElementsByTagName("Element");
            for (int i = 0; i < tempElements.Count; i++)
            { if (tempElements.Item(i).Attributes.Item(0).InnerText == "Services" && tempElements.Item(i).Attributes.Item(2).InnerText == "false") { Counter += 1; } }

            if (Counter != 0) { Logo_Services_Available.Text = $"{Counter}"; }

            Counter = 0;
            tempXml.Load(Folder_Apps + "\\Temp.xml");
            tempElements = tempXml.GetElementsByTagName("Element");
            for (int i = 0; i < tempElements.Count; i++)
            { if (tempElements.Item(i).Attributes.Item(0).InnerText == "System" && tempElements.Item(i).Attributes.Item(2).InnerText == "false") { Counter += 1; } }

            if (Counter != 0) { Logo_System_Available.Text = $"{Counter}"; }

            // Starting at -1 makes the shown value one less than the number of matching elements.
            // For example, four Unattended elements flagged "false", "true" or "OK" give Counter 3
            // and the label "3". A single matching element gives 0, which leaves the label
            // unchanged.
            Counter = -1;
            tempElements = tempXml.GetElementsByTagName("Element");
            for (int i = 0; i < tempElements.Count; i++)
            {
                if (tempElements.Item(i).Attributes.Item(0).InnerText == "Unattended")
                {
                    // Any of the three flag values counts, so only Unattended elements with some
                    // other third attribute are skipped.
                    if (tempElements.Item(i).Attributes.Item(2).InnerText == "false" || tempElements.Item(i).Attributes.Item(2).InnerText == "true" || tempElements.Item(i).Attributes.Item(2).InnerText == "OK")
                    { Counter += 1; }
                }
            }

            // Together the two tests mean the label is written only when Counter is positive. A
            // result of 0 or -1 (no matches) leaves it untouched.
            if (Counter != 0 && Counter > 0) { Logo_Unattended_Available.Text = $"{Counter}"; }

            Counter = 0;
            tempXml.Load(Folder_Apps + "\\Temp.xml");
            tempElements = tempXml.GetElementsByTagName("Element");
            for (int i = 0; i < tempElements.Count; i++)
            { if (tempElements.Item(i).Attributes.Item(0).InnerText == "Presets" && tempElements.Item(i).Attributes.Item(2).InnerText == "false") { Counter += 1; } }

            // Presets follows the same rule as Appearance: it counts elements whose first
            // attribute is "Presets" and whose third is "false".
            if (Counter != 0) { Logo_Presets_Available.Text = $"{Counter}"; }
        }
        /// <summary>
        /// Returns to the start view. It hides every category panel and the APPLY panel, then shows
        /// Remover_Components on top.
        /// </summary>
        private void Logo_Start_Click(object sender, EventArgs e)
        {
            Arrow_Down.BringToFront();
            Arrow_Down.Visible = true;
            // Arrow positions step by 102 pixels from x=43: Start 43, Presets 145, Appearance 247,
            // and so on up to APPLY at 859. A new logo needs the next step in this sequence to
            // line up.
            Arrow_Down.Location = new Point(43, 80);
            // Each panel is both hidden and sent to the back. This undoes the category Click
            // handlers, which only show and raise their own panel.
            Remover_Panel_Appearance.Visible = false;
            Remover_Panel_Appearance.SendToBack();
            Remover_Panel_Features.Visible = false;
            Remover_Panel_Features.SendToBack();
            Remover_Panel_Remover.Visible = false;
            Remover_Panel_Remover.SendToBack();
            Remover_Panel_Services.Visible = false;
            Remover_Panel_Services.SendToBack();
            Remover_Panel_Unattended.Visible = false;
            Remover_Panel_Unattended.SendToBack();
            Remover_Panel_Presets.Visible = false;
            Remover_Panel_Presets.SendToBack();
            Remover_Panel_APPLY.Visible = false;
            Remover_Panel_APPLY.SendToBack();
            // Brought to front last, so it sits above any panel that was raised earlier.
            Remover_Components.Visible = true;
            Remover_Components.BringToFront();
        }

        /// <summary>
        /// Shows the "Start" tip. A "Tips" element whose first attribute equals "Start" supplies
        /// the title from attribute 1 and the body from attribute 2. If no such element exists, it
        /// falls back to the default "Remover" text.
        /// </summary>
        private void Logo_Start_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList languageNodes = null;
            XmlDocument XmlLanguage = null;
            int i = 0;
            string tipFound = null;
            // tipFound is a string flag that becomes "1" once a tip matched. Only the value "0"
            // triggers the fallback below.
            tipFound = "0";
            XmlLanguage = new XmlDocument();
            // The language file is parsed on every hover event. A missing or malformed file throws
            // here, before any label is changed.
            XmlLanguage.Load("" + File_Language + "");
            languageNodes = XmlLanguage.GetElementsByTagName("Tips");
            for (i = 0; i < languageNodes.Count; i++)
            {
                // The comparison is exact and case-sensitive, and the loop does not stop at the
                // first match. If several Tips elements carry the same key, the last one in
                // document order sets the labels.
                if (languageNodes.Item(i).Attributes.Item(0).InnerText == "Start")
                {
                    Informations.Text = "" + languageNodes.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(i).Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }
            }

            // The fallback runs only when no Tips element matched, so a matching tip with empty
            // text still replaces the labels.
            if (tipFound == "0")
            {
                languageNodes = XmlLanguage.GetElementsByTagName("Remover");
                for (i = 0; i < languageNodes.Count; i++)
                {
                    // Here the attribute's name is tested, not its value: the Remover element
                    // qualifies when its first attribute is called "Informations".
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        // The hover fallback takes the body from attribute 2 of the Remover
                        // element. MouseLeave takes it from attribute 1, so the two can show
                        // different body text.
                        Informations.Text = "" + languageNodes.Item(i).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + languageNodes.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Restores the default text after the pointer leaves the Start logo. It reads the first
        /// attribute of each Remover element whose first attribute is named "Informations" into
        /// Informations, and attribute 1 into Informations_Text.
        /// </summary>
        private void Logo_Start_MouseLeave(object sender, EventArgs e)
        {
            int i = 0;
            XmlNodeList languageNodes = null;
            XmlDocument XmlLanguage = null;
            XmlLanguage = new XmlDocument();
            XmlLanguage.Load("" + File_Language + "");
            languageNodes = XmlLanguage.GetElementsByTagName("Remover");
            for (i = 0; i < languageNodes.Count; i++)
            {
                if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + languageNodes.Item(i).Attributes.Item(0).InnerText + "";
                    // Attribute 1 is used here, whereas the hover fallback uses attribute 2 for
                    // the same label.
                    Informations_Text.Text = "" + languageNodes.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }
        /// <summary>
        /// Shows the Presets panel and raises it. Other panels are not hidden; they stay visible
        /// underneath, and the z-order decides which one the user sees.
        /// </summary>
        private void Logo_Presets_Click(object sender, EventArgs e)
        {
            Arrow_Down.BringToFront();
            Arrow_Down.Visible = true;
            // 145 = 43 + 102, one step to the right of the Start arrow.
            Arrow_Down.Location = new Point(145, 80);
            Remover_Panel_Presets.Visible = true;
            Remover_Panel_Presets.BringToFront();
        }
        /// <summary>
        /// Same lookup as the Start hover, keyed on "Presets", with the same fallback to the
        /// Remover element.
        /// </summary>
        private void Logo_Presets_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList languageNodes = null;
            XmlDocument XmlLanguage = null;
            int i = 0;
            string tipFound = null;
            tipFound = "0";
            XmlLanguage = new XmlDocument();
            XmlLanguage.Load("" + File_Language + "");
            languageNodes = XmlLanguage.GetElementsByTagName("Tips");
            for (i = 0; i < languageNodes.Count; i++)
            {
                // Case-sensitive match on the first attribute of each Tips element. The last match
                // wins.
                if (languageNodes.Item(i).Attributes.Item(0).InnerText == "Presets")
                {
                    Informations.Text = "" + languageNodes.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(i).Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }
            }

            if (tipFound == "0")
            {
                languageNodes = XmlLanguage.GetElementsByTagName("Remover");
                for (i = 0; i < languageNodes.Count; i++)
                {
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + languageNodes.Item(i).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + languageNodes.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Same restore as the other MouseLeave handlers: the Remover element's attributes 0 and 1
        /// go into the two labels.
        /// </summary>
        private void Logo_Presets_MouseLeave(object sender, EventArgs e)
        {
            int i = 0;
            XmlNodeList languageNodes = null;
            XmlDocument XmlLanguage = null;
            XmlLanguage = new XmlDocument();
            XmlLanguage.Load("" + File_Language + "");
            languageNodes = XmlLanguage.GetElementsByTagName("Remover");
            for (i = 0; i < languageNodes.Count; i++)
            {
                if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + languageNodes.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }
        /// <summary>
        /// Raises the Appearance panel above the others without hiding any. Logo_Start_Click and
        /// Logo_APPLY_Click are the handlers that hide panels.
        /// </summary>
        private void Logo_Appearance_Click(object sender, EventArgs e)
        {
            Arrow_Down.BringToFront();
            Arrow_Down.Visible = true;
            // 247 = 43 + 2 × 102.
            Arrow_Down.Location = new Point(247, 80);
            Remover_Panel_Appearance.Visible = true;
            Remover_Panel_Appearance.BringToFront();
        }
        /// <summary>
        /// Tip lookup keyed on "Appearance". If no Tips element has that key, the Remover element's
        /// attributes 0 and 2 are shown.
        /// </summary>
        private void Logo_Appearance_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList languageNodes = null;
            XmlDocument XmlLanguage = null;
            int i = 0;
            string tipFound = null;
            tipFound = "0";
            XmlLanguage = new XmlDocument();
            XmlLanguage.Load("" + File_Language + "");
            languageNodes = XmlLanguage.GetElementsByTagName("Tips");
            for (i = 0; i < languageNodes.Count; i++)
            {
                // The key string must match the first attribute in the language file exactly,
                // including case.
                if (languageNodes.Item(i).Attributes.Item(0).InnerText == "Appearance")
                {
                    Informations.Text = "" + languageNodes.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(i).Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }
            }

            if (tipFound == "0")
            {
                languageNodes = XmlLanguage.GetElementsByTagName("Remover");
                for (i = 0; i < languageNodes.Count; i++)
                {
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + languageNodes.Item(i).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + languageNodes.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Writes the default Remover text back, the same way as the other leave handlers.
        /// </summary>
        private void Logo_Appearance_MouseLeave(object sender, EventArgs e)
        {
            int i = 0;
            XmlNodeList languageNodes = null;
            XmlDocument XmlLanguage = null;
            XmlLanguage = new XmlDocument();
            XmlLanguage.Load("" + File_Language + "");
            languageNodes = XmlLanguage.GetElementsByTagName("Remover");
            for (i = 0; i < languageNodes.Count; i++)
            {
                if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + languageNodes.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }
        /// <summary>
        /// Raises the Features panel. Panels raised earlier remain visible behind it.
        /// </summary>
        private void Logo_Features_Click(object sender, EventArgs e)
        {
            Arrow_Down.BringToFront();
            Arrow_Down.Visible = true;
            // 349 = 43 + 3 × 102.
            Arrow_Down.Location = new Point(349, 80);
            Remover_Panel_Features.Visible = true;
            Remover_Panel_Features.BringToFront();
        }
        /// <summary>
        /// Tip lookup keyed on "Features", with the shared Remover fallback.
        /// </summary>
        private void Logo_Features_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList languageNodes = null;
            XmlDocument XmlLanguage = null;
            int i = 0;
            string tipFound = null;
            tipFound = "0";
            XmlLanguage = new XmlDocument();
            XmlLanguage.Load("" + File_Language + "");
            languageNodes = XmlLanguage.GetElementsByTagName("Tips");
            for (i = 0; i < languageNodes.Count; i++)
            {
                // Attribute 0 selects the tip, attribute 1 becomes the title and attribute 2 the
                // body.
                if (languageNodes.Item(i).Attributes.Item(0).InnerText == "Features")
                {
                    Informations.Text = "" + languageNodes.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(i).Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }
            }

            if (tipFound == "0")
            {
                languageNodes = XmlLanguage.GetElementsByTagName("Remover");
                for (i = 0; i < languageNodes.Count; i++)
                {
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + languageNodes.Item(i).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + languageNodes.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Resets the two information labels to the Remover element's text.
        /// </summary>
        private void Logo_Features_MouseLeave(object sender, EventArgs e)
        {
            int i = 0;
            XmlNodeList languageNodes = null;
            XmlDocument XmlLanguage = null;
            XmlLanguage = new XmlDocument();
            XmlLanguage.Load("" + File_Language + "");
            languageNodes = XmlLanguage.GetElementsByTagName("Remover");
            for (i = 0; i < languageNodes.Count; i++)
            {
                if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + languageNodes.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }
        /// <summary>
        /// Raises the Remover panel, whose tree captions carry the counts added by Remover_Count.
        /// </summary>
        private void Logo_Remover_Click(object sender, EventArgs e)
        {
            Arrow_Down.BringToFront();
            Arrow_Down.Visible = true;
            // 451 = 43 + 4 × 102.
            Arrow_Down.Location = new Point(451, 80);
            Remover_Panel_Remover.Visible = true;
            Remover_Panel_Remover.BringToFront();
        }
        /// <summary>
        /// Tip lookup keyed on "Remover" among Tips elements. This is separate from the "Remover"
        /// element name used by the fallback below.
        /// </summary>
        private void Logo_Remover_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList languageNodes = null;
            XmlDocument XmlLanguage = null;
            int i = 0;
            string tipFound = null;
            tipFound = "0";
            XmlLanguage = new XmlDocument();
            XmlLanguage.Load("" + File_Language + "");
            languageNodes = XmlLanguage.GetElementsByTagName("Tips");
            for (i = 0; i < languageNodes.Count; i++)
            {
                // Matches on the value of the first attribute. The fallback instead matches on the
                // first attribute's name.
                if (languageNodes.Item(i).Attributes.Item(0).InnerText == "Remover")
                {
                    Informations.Text = "" + languageNodes.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(i).Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }
            }

            if (tipFound == "0")
            {
                languageNodes = XmlLanguage.GetElementsByTagName("Remover");
                for (i = 0; i < languageNodes.Count; i++)
                {
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + languageNodes.Item(i).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + languageNodes.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Resets the information labels when the pointer leaves the Remover logo.
        /// </summary>
        private void Logo_Remover_MouseLeave(object sender, EventArgs e)
        {
            int i = 0;
            XmlNodeList languageNodes = null;
            XmlDocument XmlLanguage = null;
            XmlLanguage = new XmlDocument();
            XmlLanguage.Load("" + File_Language + "");
            languageNodes = XmlLanguage.GetElementsByTagName("Remover");
            for (i = 0; i < languageNodes.Count; i++)
            {
                if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + languageNodes.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }
        /// <summary>
        /// Raises the Services panel over the others without hiding them.
        /// </summary>
        private void Logo_Services_Click(object sender, EventArgs e)
        {
            Arrow_Down.BringToFront();
            Arrow_Down.Visible = true;
            // 553 = 43 + 5 × 102.
            Arrow_Down.Location = new Point(553, 80);
            Remover_Panel_Services.Visible = true;
            Remover_Panel_Services.BringToFront();
        }
        /// <summary>
        /// Tip lookup keyed on "Services". The fallback shows attributes 0 and 2 of the Remover
        /// element.
        /// </summary>
        private void Logo_Services_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList languageNodes = null;
            XmlDocument XmlLanguage = null;
            int i = 0;
            string tipFound = null;
            tipFound = "0";
            XmlLanguage = new XmlDocument();
            XmlLanguage.Load("" + File_Language + "");
            languageNodes = XmlLanguage.GetElementsByTagName("Tips");
            for (i = 0; i < languageNodes.Count; i++)
            {
                if (languageNodes.Item(i).Attributes.Item(0).InnerText == "Services")
                {
                    Informations.Text = "" + languageNodes.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(i).Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }
            }

            if (tipFound == "0")
            {
                languageNodes = XmlLanguage.GetElementsByTagName("Remover");
                for (i = 0; i < languageNodes.Count; i++)
                {
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + languageNodes.Item(i).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + languageNodes.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Writes the default Remover text back into both labels.
        /// </summary>
        private void Logo_Services_MouseLeave(object sender, EventArgs e)
        {
            int i = 0;
            XmlNodeList languageNodes = null;
            XmlDocument XmlLanguage = null;
            XmlLanguage = new XmlDocument();
            XmlLanguage.Load("" + File_Language + "");
            languageNodes = XmlLanguage.GetElementsByTagName("Remover");
            for (i = 0; i < languageNodes.Count; i++)
            {
                if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + languageNodes.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }
        /// <summary>
        /// Raises the System panel over the others without hiding them.
        /// </summary>
        private void Logo_System_Click(object sender, EventArgs e)
        {
            Arrow_Down.BringToFront();
            Arrow_Down.Visible = true;
            // 655 = 43 + 6 × 102.
            Arrow_Down.Location = new Point(655, 80);
            Remover_Panel_System.Visible = true;
            Remover_Panel_System.BringToFront();
        }
        /// <summary>
        /// Tip lookup keyed on "System", with the shared Remover fallback.
        /// </summary>
        private void Logo_System_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList languageNodes = null;
            XmlDocument XmlLanguage = null;
            int i = 0;
            string tipFound = null;
            tipFound = "0";
            XmlLanguage = new XmlDocument();
            XmlLanguage.Load("" + File_Language + "");
            languageNodes = XmlLanguage.GetElementsByTagName("Tips");
            for (i = 0; i < languageNodes.Count; i++)
            {
                // An exact, case-sensitive comparison. If several Tips elements match, the last
                // one sets the labels.
                if (languageNodes.Item(i).Attributes.Item(0).InnerText == "System")
                {
                    Informations.Text = "" + languageNodes.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(i).Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }
            }

            if (tipFound == "0")
            {
                languageNodes = XmlLanguage.GetElementsByTagName("Remover");
                for (i = 0; i < languageNodes.Count; i++)
                {
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + languageNodes.Item(i).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + languageNodes.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Restores the default information text after the System logo.
        /// </summary>
        private void Logo_System_MouseLeave(object sender, EventArgs e)
        {
            int i = 0;
            XmlNodeList languageNodes = null;
            XmlDocument XmlLanguage = null;
            XmlLanguage = new XmlDocument();
            XmlLanguage.Load("" + File_Language + "");
            languageNodes = XmlLanguage.GetElementsByTagName("Remover");
            for (i = 0; i < languageNodes.Count; i++)
            {
                if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + languageNodes.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }
        /// <summary>
        /// Raises the Unattended panel, whose logo count comes from the -1-based count in
        /// Remover_Count.
        /// </summary>
        private void Logo_Unattended_Click(object sender, EventArgs e)
        {
            Arrow_Down.BringToFront();
            Arrow_Down.Visible = true;
            // 757 = 43 + 7 × 102.
            Arrow_Down.Location = new Point(757, 80);
            Remover_Panel_Unattended.Visible = true;
            Remover_Panel_Unattended.BringToFront();
        }
        /// <summary>
        /// Tip lookup keyed on "Unattended", with the shared Remover fallback.
        /// </summary>
        private void Logo_Unattended_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList languageNodes = null;
            XmlDocument XmlLanguage = null;
            int i = 0;
            string tipFound = null;
            tipFound = "0";
            XmlLanguage = new XmlDocument();
            XmlLanguage.Load("" + File_Language + "");
            languageNodes = XmlLanguage.GetElementsByTagName("Tips");
            for (i = 0; i < languageNodes.Count; i++)
            {
                if (languageNodes.Item(i).Attributes.Item(0).InnerText == "Unattended")
                {
                    Informations.Text = "" + languageNodes.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(i).Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }
            }

            if (tipFound == "0")
            {
                languageNodes = XmlLanguage.GetElementsByTagName("Remover");
                for (i = 0; i < languageNodes.Count; i++)
                {
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + languageNodes.Item(i).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + languageNodes.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Resets the information labels after the Unattended logo.
        /// </summary>
        private void Logo_Unattended_MouseLeave(object sender, EventArgs e)
        {
            int i = 0;
            XmlNodeList languageNodes = null;
            XmlDocument XmlLanguage = null;
            XmlLanguage = new XmlDocument();
            XmlLanguage.Load("" + File_Language + "");
            languageNodes = XmlLanguage.GetElementsByTagName("Remover");
            for (i = 0; i < languageNodes.Count; i++)
            {
                if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + languageNodes.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }
        /// <summary>
        /// Switches to the APPLY view. It hides Remover_Components and the category panels, then
        /// shows the APPLY panel on top.
        /// </summary>
        private void Logo_APPLY_Click(object sender, EventArgs e)
        {
            Arrow_Down.BringToFront();
            Arrow_Down.Visible = true;
            // 859 = 43 + 8 × 102, the last arrow position.
            Arrow_Down.Location = new Point(859, 80);
            // Remover_Components is hidden here as well as the panels, which is the reverse of
            // what Logo_Start_Click does.
            Remover_Components.Visible = false;
            Remover_Components.SendToBack();
            Remover_Panel_Appearance.Visible = false;
            Remover_Panel_Appearance.SendToBack();
            Remover_Components.Visible = false;
            Remover_Components.SendToBack();
            Remover_Panel_Features.Visible = false;
            Remover_Panel_Features.SendToBack();
            Remover_Panel_Remover.Visible = false;
            Remover_Panel_Remover.SendToBack();
            Remover_Panel_Services.Visible = false;
            Remover_Panel_Services.SendToBack();
            Remover_Panel_Unattended.Visible = false;
            Remover_Panel_Unattended.SendToBack();
            Remover_Panel_Presets.Visible = false;
            Remover_Panel_Presets.SendToBack();
            // Shown and raised last, so it is the topmost control among those changed here.
            Remover_Panel_APPLY.Visible = true;
            Remover_Panel_APPLY.BringToFront();
        }
        /// <summary>
        /// Tip lookup for the APPLY logo. The key compared is "Apply", not the control's upper-case
        /// name.
        /// </summary>
        private void Logo_APPLY_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList languageNodes = null;
            XmlDocument XmlLanguage = null;
            int i = 0;
            string tipFound = null;
            tipFound = "0";
            XmlLanguage = new XmlDocument();
            XmlLanguage.Load("" + File_Language + "");
            languageNodes = XmlLanguage.GetElementsByTagName("Tips");
            for (i = 0; i < languageNodes.Count; i++)
            {
                // The comparison is case-sensitive, so a Tips element keyed "APPLY" would not
                // match, and the fallback text would show instead.
                if (languageNodes.Item(i).Attributes.Item(0).InnerText == "Apply")
                {
                    Informations.Text = "" + languageNodes.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(i).Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }
            }

            if (tipFound == "0")
            {
                languageNodes = XmlLanguage.GetElementsByTagName("Remover");
                for (i = 0; i < languageNodes.Count; i++)
                {
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        // Same fallback as the other hover handlers: attribute 0 becomes the title
                        // and attribute 2 the body.
                        Informations.Text = "" + languageNodes.Item(i).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + languageNodes.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Restores the default Remover text, like every other MouseLeave handler.
        /// </summary>
        private void Logo_APPLY_MouseLeave(object sender, EventArgs e)
        {
            int i = 0;
            XmlNodeList languageNodes = null;
            XmlDocument XmlLanguage = null;
            XmlLanguage = new XmlDocument();
            XmlLanguage.Load("" + File_Language + "");
            languageNodes = XmlLanguage.GetElementsByTagName("Remover");
            for (i = 0; i < languageNodes.Count; i++)
            {
                if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + languageNodes.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Enables or disables the six desktop context-menu options together with their caption
        /// labels, following the state of the activating check box.
        /// </summary>
        private void Remover_Panel_Appearance_ActivateDesktopContextMenu_Check_CheckedChanged(object sender, EventArgs e)
        {
            // Checked turns on all six option/caption pairs, and each pair is switched together so
            // the control and its label stay in step.
            if (Remover_Panel_Appearance_ActivateDesktopContextMenu_Check.Checked)
            {
                Remover_Panel_Appearance_SafeMode.Enabled = true;
                Remover_Panel_Appearance_SafeMode_Text.Enabled = true;
                Remover_Panel_Appearance_Hibernate.Enabled = true;
                Remover_Panel_Appearance_Hibernate_Text.Enabled = true;
                Remover_Panel_Appearance_Logout.Enabled = true;
                Remover_Panel_Appearance_Logout_Text.Enabled = true;
                Remover_Panel_Appearance_Restart.Enabled = true;
                Remover_Panel_Appearance_Restart_Text.Enabled = true;
                Remover_Panel_Appearance_Shutdown.Enabled = true;
                Remover_Panel_Appearance_Shutdown_Text.Enabled = true;
                Remover_Panel_Appearance_HybridShutdown.Enabled = true;
                Remover_Panel_Appearance_HybridShutdown_Text.Enabled = true;
            }
            else if (!Remover_Panel_Appearance_ActivateDesktopContextMenu_Check.Checked)
            {
                // The else branch covers every unchecked state, so after each change the twelve
                // controls share the check box's state.
                Remover_Panel_Appearance_SafeMode.Enabled = false;
                Remover_Panel_Appearance_SafeMode_Text.Enabled = false;
                Remover_Panel_Appearance_Hibernate.Enabled = false;
                Remover_Panel_Appearance_Hibernate_Text.Enabled = false;
                Remover_Panel_Appearance_Logout.Enabled = false;
                Remover_Panel_Appearance_Logout_Text.Enabled = false;
                Remover_Panel_Appearance_Restart.Enabled = false;
                Remover_Panel_Appearance_Restart_Text.Enabled = false;
                Remover_Panel_Appearance_Shutdown.Enabled = false;
                Remover_Panel_Appearance_Shutdown_Text.Enabled = false;
                Remover_Panel_Appearance_HybridShutdown.Enabled = false;
                Remover_Panel_Appearance_HybridShutdown_Text.Enabled = false;
            }
        }
    }
}
