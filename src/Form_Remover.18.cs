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
        /// Shows the localized tip for the administrator autologon option in the Informations
        /// labels while the pointer rests on its panel.
        /// </summary>
        private void Remover_Panel_Unattended_Administrator_Autologon_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList Retrieve_File_Lang_Nodes;

            Retrieve_File_Lang_Nodes = null;

            string Selected;
            Selected = "0";

            XmlDocument Retrieve_File_Lang_XML = new XmlDocument();
            // With no resolver, references in the language file to external DTDs or entities are
            // not fetched while loading.
            Retrieve_File_Lang_XML.XmlResolver = null;
            // The language file is read again on every hover and leave, so edits to it show up
            // without a restart, at the cost of one file load per mouse event. A missing or
            // malformed file makes Load throw inside the event handler.
            Retrieve_File_Lang_XML.Load(@"" + File_Language + "");

            Retrieve_File_Lang_Nodes = Retrieve_File_Lang_XML.GetElementsByTagName("Tips");

            // The loop does not stop at the first match. If the language file holds the same key
            // twice, the last entry is what stays on screen.
            for (int Count = 0; Count < Retrieve_File_Lang_Nodes.Count; Count++)
            {
                // Tips entries are matched on the value of their first attribute, which is the
                // English key and not the translated title. Attribute 1 then gives the title and
                // attribute 2 the body. Attributes are read by position, so reordering them in the
                // language file changes what is shown. An entry with fewer than three attributes
                // makes Item return null, and reading InnerText then throws.
                if (Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(0).InnerText == "Activate Autologon")
                {
                    Informations.Text = (@"" + Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(1).InnerText + "");
                    Informations_Text.Text = (@"" + Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(2).InnerText + "");

                    Selected = "1";
                }
            }

            // Selected is a string flag that stays "0" until a matching tip is found. Only then is
            // the general Remover text used as a fallback.
            if (Selected == "0")
            {
                Retrieve_File_Lang_Nodes = Retrieve_File_Lang_XML.GetElementsByTagName("Remover");

                for (int Count = 0; Count < Retrieve_File_Lang_Nodes.Count; Count++)
                {
                    // Here the match is on the attribute's name, not its value. The hover fallback
                    // takes the body from attribute 2 of this element, while the MouseLeave
                    // handlers restore attribute 1, so hover and leave show different bodies from
                    // the same element.
                    if (Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = (@"" + Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(0).InnerText + "");
                        Informations_Text.Text = (@"" + Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(2).InnerText + "");
                    }
                }
            }
        }

        /// <summary>
        /// Puts the general Remover text back when the pointer leaves the panel.
        /// </summary>
        private void Remover_Panel_Unattended_Administrator_Autologon_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList Retrieve_File_Lang_Nodes;

            Retrieve_File_Lang_Nodes = null;

            XmlDocument Retrieve_File_Lang_XML = new XmlDocument();
            Retrieve_File_Lang_XML.XmlResolver = null;
            Retrieve_File_Lang_XML.Load(@"" + File_Language + "");

            Retrieve_File_Lang_Nodes = Retrieve_File_Lang_XML.GetElementsByTagName("Remover");

            for (int Count = 0; Count < Retrieve_File_Lang_Nodes.Count; Count++)
            {
                if (Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(0).Name == "Informations")
                {
                    // Default panel text uses attribute 0 of the Remover element named
                    // Informations as the title and attribute 1 as the body. If no such element
                    // exists, the labels keep whatever the last hover put there.
                    Informations.Text = (@"" + Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(0).InnerText + "");
                    Informations_Text.Text = (@"" + Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(1).InnerText + "");
                }
            }
        }

        /// <summary>
        /// Uses the same "Activate Autologon" key as the administrator panel, so both panels show
        /// the same tip.
        /// </summary>
        private void Remover_Panel_Unattended_User_Autologon_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList Retrieve_File_Lang_Nodes;

            Retrieve_File_Lang_Nodes = null;

            string Selected;
            Selected = "0";

            XmlDocument Retrieve_File_Lang_XML = new XmlDocument();
            Retrieve_File_Lang_XML.XmlResolver = null;
            Retrieve_File_Lang_XML.Load(@"" + File_Language + "");

            Retrieve_File_Lang_Nodes = Retrieve_File_Lang_XML.GetElementsByTagName("Tips");

            for (int Count = 0; Count < Retrieve_File_Lang_Nodes.Count; Count++)
            {
                if (Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(0).InnerText == "Activate Autologon")
                {
                    Informations.Text = (@"" + Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(1).InnerText + "");
                    Informations_Text.Text = (@"" + Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(2).InnerText + "");

                    Selected = "1";
                }
            }

            if (Selected == "0")
            {
                Retrieve_File_Lang_Nodes = Retrieve_File_Lang_XML.GetElementsByTagName("Remover");

                for (int Count = 0; Count < Retrieve_File_Lang_Nodes.Count; Count++)
                {
                    if (Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = (@"" + Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(0).InnerText + "");
                        Informations_Text.Text = (@"" + Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(2).InnerText + "");
                    }
                }
            }
        }

        /// <summary>
        /// Same restore of the general Remover text as the other MouseLeave handlers.
        /// </summary>
        private void Remover_Panel_Unattended_User_Autologon_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList Retrieve_File_Lang_Nodes;

            Retrieve_File_Lang_Nodes = null;

            XmlDocument Retrieve_File_Lang_XML = new XmlDocument();
            Retrieve_File_Lang_XML.XmlResolver = null;
            Retrieve_File_Lang_XML.Load(@"" + File_Language + "");

            Retrieve_File_Lang_Nodes = Retrieve_File_Lang_XML.GetElementsByTagName("Remover");

            for (int Count = 0; Count < Retrieve_File_Lang_Nodes.Count; Count++)
            {
                if (Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = (@"" + Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(0).InnerText + "");
                    Informations_Text.Text = (@"" + Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(1).InnerText + "");
                }
            }
        }

        /// <summary>
        /// Tip for the password expiration option, keyed by "Turn Off Password Expiration". Lookup
        /// and fallback work as in the autologon handlers.
        /// </summary>
        private void Remover_Panel_Unattended_TurnOffPasswordExpiration_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList Retrieve_File_Lang_Nodes;

            Retrieve_File_Lang_Nodes = null;

            string Selected;
            Selected = "0";

            XmlDocument Retrieve_File_Lang_XML = new XmlDocument();
            Retrieve_File_Lang_XML.XmlResolver = null;
            Retrieve_File_Lang_XML.Load(@"" + File_Language + "");

            Retrieve_File_Lang_Nodes = Retrieve_File_Lang_XML.GetElementsByTagName("Tips");

            for (int Count = 0; Count < Retrieve_File_Lang_Nodes.Count; Count++)
            {
                if (Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(0).InnerText == "Turn Off Password Expiration")
                {
                    Informations.Text = (@"" + Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(1).InnerText + "");
                    Informations_Text.Text = (@"" + Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(2).InnerText + "");

                    Selected = "1";
                }
            }

            if (Selected == "0")
            {
                Retrieve_File_Lang_Nodes = Retrieve_File_Lang_XML.GetElementsByTagName("Remover");

                for (int Count = 0; Count < Retrieve_File_Lang_Nodes.Count; Count++)
                {
                    if (Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = (@"" + Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(0).InnerText + "");
                        Informations_Text.Text = (@"" + Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(2).InnerText + "");
                    }
                }
            }
        }

        private void Remover_Panel_Unattended_TurnOffPasswordExpiration_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList Retrieve_File_Lang_Nodes;

            Retrieve_File_Lang_Nodes = null;

            XmlDocument Retrieve_File_Lang_XML = new XmlDocument();
            Retrieve_File_Lang_XML.XmlResolver = null;
            Retrieve_File_Lang_XML.Load(@"" + File_Language + "");

            Retrieve_File_Lang_Nodes = Retrieve_File_Lang_XML.GetElementsByTagName("Remover");

            for (int Count = 0; Count < Retrieve_File_Lang_Nodes.Count; Count++)
            {
                if (Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = (@"" + Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(0).InnerText + "");
                    Informations_Text.Text = (@"" + Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(1).InnerText + "");
                }
            }
        }

        /// <summary>
        /// Tip for the eDrive_Provisionning option, keyed by "Disable Encrypted Disk Provisioning".
        /// </summary>
        private void Remover_Panel_Unattended_eDrive_Provisionning_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList Retrieve_File_Lang_Nodes;

            Retrieve_File_Lang_Nodes = null;

            string Selected;
            Selected = "0";

            XmlDocument Retrieve_File_Lang_XML = new XmlDocument();
            Retrieve_File_Lang_XML.XmlResolver = null;
            Retrieve_File_Lang_XML.Load(@"" + File_Language + "");

            Retrieve_File_Lang_Nodes = Retrieve_File_Lang_XML.GetElementsByTagName("Tips");

            for (int Count = 0; Count < Retrieve_File_Lang_Nodes.Count; Count++)
            {
                if (Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(0).InnerText == "Disable Encrypted Disk Provisioning")
                {
                    Informations.Text = (@"" + Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(1).InnerText + "");
                    Informations_Text.Text = (@"" + Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(2).InnerText + "");

                    Selected = "1";
                }
            }

            if (Selected == "0")
            {
                Retrieve_File_Lang_Nodes = Retrieve_File_Lang_XML.GetElementsByTagName("Remover");

                for (int Count = 0; Count < Retrieve_File_Lang_Nodes.Count; Count++)
                {
                    if (Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = (@"" + Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(0).InnerText + "");
                        Informations_Text.Text = (@"" + Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(2).InnerText + "");
                    }
                }
            }
        }

        private void Remover_Panel_Unattended_eDrive_Provisionning_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList Retrieve_File_Lang_Nodes;

            Retrieve_File_Lang_Nodes = null;

            XmlDocument Retrieve_File_Lang_XML = new XmlDocument();
            Retrieve_File_Lang_XML.XmlResolver = null;
            Retrieve_File_Lang_XML.Load(@"" + File_Language + "");

            Retrieve_File_Lang_Nodes = Retrieve_File_Lang_XML.GetElementsByTagName("Remover");

            for (int Count = 0; Count < Retrieve_File_Lang_Nodes.Count; Count++)
            {
                if (Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = (@"" + Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(0).InnerText + "");
                    Informations_Text.Text = (@"" + Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(1).InnerText + "");
                }
            }
        }

        /// <summary>
        /// Tip for the eDrive_TCG option, keyed by "Disable TCG Security Activation".
        /// </summary>
        private void Remover_Panel_Unattended_eDrive_TCG_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList Retrieve_File_Lang_Nodes;

            Retrieve_File_Lang_Nodes = null;

            string Selected;
            Selected = "0";

            XmlDocument Retrieve_File_Lang_XML = new XmlDocument();
            Retrieve_File_Lang_XML.XmlResolver = null;
            Retrieve_File_Lang_XML.Load(@"" + File_Language + "");

            Retrieve_File_Lang_Nodes = Retrieve_File_Lang_XML.GetElementsByTagName("Tips");

            for (int Count = 0; Count < Retrieve_File_Lang_Nodes.Count; Count++)
            {
                if (Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(0).InnerText == "Disable TCG Security Activation")
                {
                    Informations.Text = (@"" + Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(1).InnerText + "");
                    Informations_Text.Text = (@"" + Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(2).InnerText + "");

                    Selected = "1";
                }
            }

            if (Selected == "0")
            {
                Retrieve_File_Lang_Nodes = Retrieve_File_Lang_XML.GetElementsByTagName("Remover");

                for (int Count = 0; Count < Retrieve_File_Lang_Nodes.Count; Count++)
                {
                    if (Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = (@"" + Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(0).InnerText + "");
                        Informations_Text.Text = (@"" + Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(2).InnerText + "");
                    }
                }
            }
        }

        private void Remover_Panel_Unattended_eDrive_TCG_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList Retrieve_File_Lang_Nodes;

            Retrieve_File_Lang_Nodes = null;

            XmlDocument Retrieve_File_Lang_XML = new XmlDocument();
            Retrieve_File_Lang_XML.XmlResolver = null;
            Retrieve_File_Lang_XML.Load(@"" + File_Language + "");

            Retrieve_File_Lang_Nodes = Retrieve_File_Lang_XML.GetElementsByTagName("Remover");

            for (int Count = 0; Count < Retrieve_File_Lang_Nodes.Count; Count++)
            {
                if (Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = (@"" + Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(0).InnerText + "");
                    Informations_Text.Text = (@"" + Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(1).InnerText + "");
                }
            }
        }

        #region Remover - Unattended - Activated_Check

        /// <summary>
        /// Draws the ON or OFF image over the checkbox from its top-left corner, stretched to 72 by
        /// 50 pixels. This is larger than the 50 by 35 used by the other option checkboxes. If the
        /// image file for the current state is missing, nothing is drawn over the control.
        /// </summary>
        private void Remover_Panel_Unattended_Activated_Check_Paint(object sender, PaintEventArgs e)
        {
            bool SelectedChange = true;
            if (Remover_Panel_Unattended_Activated_Check.Checked == SelectedChange)
            {
                // The image path is taken from the Text of Options_Folders_ON at every paint, so
                // changing that text changes the image on the next repaint. The image is loaded
                // from disk on each paint.
                if (File.Exists(@"" + Options_Folders_ON.Text + ""))
                {
                    e.Graphics.DrawImage(Image.FromFile(@"" + Options_Folders_ON.Text + ""), 0, 0, 72, 50);
                }

            }
            else if (Remover_Panel_Unattended_Activated_Check.Checked != true && File.Exists(@"" + Options_Folders_OFF.Text + ""))
            {
                e.Graphics.DrawImage(Image.FromFile(@"" + Options_Folders_OFF.Text + ""), 0, 0, 72, 50);
            }
        }

        #endregion

        #region Remover - Unattended - AcceptEULA_Check

        /// <summary>
        /// Same ON/OFF drawing at 50 by 35 pixels. Every Paint handler below follows this pattern
        /// for its own checkbox, so a change to the size or image source has to be repeated in each
        /// one.
        /// </summary>
        private void Remover_Panel_Unattended_AcceptEULA_Check_Paint(object sender, PaintEventArgs e)
        {
            bool SelectedChange = true;
            if (Remover_Panel_Unattended_AcceptEULA_Check.Checked == SelectedChange)
            {
                if (File.Exists(@"" + Options_Folders_ON.Text + ""))
                {
                    e.Graphics.DrawImage(Image.FromFile(@"" + Options_Folders_ON.Text + ""), 0, 0, 50, 35);
                }

            }
            else if (Remover_Panel_Unattended_AcceptEULA_Check.Checked != true && File.Exists(@"" + Options_Folders_OFF.Text + ""))
            {
                e.Graphics.DrawImage(Image.FromFile(@"" + Options_Folders_OFF.Text + ""), 0, 0, 50, 35);
            }
        }

        #endregion

        #region Remover - Unattended - HideBootImageSelection_Check

        private void Remover_Panel_Unattended_HideBootImageSelection_Check_Paint(object sender, PaintEventArgs e)
        {
            bool SelectedChange = true;
            if (Remover_Panel_Unattended_HideBootImageSelection_Check.Checked == SelectedChange)
            {
                if (File.Exists(@"" + Options_Folders_ON.Text + ""))
                {
                    e.Graphics.DrawImage(Image.FromFile(@"" + Options_Folders_ON.Text + ""), 0, 0, 50, 35);
                }

            }
            else if (Remover_Panel_Unattended_HideBootImageSelection_Check.Checked != true && File.Exists(@"" + Options_Folders_OFF.Text + ""))
            {
                e.Graphics.DrawImage(Image.FromFile(@"" + Options_Folders_OFF.Text + ""), 0, 0, 50, 35);
            }
        }

        #endregion

        #region Remover - Unattended - ActivateAutoActivation_Check

        private void Remover_Panel_Unattended_ActivateAutoActivation_Check_Paint(object sender, PaintEventArgs e)
        {
            bool SelectedChange = true;
            if (Remover_Panel_Unattended_ActivateAutoActivation_Check.Checked == SelectedChange)
            {
                if (File.Exists(@"" + Options_Folders_ON.Text + ""))
                {
                    e.Graphics.DrawImage(Image.FromFile(@"" + Options_Folders_ON.Text + ""), 0, 0, 50, 35);
                }

            }
            else if (Remover_Panel_Unattended_ActivateAutoActivation_Check.Checked != true && File.Exists(@"" + Options_Folders_OFF.Text + ""))
            {
                e.Graphics.DrawImage(Image.FromFile(@"" + Options_Folders_OFF.Text + ""), 0, 0, 50, 35);
            }
        }

        #endregion

        #region Remover - Unattended - HideLocalAccount_Check

        private void Remover_Panel_Unattended_HideLocalAccount_Check_Paint(object sender, PaintEventArgs e)
        {
            bool SelectedChange = true;
            if (Remover_Panel_Unattended_HideLocalAccount_Check.Checked == SelectedChange)
            {
                if (File.Exists(@"" + Options_Folders_ON.Text + ""))
                {
                    e.Graphics.DrawImage(Image.FromFile(@"" + Options_Folders_ON.Text + ""), 0, 0, 50, 35);
                }
            }
            else if (Remover_Panel_Unattended_HideLocalAccount_Check.Checked != true && File.Exists(@"" + Options_Folders_OFF.Text + ""))
            {
                e.Graphics.DrawImage(Image.FromFile(@"" + Options_Folders_OFF.Text + ""), 0, 0, 50, 35);
            }
        }

        #endregion

        #region Remover - Unattended - HideOnlineAccount_Check

        private void Remover_Panel_Unattended_HideOnlineAccount_Check_Paint(object sender, PaintEventArgs e)
        {
            bool SelectedChange = true;
            if (Remover_Panel_Unattended_HideOnlineAccount_Check.Checked == SelectedChange)
            {
                if (File.Exists(@"" + Options_Folders_ON.Text + ""))
                {
                    e.Graphics.DrawImage(Image.FromFile(@"" + Options_Folders_ON.Text + ""), 0, 0, 50, 35);
                }

            }
            else if (Remover_Panel_Unattended_HideOnlineAccount_Check.Checked != true && File.Exists(@"" + Options_Folders_OFF.Text + ""))
            {
                e.Graphics.DrawImage(Image.FromFile(@"" + Options_Folders_OFF.Text + ""), 0, 0, 50, 35);
            }
        }

        #endregion

        #region Remover - Unattended - HideWirelessSetup_Check

        private void Remover_Panel_Unattended_HideWirelessSetup_Check_Paint(object sender, PaintEventArgs e)
        {
            bool SelectedChange = true;
            if (Remover_Panel_Unattended_HideWirelessSetup_Check.Checked == SelectedChange)
            {
                if (File.Exists(@"" + Options_Folders_ON.Text + ""))
                {
                    e.Graphics.DrawImage(Image.FromFile(@"" + Options_Folders_ON.Text + ""), 0, 0, 50, 35);
                }
            }
            else if (Remover_Panel_Unattended_HideWirelessSetup_Check.Checked != true && File.Exists(@"" + Options_Folders_OFF.Text + ""))
            {
                e.Graphics.DrawImage(Image.FromFile(@"" + Options_Folders_OFF.Text + ""), 0, 0, 50, 35);
            }
        }

        #endregion

        #region Remover - Unattended - WinsxsDismCleanup_Check

        private void Remover_Panel_Unattended_WinsxsDismCleanup_Check_Paint(object sender, PaintEventArgs e)
        {
            bool SelectedChange = true;
            if (Remover_Panel_Unattended_WinsxsDismCleanup_Check.Checked == SelectedChange)
            {
                if (File.Exists(@"" + Options_Folders_ON.Text + ""))
                {
                    e.Graphics.DrawImage(Image.FromFile(@"" + Options_Folders_ON.Text + ""), 0, 0, 50, 35);
                }
            }
            else if (Remover_Panel_Unattended_WinsxsDismCleanup_Check.Checked != true && File.Exists(@"" + Options_Folders_OFF.Text + ""))
            {
                e.Graphics.DrawImage(Image.FromFile(@"" + Options_Folders_OFF.Text + ""), 0, 0, 50, 35);
            }
        }

        #endregion

        #region Remover - Unattended - WinsxsDismCleanup_ResetBase_Check

        private void Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase_Check_Paint(object sender, PaintEventArgs e)
        {
            bool SelectedChange = true;
            if (Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase_Check.Checked == SelectedChange)
            {
                if (File.Exists(@"" + Options_Folders_ON.Text + ""))
                {
                    e.Graphics.DrawImage(Image.FromFile(@"" + Options_Folders_ON.Text + ""), 0, 0, 50, 35);
                }
            }
            else if (Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase_Check.Checked != true && File.Exists(@"" + Options_Folders_OFF.Text + ""))
            {
                e.Graphics.DrawImage(Image.FromFile(@"" + Options_Folders_OFF.Text + ""), 0, 0, 50, 35);
            }
        }

        #endregion

        #region Remover - Unattended - AdministratorAccount_Check

        private void Remover_Panel_Unattended_AdministratorAccount_Check_Paint(object sender, PaintEventArgs e)
        {
            bool SelectedChange = true;
            if (Remover_Panel_Unattended_AdministratorAccount_Check.Checked == SelectedChange)
            {
                if (File.Exists(@"" + Options_Folders_ON.Text + ""))
                {
                    e.Graphics.DrawImage(Image.FromFile(@"" + Options_Folders_ON.Text + ""), 0, 0, 50, 35);
                }
            }
            else if (Remover_Panel_Unattended_AdministratorAccount_Check.Checked != true && File.Exists(@"" + Options_Folders_OFF.Text + ""))
            {
                e.Graphics.DrawImage(Image.FromFile(@"" + Options_Folders_OFF.Text + ""), 0, 0, 50, 35);
            }
        }

        #endregion

        #region Remover - Unattended - User_Autologon_Check

        private void Remover_Panel_Unattended_User_Autologon_Check_Paint(object sender, PaintEventArgs e)
        {
            bool SelectedChange = true;
            if (Remover_Panel_Unattended_User_Autologon_Check.Checked == SelectedChange)
            {
                if (File.Exists(@"" + Options_Folders_ON.Text + ""))
                {
                    e.Graphics.DrawImage(Image.FromFile(@"" + Options_Folders_ON.Text + ""), 0, 0, 50, 35);
                }
            }
            else if (Remover_Panel_Unattended_User_Autologon_Check.Checked != true && File.Exists(@"" + Options_Folders_OFF.Text + ""))
            {
                e.Graphics.DrawImage(Image.FromFile(@"" + Options_Folders_OFF.Text + ""), 0, 0, 50, 35);
            }
        }

        #endregion

        #region Remover - Unattended - Administrator_Autologon_Check

        private void Remover_Panel_Unattended_Administrator_Autologon_Check_Paint(object sender, PaintEventArgs e)
        {
            bool SelectedChange = true;
            if (Remover_Panel_Unattended_Administrator_Autologon_Check.Checked == SelectedChange)
            {
                if (File.Exists(@"" + Options_Folders_ON.Text + ""))
                {
                    e.Graphics.DrawImage(Image.FromFile(@"" + Options_Folders_ON.Text + ""), 0, 0, 50, 35);
                }
            }
            else if (Remover_Panel_Unattended_Administrator_Autologon_Check.Checked != true && File.Exists(@"" + Options_Folders_OFF.Text + ""))
            {
                e.Graphics.DrawImage(Image.FromFile(@"" + Options_Folders_OFF.Text + ""), 0, 0, 50, 35);
            }
        }

        #endregion

        #region Remover - Unattended - TurnOffPasswordExpiration_Check

        private void Remover_Panel_Unattended_TurnOffPasswordExpiration_Check_Paint(object sender, PaintEventArgs e)
        {
            bool SelectedChange = true;
            if (Remover_Panel_Unattended_TurnOffPasswordExpiration_Check.Checked == SelectedChange)
            {
                if (File.Exists(@"" + Options_Folders_ON.Text + ""))
                {
                    e.Graphics.DrawImage(Image.FromFile(@"" + Options_Folders_ON.Text + ""), 0, 0, 50, 35);
                }
            }
            else if (Remover_Panel_Unattended_TurnOffPasswordExpiration_Check.Checked != true && File.Exists(@"" + Options_Folders_OFF.Text + ""))
            {
                e.Graphics.DrawImage(Image.FromFile(@"" + Options_Folders_OFF.Text + ""), 0, 0, 50, 35);
            }
        }

        #endregion

        #region Remover - Unattended - TimeZoneDisabelAutoDaylight_Check

        private void Remover_Panel_Unattended_TimeZoneDisabelAutoDaylight_Check_Paint(object sender, PaintEventArgs e)
        {
            bool SelectedChange = true;
            if (Remover_Panel_Unattended_TimeZoneDisabelAutoDaylight_Check.Checked == SelectedChange)
            {
                if (File.Exists(@"" + Options_Folders_ON.Text + ""))
                {
                    e.Graphics.DrawImage(Image.FromFile(@"" + Options_Folders_ON.Text + ""), 0, 0, 50, 35);
                }
            }
            else if (Remover_Panel_Unattended_TimeZoneDisabelAutoDaylight_Check.Checked != true && File.Exists(@"" + Options_Folders_OFF.Text + ""))
            {
                e.Graphics.DrawImage(Image.FromFile(@"" + Options_Folders_OFF.Text + ""), 0, 0, 50, 35);
            }
        }

        #endregion

        #region Remover - Unattended - eDrive_Provisionning_Check

        private void Remover_Panel_Unattended_eDrive_Provisionning_Check_Paint(object sender, PaintEventArgs e)
        {
            bool SelectedChange = true;
            if (Remover_Panel_Unattended_eDrive_Provisionning_Check.Checked == SelectedChange)
            {
                if (File.Exists(@"" + Options_Folders_ON.Text + ""))
                {
                    e.Graphics.DrawImage(Image.FromFile(@"" + Options_Folders_ON.Text + ""), 0, 0, 50, 35);
                }
            }
            else if (Remover_Panel_Unattended_eDrive_Provisionning_Check.Checked != true && File.Exists(@"" + Options_Folders_OFF.Text + ""))
            {
                e.Graphics.DrawImage(Image.FromFile(@"" + Options_Folders_OFF.Text + ""), 0, 0, 50, 35);
            }
        }

        #endregion

        #region Remover - Unattended - eDrive_TCG_Check

        private void Remover_Panel_Unattended_eDrive_TCG_Check_Paint(object sender, PaintEventArgs e)
        {
            bool SelectedChange = true;
            if (Remover_Panel_Unattended_eDrive_TCG_Check.Checked == SelectedChange)
            {
                if (File.Exists(@"" + Options_Folders_ON.Text + ""))
                {
                    e.Graphics.DrawImage(Image.FromFile(@"" + Options_Folders_ON.Text + ""), 0, 0, 50, 35);
                }
            }
            else if (Remover_Panel_Unattended_eDrive_TCG_Check.Checked != true && File.Exists(@"" + Options_Folders_OFF.Text + ""))
            {
                e.Graphics.DrawImage(Image.FromFile(@"" + Options_Folders_OFF.Text + ""), 0, 0, 50, 35);
            }
        }

        #endregion

        #region Remover - Unattended - Language_Check

        /// <summary>
        /// Resolves the id for the chosen language from Temp.xml in Folder_Apps. An Element entry
        /// whose attribute 0 is "Remove - Languages" and whose attribute 1 equals the displayed
        /// name supplies the id in attribute 3.
        /// </summary>
        private void Remover_Panel_Unattended_Language_Check_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Remover_Panel_Unattended_Language_Check.Text != "")
            {
                XmlNodeList Retrieve_File_Lang_Nodes;
                Retrieve_File_Lang_Nodes = null;

                XmlDocument Retrieve_File_Lang_XML = new XmlDocument();
                Retrieve_File_Lang_XML.XmlResolver = null;
                Retrieve_File_Lang_XML.Load(@"" + Folder_Apps + "\\" + "Temp.xml");

                Retrieve_File_Lang_Nodes = Retrieve_File_Lang_XML.GetElementsByTagName("Element");

                for (int Count = 0; Count < Retrieve_File_Lang_Nodes.Count; Count++)
                {
                    // The comparison is exact and case-sensitive. With no matching entry the Id
                    // box keeps its previous value; with several matches the last one wins.
                    if (Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(0).InnerText == "Remove - Languages" &&
                        Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(1).InnerText == @"" + Remover_Panel_Unattended_Language_Check.Text + "")
                    {
                        Remover_Panel_Unattended_Language_Id.Text = (@"" + Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(3).InnerText + "");
                    }
                }
            }
            else
            {
                // An empty selection clears the id so no code from an earlier choice remains.
                Remover_Panel_Unattended_Language_Id.Text = "";
            }
        }

        #endregion

        #region Remover - Unattended - Keyboard_Check

        /// <summary>
        /// Same lookup for keyboards, using entries whose attribute 0 is "Remove - Keyboards".
        /// </summary>
        private void Remover_Panel_Unattended_Keyboard_Check_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Remover_Panel_Unattended_Keyboard_Check.Text != "")
            {
                XmlNodeList Retrieve_File_Lang_Nodes;
                Retrieve_File_Lang_Nodes = null;

                XmlDocument Retrieve_File_Lang_XML = new XmlDocument();
                Retrieve_File_Lang_XML.XmlResolver = null;
                Retrieve_File_Lang_XML.Load(@"" + Folder_Apps + "\\" + "Temp.xml");

                Retrieve_File_Lang_Nodes = Retrieve_File_Lang_XML.GetElementsByTagName("Element");

                for (int Count = 0; Count < Retrieve_File_Lang_Nodes.Count; Count++)
                {
                    // As with languages, a missing entry leaves the previous keyboard id in place
                    // and duplicate names resolve to the last match.
                    if (Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(0).InnerText == "Remove - Keyboards" &&
                        Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(1).InnerText == @"" + Remover_Panel_Unattended_Keyboard_Check.Text + "")
                    {
                        Remover_Panel_Unattended_Keyboard_Id.Text = (@"" + Retrieve_File_Lang_Nodes.Item(Count).Attributes.Item(3).InnerText + "");
                    }
                }
            }
            else
            {
                Remover_Panel_Unattended_Keyboard_Id.Text = "";
            }
        }

        #endregion

        #region Remover - Unattended - SerialNumber_Text

        /// <summary>
        /// Auto-activation depends on a serial number being entered, but this rule is applied only
        /// while Activated_Check is checked. Otherwise typing here leaves the auto-activation
        /// controls as they are.
        /// </summary>
        private void Remover_Panel_Unattended_SerialNumber_Text_TextChanged(object sender, EventArgs e)
        {
            bool SelectedChange = true;
            if (Remover_Panel_Unattended_Activated_Check.Checked == SelectedChange)
            {
                // Any non-empty text counts as a serial number here, including text made only of
                // spaces.
                if (Remover_Panel_Unattended_SerialNumber_Text.Text != "")
                {
                    Remover_Panel_Unattended_ActivateAutoActivation_Check.Enabled = true;
                    Remover_Panel_Unattended_ActivateAutoActivation.Enabled = true;
                }
                else if (Remover_Panel_Unattended_SerialNumber_Text.Text == "")
                {
                    Remover_Panel_Unattended_ActivateAutoActivation_Check.Enabled = false;
                    // Unchecking as well as disabling keeps auto-activation from staying selected
                    // once the serial number is cleared.
                    Remover_Panel_Unattended_ActivateAutoActivation_Check.Checked = false;
                    Remover_Panel_Unattended_ActivateAutoActivation.Enabled = false;
                }
            }
        }

        #endregion

        #region Remover - Unattended - WinsxsDismCleanup - Check

        /// <summary>
        /// ResetBase depends on the cleanup option. It is enabled only when cleanup is checked and
        /// Activated_Check is checked too. If cleanup is checked while Activated_Check is not, the
        /// ResetBase controls keep their current enabled state.
        /// </summary>
        private void Remover_Panel_Unattended_WinsxsDismCleanup_Check_CheckedChanged(object sender, EventArgs e)
        {
            bool SelectedChange = true;
            if (Remover_Panel_Unattended_WinsxsDismCleanup_Check.Checked == SelectedChange)
            {
                if (Remover_Panel_Unattended_Activated_Check.Checked == SelectedChange)
                {
                    Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase.Enabled = true;
                    Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase_Check.Enabled = true;
                }
            }
            else if (Remover_Panel_Unattended_WinsxsDismCleanup_Check.Checked != SelectedChange)
            {
                // Unchecking cleanup disables the ResetBase controls but leaves their Checked
                // value as it was.
                Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase.Enabled = false;
                Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase_Check.Enabled = false;
            }
        }

        #endregion

        // Fin de classe
    }
}
