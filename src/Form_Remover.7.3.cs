/*
 * Event handlers for a Windows Forms form that fill two text controls, Informations and
 * Informations_Text, with localized help text as the pointer moves over entries of an appearance
 * panel. Each handler reloads the XML file named by the File_Language field on every call, so no
 * parsed document is kept on the form between events. Hover handlers look for a Tips element whose
 * first attribute value equals a fixed key and show that element's second and third attribute
 * values; if none matches, they fall back to the Remover element's text. Most leave handlers write
 * the Remover element's first and second attribute values back, so a hover followed by a leave
 * returns the controls to that text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Media;
using System.Xml;
namespace BelraTro
{
    ///<summary>
/// Modern UI Windows Reducer.
    ///</summary>
    public partial class Form_Remover : Form
    {
        ///<summary>
/// Reference Panel_Appearance.MouseLink.MouseLeave
        ///</summary>
        private void Remover_Panel_Appearance_MouseLink_MouseLeave(Object sender, System.EventArgs e)
        {
            // Resets the two help controls to the Remover text. The language file is parsed afresh
            // on every call, so a missing or malformed file raises its exception from inside this
            // event handler, and edits to the file take effect on the next event without a
            // restart.
            XmlDocument Language;
            int i;
            Language = new XmlDocument();
            // With no resolver set, Load does not fetch external DTDs or entities that the
            // language file might reference.
            Language.XmlResolver = null;
            // Concatenating with empty literals leaves the path as it is; Load reads the file
            // named by the File_Language field.
            Language.Load(@"" + File_Language + "");
            // GetElementsByTagName returns every Remover element at any depth, in document order,
            // matched by exact, case-sensitive name.
            XmlNodeList List_XML = Language.GetElementsByTagName("Remover");
            for (i = 0; i < List_XML.Count; i++)
            {
                // Only the attribute's name is tested, not its value: an element qualifies when
                // its first attribute is literally called Informations. For an element with no
                // attributes, Item(0) returns null and reading Name throws. The loop does not stop
                // at a match, so if several Remover elements qualify, the last one's text stays on
                // screen.
                if (List_XML.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    // Position decides which value goes where, not attribute names: for <Remover
                    // Informations="A" x="B" y="C"/>, the title control gets A here and the body
                    // control gets B on the next line.
                    Informations.Text = @"" + List_XML.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = @"" + List_XML.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }
        ///<summary>
/// Reference Panel_Appearance.MouseMove.MouseHover
        ///</summary>
        private void Remover_Panel_Appearance_MouseMove_MouseHover(Object sender, System.EventArgs e)
        {
            // Shows the tip keyed "Cursor - Move", or Remover text if the file has no such tip.
            // Detecter is a string flag that starts at "0" and becomes "1" once a matching Tips
            // element is found; it decides whether the fallback runs.
            XmlDocument Language;
            int i;
            String Detecter = null;
            Language = new XmlDocument();
            Language.XmlResolver = null;
            Detecter = "0";
            Language.Load(@"" + File_Language + "");
            // Tips elements are matched by the value of their first attribute, whatever that
            // attribute is called. The second and third attribute values become the title and body
            // text.
            XmlNodeList List_XML_Tips = Language.GetElementsByTagName("Tips");
            for (i = 0; i < List_XML_Tips.Count; i++)
            {
                // The == comparison is ordinal and case-sensitive, so the key in the file must
                // match exactly, including the spaces around the hyphen. If two Tips elements
                // carry the key, both are applied in turn and the later one's text remains.
                if (List_XML_Tips.Item(i).Attributes.Item(0).InnerText == @"Cursor - Move")
                {
                    Informations.Text = @"" + List_XML_Tips.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = @"" + List_XML_Tips.Item(i).Attributes.Item(2).InnerText + "";
                    // Recording the match keeps the fallback below from overwriting the tip just
                    // shown.
                    Detecter = "1";
                }
            }
            // Reached only when no Tips element carried the key, which includes a file with no
            // Tips elements at all.
            if (Detecter == "0")
            {
                XmlNodeList List_XML = Language.GetElementsByTagName("Remover");
                for (i = 0; i < List_XML.Count; i++)
                {
                    if (List_XML.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + List_XML.Item(i).Attributes.Item(0).InnerText + "";
                        // The fallback body text comes from the third attribute of the Remover
                        // element, while the leave handlers take the second. A Remover element
                        // used here therefore needs at least three attributes, or Item(2) returns
                        // null and reading InnerText throws.
                        Informations_Text.Text = @"" + List_XML.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }
        ///<summary>
/// Reference Panel_Appearance.MouseMove.MouseLeave
        ///</summary>
        private void Remover_Panel_Appearance_MouseMove_MouseLeave(Object sender, System.EventArgs e)
        {
            // Restores the Remover title and body after the pointer leaves the Move entry,
            // replacing whatever the matching hover handler displayed. It repeats the same
            // load-and-scan steps as the MouseLink leave handler, so a change to the Remover
            // element's layout has to be made in every copy.
            XmlDocument Language;
            int i;
            Language = new XmlDocument();
            Language.XmlResolver = null;
            Language.Load(@"" + File_Language + "");
            XmlNodeList List_XML = Language.GetElementsByTagName("Remover");
            for (i = 0; i < List_XML.Count; i++)
            {
                // A Remover element whose first attribute has a different name is skipped. If none
                // qualifies, the controls keep the text the hover handler left.
                if (List_XML.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = @"" + List_XML.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = @"" + List_XML.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }
        ///<summary>
/// Reference Panel_Appearance.MousePen.MouseHover
        ///</summary>
        private void Remover_Panel_Appearance_MousePen_MouseHover(Object sender, System.EventArgs e)
        {
            // Looks up the Tips element keyed "Cursor - Pen"; the flow matches the Move hover
            // handler and differs only in the key string.
            XmlDocument Language;
            int i;
            String Detecter = null;
            Language = new XmlDocument();
            Language.XmlResolver = null;
            Detecter = "0";
            Language.Load(@"" + File_Language + "");
            XmlNodeList List_XML_Tips = Language.GetElementsByTagName("Tips");
            for (i = 0; i < List_XML_Tips.Count; i++)
            {
                // The key must appear exactly as written as a Tips element's first attribute
                // value. For example, <Tips k="Cursor - Pen" t="Title" b="Body"/> sets the title
                // control to Title and the body control to Body.
                if (List_XML_Tips.Item(i).Attributes.Item(0).InnerText == @"Cursor - Pen")
                {
                    Informations.Text = @"" + List_XML_Tips.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = @"" + List_XML_Tips.Item(i).Attributes.Item(2).InnerText + "";
                    // Once the flag is "1" it never returns to "0" within this call, so later Tips
                    // elements that don't match cannot trigger the fallback.
                    Detecter = "1";
                }
            }
            // With no Pen tip, Remover text is shown instead of leaving the previous text in
            // place.
            if (Detecter == "0")
            {
                XmlNodeList List_XML = Language.GetElementsByTagName("Remover");
                for (i = 0; i < List_XML.Count; i++)
                {
                    if (List_XML.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + List_XML.Item(i).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = @"" + List_XML.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }
        ///<summary>
/// Reference Panel_Appearance.MousePen.MouseLeave
        ///</summary>
        private void Remover_Panel_Appearance_MousePen_MouseLeave(Object sender, System.EventArgs e)
        {
            // Clears the Pen tip by reloading the file and writing the Remover element's first and
            // second attribute values back into the two controls.
            XmlDocument Language;
            int i;
            Language = new XmlDocument();
            Language.XmlResolver = null;
            Language.Load(@"" + File_Language + "");
            XmlNodeList List_XML = Language.GetElementsByTagName("Remover");
            for (i = 0; i < List_XML.Count; i++)
            {
                // If no Remover element qualifies, neither control is written, and the Pen tip
                // stays visible after the pointer leaves.
                if (List_XML.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = @"" + List_XML.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = @"" + List_XML.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }
        ///<summary>
/// Reference Panel_Appearance.MouseResizeDiagonal1.MouseHover
        ///</summary>
        private void Remover_Panel_Appearance_MouseResizeDiagonal1_MouseHover(Object sender, System.EventArgs e)
        {
            // Shows the tip keyed "Cursor - Resize Diagonal 1". Each call builds a new XmlDocument
            // that is no longer referenced once the method returns; nothing is cached on the form.
            XmlDocument Language;
            int i;
            String Detecter = null;
            Language = new XmlDocument();
            Language.XmlResolver = null;
            Detecter = "0";
            Language.Load(@"" + File_Language + "");
            XmlNodeList List_XML_Tips = Language.GetElementsByTagName("Tips");
            for (i = 0; i < List_XML_Tips.Count; i++)
            {
                // The trailing digit is part of the key, so a Tips element keyed "Cursor - Resize
                // Diagonal 2" does not match here.
                if (List_XML_Tips.Item(i).Attributes.Item(0).InnerText == @"Cursor - Resize Diagonal 1")
                {
                    Informations.Text = @"" + List_XML_Tips.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = @"" + List_XML_Tips.Item(i).Attributes.Item(2).InnerText + "";
                    Detecter = "1";
                }
            }
            // The fallback runs after the whole Tips list has been scanned, so a match anywhere in
            // the file suppresses it.
            if (Detecter == "0")
            {
                XmlNodeList List_XML = Language.GetElementsByTagName("Remover");
                for (i = 0; i < List_XML.Count; i++)
                {
                    if (List_XML.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + List_XML.Item(i).Attributes.Item(0).InnerText + "";
                        // As in the other hover fallbacks, the body text comes from the Remover
                        // element's third attribute.
                        Informations_Text.Text = @"" + List_XML.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }
        ///<summary>
/// Reference Panel_Appearance.MouseResizeDiagonal1.MouseLeave
        ///</summary>
        private void Remover_Panel_Appearance_MouseResizeDiagonal1_MouseLeave(Object sender, System.EventArgs e)
        {
            // Returns the controls to the Remover text when the pointer leaves the Diagonal 1
            // entry.
            XmlDocument Language;
            int i;
            Language = new XmlDocument();
            Language.XmlResolver = null;
            Language.Load(@"" + File_Language + "");
            XmlNodeList List_XML = Language.GetElementsByTagName("Remover");
            for (i = 0; i < List_XML.Count; i++)
            {
                // This test reads Name rather than InnerText, unlike the Tips lookups, which
                // compare attribute values.
                if (List_XML.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = @"" + List_XML.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = @"" + List_XML.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }
        ///<summary>
/// Reference Panel_Appearance.MouseResizeDiagonal2.MouseHover
        ///</summary>
        private void Remover_Panel_Appearance_MouseResizeDiagonal2_MouseHover(Object sender, System.EventArgs e)
        {
            // Shows the tip keyed "Cursor - Resize Diagonal 2", otherwise the Remover fallback
            // text.
            XmlDocument Language;
            int i;
            String Detecter = null;
            Language = new XmlDocument();
            Language.XmlResolver = null;
            Detecter = "0";
            Language.Load(@"" + File_Language + "");
            XmlNodeList List_XML_Tips = Language.GetElementsByTagName("Tips");
            // The loop never breaks, so every Tips element is visited even after a match, and the
            // work grows with the number of Tips elements in the file.
            for (i = 0; i < List_XML_Tips.Count; i++)
            {
                if (List_XML_Tips.Item(i).Attributes.Item(0).InnerText == @"Cursor - Resize Diagonal 2")
                {
                    Informations.Text = @"" + List_XML_Tips.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = @"" + List_XML_Tips.Item(i).Attributes.Item(2).InnerText + "";
                    Detecter = "1";
                }
            }
            // The fallback re-queries the already loaded document; the file is not read a second
            // time.
            if (Detecter == "0")
            {
                XmlNodeList List_XML = Language.GetElementsByTagName("Remover");
                for (i = 0; i < List_XML.Count; i++)
                {
                    if (List_XML.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + List_XML.Item(i).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = @"" + List_XML.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }
        ///<summary>
/// Reference Panel_Appearance.MouseResizeDiagonal2.MouseLeave
        ///</summary>
        private void Remover_Panel_Appearance_MouseResizeDiagonal2_MouseLeave(Object sender, System.EventArgs e)
        {
            // Restores the Remover text after the Diagonal 2 entry. Nothing here catches
            // exceptions, so a failure in Load or a missing attribute propagates out of the event
            // handler.
            XmlDocument Language;
            int i;
            Language = new XmlDocument();
            Language.XmlResolver = null;
            Language.Load(@"" + File_Language + "");
            XmlNodeList List_XML = Language.GetElementsByTagName("Remover");
            for (i = 0; i < List_XML.Count; i++)
            {
                if (List_XML.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = @"" + List_XML.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = @"" + List_XML.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }
        ///<summary>
/// Reference Panel_Appearance.MouseResizeHorizontal.MouseHover
        ///</summary>
        private void Remover_Panel_Appearance_MouseResizeHorizontal_MouseHover(Object sender, System.EventArgs e)
        {
            // Shows the tip keyed "Cursor - Resize Horizontal", otherwise the Remover fallback
            // text.
            XmlDocument Language;
            int i;
            String Detecter = null;
            Language = new XmlDocument();
            Language.XmlResolver = null;
            Detecter = "0";
            Language.Load(@"" + File_Language + "");
            XmlNodeList List_XML_Tips = Language.GetElementsByTagName("Tips");
            for (i = 0; i < List_XML_Tips.Count; i++)
            {
                // In a file containing both <Tips a="Cursor - Resize Horizontal" .../> and a
                // qualifying Remover element, only the Tips values are shown, because the flag
                // then skips the fallback block.
                if (List_XML_Tips.Item(i).Attributes.Item(0).InnerText == @"Cursor - Resize Horizontal")
                {
                    Informations.Text = @"" + List_XML_Tips.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = @"" + List_XML_Tips.Item(i).Attributes.Item(2).InnerText + "";
                    Detecter = "1";
                }
            }
            if (Detecter == "0")
            {
                XmlNodeList List_XML = Language.GetElementsByTagName("Remover");
                for (i = 0; i < List_XML.Count; i++)
                {
                    if (List_XML.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + List_XML.Item(i).Attributes.Item(0).InnerText + "";
                        // The title comes from the first attribute's value and the body from the
                        // third.
                        Informations_Text.Text = @"" + List_XML.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }
        ///<summary>
/// Reference Panel_Appearance.MouseResizeHorizontal.MouseLeave
        ///</summary>
        private void Remover_Panel_Appearance_MouseResizeHorizontal_MouseLeave(Object sender, System.EventArgs e)
        {
            // Writes the Remover element's first and second attribute values back after the
            // pointer leaves the Horizontal entry.
            XmlDocument Language;
            int i;
            Language = new XmlDocument();
            Language.XmlResolver = null;
            Language.Load(@"" + File_Language + "");
            XmlNodeList List_XML = Language.GetElementsByTagName("Remover");
            for (i = 0; i < List_XML.Count; i++)
            {
                // A qualifying element needs at least two attributes; with only one, Item(1)
                // returns null and reading InnerText throws.
                if (List_XML.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = @"" + List_XML.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = @"" + List_XML.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }
        ///<summary>
/// Reference Panel_Appearance.MouseResizeVertical.MouseHover
        ///</summary>
        private void Remover_Panel_Appearance_MouseResizeVertical_MouseHover(Object sender, System.EventArgs e)
        {
            // Shows the tip keyed "Cursor - Resize Vertical", otherwise the Remover fallback text.
            XmlDocument Language;
            int i;
            String Detecter = null;
            Language = new XmlDocument();
            Language.XmlResolver = null;
            Detecter = "0";
            Language.Load(@"" + File_Language + "");
            XmlNodeList List_XML_Tips = Language.GetElementsByTagName("Tips");
            for (i = 0; i < List_XML_Tips.Count; i++)
            {
                // The comparison is against the full value, so a Tips element keyed "Cursor -
                // Resize Vertical " with a trailing space does not match.
                if (List_XML_Tips.Item(i).Attributes.Item(0).InnerText == @"Cursor - Resize Vertical")
                {
                    Informations.Text = @"" + List_XML_Tips.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = @"" + List_XML_Tips.Item(i).Attributes.Item(2).InnerText + "";
                    Detecter = "1";
                }
            }
            // Skipped whenever the loop above set the flag to "1".
            if (Detecter == "0")
            {
                XmlNodeList List_XML = Language.GetElementsByTagName("Remover");
                for (i = 0; i < List_XML.Count; i++)
                {
                    if (List_XML.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + List_XML.Item(i).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = @"" + List_XML.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }
        ///<summary>
/// Reference Panel_Appearance.MouseResizeVertical.MouseLeave
        ///</summary>
        private void Remover_Panel_Appearance_MouseResizeVertical_MouseLeave(Object sender, System.EventArgs e)
        {
            // Restores the Remover text after the pointer leaves the Vertical entry, parsing the
            // language file once more.
            XmlDocument Language;
            int i;
            Language = new XmlDocument();
            Language.XmlResolver = null;
            Language.Load(@"" + File_Language + "");
            XmlNodeList List_XML = Language.GetElementsByTagName("Remover");
            for (i = 0; i < List_XML.Count; i++)
            {
                // The same Remover scan as the other leave handlers; if several elements qualify,
                // the last one in document order wins.
                if (List_XML.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = @"" + List_XML.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = @"" + List_XML.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }
        ///<summary>
/// Reference Panel_Appearance.MouseText.MouseHover
        ///</summary>
        private void Remover_Panel_Appearance_MouseText_MouseHover(Object sender, System.EventArgs e)
        {
            // Shows the tip keyed "Cursor - Text", otherwise the Remover fallback text.
            XmlDocument Language;
            int i;
            String Detecter = null;
            Language = new XmlDocument();
            Language.XmlResolver = null;
            Detecter = "0";
            Language.Load(@"" + File_Language + "");
            XmlNodeList List_XML_Tips = Language.GetElementsByTagName("Tips");
            for (i = 0; i < List_XML_Tips.Count; i++)
            {
                // Only the first attribute is compared; the second and third are read only after a
                // match, so their names in the file are not checked.
                if (List_XML_Tips.Item(i).Attributes.Item(0).InnerText == @"Cursor - Text")
                {
                    Informations.Text = @"" + List_XML_Tips.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = @"" + List_XML_Tips.Item(i).Attributes.Item(2).InnerText + "";
                    Detecter = "1";
                }
            }
            // Without a Text tip, the controls show Remover text with the third attribute as the
            // body.
            if (Detecter == "0")
            {
                XmlNodeList List_XML = Language.GetElementsByTagName("Remover");
                for (i = 0; i < List_XML.Count; i++)
                {
                    if (List_XML.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + List_XML.Item(i).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = @"" + List_XML.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }
        ///<summary>
/// Reference Panel_Appearance.MouseText.MouseLeave
        ///</summary>
        private void Remover_Panel_Appearance_MouseText_MouseLeave(Object sender, System.EventArgs e)
        {
            // Returns the controls to the Remover title and second-attribute body after the Text
            // entry.
            XmlDocument Language;
            int i;
            Language = new XmlDocument();
            Language.XmlResolver = null;
            Language.Load(@"" + File_Language + "");
            XmlNodeList List_XML = Language.GetElementsByTagName("Remover");
            for (i = 0; i < List_XML.Count; i++)
            {
                if (List_XML.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = @"" + List_XML.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = @"" + List_XML.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }
        ///<summary>
/// Reference Panel_Appearance.MouseUnavailable.MouseHover
        ///</summary>
        private void Remover_Panel_Appearance_MouseUnavailable_MouseHover(Object sender, System.EventArgs e)
        {
            // Shows the tip keyed "Cursor - Unavailable", otherwise the Remover fallback text.
            XmlDocument Language;
            int i;
            String Detecter = null;
            Language = new XmlDocument();
            Language.XmlResolver = null;
            Detecter = "0";
            Language.Load(@"" + File_Language + "");
            XmlNodeList List_XML_Tips = Language.GetElementsByTagName("Tips");
            for (i = 0; i < List_XML_Tips.Count; i++)
            {
                // A matching Tips element must have at least three attributes, or Item(2) returns
                // null and reading InnerText throws before the flag is set.
                if (List_XML_Tips.Item(i).Attributes.Item(0).InnerText == @"Cursor - Unavailable")
                {
                    Informations.Text = @"" + List_XML_Tips.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = @"" + List_XML_Tips.Item(i).Attributes.Item(2).InnerText + "";
                    Detecter = "1";
                }
            }
            // The fallback runs only when the key was absent from every Tips element.
            if (Detecter == "0")
            {
                XmlNodeList List_XML = Language.GetElementsByTagName("Remover");
                for (i = 0; i < List_XML.Count; i++)
                {
                    if (List_XML.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + List_XML.Item(i).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = @"" + List_XML.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }
        ///<summary>
/// Reference Panel_Appearance.MouseUnavailable.MouseLeave
        ///</summary>
        private void Remover_Panel_Appearance_MouseUnavailable_MouseLeave(Object sender, System.EventArgs e)
        {
            // Restores the Remover text after the pointer leaves the Unavailable entry.
            XmlDocument Language;
            int i;
            Language = new XmlDocument();
            Language.XmlResolver = null;
            Language.Load(@"" + File_Language + "");
            XmlNodeList List_XML = Language.GetElementsByTagName("Remover");
            for (i = 0; i < List_XML.Count; i++)
            {
                if (List_XML.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = @"" + List_XML.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = @"" + List_XML.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }
        ///<summary>
/// Reference Panel_Appearance.MouseUp.MouseHover
        ///</summary>
        private void Remover_Panel_Appearance_MouseUp_MouseHover(Object sender, System.EventArgs e)
        {
            // Shows the tip keyed "Cursor - Up", otherwise the Remover fallback text.
            XmlDocument Language;
            int i;
            String Detecter = null;
            Language = new XmlDocument();
            Language.XmlResolver = null;
            Detecter = "0";
            Language.Load(@"" + File_Language + "");
            XmlNodeList List_XML_Tips = Language.GetElementsByTagName("Tips");
            for (i = 0; i < List_XML_Tips.Count; i++)
            {
                // The key is matched in full, so it cannot be confused with longer keys that begin
                // the same way.
                if (List_XML_Tips.Item(i).Attributes.Item(0).InnerText == @"Cursor - Up")
                {
                    Informations.Text = @"" + List_XML_Tips.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = @"" + List_XML_Tips.Item(i).Attributes.Item(2).InnerText + "";
                    Detecter = "1";
                }
            }
            // Here the flag is the only thing that distinguishes a found tip from a missing one;
            // the controls themselves are not inspected.
            if (Detecter == "0")
            {
                XmlNodeList List_XML = Language.GetElementsByTagName("Remover");
                for (i = 0; i < List_XML.Count; i++)
                {
                    if (List_XML.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + List_XML.Item(i).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = @"" + List_XML.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }
        ///<summary>
/// Reference Panel_Appearance.MouseUp.MouseLeave
        ///</summary>
        private void Remover_Panel_Appearance_MouseUp_MouseLeave(Object sender, System.EventArgs e)
        {
            // Writes the Remover element's first and second attribute values back after the Up
            // entry.
            XmlDocument Language;
            int i;
            Language = new XmlDocument();
            Language.XmlResolver = null;
            Language.Load(@"" + File_Language + "");
            XmlNodeList List_XML = Language.GetElementsByTagName("Remover");
            for (i = 0; i < List_XML.Count; i++)
            {
                if (List_XML.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = @"" + List_XML.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = @"" + List_XML.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }
        ///<summary>
/// Reference Panel_Appearance.MouseWorking.MouseHover
        ///</summary>
        private void Remover_Panel_Appearance_MouseWorking_MouseHover(Object sender, System.EventArgs e)
        {
            // Shows the tip keyed "Cursor - Working", otherwise the Remover fallback text.
            XmlDocument Language;
            int i;
            String Detecter = null;
            Language = new XmlDocument();
            Language.XmlResolver = null;
            Detecter = "0";
            Language.Load(@"" + File_Language + "");
            XmlNodeList List_XML_Tips = Language.GetElementsByTagName("Tips");
            for (i = 0; i < List_XML_Tips.Count; i++)
            {
                // A key that differs only in letter case does not match, because the comparison is
                // case-sensitive.
                if (List_XML_Tips.Item(i).Attributes.Item(0).InnerText == @"Cursor - Working")
                {
                    Informations.Text = @"" + List_XML_Tips.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = @"" + List_XML_Tips.Item(i).Attributes.Item(2).InnerText + "";
                    Detecter = "1";
                }
            }
            // The fallback uses the same document instance loaded above, so the tip and fallback
            // text always come from one read of the file.
            if (Detecter == "0")
            {
                XmlNodeList List_XML = Language.GetElementsByTagName("Remover");
                for (i = 0; i < List_XML.Count; i++)
                {
                    if (List_XML.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + List_XML.Item(i).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = @"" + List_XML.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }
        ///<summary>
/// Reference Panel_Appearance.MouseWorking.MouseLeave
        ///</summary>
        private void Remover_Panel_Appearance_MouseWorking_MouseLeave(Object sender, System.EventArgs e)
        {
            // Restores the Remover text after the pointer leaves the Working entry.
            XmlDocument Language;
            int i;
            Language = new XmlDocument();
            Language.XmlResolver = null;
            Language.Load(@"" + File_Language + "");
            XmlNodeList List_XML = Language.GetElementsByTagName("Remover");
            for (i = 0; i < List_XML.Count; i++)
            {
                if (List_XML.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = @"" + List_XML.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = @"" + List_XML.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }
        ///<summary>
/// Reference Panel_Appearance.FileReplacer_Imageres.MouseHover
        ///</summary>
        private void Remover_Panel_Appearance_FileReplacer_Imageres_MouseHover(Object sender, System.EventArgs e)
        {
            // Shows the tip keyed "Imageres.dll", otherwise the Remover fallback text.
            XmlDocument Language;
            int i;
            String Detecter = null;
            Language = new XmlDocument();
            Language.XmlResolver = null;
            Detecter = "0";
            Language.Load(@"" + File_Language + "");
            XmlNodeList List_XML_Tips = Language.GetElementsByTagName("Tips");
            for (i = 0; i < List_XML_Tips.Count; i++)
            {
                // The key is a file name rather than a cursor label, but it is matched the same
                // way: exactly, case-sensitively, including the .dll extension.
                if (List_XML_Tips.Item(i).Attributes.Item(0).InnerText == @"Imageres.dll")
                {
                    Informations.Text = @"" + List_XML_Tips.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = @"" + List_XML_Tips.Item(i).Attributes.Item(2).InnerText + "";
                    Detecter = "1";
                }
            }
            // With no Imageres.dll tip, the Remover text is shown, with the body taken from its
            // third attribute.
            if (Detecter == "0")
            {
                XmlNodeList List_XML = Language.GetElementsByTagName("Remover");
                for (i = 0; i < List_XML.Count; i++)
                {
                    if (List_XML.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + List_XML.Item(i).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = @"" + List_XML.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }
        ///<summary>
/// Reference Panel_Appearance.FileReplacer_Imageres.MouseLeave
        ///</summary>
        private void Remover_Panel_Appearance_FileReplacer_Imageres_MouseLeave(Object sender, System.EventArgs e)
        {
            // Writes the Remover element's first and second attribute values back after the
            // pointer leaves the Imageres.dll entry.
            XmlDocument Language;
            int i;
            Language = new XmlDocument();
            Language.XmlResolver = null;
            Language.Load(@"" + File_Language + "");
            XmlNodeList List_XML = Language.GetElementsByTagName("Remover");
            for (i = 0; i < List_XML.Count; i++)
            {
                if (List_XML.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = @"" + List_XML.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = @"" + List_XML.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }
        ///<summary>
/// Reference Panel_Appearance.FileReplacer_Shell32.MouseHover
        ///</summary>
        private void Remover_Panel_Appearance_FileReplacer_Shell32_MouseHover(Object sender, System.EventArgs e)
        {
            // Shows the tip keyed "Shell32.dll", otherwise the Remover fallback text.
            XmlDocument Language;
            int i;
            String Detecter = null;
            Language = new XmlDocument();
            Language.XmlResolver = null;
            Detecter = "0";
            Language.Load(@"" + File_Language + "");
            XmlNodeList List_XML_Tips = Language.GetElementsByTagName("Tips");
            for (i = 0; i < List_XML_Tips.Count; i++)
            {
                // The key must use the same capitalization as here; a Tips element keyed
                // "shell32.dll" does not match.
                if (List_XML_Tips.Item(i).Attributes.Item(0).InnerText == @"Shell32.dll")
                {
                    Informations.Text = @"" + List_XML_Tips.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = @"" + List_XML_Tips.Item(i).Attributes.Item(2).InnerText + "";
                    Detecter = "1";
                }
            }
            if (Detecter == "0")
            {
                XmlNodeList List_XML = Language.GetElementsByTagName("Remover");
                for (i = 0; i < List_XML.Count; i++)
                {
                    if (List_XML.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + List_XML.Item(i).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = @"" + List_XML.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }
        ///<summary>
/// Reference Panel_Appearance.FileReplacer_Shell32.MouseLeave
        ///</summary>
        private void Remover_Panel_Appearance_FileReplacer_Shell32_MouseLeave(Object sender, System.EventArgs e)
        {
            // Restores the Remover text after the Shell32.dll entry, using the first and second
            // attribute values.
            XmlDocument Language;
            int i;
            Language = new XmlDocument();
            Language.XmlResolver = null;
            Language.Load(@"" + File_Language + "");
            XmlNodeList List_XML = Language.GetElementsByTagName("Remover");
            for (i = 0; i < List_XML.Count; i++)
            {
                if (List_XML.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = @"" + List_XML.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = @"" + List_XML.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }
        ///<summary>
/// Reference Panel_Appearance.ModernUIBackground.MouseLeave
        ///</summary>
        private void Remover_Panel_Appearance_ModernUIBackground_MouseLeave(Object sender, System.EventArgs e)
        {
            // Although it is a leave handler, this method runs the same Tips lookup as the hover
            // handlers, keyed "Modern UI Background". When it runs, the controls show that tip, or
            // the Remover fallback with the third attribute as body, rather than the text the
            // other leave handlers write.
            XmlDocument Language;
            int i;
            String Detecter = null;
            Language = new XmlDocument();
            Language.XmlResolver = null;
            Detecter = "0";
            Language.Load(@"" + File_Language + "");
            XmlNodeList List_XML_Tips = Language.GetElementsByTagName("Tips");
            for (i = 0; i < List_XML_Tips.Count; i++)
            {
                // The key contains spaces and no hyphen, and must match the first attribute value
                // of a Tips element exactly.
                if (List_XML_Tips.Item(i).Attributes.Item(0).InnerText == @"Modern UI Background")
                {
                    Informations.Text = @"" + List_XML_Tips.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = @"" + List_XML_Tips.Item(i).Attributes.Item(2).InnerText + "";
                    Detecter = "1";
                }
            }
            // Reached when no Tips element carries the Modern UI Background key.
            if (Detecter == "0")
            {
                XmlNodeList List_XML = Language.GetElementsByTagName("Remover");
                for (i = 0; i < List_XML.Count; i++)
                {
                    if (List_XML.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + List_XML.Item(i).Attributes.Item(0).InnerText + "";
                        // The body comes from the Remover element's third attribute, as in the
                        // other tip lookups.
                        Informations_Text.Text = @"" + List_XML.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }
    }
}
