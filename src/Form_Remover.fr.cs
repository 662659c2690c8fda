/*
 * Runs the remover screen of the form. A row of logo buttons picks which option panel is shown and
 * moves a pointer arrow under the clicked button. Hovering a button shows a help title and text
 * read from the language file, and leaving it puts back the default help text. Remover_Count reads
 * Temp.xml from Folder_Apps and walks the Remover tree, then writes per-category counts onto the
 * logo labels and into the tree node captions. Panels are switched only through Visible and
 * z-order, and both XML files are loaded again on every call, so edits to them show on the next
 * hover or count.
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
        /// Cette metode compte le nombre d'applications
        /// </summary>
        void Remover_Count()
        {
            // Counts the entries for each category and writes the totals onto the matching logo
            // labels. Each Element node in Temp.xml is read by position: its first attribute names
            // the category and its third holds a state string. For most categories only entries
            // whose state is "false" count. A label is written only when its count is above zero,
            // so with no match it keeps its earlier text. An Element with no attributes, or a
            // matching one with fewer than three, ends in a NullReferenceException because
            // Attributes.Item returns null for an index that is out of range.
            int Count;

            XmlNodeList ChildNodes = null;
            XmlDocument Parametres = null;

            ChildNodes = null;

            Count = 0;

            Parametres = new XmlDocument();
            // The path is Folder_Apps followed by "\\Temp.xml". If the file is missing or
            // malformed, Load throws and no label below is touched.
            Parametres.Load("" + Folder_Apps + "\\Temp.xml");

            // Enumarate Checked applications in "Appearance"
            Count = 0;
            // GetElementsByTagName searches the whole document at any depth, so Element nodes
            // nested anywhere are counted, in document order.
            ChildNodes = Parametres.GetElementsByTagName("Element");
            for (int i = 0; i < ChildNodes.Count; i++)
            {
                // Example: an Element whose first attribute is "Appearance" and whose third is
                // "false" adds one. The same element with "true" or "OK" in the third attribute
                // adds nothing. The comparison is case-sensitive.
                if (ChildNodes.Item(i).Attributes.Item(0).InnerText == "Appearance" && ChildNodes.Item(i).Attributes.Item(2).InnerText == "false")
                {
                    Count = Count + 1;
                }
            }
            if (Count != 0)
            {
                // Example: three matching elements give the label text "3". The empty strings
                // around Count only turn the integer into a string.
                Logo_Appearance_Available.Text = "" + Count + "";
            }

            // Enumarate Checked applications in "Features"
            Count = 0;
            // The same pass runs again for Features on the document already loaded, so the node
            // list holds the same nodes as before.
            ChildNodes = Parametres.GetElementsByTagName("Element");
            for (int i = 0; i < ChildNodes.Count; i++)
            {
                if (ChildNodes.Item(i).Attributes.Item(0).InnerText == "Features" && ChildNodes.Item(i).Attributes.Item(2).InnerText == "false")
                {
                    Count = Count + 1;
                }
            }
            if (Count != 0)
            {
                Logo_Features_Available.Text = "" + Count + "";
            }            

            // Enumarate Checked applications an to calculate its number            
            Count = 0;
            // Walks the first twelve root nodes of the Remover tree by index. The tree must have
            // at least twelve top-level nodes when this runs, or Nodes[i] throws
            // ArgumentOutOfRangeException. Roots past the twelfth are not counted. Each root that
            // has children gets its child count appended to its caption, and that count is added
            // to the total.
            for (int i = 0; i < 12; i++)
            {
                if (Remover.Nodes[i].Nodes.Count != 0)
                {
                    // Example: a root captioned "Tools" with 4 children becomes "Tools (4)". The
                    // suffix is added to the current text, so a second call on the same tree gives
                    // "Tools (4) (4)".
                    Remover.Nodes[i].Text = "" + Remover.Nodes[i].Text + " (" + Remover.Nodes[i].Nodes.Count + ")";
                    // Only direct children are counted; deeper descendants are not added to the
                    // total.
                    Count = Count + Remover.Nodes[i].Nodes.Count;
                }
            }
            // Unlike the other labels, this one is written even when the total is zero, so it
            // shows "0" when no root has children.
            Logo_Remover_Available.Text = "" + Count + "";

            // Enumarate Checked applications in "Services"
            Count = 0;
            // Reloading replaces the document contents with the file as it is on disk now. The
            // result matches the earlier load unless Temp.xml changed in between.
            Parametres.Load("" + Folder_Apps + "\\Temp.xml");
            ChildNodes = Parametres.GetElementsByTagName("Element");
            for (int i = 0; i < ChildNodes.Count; i++)
            {
                // Services entries follow the same rule: the first attribute must equal "Services"
                // and the third must equal "false".
                if (ChildNodes.Item(i).Attributes.Item(0).InnerText == "Services" && ChildNodes.Item(i).Attributes.Item(2).InnerText == "false")
                {
                    Count = Count + 1;
                }
            }
            if (Count != 0)
            {
                Logo_Services_Available.Text = "" + Count + "";
            }

            // Enumarate Checked applications in "System"
            Count = 0;
            // The file is loaded once more before counting System entries, under the same
            // first-attribute and third-attribute rule.
            Parametres.Load("" + Folder_Apps + "\\Temp.xml");
            ChildNodes = Parametres.GetElementsByTagName("Element");
            for (int i = 0; i < ChildNodes.Count; i++)
            {
                if (ChildNodes.Item(i).Attributes.Item(0).InnerText == "System" && ChildNodes.Item(i).Attributes.Item(2).InnerText == "false")
                {
                    Count = Count + 1;
                }
            }
            if (Count != 0)
            {
                Logo_System_Available.Text = "" + Count + "";
            }

            // Enumarate Checked applications in "Unattended"
            Count = -1;
            // Count starts at -1 (set just above), so the first matching element only brings it to
            // 0. Here the states "false", "true" and "OK" all match. Example: four Unattended
            // elements with any of those states give 3 on the label. A single one gives 0, and the
            // label is left unchanged.
            ChildNodes = Parametres.GetElementsByTagName("Element");
            for (int i = 0; i < ChildNodes.Count; i++)
            {
                if (ChildNodes.Item(i).Attributes.Item(0).InnerText == "Unattended" && (ChildNodes.Item(i).Attributes.Item(2).InnerText == "false" || ChildNodes.Item(i).Attributes.Item(2).InnerText == "true" || ChildNodes.Item(i).Attributes.Item(2).InnerText == "OK"))
                {
                    Count = Count + 1;
                }
            }
            // Both tests together come down to Count > 0, which needs at least two matching
            // Unattended elements after the -1 start.
            if (Count != 0 && Count > 0)
            {
                Logo_Unattended_Available.Text = "" + Count + "";
            }

            // Enumarate Checked applications in "Presets"
            Count = 0;
            // Presets are counted from a fresh load under the same "false"-only rule as
            // Appearance. This is the last label the method writes.
            Parametres.Load("" + Folder_Apps + "\\Temp.xml");
            ChildNodes = Parametres.GetElementsByTagName("Element");
            for (int i = 0; i < ChildNodes.Count; i++)
            {
                if (ChildNodes.Item(i).Attributes.Item(0).InnerText == "Presets" && ChildNodes.Item(i).Attributes.Item(2).InnerText == "false")
                {
                    Count = Count + 1;
                }
            }
            if (Count != 0)
            {
                Logo_Presets_Available.Text = "" + Count + "";
            }
        }

        /// <summary>
        /// Start button. It moves the pointer arrow to x=43, the first slot. The arrow's x grows by
        /// 102 for each button to the right, so Presets is at 145 and APPLY at 859 (43 + 8 × 102).
        /// It then hides the category panels named below and the apply panel, and shows
        /// Remover_Components, which brings back the component view.
        /// </summary>
        private void Logo_Start_Click(object sender, EventArgs e)
        {
            Arrow_Down.BringToFront();
            Arrow_Down.Visible = true;
            Point Arrow_Location = new Point(43, 80);
            Arrow_Down.Location = Arrow_Location;

            // Visible = false alone takes a panel out of view. SendToBack also moves it under its
            // siblings in the z-order, so it stays beneath when another control is raised.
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

            // Remover_Components is shown and raised last so it sits above any panel that is still
            // visible.
            Remover_Components.Visible = true;
            Remover_Components.BringToFront();
        }

        /// <summary>
        /// Hover help for the Start button. It loads the language file at File_Language on every
        /// hover and looks through the Tips elements for one whose first attribute value is
        /// "Start". That element's second and third attributes become the title and the body text.
        /// AutoTech is a "0"/"1" string flag that records whether such a tip was found.
        /// </summary>
        private void Logo_Start_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList ChildNodes = null;
            XmlDocument Parametres = null;

            // Vérification s'il y a un fichier de langue pour remplacer du texte
            string AutoTech = "0";

            Parametres = new XmlDocument();
            Parametres.Load("" + File_Language + "");
            ChildNodes = Parametres.GetElementsByTagName("Tips");
            // If several Tips elements share the key, each one overwrites the labels in turn, so
            // the last one in document order wins.
            for (int i = 0; i < ChildNodes.Count; i++)
            {
                if (ChildNodes.Item(i).Attributes.Item(0).InnerText == "Start")
                {
                    Informations.Text = "" + ChildNodes.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + ChildNodes.Item(i).Attributes.Item(2).InnerText + "";
                    AutoTech = "1";
                }
            }
            // Fallback when no tip matched. It uses the Remover element whose first attribute is
            // named Informations. The title comes from that attribute's value and the body from
            // the element's third attribute. The test is on the attribute name, not on its value.
            if (AutoTech == "0")
            {
                ChildNodes = Parametres.GetElementsByTagName("Remover");
                for (int i = 0; i < ChildNodes.Count; i++)
                {
                    if (ChildNodes.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + ChildNodes.Item(i).Attributes.Item(0).InnerText + "";
                        // This hover fallback takes the body from the third attribute, while the
                        // MouseLeave handlers take it from the second, so the two paths can show
                        // different body text from the same element.
                        Informations_Text.Text = "" + ChildNodes.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Puts back the default help text when the pointer leaves the Start button. The title
        /// comes from the value of the Informations attribute of the Remover element, and the body
        /// from its second attribute. If no such element exists, the labels keep whatever the hover
        /// wrote. A missing or malformed language file makes Load throw.
        /// </summary>
        private void Logo_Start_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList ChildNodes = null;
            XmlDocument Parametres = null;

            Parametres = new XmlDocument();
            Parametres.Load("" + File_Language + "");
            ChildNodes = Parametres.GetElementsByTagName("Remover");
            for (int i = 0; i < ChildNodes.Count; i++)
            {
                if (ChildNodes.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + ChildNodes.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + ChildNodes.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Presets button. It moves the arrow to x=145 (43 + 1 × 102) and shows and raises the
        /// Presets panel. Other panels are not hidden here and stay visible underneath; what the
        /// user sees depends on z-order, with the last raised panel on top.
        /// </summary>
        private void Logo_Presets_Click(object sender, EventArgs e)
        {
            Arrow_Down.BringToFront();
            Arrow_Down.Visible = true;
            Point Arrow_Location = new Point(145, 80);
            Arrow_Down.Location = Arrow_Location;

            Remover_Panel_Presets.Visible = true;
            Remover_Panel_Presets.BringToFront();
        }

        /// <summary>
        /// Same lookup as the Start hover, using the key "Presets". It falls back to the Remover
        /// element's Informations title and third attribute when no tip matches.
        /// </summary>
        private void Logo_Presets_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList ChildNodes = null;
            XmlDocument Parametres = null;

            // Vérification s'il y a un fichier de langue pour remplacer du texte
            string AutoTech = "0";

            Parametres = new XmlDocument();
            Parametres.Load("" + File_Language + "");
            ChildNodes = Parametres.GetElementsByTagName("Tips");
            for (int i = 0; i < ChildNodes.Count; i++)
            {
                if (ChildNodes.Item(i).Attributes.Item(0).InnerText == "Presets")
                {
                    Informations.Text = "" + ChildNodes.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + ChildNodes.Item(i).Attributes.Item(2).InnerText + "";
                    AutoTech = "1";
                }
            }
            if (AutoTech == "0")
            {
                ChildNodes = Parametres.GetElementsByTagName("Remover");
                for (int i = 0; i < ChildNodes.Count; i++)
                {
                    if (ChildNodes.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + ChildNodes.Item(i).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + ChildNodes.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Same restore as the other leave handlers: the Informations value becomes the title and
        /// the second attribute becomes the body.
        /// </summary>
        private void Logo_Presets_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList ChildNodes = null;
            XmlDocument Parametres = null;

            Parametres = new XmlDocument();
            Parametres.Load("" + File_Language + "");
            ChildNodes = Parametres.GetElementsByTagName("Remover");
            for (int i = 0; i < ChildNodes.Count; i++)
            {
                if (ChildNodes.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + ChildNodes.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + ChildNodes.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Appearance button. It puts the arrow at x=247 (43 + 2 × 102) and raises the Appearance
        /// panel over whatever is showing.
        /// </summary>
        private void Logo_Appearance_Click(object sender, EventArgs e)
        {
            Arrow_Down.BringToFront();
            Arrow_Down.Visible = true;
            Point Arrow_Location = new Point(247, 80);
            Arrow_Down.Location = Arrow_Location;

            Remover_Panel_Appearance.Visible = true;
            Remover_Panel_Appearance.BringToFront();
        }

        /// <summary>
        /// Hover help for Appearance. The tip key is the same "Appearance" text that Remover_Count
        /// compares against the first attribute of Temp.xml elements, but here it is looked up in
        /// the language file.
        /// </summary>
        private void Logo_Appearance_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList ChildNodes = null;
            XmlDocument Parametres = null;

            // Vérification s'il y a un fichier de langue pour remplacer du texte
            string AutoTech = "0";

            Parametres = new XmlDocument();
            Parametres.Load("" + File_Language + "");
            ChildNodes = Parametres.GetElementsByTagName("Tips");
            for (int i = 0; i < ChildNodes.Count; i++)
            {
                if (ChildNodes.Item(i).Attributes.Item(0).InnerText == "Appearance")
                {
                    Informations.Text = "" + ChildNodes.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + ChildNodes.Item(i).Attributes.Item(2).InnerText + "";
                    AutoTech = "1";
                }
            }
            if (AutoTech == "0")
            {
                ChildNodes = Parametres.GetElementsByTagName("Remover");
                for (int i = 0; i < ChildNodes.Count; i++)
                {
                    if (ChildNodes.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + ChildNodes.Item(i).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + ChildNodes.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Restores the default help text after the pointer leaves the Appearance button. The file
        /// is read again, with no cached copy.
        /// </summary>
        private void Logo_Appearance_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList ChildNodes = null;
            XmlDocument Parametres = null;

            Parametres = new XmlDocument();
            Parametres.Load("" + File_Language + "");
            ChildNodes = Parametres.GetElementsByTagName("Remover");
            for (int i = 0; i < ChildNodes.Count; i++)
            {
                if (ChildNodes.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + ChildNodes.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + ChildNodes.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Features button. It puts the arrow at x=349 (43 + 3 × 102) and raises the Features
        /// panel.
        /// </summary>
        private void Logo_Features_Click(object sender, EventArgs e)
        {
            Arrow_Down.BringToFront();
            Arrow_Down.Visible = true;
            Point Arrow_Location = new Point(349, 80);
            Arrow_Down.Location = Arrow_Location;

            Remover_Panel_Features.Visible = true;
            Remover_Panel_Features.BringToFront();
        }

        /// <summary>
        /// Hover help keyed on "Features". Only the first matching Tips element's position in the
        /// file decides order: the last match wins.
        /// </summary>
        private void Logo_Features_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList ChildNodes = null;
            XmlDocument Parametres = null;

            // Vérification s'il y a un fichier de langue pour remplacer du texte
            string AutoTech = "0";

            Parametres = new XmlDocument();
            Parametres.Load("" + File_Language + "");
            ChildNodes = Parametres.GetElementsByTagName("Tips");
            for (int i = 0; i < ChildNodes.Count; i++)
            {
                if (ChildNodes.Item(i).Attributes.Item(0).InnerText == "Features")
                {
                    Informations.Text = "" + ChildNodes.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + ChildNodes.Item(i).Attributes.Item(2).InnerText + "";
                    AutoTech = "1";
                }
            }
            if (AutoTech == "0")
            {
                ChildNodes = Parametres.GetElementsByTagName("Remover");
                for (int i = 0; i < ChildNodes.Count; i++)
                {
                    if (ChildNodes.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + ChildNodes.Item(i).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + ChildNodes.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Restores the default help text after the pointer leaves the Features button.
        /// </summary>
        private void Logo_Features_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList ChildNodes = null;
            XmlDocument Parametres = null;

            Parametres = new XmlDocument();
            Parametres.Load("" + File_Language + "");
            ChildNodes = Parametres.GetElementsByTagName("Remover");
            for (int i = 0; i < ChildNodes.Count; i++)
            {
                if (ChildNodes.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + ChildNodes.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + ChildNodes.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Remover button. It puts the arrow at x=451 (43 + 4 × 102) and raises the panel that
        /// holds the Remover tree counted by Remover_Count.
        /// </summary>
        private void Logo_Remover_Click(object sender, EventArgs e)
        {
            Arrow_Down.BringToFront();
            Arrow_Down.Visible = true;
            Point Arrow_Location = new Point(451, 80);
            Arrow_Down.Location = Arrow_Location;

            Remover_Panel_Remover.Visible = true;
            Remover_Panel_Remover.BringToFront();
        }

        /// <summary>
        /// Hover help for the Remover button. It loads the language file fresh and searches the
        /// Tips elements as the other hovers do.
        /// </summary>
        private void Logo_Remover_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList ChildNodes = null;
            XmlDocument Parametres = null;

            // Vérification s'il y a un fichier de langue pour remplacer du texte
            string AutoTech = "0";

            Parametres = new XmlDocument();
            Parametres.Load("" + File_Language + "");
            ChildNodes = Parametres.GetElementsByTagName("Tips");
            for (int i = 0; i < ChildNodes.Count; i++)
            {
                // "Remover" here is compared with an attribute value inside a Tips element. It is
                // unrelated to the Remover element tag name used in the fallback below.
                if (ChildNodes.Item(i).Attributes.Item(0).InnerText == "Remover")
                {
                    Informations.Text = "" + ChildNodes.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + ChildNodes.Item(i).Attributes.Item(2).InnerText + "";
                    AutoTech = "1";
                }
            }
            if (AutoTech == "0")
            {
                ChildNodes = Parametres.GetElementsByTagName("Remover");
                for (int i = 0; i < ChildNodes.Count; i++)
                {
                    if (ChildNodes.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + ChildNodes.Item(i).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + ChildNodes.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Restores the default help text after the pointer leaves the Remover button.
        /// </summary>
        private void Logo_Remover_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList ChildNodes = null;
            XmlDocument Parametres = null;

            Parametres = new XmlDocument();
            Parametres.Load("" + File_Language + "");
            ChildNodes = Parametres.GetElementsByTagName("Remover");
            for (int i = 0; i < ChildNodes.Count; i++)
            {
                if (ChildNodes.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + ChildNodes.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + ChildNodes.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Services button. It puts the arrow at x=553 (43 + 5 × 102) and raises the Services
        /// panel.
        /// </summary>
        private void Logo_Services_Click(object sender, EventArgs e)
        {
            Arrow_Down.BringToFront();
            Arrow_Down.Visible = true;
            Point Arrow_Location = new Point(553, 80);
            Arrow_Down.Location = Arrow_Location;

            Remover_Panel_Services.Visible = true;
            Remover_Panel_Services.BringToFront();
        }

        /// <summary>
        /// Hover help keyed on "Services", with the same fallback to the Remover element.
        /// </summary>
        private void Logo_Services_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList ChildNodes = null;
            XmlDocument Parametres = null;

            // Vérification s'il y a un fichier de langue pour remplacer du texte
            string AutoTech = "0";

            Parametres = new XmlDocument();
            Parametres.Load("" + File_Language + "");
            ChildNodes = Parametres.GetElementsByTagName("Tips");
            for (int i = 0; i < ChildNodes.Count; i++)
            {
                if (ChildNodes.Item(i).Attributes.Item(0).InnerText == "Services")
                {
                    Informations.Text = "" + ChildNodes.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + ChildNodes.Item(i).Attributes.Item(2).InnerText + "";
                    AutoTech = "1";
                }
            }
            if (AutoTech == "0")
            {
                ChildNodes = Parametres.GetElementsByTagName("Remover");
                for (int i = 0; i < ChildNodes.Count; i++)
                {
                    if (ChildNodes.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + ChildNodes.Item(i).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + ChildNodes.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Restores the default help text after the pointer leaves the Services button.
        /// </summary>
        private void Logo_Services_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList ChildNodes = null;
            XmlDocument Parametres = null;

            Parametres = new XmlDocument();
            Parametres.Load("" + File_Language + "");
            ChildNodes = Parametres.GetElementsByTagName("Remover");
            for (int i = 0; i < ChildNodes.Count; i++)
            {
                if (ChildNodes.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + ChildNodes.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + ChildNodes.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }

        /// <summary>
        /// System button. It puts the arrow at x=655 (43 + 6 × 102) and raises
        /// Remover_Panel_System.
        /// </summary>
        private void Logo_System_Click(object sender, EventArgs e)
        {
            Arrow_Down.BringToFront();
            Arrow_Down.Visible = true;
            Point Arrow_Location = new Point(655, 80);
            Arrow_Down.Location = Arrow_Location;

            Remover_Panel_System.Visible = true;
            Remover_Panel_System.BringToFront();
        }

        /// <summary>
        /// Hover help keyed on "System", with the same fallback to the Remover element.
        /// </summary>
        private void Logo_System_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList ChildNodes = null;
            XmlDocument Parametres = null;

            // Vérification s'il y a un fichier de langue pour remplacer du texte
            string AutoTech = "0";

            Parametres = new XmlDocument();
            Parametres.Load("" + File_Language + "");
            ChildNodes = Parametres.GetElementsByTagName("Tips");
            for (int i = 0; i < ChildNodes.Count; i++)
            {
                if (ChildNodes.Item(i).Attributes.Item(0).InnerText == "System")
                {
                    Informations.Text = "" + ChildNodes.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + ChildNodes.Item(i).Attributes.Item(2).InnerText + "";
                    AutoTech = "1";
                }
            }
            if (AutoTech == "0")
            {
                ChildNodes = Parametres.GetElementsByTagName("Remover");
                for (int i = 0; i < ChildNodes.Count; i++)
                {
                    if (ChildNodes.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + ChildNodes.Item(i).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + ChildNodes.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Restores the default help text after the pointer leaves the System button.
        /// </summary>
        private void Logo_System_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList ChildNodes = null;
            XmlDocument Parametres = null;

            Parametres = new XmlDocument();
            Parametres.Load("" + File_Language + "");
            ChildNodes = Parametres.GetElementsByTagName("Remover");
            for (int i = 0; i < ChildNodes.Count; i++)
            {
                if (ChildNodes.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + ChildNodes.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + ChildNodes.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Unattended button. It puts the arrow at x=757 (43 + 7 × 102) and raises the Unattended
        /// panel.
        /// </summary>
        private void Logo_Unattended_Click(object sender, EventArgs e)
        {
            Arrow_Down.BringToFront();
            Arrow_Down.Visible = true;
            Point Arrow_Location = new Point(757, 80);
            Arrow_Down.Location = Arrow_Location;

            Remover_Panel_Unattended.Visible = true;
            Remover_Panel_Unattended.BringToFront();
        }

        /// <summary>
        /// Hover help keyed on "Unattended", with the same fallback to the Remover element.
        /// </summary>
        private void Logo_Unattended_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList ChildNodes = null;
            XmlDocument Parametres = null;

            // Vérification s'il y a un fichier de langue pour remplacer du texte
            string AutoTech = "0";

            Parametres = new XmlDocument();
            Parametres.Load("" + File_Language + "");
            ChildNodes = Parametres.GetElementsByTagName("Tips");
            for (int i = 0; i < ChildNodes.Count; i++)
            {
                if (ChildNodes.Item(i).Attributes.Item(0).InnerText == "Unattended")
                {
                    Informations.Text = "" + ChildNodes.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + ChildNodes.Item(i).Attributes.Item(2).InnerText + "";
                    AutoTech = "1";
                }
            }
            if (AutoTech == "0")
            {
                ChildNodes = Parametres.GetElementsByTagName("Remover");
                for (int i = 0; i < ChildNodes.Count; i++)
                {
                    if (ChildNodes.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + ChildNodes.Item(i).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + ChildNodes.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Restores the default help text after the pointer leaves the Unattended button.
        /// </summary>
        private void Logo_Unattended_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList ChildNodes = null;
            XmlDocument Parametres = null;

            Parametres = new XmlDocument();
            Parametres.Load("" + File_Language + "");
            ChildNodes = Parametres.GetElementsByTagName("Remover");
            for (int i = 0; i < ChildNodes.Count; i++)
            {
                if (ChildNodes.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + ChildNodes.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + ChildNodes.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }

        /// <summary>
        /// APPLY button, the ninth slot: the arrow goes to x=859 (43 + 8 × 102). It reverses what
        /// Start does. It hides Remover_Components and the category panels named below, then shows
        /// and raises Remover_Panel_APPLY.
        /// </summary>
        private void Logo_APPLY_Click(object sender, EventArgs e)
        {
            Arrow_Down.BringToFront();
            Arrow_Down.Visible = true;
            Point Arrow_Location = new Point(859, 80);
            Arrow_Down.Location = Arrow_Location;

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

            // The apply panel is shown and raised last so it lies above anything still visible.
            Remover_Panel_APPLY.Visible = true;
            Remover_Panel_APPLY.BringToFront();
        }

        /// <summary>
        /// Hover help for the APPLY button. The language file is loaded and searched in the same
        /// two passes as the other hovers.
        /// </summary>
        private void Logo_APPLY_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList ChildNodes = null;
            XmlDocument Parametres = null;

            // Vérification s'il y a un fichier de langue pour remplacer du texte
            string AutoTech = "0";

            Parametres = new XmlDocument();
            Parametres.Load("" + File_Language + "");
            ChildNodes = Parametres.GetElementsByTagName("Tips");
            for (int i = 0; i < ChildNodes.Count; i++)
            {
                // The key is "Apply", and the comparison is a case-sensitive string equality, so
                // the language file must use that exact casing.
                if (ChildNodes.Item(i).Attributes.Item(0).InnerText == "Apply")
                {
                    Informations.Text = "" + ChildNodes.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + ChildNodes.Item(i).Attributes.Item(2).InnerText + "";
                    AutoTech = "1";
                }
            }
            if (AutoTech == "0")
            {
                ChildNodes = Parametres.GetElementsByTagName("Remover");
                for (int i = 0; i < ChildNodes.Count; i++)
                {
                    if (ChildNodes.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + ChildNodes.Item(i).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + ChildNodes.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Restores the default help text after the pointer leaves the APPLY button.
        /// </summary>
        private void Logo_APPLY_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList ChildNodes = null;
            XmlDocument Parametres = null;

            Parametres = new XmlDocument();
            Parametres.Load("" + File_Language + "");
            ChildNodes = Parametres.GetElementsByTagName("Remover");
            for (int i = 0; i < ChildNodes.Count; i++)
            {
                if (ChildNodes.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + ChildNodes.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + ChildNodes.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Makes six options and their labels (SafeMode, Hibernate, Logout, Restart, Shutdown,
        /// HybridShutdown) follow the desktop context menu check box. Checked enables all twelve
        /// controls; unchecked disables them. Because Checked is a bool, the second branch runs
        /// whenever the first does not.
        /// </summary>
        private void Remover_Panel_Appearance_ActivateDesktopContextMenu_Check_CheckedChanged(object sender, EventArgs e)
        {
            // State is fixed at true, so the first test is simply whether the box is checked.
            bool State = true;

            if (Remover_Panel_Appearance_ActivateDesktopContextMenu_Check.Checked == State)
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

            else if (Remover_Panel_Appearance_ActivateDesktopContextMenu_Check.Checked == false)
            {
                // Disabling a control blocks user input but keeps its current value, so these
                // options keep their settings while greyed out.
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
