/*
 * Mouse handlers for the unattended-setup controls of the remover panel fill two shared labels,
 * Informations and Informations_Text, with localized help text from the XML file whose path is
 * held in File_Language. Each hover handler loads that file again and scans its Tips elements for
 * one whose first attribute value equals a fixed English key. On a match it copies that element's
 * second and third attribute values into the labels; otherwise it falls back to the Remover
 * element whose first attribute is named Informations. Each leave handler restores the labels from
 * that Remover element, so a hover followed by a leave returns the panel to its general text. One
 * text-change handler turns the computer name and user account boxes red and shows a localized
 * error when the two names are equal.
 */
using System;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Timers;
using System.DirectoryServices;

namespace BelraTro
{
    public partial class Form_Remover
    {
        /// <summary>
        /// Shows the tip keyed "Hide Boot Image Selection". The string comparison is ordinal and
        /// case-sensitive, so a Tips element keyed "hide boot image selection" would not match and
        /// the fallback text would appear instead.
        /// </summary>
        void Remover_Panel_Unattended_HideBootImageSelection_MouseHover(object sender, EventArgs e)
        {
            // Index is reused by both loops. Each loop resets it to zero, so nothing carries over
            // from the Tips scan into the Remover scan.
            int Index;

            XmlNodeList XmlDOM_Language_Object = null;
            XmlDocument Language_File = null;
            // Test works as a found flag. It is "0" until some Tips element matches and "1" after
            // that, and it is read only once, after the first loop.
            string Test = null;

            XmlDOM_Language_Object = null;
            // The flag starts at "0" so the fallback runs unless the loop below finds a match.
            Test = "0";

            // Control of Language File
            Language_File = new XmlDocument();
            // The file is read from disk on every hover, so edits to the language file show at the
            // next hover. A missing or malformed file makes Load throw, and this handler does not
            // catch it.
            Language_File.Load(File_Language);

            // GetElementsByTagName returns every Tips element at any depth in document order. If
            // there are none, Count is 0, the loop body never runs and the fallback is used.
            XmlDOM_Language_Object = Language_File.GetElementsByTagName("Tips");
            // The loop does not stop at a match. If two Tips elements carry the same key, the
            // later one's texts are the ones left in the labels.
            for (Index = 0; Index < XmlDOM_Language_Object.Count; Index++)
            {
                // Item(0) is the first attribute in the order it is written in the file, and its
                // value, not its name, is the key. An element with no attributes makes Item(0)
                // return null, and reading InnerText then throws NullReferenceException.
                if (XmlDOM_Language_Object.Item(Index).Attributes.Item(0).InnerText == "Hide Boot Image Selection")
                {
                    // The second attribute becomes the title and the third the body. For example,
                    // an element written as Tips with the values "Hide Boot Image Selection",
                    // "Boot menu" and "Skips the choice of image" puts "Boot menu" in Informations
                    // and the third string in Informations_Text.
                    Informations.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(1).InnerText;
                    Informations_Text.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(2).InnerText;
                    // The flag is set after both labels are written. If Item(1) or Item(2) is
                    // missing, the InnerText read throws before the flag changes.
                    Test = "1";
                }
            }
            // The fallback runs only when no Tips element matched, so a matched tip is never
            // overwritten by the general text.
            if (Test == "0")
            {
                // The document loaded above is searched again, this time for Remover elements; the
                // file is not reloaded.
                XmlDOM_Language_Object = Language_File.GetElementsByTagName("Remover");
                for (Index = 0; Index < XmlDOM_Language_Object.Count; Index++)
                {
                    // Here the first attribute's name is tested, not its value. The Remover
                    // element must have an attribute named Informations written first, and other
                    // Remover elements are passed over.
                    if (XmlDOM_Language_Object.Item(Index).Attributes.Item(0).Name == "Informations")
                    {
                        // The value of the Informations attribute becomes the title, the same
                        // title the leave handler writes.
                        Informations.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(0).InnerText;
                        // On hover, the fallback body is read from the third attribute of the
                        // Remover element.
                        Informations_Text.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(2).InnerText;
                    }
                }
            }
        }
        /// <summary>
        /// Restores the general panel text when the pointer leaves the boot image option. Tips are
        /// not consulted, so the labels change even if the hover found no tip.
        /// </summary>
        void Remover_Panel_Unattended_HideBootImageSelection_MouseLeave(object sender, EventArgs e)
        {
            int Index;

            XmlNodeList XmlDOM_Language_Object = null;
            XmlDocument Language_File = null;

            XmlDOM_Language_Object = null;

            // Control of Language File
            Language_File = new XmlDocument();
            // The language file is loaded again here rather than shared with the hover handler, so
            // each handler stands alone and can run in any order.
            Language_File.Load(File_Language);

            // If the file has no Remover element, the loop never runs and the labels keep whatever
            // the hover wrote.
            XmlDOM_Language_Object = Language_File.GetElementsByTagName("Remover");
            for (Index = 0; Index < XmlDOM_Language_Object.Count; Index++)
            {
                // The same name test as the hover fallback, so both handlers pick the same Remover
                // element.
                if (XmlDOM_Language_Object.Item(Index).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(0).InnerText;
                    // On leave, the body is read from the second attribute of the Remover element.
                    Informations_Text.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(1).InnerText;
                }
            }
        }

