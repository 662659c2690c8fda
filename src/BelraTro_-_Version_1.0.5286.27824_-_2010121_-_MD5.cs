using System;
using System.DirectoryServices;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;

namespace BelraTro
{
    public partial class Form_Remover : Form
    {
        #region Remover - Panel 7 - System - RegistryIntegrator

        // If a user selected a text box and right click inside this text box then a context menu will be opened.
        // The context menu contains three actions : Copy, Cut and Paste.
        // If a user click on an action from this context menu it will be executed to the text box.
        private void Remover_Panel_System_Tab_RegistryIntegrator_ContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            int index;
            XmlNodeList List;
            // In this method the local named File is an XmlDocument and hides System.IO.File, so a
            // file-system call here would need the full System.IO.File name.
            XmlDocument File = null;
            List = null;

            // The language file is read from disk again on every click, so edits to it apply on
            // the next click. If the file is missing or is not well-formed XML, Load throws before
            // any clipboard action runs.
            File = new XmlDocument();
            File.Load("" + File_Language + "");
            List = File.GetElementsByTagName("Remover");

            // The three label tests below are separate ifs, not else-ifs. If the language file
            // gives two actions the same label, one click runs both, for example Copy and then
            // Cut.
            for (index = 0; index < List.Count; index++)
            {
                // This matches the attribute's name, not its value. The first attribute must be
                // named ContextMenu1, and that same attribute's value is the Copy label.
                // Attributes 1 and 2 hold the Cut and Paste labels in document order. If an
                // element has fewer than three attributes, Item returns null and reading InnerText
                // throws. The clicked item's text must equal these labels exactly, or nothing
                // happens.
                if (List.Item(index).Attributes.Item(0).Name == "ContextMenu1")
                {
                    // <Copy>.
                    if (e.ClickedItem.Text == "" + List.Item(index).Attributes.Item(0).InnerText + "")
                    {
                        // <Copy>.
                        Remover_Panel_System_Tab_RegistryIntegrator_Text.Copy();
                    }

                    // <Cut>.
                    if (e.ClickedItem.Text == "" + List.Item(index).Attributes.Item(1).InnerText + "")
                    {
                        // <Cut>.
                        Remover_Panel_System_Tab_RegistryIntegrator_Text.Cut();
                    }

                    // <Paste>.
                    if (e.ClickedItem.Text == "" + List.Item(index).Attributes.Item(2).InnerText + "")
                    {
                        // <Paste>.
                        Remover_Panel_System_Tab_RegistryIntegrator_Text.Paste();
                    }
                }
            }
        }

        // If the CheckBox is checked then the Registry Integrator controls are enabled, otherwise they are disabled.
        private void Remover_Panel_System_Tab_RegistryIntegrator_Activate_CheckedChanged(object sender, EventArgs e)
        {
            bool Checked = true;

            // The else branch below runs exactly when the box is unchecked. Every call therefore
            // leaves Add, Check, Save and the text box enabled exactly when Activate is checked.
            if (Remover_Panel_System_Tab_RegistryIntegrator_Activate.Checked == Checked)
            {
                Remover_Panel_System_Tab_RegistryIntegrator_Add.Enabled = true;
                Remover_Panel_System_Tab_RegistryIntegrator_Check.Enabled = true;
                Remover_Panel_System_Tab_RegistryIntegrator_Save.Enabled = true;
                Remover_Panel_System_Tab_RegistryIntegrator_Text.Enabled = true;
            }
            else
                if (!Remover_Panel_System_Tab_RegistryIntegrator_Activate.Checked)
                {
                    Remover_Panel_System_Tab_RegistryIntegrator_Add.Enabled = false;
                    Remover_Panel_System_Tab_RegistryIntegrator_Check.Enabled = false;
                    Remover_Panel_System_Tab_RegistryIntegrator_Save.Enabled = false;
                    Remover_Panel_System_Tab_RegistryIntegrator_Text.Enabled = false;
                }
        }

