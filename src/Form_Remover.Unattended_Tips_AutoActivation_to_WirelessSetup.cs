/*
 * Handles mouse hover and leave events for the unattended-setup options of the remover panel. It
 * fills two labels, Informations (title) and Informations_Text (body), with strings read from the
 * language XML file named by File_Language. Each hover handler reloads that file and looks for a
 * Tips element whose first attribute value equals the option's key, copying that element's second
 * and third attribute values into the labels. If no tip matches, it falls back to the Remover
 * element whose first attribute is named Informations. Each leave handler reloads the file and
 * restores that Remover text. The computer-name text handler marks the computer and user account
 * boxes red when they are equal and shows the Error01 message from the same file.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Xml;
namespace BelraTro
{
	public partial class Form_Remover : Form
	{
		/// <summary>
		/// Restores the default panel text when the pointer leaves the auto-activation option. The
		/// file is parsed again on every call, so edits to the language file show on the next leave
		/// event without a restart.
		/// </summary>
		private void Remover_Panel_Unattended_ActivateAutoActivation_MouseLeave(object sender, EventArgs e)
		{
			int i = 0;
			XmlNodeList xmlNodeList = null;
			XmlDocument xmlDocument = null;
			xmlDocument = new XmlDocument();
			// Load throws if File_Language names a missing or malformed file. Nothing in this
			// handler catches it, so the exception propagates out of the event handler.
			xmlDocument.Load("" + File_Language + "");
			// GetElementsByTagName searches the whole document, so Remover elements at any depth
			// are visited, in document order.
			xmlNodeList = xmlDocument.GetElementsByTagName("Remover");
			while (i < xmlNodeList.Count)
			{
				// The test is on the attribute's name, not its value, so Informations must be the
				// first attribute written on the element. An element with no attributes makes
				// Item(0) return null, and this line then throws NullReferenceException.
				if (xmlNodeList.Item(i).Attributes.Item(0).Name == "Informations")
				{
					// Example: for <Remover Informations="Info" Text="Pick an option"/>, the title
					// label gets "Info" and the body label gets "Pick an option". Wrapping the
					// value in "" + … + "" leaves the string unchanged.
					Informations.Text = "" + xmlNodeList.Item(i).Attributes.Item(0).InnerText + "";
					Informations_Text.Text = "" + xmlNodeList.Item(i).Attributes.Item(1).InnerText + "";
				}
				// The loop does not stop at a match, so when several Remover elements qualify, the
				// last one in document order sets the labels.
				i++;
			}
		}

        //********************************************************************************//
        //Label - Activate Auto Activation.
        //********************************************************************************//
        // If a user hover with the mouse over the Label then a Informations/Tips will be shown.
        private void Remover_Panel_Unattended_ActivateAutoActivation_MouseHover(object sender, EventArgs e)
        {
            // tipIndex walks the Tips elements, and indexRemover walks the Remover elements in the
            // fallback.
            int tipIndex, indexRemover;
            string Found;
            XmlNodeList languageNodes;
            XmlDocument languageXml = null;
            Found = null;
            languageNodes = null;

            // Found is a flag held as the strings "0" and "1". It stays "0" unless some tip
            // matches, which is what triggers the fallback below.
            Found = "0";
            languageXml = new XmlDocument();
            languageXml.Load("" + File_Language + "");
            // Tips elements are gathered from anywhere in the document; their first attribute
            // holds the lookup key.
            languageNodes = languageXml.GetElementsByTagName("Tips");

            for (tipIndex = 0; tipIndex < languageNodes.Count; tipIndex++)
            {
                // The key is compared with the first attribute's value by exact, case-sensitive
                // ordinal equality, so "Activate auto activation" would not match this option.
                if (languageNodes.Item(tipIndex).Attributes.Item(0).InnerText == "Activate Auto Activation")
                {
                    // The second attribute supplies the title and the third the body. A matching
                    // Tips element with fewer than three attributes makes Item return null, and
                    // the assignment throws.
                    Informations.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(tipIndex).Attributes.Item(2).InnerText + "";
                    // Matching does not break the loop, so with duplicate keys the last matching
                    // tip is the one left on screen.
                    Found = "1";
                }
            }

            // The flag is still "0" only when no Tips element carries this key, which includes a
            // file with no Tips elements at all.
            if (Found == "0")
            {
                // The same loaded document is reused for the fallback, so the file is read once
                // per hover.
                languageNodes = languageXml.GetElementsByTagName("Remover");

                for (indexRemover = 0; indexRemover < languageNodes.Count; indexRemover++)
                {
                    if (languageNodes.Item(indexRemover).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + languageNodes.Item(indexRemover).Attributes.Item(0).InnerText + "";
                        // In this fallback the body comes from the third attribute of the Remover
                        // element, so that element needs at least three attributes for the hover
                        // to complete.
                        Informations_Text.Text = "" + languageNodes.Item(indexRemover).Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }
		/// <summary>
		/// Shows the tip keyed "System Language" while the pointer rests on the language option. It
		/// uses the same tip-first, Remover-fallback search as the auto-activation hover handler.
		/// </summary>
		private void Remover_Panel_Unattended_Language_MouseHover(object sender, EventArgs e)
		{
			int i = 0;
			XmlNodeList xmlNodeList = null;
			XmlDocument xmlDocument = null;
			string text = null;
			xmlDocument = null;
			xmlNodeList = null;
			// text plays the role of the found flag: "0" means no tip has matched yet.
			text = "0";
			xmlDocument = new XmlDocument();
			xmlDocument.Load("" + File_Language + "");
			xmlNodeList = xmlDocument.GetElementsByTagName("Tips");
			while (i < xmlNodeList.Count)
			{
				// Only an exact "System Language" value in the first attribute matches; leading or
				// trailing spaces in the XML make the lookup fall through to the fallback.
				if (xmlNodeList.Item(i).Attributes.Item(0).InnerText == "System Language")
				{
					Informations.Text = "" + xmlNodeList.Item(i).Attributes.Item(1).InnerText + "";
					Informations_Text.Text = "" + xmlNodeList.Item(i).Attributes.Item(2).InnerText + "";
					text = "1";
				}
				i++;
			}
			if (text == "0")
			{
				// Reached only when no tip matched. The Remover search replaces the node list but
				// keeps the already loaded document.
				xmlNodeList = xmlDocument.GetElementsByTagName("Remover");
				int j = 0;
				while (j < xmlNodeList.Count)
				{
					if (xmlNodeList.Item(j).Attributes.Item(0).Name == "Informations")
					{
						Informations.Text = "" + xmlNodeList.Item(j).Attributes.Item(0).InnerText + "";
						Informations_Text.Text = "" + xmlNodeList.Item(j).Attributes.Item(2).InnerText + "";
					}
					j++;
				}
			}
		}
		/// <summary>
		/// Puts the general Remover text back when the pointer leaves the language option,
		/// replacing whatever the hover handler displayed.
		/// </summary>
		private void Remover_Panel_Unattended_Language_MouseLeave(object sender, EventArgs e)
		{
			int i = 0;
			XmlNodeList xmlNodeList = null;
			XmlDocument xmlDocument = null;
			xmlNodeList = null;
			xmlDocument = new XmlDocument();
			xmlDocument.Load("" + File_Language + "");
			xmlNodeList = xmlDocument.GetElementsByTagName("Remover");
			while (i < xmlNodeList.Count)
			{
				if (xmlNodeList.Item(i).Attributes.Item(0).Name == "Informations")
				{
					Informations.Text = "" + xmlNodeList.Item(i).Attributes.Item(0).InnerText + "";
					// The leave handlers take the body from the second attribute of the Remover
					// element, unlike the hover fallback, which reads the third.
					Informations_Text.Text = "" + xmlNodeList.Item(i).Attributes.Item(1).InnerText + "";
				}
				i++;
			}
		}
		/// <summary>
		/// Shows the tip keyed "System Keyboard" for the keyboard option, falling back to the
		/// Remover information text when no such tip exists.
		/// </summary>
		private void Remover_Panel_Unattended_Keyboard_MouseHover(object sender, EventArgs e)
		{
			int i = 0;
			XmlNodeList xmlNodeList = null;
			XmlDocument xmlDocument = null;
			string text = null;
			xmlDocument = null;
			xmlNodeList = null;
			text = "0";
			xmlDocument = new XmlDocument();
			// Each hover parses the whole file again, so a change of File_Language takes effect on
			// the next hover without further setup.
			xmlDocument.Load("" + File_Language + "");
			xmlNodeList = xmlDocument.GetElementsByTagName("Tips");
			while (i < xmlNodeList.Count)
			{
				if (xmlNodeList.Item(i).Attributes.Item(0).InnerText == "System Keyboard")
				{
					Informations.Text = "" + xmlNodeList.Item(i).Attributes.Item(1).InnerText + "";
					Informations_Text.Text = "" + xmlNodeList.Item(i).Attributes.Item(2).InnerText + "";
					text = "1";
				}
				i++;
			}
			// If the key is missing from the language file, the user still sees the general
			// Remover information instead of stale text from another option.
			if (text == "0")
			{
				xmlNodeList = xmlDocument.GetElementsByTagName("Remover");
				int j = 0;
				while (j < xmlNodeList.Count)
				{
					if (xmlNodeList.Item(j).Attributes.Item(0).Name == "Informations")
					{
						Informations.Text = "" + xmlNodeList.Item(j).Attributes.Item(0).InnerText + "";
						Informations_Text.Text = "" + xmlNodeList.Item(j).Attributes.Item(2).InnerText + "";
					}
					j++;
				}
			}
		}
		/// <summary>
		/// Restores the default panel text after the keyboard option loses the pointer, using the
		/// Remover element's first two attributes.
		/// </summary>
		private void Remover_Panel_Unattended_Keyboard_MouseLeave(object sender, EventArgs e)
		{
			int i = 0;
			XmlNodeList xmlNodeList = null;
			XmlDocument xmlDocument = null;
			xmlNodeList = null;
			xmlDocument = new XmlDocument();
			xmlDocument.Load("" + File_Language + "");
			xmlNodeList = xmlDocument.GetElementsByTagName("Remover");
			while (i < xmlNodeList.Count)
			{
				if (xmlNodeList.Item(i).Attributes.Item(0).Name == "Informations")
				{
					Informations.Text = "" + xmlNodeList.Item(i).Attributes.Item(0).InnerText + "";
					Informations_Text.Text = "" + xmlNodeList.Item(i).Attributes.Item(1).InnerText + "";
				}
				i++;
			}
		}
		/// <summary>
		/// Shows the tip keyed "Accept EULA" for the licence option. Title and body come from the
		/// second and third attributes of the matching Tips element.
		/// </summary>
		private void Remover_Panel_Unattended_AcceptEULA_MouseHover(object sender, EventArgs e)
		{
			int i = 0;
			XmlNodeList xmlNodeList = null;
			XmlDocument xmlDocument = null;
			string text = null;
			xmlDocument = null;
			xmlNodeList = null;
			text = "0";
			xmlDocument = new XmlDocument();
			xmlDocument.Load("" + File_Language + "");
			xmlNodeList = xmlDocument.GetElementsByTagName("Tips");
			while (i < xmlNodeList.Count)
			{
				// The key contains capital letters and a space, and matching is ordinal, so the
				// XML must spell it exactly the same way.
				if (xmlNodeList.Item(i).Attributes.Item(0).InnerText == "Accept EULA")
				{
					Informations.Text = "" + xmlNodeList.Item(i).Attributes.Item(1).InnerText + "";
					Informations_Text.Text = "" + xmlNodeList.Item(i).Attributes.Item(2).InnerText + "";
					text = "1";
				}
				i++;
			}
			if (text == "0")
			{
				// Fallback when the file has no "Accept EULA" tip: the title uses the Informations
				// value, and the body uses the Remover element's third attribute.
				xmlNodeList = xmlDocument.GetElementsByTagName("Remover");
				int j = 0;
				while (j < xmlNodeList.Count)
				{
					if (xmlNodeList.Item(j).Attributes.Item(0).Name == "Informations")
					{
						Informations.Text = "" + xmlNodeList.Item(j).Attributes.Item(0).InnerText + "";
						Informations_Text.Text = "" + xmlNodeList.Item(j).Attributes.Item(2).InnerText + "";
					}
					j++;
				}
			}
		}
		/// <summary>
		/// Restores the default panel text when the pointer leaves the licence option. If the file
		/// has no qualifying Remover element, the labels keep the tip text.
		/// </summary>
		private void Remover_Panel_Unattended_AcceptEULA_MouseLeave(object sender, EventArgs e)
		{
			int i = 0;
			XmlNodeList xmlNodeList = null;
			XmlDocument xmlDocument = null;
			xmlNodeList = null;
			xmlDocument = new XmlDocument();
			xmlDocument.Load("" + File_Language + "");
			xmlNodeList = xmlDocument.GetElementsByTagName("Remover");
			while (i < xmlNodeList.Count)
			{
				if (xmlNodeList.Item(i).Attributes.Item(0).Name == "Informations")
				{
					Informations.Text = "" + xmlNodeList.Item(i).Attributes.Item(0).InnerText + "";
					Informations_Text.Text = "" + xmlNodeList.Item(i).Attributes.Item(1).InnerText + "";
				}
				i++;
			}
		}
		/// <summary>
		/// Shows the tip keyed "Hide Boot Image Selection" for the boot image option. The search is
		/// the same as for the other hover handlers.
		/// </summary>
		private void Remover_Panel_Unattended_HideBootImageSelection_MouseHover(object sender, EventArgs e)
		{
			int i = 0;
			XmlNodeList xmlNodeList = null;
			XmlDocument xmlDocument = null;
			string text = null;
			xmlDocument = null;
			xmlNodeList = null;
			text = "0";
			xmlDocument = new XmlDocument();
			xmlDocument.Load("" + File_Language + "");
			xmlNodeList = xmlDocument.GetElementsByTagName("Tips");
			while (i < xmlNodeList.Count)
			{
				if (xmlNodeList.Item(i).Attributes.Item(0).InnerText == "Hide Boot Image Selection")
				{
					Informations.Text = "" + xmlNodeList.Item(i).Attributes.Item(1).InnerText + "";
					Informations_Text.Text = "" + xmlNodeList.Item(i).Attributes.Item(2).InnerText + "";
					text = "1";
				}
				i++;
			}
			// With no matching tip the labels receive the general Remover information; with no
			// qualifying Remover element either, they keep whatever they showed before.
			if (text == "0")
			{
				xmlNodeList = xmlDocument.GetElementsByTagName("Remover");
				int j = 0;
				while (j < xmlNodeList.Count)
				{
					if (xmlNodeList.Item(j).Attributes.Item(0).Name == "Informations")
					{
						Informations.Text = "" + xmlNodeList.Item(j).Attributes.Item(0).InnerText + "";
						Informations_Text.Text = "" + xmlNodeList.Item(j).Attributes.Item(2).InnerText + "";
					}
					j++;
				}
			}
		}
		/// <summary>
		/// Restores the default panel text after the boot image option loses the pointer.
		/// </summary>
		private void Remover_Panel_Unattended_HideBootImageSelection_MouseLeave(object sender, EventArgs e)
		{
			int i = 0;
			XmlNodeList xmlNodeList = null;
			XmlDocument xmlDocument = null;
			xmlNodeList = null;
			xmlDocument = new XmlDocument();
			xmlDocument.Load("" + File_Language + "");
			xmlNodeList = xmlDocument.GetElementsByTagName("Remover");
			while (i < xmlNodeList.Count)
			{
				if (xmlNodeList.Item(i).Attributes.Item(0).Name == "Informations")
				{
					Informations.Text = "" + xmlNodeList.Item(i).Attributes.Item(0).InnerText + "";
					Informations_Text.Text = "" + xmlNodeList.Item(i).Attributes.Item(1).InnerText + "";
				}
				i++;
			}
		}
		/// <summary>
		/// Shows the tip keyed "Hide Local Account" for the local account option.
		/// </summary>
		private void Remover_Panel_Unattended_HideLocalAccount_MouseHover(object sender, EventArgs e)
		{
			int i = 0;
			XmlNodeList xmlNodeList = null;
			XmlDocument xmlDocument = null;
			string text = null;
			xmlDocument = null;
			xmlNodeList = null;
			text = "0";
			xmlDocument = new XmlDocument();
			xmlDocument.Load("" + File_Language + "");
			xmlNodeList = xmlDocument.GetElementsByTagName("Tips");
			while (i < xmlNodeList.Count)
			{
				if (xmlNodeList.Item(i).Attributes.Item(0).InnerText == "Hide Local Account")
				{
					Informations.Text = "" + xmlNodeList.Item(i).Attributes.Item(1).InnerText + "";
					Informations_Text.Text = "" + xmlNodeList.Item(i).Attributes.Item(2).InnerText + "";
					text = "1";
				}
				i++;
			}
			// Fallback path, used only when the tip loop left text at "0".
			if (text == "0")
			{
				xmlNodeList = xmlDocument.GetElementsByTagName("Remover");
				int j = 0;
				while (j < xmlNodeList.Count)
				{
					if (xmlNodeList.Item(j).Attributes.Item(0).Name == "Informations")
					{
						Informations.Text = "" + xmlNodeList.Item(j).Attributes.Item(0).InnerText + "";
						Informations_Text.Text = "" + xmlNodeList.Item(j).Attributes.Item(2).InnerText + "";
					}
					j++;
				}
			}
		}
		/// <summary>
		/// Restores the default panel text when the pointer leaves the local account option.
		/// </summary>
		private void Remover_Panel_Unattended_HideLocalAccount_MouseLeave(object sender, EventArgs e)
		{
			int i = 0;
			XmlNodeList xmlNodeList = null;
			XmlDocument xmlDocument = null;
			xmlNodeList = null;
			xmlDocument = new XmlDocument();
			xmlDocument.Load("" + File_Language + "");
			xmlNodeList = xmlDocument.GetElementsByTagName("Remover");
			while (i < xmlNodeList.Count)
			{
				if (xmlNodeList.Item(i).Attributes.Item(0).Name == "Informations")
				{
					Informations.Text = "" + xmlNodeList.Item(i).Attributes.Item(0).InnerText + "";
					Informations_Text.Text = "" + xmlNodeList.Item(i).Attributes.Item(1).InnerText + "";
				}
				i++;
			}
		}
		/// <summary>
		/// Shows the tip keyed "User Account Name" for the user account option. That key differs
		/// from the control's name, so the XML must use the key exactly as written here.
		/// </summary>
		private void Remover_Panel_Unattended_UserAccount_MouseHover(object sender, EventArgs e)
		{
			int i = 0;
			XmlNodeList xmlNodeList = null;
			XmlDocument xmlDocument = null;
			string text = null;
			xmlDocument = null;
			xmlNodeList = null;
			text = "0";
			xmlDocument = new XmlDocument();
			xmlDocument.Load("" + File_Language + "");
			xmlNodeList = xmlDocument.GetElementsByTagName("Tips");
			while (i < xmlNodeList.Count)
			{
				if (xmlNodeList.Item(i).Attributes.Item(0).InnerText == "User Account Name")
				{
					Informations.Text = "" + xmlNodeList.Item(i).Attributes.Item(1).InnerText + "";
					Informations_Text.Text = "" + xmlNodeList.Item(i).Attributes.Item(2).InnerText + "";
					text = "1";
				}
				i++;
			}
			if (text == "0")
			{
				xmlNodeList = xmlDocument.GetElementsByTagName("Remover");
				int j = 0;
				while (j < xmlNodeList.Count)
				{
					if (xmlNodeList.Item(j).Attributes.Item(0).Name == "Informations")
					{
						Informations.Text = "" + xmlNodeList.Item(j).Attributes.Item(0).InnerText + "";
						Informations_Text.Text = "" + xmlNodeList.Item(j).Attributes.Item(2).InnerText + "";
					}
					j++;
				}
			}
		}
		/// <summary>
		/// Restores the default panel text when the pointer leaves the user account option.
		/// </summary>
		private void Remover_Panel_Unattended_UserAccount_MouseLeave(object sender, EventArgs e)
		{
			int i = 0;
			XmlNodeList xmlNodeList = null;
			XmlDocument xmlDocument = null;
			xmlNodeList = null;
			xmlDocument = new XmlDocument();
			xmlDocument.Load("" + File_Language + "");
			xmlNodeList = xmlDocument.GetElementsByTagName("Remover");
			while (i < xmlNodeList.Count)
			{
				if (xmlNodeList.Item(i).Attributes.Item(0).Name == "Informations")
				{
					Informations.Text = "" + xmlNodeList.Item(i).Attributes.Item(0).InnerText + "";
					Informations_Text.Text = "" + xmlNodeList.Item(i).Attributes.Item(1).InnerText + "";
				}
				i++;
			}
		}
		/// <summary>
		/// Shows the tip keyed "User Password" for the password option.
		/// </summary>
		private void Remover_Panel_Unattended_UserPassword_MouseHover(object sender, EventArgs e)
		{
			int i = 0;
			XmlNodeList xmlNodeList = null;
			XmlDocument xmlDocument = null;
			string text = null;
			xmlDocument = null;
			xmlNodeList = null;
			text = "0";
			xmlDocument = new XmlDocument();
			xmlDocument.Load("" + File_Language + "");
			xmlNodeList = xmlDocument.GetElementsByTagName("Tips");
			while (i < xmlNodeList.Count)
			{
				if (xmlNodeList.Item(i).Attributes.Item(0).InnerText == "User Password")
				{
					Informations.Text = "" + xmlNodeList.Item(i).Attributes.Item(1).InnerText + "";
					Informations_Text.Text = "" + xmlNodeList.Item(i).Attributes.Item(2).InnerText + "";
					text = "1";
				}
				i++;
			}
			// Fallback used when the language file has no "User Password" tip.
			if (text == "0")
			{
				xmlNodeList = xmlDocument.GetElementsByTagName("Remover");
				int j = 0;
				while (j < xmlNodeList.Count)
				{
					if (xmlNodeList.Item(j).Attributes.Item(0).Name == "Informations")
					{
						Informations.Text = "" + xmlNodeList.Item(j).Attributes.Item(0).InnerText + "";
						Informations_Text.Text = "" + xmlNodeList.Item(j).Attributes.Item(2).InnerText + "";
					}
					j++;
				}
			}
		}
		/// <summary>
		/// Restores the default panel text after the password option loses the pointer.
		/// </summary>
		private void Remover_Panel_Unattended_UserPassword_MouseLeave(object sender, EventArgs e)
		{
			int i = 0;
			XmlNodeList xmlNodeList = null;
			XmlDocument xmlDocument = null;
			xmlNodeList = null;
			xmlDocument = new XmlDocument();
			xmlDocument.Load("" + File_Language + "");
			xmlNodeList = xmlDocument.GetElementsByTagName("Remover");
			while (i < xmlNodeList.Count)
			{
				if (xmlNodeList.Item(i).Attributes.Item(0).Name == "Informations")
				{
					Informations.Text = "" + xmlNodeList.Item(i).Attributes.Item(0).InnerText + "";
					Informations_Text.Text = "" + xmlNodeList.Item(i).Attributes.Item(1).InnerText + "";
				}
				i++;
			}
		}
		/// <summary>
		/// Shows the tip keyed "Computer Name" for the computer name option.
		/// </summary>
		private void Remover_Panel_Unattended_ComputerName_MouseHover(object sender, EventArgs e)
		{
			int i = 0;
			XmlNodeList xmlNodeList = null;
			XmlDocument xmlDocument = null;
			string text = null;
			xmlDocument = null;
			xmlNodeList = null;
			text = "0";
			xmlDocument = new XmlDocument();
			xmlDocument.Load("" + File_Language + "");
			xmlNodeList = xmlDocument.GetElementsByTagName("Tips");
			while (i < xmlNodeList.Count)
			{
				if (xmlNodeList.Item(i).Attributes.Item(0).InnerText == "Computer Name")
				{
					Informations.Text = "" + xmlNodeList.Item(i).Attributes.Item(1).InnerText + "";
					Informations_Text.Text = "" + xmlNodeList.Item(i).Attributes.Item(2).InnerText + "";
					text = "1";
				}
				i++;
			}
			if (text == "0")
			{
				xmlNodeList = xmlDocument.GetElementsByTagName("Remover");
				int j = 0;
				while (j < xmlNodeList.Count)
				{
					if (xmlNodeList.Item(j).Attributes.Item(0).Name == "Informations")
					{
						Informations.Text = "" + xmlNodeList.Item(j).Attributes.Item(0).InnerText + "";
						Informations_Text.Text = "" + xmlNodeList.Item(j).Attributes.Item(2).InnerText + "";
					}
					j++;
				}
			}
		}
		/// <summary>
		/// Restores the default panel text when the pointer leaves the computer name option.
		/// </summary>
		private void Remover_Panel_Unattended_ComputerName_MouseLeave(object sender, EventArgs e)
		{
			int i = 0;
			XmlNodeList xmlNodeList = null;
			XmlDocument xmlDocument = null;
			xmlNodeList = null;
			xmlDocument = new XmlDocument();
			xmlDocument.Load("" + File_Language + "");
			xmlNodeList = xmlDocument.GetElementsByTagName("Remover");
			while (i < xmlNodeList.Count)
			{
				if (xmlNodeList.Item(i).Attributes.Item(0).Name == "Informations")
				{
					Informations.Text = "" + xmlNodeList.Item(i).Attributes.Item(0).InnerText + "";
					Informations_Text.Text = "" + xmlNodeList.Item(i).Attributes.Item(1).InnerText + "";
				}
				i++;
			}
		}
		/// <summary>
		/// Runs on each edit of the computer name box and flags a computer name equal to the user
		/// account name. The user account text is read as it stands at that moment.
		/// </summary>
		private void Remover_Panel_Unattended_ComputerName_Text_TextChanged(object sender, EventArgs e)
		{
			int i = 0;
			XmlNodeList xmlNodeList = null;
			XmlDocument xmlDocument = null;
			xmlNodeList = null;
			// An empty computer name skips both branches, so clearing the box leaves any red color
			// from an earlier clash in place.
			if (Remover_Panel_Unattended_ComputerName_Text.Text != "")
			{
				// Plain == is an ordinal, case-sensitive comparison. Example: "PC1" against "PC1"
				// is a clash, while "pc1" against "PC1" is not, and both boxes are reset to the
				// window color.
				if (Remover_Panel_Unattended_ComputerName_Text.Text == "" + Remover_Panel_Unattended_UserAccount_Text.Text + "")
				{
					// Both boxes turn red, so the user sees which pair of fields conflicts.
					Remover_Panel_Unattended_ComputerName_Text.BackColor = Color.Red;
					Remover_Panel_Unattended_UserAccount_Text.BackColor = Color.Red;
					// The language file is loaded only on a clash, so ordinary typing does not
					// read the file.
					xmlDocument = new XmlDocument();
					xmlDocument.Load("" + File_Language + "");
					xmlNodeList = xmlDocument.GetElementsByTagName("Remover");
					// One message box appears for every Remover element whose first attribute is
					// named Error01. Because this runs on each keystroke, every edit that keeps
					// the names equal shows the message again.
					while (i < xmlNodeList.Count)
					{
						if (xmlNodeList.Item(i).Attributes.Item(0).Name == "Error01")
						{
							// The message is the value of the Error01 attribute itself. The
							// caption is empty, and MessageBox.Show blocks until the user clicks
							// OK.
							MessageBox.Show("" + xmlNodeList.Item(i).Attributes.Item(0).InnerText + "", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						i++;
					}
				}
				else
				{
					// SystemColors.Window restores the current theme's normal text box background
					// rather than a fixed white.
					Remover_Panel_Unattended_ComputerName_Text.BackColor = SystemColors.Window;
					Remover_Panel_Unattended_UserAccount_Text.BackColor = SystemColors.Window;
				}
			}
		}
		/// <summary>
		/// Shows the tip keyed "Work Group Name" for the work group option.
		/// </summary>
		private void Remover_Panel_Unattended_WorkGroup_MouseHover(object sender, EventArgs e)
		{
			int i = 0;
			XmlNodeList xmlNodeList = null;
			XmlDocument xmlDocument = null;
			string text = null;
			xmlDocument = null;
			xmlNodeList = null;
			text = "0";
			xmlDocument = new XmlDocument();
			xmlDocument.Load("" + File_Language + "");
			xmlNodeList = xmlDocument.GetElementsByTagName("Tips");
			while (i < xmlNodeList.Count)
			{
				if (xmlNodeList.Item(i).Attributes.Item(0).InnerText == "Work Group Name")
				{
					Informations.Text = "" + xmlNodeList.Item(i).Attributes.Item(1).InnerText + "";
					Informations_Text.Text = "" + xmlNodeList.Item(i).Attributes.Item(2).InnerText + "";
					text = "1";
				}
				i++;
			}
			// The general Remover information is shown when no "Work Group Name" tip exists.
			if (text == "0")
			{
				xmlNodeList = xmlDocument.GetElementsByTagName("Remover");
				int j = 0;
				while (j < xmlNodeList.Count)
				{
					if (xmlNodeList.Item(j).Attributes.Item(0).Name == "Informations")
					{
						Informations.Text = "" + xmlNodeList.Item(j).Attributes.Item(0).InnerText + "";
						Informations_Text.Text = "" + xmlNodeList.Item(j).Attributes.Item(2).InnerText + "";
					}
					j++;
				}
			}
		}
		/// <summary>
		/// Restores the default panel text when the pointer leaves the work group option.
		/// </summary>
		private void Remover_Panel_Unattended_WorkGroup_MouseLeave(object sender, EventArgs e)
		{
			int i = 0;
			XmlNodeList xmlNodeList = null;
			XmlDocument xmlDocument = null;
			xmlNodeList = null;
			xmlDocument = new XmlDocument();
			xmlDocument.Load("" + File_Language + "");
			xmlNodeList = xmlDocument.GetElementsByTagName("Remover");
			while (i < xmlNodeList.Count)
			{
				if (xmlNodeList.Item(i).Attributes.Item(0).Name == "Informations")
				{
					Informations.Text = "" + xmlNodeList.Item(i).Attributes.Item(0).InnerText + "";
					Informations_Text.Text = "" + xmlNodeList.Item(i).Attributes.Item(1).InnerText + "";
				}
				i++;
			}
		}
		/// <summary>
		/// Shows the tip keyed "Network Location" for the network location option. The key omits
		/// the word Hide that appears in the handler's name.
		/// </summary>
		private void Remover_Panel_Unattended_HideNetworkLocation_MouseHover(object sender, EventArgs e)
		{
			int i = 0;
			XmlNodeList xmlNodeList = null;
			XmlDocument xmlDocument = null;
			string text = null;
			xmlDocument = null;
			xmlNodeList = null;
			text = "0";
			xmlDocument = new XmlDocument();
			xmlDocument.Load("" + File_Language + "");
			xmlNodeList = xmlDocument.GetElementsByTagName("Tips");
			while (i < xmlNodeList.Count)
			{
				// Only a Tips element whose first attribute value is exactly "Network Location" is
				// used for this option.
				if (xmlNodeList.Item(i).Attributes.Item(0).InnerText == "Network Location")
				{
					Informations.Text = "" + xmlNodeList.Item(i).Attributes.Item(1).InnerText + "";
					Informations_Text.Text = "" + xmlNodeList.Item(i).Attributes.Item(2).InnerText + "";
					text = "1";
				}
				i++;
			}
			if (text == "0")
			{
				xmlNodeList = xmlDocument.GetElementsByTagName("Remover");
				int j = 0;
				while (j < xmlNodeList.Count)
				{
					if (xmlNodeList.Item(j).Attributes.Item(0).Name == "Informations")
					{
						Informations.Text = "" + xmlNodeList.Item(j).Attributes.Item(0).InnerText + "";
						Informations_Text.Text = "" + xmlNodeList.Item(j).Attributes.Item(2).InnerText + "";
					}
					j++;
				}
			}
		}
		/// <summary>
		/// Restores the default panel text after the network location option loses the pointer.
		/// </summary>
		private void Remover_Panel_Unattended_HideNetworkLocation_MouseLeave(object sender, EventArgs e)
		{
			int i = 0;
			XmlNodeList xmlNodeList = null;
			XmlDocument xmlDocument = null;
			xmlNodeList = null;
			xmlDocument = new XmlDocument();
			xmlDocument.Load("" + File_Language + "");
			xmlNodeList = xmlDocument.GetElementsByTagName("Remover");
			while (i < xmlNodeList.Count)
			{
				if (xmlNodeList.Item(i).Attributes.Item(0).Name == "Informations")
				{
					Informations.Text = "" + xmlNodeList.Item(i).Attributes.Item(0).InnerText + "";
					Informations_Text.Text = "" + xmlNodeList.Item(i).Attributes.Item(1).InnerText + "";
				}
				i++;
			}
		}
		/// <summary>
		/// Shows the tip keyed "Hide Online Account" for the online account option.
		/// </summary>
		private void Remover_Panel_Unattended_HideOnlineAccount_MouseHover(object sender, EventArgs e)
		{
			int i = 0;
			XmlNodeList xmlNodeList = null;
			XmlDocument xmlDocument = null;
			string text = null;
			xmlDocument = null;
			xmlNodeList = null;
			text = "0";
			xmlDocument = new XmlDocument();
			xmlDocument.Load("" + File_Language + "");
			xmlNodeList = xmlDocument.GetElementsByTagName("Tips");
			while (i < xmlNodeList.Count)
			{
				if (xmlNodeList.Item(i).Attributes.Item(0).InnerText == "Hide Online Account")
				{
					Informations.Text = "" + xmlNodeList.Item(i).Attributes.Item(1).InnerText + "";
					Informations_Text.Text = "" + xmlNodeList.Item(i).Attributes.Item(2).InnerText + "";
					text = "1";
				}
				i++;
			}
			// Fallback path, taken when the tip search found nothing for this key.
			if (text == "0")
			{
				xmlNodeList = xmlDocument.GetElementsByTagName("Remover");
				int j = 0;
				while (j < xmlNodeList.Count)
				{
					if (xmlNodeList.Item(j).Attributes.Item(0).Name == "Informations")
					{
						Informations.Text = "" + xmlNodeList.Item(j).Attributes.Item(0).InnerText + "";
						Informations_Text.Text = "" + xmlNodeList.Item(j).Attributes.Item(2).InnerText + "";
					}
					j++;
				}
			}
		}
		/// <summary>
		/// Restores the default panel text when the pointer leaves the online account option.
		/// </summary>
		private void Remover_Panel_Unattended_HideOnlineAccount_MouseLeave(object sender, EventArgs e)
		{
			int i = 0;
			XmlNodeList xmlNodeList = null;
			XmlDocument xmlDocument = null;
			xmlNodeList = null;
			xmlDocument = new XmlDocument();
			xmlDocument.Load("" + File_Language + "");
			xmlNodeList = xmlDocument.GetElementsByTagName("Remover");
			while (i < xmlNodeList.Count)
			{
				if (xmlNodeList.Item(i).Attributes.Item(0).Name == "Informations")
				{
					Informations.Text = "" + xmlNodeList.Item(i).Attributes.Item(0).InnerText + "";
					Informations_Text.Text = "" + xmlNodeList.Item(i).Attributes.Item(1).InnerText + "";
				}
				i++;
			}
		}
		/// <summary>
		/// Shows the tip keyed "Hide Wireless Setup" for the wireless setup option, falling back to
		/// the Remover information text when that key is absent.
		/// </summary>
		private void Remover_Panel_Unattended_HideWirelessSetup_MouseHover(object sender, EventArgs e)
		{
			int i = 0;
			XmlNodeList xmlNodeList = null;
			XmlDocument xmlDocument = null;
			string text = null;
			xmlDocument = null;
			xmlNodeList = null;
			text = "0";
			xmlDocument = new XmlDocument();
			xmlDocument.Load("" + File_Language + "");
			xmlNodeList = xmlDocument.GetElementsByTagName("Tips");
			while (i < xmlNodeList.Count)
			{
				// As with every hover handler here, a matching tip needs three attributes: key,
				// title and body, in that order.
				if (xmlNodeList.Item(i).Attributes.Item(0).InnerText == "Hide Wireless Setup")
				{
					Informations.Text = "" + xmlNodeList.Item(i).Attributes.Item(1).InnerText + "";
					Informations_Text.Text = "" + xmlNodeList.Item(i).Attributes.Item(2).InnerText + "";
					text = "1";
				}
				i++;
			}
			if (text == "0")
			{
				xmlNodeList = xmlDocument.GetElementsByTagName("Remover");
				int j = 0;
				while (j < xmlNodeList.Count)
				{
					if (xmlNodeList.Item(j).Attributes.Item(0).Name == "Informations")
					{
						Informations.Text = "" + xmlNodeList.Item(j).Attributes.Item(0).InnerText + "";
						Informations_Text.Text = "" + xmlNodeList.Item(j).Attributes.Item(2).InnerText + "";
					}
					j++;
				}
			}
		}
		/// <summary>
		/// Restores the default panel text when the pointer leaves the wireless setup option. The
		/// title is read from the Informations attribute and the body from the attribute that
		/// follows it.
		/// </summary>
		private void Remover_Panel_Unattended_HideWirelessSetup_MouseLeave(object sender, EventArgs e)
		{
			int i = 0;
			XmlNodeList xmlNodeList = null;
			XmlDocument xmlDocument = null;
			xmlNodeList = null;
			xmlDocument = new XmlDocument();
			xmlDocument.Load("" + File_Language + "");
			xmlNodeList = xmlDocument.GetElementsByTagName("Remover");
			while (i < xmlNodeList.Count)
			{
				if (xmlNodeList.Item(i).Attributes.Item(0).Name == "Informations")
				{
					Informations.Text = "" + xmlNodeList.Item(i).Attributes.Item(0).InnerText + "";
					Informations_Text.Text = "" + xmlNodeList.Item(i).Attributes.Item(1).InnerText + "";
				}
				i++;
			}
		}
	}
}