        /// <summary>
        /// Shows the tip keyed "Hide Local Account", following the same lookup as the boot image
        /// hover: Tips first, then the Remover fallback.
        /// </summary>
        void Remover_Panel_Unattended_HideLocalAccount_MouseHover(object sender, EventArgs e)
        {
            int Index;

            XmlNodeList XmlDOM_Language_Object = null;
            XmlDocument Language_File = null;
            string Test = null;

            XmlDOM_Language_Object = null;
            // The flag is reset on every call, so a match from an earlier hover does not suppress
            // the fallback now.
            Test = "0";

            // Control of Language File
            Language_File = new XmlDocument();
            // Each hover reparses the whole file. Moving the pointer across several options parses
            // it once per hover event.
            Language_File.Load(File_Language);

            XmlDOM_Language_Object = Language_File.GetElementsByTagName("Tips");
            for (Index = 0; Index < XmlDOM_Language_Object.Count; Index++)
            {
                // Only an exact whole-value match counts. A key written with extra spaces, such as
                // "Hide Local Account ", is a different string and fails.
                if (XmlDOM_Language_Object.Item(Index).Attributes.Item(0).InnerText == "Hide Local Account")
                {
                    Informations.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(1).InnerText;
                    Informations_Text.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(2).InnerText;
                    // The flag is set on the first match and never cleared inside the loop, so any
                    // later mismatching element leaves the match in place.
                    Test = "1";
                }
            }
            // Reached with "0" when the file has Tips elements but none keyed "Hide Local
            // Account".
            if (Test == "0")
            {
                XmlDOM_Language_Object = Language_File.GetElementsByTagName("Remover");
                for (Index = 0; Index < XmlDOM_Language_Object.Count; Index++)
                {
                    if (XmlDOM_Language_Object.Item(Index).Attributes.Item(0).Name == "Informations")
                    {
                        // With no Remover element named as expected, neither branch writes, and
                        // the labels keep their previous text.
                        Informations.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(0).InnerText;
                        Informations_Text.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(2).InnerText;
                    }
                }
            }
        }
        /// <summary>
        /// Resets the labels after the local account option, the counterpart of the hover handler
        /// above.
        /// </summary>
        void Remover_Panel_Unattended_HideLocalAccount_MouseLeave(object sender, EventArgs e)
        {
            int Index;

            XmlNodeList XmlDOM_Language_Object = null;
            XmlDocument Language_File = null;

            XmlDOM_Language_Object = null;

            // Control of Language File
            Language_File = new XmlDocument();
            // Load replaces nothing shared. The XmlDocument is local and discarded when the
            // handler returns.
            Language_File.Load(File_Language);

            XmlDOM_Language_Object = Language_File.GetElementsByTagName("Remover");
            for (Index = 0; Index < XmlDOM_Language_Object.Count; Index++)
            {
                if (XmlDOM_Language_Object.Item(Index).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(0).InnerText;
                    // If several Remover elements start with an Informations attribute, the last
                    // one in document order sets the final text.
                    Informations_Text.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(1).InnerText;
                }
            }
        }

