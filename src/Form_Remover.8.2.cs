/*
 * Shows context help for the Appearance controls of the Remover panel and for the remover tree,
 * and switches a group of customization controls on or off. Each hover handler reloads the
 * language XML named by File_Language and looks for a Tips element whose first attribute equals a
 * fixed key. It copies that element's second and third attributes into Informations and
 * Informations_Text. When no tip matches, it falls back to the Remover element whose first
 * attribute is named Informations, and each leave handler restores that default text. No state is
 * kept between events: every handler reads the file again.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
//===============================
using Microsoft.Win32;
namespace BelraTro
{    
    public partial class Form_Remover : Form
    {
        //==========================================================
        void Remover_Panel_Appearance_ModernUIColor_MouseHover(Object sender, EventArgs e)
        {
            // XD and Nodel start as null and are reassigned before use. The one loaded document
            // serves both the Tips search and the Remover fallback, so the file is parsed once per
            // hover.
            Int32 Info; String XL_State; XmlNodeList Nodel; XmlDocument XD;
            XD = null; Nodel = null;
            // XL_State is a string flag: "0" means no tip has matched yet and "1" means one has.
            // Only "0" lets the fallback below run.
            XL_State = "0";
            // =============================================================
            XD = new XmlDocument();
            // With the resolver cleared, loading does not fetch external resources such as a
            // referenced DTD, so only the language file itself is read.
            XD.XmlResolver = null;
            // The language file is parsed on every hover. A missing or malformed file throws here,
            // and nothing in this handler catches it.
            XD.Load(@""+ File_Language + @"");
            // GetElementsByTagName searches the whole document, so Tips elements count wherever
            // they are nested.
            Nodel = XD.GetElementsByTagName("Tips");
            // The loop does not stop at a match. If two Tips elements share the key, both are
            // applied in document order and the later one's text is what remains shown.
            for (Info = 0; Info < Nodel.Count; Info += 1)
                if (Nodel.Item(Info).Attributes.Item(0).InnerText == "Modern UI Color (Background)")
                {
                    // Attributes are read by position, not by name: the first is the key, the
                    // second the title, the third the body. Reordering them in the XML changes
                    // what is shown. A matching tip with fewer than three attributes makes Item
                    // return null, and this line or the next throws.
                    Informations.Text = "" + Nodel.Item(Info).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + Nodel.Item(Info).Attributes.Item(2).InnerText + "";
                    // The flag only records that some tip matched; it neither ends the loop nor
                    // remembers which element it was.
                    XL_State = "1";
                }
            // Without a matching tip the panel shows the general Remover text instead. If no
            // Remover element qualifies either, both labels keep whatever they showed before this
            // hover.
            if(XL_State == "0")
            {
                Nodel = XD.GetElementsByTagName("Remover");
                // Any number of Remover elements may exist. Only those whose first attribute is
                // named Informations are used, and the last such element in document order decides
                // the final text.
                for (Info = 0; Info < Nodel.Count; Info += 1)
                    if (Nodel.Item(Info).Attributes.Item(0).Name == "Informations")
                    {
                        // Here the match is on the attribute's name, not its value. The value of
                        // that Informations attribute becomes the title, while the body comes from
                        // the element's third attribute.
                        Informations.Text = "" + Nodel.Item(Info).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + Nodel.Item(Info).Attributes.Item(2).InnerText + "";
                    }
            }
        }
        //==========================================================
        void Remover_Panel_Appearance_ModernUIColor_MouseLeave(Object sender, EventArgs e)
        {
            // Restores the default Remover text when the pointer leaves the background color
            // control, replacing whatever the hover handler wrote.
            Int32 Info; XmlNodeList Nodel; XmlDocument XD;
            Nodel = null;
            // =============================================================
            XD = new XmlDocument();
            XD.XmlResolver = null;
            // Reloading on each leave means changes to the language file appear on the next event
            // without restarting, at the cost of one parse per event.
            XD.Load(@""+ File_Language + @"");
            Nodel = XD.GetElementsByTagName("Remover");
            for (Info = 0; Info < Nodel.Count; Info += 1)
                if (Nodel.Item(Info).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + Nodel.Item(Info).Attributes.Item(0).InnerText + "";
                    // The hover fallback takes the body from the third attribute, but leave takes
                    // it from the second. The same Remover element can therefore supply different
                    // body text in the two cases.
                    Informations_Text.Text = "" + Nodel.Item(Info).Attributes.Item(1).InnerText + "";
                }
        }
        //==========================================================
        void Remover_Panel_Appearance_ModernUIColorHighlight_MouseHover(Object sender, EventArgs e)
        {
            // Same lookup as the background hover, keyed on "Modern UI Color (Accent)". The key
            // must equal the first Tips attribute exactly, including case and spacing.
            Int32 Info; String XL_State; XmlNodeList Nodel; XmlDocument XD;
            XD = null; Nodel = null;
            XL_State = "0";
            // =============================================================
            XD = new XmlDocument();
            XD.XmlResolver = null;
            XD.Load(@""+ File_Language + @"");
            Nodel = XD.GetElementsByTagName("Tips");
            for (Info = 0; Info < Nodel.Count; Info += 1)
                if (Nodel.Item(Info).Attributes.Item(0).InnerText == "Modern UI Color (Accent)")
                {
                    // Example: for a Tips element whose attributes are, in order, the key "Modern
                    // UI Color (Accent)", a title and a body, Informations receives the title and
                    // Informations_Text the body.
                    Informations.Text = "" + Nodel.Item(Info).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + Nodel.Item(Info).Attributes.Item(2).InnerText + "";
                    XL_State = "1";
                }
            // The flag also stays "0" when the file has no Tips elements at all, so an empty Tips
            // list leads straight to the fallback.
            if(XL_State == "0")
            {
                Nodel = XD.GetElementsByTagName("Remover");
                for (Info = 0; Info < Nodel.Count; Info += 1)
                    if (Nodel.Item(Info).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + Nodel.Item(Info).Attributes.Item(0).InnerText + "";
                        // The title is the value of the Informations attribute itself, so the
                        // default title needs no separate attribute on the Remover element.
                        Informations_Text.Text = "" + Nodel.Item(Info).Attributes.Item(2).InnerText + "";
                    }
            }
        }
        //==========================================================
        void Remover_Panel_Appearance_ModernUIColorHighlight_MouseLeave(Object sender, EventArgs e)
        {
            // Resets both labels once the pointer leaves the accent control. The default Remover
            // element is found the same way as in the hover fallback.
            Int32 Info; XmlNodeList Nodel; XmlDocument XD;
            Nodel = null;
            // =============================================================
            XD = new XmlDocument();
            XD.XmlResolver = null;
            XD.Load(@"" + File_Language + @"");
            Nodel = XD.GetElementsByTagName("Remover");
            for (Info = 0; Info < Nodel.Count; Info += 1)
                if (Nodel.Item(Info).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + Nodel.Item(Info).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + Nodel.Item(Info).Attributes.Item(1).InnerText + "";
                }
        }
        //==========================================================
        void Remover_Panel_Appearance_ModernUIColorLogin_MouseHover(Object sender, EventArgs e)
        {
            // Tip for the login color control, keyed on "Modern UI Color (Login)". Like the other
            // hover handlers, it writes to the same two shared labels.
            Int32 Info; String XL_State; XmlNodeList Nodel; XmlDocument XD;
            XD = null; Nodel = null;
            XL_State = "0";
            // =============================================================
            XD = new XmlDocument();
            XD.XmlResolver = null;
            // The empty strings around File_Language add nothing, so the path is exactly the
            // field's current value.
            XD.Load(@"" + File_Language + @"");
            Nodel = XD.GetElementsByTagName("Tips");
            for (Info = 0; Info < Nodel.Count; Info += 1)
                if (Nodel.Item(Info).Attributes.Item(0).InnerText == "Modern UI Color (Login)")
                {
                    Informations.Text = "" + Nodel.Item(Info).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + Nodel.Item(Info).Attributes.Item(2).InnerText + "";
                    XL_State = "1";
                }
            if(XL_State == "0")
            {
                Nodel = XD.GetElementsByTagName("Remover");
                for (Info = 0; Info < Nodel.Count; Info += 1)
                    if (Nodel.Item(Info).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + Nodel.Item(Info).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + Nodel.Item(Info).Attributes.Item(2).InnerText + "";
                    }
            }
        }
        //==========================================================
        void Remover_Panel_Appearance_ModernUIColorLogin_MouseLeave(Object sender, EventArgs e)
        {
            // Puts the default Remover title and second-attribute body back after the login color
            // control loses the pointer.
            Int32 Info; XmlNodeList Nodel; XmlDocument XD;
            Nodel = null;
            // =============================================================
            XD = new XmlDocument();
            XD.XmlResolver = null;
            XD.Load(@"" + File_Language + @"");
            Nodel = XD.GetElementsByTagName("Remover");
            for (Info = 0; Info < Nodel.Count; Info += 1)
                if (Nodel.Item(Info).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + Nodel.Item(Info).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + Nodel.Item(Info).Attributes.Item(1).InnerText + "";
                }
        }
        //==========================================================
        void Remover_Panel_Appearance_WindowsTheme_MouseHover(Object sender, EventArgs e)
        {
            // Tip for the Windows theme control, keyed on "Windows Theme". A Tips element keyed
            // "Windows Theme " with a trailing space would not match.
            Int32 Info; String XL_State; XmlNodeList Nodel; XmlDocument XD;
            XD = null; Nodel = null;
            XL_State = "0";
            // =============================================================
            XD = new XmlDocument();
            XD.XmlResolver = null;
            XD.Load(@"" + File_Language + @"");
            Nodel = XD.GetElementsByTagName("Tips");
            for (Info = 0; Info < Nodel.Count; Info += 1)
                if (Nodel.Item(Info).Attributes.Item(0).InnerText == "Windows Theme")
                {
                    Informations.Text = "" + Nodel.Item(Info).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + Nodel.Item(Info).Attributes.Item(2).InnerText + "";
                    // Setting the flag inside the loop, not after it, is what suppresses the
                    // fallback. A match anywhere in the Tips list is enough.
                    XL_State = "1";
                }
            if(XL_State == "0")
            {
                Nodel = XD.GetElementsByTagName("Remover");
                for (Info = 0; Info < Nodel.Count; Info += 1)
                    if (Nodel.Item(Info).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + Nodel.Item(Info).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + Nodel.Item(Info).Attributes.Item(2).InnerText + "";
                    }
            }
        }
        //==========================================================
        void Remover_Panel_Appearance_WindowsTheme_MouseLeave(Object sender, EventArgs e)
        {
            // Restores the default text after the Windows theme control loses the pointer. It uses
            // the same lookup as every other leave handler.
            Int32 Info; XmlNodeList Nodel; XmlDocument XD;
            Nodel = null;
            // =============================================================
            XD = new XmlDocument();
            XD.XmlResolver = null;
            XD.Load(@"" + File_Language + @"");
            Nodel = XD.GetElementsByTagName("Remover");
            for (Info = 0; Info < Nodel.Count; Info += 1)
                if (Nodel.Item(Info).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + Nodel.Item(Info).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + Nodel.Item(Info).Attributes.Item(1).InnerText + "";
                }
        }
        //==========================================================
        void Remover_Panel_Appearance_ActivateVariousCustomizations_Check_CheckedChanged(Object sender, EventArgs e)
        {
            // Enables or disables five label and checkbox pairs together, so the dependent options
            // can be changed only while the activation box is ticked. Two separate ifs test
            // opposite values of the same property, so exactly one of the blocks runs per event.
            if(Remover_Panel_Appearance_ActivateVariousCustomizations_Check.Checked == true)
            {
                Remover_Panel_Appearance_ControlPanelView.Enabled = true;
                Remover_Panel_Appearance_ControlPanelView_Check.Enabled = true;
                Remover_Panel_Appearance_MouseSensitivity.Enabled = true;
                Remover_Panel_Appearance_MouseSensitivity_Check.Enabled = true;
                Remover_Panel_Appearance_OpenFilesClick.Enabled = true;
                Remover_Panel_Appearance_OpenFilesClick_Check.Enabled = true;
                Remover_Panel_Appearance_TaskbarPosition.Enabled = true;
                Remover_Panel_Appearance_TaskbarPosition_Check.Enabled = true;
                Remover_Panel_Appearance_TaskbarSize.Enabled = true;
                Remover_Panel_Appearance_TaskbarSize_Check.Enabled = true;
            }
            // Disabling changes only whether each dependent checkbox can be used; its Checked
            // value stays as it was and is still readable.
            if(Remover_Panel_Appearance_ActivateVariousCustomizations_Check.Checked == false)
            {
                Remover_Panel_Appearance_ControlPanelView.Enabled = false;
                Remover_Panel_Appearance_ControlPanelView_Check.Enabled = false;
                Remover_Panel_Appearance_MouseSensitivity.Enabled = false;
                Remover_Panel_Appearance_MouseSensitivity_Check.Enabled = false;
                Remover_Panel_Appearance_OpenFilesClick.Enabled = false;
                Remover_Panel_Appearance_OpenFilesClick_Check.Enabled = false;
                Remover_Panel_Appearance_TaskbarPosition.Enabled = false;
                Remover_Panel_Appearance_TaskbarPosition_Check.Enabled = false;
                Remover_Panel_Appearance_TaskbarSize.Enabled = false;
                Remover_Panel_Appearance_TaskbarSize_Check.Enabled = false;
            }
        }
        //==========================================================
        void Remover_Panel_Appearance_ActivateVariousCustomizations_Check_Paint(Object sender, PaintEventArgs e)
        {
            // Draws a switch picture over the checkbox: the ON image while checked, the OFF image
            // otherwise, stretched to 72 by 50 pixels at the top-left corner. The paths are taken
            // from the text of the Options_Folders_ON and Options_Folders_OFF controls. The image
            // is opened and disposed within each paint, so the file is not held open between
            // repaints.
            if(Remover_Panel_Appearance_ActivateVariousCustomizations_Check.Checked == true)
                if(File.Exists(@""+ Options_Folders_ON.Text +@""))
                    using (Image Img = Image.FromFile(@""+ Options_Folders_ON.Text +@""))
                        e.Graphics.DrawImage(Img, 0, 0, 72, 50);
            // A path that does not exist simply skips drawing. A file that exists but is not a
            // readable image passes the Exists check and makes FromFile throw during painting.
            if(Remover_Panel_Appearance_ActivateVariousCustomizations_Check.Checked == false)
                if(File.Exists(@""+ Options_Folders_OFF.Text +@""))
                    using (Image Img = Image.FromFile(@""+ Options_Folders_OFF.Text +@""))
                        e.Graphics.DrawImage(Img, 0, 0, 72, 50);
        }
        //==========================================================
        void Remover_Panel_Appearance_ActivateVariousCustomizations_MouseHover(Object sender, EventArgs e)
        {
            // Tip for the activation control, keyed on "Activate Various Customizations". It works
            // independently of the checkbox's state, so the text is the same whether it is checked
            // or not.
            Int32 Info; String XL_State; XmlNodeList Nodel; XmlDocument XD;
            XD = null; Nodel = null;
            XL_State = "0";
            // =============================================================
            XD = new XmlDocument();
            XD.XmlResolver = null;
            XD.Load(@"" + File_Language + @"");
            Nodel = XD.GetElementsByTagName("Tips");
            for (Info = 0; Info < Nodel.Count; Info += 1)
                if (Nodel.Item(Info).Attributes.Item(0).InnerText == "Activate Various Customizations")
                {
                    Informations.Text = "" + Nodel.Item(Info).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + Nodel.Item(Info).Attributes.Item(2).InnerText + "";
                    XL_State = "1";
                }
            if(XL_State == "0")
            {
                Nodel = XD.GetElementsByTagName("Remover");
                for (Info = 0; Info < Nodel.Count; Info += 1)
                    if (Nodel.Item(Info).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + Nodel.Item(Info).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + Nodel.Item(Info).Attributes.Item(2).InnerText + "";
                    }
            }
        }
        //==========================================================
        void Remover_Panel_Appearance_ActivateVariousCustomizations_MouseLeave(Object sender, EventArgs e)
        {
            // Restores the default Remover text when the pointer leaves the activation control.
            Int32 Info;  XmlNodeList Nodel; XmlDocument XD;
            Nodel = null;
            // =============================================================
            XD = new XmlDocument();
            XD.XmlResolver = null;
            XD.Load(@"" + File_Language + @"");
            Nodel = XD.GetElementsByTagName("Remover");
            for (Info = 0; Info < Nodel.Count; Info += 1)
                if (Nodel.Item(Info).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + Nodel.Item(Info).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + Nodel.Item(Info).Attributes.Item(1).InnerText + "";
                }
        }
        //==========================================================
        void Remover_Panel_Appearance_ControlPanelView_MouseHover(Object sender, EventArgs e)
        {
            // Tip for the Control Panel view option, keyed on "Control Panel View". The hover
            // works even while the control is disabled only if the platform still raises the
            // event; the lookup itself does not check Enabled.
            Int32 Info; String XL_State; XmlNodeList Nodel; XmlDocument XD;
            XD = null; Nodel = null;
            XL_State = "0";
            // =============================================================
            XD = new XmlDocument();
            XD.XmlResolver = null;
            XD.Load(@"" + File_Language + @"");
            Nodel = XD.GetElementsByTagName("Tips");
            for (Info = 0; Info < Nodel.Count; Info += 1)
                if (Nodel.Item(Info).Attributes.Item(0).InnerText == "Control Panel View")
                {
                    Informations.Text = "" + Nodel.Item(Info).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + Nodel.Item(Info).Attributes.Item(2).InnerText + "";
                    XL_State = "1";
                }
            if(XL_State == "0")
            {
                Nodel = XD.GetElementsByTagName("Remover");
                for (Info = 0; Info < Nodel.Count; Info += 1)
                    if (Nodel.Item(Info).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + Nodel.Item(Info).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + Nodel.Item(Info).Attributes.Item(2).InnerText + "";
                    }
            }
        }
        //==========================================================
        void Remover_Panel_Appearance_ControlPanelView_MouseLeave(Object sender, EventArgs e)
        {
            // Puts the default text back after the Control Panel view option loses the pointer.
            Int32 Info; XmlNodeList Nodel; XmlDocument XD;
            Nodel = null;
            // =============================================================
            XD = new XmlDocument();
            XD.XmlResolver = null;
            XD.Load(@"" + File_Language + @"");
            Nodel = XD.GetElementsByTagName("Remover");
            for (Info = 0; Info < Nodel.Count; Info += 1)
                if (Nodel.Item(Info).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + Nodel.Item(Info).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + Nodel.Item(Info).Attributes.Item(1).InnerText + "";
                }
        }
        //==========================================================
        void Remover_Panel_Appearance_MouseSensitivity_MouseHover(Object sender, EventArgs e)
        {
            // Tip for the mouse sensitivity option. The key "Mouse - Sensitivity" has a space on
            // each side of the hyphen, and the Tips attribute must contain exactly that to match.
            Int32 Info; String XL_State; XmlNodeList Nodel; XmlDocument XD;
            XD = null; Nodel = null;
            XL_State = "0";
            // =============================================================
            XD = new XmlDocument();
            XD.XmlResolver = null;
            XD.Load(@"" + File_Language + @"");
            Nodel = XD.GetElementsByTagName("Tips");
            for (Info = 0; Info < Nodel.Count; Info += 1)
                if (Nodel.Item(Info).Attributes.Item(0).InnerText == "Mouse - Sensitivity")
                {
                    Informations.Text = "" + Nodel.Item(Info).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + Nodel.Item(Info).Attributes.Item(2).InnerText + "";
                    XL_State = "1";
                }
            if(XL_State == "0")
            {
                Nodel = XD.GetElementsByTagName("Remover");
                for (Info = 0; Info < Nodel.Count; Info += 1)
                    if (Nodel.Item(Info).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + Nodel.Item(Info).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + Nodel.Item(Info).Attributes.Item(2).InnerText + "";
                    }
            }
        }
        //==========================================================
        void Remover_Panel_Appearance_MouseSensitivity_MouseLeave(Object sender, EventArgs e)
        {
            // Default text again once the sensitivity option is left.
            Int32 Info; XmlNodeList Nodel; XmlDocument XD;
            Nodel = null;
            // =============================================================
            XD = new XmlDocument();
            XD.XmlResolver = null;
            XD.Load(@"" + File_Language + @"");
            Nodel = XD.GetElementsByTagName("Remover");
            for (Info = 0; Info < Nodel.Count; Info += 1)
                if (Nodel.Item(Info).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + Nodel.Item(Info).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + Nodel.Item(Info).Attributes.Item(1).InnerText + "";
                }
        }
        //==========================================================
        void Remover_Panel_Appearance_OpenFilesClick_MouseHover(Object sender, EventArgs e)
        {
            // Tip for the open-files-by-click option, keyed on "Open Files Click". As elsewhere,
            // the second attribute fills the title and the third the body.
            Int32 Info; String XL_State; XmlNodeList Nodel; XmlDocument XD;
            XD = null; Nodel = null;
            XL_State = "0";
            // =============================================================
            XD = new XmlDocument();
            XD.XmlResolver = null;
            XD.Load(@"" + File_Language + @"");
            Nodel = XD.GetElementsByTagName("Tips");
            for (Info = 0; Info < Nodel.Count; Info += 1)
                if (Nodel.Item(Info).Attributes.Item(0).InnerText == "Open Files Click")
                {
                    Informations.Text = "" + Nodel.Item(Info).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + Nodel.Item(Info).Attributes.Item(2).InnerText + "";
                    XL_State = "1";
                }
            if(XL_State == "0")
            {
                Nodel = XD.GetElementsByTagName("Remover");
                for (Info = 0; Info < Nodel.Count; Info += 1)
                    if (Nodel.Item(Info).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + Nodel.Item(Info).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + Nodel.Item(Info).Attributes.Item(2).InnerText + "";
                    }
            }
        }
        //==========================================================
        void Remover_Panel_Appearance_OpenFilesClick_MouseLeave(Object sender, EventArgs e)
        {
            // Restores the default Remover text after the open-files option loses the pointer.
            Int32 Info; XmlNodeList Nodel; XmlDocument XD;
            Nodel = null;
            // =============================================================
            XD = new XmlDocument();
            XD.XmlResolver = null;
            XD.Load(@"" + File_Language + @"");
            Nodel = XD.GetElementsByTagName("Remover");
            for (Info = 0; Info < Nodel.Count; Info += 1)
                if (Nodel.Item(Info).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + Nodel.Item(Info).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + Nodel.Item(Info).Attributes.Item(1).InnerText + "";
                }
        }
        //==========================================================
        void Remover_Panel_Appearance_TaskbarPosition_MouseHover(Object sender, EventArgs e)
        {
            // Tip for the taskbar position option, keyed on "Taskbar Position".
            Int32 Info; String XL_State; XmlNodeList Nodel; XmlDocument XD;
            XD = null; Nodel = null;
            XL_State = "0";
            // =============================================================
            XD = new XmlDocument();
            XD.XmlResolver = null;
            XD.Load(@"" + File_Language + @"");
            Nodel = XD.GetElementsByTagName("Tips");
            for (Info = 0; Info < Nodel.Count; Info += 1)
                if (Nodel.Item(Info).Attributes.Item(0).InnerText == "Taskbar Position")
                {
                    Informations.Text = "" + Nodel.Item(Info).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + Nodel.Item(Info).Attributes.Item(2).InnerText + "";
                    XL_State = "1";
                }
            if(XL_State == "0")
            {
                Nodel = XD.GetElementsByTagName("Remover");
                for (Info = 0; Info < Nodel.Count; Info += 1)
                    if (Nodel.Item(Info).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + Nodel.Item(Info).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + Nodel.Item(Info).Attributes.Item(2).InnerText + "";
                    }
            }
        }
        //==========================================================
        void Remover_Panel_Appearance_TaskbarPosition_MouseLeave(Object sender, EventArgs e)
        {
            // Default text once the taskbar position option is left.
            Int32 Info; XmlNodeList Nodel; XmlDocument XD;
            Nodel = null;
            // =============================================================
            XD = new XmlDocument();
            XD.XmlResolver = null;
            XD.Load(@"" + File_Language + @"");
            Nodel = XD.GetElementsByTagName("Remover");
            for (Info = 0; Info < Nodel.Count; Info += 1)
                if (Nodel.Item(Info).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + Nodel.Item(Info).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + Nodel.Item(Info).Attributes.Item(1).InnerText + "";
                }
        }
        //==========================================================
        void Remover_Panel_Appearance_TaskbarSize_MouseHover(Object sender, EventArgs e)
        {
            // Tip for the taskbar size option, keyed on "Taskbar Size". Unlike the tree handler
            // below, only an exact match counts here, so "Taskbar Size (Small)" would not match.
            Int32 Info; String XL_State; XmlNodeList Nodel; XmlDocument XD;
            XD = null; Nodel = null;
            XL_State = "0";
            // =============================================================
            XD = new XmlDocument();
            XD.XmlResolver = null;
            XD.Load(@"" + File_Language + @"");
            Nodel = XD.GetElementsByTagName("Tips");
            for (Info = 0; Info < Nodel.Count; Info += 1)
                if (Nodel.Item(Info).Attributes.Item(0).InnerText == "Taskbar Size")
                {
                    Informations.Text = "" + Nodel.Item(Info).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + Nodel.Item(Info).Attributes.Item(2).InnerText + "";
                    XL_State = "1";
                }
            if(XL_State == "0")
            {
                Nodel = XD.GetElementsByTagName("Remover");
                for (Info = 0; Info < Nodel.Count; Info += 1)
                    if (Nodel.Item(Info).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + Nodel.Item(Info).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + Nodel.Item(Info).Attributes.Item(2).InnerText + "";
                    }
            }
        }
        //==========================================================
        void Remover_Panel_Appearance_TaskbarSize_MouseLeave(Object sender, EventArgs e)
        {
            // Restores the default Remover text after the taskbar size option loses the pointer.
            Int32 Info; XmlNodeList Nodel; XmlDocument XD;
            Nodel = null;
            // =============================================================
            XD = new XmlDocument();
            XD.XmlResolver = null;
            XD.Load(@"" + File_Language + @"");
            Nodel = XD.GetElementsByTagName("Remover");
            for (Info = 0; Info < Nodel.Count; Info += 1)
                if (Nodel.Item(Info).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + Nodel.Item(Info).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + Nodel.Item(Info).Attributes.Item(1).InnerText + "";
                }
        }
        //==========================================================
        void Remover_NodeMouseHover(Object sender, TreeNodeMouseHoverEventArgs e)
        {
            // Shows the tip for the tree node under the pointer, using the same loaded document
            // for the tip search and the fallback. Unlike the Appearance handlers, a key matches
            // more loosely, as the next comment describes.
            Int32 Info; String XL_State; XmlNodeList Nodel; XmlDocument XD;
            XD = null; Nodel = null;
            XL_State = "0";
            // =============================================================
            XD = new XmlDocument();
            XD.XmlResolver = null;
            XD.Load(@"" + File_Language + @"");
            // A key matches when it equals the node text, or when the node text starts with the
            // key followed by " (". For example, a node labelled "Taskbar Size (Small)" matches
            // the key "Taskbar Size", while "Taskbar Sizes" matches neither test.
            Nodel = XD.GetElementsByTagName("Tips");
            for (Info = 0; Info < Nodel.Count; Info += 1)
                if (e.Node.Text == "" + Nodel.Item(Info).Attributes.Item(0).InnerText + "" || e.Node.Text.StartsWith("" + Nodel.Item(Info).Attributes.Item(0).InnerText + " ("))
                    if(Nodel.Item(Info).Attributes.Item(0).InnerText != "")
                    {
                        // Reaching this point requires a non-empty key. With an empty key, the
                        // equality test would match nodes with empty text and the prefix test any
                        // node beginning with " (", so blank keys are kept from supplying a tip.
                        Informations.Text = "" + Nodel.Item(Info).Attributes.Item(1).InnerText + "";
                        Informations_Text.Text = "" + Nodel.Item(Info).Attributes.Item(2).InnerText + "";
                        XL_State = "1";
                    }
            // Nodes with no matching tip show the general Remover text, the same fallback the
            // Appearance hover handlers use.
            if(XL_State == "0")
            {
                Nodel = XD.GetElementsByTagName("Remover");
                for (Info = 0; Info < Nodel.Count; Info += 1)
                    if (Nodel.Item(Info).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + Nodel.Item(Info).Attributes.Item(0).InnerText + "";
                        // As in the Appearance hover fallback, the body here comes from the third
                        // attribute of the Remover element.
                        Informations_Text.Text = "" + Nodel.Item(Info).Attributes.Item(2).InnerText + "";
                    }
            }
        }
        //==========================================================
        void Remover_NodeMouseClick(Object sender, TreeNodeMouseClickEventArgs e)
        {
        }
        //==========================================================
    }
}
