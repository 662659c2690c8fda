/*
 * Runs the Unattended section of the Remover panel. Mouse hover and leave handlers switch the two
 * help labels, Informations and Informations_Text, between a tip for one control and the panel's
 * general text. Both texts are read again from the language XML at File_Language on every event.
 * The Activated check box turns the whole section on or off, and the serial number text box and
 * the WinSxS cleanup check box turn on their dependent controls only while the section is active.
 * Custom Paint handlers draw each toggle as an ON or OFF picture taken from the paths in
 * Options_Folders_ON and Options_Folders_OFF. The language and keyboard selectors look up an
 * identifier for the chosen name in Temp.xml under Folder_Apps.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Xml;
using System.DirectoryServices;

namespace BelraTro
{
    public partial class Form_Remover : Form
    {
        /// <summary>
        /// Shows the autologon tip while the pointer rests on the administrator autologon label. A
        /// Tips element matches when the value of its first attribute equals the key. Its second
        /// attribute becomes the heading in Informations and its third becomes the body in
        /// Informations_Text. Item(n) counts attributes in document order, so the order of
        /// attributes in the language file is part of the contract, not just their names.
        /// </summary>
        private void Remover_Panel_Unattended_Administrator_Autologon_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList languageNodes;

            languageNodes = null;

            string tipFound;
            tipFound = "0";

            XmlDocument languageXml = new XmlDocument();
            // With the resolver set to null, the parser does not fetch external DTDs or entities
            // that the language file refers to, so only the file's own content is read.
            languageXml.XmlResolver = null;
            // Wrapping the path in empty strings leaves it unchanged, but a null File_Language
            // becomes an empty string. Load throws on an empty or missing path, and nothing here
            // catches that exception, so it leaves the event handler.
            languageXml.Load(@"" + File_Language + "");

            languageNodes = languageXml.GetElementsByTagName("Tips");

            // The loop does not stop at the first hit, so if keys are duplicated, the last
            // matching Tips element decides the text. A Tips element with no attributes makes
            // Item(0) return null, and reading InnerText then throws.
            for (int Count = 0; Count < languageNodes.Count; Count++)
            {
                // The string == comparison is exact and case-sensitive, so an entry keyed activate
                // autologon in lower case would not match, and the fallback below would run
                // instead.
                if (languageNodes.Item(Count).Attributes.Item(0).InnerText == "Activate Autologon")
                {
                    Informations.Text = (@"" + languageNodes.Item(Count).Attributes.Item(1).InnerText + "");
                    Informations_Text.Text = (@"" + languageNodes.Item(Count).Attributes.Item(2).InnerText + "");

                    tipFound = "1";
                }
            }

            // tipFound is a string flag that stays "0" until a matching tip is found. Only then is
            // the general Remover text used as a fallback.
            if (tipFound == "0")
            {
                // Fallback path: the Remover element whose first attribute is named Informations
                // supplies the general text. The heading is that attribute's value and the body is
                // the element's third attribute. The matching leave handler takes the body from
                // the second attribute instead.
                languageNodes = languageXml.GetElementsByTagName("Remover");

                for (int Count = 0; Count < languageNodes.Count; Count++)
                {
                    // This tests the attribute's name, not its value, so the element is found by
                    // how its first attribute is named, whatever text it holds.
                    if (languageNodes.Item(Count).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = (@"" + languageNodes.Item(Count).Attributes.Item(0).InnerText + "");
                        Informations_Text.Text = (@"" + languageNodes.Item(Count).Attributes.Item(2).InnerText + "");
                    }
                }
            }
        }

        /// <summary>
        /// Puts the general panel text back when the pointer leaves the administrator autologon
        /// label, replacing whatever the hover handler showed. It reads the same Remover element as
        /// the hover fallback but takes the body from the second attribute. So the fallback shown
        /// on hover and the state shown after leaving share a heading but can differ in body.
        /// </summary>
        private void Remover_Panel_Unattended_Administrator_Autologon_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList languageNodes;

            languageNodes = null;

            XmlDocument languageXml = new XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load(@"" + File_Language + "");

            // Only Remover elements are scanned here; Tips is never consulted. If no Remover
            // element has a first attribute named Informations, the labels keep the tip that was
            // last shown.
            languageNodes = languageXml.GetElementsByTagName("Remover");

            for (int Count = 0; Count < languageNodes.Count; Count++)
            {
                if (languageNodes.Item(Count).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = (@"" + languageNodes.Item(Count).Attributes.Item(0).InnerText + "");
                    Informations_Text.Text = (@"" + languageNodes.Item(Count).Attributes.Item(1).InnerText + "");
                }
            }
        }

        /// <summary>
        /// Looks up the same Activate Autologon key as the administrator handler, so the user and
        /// administrator autologon labels show one shared tip. Separate tips would need a distinct
        /// key both here and in the language file.
        /// </summary>
        private void Remover_Panel_Unattended_User_Autologon_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList languageNodes;

            languageNodes = null;

            string tipFound;
            // Set to "1" inside the loop and tested once after it. Any value other than "0"
            // suppresses the general-text fallback.
            tipFound = "0";

            XmlDocument languageXml = new XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load(@"" + File_Language + "");

            languageNodes = languageXml.GetElementsByTagName("Tips");

            // Every Tips element is visited, even after a match. The lookup costs one pass over
            // all tips per hover, on top of a full parse of the file.
            for (int Count = 0; Count < languageNodes.Count; Count++)
            {
                if (languageNodes.Item(Count).Attributes.Item(0).InnerText == "Activate Autologon")
                {
                    Informations.Text = (@"" + languageNodes.Item(Count).Attributes.Item(1).InnerText + "");
                    Informations_Text.Text = (@"" + languageNodes.Item(Count).Attributes.Item(2).InnerText + "");

                    tipFound = "1";
                }
            }

            // The fallback runs only when no Tips element carried the key. For example, a language
            // file with no Activate Autologon entry shows the general heading here instead of
            // leaving stale text from another control.
            if (tipFound == "0")
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");

                for (int Count = 0; Count < languageNodes.Count; Count++)
                {
                    if (languageNodes.Item(Count).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = (@"" + languageNodes.Item(Count).Attributes.Item(0).InnerText + "");
                        // The body comes from the Remover element's third attribute, the same
                        // position every hover fallback in this file uses.
                        Informations_Text.Text = (@"" + languageNodes.Item(Count).Attributes.Item(2).InnerText + "");
                    }
                }
            }
        }

        /// <summary>
        /// Restores the general text after the user autologon label loses the pointer. It mirrors
        /// the administrator leave handler: heading from the first attribute, body from the second.
        /// </summary>
        private void Remover_Panel_Unattended_User_Autologon_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList languageNodes;

            languageNodes = null;

            XmlDocument languageXml = new XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load(@"" + File_Language + "");

            // If the file has several Remover elements whose first attribute is named
            // Informations, each one overwrites the labels, and the last in document order is what
            // stays visible.
            languageNodes = languageXml.GetElementsByTagName("Remover");

            for (int Count = 0; Count < languageNodes.Count; Count++)
            {
                if (languageNodes.Item(Count).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = (@"" + languageNodes.Item(Count).Attributes.Item(0).InnerText + "");
                    Informations_Text.Text = (@"" + languageNodes.Item(Count).Attributes.Item(1).InnerText + "");
                }
            }
        }

        /// <summary>
        /// Shows the tip for turning off password expiration while the pointer rests on its label,
        /// or the general text if the key is missing from the language file.
        /// </summary>
        private void Remover_Panel_Unattended_TurnOffPasswordExpiration_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList languageNodes;

            languageNodes = null;

            string tipFound;
            tipFound = "0";

            XmlDocument languageXml = new XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load(@"" + File_Language + "");

            languageNodes = languageXml.GetElementsByTagName("Tips");

            for (int Count = 0; Count < languageNodes.Count; Count++)
            {
                // The key contains spaces and capitals and must match the file character for
                // character. An entry written Turn off password expiration falls through to the
                // fallback.
                if (languageNodes.Item(Count).Attributes.Item(0).InnerText == "Turn Off Password Expiration")
                {
                    Informations.Text = (@"" + languageNodes.Item(Count).Attributes.Item(1).InnerText + "");
                    Informations_Text.Text = (@"" + languageNodes.Item(Count).Attributes.Item(2).InnerText + "");

                    tipFound = "1";
                }
            }

            // Nothing is reset between the two lookups. When a tip matched, the Remover elements
            // are never read for this hover.
            if (tipFound == "0")
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");

                for (int Count = 0; Count < languageNodes.Count; Count++)
                {
                    if (languageNodes.Item(Count).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = (@"" + languageNodes.Item(Count).Attributes.Item(0).InnerText + "");
                        // As in the other hover fallbacks, the third attribute of the Remover
                        // element supplies the body text.
                        Informations_Text.Text = (@"" + languageNodes.Item(Count).Attributes.Item(2).InnerText + "");
                    }
                }
            }
        }

        /// <summary>
        /// Returns the help labels to the general Remover text when the pointer leaves the password
        /// expiration label.
        /// </summary>
        private void Remover_Panel_Unattended_TurnOffPasswordExpiration_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList languageNodes;

            languageNodes = null;

            XmlDocument languageXml = new XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load(@"" + File_Language + "");

            // A fresh XmlDocument is built on every leave event. Nothing is cached between hover
            // and leave, so each event costs a full parse of the language file.
            languageNodes = languageXml.GetElementsByTagName("Remover");

            for (int Count = 0; Count < languageNodes.Count; Count++)
            {
                if (languageNodes.Item(Count).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = (@"" + languageNodes.Item(Count).Attributes.Item(0).InnerText + "");
                    Informations_Text.Text = (@"" + languageNodes.Item(Count).Attributes.Item(1).InnerText + "");
                }
            }
        }

        /// <summary>
        /// Shows the tip for the encrypted disk provisioning option. The lookup key is Disable
        /// Encrypted Disk Provisioning, which is worded differently from the handler name, so
        /// search the language file by the key string, not by the control name.
        /// </summary>
        private void Remover_Panel_Unattended_eDrive_Provisionning_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList languageNodes;

            languageNodes = null;

            string tipFound;
            tipFound = "0";

            XmlDocument languageXml = new XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load(@"" + File_Language + "");

            languageNodes = languageXml.GetElementsByTagName("Tips");

            for (int Count = 0; Count < languageNodes.Count; Count++)
            {
                // Only the first attribute's value is compared. Other attributes of the Tips
                // element play no part in selecting it.
                if (languageNodes.Item(Count).Attributes.Item(0).InnerText == "Disable Encrypted Disk Provisioning")
                {
                    Informations.Text = (@"" + languageNodes.Item(Count).Attributes.Item(1).InnerText + "");
                    Informations_Text.Text = (@"" + languageNodes.Item(Count).Attributes.Item(2).InnerText + "");

                    tipFound = "1";
                }
            }

            if (tipFound == "0")
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");

                for (int Count = 0; Count < languageNodes.Count; Count++)
                {
                    if (languageNodes.Item(Count).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = (@"" + languageNodes.Item(Count).Attributes.Item(0).InnerText + "");
                        // Third attribute as body: with attributes in the order Informations, A,
                        // B, the heading is the Informations value and the body is B, while the
                        // leave handler would show A.
                        Informations_Text.Text = (@"" + languageNodes.Item(Count).Attributes.Item(2).InnerText + "");
                    }
                }
            }
        }

        /// <summary>
        /// Restores the general text after the encrypted disk provisioning label loses the pointer.
        /// </summary>
        private void Remover_Panel_Unattended_eDrive_Provisionning_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList languageNodes;

            languageNodes = null;

            XmlDocument languageXml = new XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load(@"" + File_Language + "");

            languageNodes = languageXml.GetElementsByTagName("Remover");

            for (int Count = 0; Count < languageNodes.Count; Count++)
            {
                if (languageNodes.Item(Count).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = (@"" + languageNodes.Item(Count).Attributes.Item(0).InnerText + "");
                    Informations_Text.Text = (@"" + languageNodes.Item(Count).Attributes.Item(1).InnerText + "");
                }
            }
        }

        /// <summary>
        /// Shows the tip keyed Disable TCG Security Activation for the TCG option, falling back to
        /// the general text when that key is absent.
        /// </summary>
        private void Remover_Panel_Unattended_eDrive_TCG_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList languageNodes;

            languageNodes = null;

            string tipFound;
            tipFound = "0";

            XmlDocument languageXml = new XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load(@"" + File_Language + "");

            languageNodes = languageXml.GetElementsByTagName("Tips");

            for (int Count = 0; Count < languageNodes.Count; Count++)
            {
                // Because the loop keeps going after a match, a second Tips element with this key
                // later in the file overrides the first.
                if (languageNodes.Item(Count).Attributes.Item(0).InnerText == "Disable TCG Security Activation")
                {
                    Informations.Text = (@"" + languageNodes.Item(Count).Attributes.Item(1).InnerText + "");
                    Informations_Text.Text = (@"" + languageNodes.Item(Count).Attributes.Item(2).InnerText + "");

                    tipFound = "1";
                }
            }

            if (tipFound == "0")
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");

                for (int Count = 0; Count < languageNodes.Count; Count++)
                {
                    if (languageNodes.Item(Count).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = (@"" + languageNodes.Item(Count).Attributes.Item(0).InnerText + "");
                        Informations_Text.Text = (@"" + languageNodes.Item(Count).Attributes.Item(2).InnerText + "");
                    }
                }
            }
        }

        /// <summary>
        /// Restores the general Remover text when the pointer leaves the TCG label.
        /// </summary>
        private void Remover_Panel_Unattended_eDrive_TCG_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList languageNodes;

            languageNodes = null;

            XmlDocument languageXml = new XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load(@"" + File_Language + "");

            languageNodes = languageXml.GetElementsByTagName("Remover");

            for (int Count = 0; Count < languageNodes.Count; Count++)
            {
                if (languageNodes.Item(Count).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = (@"" + languageNodes.Item(Count).Attributes.Item(0).InnerText + "");
                    Informations_Text.Text = (@"" + languageNodes.Item(Count).Attributes.Item(1).InnerText + "");
                }
            }
        }

        //********************************************************************************//
        //CheckBox - Activated.
        //********************************************************************************//
        // If the CheckBox is checked then a notice is shown and the Unattended controls are enabled, otherwise they are disabled.
        private void Remover_Panel_Unattended_Activated_Check_CheckedChanged(object sender, EventArgs e)
        {
            // Turns the Unattended section on or off. Checking the box first shows a notice from
            // the language file, then enables every input and label of the section. Dependent
            // controls are enabled only if what they depend on is already set. Unchecking disables
            // everything in the section without touching check states or typed text.
            int index;
            XmlNodeList languageNodes;
            XmlDocument languageXml = null;
            languageNodes = null;

            // If CheckBox is Checked.
            if (Remover_Panel_Unattended_Activated_Check.Checked)
            {
                languageXml = new XmlDocument();
                // The notice is read again each time the box becomes checked. CheckedChanged also
                // fires when code sets Checked, so checking the box from code shows the notice
                // too.
                languageXml.Load("" + File_Language + "");
                languageNodes = languageXml.GetElementsByTagName("Remover");

                for (index = 0; index < languageNodes.Count; index++)
                {
                // A Remover element whose first attribute is named Activate provides the notice:
                // that attribute's value is the caption and the second attribute is the message.
                // Each such element opens its own modal box, and the controls below are enabled
                // only after every box has been closed.
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Activate")
                {
                    MessageBox.Show("" + languageNodes.Item(index).Attributes.Item(1).InnerText + "", "" + languageNodes.Item(index).Attributes.Item(0).InnerText + "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                }

                // Each setting is a pair: a _Check or _Text input and its label, switched
                // together. The order of assignments within this block has no effect beyond the
                // conditional groups.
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
                // The four screen resolution inputs, H, V, B and Hz, share the single
                // ScreenResolution label.
                Remover_Panel_Unattended_ScreenResolution_H.Enabled = true;
                Remover_Panel_Unattended_ScreenResolution_V.Enabled = true;
                Remover_Panel_Unattended_ScreenResolution_B.Enabled = true;
                Remover_Panel_Unattended_ScreenResolution_Hz.Enabled = true;
                Remover_Panel_Unattended_ScreenResolution.Enabled = true;
                Remover_Panel_Unattended_SerialNumber_Text.Enabled = true;
                Remover_Panel_Unattended_SerialNumber.Enabled = true;
                // If a Serial Number exist.
                if(Remover_Panel_Unattended_SerialNumber_Text.Text != "")
                {
                    // Auto activation is offered only once a serial number has been typed. With an
                    // empty box these two controls stay disabled from the last deactivation. The
                    // serial number TextChanged handler keeps them in step while the section
                    // remains active.
                    Remover_Panel_Unattended_ActivateAutoActivation_Check.Enabled = true;
                    Remover_Panel_Unattended_ActivateAutoActivation.Enabled = true;
                }
                Remover_Panel_Unattended_Language_Check.Enabled = true;
                Remover_Panel_Unattended_Language.Enabled = true;
                Remover_Panel_Unattended_Keyboard_Check.Enabled = true;
                Remover_Panel_Unattended_Keyboard.Enabled = true;
                Remover_Panel_Unattended_DPI_Check.Enabled = true;
                Remover_Panel_Unattended_DPI.Enabled = true;
                Remover_Panel_Unattended_TimeZone_Check.Enabled = true;
                Remover_Panel_Unattended_TimeZone.Enabled = true;
                Remover_Panel_Unattended_TimeZoneDisabelAutoDaylight_Check.Enabled = true;
                Remover_Panel_Unattended_TimeZoneDisabelAutoDaylight.Enabled = true;
                Remover_Panel_Unattended_TurnOffComputerSleep_Check.Enabled = true;
                Remover_Panel_Unattended_TurnOffComputerSleep.Enabled = true;
                Remover_Panel_Unattended_TurnOffDisplay_Check.Enabled = true;
                Remover_Panel_Unattended_TurnOffDisplay.Enabled = true;
                Remover_Panel_Unattended_TurnOffHDD_Check.Enabled = true;
                Remover_Panel_Unattended_TurnOffHDD.Enabled = true;
                Remover_Panel_Unattended_WinsxsDismCleanup_Check.Enabled = true;
                Remover_Panel_Unattended_WinsxsDismCleanup.Enabled = true;
                // If CheckBox is Checked.
                if (Remover_Panel_Unattended_WinsxsDismCleanup_Check.Checked)
                {
                    // ResetBase depends on WinsxsDismCleanup being checked. While the section is
                    // active, the cleanup check box's own CheckedChanged handler applies the same
                    // rule as the user toggles it.
                    Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase_Check.Enabled = true;
                    Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase.Enabled = true;
                }
                Remover_Panel_Unattended_WorkGroup_Text.Enabled = true;
                Remover_Panel_Unattended_WorkGroup.Enabled = true;
                Remover_Panel_Unattended_AdministratorAccount_Check.Enabled = true;
                Remover_Panel_Unattended_AdministratorAccount.Enabled = true;
                // If CheckBox is Checked.
                if (Remover_Panel_Unattended_AdministratorAccount_Check.Checked)
                {
                    // The administrator autologon and password controls become editable only if
                    // the administrator account toggle is already checked at activation time.
                    Remover_Panel_Unattended_Administrator_Autologon_Check.Enabled = true;
                    Remover_Panel_Unattended_Administrator_Autologon.Enabled = true;
                    Remover_Panel_Unattended_AdministratorPassword_Text.Enabled = true;
                    Remover_Panel_Unattended_AdministratorPassword.Enabled = true;
                }
                Remover_Panel_Unattended_UserAccount_Text.Enabled = true;
                Remover_Panel_Unattended_UserAccount.Enabled = true;
                // If a User exist.
                if(Remover_Panel_Unattended_UserAccount_Text.Text != "")
                {
                    // The user group, password and autologon controls wait for a non-empty user
                    // name. Only the exact empty string counts as no user, so a name made only of
                    // spaces still enables them.
                    Remover_Panel_Unattended_UserAccount_Group.Enabled = true;
                    Remover_Panel_Unattended_UserPassword_Text.Enabled = true;
                    Remover_Panel_Unattended_UserPassword.Enabled = true;
                    Remover_Panel_Unattended_User_Autologon_Check.Enabled = true;
                    Remover_Panel_Unattended_User_Autologon.Enabled = true;
                }
                // For these three options the label is enabled before its toggle; the order makes
                // no difference to the result.
                Remover_Panel_Unattended_TurnOffPasswordExpiration.Enabled = true;
                Remover_Panel_Unattended_TurnOffPasswordExpiration_Check.Enabled = true;
                Remover_Panel_Unattended_eDrive_Provisionning.Enabled = true;
                Remover_Panel_Unattended_eDrive_Provisionning_Check.Enabled = true;
                Remover_Panel_Unattended_eDrive_TCG.Enabled = true;
                Remover_Panel_Unattended_eDrive_TCG_Check.Enabled = true;
            }
            else if(!Remover_Panel_Unattended_Activated_Check.Checked)
            {
                // Disabling is unconditional. Every control, including the dependent ones that
                // were enabled only under conditions above, is turned off. Check marks and typed
                // text are kept, so turning the section back on restores the earlier choices and
                // only works out the enabled states again.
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
                // Unlike the serial number handler, this branch disables auto activation but
                // leaves its check mark as it was.
                Remover_Panel_Unattended_ActivateAutoActivation.Enabled = false;
                Remover_Panel_Unattended_ActivateAutoActivation_Check.Enabled = false;
                Remover_Panel_Unattended_Language_Check.Enabled = false;
                Remover_Panel_Unattended_Language.Enabled = false;
                Remover_Panel_Unattended_Keyboard_Check.Enabled = false;
                Remover_Panel_Unattended_Keyboard.Enabled = false;
                Remover_Panel_Unattended_DPI_Check.Enabled = false;
                Remover_Panel_Unattended_DPI.Enabled = false;
                Remover_Panel_Unattended_TimeZone_Check.Enabled = false;
                Remover_Panel_Unattended_TimeZone.Enabled = false;
                Remover_Panel_Unattended_TimeZoneDisabelAutoDaylight_Check.Enabled = false;
                Remover_Panel_Unattended_TimeZoneDisabelAutoDaylight.Enabled = false;
                Remover_Panel_Unattended_TurnOffComputerSleep_Check.Enabled = false;
                Remover_Panel_Unattended_TurnOffComputerSleep.Enabled = false;
                Remover_Panel_Unattended_TurnOffDisplay_Check.Enabled = false;
                Remover_Panel_Unattended_TurnOffDisplay.Enabled = false;
                Remover_Panel_Unattended_TurnOffHDD_Check.Enabled = false;
                Remover_Panel_Unattended_TurnOffHDD.Enabled = false;
                Remover_Panel_Unattended_WinsxsDismCleanup_Check.Enabled = false;
                Remover_Panel_Unattended_WinsxsDismCleanup.Enabled = false;
                // ResetBase is disabled here whatever the state of the cleanup toggle, because the
                // whole section is inactive.
                Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase_Check.Enabled = false;
                Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase.Enabled = false;
                Remover_Panel_Unattended_WorkGroup_Text.Enabled = false;
                Remover_Panel_Unattended_WorkGroup.Enabled = false;
                Remover_Panel_Unattended_AdministratorAccount_Check.Enabled = false;
                Remover_Panel_Unattended_AdministratorAccount.Enabled = false;
                Remover_Panel_Unattended_AdministratorPassword_Text.Enabled = false;
                Remover_Panel_Unattended_AdministratorPassword.Enabled = false;
                // The administrator autologon and password controls are disabled even if they were
                // never enabled, so the inactive state does not depend on how activation went.
                Remover_Panel_Unattended_Administrator_Autologon_Check.Enabled = false;
                Remover_Panel_Unattended_Administrator_Autologon.Enabled = false;
                Remover_Panel_Unattended_UserAccount_Text.Enabled = false;
                Remover_Panel_Unattended_UserAccount.Enabled = false;
                Remover_Panel_Unattended_UserAccount_Group.Enabled = false;
                Remover_Panel_Unattended_UserPassword_Text.Enabled = false;
                Remover_Panel_Unattended_UserPassword.Enabled = false;
                Remover_Panel_Unattended_User_Autologon_Check.Enabled = false;
                Remover_Panel_Unattended_User_Autologon.Enabled = false;
                Remover_Panel_Unattended_TurnOffPasswordExpiration.Enabled = false;
                Remover_Panel_Unattended_TurnOffPasswordExpiration_Check.Enabled = false;
                Remover_Panel_Unattended_eDrive_Provisionning.Enabled = false;
                Remover_Panel_Unattended_eDrive_Provisionning_Check.Enabled = false;
                Remover_Panel_Unattended_eDrive_TCG.Enabled = false;
                Remover_Panel_Unattended_eDrive_TCG_Check.Enabled = false;
            }
        }

        // If a user hover with the mouse over the Label then a Informations/Tips will be shown.
        private void Remover_Panel_Unattended_Activated_Text_MouseHover(object sender, EventArgs e)
        {
            // Shows the tip keyed Unattended while the pointer rests on the Activated label,
            // otherwise the general text. Found plays the same string-flag role as tipFound in the
            // handlers above.
            int indexAttribute, indexRemover;
            string Found;
            XmlNodeList languageNodes;
            XmlDocument languageXml = null;
            Found = null;
            languageNodes = null;

            Found = "0";
            languageXml = new XmlDocument();
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Tips");

            for (indexAttribute = 0; indexAttribute < languageNodes.Count; indexAttribute++)
            {
                // The comparison uses the first attribute's value; a Tips element whose first
                // attribute is a different field will not match even if it contains Unattended
                // elsewhere.
                if (languageNodes.Item(indexAttribute).Attributes.Item(0).InnerText == "Unattended")
                {
                    Informations.Text = "" + languageNodes.Item(indexAttribute).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(indexAttribute).Attributes.Item(2).InnerText + "";
                    Found = "1";
                }
            }

            if (Found == "0")
            {
                // The same XmlDocument is reused for the fallback, so the file is parsed only once
                // per hover even when both lookups run.
                languageNodes = languageXml.GetElementsByTagName("Remover");

                for (indexRemover = 0; indexRemover < languageNodes.Count; indexRemover++)
                {
                    if (languageNodes.Item(indexRemover).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + languageNodes.Item(indexRemover).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + languageNodes.Item(indexRemover).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        // If a user move the mouse away from this place then return to the first layout.
        private void Remover_Panel_Unattended_Activated_Text_MouseLeave(object sender, EventArgs e)
        {
            // Restores the general text when the pointer leaves the Activated label, taking the
            // body from the Remover element's second attribute.
            int index;
            XmlNodeList languageNodes;
            XmlDocument languageXml = null;
            languageNodes = null;

            languageXml = new XmlDocument();
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Remover");

            for (index = 0; index < languageNodes.Count; index++)
            {
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
                }
            }
        }

        //********************************************************************************//
        //Textbox - Serial Number.
        //********************************************************************************//
        // If a user hover with the mouse over the Textbox then a Informations/Tips will be shown.
        private void Remover_Panel_Unattended_SerialNumber_MouseHover(object sender, EventArgs e)
        {
            // Shows the tip keyed Serial Number while the pointer rests on the serial number text
            // box, or the general text when the language file lacks that key.
            int indexAttribute, indexRemover;
            string Found;
            XmlNodeList languageNodes;
            XmlDocument languageXml = null;
            Found = null;
            languageNodes = null;

            Found = "0";
            languageXml = new XmlDocument();
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Tips");

            for (indexAttribute = 0; indexAttribute < languageNodes.Count; indexAttribute++)
            {
                if (languageNodes.Item(indexAttribute).Attributes.Item(0).InnerText == "Serial Number")
                {
                    Informations.Text = "" + languageNodes.Item(indexAttribute).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(indexAttribute).Attributes.Item(2).InnerText + "";
                    Found = "1";
                }
            }

            // Found remains "0" when the Tips list is empty or no key matches, and both cases lead
            // to the general text.
            if (Found == "0")
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");

                for (indexRemover = 0; indexRemover < languageNodes.Count; indexRemover++)
                {
                    if (languageNodes.Item(indexRemover).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + languageNodes.Item(indexRemover).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + languageNodes.Item(indexRemover).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        // If a user move the mouse away from this place then return to the first layout.
        private void Remover_Panel_Unattended_SerialNumber_MouseLeave(object sender, EventArgs e)
        {
            // Restores the general text when the pointer leaves the serial number text box; any
            // tip shown during the hover is overwritten.
            int index;
            XmlNodeList languageNodes;
            XmlDocument languageXml = null;
            languageNodes = null;

            languageXml = new XmlDocument();
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Remover");

            for (index = 0; index < languageNodes.Count; index++)
            {
                if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + "";
                }
            }
        }

        #region Remover - Unattended - Activated_Check

        /// <summary>
        /// Draws the Activated toggle as a picture scaled to 72 by 50 pixels from the control's
        /// top-left corner, larger than the 50 by 35 used for the other toggles. The picture paths
        /// are the Text of Options_Folders_ON and Options_Folders_OFF, so those two controls act as
        /// settings that every Paint handler here reads.
        /// </summary>
        private void Remover_Panel_Unattended_Activated_Check_Paint(object sender, PaintEventArgs e)
        {
            if (Remover_Panel_Unattended_Activated_Check.Checked)
            {
                // When the box is checked but the ON file is missing, nothing is drawn over the
                // control. The else branch is not tried, so a missing ON picture never falls back
                // to the OFF picture.
                if (File.Exists(@"" + Options_Folders_ON.Text + ""))
                {
                    // Image.FromFile keeps the file open until the image is disposed. The using
                    // block releases it right after drawing, so the file is not held between
                    // paints, at the cost of reading it from disk on every repaint. A file that
                    // exists but is not a valid image makes FromFile throw.
                    using (Image Image_ON = Image.FromFile(@"" + Options_Folders_ON.Text + ""))
                    {
                        // DrawImage with a width and height stretches the picture to 72 by 50,
                        // whatever its own size.
                        e.Graphics.DrawImage(Image_ON, 0, 0, 72, 50);
                    }
                }

            }
            else if (Remover_Panel_Unattended_Activated_Check.Checked != true && File.Exists(@"" + Options_Folders_OFF.Text + ""))
            {
                // Reached only when the box is unchecked, so only the existence of the OFF file
                // decides whether anything is drawn. File.Exists returns false for an empty path,
                // which is what a blank OFF setting gives.
                using (Image Image_OFF = Image.FromFile(@"" + Options_Folders_OFF.Text + ""))
                {
                    e.Graphics.DrawImage(Image_OFF, 0, 0, 72, 50);
                }
            }
        }

        #endregion

        #region Remover - Unattended - AcceptEULA_Check

        /// <summary>
        /// Draws the EULA toggle with the shared ON and OFF pictures, stretched to 50 by 35 pixels
        /// at the control's origin. The Paint event fires after the control's own drawing, so the
        /// picture is drawn over the top-left area of the check box.
        /// </summary>
        private void Remover_Panel_Unattended_AcceptEULA_Check_Paint(object sender, PaintEventArgs e)
        {
            if (Remover_Panel_Unattended_AcceptEULA_Check.Checked)
            {
                if (File.Exists(@"" + Options_Folders_ON.Text + ""))
                {
                    // The using statement wraps a single call, so the image is disposed as soon as
                    // DrawImage returns.
                    using (Image img = Image.FromFile(@"" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
                }

            }
            else if (Remover_Panel_Unattended_AcceptEULA_Check.Checked != true && File.Exists(@"" + Options_Folders_OFF.Text + ""))
            {
                using (Image img = Image.FromFile(@"" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
            }
        }

        #endregion

        #region Remover - Unattended - HideBootImageSelection_Check

        /// <summary>
        /// Draws the boot image selection toggle. Changing Checked repaints the check box, which
        /// runs this handler again and swaps the picture.
        /// </summary>
        private void Remover_Panel_Unattended_HideBootImageSelection_Check_Paint(object sender, PaintEventArgs e)
        {
            if (Remover_Panel_Unattended_HideBootImageSelection_Check.Checked)
            {
                if (File.Exists(@"" + Options_Folders_ON.Text + ""))
                {
                    using (Image img = Image.FromFile(@"" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
                }

            }
            else if (Remover_Panel_Unattended_HideBootImageSelection_Check.Checked != true && File.Exists(@"" + Options_Folders_OFF.Text + ""))
            {
                using (Image img = Image.FromFile(@"" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
            }
        }

        #endregion

        #region Remover - Unattended - ActivateAutoActivation_Check

        /// <summary>
        /// Only Checked decides the picture; Enabled is not read. A disabled auto activation toggle
        /// therefore shows the same ON or OFF picture as an enabled one.
        /// </summary>
        private void Remover_Panel_Unattended_ActivateAutoActivation_Check_Paint(object sender, PaintEventArgs e)
        {
            if (Remover_Panel_Unattended_ActivateAutoActivation_Check.Checked)
            {
                if (File.Exists(@"" + Options_Folders_ON.Text + ""))
                {
                    using (Image img = Image.FromFile(@"" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
                }

            }
            else if (Remover_Panel_Unattended_ActivateAutoActivation_Check.Checked != true && File.Exists(@"" + Options_Folders_OFF.Text + ""))
            {
                using (Image img = Image.FromFile(@"" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
            }
        }

        #endregion

        #region Remover - Unattended - HideLocalAccount_Check

        /// <summary>
        /// Draws the local account toggle. A change to Options_Folders_ON or Options_Folders_OFF
        /// takes effect the next time this control repaints, not immediately.
        /// </summary>
        private void Remover_Panel_Unattended_HideLocalAccount_Check_Paint(object sender, PaintEventArgs e)
        {
            if (Remover_Panel_Unattended_HideLocalAccount_Check.Checked)
            {
                if (File.Exists(@"" + Options_Folders_ON.Text + ""))
                {
                    using (Image img = Image.FromFile(@"" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
                }
            }
            else if (Remover_Panel_Unattended_HideLocalAccount_Check.Checked != true && File.Exists(@"" + Options_Folders_OFF.Text + ""))
            {
                using (Image img = Image.FromFile(@"" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
            }
        }

        #endregion

        #region Remover - Unattended - HideOnlineAccount_Check

        /// <summary>
        /// Draws the online account toggle with the same 50 by 35 ON or OFF picture, reading the
        /// chosen file from disk on each paint.
        /// </summary>
        private void Remover_Panel_Unattended_HideOnlineAccount_Check_Paint(object sender, PaintEventArgs e)
        {
            if (Remover_Panel_Unattended_HideOnlineAccount_Check.Checked)
            {
                if (File.Exists(@"" + Options_Folders_ON.Text + ""))
                {
                    using (Image img = Image.FromFile(@"" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
                }

            }
            else if (Remover_Panel_Unattended_HideOnlineAccount_Check.Checked != true && File.Exists(@"" + Options_Folders_OFF.Text + ""))
            {
                using (Image img = Image.FromFile(@"" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
            }
        }

        #endregion

        #region Remover - Unattended - HideWirelessSetup_Check

        /// <summary>
        /// Draws the wireless setup toggle. If both picture files are missing, the handler draws
        /// nothing and the control's standard look is all that shows.
        /// </summary>
        private void Remover_Panel_Unattended_HideWirelessSetup_Check_Paint(object sender, PaintEventArgs e)
        {
            if (Remover_Panel_Unattended_HideWirelessSetup_Check.Checked)
            {
                if (File.Exists(@"" + Options_Folders_ON.Text + ""))
                {
                    using (Image img = Image.FromFile(@"" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
                }
            }
            else if (Remover_Panel_Unattended_HideWirelessSetup_Check.Checked != true && File.Exists(@"" + Options_Folders_OFF.Text + ""))
            {
                using (Image img = Image.FromFile(@"" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
            }
        }

        #endregion

        #region Remover - Unattended - WinsxsDismCleanup_Check

        /// <summary>
        /// Draws the WinSxS cleanup toggle. Its CheckedChanged handler, further below, controls
        /// whether ResetBase is enabled. This handler only draws the picture.
        /// </summary>
        private void Remover_Panel_Unattended_WinsxsDismCleanup_Check_Paint(object sender, PaintEventArgs e)
        {
            if (Remover_Panel_Unattended_WinsxsDismCleanup_Check.Checked)
            {
                if (File.Exists(@"" + Options_Folders_ON.Text + ""))
                {
                    using (Image img = Image.FromFile(@"" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
                }
            }
            else if (Remover_Panel_Unattended_WinsxsDismCleanup_Check.Checked != true && File.Exists(@"" + Options_Folders_OFF.Text + ""))
            {
                using (Image img = Image.FromFile(@"" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
            }
        }

        #endregion

        #region Remover - Unattended - WinsxsDismCleanup_ResetBase_Check

        /// <summary>
        /// Draws the ResetBase toggle. Its picture keeps showing the last check state while the
        /// control is disabled.
        /// </summary>
        private void Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase_Check_Paint(object sender, PaintEventArgs e)
        {
            if (Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase_Check.Checked)
            {
                if (File.Exists(@"" + Options_Folders_ON.Text + ""))
                {
                    using (Image img = Image.FromFile(@"" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
                }
            }
            else if (Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase_Check.Checked != true && File.Exists(@"" + Options_Folders_OFF.Text + ""))
            {
                using (Image img = Image.FromFile(@"" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
            }
        }

        #endregion

        #region Remover - Unattended - AdministratorAccount_Check

        /// <summary>
        /// Draws the administrator account toggle; the picture follows Checked alone.
        /// </summary>
        private void Remover_Panel_Unattended_AdministratorAccount_Check_Paint(object sender, PaintEventArgs e)
        {
            if (Remover_Panel_Unattended_AdministratorAccount_Check.Checked)
            {
                if (File.Exists(@"" + Options_Folders_ON.Text + ""))
                {
                    using (Image img = Image.FromFile(@"" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
                }
            }
            else if (Remover_Panel_Unattended_AdministratorAccount_Check.Checked != true && File.Exists(@"" + Options_Folders_OFF.Text + ""))
            {
                using (Image img = Image.FromFile(@"" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
            }
        }

        #endregion

        #region Remover - Unattended - User_Autologon_Check

        /// <summary>
        /// Draws the user autologon toggle with the shared ON and OFF pictures.
        /// </summary>
        private void Remover_Panel_Unattended_User_Autologon_Check_Paint(object sender, PaintEventArgs e)
        {
            if (Remover_Panel_Unattended_User_Autologon_Check.Checked)
            {
                if (File.Exists(@"" + Options_Folders_ON.Text + ""))
                {
                    using (Image img = Image.FromFile(@"" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
                }
            }
            else if (Remover_Panel_Unattended_User_Autologon_Check.Checked != true && File.Exists(@"" + Options_Folders_OFF.Text + ""))
            {
                using (Image img = Image.FromFile(@"" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
            }
        }

        #endregion

        #region Remover - Unattended - Administrator_Autologon_Check

        /// <summary>
        /// Draws the administrator autologon toggle, stretched to 50 by 35 like the other secondary
        /// toggles.
        /// </summary>
        private void Remover_Panel_Unattended_Administrator_Autologon_Check_Paint(object sender, PaintEventArgs e)
        {
            if (Remover_Panel_Unattended_Administrator_Autologon_Check.Checked)
            {
                if (File.Exists(@"" + Options_Folders_ON.Text + ""))
                {
                    using (Image img = Image.FromFile(@"" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
                }
            }
            else if (Remover_Panel_Unattended_Administrator_Autologon_Check.Checked != true && File.Exists(@"" + Options_Folders_OFF.Text + ""))
            {
                using (Image img = Image.FromFile(@"" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
            }
        }

        #endregion

        #region Remover - Unattended - TurnOffPasswordExpiration_Check

        /// <summary>
        /// Draws the password expiration toggle; each repaint loads the picture again and disposes
        /// it.
        /// </summary>
        private void Remover_Panel_Unattended_TurnOffPasswordExpiration_Check_Paint(object sender, PaintEventArgs e)
        {
            if (Remover_Panel_Unattended_TurnOffPasswordExpiration_Check.Checked)
            {
                if (File.Exists(@"" + Options_Folders_ON.Text + ""))
                {
                    using (Image img = Image.FromFile(@"" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
                }
            }
            else if (Remover_Panel_Unattended_TurnOffPasswordExpiration_Check.Checked != true && File.Exists(@"" + Options_Folders_OFF.Text + ""))
            {
                using (Image img = Image.FromFile(@"" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
            }
        }

        #endregion

        #region Remover - Unattended - TimeZoneDisabelAutoDaylight_Check

        /// <summary>
        /// Draws the automatic daylight toggle. The control name keeps its spelling Disabel, so any
        /// designer wiring must use that exact name.
        /// </summary>
        private void Remover_Panel_Unattended_TimeZoneDisabelAutoDaylight_Check_Paint(object sender, PaintEventArgs e)
        {
            if (Remover_Panel_Unattended_TimeZoneDisabelAutoDaylight_Check.Checked)
            {
                if (File.Exists(@"" + Options_Folders_ON.Text + ""))
                {
                    using (Image img = Image.FromFile(@"" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
                }
            }
            else if (Remover_Panel_Unattended_TimeZoneDisabelAutoDaylight_Check.Checked != true && File.Exists(@"" + Options_Folders_OFF.Text + ""))
            {
                using (Image img = Image.FromFile(@"" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
            }
        }

        #endregion

        #region Remover - Unattended - eDrive_Provisionning_Check

        /// <summary>
        /// Draws the encrypted disk provisioning toggle.
        /// </summary>
        private void Remover_Panel_Unattended_eDrive_Provisionning_Check_Paint(object sender, PaintEventArgs e)
        {
            if (Remover_Panel_Unattended_eDrive_Provisionning_Check.Checked)
            {
                if (File.Exists(@"" + Options_Folders_ON.Text + ""))
                {
                    using (Image img = Image.FromFile(@"" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
                }
            }
            else if (Remover_Panel_Unattended_eDrive_Provisionning_Check.Checked != true && File.Exists(@"" + Options_Folders_OFF.Text + ""))
            {
                using (Image img = Image.FromFile(@"" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
            }
        }

        #endregion

        #region Remover - Unattended - eDrive_TCG_Check

        /// <summary>
        /// Draws the TCG toggle, the last of the picture-drawn toggles; it uses the same ON and OFF
        /// paths as all the others.
        /// </summary>
        private void Remover_Panel_Unattended_eDrive_TCG_Check_Paint(object sender, PaintEventArgs e)
        {
            if (Remover_Panel_Unattended_eDrive_TCG_Check.Checked)
            {
                if (File.Exists(@"" + Options_Folders_ON.Text + ""))
                {
                    using (Image img = Image.FromFile(@"" + Options_Folders_ON.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
                }
            }
            else if (Remover_Panel_Unattended_eDrive_TCG_Check.Checked != true && File.Exists(@"" + Options_Folders_OFF.Text + ""))
            {
                using (Image img = Image.FromFile(@"" + Options_Folders_OFF.Text + "")) e.Graphics.DrawImage(img, 0, 0, 50, 35);
            }
        }

        #endregion

        #region Remover - Unattended - Language_Check

        /// <summary>
        /// Looks up the identifier for the chosen language and puts it in Language_Id. It scans
        /// Temp.xml in Folder_Apps for an Element whose first attribute is Remove - Languages and
        /// whose second attribute equals the selected text; that element's fourth attribute is the
        /// identifier. For example, an Element with attributes in the order Remove - Languages, the
        /// chosen name, anything, and an id puts that id into Language_Id.
        /// </summary>
        private void Remover_Panel_Unattended_Language_Check_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty selection clears the identifier without opening Temp.xml, so the file is
            // needed only when a name is chosen.
            if (Remover_Panel_Unattended_Language_Check.Text != "")
            {
                XmlNodeList tempElements;
                tempElements = null;

                XmlDocument tempXml = new XmlDocument();
                tempXml.XmlResolver = null;
                // Temp.xml must exist under Folder_Apps whenever a non-empty name is selected;
                // otherwise Load throws out of the event handler.
                tempXml.Load(@"" + Folder_Apps + "\\" + "Temp.xml");

                tempElements = tempXml.GetElementsByTagName("Element");

                for (int Count = 0; Count < tempElements.Count; Count++)
                {
                    // The && short-circuits, so the second attribute is read only for elements in
                    // the right category. The name comparison is exact and case-sensitive. With no
                    // match, Language_Id keeps its previous value; with several matches, the last
                    // one wins.
                    if (tempElements.Item(Count).Attributes.Item(0).InnerText == "Remove - Languages" &&
                        tempElements.Item(Count).Attributes.Item(1).InnerText == @"" + Remover_Panel_Unattended_Language_Check.Text + "")
                    {
                        // Matching elements need at least four attributes. With fewer, Item(3) is
                        // null and reading InnerText throws.
                        Remover_Panel_Unattended_Language_Id.Text = (@"" + tempElements.Item(Count).Attributes.Item(3).InnerText + "");
                    }
                }
            }
            else
            {
                Remover_Panel_Unattended_Language_Id.Text = "";
            }
        }

        #endregion

        #region Remover - Unattended - Keyboard_Check

        /// <summary>
        /// Same lookup as the language selector, with the category Remove - Keyboards and the
        /// result written to Keyboard_Id.
        /// </summary>
        private void Remover_Panel_Unattended_Keyboard_Check_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Remover_Panel_Unattended_Keyboard_Check.Text != "")
            {
                XmlNodeList tempElements;
                tempElements = null;

                XmlDocument tempXml = new XmlDocument();
                tempXml.XmlResolver = null;
                tempXml.Load(@"" + Folder_Apps + "\\" + "Temp.xml");

                tempElements = tempXml.GetElementsByTagName("Element");

                for (int Count = 0; Count < tempElements.Count; Count++)
                {
                    // Category and name both have to match. A keyboard name that also appears
                    // under Remove - Languages is not confused with it.
                    if (tempElements.Item(Count).Attributes.Item(0).InnerText == "Remove - Keyboards" &&
                        tempElements.Item(Count).Attributes.Item(1).InnerText == @"" + Remover_Panel_Unattended_Keyboard_Check.Text + "")
                    {
                        Remover_Panel_Unattended_Keyboard_Id.Text = (@"" + tempElements.Item(Count).Attributes.Item(3).InnerText + "");
                    }
                }
            }
            else
            {
                // Clearing the selection clears Keyboard_Id, so an empty selector never leaves a
                // stale identifier behind.
                Remover_Panel_Unattended_Keyboard_Id.Text = "";
            }
        }

        #endregion

        #region Remover - Unattended - SerialNumber_Text

        /// <summary>
        /// Ties auto activation to the serial number while the section is active, checking again on
        /// every keystroke. Typing the first character enables the toggle and its label. Deleting
        /// the last character disables them and clears the check mark. While the section is
        /// inactive nothing happens here; the Activated handler applies the same rule again when
        /// the section is turned back on.
        /// </summary>
        private void Remover_Panel_Unattended_SerialNumber_Text_TextChanged(object sender, EventArgs e)
        {
            if (Remover_Panel_Unattended_Activated_Check.Checked)
            {
                if (Remover_Panel_Unattended_SerialNumber_Text.Text != "")
                {
                    Remover_Panel_Unattended_ActivateAutoActivation_Check.Enabled = true;
                    Remover_Panel_Unattended_ActivateAutoActivation.Enabled = true;
                }
                else if (Remover_Panel_Unattended_SerialNumber_Text.Text == "")
                {
                    Remover_Panel_Unattended_ActivateAutoActivation_Check.Enabled = false;
                    // Setting Checked raises the toggle's CheckedChanged event and repaints it
                    // with the OFF picture. Text that is changed back later does not restore the
                    // check.
                    Remover_Panel_Unattended_ActivateAutoActivation_Check.Checked = false;
                    Remover_Panel_Unattended_ActivateAutoActivation.Enabled = false;
                }
            }
        }

        #endregion

        #region Remover - Unattended - WinsxsDismCleanup - Check

        /// <summary>
        /// ResetBase follows the cleanup toggle. Checking the cleanup toggle enables ResetBase only
        /// while the Activated section is on. Unchecking it disables ResetBase even when the
        /// section is on. ResetBase keeps its own check state while disabled.
        /// </summary>
        private void Remover_Panel_Unattended_WinsxsDismCleanup_Check_CheckedChanged(object sender, EventArgs e)
        {
            if (Remover_Panel_Unattended_WinsxsDismCleanup_Check.Checked)
            {
                if (Remover_Panel_Unattended_Activated_Check.Checked)
                {
                    Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase.Enabled = true;
                    Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase_Check.Enabled = true;
                }
            }
            else if (!Remover_Panel_Unattended_WinsxsDismCleanup_Check.Checked)
            {
                // Disabling here does not clear ResetBase's check mark, so re-checking cleanup in
                // an active section brings back the earlier ResetBase choice.
                Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase.Enabled = false;
                Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase_Check.Enabled = false;
            }
        }

        #endregion

        // Fin de classe
    }
}