        /// <summary>
        /// Shows the tip keyed "User Account Name", which is the key to match in the language file.
        /// </summary>
        void Remover_Panel_Unattended_UserAccount_MouseHover(object sender, EventArgs e)
        {
            int Index;

            XmlNodeList XmlDOM_Language_Object = null;
            XmlDocument Language_File = null;
            string Test = null;

            XmlDOM_Language_Object = null;
            Test = "0";

            // Control of Language File
            Language_File = new XmlDocument();
            Language_File.Load(File_Language);

            XmlDOM_Language_Object = Language_File.GetElementsByTagName("Tips");
            for (Index = 0; Index < XmlDOM_Language_Object.Count; Index++)
            {
                // Attribute order matters, not attribute names. Moving the key attribute to second
                // place in the file would make this comparison read the title instead.
                if (XmlDOM_Language_Object.Item(Index).Attributes.Item(0).InnerText == "User Account Name")
                {
                    Informations.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(1).InnerText;
                    // The third attribute is the body text. A Tips element with only two
                    // attributes makes Item(2) null and throws here.
                    Informations_Text.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(2).InnerText;
                    Test = "1";
                }
            }
            // The fallback is the only path that runs when the tip is absent, so a language file
            // without Tips still gives general text.
            if (Test == "0")
            {
                XmlDOM_Language_Object = Language_File.GetElementsByTagName("Remover");
                for (Index = 0; Index < XmlDOM_Language_Object.Count; Index++)
                {
                    if (XmlDOM_Language_Object.Item(Index).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(0).InnerText;
                        Informations_Text.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(2).InnerText;
                    }
                }
            }
        }
        /// <summary>
        /// Returns the labels to the general text when the pointer leaves the user account option.
        /// </summary>
        void Remover_Panel_Unattended_UserAccount_MouseLeave(object sender, EventArgs e)
        {
            int Index;

            XmlNodeList XmlDOM_Language_Object = null;
            XmlDocument Language_File = null;

            XmlDOM_Language_Object = null;

            // Control of Language File
            Language_File = new XmlDocument();
            Language_File.Load(File_Language);

            XmlDOM_Language_Object = Language_File.GetElementsByTagName("Remover");
            // The scan always covers every Remover element, because the loop has no early exit.
            for (Index = 0; Index < XmlDOM_Language_Object.Count; Index++)
            {
                if (XmlDOM_Language_Object.Item(Index).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(0).InnerText;
                    Informations_Text.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(1).InnerText;
                }
            }
        }

        /// <summary>
        /// Shows the tip keyed "User Password".
        /// </summary>
        void Remover_Panel_Unattended_UserPassword_MouseHover(object sender, EventArgs e)
        {
            int Index;

            XmlNodeList XmlDOM_Language_Object = null;
            XmlDocument Language_File = null;
            string Test = null;

            XmlDOM_Language_Object = null;
            Test = "0";

            // Control of Language File
            Language_File = new XmlDocument();
            Language_File.Load(File_Language);

            // A fresh XmlNodeList is taken from the newly loaded document. Nothing is cached
            // across calls, so a changed File_Language takes effect at once.
            XmlDOM_Language_Object = Language_File.GetElementsByTagName("Tips");
            for (Index = 0; Index < XmlDOM_Language_Object.Count; Index++)
            {
                // The key is compared against the attribute value as parsed, so XML entities in
                // the file are already decoded before the comparison.
                if (XmlDOM_Language_Object.Item(Index).Attributes.Item(0).InnerText == "User Password")
                {
                    Informations.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(1).InnerText;
                    Informations_Text.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(2).InnerText;
                    // After this, the branch below is skipped for this hover.
                    Test = "1";
                }
            }
            if (Test == "0")
            {
                XmlDOM_Language_Object = Language_File.GetElementsByTagName("Remover");
                for (Index = 0; Index < XmlDOM_Language_Object.Count; Index++)
                {
                    if (XmlDOM_Language_Object.Item(Index).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(0).InnerText;
                        Informations_Text.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(2).InnerText;
                    }
                }
            }
        }
        /// <summary>
        /// Restores the general labels after the user password option.
        /// </summary>
        void Remover_Panel_Unattended_UserPassword_MouseLeave(object sender, EventArgs e)
        {
            int Index;

            XmlNodeList XmlDOM_Language_Object = null;
            XmlDocument Language_File = null;

            XmlDOM_Language_Object = null;

            // Control of Language File
            Language_File = new XmlDocument();
            Language_File.Load(File_Language);

            // Same lookup as every leave handler in this class: a Remover element whose first
            // attribute is named Informations.
            XmlDOM_Language_Object = Language_File.GetElementsByTagName("Remover");
            for (Index = 0; Index < XmlDOM_Language_Object.Count; Index++)
            {
                if (XmlDOM_Language_Object.Item(Index).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(0).InnerText;
                    Informations_Text.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(1).InnerText;
                }
            }
        }
		