        // Check if a file exists and use it as part of the source for the CheckBox.
        private void Remover_Panel_System_Tab_RegistryIntegrator_Activate_Paint(object sender, PaintEventArgs e)
        {
            bool Checked = true;

            if (Remover_Panel_System_Tab_RegistryIntegrator_Activate.Checked == Checked)
            {
                // When the box is checked but the ON image file is missing, nothing is drawn on
                // top. The OFF image is not tried as a fallback, because this branch already took
                // the checked case.
                if (File.Exists("" + Options_Folders_ON.Text + ""))
                {
                    // The using block disposes the image after each paint, which releases the file
                    // that Image.FromFile holds open. The file is read again on every repaint. A
                    // file that exists but is not a valid image makes FromFile throw inside the
                    // paint handler.
                    using (Image Picture = Image.FromFile("" + Options_Folders_ON.Text + ""))
                    {
                        // The image is scaled into a fixed 50 by 35 box at the control's top-left
                        // corner, whatever its own size. For example, a 100 by 70 picture is drawn
                        // at half size.
                        e.Graphics.DrawImage(Picture, 0, 0, 50, 35);
                    }
                }
            }
            else if
            (
                !Remover_Panel_System_Tab_RegistryIntegrator_Activate.Checked &&
                File.Exists("" + Options_Folders_OFF.Text + "")
            )
            {
                using (Image Picture = Image.FromFile("" + Options_Folders_OFF.Text + ""))
                {
                    e.Graphics.DrawImage(Picture, 0, 0, 50, 35);
                }
            }
        }

