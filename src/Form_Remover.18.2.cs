/*
 * Event handlers for the Remover form's Registry Integrator tab and Unattended panel. Checkbox
 * handlers switch groups of dependent controls on or off, and a paint handler draws an on or off
 * picture over the Registry Integrator checkbox. Mouse hover and leave handlers fill the
 * Informations and Informations_Text labels with help text from the XML file named by
 * File_Language, which each event reloads. A hover looks for a Tips element whose first
 * attribute's value equals a fixed key; when none matches it falls back to the Remover element
 * whose first attribute is named Informations, and a leave restores that element's default text.
 * Every read is by attribute position, so the order of attributes in the language file decides
 * what each label shows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
//Library
using System.IO;
using Microsoft.Win32;
using System.Xml;
using System.Diagnostics;
//Process Class
using Process = System.Diagnostics.Process;
//Namespace BelraTro
namespace BelraTro
{
    public partial class Form_Remover : Form
    {
        //Panel System - Tab Registry Integrator - Registry Integrator - Text [#PNLSRegIntgrItemTest1#]
        private void Remover_Panel_System_Tab_RegistryIntegrator_Activate_CheckedChanged(object sender, EventArgs e)
        {
            //Variables
            bool ItemStatus1 = true;
            //Panel System - Tab Registry Integrator - Registry Integrator - Text - Activate Text [#PNLSRegIntgrItemTest1P#]
            //Activated
            if (Remover_Panel_System_Tab_RegistryIntegrator_Activate.Checked == ItemStatus1)
            {
                // A checked box turns on the four Registry Integrator inputs together, and the
                // branch below turns them off together, so after this handler runs all four share
                // one Enabled state.
                Remover_Panel_System_Tab_RegistryIntegrator_Add.Enabled = true;
                Remover_Panel_System_Tab_RegistryIntegrator_Check.Enabled = true;
                Remover_Panel_System_Tab_RegistryIntegrator_Save.Enabled = true;
                Remover_Panel_System_Tab_RegistryIntegrator_Text.Enabled = true;
            }
            //Deactivated
            else if (!Remover_Panel_System_Tab_RegistryIntegrator_Activate.Checked)
            {
                // This test is the exact complement of the first, so exactly one of the two
                // branches runs on every change.
                Remover_Panel_System_Tab_RegistryIntegrator_Add.Enabled = false;
                Remover_Panel_System_Tab_RegistryIntegrator_Check.Enabled = false;
                Remover_Panel_System_Tab_RegistryIntegrator_Save.Enabled = false;
                Remover_Panel_System_Tab_RegistryIntegrator_Text.Enabled = false;
            }
        }
        //Panel System - Tab Registry Integrator - Registry Integrator - Text - Check Box - Paint [#PNLSRegIntgrItemTest1Pg#]
        private void Remover_Panel_System_Tab_RegistryIntegrator_Activate_Paint(object sender, PaintEventArgs e)
        {
            //Variables
            bool ItemStatus1 = true;
            //Activated
            if (Remover_Panel_System_Tab_RegistryIntegrator_Activate.Checked == ItemStatus1)
            {
                //Paint
                if (File.Exists(@"" + Options_Folders_ON.Text + @""))
                {
                    // Image.FromFile holds the file open until the image is disposed. The using
                    // block releases it right after drawing, so each repaint loads the file again
                    // and nothing is held between paints.
                    using (Image ImageON = Image.FromFile(@"" + Options_Folders_ON.Text + @""))
                    {
                        // The picture is drawn at the control's top-left corner and scaled to 50
                        // by 35 pixels, whatever its own size.
                        e.Graphics.DrawImage(ImageON, 000, 000, 050, 035);
                    }
                }
            }
            //Deactivated
            else if (!Remover_Panel_System_Tab_RegistryIntegrator_Activate.Checked)
            {
                //Paint
                if (File.Exists(@"" + Options_Folders_OFF.Text + @""))
                {
                    // If the path in Options_Folders_OFF names no existing file, this branch draws
                    // nothing and adds no image to the control.
                    using (Image ImageOFF = Image.FromFile(@"" + Options_Folders_OFF.Text + @""))
                    {
                        // The off picture uses the same position and 50 by 35 size as the on
                        // picture, so toggling swaps the picture without moving it.
                        e.Graphics.DrawImage(ImageOFF, 000, 000, 050, 035);
                    }
                }
            }
        }
        //Enter
        private void Remover_Panel_System_Tab_RegistryIntegrator_Activate_MouseHover(object sender, EventArgs e)
        {
            //Variables
            XmlNodeList nodeList;
            // j walks the Tips elements and i the Remover elements. Variable works as a found
            // flag: it is "0" until a Tips key matches and "1" after.
            int i;
            int j;
            XmlDocument doc = null;
            string Variable = null;
            doc = null;
            nodeList = null;
            Variable = "0";
            doc = new XmlDocument();
            // A null XmlResolver keeps the loader from fetching any external DTD or entity that
            // the language file refers to.
            doc.XmlResolver = null;
            // The file is parsed again on every hover. If it is missing or malformed, Load throws,
            // and this handler does not catch the exception.
            doc.Load(@"" + File_Language + @"");
            // GetElementsByTagName returns matching elements at any depth, in document order.
            nodeList = doc.GetElementsByTagName(@"Tips");
            for (j = 0; j < nodeList.Count; j++)
            {
                // The match is on the value of the first attribute, whatever that attribute is
                // named. Item(0) returns null for an element without attributes, so every Tips
                // element needs at least one attribute or this line throws.
                if (nodeList.Item(j).Attributes.Item(0).InnerText == @"WinReducer Registry Integrator")
                {
                    // Attribute index 1 of the matching element becomes the heading. The loop does
                    // not break on a match, so if several Tips elements share the key, the last
                    // one in the file wins.
                    Informations.Text = @"" + nodeList.Item(j).Attributes.Item(1).InnerText + @"";
                    // Index 2 is the body text for the Activate checkbox. The Add, Check and Save
                    // handlers read indexes 3, 4 and 5 of the same element, so that element needs
                    // at least three attributes here.
                    Informations_Text.Text = @"" + nodeList.Item(j).Attributes.Item(2).InnerText + @"";
                    Variable = "1";
                }
            }
            // The fallback runs only when no Tips element carried the key. Without it, the labels
            // would keep whatever text the previous control wrote.
            if (Variable == "0")
            {
                nodeList = doc.GetElementsByTagName(@"Remover");
                for (i = 0; i < nodeList.Count; i++)
                {
                    // Unlike the Tips test, this compares the first attribute's name, not its
                    // value. Any Remover element whose first attribute is called Informations
                    // qualifies, and the last such element in document order sets the labels.
                    if (nodeList.Item(i).Attributes.Item(0).Name == @"Informations")
                    {
                        Informations.Text = @"" + nodeList.Item(i).Attributes.Item(0).InnerText + @"";
                        // The hover fallback reads index 2, while the leave handlers read index 1
                        // of the same element. For a Remover element with attributes Informations,
                        // A and B, a missed hover shows B and leaving shows A.
                        Informations_Text.Text = @"" + nodeList.Item(i).Attributes.Item(2).InnerText + @"";
                    }
                }
            }
        }
        //Leave
        private void Remover_Panel_System_Tab_RegistryIntegrator_Activate_MouseLeave(object sender, EventArgs e)
        {
            //Variables
            int i;
            // Leave handlers skip the Tips lookup and go straight to the Remover defaults,
            // replacing whatever the matching hover handler wrote.
            XmlNodeList nodeList;
            XmlDocument doc = null;
            nodeList = null;
            doc = new XmlDocument();
            doc.XmlResolver = null;
            // doc is local, so nothing parsed by the hover handler is reused; the file is read
            // again here.
            doc.Load(@"" + File_Language + @"");
            nodeList = doc.GetElementsByTagName(@"Remover");
            for (i = 0; i < nodeList.Count; i++)
            {
                // When several Remover elements start with an Informations attribute, each
                // overwrites the labels in turn and the last one stays.
                if (nodeList.Item(i).Attributes.Item(0).Name == @"Informations")
                {
                    Informations.Text = @"" + nodeList.Item(i).Attributes.Item(0).InnerText + @"";
                    // Reading index 1 needs at least two attributes on the matched Remover
                    // element; with only one, Item(1) returns null and this line throws.
                    Informations_Text.Text = @"" + nodeList.Item(i).Attributes.Item(1).InnerText + @"";
                }
            }
        }
        //Panel System - Tab Registry Integrator - Registry Integrator - Add Button [#PNLSRegIntgrItemTest2#]
        //Enter
        private void Remover_Panel_System_Tab_RegistryIntegrator_Add_MouseHover(object sender, EventArgs e)
        {
            //Variables
            XmlNodeList nodeList;
            // The flow matches the Activate hover handler; only the attribute index for the body
            // text differs.
            int i;
            int j;
            XmlDocument doc = null;
            string Variable = null;
            doc = null;
            nodeList = null;
            // The flag is reset on each call, so a match during an earlier hover never suppresses
            // this hover's fallback.
            Variable = "0";
            doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(@"" + File_Language + @"");
            nodeList = doc.GetElementsByTagName(@"Tips");
            for (j = 0; j < nodeList.Count; j++)
            {
                // All four Registry Integrator controls share one Tips key. They differ only in
                // which attribute supplies the body text.
                if (nodeList.Item(j).Attributes.Item(0).InnerText == @"WinReducer Registry Integrator")
                {
                    Informations.Text = @"" + nodeList.Item(j).Attributes.Item(1).InnerText + @"";
                    // Index 3 is the fourth attribute of the matching element. If that element has
                    // only three attributes, Item(3) returns null and reading InnerText throws.
                    Informations_Text.Text = @"" + nodeList.Item(j).Attributes.Item(3).InnerText + @"";
                    Variable = "1";
                }
            }
            if (Variable == "0")
            {
                // Reached only when Variable is still "0" after scanning every Tips element.
                nodeList = doc.GetElementsByTagName(@"Remover");
                for (i = 0; i < nodeList.Count; i++)
                {
                    if (nodeList.Item(i).Attributes.Item(0).Name == @"Informations")
                    {
                        Informations.Text = @"" + nodeList.Item(i).Attributes.Item(0).InnerText + @"";
                        // The same fallback as the other hover handlers: the heading comes from
                        // index 0 and the body from index 2.
                        Informations_Text.Text = @"" + nodeList.Item(i).Attributes.Item(2).InnerText + @"";
                    }
                }
            }
        }
        //Leave
        private void Remover_Panel_System_Tab_RegistryIntegrator_Add_MouseLeave(object sender, EventArgs e)
        {
            //Variables
            int i;
            XmlNodeList nodeList;
            XmlDocument doc = null;
            nodeList = null;
            doc = new XmlDocument();
            doc.XmlResolver = null;
            // The language file is read again for each leave, so edits to it show on the next
            // mouse event.
            doc.Load(@"" + File_Language + @"");
            nodeList = doc.GetElementsByTagName(@"Remover");
            for (i = 0; i < nodeList.Count; i++)
            {
                if (nodeList.Item(i).Attributes.Item(0).Name == @"Informations")
                {
                    Informations.Text = @"" + nodeList.Item(i).Attributes.Item(0).InnerText + @"";
                    // Writing both labels restores the panel's general help and hides the Add
                    // button's tip.
                    Informations_Text.Text = @"" + nodeList.Item(i).Attributes.Item(1).InnerText + @"";
                }
            }
        }
        //Panel System - Tab Registry Integrator - Registry Integrator - Check Button [#PNLSRegIntgrItemTest3#]
        //Enter
        private void Remover_Panel_System_Tab_RegistryIntegrator_Check_MouseHover(object sender, EventArgs e)
        {
            //Variables
            XmlNodeList nodeList;
            // The hover pattern repeats for the Check button with its own body index.
            int i;
            int j;
            XmlDocument doc = null;
            string Variable = null;
            doc = null;
            nodeList = null;
            Variable = "0";
            doc = new XmlDocument();
            doc.XmlResolver = null;
            // A failure here propagates out of the event handler, just as in the other hover
            // handlers.
            doc.Load(@"" + File_Language + @"");
            nodeList = doc.GetElementsByTagName(@"Tips");
            for (j = 0; j < nodeList.Count; j++)
            {
                // This key is the same string the Activate, Add and Save hovers test.
                if (nodeList.Item(j).Attributes.Item(0).InnerText == @"WinReducer Registry Integrator")
                {
                    Informations.Text = @"" + nodeList.Item(j).Attributes.Item(1).InnerText + @"";
                    // Index 4 is the fifth attribute, so the shared Registry Integrator Tips
                    // element needs at least five attributes for this control.
                    Informations_Text.Text = @"" + nodeList.Item(j).Attributes.Item(4).InnerText + @"";
                    Variable = "1";
                }
            }
            // "0" means the Tips scan found nothing, for example when the language file has no
            // Registry Integrator entry.
            if (Variable == "0")
            {
                nodeList = doc.GetElementsByTagName(@"Remover");
                for (i = 0; i < nodeList.Count; i++)
                {
                    if (nodeList.Item(i).Attributes.Item(0).Name == @"Informations")
                    {
                        Informations.Text = @"" + nodeList.Item(i).Attributes.Item(0).InnerText + @"";
                        // The fallback body again comes from index 2, unlike the index 1 that the
                        // leave handler below uses.
                        Informations_Text.Text = @"" + nodeList.Item(i).Attributes.Item(2).InnerText + @"";
                    }
                }
            }
        }
        //Leave
        private void Remover_Panel_System_Tab_RegistryIntegrator_Check_MouseLeave(object sender, EventArgs e)
        {
            //Variables
            int i;
            XmlNodeList nodeList;
            XmlDocument doc = null;
            nodeList = null;
            doc = new XmlDocument();
            doc.XmlResolver = null;
            // Each leave parses the whole file just to reset two labels.
            doc.Load(@"" + File_Language + @"");
            nodeList = doc.GetElementsByTagName(@"Remover");
            for (i = 0; i < nodeList.Count; i++)
            {
                if (nodeList.Item(i).Attributes.Item(0).Name == @"Informations")
                {
                    Informations.Text = @"" + nodeList.Item(i).Attributes.Item(0).InnerText + @"";
                    // The last qualifying Remover element supplies the restored body text.
                    Informations_Text.Text = @"" + nodeList.Item(i).Attributes.Item(1).InnerText + @"";
                }
            }
        }
        //Panel System - Tab Registry Integrator - Registry Integrator - Save Button [#PNLSRegIntgrItemTest4#]
        //Enter
        private void Remover_Panel_System_Tab_RegistryIntegrator_Save_MouseHover(object sender, EventArgs e)
        {
            //Variables
            XmlNodeList nodeList;
            // The hover pattern repeats for the Save button.
            int i;
            int j;
            XmlDocument doc = null;
            string Variable = null;
            doc = null;
            nodeList = null;
            Variable = "0";
            doc = new XmlDocument();
            doc.XmlResolver = null;
            // If File_Language does not point to a readable XML file, Load throws before any label
            // changes.
            doc.Load(@"" + File_Language + @"");
            nodeList = doc.GetElementsByTagName(@"Tips");
            for (j = 0; j < nodeList.Count; j++)
            {
                // Matching compares whole strings exactly, so a key that differs only in letter
                // case or spacing falls through to the fallback.
                if (nodeList.Item(j).Attributes.Item(0).InnerText == @"WinReducer Registry Integrator")
                {
                    Informations.Text = @"" + nodeList.Item(j).Attributes.Item(1).InnerText + @"";
                    // Index 5 is the highest any handler reads from the shared Tips element. With
                    // six attributes, indexes 0 to 5, all four Registry Integrator hovers succeed.
                    Informations_Text.Text = @"" + nodeList.Item(j).Attributes.Item(5).InnerText + @"";
                    Variable = "1";
                }
            }
            // The fallback is skipped once any Tips element matched, even if that element is
            // followed by others.
            if (Variable == "0")
            {
                nodeList = doc.GetElementsByTagName(@"Remover");
                for (i = 0; i < nodeList.Count; i++)
                {
                    if (nodeList.Item(i).Attributes.Item(0).Name == @"Informations")
                    {
                        Informations.Text = @"" + nodeList.Item(i).Attributes.Item(0).InnerText + @"";
                        // The heading and body come from the same Remover element, indexes 0 and
                        // 2.
                        Informations_Text.Text = @"" + nodeList.Item(i).Attributes.Item(2).InnerText + @"";
                    }
                }
            }
        }
        //Leave
        private void Remover_Panel_System_Tab_RegistryIntegrator_Save_MouseLeave(object sender, EventArgs e)
        {
            //Variables
            int i;
            XmlNodeList nodeList;
            XmlDocument doc = null;
            nodeList = null;
            doc = new XmlDocument();
            doc.XmlResolver = null;
            // As in every leave handler, there is no caching: each call creates and loads a new
            // XmlDocument.
            doc.Load(@"" + File_Language + @"");
            nodeList = doc.GetElementsByTagName(@"Remover");
            for (i = 0; i < nodeList.Count; i++)
            {
                if (nodeList.Item(i).Attributes.Item(0).Name == @"Informations")
                {
                    Informations.Text = @"" + nodeList.Item(i).Attributes.Item(0).InnerText + @"";
                    // After this runs, the labels match what the other leave handlers restore,
                    // whichever control was hovered.
                    Informations_Text.Text = @"" + nodeList.Item(i).Attributes.Item(1).InnerText + @"";
                }
            }
        }
        //Panel Unattended - Unattended - Text [#PNLUnattndTest1#]
        private void Remover_Panel_Unattended_Activated_Check_CheckedChanged(object sender, EventArgs e)
        {
            //Variables
            bool ItemStatus1 = true;
            // i and nodeList are used only when the box becomes checked, to find the confirmation
            // message.
            int i;
            XmlNodeList nodeList = null;
            //Panel Unattended - Unattended - Text - Activated Check Box [#PNLUnattndTest1C#]
            //Activated
            if (Remover_Panel_Unattended_Activated_Check.Checked == ItemStatus1)
            {
                //XmlDocument
                XmlDocument doc = new XmlDocument();
                // The language file is read only on activation; unchecking touches no XML.
                doc.XmlResolver = null;
                doc.Load(@"" + File_Language + @"");
                //Warning
                nodeList = doc.GetElementsByTagName(@"Remover");
                for (i = 0; i < nodeList.Count; i++)
                {
                    if (nodeList.Item(i).Attributes.Item(0).Name == @"Activate")
                    {
                        // Attribute 1 is the message body, and attribute 0, the Activate attribute
                        // itself, is the caption. MessageBox.Show is modal, so the controls below
                        // are enabled only after the user closes the dialog.
                        MessageBox.Show(@"" + nodeList.Item(i).Attributes.Item(1).InnerText + @"", @"" + nodeList.Item(i).Attributes.Item(0).InnerText + @"", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                // Each option appears as a pair of controls, usually one with a _Check or _Text
                // suffix and one without, and both are switched together.
                Remover_Panel_Unattended_AcceptEULA_Check.Enabled = true;
                Remover_Panel_Unattended_AcceptEULA.Enabled = true;
                Remover_Panel_Unattended_ComputerName_Text.Enabled = true;
                Remover_Panel_Unattended_ComputerName.Enabled = true;
                Remover_Panel_Unattended_HideBootImageSelection_Check.Enabled = true;
                Remover_Panel_Unattended_HideBootImageSelection.Enabled = true;
                Remover_Panel_Unattended_HideLocalAccount_Check.Enabled = true;
                Remover_Panel_Unattended_HideLocalAccount.Enabled = true;
                Remover_Panel_Unattended_HideOnlineAccount_Check.Enabled = true;
                Remover_Panel_Unattended_HideOnlineAccount.Enabled = true;
                Remover_Panel_Unattended_HideWirelessSetup_Check.Enabled = true;
                Remover_Panel_Unattended_HideWirelessSetup.Enabled = true;
                Remover_Panel_Unattended_HideNetworkLocation_Check.Enabled = true;
                Remover_Panel_Unattended_HideNetworkLocation.Enabled = true;
                Remover_Panel_Unattended_PowerScheme_Check.Enabled = true;
                Remover_Panel_Unattended_PowerScheme.Enabled = true;
                Remover_Panel_Unattended_ProtectyourPC_Check.Enabled = true;
                Remover_Panel_Unattended_ProtectyourPC.Enabled = true;
                // The screen resolution option has four inputs, H, V, B and Hz, plus the control
                // without a suffix; all five follow the master checkbox.
                Remover_Panel_Unattended_ScreenResolution_H.Enabled = true;
                Remover_Panel_Unattended_ScreenResolution_V.Enabled = true;
                Remover_Panel_Unattended_ScreenResolution_B.Enabled = true;
                Remover_Panel_Unattended_ScreenResolution_Hz.Enabled = true;
                Remover_Panel_Unattended_ScreenResolution.Enabled = true;
                Remover_Panel_Unattended_SerialNumber_Text.Enabled = true;
                Remover_Panel_Unattended_SerialNumber.Enabled = true;
                Remover_Panel_Unattended_Language_Check.Enabled = true;
                Remover_Panel_Unattended_Language.Enabled = true;
                Remover_Panel_Unattended_Keyboard_Check.Enabled = true;
                Remover_Panel_Unattended_Keyboard.Enabled = true;
                Remover_Panel_Unattended_DPI_Check.Enabled = true;
                Remover_Panel_Unattended_DPI.Enabled = true;
                Remover_Panel_Unattended_TurnOffComputerSleep_Check.Enabled = true;
                Remover_Panel_Unattended_TurnOffComputerSleep.Enabled = true;
                Remover_Panel_Unattended_TurnOffDisplay_Check.Enabled = true;
                Remover_Panel_Unattended_TurnOffDisplay.Enabled = true;
                Remover_Panel_Unattended_WinsxsDismCleanup_Check.Enabled = true;
                Remover_Panel_Unattended_WinsxsDismCleanup.Enabled = true;
                // ResetBase depends on WinsxsDismCleanup. It is enabled only if that box is
                // already checked; otherwise it keeps its current state, which is disabled after
                // any earlier deactivation.
                if (Remover_Panel_Unattended_WinsxsDismCleanup_Check.Checked == ItemStatus1)
                {
                    Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase_Check.Enabled = true;
                    Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase.Enabled = true;
                }
                // The remaining pairs are enabled without conditions, like those above the
                // ResetBase check.
                Remover_Panel_Unattended_WorkGroup_Text.Enabled = true;
                Remover_Panel_Unattended_WorkGroup.Enabled = true;
                Remover_Panel_Unattended_AdministratorAccount_Check.Enabled = true;
                Remover_Panel_Unattended_AdministratorAccount.Enabled = true;
                Remover_Panel_Unattended_UserAccount_Text.Enabled = true;
                Remover_Panel_Unattended_UserAccount.Enabled = true;
                Remover_Panel_Unattended_TurnOffPasswordExpiration.Enabled = true;
                Remover_Panel_Unattended_TurnOffPasswordExpiration_Check.Enabled = true;
            }
            //Deactivated
            else if (!Remover_Panel_Unattended_Activated_Check.Checked)
            {
                // Only Enabled changes here and no Checked or Text value is cleared, so earlier
                // entries reappear unchanged when the panel is activated again.
                Remover_Panel_Unattended_AcceptEULA_Check.Enabled = false;
                Remover_Panel_Unattended_AcceptEULA.Enabled = false;
                Remover_Panel_Unattended_ComputerName_Text.Enabled = false;
                Remover_Panel_Unattended_ComputerName.Enabled = false;
                Remover_Panel_Unattended_HideBootImageSelection_Check.Enabled = false;
                Remover_Panel_Unattended_HideBootImageSelection.Enabled = false;
                Remover_Panel_Unattended_HideLocalAccount_Check.Enabled = false;
                Remover_Panel_Unattended_HideLocalAccount.Enabled = false;
                Remover_Panel_Unattended_HideOnlineAccount_Check.Enabled = false;
                Remover_Panel_Unattended_HideOnlineAccount.Enabled = false;
                Remover_Panel_Unattended_HideWirelessSetup_Check.Enabled = false;
                Remover_Panel_Unattended_HideWirelessSetup.Enabled = false;
                Remover_Panel_Unattended_HideNetworkLocation_Check.Enabled = false;
                Remover_Panel_Unattended_HideNetworkLocation.Enabled = false;
                Remover_Panel_Unattended_PowerScheme_Check.Enabled = false;
                Remover_Panel_Unattended_PowerScheme.Enabled = false;
                Remover_Panel_Unattended_ProtectyourPC_Check.Enabled = false;
                Remover_Panel_Unattended_ProtectyourPC.Enabled = false;
                Remover_Panel_Unattended_ScreenResolution_H.Enabled = false;
                Remover_Panel_Unattended_ScreenResolution_V.Enabled = false;
                Remover_Panel_Unattended_ScreenResolution_B.Enabled = false;
                Remover_Panel_Unattended_ScreenResolution_Hz.Enabled = false;
                Remover_Panel_Unattended_ScreenResolution.Enabled = false;
                Remover_Panel_Unattended_SerialNumber_Text.Enabled = false;
                Remover_Panel_Unattended_SerialNumber.Enabled = false;
                Remover_Panel_Unattended_Language_Check.Enabled = false;
                Remover_Panel_Unattended_Language.Enabled = false;
                Remover_Panel_Unattended_Keyboard_Check.Enabled = false;
                Remover_Panel_Unattended_Keyboard.Enabled = false;
                Remover_Panel_Unattended_DPI_Check.Enabled = false;
                Remover_Panel_Unattended_DPI.Enabled = false;
                Remover_Panel_Unattended_TurnOffComputerSleep_Check.Enabled = false;
                Remover_Panel_Unattended_TurnOffComputerSleep.Enabled = false;
                Remover_Panel_Unattended_TurnOffDisplay_Check.Enabled = false;
                Remover_Panel_Unattended_TurnOffDisplay.Enabled = false;
                Remover_Panel_Unattended_WinsxsDismCleanup_Check.Enabled = false;
                Remover_Panel_Unattended_WinsxsDismCleanup.Enabled = false;
                // ResetBase is disabled without consulting the cleanup checkbox, so both ResetBase
                // controls end up greyed out whatever that box holds.
                Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase_Check.Enabled = false;
                Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase.Enabled = false;
                Remover_Panel_Unattended_WorkGroup_Text.Enabled = false;
                Remover_Panel_Unattended_WorkGroup.Enabled = false;
                Remover_Panel_Unattended_AdministratorAccount_Check.Enabled = false;
                Remover_Panel_Unattended_AdministratorAccount.Enabled = false;
                Remover_Panel_Unattended_UserAccount_Text.Enabled = false;
                Remover_Panel_Unattended_UserAccount.Enabled = false;
                Remover_Panel_Unattended_TurnOffPasswordExpiration.Enabled = false;
                // After this branch, every control the activation branch can enable is disabled,
                // so the two branches mirror each other.
                Remover_Panel_Unattended_TurnOffPasswordExpiration_Check.Enabled = false;
            }
        }
        //Panel Unattended - Unattended - Text - Activated Text Box [#PNLUnattndTest1T#]
        //Enter
        private void Remover_Panel_Unattended_Activated_Text_MouseHover(object sender, EventArgs e)
        {
            //Variables
            XmlNodeList nodeList;
            // The hover pattern used on the Registry Integrator tab is applied to the Unattended
            // master checkbox's text.
            int i;
            int j;
            XmlDocument doc = null;
            string Variable = null;
            doc = null;
            nodeList = null;
            Variable = "0";
            doc = new XmlDocument();
            doc.XmlResolver = null;
            // The file is reread here as well, so a missing file makes this hover throw.
            doc.Load(@"" + File_Language + @"");
            nodeList = doc.GetElementsByTagName(@"Tips");
            for (j = 0; j < nodeList.Count; j++)
            {
                // The key is Unattended. The panel's other hovers use their own keys but read the
                // same attribute positions.
                if (nodeList.Item(j).Attributes.Item(0).InnerText == @"Unattended")
                {
                    Informations.Text = @"" + nodeList.Item(j).Attributes.Item(1).InnerText + @"";
                    // Index 2 is the body, so the Tips element keyed Unattended needs at least
                    // three attributes.
                    Informations_Text.Text = @"" + nodeList.Item(j).Attributes.Item(2).InnerText + @"";
                    Variable = "1";
                }
            }
            // With no Unattended entry in Tips, the general Remover help is shown instead.
            if (Variable == "0")
            {
                nodeList = doc.GetElementsByTagName(@"Remover");
                for (i = 0; i < nodeList.Count; i++)
                {
                    if (nodeList.Item(i).Attributes.Item(0).Name == @"Informations")
                    {
                        Informations.Text = @"" + nodeList.Item(i).Attributes.Item(0).InnerText + @"";
                        // The same fallback indexes, 0 and 2, as every other hover handler.
                        Informations_Text.Text = @"" + nodeList.Item(i).Attributes.Item(2).InnerText + @"";
                    }
                }
            }
        }
        //Leave
        private void Remover_Panel_Unattended_Activated_Text_MouseLeave(object sender, EventArgs e)
        {
            //Variables
            int i;
            XmlNodeList nodeList;
            XmlDocument doc = null;
            nodeList = null;
            doc = new XmlDocument();
            doc.XmlResolver = null;
            // The path in File_Language is read when the pointer leaves, so changing the language
            // switches the restored text too.
            doc.Load(@"" + File_Language + @"");
            nodeList = doc.GetElementsByTagName(@"Remover");
            for (i = 0; i < nodeList.Count; i++)
            {
                if (nodeList.Item(i).Attributes.Item(0).Name == @"Informations")
                {
                    Informations.Text = @"" + nodeList.Item(i).Attributes.Item(0).InnerText + @"";
                    // Index 1 of the Remover Informations element is the default body for every
                    // leave handler.
                    Informations_Text.Text = @"" + nodeList.Item(i).Attributes.Item(1).InnerText + @"";
                }
            }
        }
        //Panel Unattended - Unattended - SerialNumber - Text [#PNLUnattndTest9#]
        //Enter
        private void Remover_Panel_Unattended_SerialNumber_MouseHover(object sender, EventArgs e)
        {
            //Variables
            XmlNodeList nodeList;
            // The hover pattern repeats for the serial number option.
            int i;
            int j;
            XmlDocument doc = null;
            string Variable = null;
            doc = null;
            nodeList = null;
            Variable = "0";
            doc = new XmlDocument();
            doc.XmlResolver = null;
            // The file is parsed in full to find one entry.
            doc.Load(@"" + File_Language + @"");
            nodeList = doc.GetElementsByTagName(@"Tips");
            for (j = 0; j < nodeList.Count; j++)
            {
                // The key is Serial Number; the matched element's indexes 1 and 2 fill the heading
                // and body.
                if (nodeList.Item(j).Attributes.Item(0).InnerText == @"Serial Number")
                {
                    Informations.Text = @"" + nodeList.Item(j).Attributes.Item(1).InnerText + @"";
                    Informations_Text.Text = @"" + nodeList.Item(j).Attributes.Item(2).InnerText + @"";
                    // Marking the match stops the fallback after the loop but not the loop itself,
                    // so a later duplicate key still overwrites the labels.
                    Variable = "1";
                }
            }
            // Reached with "0" when no Tips element holds the serial number key.
            if (Variable == "0")
            {
                nodeList = doc.GetElementsByTagName(@"Remover");
                for (i = 0; i < nodeList.Count; i++)
                {
                    if (nodeList.Item(i).Attributes.Item(0).Name == @"Informations")
                    {
                        Informations.Text = @"" + nodeList.Item(i).Attributes.Item(0).InnerText + @"";
                        Informations_Text.Text = @"" + nodeList.Item(i).Attributes.Item(2).InnerText + @"";
                    }
                }
            }
        }
        //Leave
        private void Remover_Panel_Unattended_SerialNumber_MouseLeave(object sender, EventArgs e)
        {
            //Variables
            int i;
            XmlNodeList nodeList;
            XmlDocument doc = null;
            nodeList = null;
            doc = new XmlDocument();
            doc.XmlResolver = null;
            // The file is reread when the pointer leaves.
            doc.Load(@"" + File_Language + @"");
            nodeList = doc.GetElementsByTagName(@"Remover");
            for (i = 0; i < nodeList.Count; i++)
            {
                if (nodeList.Item(i).Attributes.Item(0).Name == @"Informations")
                {
                    Informations.Text = @"" + nodeList.Item(i).Attributes.Item(0).InnerText + @"";
                    // Restores the default body shared by every leave handler.
                    Informations_Text.Text = @"" + nodeList.Item(i).Attributes.Item(1).InnerText + @"";
                }
            }
        }
        //Panel Unattended - Unattended - Language Check - Text [#PNLUnattndTest10#]
        //Enter
        private void Remover_Panel_Unattended_Language_MouseHover(object sender, EventArgs e)
        {
            //Variables
            XmlNodeList nodeList;
            // The hover pattern repeats for the system language option.
            int i;
            int j;
            XmlDocument doc = null;
            string Variable = null;
            doc = null;
            nodeList = null;
            Variable = "0";
            doc = new XmlDocument();
            doc.XmlResolver = null;
            // Each hover creates its own XmlDocument, so no state is shared between events.
            doc.Load(@"" + File_Language + @"");
            nodeList = doc.GetElementsByTagName(@"Tips");
            for (j = 0; j < nodeList.Count; j++)
            {
                // The key is System Language; keys are compared exactly and in full.
                if (nodeList.Item(j).Attributes.Item(0).InnerText == @"System Language")
                {
                    Informations.Text = @"" + nodeList.Item(j).Attributes.Item(1).InnerText + @"";
                    // Index 2 of the System Language Tips element is the body, so that element
                    // needs at least three attributes.
                    Informations_Text.Text = @"" + nodeList.Item(j).Attributes.Item(2).InnerText + @"";
                    Variable = "1";
                }
            }
            // Falls back to the Remover defaults when the language file has no System Language
            // tip.
            if (Variable == "0")
            {
                nodeList = doc.GetElementsByTagName(@"Remover");
                for (i = 0; i < nodeList.Count; i++)
                {
                    if (nodeList.Item(i).Attributes.Item(0).Name == @"Informations")
                    {
                        Informations.Text = @"" + nodeList.Item(i).Attributes.Item(0).InnerText + @"";
                        Informations_Text.Text = @"" + nodeList.Item(i).Attributes.Item(2).InnerText + @"";
                    }
                }
            }
        }
        //Leave
        private void Remover_Panel_Unattended_Language_MouseLeave(object sender, EventArgs e)
        {
            //Variables
            int i;
            XmlNodeList nodeList;
            XmlDocument doc = null;
            nodeList = null;
            doc = new XmlDocument();
            doc.XmlResolver = null;
            // The default text is looked up again rather than saved from an earlier event.
            doc.Load(@"" + File_Language + @"");
            nodeList = doc.GetElementsByTagName(@"Remover");
            for (i = 0; i < nodeList.Count; i++)
            {
                if (nodeList.Item(i).Attributes.Item(0).Name == @"Informations")
                {
                    Informations.Text = @"" + nodeList.Item(i).Attributes.Item(0).InnerText + @"";
                    // After leaving, the body is the same as after leaving any other control in
                    // this document.
                    Informations_Text.Text = @"" + nodeList.Item(i).Attributes.Item(1).InnerText + @"";
                }
            }
        }
        //Panel Unattended - Unattended - Keyboard Check - Text [#PNLUnattndTest11#]
        //Enter
        private void Remover_Panel_Unattended_Keyboard_MouseHover(object sender, EventArgs e)
        {
            //Variables
            XmlNodeList nodeList;
            // The hover pattern repeats for the system keyboard option.
            int i;
            int j;
            XmlDocument doc = null;
            string Variable = null;
            doc = null;
            nodeList = null;
            Variable = "0";
            doc = new XmlDocument();
            doc.XmlResolver = null;
            // A load failure here ends the handler before either label changes.
            doc.Load(@"" + File_Language + @"");
            nodeList = doc.GetElementsByTagName(@"Tips");
            for (j = 0; j < nodeList.Count; j++)
            {
                // The key is System Keyboard; the Tips elements with other keys are scanned and
                // skipped.
                if (nodeList.Item(j).Attributes.Item(0).InnerText == @"System Keyboard")
                {
                    Informations.Text = @"" + nodeList.Item(j).Attributes.Item(1).InnerText + @"";
                    // The body comes from index 2 of the keyboard tip.
                    Informations_Text.Text = @"" + nodeList.Item(j).Attributes.Item(2).InnerText + @"";
                    Variable = "1";
                }
            }
            // Falls back to the Remover defaults when no keyboard tip exists.
            if (Variable == "0")
            {
                nodeList = doc.GetElementsByTagName(@"Remover");
                for (i = 0; i < nodeList.Count; i++)
                {
                    if (nodeList.Item(i).Attributes.Item(0).Name == @"Informations")
                    {
                        Informations.Text = @"" + nodeList.Item(i).Attributes.Item(0).InnerText + @"";
                        Informations_Text.Text = @"" + nodeList.Item(i).Attributes.Item(2).InnerText + @"";
                    }
                }
            }
        }
        //Leave
        private void Remover_Panel_Unattended_Keyboard_MouseLeave(object sender, EventArgs e)
        {
            //Variables
            int i;
            XmlNodeList nodeList;
            XmlDocument doc = null;
            nodeList = null;
            doc = new XmlDocument();
            doc.XmlResolver = null;
            // The file is reread here too, so it must still exist when the pointer leaves.
            doc.Load(@"" + File_Language + @"");
            nodeList = doc.GetElementsByTagName(@"Remover");
            for (i = 0; i < nodeList.Count; i++)
            {
                if (nodeList.Item(i).Attributes.Item(0).Name == @"Informations")
                {
                    Informations.Text = @"" + nodeList.Item(i).Attributes.Item(0).InnerText + @"";
                    // Index 1 requires at least two attributes on the qualifying Remover element.
                    Informations_Text.Text = @"" + nodeList.Item(i).Attributes.Item(1).InnerText + @"";
                }
            }
        }
        //Panel Unattended - Unattended - AcceptEULA - Text [#PNLUnattndTest15#]
        //Enter
        private void Remover_Panel_Unattended_AcceptEULA_MouseHover(object sender, EventArgs e)
        {
            //Variables
            XmlNodeList nodeList;
            // The hover pattern repeats for the AcceptEULA option.
            int i;
            int j;
            XmlDocument doc = null;
            string Variable = null;
            doc = null;
            nodeList = null;
            Variable = "0";
            doc = new XmlDocument();
            doc.XmlResolver = null;
            // Loaded without an XmlResolver, like every other read of the language file here.
            doc.Load(@"" + File_Language + @"");
            nodeList = doc.GetElementsByTagName(@"Tips");
            for (j = 0; j < nodeList.Count; j++)
            {
                // The key is Accept EULA, with a space; a Tips key written without the space would
                // not match.
                if (nodeList.Item(j).Attributes.Item(0).InnerText == @"Accept EULA")
                {
                    Informations.Text = @"" + nodeList.Item(j).Attributes.Item(1).InnerText + @"";
                    // The body comes from index 2, so the Accept EULA tip needs at least three
                    // attributes.
                    Informations_Text.Text = @"" + nodeList.Item(j).Attributes.Item(2).InnerText + @"";
                    Variable = "1";
                }
            }
            // When no Accept EULA tip exists, the general help replaces any text left by an
            // earlier hover.
            if (Variable == "0")
            {
                nodeList = doc.GetElementsByTagName(@"Remover");
                for (i = 0; i < nodeList.Count; i++)
                {
                    if (nodeList.Item(i).Attributes.Item(0).Name == @"Informations")
                    {
                        Informations.Text = @"" + nodeList.Item(i).Attributes.Item(0).InnerText + @"";
                        Informations_Text.Text = @"" + nodeList.Item(i).Attributes.Item(2).InnerText + @"";
                    }
                }
            }
        }
        //Leave
        private void Remover_Panel_Unattended_AcceptEULA_MouseLeave(object sender, EventArgs e)
        {
            //Variables
            int i;
            XmlNodeList nodeList;
            XmlDocument doc = null;
            nodeList = null;
            doc = new XmlDocument();
            doc.XmlResolver = null;
            // This is the last leave handler shown, and it resets the labels the same way as the
            // others.
            doc.Load(@"" + File_Language + @"");
            nodeList = doc.GetElementsByTagName(@"Remover");
            for (i = 0; i < nodeList.Count; i++)
            {
                if (nodeList.Item(i).Attributes.Item(0).Name == @"Informations")
                {
                    Informations.Text = @"" + nodeList.Item(i).Attributes.Item(0).InnerText + @"";
                    // The restored body is the index 1 attribute of the last Remover element whose
                    // first attribute is Informations.
                    Informations_Text.Text = @"" + nodeList.Item(i).Attributes.Item(1).InnerText + @"";
                }
            }
        }
    }
}