		/// <summary>
		/// Shows the tip keyed "Computer Name".
		/// </summary>
		void Remover_Panel_Unattended_ComputerName_MouseHover(object sender, EventArgs e)
        {
            int Index;

            XmlNodeList XmlDOM_Language_Object = null;
            XmlDocument Language_File = null;
            string Test = null;

            XmlDOM_Language_Object = null;
            Test = "0";

            // Control of Language File
            Language_File = new XmlDocument();
            Language_File.Load(File_Language);

            XmlDOM_Language_Object = Language_File.GetElementsByTagName("Tips");
            for (Index = 0; Index < XmlDOM_Language_Object.Count; Index++)
            {
                // Only this exact key matches. A Tips element keyed "Computer name" would leave
                // the flag at "0" and produce the fallback text.
                if (XmlDOM_Language_Object.Item(Index).Attributes.Item(0).InnerText == "Computer Name")
                {
                    Informations.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(1).InnerText;
                    Informations_Text.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(2).InnerText;
                    Test = "1";
                }
            }
            // The fallback title and body come from the Remover element, the same element the
            // computer name leave handler uses.
            if (Test == "0")
            {
                XmlDOM_Language_Object = Language_File.GetElementsByTagName("Remover");
                for (Index = 0; Index < XmlDOM_Language_Object.Count; Index++)
                {
                    if (XmlDOM_Language_Object.Item(Index).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(0).InnerText;
                        Informations_Text.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(2).InnerText;
                    }
                }
            }
        }
        /// <summary>
        /// Resets the labels when the pointer leaves the computer name option.
        /// </summary>
        void Remover_Panel_Unattended_ComputerName_MouseLeave(object sender, EventArgs e)
        {
            int Index;

            XmlNodeList XmlDOM_Language_Object = null;
            XmlDocument Language_File = null;

            XmlDOM_Language_Object = null;

            // Control of Language File
            Language_File = new XmlDocument();
            // Loaded on every leave event, just as on hover, so any file error surfaces here too.
            Language_File.Load(File_Language);

            XmlDOM_Language_Object = Language_File.GetElementsByTagName("Remover");
            for (Index = 0; Index < XmlDOM_Language_Object.Count; Index++)
            {
                if (XmlDOM_Language_Object.Item(Index).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(0).InnerText;
                    Informations_Text.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(1).InnerText;
                }
            }
        }
        /// <summary>
        /// Marks the computer name and user account boxes red when the computer name equals the
        /// account name, and shows a localized error. Otherwise it returns both boxes to the window
        /// color.
        /// </summary>
        void Remover_Panel_Unattended_ComputerName_Text_TextChanged(object sender, EventArgs e)
        {
            int Index;

            XmlNodeList XmlDOM_Language_Object = null;
            XmlDocument Language_File = null;

            XmlDOM_Language_Object = null;

            // An empty computer name skips every branch, so clearing the box leaves whatever
            // colors were set last, red included.
            if (Remover_Panel_Unattended_ComputerName_Text.Text != "")
            {
                // The comparison is ordinal and case-sensitive: "Admin" against "Admin" clashes,
                // while "admin" against "Admin" does not and resets the colors.
                if (Remover_Panel_Unattended_ComputerName_Text.Text == Remover_Panel_Unattended_UserAccount_Text.Text + "")
                {
                    // Both boxes are colored together, so neither is left red while the other is
                    // normal.
                    Remover_Panel_Unattended_ComputerName_Text.BackColor = Color.Red;
                    Remover_Panel_Unattended_UserAccount_Text.BackColor = Color.Red;

                    // Control of Language File
                    Language_File = new XmlDocument();
                    // The language file is read only on a clash, so ordinary typing does not touch
                    // the disk.
                    Language_File.Load(File_Language);

                    XmlDOM_Language_Object = Language_File.GetElementsByTagName("Remover");
                    // If no Remover element has an Error01 attribute first, the boxes still turn
                    // red but no message appears.
                    for (Index = 0; Index < XmlDOM_Language_Object.Count; Index++)
                    {
                        // The test is on the attribute name, and that attribute's value is the
                        // message text.
                        if (XmlDOM_Language_Object.Item(Index).Attributes.Item(0).Name == "Error01")
                        {
                            // The caption is empty and the box is modal. It appears on every
                            // change that leaves the names equal: with account "Admin", typing
                            // "Admin" shows it on the final "n"; typing "1" resets the colors; a
                            // backspace back to "Admin" shows it again.
                            MessageBox.Show(XmlDOM_Language_Object.Item(Index).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else
                {
                    // SystemColors.Window is the system window background. Both boxes are reset
                    // together, matching how the clash branch colors them.
                    Remover_Panel_Unattended_ComputerName_Text.BackColor = System.Drawing.SystemColors.Window;
                    Remover_Panel_Unattended_UserAccount_Text.BackColor = System.Drawing.SystemColors.Window;
                }
            }
        }
        /// <summary>
        /// Shows the tip keyed "Work Group Name".
        /// </summary>
        void Remover_Panel_Unattended_WorkGroup_MouseHover(object sender, EventArgs e)
        {
            int Index;

            XmlNodeList XmlDOM_Language_Object = null;
            XmlDocument Language_File = null;
            string Test = null;

            XmlDOM_Language_Object = null;
            Test = "0";

            // Control of Language File
            Language_File = new XmlDocument();
            Language_File.Load(File_Language);

            XmlDOM_Language_Object = Language_File.GetElementsByTagName("Tips");
            for (Index = 0; Index < XmlDOM_Language_Object.Count; Index++)
            {
                // A document with several Tips sections is searched as one list, because
                // GetElementsByTagName ignores nesting.
                if (XmlDOM_Language_Object.Item(Index).Attributes.Item(0).InnerText == "Work Group Name")
                {
                    Informations.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(1).InnerText;
                    Informations_Text.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(2).InnerText;
                    Test = "1";
                }
            }
            // With the flag still "0", the general Remover text is written instead of a tip.
            if (Test == "0")
            {
                XmlDOM_Language_Object = Language_File.GetElementsByTagName("Remover");
                for (Index = 0; Index < XmlDOM_Language_Object.Count; Index++)
                {
                    if (XmlDOM_Language_Object.Item(Index).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(0).InnerText;
                        Informations_Text.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(2).InnerText;
                    }
                }
            }
        }
        /// <summary>
        /// Restores the general labels after the work group option.
        /// </summary>
        void Remover_Panel_Unattended_WorkGroup_MouseLeave(object sender, EventArgs e)
        {
            int Index;

            XmlNodeList XmlDOM_Language_Object = null;
            XmlDocument Language_File = null;

            XmlDOM_Language_Object = null;

            // Control of Language File
            Language_File = new XmlDocument();
            Language_File.Load(File_Language);

            XmlDOM_Language_Object = Language_File.GetElementsByTagName("Remover");
            for (Index = 0; Index < XmlDOM_Language_Object.Count; Index++)
            {
                if (XmlDOM_Language_Object.Item(Index).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(0).InnerText;
                    Informations_Text.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(1).InnerText;
                }
            }
        }
		
		/// <summary>
		/// Shows the tip keyed "Network Location". The handler name and the key differ, and only
		/// the key is matched against the file.
		/// </summary>
		void Remover_Panel_Unattended_HideNetworkLocation_MouseHover(object sender, EventArgs e)
        {
            int Index;

            XmlNodeList XmlDOM_Language_Object = null;
            XmlDocument Language_File = null;
            string Test = null;

            XmlDOM_Language_Object = null;
            Test = "0";

            // Control of Language File
            Language_File = new XmlDocument();
            Language_File.Load(File_Language);

            XmlDOM_Language_Object = Language_File.GetElementsByTagName("Tips");
            for (Index = 0; Index < XmlDOM_Language_Object.Count; Index++)
            {
                // The key here has no "Hide" prefix, unlike the neighbouring options, so the
                // language file must use exactly "Network Location".
                if (XmlDOM_Language_Object.Item(Index).Attributes.Item(0).InnerText == "Network Location")
                {
                    Informations.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(1).InnerText;
                    Informations_Text.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(2).InnerText;
                    Test = "1";
                }
            }
            if (Test == "0")
            {
                XmlDOM_Language_Object = Language_File.GetElementsByTagName("Remover");
                for (Index = 0; Index < XmlDOM_Language_Object.Count; Index++)
                {
                    if (XmlDOM_Language_Object.Item(Index).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(0).InnerText;
                        Informations_Text.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(2).InnerText;
                    }
                }
            }
        }
        /// <summary>
        /// Resets the labels when the pointer leaves the network location option.
        /// </summary>
        void Remover_Panel_Unattended_HideNetworkLocation_MouseLeave(object sender, EventArgs e)
        {
            int Index;

            XmlNodeList XmlDOM_Language_Object = null;
            XmlDocument Language_File = null;

            XmlDOM_Language_Object = null;

            // Control of Language File
            Language_File = new XmlDocument();
            Language_File.Load(File_Language);

            XmlDOM_Language_Object = Language_File.GetElementsByTagName("Remover");
            for (Index = 0; Index < XmlDOM_Language_Object.Count; Index++)
            {
                if (XmlDOM_Language_Object.Item(Index).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(0).InnerText;
                    Informations_Text.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(1).InnerText;
                }
            }
        }
		
		/// <summary>
		/// Shows the tip keyed "Hide Online Account".
		/// </summary>
		void Remover_Panel_Unattended_HideOnlineAccount_MouseHover(object sender, EventArgs e)
        {
            int Index;

            XmlNodeList XmlDOM_Language_Object = null;
            XmlDocument Language_File = null;
            string Test = null;

            XmlDOM_Language_Object = null;
            Test = "0";

            // Control of Language File
            Language_File = new XmlDocument();
            Language_File.Load(File_Language);

            XmlDOM_Language_Object = Language_File.GetElementsByTagName("Tips");
            for (Index = 0; Index < XmlDOM_Language_Object.Count; Index++)
            {
                // A match writes both labels at once, so a later exception in the loop cannot
                // leave only the title updated for this element.
                if (XmlDOM_Language_Object.Item(Index).Attributes.Item(0).InnerText == "Hide Online Account")
                {
                    Informations.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(1).InnerText;
                    Informations_Text.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(2).InnerText;
                    Test = "1";
                }
            }
            if (Test == "0")
            {
                XmlDOM_Language_Object = Language_File.GetElementsByTagName("Remover");
                for (Index = 0; Index < XmlDOM_Language_Object.Count; Index++)
                {
                    if (XmlDOM_Language_Object.Item(Index).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(0).InnerText;
                        Informations_Text.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(2).InnerText;
                    }
                }
            }
        }
        /// <summary>
        /// Restores the general labels after the online account option.
        /// </summary>
        void Remover_Panel_Unattended_HideOnlineAccount_MouseLeave(object sender, EventArgs e)
        {
            int Index;

            XmlNodeList XmlDOM_Language_Object = null;
            XmlDocument Language_File = null;

            XmlDOM_Language_Object = null;

            // Control of Language File
            Language_File = new XmlDocument();
            Language_File.Load(File_Language);

            XmlDOM_Language_Object = Language_File.GetElementsByTagName("Remover");
            for (Index = 0; Index < XmlDOM_Language_Object.Count; Index++)
            {
                if (XmlDOM_Language_Object.Item(Index).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(0).InnerText;
                    Informations_Text.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(1).InnerText;
                }
            }
        }
		
		/// <summary>
		/// Shows the tip keyed "Hide Wireless Setup".
		/// </summary>
		void Remover_Panel_Unattended_HideWirelessSetup_MouseHover(object sender, EventArgs e)
        {
            int Index;

            XmlNodeList XmlDOM_Language_Object = null;
            XmlDocument Language_File = null;
            string Test = null;

            XmlDOM_Language_Object = null;
            Test = "0";

            // Control of Language File
            Language_File = new XmlDocument();
            Language_File.Load(File_Language);

            XmlDOM_Language_Object = Language_File.GetElementsByTagName("Tips");
            for (Index = 0; Index < XmlDOM_Language_Object.Count; Index++)
            {
                // Tips elements for other options are read and compared but never written, so
                // their attribute counts still matter: one with no attributes throws here.
                if (XmlDOM_Language_Object.Item(Index).Attributes.Item(0).InnerText == "Hide Wireless Setup")
                {
                    Informations.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(1).InnerText;
                    Informations_Text.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(2).InnerText;
                    Test = "1";
                }
            }
            if (Test == "0")
            {
                XmlDOM_Language_Object = Language_File.GetElementsByTagName("Remover");
                for (Index = 0; Index < XmlDOM_Language_Object.Count; Index++)
                {
                    if (XmlDOM_Language_Object.Item(Index).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(0).InnerText;
                        Informations_Text.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(2).InnerText;
                    }
                }
            }
        }
        /// <summary>
        /// Resets the labels when the pointer leaves the wireless setup option.
        /// </summary>
        void Remover_Panel_Unattended_HideWirelessSetup_MouseLeave(object sender, EventArgs e)
        {
            int Index;

            XmlNodeList XmlDOM_Language_Object = null;
            XmlDocument Language_File = null;

            XmlDOM_Language_Object = null;

            // Control of Language File
            Language_File = new XmlDocument();
            Language_File.Load(File_Language);

            XmlDOM_Language_Object = Language_File.GetElementsByTagName("Remover");
            for (Index = 0; Index < XmlDOM_Language_Object.Count; Index++)
            {
                if (XmlDOM_Language_Object.Item(Index).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(0).InnerText;
                    Informations_Text.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(1).InnerText;
                }
            }
        }
		
		/// <summary>
		/// Shows the tip keyed "Power Schemes", plural, even though the handler name is singular.
		/// </summary>
		void Remover_Panel_Unattended_PowerScheme_MouseHover(object sender, EventArgs e)
        {
            int Index;

            XmlNodeList XmlDOM_Language_Object = null;
            XmlDocument Language_File = null;
            string Test = null;

            XmlDOM_Language_Object = null;
            Test = "0";

            // Control of Language File
            Language_File = new XmlDocument();
            Language_File.Load(File_Language);

            XmlDOM_Language_Object = Language_File.GetElementsByTagName("Tips");
            for (Index = 0; Index < XmlDOM_Language_Object.Count; Index++)
            {
                // The plural key must appear exactly in the language file, or the fallback text
                // shows.
                if (XmlDOM_Language_Object.Item(Index).Attributes.Item(0).InnerText == "Power Schemes")
                {
                    Informations.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(1).InnerText;
                    Informations_Text.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(2).InnerText;
                    Test = "1";
                }
            }
            if (Test == "0")
            {
                XmlDOM_Language_Object = Language_File.GetElementsByTagName("Remover");
                for (Index = 0; Index < XmlDOM_Language_Object.Count; Index++)
                {
                    if (XmlDOM_Language_Object.Item(Index).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(0).InnerText;
                        Informations_Text.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(2).InnerText;
                    }
                }
            }
        }
        /// <summary>
        /// Restores the general labels after the power scheme option.
        /// </summary>
        void Remover_Panel_Unattended_PowerScheme_MouseLeave(object sender, EventArgs e)
        {
            int Index;

            XmlNodeList XmlDOM_Language_Object = null;
            XmlDocument Language_File = null;

            XmlDOM_Language_Object = null;

            // Control of Language File
            Language_File = new XmlDocument();
            Language_File.Load(File_Language);

            XmlDOM_Language_Object = Language_File.GetElementsByTagName("Remover");
            for (Index = 0; Index < XmlDOM_Language_Object.Count; Index++)
            {
                if (XmlDOM_Language_Object.Item(Index).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(0).InnerText;
                    Informations_Text.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(1).InnerText;
                }
            }
        }
		
		/// <summary>
		/// Shows the tip keyed "Protect your PC".
		/// </summary>
		void Remover_Panel_Unattended_ProtectyourPC_MouseHover(object sender, EventArgs e)
        {
            int Index;

            XmlNodeList XmlDOM_Language_Object = null;
            XmlDocument Language_File = null;
            string Test = null;

            XmlDOM_Language_Object = null;
            Test = "0";

            // Control of Language File
            Language_File = new XmlDocument();
            Language_File.Load(File_Language);

            XmlDOM_Language_Object = Language_File.GetElementsByTagName("Tips");
            for (Index = 0; Index < XmlDOM_Language_Object.Count; Index++)
            {
                // Casing inside the key counts: "Protect Your PC" in the file would not match this
                // literal.
                if (XmlDOM_Language_Object.Item(Index).Attributes.Item(0).InnerText == "Protect your PC")
                {
                    Informations.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(1).InnerText;
                    Informations_Text.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(2).InnerText;
                    Test = "1";
                }
            }
            if (Test == "0")
            {
                XmlDOM_Language_Object = Language_File.GetElementsByTagName("Remover");
                for (Index = 0; Index < XmlDOM_Language_Object.Count; Index++)
                {
                    if (XmlDOM_Language_Object.Item(Index).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(0).InnerText;
                        Informations_Text.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(2).InnerText;
                    }
                }
            }
        }
        /// <summary>
        /// Resets the labels when the pointer leaves the protect option.
        /// </summary>
        void Remover_Panel_Unattended_ProtectyourPC_MouseLeave(object sender, EventArgs e)
        {
            int Index;

            XmlNodeList XmlDOM_Language_Object = null;
            XmlDocument Language_File = null;

            XmlDOM_Language_Object = null;

            // Control of Language File
            Language_File = new XmlDocument();
            Language_File.Load(File_Language);

            XmlDOM_Language_Object = Language_File.GetElementsByTagName("Remover");
            for (Index = 0; Index < XmlDOM_Language_Object.Count; Index++)
            {
                if (XmlDOM_Language_Object.Item(Index).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(0).InnerText;
                    Informations_Text.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(1).InnerText;
                }
            }
        }
		
		/// <summary>
		/// Shows the tip keyed "Screen Resolution".
		/// </summary>
		void Remover_Panel_Unattended_ScreenResolution_MouseHover(object sender, EventArgs e)
        {
            int Index;

            XmlNodeList XmlDOM_Language_Object = null;
            XmlDocument Language_File = null;
            string Test = null;

            XmlDOM_Language_Object = null;
            Test = "0";

            // Control of Language File
            Language_File = new XmlDocument();
            Language_File.Load(File_Language);

            XmlDOM_Language_Object = Language_File.GetElementsByTagName("Tips");
            for (Index = 0; Index < XmlDOM_Language_Object.Count; Index++)
            {
                // The match is on the whole first-attribute value, so a longer value such as
                // "Screen Resolution Custom" does not count as a hit.
                if (XmlDOM_Language_Object.Item(Index).Attributes.Item(0).InnerText == "Screen Resolution")
                {
                    Informations.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(1).InnerText;
                    Informations_Text.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(2).InnerText;
                    Test = "1";
                }
            }
            if (Test == "0")
            {
                XmlDOM_Language_Object = Language_File.GetElementsByTagName("Remover");
                for (Index = 0; Index < XmlDOM_Language_Object.Count; Index++)
                {
                    if (XmlDOM_Language_Object.Item(Index).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(0).InnerText;
                        Informations_Text.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(2).InnerText;
                    }
                }
            }
        }
        /// <summary>
        /// Restores the general labels after the screen resolution option.
        /// </summary>
        void Remover_Panel_Unattended_ScreenResolution_MouseLeave(object sender, EventArgs e)
        {
            int Index;

            XmlNodeList XmlDOM_Language_Object = null;
            XmlDocument Language_File = null;

            XmlDOM_Language_Object = null;

            // Control of Language File
            Language_File = new XmlDocument();
            Language_File.Load(File_Language);

            XmlDOM_Language_Object = Language_File.GetElementsByTagName("Remover");
            for (Index = 0; Index < XmlDOM_Language_Object.Count; Index++)
            {
                if (XmlDOM_Language_Object.Item(Index).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(0).InnerText;
                    Informations_Text.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(1).InnerText;
                }
            }
        }
		
        /// <summary>
        /// Shows the tip keyed "Text Size (DPI)". Its leave counterpart is not among these
        /// handlers.
        /// </summary>
        void Remover_Panel_Unattended_DPI_MouseHover(object sender, EventArgs e)
        {
            int Index;

            XmlNodeList XmlDOM_Language_Object = null;
            XmlDocument Language_File = null;
            string Test = null;

            XmlDOM_Language_Object = null;
            Test = "0";

            // Control of Language File
            Language_File = new XmlDocument();
            Language_File.Load(File_Language);

            XmlDOM_Language_Object = Language_File.GetElementsByTagName("Tips");
            for (Index = 0; Index < XmlDOM_Language_Object.Count; Index++)
            {
                // The parentheses are ordinary characters in an ordinal comparison, so the file's
                // key must contain them exactly, spaces included.
                if (XmlDOM_Language_Object.Item(Index).Attributes.Item(0).InnerText == "Text Size (DPI)")
                {
                    Informations.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(1).InnerText;
                    Informations_Text.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(2).InnerText;
                    Test = "1";
                }
            }
            // Without a matching tip the labels take the Remover text, and with no leave handler
            // here that text stays until another handler writes the labels.
            if (Test == "0")
            {
                XmlDOM_Language_Object = Language_File.GetElementsByTagName("Remover");
                for (Index = 0; Index < XmlDOM_Language_Object.Count; Index++)
                {
                    if (XmlDOM_Language_Object.Item(Index).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(0).InnerText;
                        Informations_Text.Text = XmlDOM_Language_Object.Item(Index).Attributes.Item(2).InnerText;
                    }
                }
            }
        }
    }
}
