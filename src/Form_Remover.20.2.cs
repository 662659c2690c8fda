/*
 * Runs part of a form's unattended-setup and preset panels through WinForms handlers that read
 * control properties and two XML files. Paint handlers show a checkbox's state by drawing an on or
 * off picture whose paths sit in the Options_Folders_ON and Options_Folders_OFF controls.
 * Selection handlers map a chosen language or keyboard name to an id from Temp.xml. Checkbox and
 * text handlers enable dependent controls, mark required fields red and stop both autologon boxes
 * being on together. Hover handlers fill Informations and Informations_Text from the File_Language
 * document, and leave handlers restore its default text; each XML read reloads its file.
 */
namespace BelraTro
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;

    public partial class Form_Remover : Form
    {
        /// <summary>
        /// Draws the on picture when the box is checked and the off picture otherwise, so the
        /// control's look follows Checked each time it repaints; nothing is drawn when the chosen
        /// path names no existing file.
        /// </summary>
        private void Remover_Panel_Unattended_Administrator_Autologon_Check_Paint(object sender, PaintEventArgs e)
        {
            if (this.Remover_Panel_Unattended_Administrator_Autologon_Check.Checked == true)
            {
                // The empty-string concatenations leave the path text unchanged; File.Exists
                // returns false for an empty path, so an unset ON path just skips drawing instead
                // of reaching Image.FromFile.
                if (File.Exists(("" + this.Options_Folders_ON.Text) + ""))
                {
                    // Image.FromFile keeps the file open until the image is disposed, so the using
                    // block releases it right after the one draw; the picture is read from disk
                    // again on every repaint.
                    using (System.Drawing.Image image = System.Drawing.Image.FromFile(("" + this.Options_Folders_ON.Text) + ""))
                    {
                        // The picture is scaled into a fixed 50 by 35 box at the control's
                        // top-left corner whatever its real size, so a 100 by 70 image is drawn at
                        // half size and a 25 by 35 one is stretched to twice its width.
                        e.Graphics.DrawImage(image, 0, 0, 50, 35);
                    }
                }
            }
            else if (Remover_Panel_Unattended_Administrator_Autologon_Check.Checked == false)
            {
                // Same existence check for the OFF path; the else-if above always holds when
                // reached, since Checked is a bool that already failed the true test.
                if (File.Exists(("" + this.Options_Folders_OFF.Text) + ""))
                {
                    using (System.Drawing.Image image = System.Drawing.Image.FromFile(("" + this.Options_Folders_OFF.Text) + ""))
                    {
                        e.Graphics.DrawImage(image, 0, 0, 50, 35);
                    }
                }
            }
        } 

        /// <summary>
        /// Same on/off drawing as the administrator autologon box, applied to the
        /// password-expiration box with the same two image paths and the same fixed 50 by 35 size.
        /// </summary>
        private void Remover_Panel_Unattended_TurnOffPasswordExpiration_Check_Paint(object sender, PaintEventArgs e)
        {
            if (this.Remover_Panel_Unattended_TurnOffPasswordExpiration_Check.Checked == true)
            {
                if (File.Exists(("" + this.Options_Folders_ON.Text) + ""))
                {
                    using (System.Drawing.Image image = System.Drawing.Image.FromFile(("" + this.Options_Folders_ON.Text) + ""))
                    {
                        e.Graphics.DrawImage(image, 0, 0, 50, 35);
                    }
                }
            }
            else if (Remover_Panel_Unattended_TurnOffPasswordExpiration_Check.Checked == false)
            {
                if (File.Exists(("" + this.Options_Folders_OFF.Text) + ""))
                {
                    using (System.Drawing.Image image = System.Drawing.Image.FromFile(("" + this.Options_Folders_OFF.Text) + ""))
                    {
                        e.Graphics.DrawImage(image, 0, 0, 50, 35);
                    }
                }
            }
        } 

        /// <summary>
        /// Fills the language id box from Temp.xml by walking every Element node and, where the
        /// first attribute is the languages category text and the second equals the chosen name,
        /// copying the fourth attribute into the id box. Attributes are read by position, not by
        /// name, so their order in the XML decides what is read; when several elements match the
        /// last one wins, and when none match the id box keeps its previous text.
        /// </summary>
        private void Remover_Panel_Unattended_Language_Check_SelectedIndexChanged(object sender, EventArgs e)
        {
            XmlDocument doc = null;
            XmlNodeList nodeList = null;
            // An empty selection skips the file read and clears the id, so a stale id never
            // outlives a cleared choice.
            if (Remover_Panel_Unattended_Language_Check.Text != "")
            {
                doc = new XmlDocument();
                // The file is loaded again on every selection change; XmlDocument.Load throws if
                // Temp.xml is missing or not well-formed, and this handler does not catch it.
                doc.Load("" + this.Folder_Apps + "\\Temp.xml");
                nodeList = doc.GetElementsByTagName("Element");
                for (int i = 0; i < nodeList.Count; i++)
                {
                    // Every Element needs at least two attributes for this test, and a matching
                    // one needs four for the copy below; the comparison is exact and
                    // case-sensitive, so a name differing only in case does not match.
                    if (nodeList.Item(i).Attributes.Item(0).InnerText == "Remove - Languages" && nodeList.Item(i).Attributes.Item(1).InnerText == "" + this.Remover_Panel_Unattended_Language_Check.Text + "")
                    {
                        this.Remover_Panel_Unattended_Language_Id.Text = "" + nodeList.Item(i).Attributes.Item(3).InnerText + "";
                    }
                }
            }
            else
            {
                this.Remover_Panel_Unattended_Language_Id.Text = "";
            }
        }

        /// <summary>
        /// Mirror of the language handler for keyboards: the same Temp.xml walk, keyed on the
        /// keyboards category text, copying the fourth attribute of the last match into the
        /// keyboard id box.
        /// </summary>
        private void Remover_Panel_Unattended_Keyboard_Check_SelectedIndexChanged(object sender, EventArgs e)
        {
            XmlDocument doc = null;
            XmlNodeList nodeList = null;
            // Clearing the keyboard choice empties the id without touching the file.
            if (Remover_Panel_Unattended_Keyboard_Check.Text != "")
            {
                doc = new XmlDocument();
                doc.Load("" + this.Folder_Apps + "\\Temp.xml");
                nodeList = doc.GetElementsByTagName("Element");
                for (int i = 0; i < nodeList.Count; i++)
                {
                    if (nodeList.Item(i).Attributes.Item(0).InnerText == "Remove - Keyboards" && nodeList.Item(i).Attributes.Item(1).InnerText == "" + this.Remover_Panel_Unattended_Keyboard_Check.Text + "")
                    {
                        this.Remover_Panel_Unattended_Keyboard_Id.Text = "" + nodeList.Item(i).Attributes.Item(3).InnerText + "";
                    }
                }
            }
            else
            {
                this.Remover_Panel_Unattended_Keyboard_Id.Text = "";
            }
        }

        /// <summary>
        /// The ResetBase label and checkbox are enabled only when the cleanup box is checked while
        /// the Activated box is also checked; with cleanup checked but Activated off their state is
        /// left as it was, and unchecking cleanup disables both.
        /// </summary>
        private void Remover_Panel_Unattended_WinsxsDismCleanup_Check_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Remover_Panel_Unattended_WinsxsDismCleanup_Check.Checked == true)
            {
                if (this.Remover_Panel_Unattended_Activated_Check.Checked == true)
                {
                    this.Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase.Enabled = true;
                    this.Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase_Check.Enabled = true;
                }
            }
            else if (this.Remover_Panel_Unattended_WinsxsDismCleanup_Check.Checked == false)
            {
                // Disabling leaves the ResetBase checkbox's Checked value alone, so a tick set
                // earlier stays set while greyed out.
                this.Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase.Enabled = false;
                this.Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase_Check.Enabled = false;
            }
        }

        /// <summary>
        /// Runs on every change to the user name box. A non-empty name with Activated checked
        /// enables the password and autologon controls, then compares the name with the computer
        /// name. A non-empty name with Activated off changes nothing, and an empty name disables
        /// those controls but leaves any red backgrounds as they were.
        /// </summary>
        private void Remover_Panel_Unattended_UserAccount_Text_TextChanged(object sender, EventArgs e)
        {
            XmlDocument doc = null;
            XmlNodeList nodeList = null;
            if (Remover_Panel_Unattended_UserAccount_Text.Text != "" && Remover_Panel_Unattended_Activated_Check.Checked == true)
            {
                Remover_Panel_Unattended_UserAccount_Group.Enabled = true;
                Remover_Panel_Unattended_UserPassword.Enabled = true;
                Remover_Panel_Unattended_UserPassword_Text.Enabled = true;
                Remover_Panel_Unattended_User_Autologon.Enabled = true;
                Remover_Panel_Unattended_User_Autologon_Check.Enabled = true;
                // String equality is ordinal and case-sensitive, so a user name "PC1" clashes with
                // computer name "PC1" but not with "pc1".
                if (Remover_Panel_Unattended_UserAccount_Text.Text == "" + Remover_Panel_Unattended_ComputerName_Text.Text + "")
                {
					this.Remover_Panel_Unattended_ComputerName_Text.BackColor = System.Drawing.Color.Red;
                    this.Remover_Panel_Unattended_UserAccount_Text.BackColor = System.Drawing.Color.Red;
                    // The error text comes from the language file so it follows the chosen
                    // interface language; since this runs on each text change, every edit that
                    // keeps the two names equal shows the message again.
                    doc = new XmlDocument();
                    doc.Load("" + this.File_Language + "");
                    nodeList = doc.GetElementsByTagName("Remover");
                    for (int i = 0; i < nodeList.Count; i++)
                    {
                        // Unlike the Tips lookups, this matches on the attribute's name rather
                        // than its value and shows that attribute's value; each Remover element
                        // whose first attribute is named Error01 produces one message box.
                        if (nodeList.Item(i).Attributes.Item(0).Name == "Error01")
                        {
                            MessageBox.Show("" + nodeList.Item(i).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
                else
                {
                    // Once the names differ both boxes get the default window colour back, undoing
                    // the red from an earlier clash.
                    this.Remover_Panel_Unattended_ComputerName_Text.BackColor = SystemColors.Window;
                    this.Remover_Panel_Unattended_UserAccount_Text.BackColor = SystemColors.Window;
                }
            }
            else if (Remover_Panel_Unattended_UserAccount_Text.Text == "")
            {
                Remover_Panel_Unattended_UserAccount_Group.Enabled = false;
                Remover_Panel_Unattended_UserPassword.Enabled = false;
                Remover_Panel_Unattended_UserPassword_Text.Enabled = false;
                Remover_Panel_Unattended_User_Autologon.Enabled = false;
                Remover_Panel_Unattended_User_Autologon_Check.Enabled = false;
            }
        }

        /// <summary>
        /// Checking the administrator box enables its display name, password and autologon controls
        /// and flags an empty password red at once, so the missing field shows before any typing;
        /// unchecking disables them all and clears the red.
        /// </summary>
        private void Remover_Panel_Unattended_AdministratorAccount_Check_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Remover_Panel_Unattended_AdministratorAccount_Check.Checked == true)
            {
                this.Remover_Panel_Unattended_AdministratorDisplayName.Enabled = true;
                this.Remover_Panel_Unattended_AdministratorDisplayName_Text.Enabled = true;
                this.Remover_Panel_Unattended_AdministratorPassword.Enabled = true;
                this.Remover_Panel_Unattended_AdministratorPassword_Text.Enabled = true;
                this.Remover_Panel_Unattended_Administrator_Autologon.Enabled = true;
                this.Remover_Panel_Unattended_Administrator_Autologon_Check.Enabled = true;
                if (Remover_Panel_Unattended_AdministratorPassword_Text.Text == "")
                {
					this.Remover_Panel_Unattended_AdministratorPassword_Text.BackColor = System.Drawing.Color.Red;
                }
            }
            else if (this.Remover_Panel_Unattended_AdministratorAccount_Check.Checked == false)
            {
                this.Remover_Panel_Unattended_AdministratorDisplayName.Enabled = false;
                this.Remover_Panel_Unattended_AdministratorDisplayName_Text.Enabled = false;
                this.Remover_Panel_Unattended_AdministratorPassword.Enabled = false;
                this.Remover_Panel_Unattended_AdministratorPassword_Text.Enabled = false;
                this.Remover_Panel_Unattended_Administrator_Autologon.Enabled = false;
                this.Remover_Panel_Unattended_Administrator_Autologon_Check.Enabled = false;
				this.Remover_Panel_Unattended_AdministratorPassword_Text.BackColor = SystemColors.Window;
            }
        } 

        /// <summary>
        /// Keeps the red marker in step with the password text on every change: typing one
        /// character restores the window colour and deleting it turns the box red again, whether or
        /// not the box is enabled.
        /// </summary>
        private void Remover_Panel_Unattended_AdministratorPassword_Text_TextChanged(object sender, EventArgs e)
        {
            if (Remover_Panel_Unattended_AdministratorPassword_Text.Text != "")
            {
                this.Remover_Panel_Unattended_AdministratorPassword_Text.BackColor = SystemColors.Window;
            }
            else if (Remover_Panel_Unattended_AdministratorPassword_Text.Text == "")
            {
                this.Remover_Panel_Unattended_AdministratorPassword_Text.BackColor = System.Drawing.Color.Red;
            }
        }

        /// <summary>
        /// Checking administrator autologon clears user autologon so both are not on together, but
        /// only while the user box is enabled; a disabled user box keeps its state. Unchecking the
        /// other box raises its CheckedChanged, which does nothing on an uncheck, so the two
        /// handlers do not call each other back and forth.
        /// </summary>
        private void Remover_Panel_Unattended_Administrator_Autologon_Check_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Remover_Panel_Unattended_Administrator_Autologon_Check.Checked == true)
            {
                if (Remover_Panel_Unattended_User_Autologon_Check.Enabled == true)
                {
                    this.Remover_Panel_Unattended_User_Autologon_Check.Checked = false;
                }
            }
        }

        /// <summary>
        /// Mirror of the administrator handler: checking user autologon clears the administrator
        /// autologon box when that box is enabled.
        /// </summary>
        private void Remover_Panel_Unattended_User_Autologon_Check_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Remover_Panel_Unattended_User_Autologon_Check.Checked == true)
            {
                if (Remover_Panel_Unattended_Administrator_Autologon_Check.Enabled == true)
                {
                    this.Remover_Panel_Unattended_Administrator_Autologon_Check.Checked = false;
                }
            }
        }

        /// <summary>
        /// Shows the tip for the automatic removal preset by searching Tips elements for one whose
        /// first attribute holds this key, then putting its second attribute in Informations and
        /// its third in Informations_Text. If no tip matches, it falls back to the panel's default
        /// text from the Remover element whose first attribute is named Informations.
        /// </summary>
        private void Remover_Presets_AutomaticRemovingProcess_MouseHover(object sender, EventArgs e)
        {
            XmlDocument doc = null;
            XmlNodeList nodeList = null;
            string exist = null;
            // exist is a string flag, "0" until a matching tip is found and "1" after; if several
            // tips match, the last one's text stays on screen.
            exist = "0";
            doc = new XmlDocument();
            doc.Load("" + this.File_Language + "");
            nodeList = doc.GetElementsByTagName("Tips");
            for (int i = 0; i < nodeList.Count; i++)
            {
                if (nodeList.Item(i).Attributes.Item(0).InnerText == "Automatic Removing Process")
                {
                    // A tip element needs at least three attributes: the key first, then the
                    // title, then the body.
                    this.Informations.Text = "" + nodeList.Item(i).Attributes.Item(1).InnerText + "";
                    this.Informations_Text.Text = "" + nodeList.Item(i).Attributes.Item(2).InnerText + "";
                    exist = "1";
                }
            }
            // The fallback takes the body from the third attribute of the Informations element,
            // whereas the leave handlers take it from the second, so the two can show different
            // default text.
            if (exist == "0")
            {
                nodeList = doc.GetElementsByTagName("Remover");
                for (int i = 0; i < nodeList.Count; i++)
                {
                    // If several Remover elements have a first attribute named Informations, the
                    // last one's text is what remains.
                    if (nodeList.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        this.Informations.Text = "" + nodeList.Item(i).Attributes.Item(0).InnerText + "";
                        this.Informations_Text.Text = "" + nodeList.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Restores the default title and text when the pointer leaves the preset, using the first
        /// and second attributes of the Remover element whose first attribute is named
        /// Informations; the file is reloaded on every leave.
        /// </summary>
        private void Remover_Presets_AutomaticRemovingProcess_MouseLeave(object sender, EventArgs e)
        {
            XmlDocument doc = null;
            XmlNodeList nodeList = null;
            doc = new XmlDocument();
            doc.Load("" + this.File_Language + "");
            nodeList = doc.GetElementsByTagName("Remover");
            for (int i = 0; i < nodeList.Count; i++)
            {
                if (nodeList.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    this.Informations.Text = "" + nodeList.Item(i).Attributes.Item(0).InnerText + "";
                    this.Informations_Text.Text = "" + nodeList.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Same tip lookup as the automatic removal preset, with its own Tips key and the same
        /// fallback to the default Informations entry.
        /// </summary>
        private void Remover_Presets_ProtectImportantFiles_MouseHover(object sender, EventArgs e)
        {
            XmlDocument doc = null;
            XmlNodeList nodeList = null;
            string exist = null;
            exist = "0";
            doc = new XmlDocument();
            doc.Load("" + this.File_Language + "");
            nodeList = doc.GetElementsByTagName("Tips");
            for (int i = 0; i < nodeList.Count; i++)
            {
                if (nodeList.Item(i).Attributes.Item(0).InnerText == "Protect Important Files")
                {
                    this.Informations.Text = "" + nodeList.Item(i).Attributes.Item(1).InnerText + "";
                    this.Informations_Text.Text = "" + nodeList.Item(i).Attributes.Item(2).InnerText + "";
                    exist = "1";
                }
            }
            if (exist == "0")
            {
                nodeList = doc.GetElementsByTagName("Remover");
                for (int i = 0; i < nodeList.Count; i++)
                {
                    if (nodeList.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        this.Informations.Text = "" + nodeList.Item(i).Attributes.Item(0).InnerText + "";
                        this.Informations_Text.Text = "" + nodeList.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Same restore of the default Informations title and second-attribute body as the other
        /// leave handlers.
        /// </summary>
        private void Remover_Presets_ProtectImportantFiles_MouseLeave(object sender, EventArgs e)
        {
            XmlDocument doc = null;
            XmlNodeList nodeList = null;
            doc = new XmlDocument();
            doc.Load("" + this.File_Language + "");
            nodeList = doc.GetElementsByTagName("Remover");
            for (int i = 0; i < nodeList.Count; i++)
            {
                if (nodeList.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    this.Informations.Text = "" + nodeList.Item(i).Attributes.Item(0).InnerText + "";
                    this.Informations_Text.Text = "" + nodeList.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Same Tips lookup and fallback, keyed on the modern UI apps text; only this string
        /// literal ties the handler to its entry in the language file.
        /// </summary>
        private void Remover_Presets_ProtectMetroUIApps_MouseHover(object sender, EventArgs e)
        {
            XmlDocument doc = null;
            XmlNodeList nodeList = null;
            string exist = null;
            exist = "0";
            doc = new XmlDocument();
            doc.Load("" + this.File_Language + "");
            nodeList = doc.GetElementsByTagName("Tips");
            for (int i = 0; i < nodeList.Count; i++)
            {
                if (nodeList.Item(i).Attributes.Item(0).InnerText == "Protect ModernUI Apps")
                {
                    this.Informations.Text = "" + nodeList.Item(i).Attributes.Item(1).InnerText + "";
                    this.Informations_Text.Text = "" + nodeList.Item(i).Attributes.Item(2).InnerText + "";
                    exist = "1";
                }
            }
            if (exist == "0")
            {
                nodeList = doc.GetElementsByTagName("Remover");
                for (int i = 0; i < nodeList.Count; i++)
                {
                    if (nodeList.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        this.Informations.Text = "" + nodeList.Item(i).Attributes.Item(0).InnerText + "";
                        this.Informations_Text.Text = "" + nodeList.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Restores the default text on leave, identical to the other preset leave handlers.
        /// </summary>
        private void Remover_Presets_ProtectMetroUIApps_MouseLeave(object sender, EventArgs e)
        {
            XmlDocument doc = null;
            XmlNodeList nodeList = null;
            doc = new XmlDocument();
            doc.Load("" + this.File_Language + "");
            nodeList = doc.GetElementsByTagName("Remover");
            for (int i = 0; i < nodeList.Count; i++)
            {
                if (nodeList.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    this.Informations.Text = "" + nodeList.Item(i).Attributes.Item(0).InnerText + "";
                    this.Informations_Text.Text = "" + nodeList.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Tip lookup for this preset, matched on the exact key text in the first attribute; a Tips
        /// entry with any other spelling falls through to the default text.
        /// </summary>
        private void Remover_Presets_ProtectMSOffice_MouseHover(object sender, EventArgs e)
        {
            XmlDocument doc = null;
            XmlNodeList nodeList = null;
            string exist = null;
            exist = "0";
            doc = new XmlDocument();
            doc.Load("" + this.File_Language + "");
            nodeList = doc.GetElementsByTagName("Tips");
            for (int i = 0; i < nodeList.Count; i++)
            {
                if (nodeList.Item(i).Attributes.Item(0).InnerText == "Protect MS Office")
                {
                    this.Informations.Text = "" + nodeList.Item(i).Attributes.Item(1).InnerText + "";
                    this.Informations_Text.Text = "" + nodeList.Item(i).Attributes.Item(2).InnerText + "";
                    exist = "1";
                }
            }
            if (exist == "0")
            {
                nodeList = doc.GetElementsByTagName("Remover");
                for (int i = 0; i < nodeList.Count; i++)
                {
                    if (nodeList.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        this.Informations.Text = "" + nodeList.Item(i).Attributes.Item(0).InnerText + "";
                        this.Informations_Text.Text = "" + nodeList.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Leave handler restoring the default panel title and body from the Informations entry.
        /// </summary>
        private void Remover_Presets_ProtectMSOffice_MouseLeave(object sender, EventArgs e)
        {
            XmlDocument doc = null;
            XmlNodeList nodeList = null;
            doc = new XmlDocument();
            doc.Load("" + this.File_Language + "");
            nodeList = doc.GetElementsByTagName("Remover");
            for (int i = 0; i < nodeList.Count; i++)
            {
                if (nodeList.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    this.Informations.Text = "" + nodeList.Item(i).Attributes.Item(0).InnerText + "";
                    this.Informations_Text.Text = "" + nodeList.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Same tip lookup with the sysprep key; the key must equal the language file's first
        /// attribute exactly, case included.
        /// </summary>
        private void Remover_Presets_ProtectSysprep_MouseHover(object sender, EventArgs e)
        {
            XmlDocument doc = null;
            XmlNodeList nodeList = null;
            string exist = null;
            exist = "0";
            doc = new XmlDocument();
            doc.Load("" + this.File_Language + "");
            nodeList = doc.GetElementsByTagName("Tips");
            for (int i = 0; i < nodeList.Count; i++)
            {
                if (nodeList.Item(i).Attributes.Item(0).InnerText == "Protect Sysprep")
                {
                    this.Informations.Text = "" + nodeList.Item(i).Attributes.Item(1).InnerText + "";
                    this.Informations_Text.Text = "" + nodeList.Item(i).Attributes.Item(2).InnerText + "";
                    exist = "1";
                }
            }
            if (exist == "0")
            {
                nodeList = doc.GetElementsByTagName("Remover");
                for (int i = 0; i < nodeList.Count; i++)
                {
                    if (nodeList.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        this.Informations.Text = "" + nodeList.Item(i).Attributes.Item(0).InnerText + "";
                        this.Informations_Text.Text = "" + nodeList.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Same restore of default text as every other leave handler here.
        /// </summary>
        private void Remover_Presets_ProtectSysprep_MouseLeave(object sender, EventArgs e)
        {
            XmlDocument doc = null;
            XmlNodeList nodeList = null;
            doc = new XmlDocument();
            doc.Load("" + this.File_Language + "");
            nodeList = doc.GetElementsByTagName("Remover");
            for (int i = 0; i < nodeList.Count; i++)
            {
                if (nodeList.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    this.Informations.Text = "" + nodeList.Item(i).Attributes.Item(0).InnerText + "";
                    this.Informations_Text.Text = "" + nodeList.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Same tip lookup and fallback for this preset's own key.
        /// </summary>
        private void Remover_Presets_ProtectVirtualBox_MouseHover(object sender, EventArgs e)
        {
            XmlDocument doc = null;
            XmlNodeList nodeList = null;
            string exist = null;
            exist = "0";
            doc = new XmlDocument();
            doc.Load("" + this.File_Language + "");
            nodeList = doc.GetElementsByTagName("Tips");
            for (int i = 0; i < nodeList.Count; i++)
            {
                if (nodeList.Item(i).Attributes.Item(0).InnerText == "Protect VirtualBox")
                {
                    this.Informations.Text = "" + nodeList.Item(i).Attributes.Item(1).InnerText + "";
                    this.Informations_Text.Text = "" + nodeList.Item(i).Attributes.Item(2).InnerText + "";
                    exist = "1";
                }
            }
            if (exist == "0")
            {
                nodeList = doc.GetElementsByTagName("Remover");
                for (int i = 0; i < nodeList.Count; i++)
                {
                    if (nodeList.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        this.Informations.Text = "" + nodeList.Item(i).Attributes.Item(0).InnerText + "";
                        this.Informations_Text.Text = "" + nodeList.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Default text restored from the Informations entry's first and second attributes.
        /// </summary>
        private void Remover_Presets_ProtectVirtualBox_MouseLeave(object sender, EventArgs e)
        {
            XmlDocument doc = null;
            XmlNodeList nodeList = null;
            doc = new XmlDocument();
            doc.Load("" + this.File_Language + "");
            nodeList = doc.GetElementsByTagName("Remover");
            for (int i = 0; i < nodeList.Count; i++)
            {
                if (nodeList.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    this.Informations.Text = "" + nodeList.Item(i).Attributes.Item(0).InnerText + "";
                    this.Informations_Text.Text = "" + nodeList.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Same lookup for this preset, tied to the language file only by the key string compared
        /// below.
        /// </summary>
        private void Remover_Presets_WMwarePlayerandWorkstation_MouseHover(object sender, EventArgs e)
        {
            XmlDocument doc = null;
            XmlNodeList nodeList = null;
            string exist = null;
            exist = "0";
            doc = new XmlDocument();
            doc.Load("" + this.File_Language + "");
            nodeList = doc.GetElementsByTagName("Tips");
            for (int i = 0; i < nodeList.Count; i++)
            {
                if (nodeList.Item(i).Attributes.Item(0).InnerText == "Protect VMware Player and Workstation")
                {
                    this.Informations.Text = "" + nodeList.Item(i).Attributes.Item(1).InnerText + "";
                    this.Informations_Text.Text = "" + nodeList.Item(i).Attributes.Item(2).InnerText + "";
                    exist = "1";
                }
            }
            if (exist == "0")
            {
                nodeList = doc.GetElementsByTagName("Remover");
                for (int i = 0; i < nodeList.Count; i++)
                {
                    if (nodeList.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        this.Informations.Text = "" + nodeList.Item(i).Attributes.Item(0).InnerText + "";
                        this.Informations_Text.Text = "" + nodeList.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Restores default text on leave, as in the handlers above.
        /// </summary>
        private void Remover_Presets_WMwarePlayerandWorkstation_MouseLeave(object sender, EventArgs e)
        {
            XmlDocument doc = null;
            XmlNodeList nodeList = null;
            doc = new XmlDocument();
            doc.Load("" + this.File_Language + "");
            nodeList = doc.GetElementsByTagName("Remover");
            for (int i = 0; i < nodeList.Count; i++)
            {
                if (nodeList.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    this.Informations.Text = "" + nodeList.Item(i).Attributes.Item(0).InnerText + "";
                    this.Informations_Text.Text = "" + nodeList.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Same tip lookup for the Windows activation preset, with the usual fallback to the
        /// default Informations entry when no tip matches.
        /// </summary>
        private void Remover_Presets_ProtectWindowsActivationGUI_MouseHover(object sender, EventArgs e)
        {
            XmlDocument doc = null;
            XmlNodeList nodeList = null;
            string exist = null;
            exist = "0";
            doc = new XmlDocument();
            doc.Load("" + this.File_Language + "");
            nodeList = doc.GetElementsByTagName("Tips");
            for (int i = 0; i < nodeList.Count; i++)
            {
                if (nodeList.Item(i).Attributes.Item(0).InnerText == "Protect Windows Activation GUI")
                {
                    this.Informations.Text = "" + nodeList.Item(i).Attributes.Item(1).InnerText + "";
                    this.Informations_Text.Text = "" + nodeList.Item(i).Attributes.Item(2).InnerText + "";
                    exist = "1";
                }
            }
            if (exist == "0")
            {
                nodeList = doc.GetElementsByTagName("Remover");
                for (int i = 0; i < nodeList.Count; i++)
                {
                    if (nodeList.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        this.Informations.Text = "" + nodeList.Item(i).Attributes.Item(0).InnerText + "";
                        this.Informations_Text.Text = "" + nodeList.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Default text restored on leave, read afresh from File_Language.
        /// </summary>
        private void Remover_Presets_ProtectWindowsActivationGUI_MouseLeave(object sender, EventArgs e)
        {
            XmlDocument doc = null;
            XmlNodeList nodeList = null;
            doc = new XmlDocument();
            doc.Load("" + this.File_Language + "");
            nodeList = doc.GetElementsByTagName("Remover");
            for (int i = 0; i < nodeList.Count; i++)
            {
                if (nodeList.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    this.Informations.Text = "" + nodeList.Item(i).Attributes.Item(0).InnerText + "";
                    this.Informations_Text.Text = "" + nodeList.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Same Tips search for the Windows Search key, with the same fallback that reads the
        /// default body from the third attribute.
        /// </summary>
        private void Remover_Presets_ProtectWindowsSearch_MouseHover(object sender, EventArgs e)
        {
            XmlDocument doc = null;
            XmlNodeList nodeList = null;
            string exist = null;
            exist = "0";
            doc = new XmlDocument();
            doc.Load("" + this.File_Language + "");
            nodeList = doc.GetElementsByTagName("Tips");
            for (int i = 0; i < nodeList.Count; i++)
            {
                if (nodeList.Item(i).Attributes.Item(0).InnerText == "Protect Windows Search")
                {
                    this.Informations.Text = "" + nodeList.Item(i).Attributes.Item(1).InnerText + "";
                    this.Informations_Text.Text = "" + nodeList.Item(i).Attributes.Item(2).InnerText + "";
                    exist = "1";
                }
            }
            if (exist == "0")
            {
                nodeList = doc.GetElementsByTagName("Remover");
                for (int i = 0; i < nodeList.Count; i++)
                {
                    if (nodeList.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        this.Informations.Text = "" + nodeList.Item(i).Attributes.Item(0).InnerText + "";
                        this.Informations_Text.Text = "" + nodeList.Item(i).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }
    }
}