        // If a user hover with the mouse over the CheckBox then a Informations/Tips will be shown.
        private void Remover_Panel_System_Tab_RegistryIntegrator_Activate_MouseHover(object sender, EventArgs e)
        {
            int indexAttribute, indexRemover;
            string Found;
            XmlNodeList List;
            XmlDocument File = null;
            Found = null;
            List = null;

            // Found is a string flag: "0" until a matching Tips entry is seen, then "1". It only
            // decides whether the fallback below runs.
            Found = "0";
            File = new XmlDocument();
            File.Load("" + File_Language + "");
            List = File.GetElementsByTagName("Tips");

            for (indexAttribute = 0; indexAttribute < List.Count; indexAttribute++)
            {
                // The lookup key is the value of the first attribute, compared exactly and
                // case-sensitively, so language files must keep this key as written. The loop does
                // not stop at a match, so if several Tips elements share the key, the last one
                // wins. The Add, Check and Save handlers share this key.
                if (List.Item(indexAttribute).Attributes.Item(0).InnerText == "WinReducer Registry Integrator")
                {
                    
                    // Attribute 1 of the matching Tips element is the title shown for every
                    // control that shares this key.
                    Informations.Text = "" + List.Item(indexAttribute).Attributes.Item(1).InnerText + "";
                    // Each control reads its own text position from the shared Tips element. The
                    // checkbox uses 2, Add 3, Check 4 and Save 5, so that element needs at least
                    // six attributes. If one is missing, Item returns null and this line throws.
                    Informations_Text.Text = "" + List.Item(indexAttribute).Attributes.Item(2).InnerText + "";
                    Found = "1";
                }
            }

            // The fallback runs only when no Tips element had the key. A Tips element that matches
            // but is short of attributes throws instead of falling back.
            if (Found == "0")
            {
                List = File.GetElementsByTagName("Remover");

                for (indexRemover = 0; indexRemover < List.Count; indexRemover++)
                {
                    // The default-layout element is the Remover element whose first attribute is
                    // named Informations. Attribute 0 holds the title, attribute 1 the idle text,
                    // and attribute 2 the text shown when a control has no tip.
                    if (List.Item(indexRemover).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + List.Item(indexRemover).Attributes.Item(0).InnerText + "";
                        // Hover fallbacks read attribute 2, while the MouseLeave handlers read
                        // attribute 1. Swapping attribute order in the language file swaps these
                        // two texts.
                        Informations_Text.Text = "" + List.Item(indexRemover).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        // If a user move the mouse away from this place then return to the first layout.
        private void Remover_Panel_System_Tab_RegistryIntegrator_Activate_MouseLeave(object sender, EventArgs e)
        {
            int index;
            XmlNodeList List;
            XmlDocument File = null;
            List = null;

            File = new XmlDocument();
            File.Load("" + File_Language + "");
            List = File.GetElementsByTagName("Remover");

            for (index = 0; index < List.Count; index++)
            {
                // Leaving a control always restores the title from attribute 0 and the idle text
                // from attribute 1, whether or not a tip was shown.
                if (List.Item(index).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + List.Item(index).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + List.Item(index).Attributes.Item(1).InnerText + "";
                }
            }
        }

        //********************************************************************************//
        //Button - Add.
        //********************************************************************************//
        private void Remover_Panel_System_Tab_RegistryIntegrator_Add_MouseHover(object sender, EventArgs e)
        {
            int indexAttribute, indexRemover;
            string Found;
            XmlNodeList List;
            XmlDocument File = null;
            Found = null;
            List = null;

            Found = "0";
            File = new XmlDocument();
            File.Load("" + File_Language + "");
            List = File.GetElementsByTagName("Tips");

            for (indexAttribute = 0; indexAttribute < List.Count; indexAttribute++)
            {
                if (List.Item(indexAttribute).Attributes.Item(0).InnerText == "WinReducer Registry Integrator")
                {
                    Informations.Text = "" + List.Item(indexAttribute).Attributes.Item(1).InnerText + "";
                    // Position 3 of the shared Registry Integrator tip is the Add button's text.
                    Informations_Text.Text = "" + List.Item(indexAttribute).Attributes.Item(3).InnerText + "";
                    Found = "1";
                }
            }

            if (Found == "0")
            {
                List = File.GetElementsByTagName("Remover");

                for (indexRemover = 0; indexRemover < List.Count; indexRemover++)
                {
                    if (List.Item(indexRemover).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + List.Item(indexRemover).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + List.Item(indexRemover).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        // If a user move the mouse away from this place then return to the first layout.
        // Button - Add.
        private void Remover_Panel_System_Tab_RegistryIntegrator_Add_MouseLeave(object sender, EventArgs e)
        {
            int index;
            XmlNodeList List;
            XmlDocument File = null;
            List = null;

            File = new XmlDocument();
            File.Load("" + File_Language + "");
            List = File.GetElementsByTagName("Remover");

            for (index = 0; index < List.Count; index++)
            {
                if (List.Item(index).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + List.Item(index).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + List.Item(index).Attributes.Item(1).InnerText + "";
                }
            }
        }

        //********************************************************************************//
        //Button - Check.
        //********************************************************************************//
        private void Remover_Panel_System_Tab_RegistryIntegrator_Check_MouseHover(object sender, EventArgs e)
        {
            int indexAttribute, indexRemover;
            string Found;
            XmlNodeList List;
            XmlDocument File = null;
            Found = null;
            List = null;

            Found = "0";
            File = new XmlDocument();
            File.Load("" + File_Language + "");
            List = File.GetElementsByTagName("Tips");

            for (indexAttribute = 0; indexAttribute < List.Count; indexAttribute++)
            {
                if (List.Item(indexAttribute).Attributes.Item(0).InnerText == "WinReducer Registry Integrator")
                {
                    Informations.Text = "" + List.Item(indexAttribute).Attributes.Item(1).InnerText + "";
                    // Position 4 of the shared Registry Integrator tip is the Check button's text.
                    Informations_Text.Text = "" + List.Item(indexAttribute).Attributes.Item(4).InnerText + "";
                    Found = "1";
                }
            }

            if (Found == "0")
            {
                List = File.GetElementsByTagName("Remover");

                for (indexRemover = 0; indexRemover < List.Count; indexRemover++)
                {
                    if (List.Item(indexRemover).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + List.Item(indexRemover).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + List.Item(indexRemover).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        // If a user move the mouse away from this place then return to the first layout.
        // Button - Check.
        private void Remover_Panel_System_Tab_RegistryIntegrator_Check_MouseLeave(object sender, EventArgs e)
        {
            int index;
            XmlNodeList List;
            XmlDocument File = null;
            List = null;

            File = new XmlDocument();
            File.Load("" + File_Language + "");
            List = File.GetElementsByTagName("Remover");

            for (index = 0; index < List.Count; index++)
            {
                if (List.Item(index).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + List.Item(index).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + List.Item(index).Attributes.Item(1).InnerText + "";
                }
            }
        }

        //********************************************************************************//
        //Button - Save.
        //********************************************************************************//
        private void Remover_Panel_System_Tab_RegistryIntegrator_Save_MouseHover(object sender, EventArgs e)
        {
            int indexAttribute, indexRemover;
            string Found;
            XmlNodeList List;
            XmlDocument File = null;
            Found = null;
            List = null;

            Found = "0";
            File = new XmlDocument();
            File.Load("" + File_Language + "");
            List = File.GetElementsByTagName("Tips");

            for (indexAttribute = 0; indexAttribute < List.Count; indexAttribute++)
            {
                if (List.Item(indexAttribute).Attributes.Item(0).InnerText == "WinReducer Registry Integrator")
                {
                    Informations.Text = "" + List.Item(indexAttribute).Attributes.Item(1).InnerText + "";
                    // Position 5 of the shared Registry Integrator tip is the Save button's text.
                    Informations_Text.Text = "" + List.Item(indexAttribute).Attributes.Item(5).InnerText + "";
                    Found = "1";
                }
            }

            if (Found == "0")
            {
                List = File.GetElementsByTagName("Remover");

                for (indexRemover = 0; indexRemover < List.Count; indexRemover++)
                {
                    if (List.Item(indexRemover).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + List.Item(indexRemover).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + List.Item(indexRemover).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        // If a user move the mouse away from this place then return to the first layout.
        // Button - Save.
        private void Remover_Panel_System_Tab_RegistryIntegrator_Save_MouseLeave(object sender, EventArgs e)
        {
            int index;
            XmlNodeList List;
            XmlDocument File = null;
            List = null;

            File = new XmlDocument();
            File.Load("" + File_Language + "");
            List = File.GetElementsByTagName("Remover");

            for (index = 0; index < List.Count; index++)
            {
                if (List.Item(index).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + List.Item(index).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + List.Item(index).Attributes.Item(1).InnerText + "";
                }
            }
        }
        #endregion

        //********************************************************************************//

        #region Remover - Panel 8 - Unattended

        //********************************************************************************//
        //CheckBox - Activated.
        //********************************************************************************//
        // If the CheckBox is checked then a notice is shown and the Unattended controls are enabled, otherwise they are disabled.
        private void Remover_Panel_Unattended_Activated_Check_CheckedChanged(object sender, EventArgs e)
        {
            bool Checked = true;
            int index;
            XmlNodeList List;
            XmlDocument File = null;
            List = null;

            // If CheckBox is Checked.
            if (Remover_Panel_Unattended_Activated_Check.Checked == Checked)
            {
                // The language file is loaded only on the checked path, so unchecking never
                // touches the disk and cannot fail on a bad file. On the checked path, a load
                // error throws before any control is enabled.
                File = new XmlDocument();
                File.Load("" + File_Language + "");
                List = File.GetElementsByTagName("Remover");

                for (index = 0; index < List.Count; index++)
                {
                // One notice is shown for each Remover element whose first attribute is named
                // Activate. Its attribute 1 is the message and its attribute 0 is the caption.
                // CheckedChanged also fires when Checked is set from code, so setting the box to
                // true from code shows the notice too.
                if (List.Item(index).Attributes.Item(0).Name == "Activate")
                {
                    MessageBox.Show("" + List.Item(index).Attributes.Item(1).InnerText + "", "" + List.Item(index).Attributes.Item(0).InnerText + "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                }

                // MessageBox.Show is modal, so the controls below are enabled only after the user
                // dismisses every notice.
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
                    // These two are enabled only when the serial text is not empty. The comparison
                    // is exact, so a single space counts as a serial. When the text is empty they
                    // are not touched, so they keep their previous state, such as the disabled
                    // state set by the unchecked branch.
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
                if (Remover_Panel_Unattended_WinsxsDismCleanup_Check.Checked == Checked)
                {
                    // ResetBase follows the cleanup checkbox as it stands at this moment. If the
                    // cleanup box is unchecked, ResetBase keeps its previous state.
                    Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase_Check.Enabled = true;
                    Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase.Enabled = true;
                }
                Remover_Panel_Unattended_WorkGroup_Text.Enabled = true;
                Remover_Panel_Unattended_WorkGroup.Enabled = true;
                Remover_Panel_Unattended_AdministratorAccount_Check.Enabled = true;
                Remover_Panel_Unattended_AdministratorAccount.Enabled = true;
                // If CheckBox is Checked.
                if (Remover_Panel_Unattended_AdministratorAccount_Check.Checked == Checked)
                {
                    // The Autologon and password controls are enabled only when the administrator
                    // account box is already checked. Otherwise they keep their previous state.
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
                    // The group, password and autologon controls for the user account are enabled
                    // only when a user name has been typed, again using an exact empty-string
                    // test.
                    Remover_Panel_Unattended_UserAccount_Group.Enabled = true;
                    Remover_Panel_Unattended_UserPassword_Text.Enabled = true;
                    Remover_Panel_Unattended_UserPassword.Enabled = true;
                    Remover_Panel_Unattended_User_Autologon_Check.Enabled = true;
                    Remover_Panel_Unattended_User_Autologon.Enabled = true;
                }
                Remover_Panel_Unattended_TurnOffPasswordExpiration.Enabled = true;
                Remover_Panel_Unattended_TurnOffPasswordExpiration_Check.Enabled = true;
                Remover_Panel_Unattended_eDrive_Provisionning.Enabled = true;
                Remover_Panel_Unattended_eDrive_Provisionning_Check.Enabled = true;
                Remover_Panel_Unattended_eDrive_TCG.Enabled = true;
                Remover_Panel_Unattended_eDrive_TCG_Check.Enabled = true;
            }
            else if(!Remover_Panel_Unattended_Activated_Check.Checked)
            {
                // Unchecking disables every control without conditions, including the dependent
                // ones above. Checking again re-evaluates each dependency from the current serial,
                // user name and checkbox values.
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
                // Auto Activation is always disabled here, even though the checked branch enables
                // it only when a serial is present.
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
                Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase_Check.Enabled = false;
                Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase.Enabled = false;
                Remover_Panel_Unattended_WorkGroup_Text.Enabled = false;
                Remover_Panel_Unattended_WorkGroup.Enabled = false;
                Remover_Panel_Unattended_AdministratorAccount_Check.Enabled = false;
                Remover_Panel_Unattended_AdministratorAccount.Enabled = false;
                Remover_Panel_Unattended_AdministratorPassword_Text.Enabled = false;
                Remover_Panel_Unattended_AdministratorPassword.Enabled = false;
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
            int indexAttribute, indexRemover;
            string Found;
            XmlNodeList List;
            XmlDocument File = null;
            Found = null;
            List = null;

            Found = "0";
            File = new XmlDocument();
            File.Load("" + File_Language + "");
            List = File.GetElementsByTagName("Tips");

            for (indexAttribute = 0; indexAttribute < List.Count; indexAttribute++)
            {
                // The Tips key for this label is "Unattended". Attribute 1 is the title and
                // attribute 2 the text. When several elements share the key, the last match wins.
                if (List.Item(indexAttribute).Attributes.Item(0).InnerText == "Unattended")
                {
                    Informations.Text = "" + List.Item(indexAttribute).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + List.Item(indexAttribute).Attributes.Item(2).InnerText + "";
                    Found = "1";
                }
            }

            if (Found == "0")
            {
                List = File.GetElementsByTagName("Remover");

                for (indexRemover = 0; indexRemover < List.Count; indexRemover++)
                {
                    if (List.Item(indexRemover).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + List.Item(indexRemover).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + List.Item(indexRemover).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        // If a user move the mouse away from this place then return to the first layout.
        private void Remover_Panel_Unattended_Activated_Text_MouseLeave(object sender, EventArgs e)
        {
            int index;
            XmlNodeList List;
            XmlDocument File = null;
            List = null;

            File = new XmlDocument();
            File.Load("" + File_Language + "");
            List = File.GetElementsByTagName("Remover");

            for (index = 0; index < List.Count; index++)
            {
                if (List.Item(index).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + List.Item(index).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + List.Item(index).Attributes.Item(1).InnerText + "";
                }
            }
        }

        //********************************************************************************//
        //Textbox - Serial Number.
        //********************************************************************************//
        // If a user hover with the mouse over the Textbox then a Informations/Tips will be shown.
        private void Remover_Panel_Unattended_SerialNumber_MouseHover(object sender, EventArgs e)
        {
            int indexAttribute, indexRemover;
            string Found;
            XmlNodeList List;
            XmlDocument File = null;
            Found = null;
            List = null;

            Found = "0";
            File = new XmlDocument();
            File.Load("" + File_Language + "");
            List = File.GetElementsByTagName("Tips");

            for (indexAttribute = 0; indexAttribute < List.Count; indexAttribute++)
            {
                // The Tips key is "Serial Number", matched exactly and case-sensitively. When it
                // is absent, the fallback below shows the default title and the no-tip text.
                if (List.Item(indexAttribute).Attributes.Item(0).InnerText == "Serial Number")
                {
                    Informations.Text = "" + List.Item(indexAttribute).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + List.Item(indexAttribute).Attributes.Item(2).InnerText + "";
                    Found = "1";
                }
            }

            if (Found == "0")
            {
                List = File.GetElementsByTagName("Remover");

                for (indexRemover = 0; indexRemover < List.Count; indexRemover++)
                {
                    if (List.Item(indexRemover).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + List.Item(indexRemover).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + List.Item(indexRemover).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        // If a user move the mouse away from this place then return to the first layout.
        private void Remover_Panel_Unattended_SerialNumber_MouseLeave(object sender, EventArgs e)
        {
            int index;
            XmlNodeList List;
            XmlDocument File = null;
            List = null;

            File = new XmlDocument();
            File.Load("" + File_Language + "");
            List = File.GetElementsByTagName("Remover");

            for (index = 0; index < List.Count; index++)
            {
                if (List.Item(index).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + List.Item(index).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + List.Item(index).Attributes.Item(1).InnerText + "";
                }
            }
        }

        //********************************************************************************//
        //Label - Activate Auto Activation.
        //********************************************************************************//
        // If a user hover with the mouse over the Label then a Informations/Tips will be shown.
        private void Remover_Panel_Unattended_ActivateAutoActivation_MouseHover(object sender, EventArgs e)
        {
            int indexAttribute, indexRemover;
            string Found;
            XmlNodeList List;
            XmlDocument File = null;
            Found = null;
            List = null;

            Found = "0";
            File = new XmlDocument();
            File.Load("" + File_Language + "");
            List = File.GetElementsByTagName("Tips");

            for (indexAttribute = 0; indexAttribute < List.Count; indexAttribute++)
            {
                // The Tips key is "Activate Auto Activation". This hover tip works even while the
                // label is disabled, as it is when no serial is entered.
                if (List.Item(indexAttribute).Attributes.Item(0).InnerText == "Activate Auto Activation")
                {
                    Informations.Text = "" + List.Item(indexAttribute).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + List.Item(indexAttribute).Attributes.Item(2).InnerText + "";
                    Found = "1";
                }
            }

            if (Found == "0")
            {
                List = File.GetElementsByTagName("Remover");

                for (indexRemover = 0; indexRemover < List.Count; indexRemover++)
                {
                    if (List.Item(indexRemover).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + List.Item(indexRemover).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + List.Item(indexRemover).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }
        #endregion
    }
}
