/*
 * Shows localized help text in the form's two information labels while the pointer rests on one of
 * the unattended-setup panels, and puts the default text back when it leaves. Each hover handler
 * loads the language XML named by File_Language and scans its Tips elements for one whose first
 * attribute equals a fixed key. On a match it copies that element's second and third attributes
 * into Informations and Informations_Text; otherwise it falls back to a Remover element whose
 * first attribute is named Informations. Each leave handler reads only that Remover element. The
 * handlers share nothing but the two labels and the path field, so hover and leave may arrive in
 * any order.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace BelraTro
{
    public partial class Form_Remover : Form
    {
        #region default Remover Mouse Hover 

        /// <summary>
        /// Reads the Power Schemes tip by attribute position, not by attribute name. For a Tips
        /// element whose attributes, in file order, are the key, a title and a body, the test
        /// checks the key, Informations gets the title and Informations_Text gets the body,
        /// whatever those attributes are called.
        /// </summary>
        private void Remover_Panel_Unattended_PowerScheme_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList xnList = null;

            // A string flag: it stays "0" until a Tips element matches and becomes "1" afterwards.
            // Only "0" triggers the Remover lookup further down.
            string tipFound = "0";

            xnList = null;

            tipFound = "0";

            XmlDocument doc = new XmlDocument();
            // With no resolver, the document does not fetch external resources that the language
            // file refers to.
            doc.XmlResolver = null;

            // The file is parsed from disk on every hover. If it is missing or malformed, Load
            // throws out of the event handler and both labels keep their previous text.
            doc.Load(@"" + File_Language + "");

            // Collects every Tips element in document order, at any depth of the file.
            xnList = doc.GetElementsByTagName("Tips");

            // The loop does not stop at the first match. If two Tips elements carry the Power
            // Schemes key, the later one's text is what stays on the labels.
            for (int i = 0; i < xnList.Count; i++)
            {
                // The key must be the first attribute. Item returns null past the end of the
                // collection, so an element with no attributes throws here. A matching element
                // with fewer than three attributes throws on the reads below.
                if (xnList.Item(i).Attributes.Item(0).InnerText == "Power Schemes")
                {
                    Informations.Text = @"" + xnList.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = @"" + xnList.Item(i).Attributes.Item(2).InnerText + "";

                    tipFound = "1";
                }
            }

            // Fallback: with no matching tip, Informations takes the Remover element's first
            // attribute value. Informations_Text takes its attribute at index 2, whereas the leave
            // handler reads index 1 of the same element.
            if (tipFound == "0")
            {
                xnList = doc.GetElementsByTagName("Remover");

                for (int i = 0; i < xnList.Count; i++)
                {
                     // This compares the attribute's name, not its value, so any Remover element
                     // whose first attribute is called Informations qualifies. Each one overwrites
                     // the labels, and the last one remains.
                     if (xnList.Item(i).Attributes.Item(0).Name == "Informations")
                     {
                         Informations.Text = @"" + xnList.Item(i).Attributes.Item(0).InnerText + "";
                         Informations_Text.Text = @"" + xnList.Item(i).Attributes.Item(2).InnerText + "";
                     }
                }
            }
        }

        /// <summary>
        /// Restores the default pair from the Remover element: attribute 0 goes to Informations and
        /// attribute 1 to Informations_Text. If no such element exists, the labels keep whatever
        /// the hover put there.
        /// </summary>
        private void Remover_Panel_Unattended_PowerScheme_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList xnList = null;

            xnList = null;

             XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;

            doc.Load(@"" + File_Language + "");

            xnList = doc.GetElementsByTagName("Remover");

            for (int i = 0; i < xnList.Count; i++)
            {
                if (xnList.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = @"" + xnList.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = @"" + xnList.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Uses the same two-stage lookup as the Power Schemes hover, keyed on Protect your PC. The
        /// == test is exact and case-sensitive, so a file spelling it Protect Your PC falls through
        /// to the Remover text.
        /// </summary>
        private void Remover_Panel_Unattended_ProtectyourPC_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList xnList = null;

            string tipFound = "0";

            xnList = null;

            tipFound = "0";

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;

            doc.Load(@"" + File_Language + "");

            xnList = doc.GetElementsByTagName("Tips");

            for (int i = 0; i < xnList.Count; i++)
            {
                // The key text sits in the first attribute's value, so renaming that attribute in
                // the XML has no effect; reordering it does.
                if (xnList.Item(i).Attributes.Item(0).InnerText == "Protect your PC")
                {
                    Informations.Text = @"" + xnList.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = @"" + xnList.Item(i).Attributes.Item(2).InnerText + "";

                    tipFound = "1";
                }
            }

            if (tipFound == "0")
            {
                xnList = doc.GetElementsByTagName("Remover");

                for (int i = 0; i < xnList.Count; i++)
                {
                    // This fallback reads three attributes of the Remover element, so it needs at
                    // least three, while the leave reset needs only two.
                    if (xnList.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + xnList.Item(i).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = @"" + xnList.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Parses the language file again instead of caching it, so an edited file is picked up on
        /// the next leave. A Remover element with a single attribute throws when index 1 is read.
        /// </summary>
        private void Remover_Panel_Unattended_ProtectyourPC_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList xnList = null;

            xnList = null;

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;

            doc.Load(@"" + File_Language + "");

            xnList = doc.GetElementsByTagName("Remover");

            for (int i = 0; i < xnList.Count; i++)
            {
                if (xnList.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = @"" + xnList.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = @"" + xnList.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Keyed on Screen Resolution. Example: with Tips elements for Power Schemes and Screen
        /// Resolution, the loop skips the first, fills the labels from the second and sets tipFound
        /// to "1". The Remover lookup is then skipped.
        /// </summary>
        private void Remover_Panel_Unattended_ScreenResolution_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList xnList = null;

            string tipFound = "0";

            xnList = null;

            tipFound = "0";

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;

            doc.Load(@"" + File_Language + "");

            xnList = doc.GetElementsByTagName("Tips");

            for (int i = 0; i < xnList.Count; i++)
            {
                // Only the value is compared, so surrounding spaces in the file's key, such as "
                // Screen Resolution", prevent a match.
                if (xnList.Item(i).Attributes.Item(0).InnerText == "Screen Resolution")
                {
                    Informations.Text = @"" + xnList.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = @"" + xnList.Item(i).Attributes.Item(2).InnerText + "";

                    tipFound = "1";
                }
            }

            if (tipFound == "0")
            {
                xnList = doc.GetElementsByTagName("Remover");

                for (int i = 0; i < xnList.Count; i++)
                {
                    if (xnList.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + xnList.Item(i).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = @"" + xnList.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Resets the labels after the Screen Resolution panel. Every leave handler in this region
        /// has the same body, so a change to the default text layout in the XML affects all of them
        /// alike.
        /// </summary>
        private void Remover_Panel_Unattended_ScreenResolution_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList xnList = null;

            xnList = null;

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;

            doc.Load(@"" + File_Language + "");

            xnList = doc.GetElementsByTagName("Remover");

            for (int i = 0; i < xnList.Count; i++)
            {
                if (xnList.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = @"" + xnList.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = @"" + xnList.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Keyed on Text Size (DPI), parentheses included. The XML value must contain exactly these
        /// characters for the tip to appear.
        /// </summary>
        private void Remover_Panel_Unattended_DPI_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList xnList = null;

            string tipFound = "0";

            xnList = null;

            tipFound = "0";

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;

            doc.Load(@"" + File_Language + "");

            xnList = doc.GetElementsByTagName("Tips");

            for (int i = 0; i < xnList.Count; i++)
            {
                // A near miss such as Text Size DPI leaves tipFound at "0", and the panel then
                // shows the Remover default title.
                if (xnList.Item(i).Attributes.Item(0).InnerText == "Text Size (DPI)")
                {
                    Informations.Text = @"" + xnList.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = @"" + xnList.Item(i).Attributes.Item(2).InnerText + "";

                    tipFound = "1";
                }
            }

            if (tipFound == "0")
            {
                xnList = doc.GetElementsByTagName("Remover");

                for (int i = 0; i < xnList.Count; i++)
                {
                    if (xnList.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + xnList.Item(i).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = @"" + xnList.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Never looks at Tips, so what it restores comes only from the Remover element, whichever
        /// tip was showing before.
        /// </summary>
        private void Remover_Panel_Unattended_DPI_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList xnList = null;

            xnList = null;

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;

            doc.Load(@"" + File_Language + "");

            xnList = doc.GetElementsByTagName("Remover");

            for (int i = 0; i < xnList.Count; i++)
            {
                if (xnList.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = @"" + xnList.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = @"" + xnList.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Keyed on Time Zone. The match is whole-string equality, so a Tips element keyed Time
        /// Zone Disable Auto Daylight does not match here, and the two time zone panels keep
        /// separate text.
        /// </summary>
        private void Remover_Panel_Unattended_TimeZone_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList xnList = null;

            string tipFound = "0";

            xnList = null;

            tipFound = "0";

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;

            doc.Load(@"" + File_Language + "");

            xnList = doc.GetElementsByTagName("Tips");

            for (int i = 0; i < xnList.Count; i++)
            {
                if (xnList.Item(i).Attributes.Item(0).InnerText == "Time Zone")
                {
                    Informations.Text = @"" + xnList.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = @"" + xnList.Item(i).Attributes.Item(2).InnerText + "";

                    tipFound = "1";
                }
            }

            if (tipFound == "0")
            {
                xnList = doc.GetElementsByTagName("Remover");

                for (int i = 0; i < xnList.Count; i++)
                {
                    if (xnList.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + xnList.Item(i).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = @"" + xnList.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Returns the labels to the Remover default when the pointer leaves the Time Zone panel.
        /// If several Remover elements start with an Informations attribute, the last one in
        /// document order is what remains.
        /// </summary>
        private void Remover_Panel_Unattended_TimeZone_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList xnList = null;

            xnList = null;

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;

            doc.Load(@"" + File_Language + "");

            xnList = doc.GetElementsByTagName("Remover");

            for (int i = 0; i < xnList.Count; i++)
            {
                if (xnList.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = @"" + xnList.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = @"" + xnList.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Keyed on Time Zone Disable Auto Daylight. The key string, not the handler's name, is
        /// what must exist in the language file.
        /// </summary>
        private void Remover_Panel_Unattended_TimeZoneDisabelAutoDaylight_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList xnList = null;

            string tipFound = "0";

            xnList = null;

            tipFound = "0";

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;

            doc.Load(@"" + File_Language + "");

            xnList = doc.GetElementsByTagName("Tips");

            for (int i = 0; i < xnList.Count; i++)
            {
                // The full phrase must match. The element keyed plain Time Zone is visited here
                // too, but it fails this test and changes nothing.
                if (xnList.Item(i).Attributes.Item(0).InnerText == "Time Zone Disable Auto Daylight")
                {
                    Informations.Text = @"" + xnList.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = @"" + xnList.Item(i).Attributes.Item(2).InnerText + "";

                    tipFound = "1";
                }
            }

            if (tipFound == "0")
            {
                xnList = doc.GetElementsByTagName("Remover");

                for (int i = 0; i < xnList.Count; i++)
                {
                    if (xnList.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + xnList.Item(i).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = @"" + xnList.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Reads index 1 for Informations_Text, where the hover fallback reads index 2. Moving the
        /// mouse on and off a panel with no tip can therefore show two different body texts from
        /// one element.
        /// </summary>
        private void Remover_Panel_Unattended_TimeZoneDisabelAutoDaylight_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList xnList = null;

            xnList = null;

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;

            doc.Load(@"" + File_Language + "");

            xnList = doc.GetElementsByTagName("Remover");

            for (int i = 0; i < xnList.Count; i++)
            {
                if (xnList.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = @"" + xnList.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = @"" + xnList.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Keyed on Turn Off Computer Sleep. Both label writes happen inside the loop, so a
        /// matching element that throws on its third attribute leaves Informations already updated
        /// and Informations_Text unchanged.
        /// </summary>
        private void Remover_Panel_Unattended_TurnOffComputerSleep_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList xnList = null;

            string tipFound = "0";

            xnList = null;

            tipFound = "0";

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;

            doc.Load(@"" + File_Language + "");

            xnList = doc.GetElementsByTagName("Tips");

            for (int i = 0; i < xnList.Count; i++)
            {
                // Any attributes after the third on a matching element are ignored.
                if (xnList.Item(i).Attributes.Item(0).InnerText == "Turn Off Computer Sleep")
                {
                    Informations.Text = @"" + xnList.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = @"" + xnList.Item(i).Attributes.Item(2).InnerText + "";

                    tipFound = "1";
                }
            }

            if (tipFound == "0")
            {
                xnList = doc.GetElementsByTagName("Remover");

                for (int i = 0; i < xnList.Count; i++)
                {
                    if (xnList.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + xnList.Item(i).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = @"" + xnList.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Uses neither sender nor e, so its result does not depend on which control raised
        /// MouseLeave.
        /// </summary>
        private void Remover_Panel_Unattended_TurnOffComputerSleep_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList xnList = null;

            xnList = null;

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;

            doc.Load(@"" + File_Language + "");

            xnList = doc.GetElementsByTagName("Remover");

            for (int i = 0; i < xnList.Count; i++)
            {
                if (xnList.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = @"" + xnList.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = @"" + xnList.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Keyed on Turn Off Display. A language file lacking this tip shows the Remover default
        /// title, with that element's attribute at index 2 as the body text.
        /// </summary>
        private void Remover_Panel_Unattended_TurnOffDisplay_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList xnList = null;

            string tipFound = "0";

            xnList = null;

            tipFound = "0";

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;

            doc.Load(@"" + File_Language + "");

            xnList = doc.GetElementsByTagName("Tips");

            for (int i = 0; i < xnList.Count; i++)
            {
                // A match sets tipFound to "1", so the default text is not loaded after a tip has
                // been shown.
                if (xnList.Item(i).Attributes.Item(0).InnerText == "Turn Off Display")
                {
                    Informations.Text = @"" + xnList.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = @"" + xnList.Item(i).Attributes.Item(2).InnerText + "";

                    tipFound = "1";
                }
            }

            if (tipFound == "0")
            {
                xnList = doc.GetElementsByTagName("Remover");

                for (int i = 0; i < xnList.Count; i++)
                {
                    if (xnList.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + xnList.Item(i).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = @"" + xnList.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// File_Language is read at call time, so after the field changes, the next leave shows the
        /// default text from the newly named file.
        /// </summary>
        private void Remover_Panel_Unattended_TurnOffDisplay_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList xnList = null;

            xnList = null;

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;

            doc.Load(@"" + File_Language + "");

            xnList = doc.GetElementsByTagName("Remover");

            for (int i = 0; i < xnList.Count; i++)
            {
                if (xnList.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = @"" + xnList.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = @"" + xnList.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Keyed on Turn Off Hard Disk Drive, not on the abbreviation in the handler name. A
        /// matching Tips element must carry the key, a title and a body as its first three
        /// attributes.
        /// </summary>
        private void Remover_Panel_Unattended_TurnOffHDD_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList xnList = null;

            string tipFound = "0";

            xnList = null;

            tipFound = "0";

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;

            doc.Load(@"" + File_Language + "");

            xnList = doc.GetElementsByTagName("Tips");

            for (int i = 0; i < xnList.Count; i++)
            {
                // Only this exact phrase matches; a file entry keyed Turn Off HDD would fall
                // through to the Remover default.
                if (xnList.Item(i).Attributes.Item(0).InnerText == "Turn Off Hard Disk Drive")
                {
                    Informations.Text = @"" + xnList.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = @"" + xnList.Item(i).Attributes.Item(2).InnerText + "";

                    tipFound = "1";
                }
            }

            if (tipFound == "0")
            {
                xnList = doc.GetElementsByTagName("Remover");

                for (int i = 0; i < xnList.Count; i++)
                {
                    if (xnList.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + xnList.Item(i).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = @"" + xnList.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the default text from scratch, independent of whether the preceding hover found
        /// a Turn Off Hard Disk Drive tip.
        /// </summary>
        private void Remover_Panel_Unattended_TurnOffHDD_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList xnList = null;

            xnList = null;

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;

            doc.Load(@"" + File_Language + "");

            xnList = doc.GetElementsByTagName("Remover");

            for (int i = 0; i < xnList.Count; i++)
            {
                if (xnList.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = @"" + xnList.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = @"" + xnList.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Keyed on WinSXS DISM Cleanup. Equality is exact, so the key WinSXS DISM Cleanup
        /// (ResetBase) never matches here even though it starts with the same text.
        /// </summary>
        private void Remover_Panel_Unattended_WinsxsDismCleanup_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList xnList = null;

            string tipFound = "0";

            xnList = null;

            tipFound = "0";

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;

            doc.Load(@"" + File_Language + "");

            xnList = doc.GetElementsByTagName("Tips");

            for (int i = 0; i < xnList.Count; i++)
            {
                if (xnList.Item(i).Attributes.Item(0).InnerText == "WinSXS DISM Cleanup")
                {
                    Informations.Text = @"" + xnList.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = @"" + xnList.Item(i).Attributes.Item(2).InnerText + "";

                    tipFound = "1";
                }
            }

            if (tipFound == "0")
            {
                xnList = doc.GetElementsByTagName("Remover");

                for (int i = 0; i < xnList.Count; i++)
                {
                    if (xnList.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + xnList.Item(i).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = @"" + xnList.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Restores the Remover defaults after the plain DISM cleanup panel, reading attributes 0
        /// and 1 of the matching element.
        /// </summary>
        private void Remover_Panel_Unattended_WinsxsDismCleanup_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList xnList = null;

            xnList = null;

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;

            doc.Load(@"" + File_Language + "");

            xnList = doc.GetElementsByTagName("Remover");

            for (int i = 0; i < xnList.Count; i++)
            {
                if (xnList.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = @"" + xnList.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = @"" + xnList.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Keyed on WinSXS DISM Cleanup (ResetBase). The plain WinSXS DISM Cleanup tip never
        /// satisfies this test, so each of the two cleanup panels needs its own Tips element.
        /// </summary>
        private void Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList xnList = null;

            string tipFound = "0";

            xnList = null;

            tipFound = "0";

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;

            doc.Load(@"" + File_Language + "");

            xnList = doc.GetElementsByTagName("Tips");

            for (int i = 0; i < xnList.Count; i++)
            {
                // The check is case-sensitive, so WinSxS written in a different case in the file
                // does not match.
                if (xnList.Item(i).Attributes.Item(0).InnerText == "WinSXS DISM Cleanup (ResetBase)")
                {
                    Informations.Text = @"" + xnList.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = @"" + xnList.Item(i).Attributes.Item(2).InnerText + "";

                    tipFound = "1";
                }
            }

            if (tipFound == "0")
            {
                xnList = doc.GetElementsByTagName("Remover");

                for (int i = 0; i < xnList.Count; i++)
                {
                    if (xnList.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + xnList.Item(i).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = @"" + xnList.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Shares its body with the other leave handlers, so the ResetBase panel returns to the
        /// same default text as every other panel.
        /// </summary>
        private void Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList xnList = null;

            xnList = null;

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;

            doc.Load(@"" + File_Language + "");

            xnList = doc.GetElementsByTagName("Remover");

            for (int i = 0; i < xnList.Count; i++)
            {
                if (xnList.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = @"" + xnList.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = @"" + xnList.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Keyed on Administrator Account. It reloads the whole language file before the lookup, so
        /// each hover costs one full parse.
        /// </summary>
        private void Remover_Panel_Unattended_AdministratorAccount_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList xnList = null;

            string tipFound = "0";

            xnList = null;

            tipFound = "0";

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;

            doc.Load(@"" + File_Language + "");

            xnList = doc.GetElementsByTagName("Tips");

            for (int i = 0; i < xnList.Count; i++)
            {
                // Administrator Password is a separate key and does not match here, because the
                // comparison covers the whole string.
                if (xnList.Item(i).Attributes.Item(0).InnerText == "Administrator Account")
                {
                    Informations.Text = @"" + xnList.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = @"" + xnList.Item(i).Attributes.Item(2).InnerText + "";

                    tipFound = "1";
                }
            }

            if (tipFound == "0")
            {
                xnList = doc.GetElementsByTagName("Remover");

                for (int i = 0; i < xnList.Count; i++)
                {
                    if (xnList.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + xnList.Item(i).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = @"" + xnList.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Puts the Remover default back after the Administrator Account panel. A Remover element
        /// with no attributes throws on the name test.
        /// </summary>
        private void Remover_Panel_Unattended_AdministratorAccount_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList xnList = null;

            xnList = null;

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;

            doc.Load(@"" + File_Language + "");

            xnList = doc.GetElementsByTagName("Remover");

            for (int i = 0; i < xnList.Count; i++)
            {
                if (xnList.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = @"" + xnList.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = @"" + xnList.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Keyed on Administrator Password. Its text comes from a matching Tips element when one
        /// exists and from the Remover default otherwise.
        /// </summary>
        private void Remover_Panel_Unattended_AdministratorPassword_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList xnList = null;

            string tipFound = "0";

            xnList = null;

            tipFound = "0";

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;

            doc.Load(@"" + File_Language + "");

            xnList = doc.GetElementsByTagName("Tips");

            for (int i = 0; i < xnList.Count; i++)
            {
                // If the file holds this key more than once, the text of the last such Tips
                // element is what the labels show.
                if (xnList.Item(i).Attributes.Item(0).InnerText == "Administrator Password")
                {
                    Informations.Text = @"" + xnList.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = @"" + xnList.Item(i).Attributes.Item(2).InnerText + "";

                    tipFound = "1";
                }
            }

            if (tipFound == "0")
            {
                xnList = doc.GetElementsByTagName("Remover");

                for (int i = 0; i < xnList.Count; i++)
                {
                    if (xnList.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + xnList.Item(i).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = @"" + xnList.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Restores the same default pair as every other leave handler, using attributes 0 and 1 of
        /// the Remover element.
        /// </summary>
        private void Remover_Panel_Unattended_AdministratorPassword_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList xnList = null;

            xnList = null;

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;

            doc.Load(@"" + File_Language + "");

            xnList = doc.GetElementsByTagName("Remover");

            for (int i = 0; i < xnList.Count; i++)
            {
                if (xnList.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = @"" + xnList.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = @"" + xnList.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }

        #endregion
    }
}
