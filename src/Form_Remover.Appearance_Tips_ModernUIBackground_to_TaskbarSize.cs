/*
 * Fills the Informations title and Informations_Text body on the Remover form's Appearance panel
 * with help text from the language XML file at File_Language, and controls the "Activate Various
 * Customizations" switch. On hover, each handler loads that file again, looks for a "Tips" element
 * whose first attribute value equals a fixed key, and copies that element's second and third
 * attributes into the two controls. If no such element is found, it falls back to the "Remover"
 * element whose first attribute is named "Informations". Leave and move handlers put that default
 * text back. The two controls and the file path are the only state these handlers share, so any
 * change to the file shows up on the next event.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace BelraTro
{
	public partial class Form_Remover : Form
	{
		/// <summary>
		/// Shows the "Modern UI Background" tip. Given a Tips element whose attributes are, in
		/// order, key "Modern UI Background", a title and a body, the title goes to Informations
		/// and the body to Informations_Text.
		/// </summary>
		private void Remover_Panel_Appearance_ModernUIBackground_MouseHover(object sender, EventArgs e)
		{
			XmlNodeList elementsByTagName = null;
			string text = "0";
			XmlDocument xmlDocument = new XmlDocument();
			// With no resolver, the document loader does not fetch external DTDs or entities named
			// in the language file.
			xmlDocument.XmlResolver = null;
			// Load throws if the file is missing or is not well-formed XML; nothing here catches
			// that, so the exception leaves the event handler.
			xmlDocument.Load("" + this.File_Language + "");
			// Returns every element named "Tips" at any depth, in document order.
			elementsByTagName = xmlDocument.GetElementsByTagName("Tips");
			for (int i = 0; i < elementsByTagName.Count; i++)
			{
				// Matching uses the position of the attribute, not its name, so the key must be
				// written first. A Tips element with fewer than three attributes makes Item return
				// null, and reading InnerText then throws.
				if (elementsByTagName.Item(i).Attributes.Item(0).InnerText == "Modern UI Background")
				{
					this.Informations.Text = "" + elementsByTagName.Item(i).Attributes.Item(1).InnerText + "";
					this.Informations_Text.Text = "" + elementsByTagName.Item(i).Attributes.Item(2).InnerText + "";
					// The loop does not stop at a match, so when several Tips elements share a
					// key, the last one in the file sets the text.
					text = "1";
				}
			}
			// Only when no Tips key matched is the panel's default title and body used instead.
			if (text == "0")
			{
				elementsByTagName = xmlDocument.GetElementsByTagName("Remover");
				for (int i = 0; i < elementsByTagName.Count; i++)
				{
					// Unlike the Tips search, this tests the first attribute's name, not its
					// value.
					if (elementsByTagName.Item(i).Attributes.Item(0).Name == "Informations")
					{
						this.Informations.Text = "" + elementsByTagName.Item(i).Attributes.Item(0).InnerText + "";
						// The body text here comes from the third attribute of the Remover
						// element, while the leave handlers read the second. The matched Remover
						// element must have at least three attributes for this line.
						this.Informations_Text.Text = "" + elementsByTagName.Item(i).Attributes.Item(2).InnerText + "";
					}
				}
			}
		}

		/// <summary>
		/// Resets the two controls to the default Remover text when the pointer leaves the Modern
		/// UI Background control; the file is loaded again on every call.
		/// </summary>
		private void Remover_Panel_Appearance_ModernUIBackground_MouseLeave(object sender, EventArgs e)
		{
			int i = 0;
			XmlNodeList elementsByTagName = null;
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.XmlResolver = null;
			xmlDocument.Load("" + this.File_Language + "");
			elementsByTagName = xmlDocument.GetElementsByTagName("Remover");
			// Every Remover element whose first attribute is named "Informations" overwrites the
			// controls, so the last one in document order wins.
			while (i < elementsByTagName.Count)
			{
				if (elementsByTagName.Item(i).Attributes.Item(0).Name == "Informations")
				{
					this.Informations.Text = "" + elementsByTagName.Item(i).Attributes.Item(0).InnerText + "";
					// The default body comes from the second attribute, so the element needs at
					// least two attributes here.
					this.Informations_Text.Text = "" + elementsByTagName.Item(i).Attributes.Item(1).InnerText + "";
				}
				i++;
			}
		}

        ///<summary>
/// Reference Panel_Appearance.ModernUIBackground.MouseMove
        ///</summary>
        private void Remover_Panel_Appearance_ModernUIBackground_MouseMove(Object sender, MouseEventArgs e)
        {
            XmlDocument languageXml;
            int i;
            languageXml = new XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load(@"" + File_Language + "");
            // Same reset as the leave handlers, but it runs on every mouse-move event, so the
            // language file is parsed once per movement.
            XmlNodeList languageNodes = languageXml.GetElementsByTagName("Remover");
            for (i = 0; i < languageNodes.Count; i++)
            {
                // A Remover element whose first attribute has some other name is skipped, and the
                // controls keep whatever text they already had.
                if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = @"" + languageNodes.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = @"" + languageNodes.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }

		/// <summary>
		/// Hover tip for the Modern UI background colour. The key "Modern UI Color (Background)"
		/// must match the Tips attribute exactly, parenthesised part included.
		/// </summary>
		private void Remover_Panel_Appearance_ModernUIColor_MouseHover(object sender, EventArgs e)
		{
			XmlNodeList elementsByTagName = null;
			string text = "0";
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.XmlResolver = null;
			xmlDocument.Load("" + this.File_Language + "");
			elementsByTagName = xmlDocument.GetElementsByTagName("Tips");
			for (int i = 0; i < elementsByTagName.Count; i++)
			{
				// This is an exact string comparison with no trimming or case folding, so "modern
				// UI Color (Background)" in the file would not match.
				if (elementsByTagName.Item(i).Attributes.Item(0).InnerText == "Modern UI Color (Background)")
				{
					this.Informations.Text = "" + elementsByTagName.Item(i).Attributes.Item(1).InnerText + "";
					this.Informations_Text.Text = "" + elementsByTagName.Item(i).Attributes.Item(2).InnerText + "";
					text = "1";
				}
			}
			// If the key is not found, the default text is shown with its body taken from the
			// third attribute.
			if (text == "0")
			{
				elementsByTagName = xmlDocument.GetElementsByTagName("Remover");
				for (int i = 0; i < elementsByTagName.Count; i++)
				{
					if (elementsByTagName.Item(i).Attributes.Item(0).Name == "Informations")
					{
						this.Informations.Text = "" + elementsByTagName.Item(i).Attributes.Item(0).InnerText + "";
						this.Informations_Text.Text = "" + elementsByTagName.Item(i).Attributes.Item(2).InnerText + "";
					}
				}
			}
		}

		/// <summary>
		/// Puts the default Remover text back after the Modern UI Color control is left.
		/// </summary>
		private void Remover_Panel_Appearance_ModernUIColor_MouseLeave(object sender, EventArgs e)
		{
			int i = 0;
			XmlNodeList elementsByTagName = null;
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.XmlResolver = null;
			xmlDocument.Load("" + this.File_Language + "");
			elementsByTagName = xmlDocument.GetElementsByTagName("Remover");
			while (i < elementsByTagName.Count)
			{
				if (elementsByTagName.Item(i).Attributes.Item(0).Name == "Informations")
				{
					this.Informations.Text = "" + elementsByTagName.Item(i).Attributes.Item(0).InnerText + "";
					this.Informations_Text.Text = "" + elementsByTagName.Item(i).Attributes.Item(1).InnerText + "";
				}
				i++;
			}
		}

		/// <summary>
		/// Hover tip for the accent colour, keyed by "Modern UI Color (Accent)".
		/// </summary>
		private void Remover_Panel_Appearance_ModernUIColorHighlight_MouseHover(object sender, EventArgs e)
		{
			XmlNodeList elementsByTagName = null;
			string text = "0";
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.XmlResolver = null;
			xmlDocument.Load("" + this.File_Language + "");
			elementsByTagName = xmlDocument.GetElementsByTagName("Tips");
			for (int i = 0; i < elementsByTagName.Count; i++)
			{
				if (elementsByTagName.Item(i).Attributes.Item(0).InnerText == "Modern UI Color (Accent)")
				{
					this.Informations.Text = "" + elementsByTagName.Item(i).Attributes.Item(1).InnerText + "";
					this.Informations_Text.Text = "" + elementsByTagName.Item(i).Attributes.Item(2).InnerText + "";
					text = "1";
				}
			}
			// The fallback runs only when the flag is still "0", meaning no Tips element carried
			// this key.
			if (text == "0")
			{
				elementsByTagName = xmlDocument.GetElementsByTagName("Remover");
				for (int i = 0; i < elementsByTagName.Count; i++)
				{
					if (elementsByTagName.Item(i).Attributes.Item(0).Name == "Informations")
					{
						this.Informations.Text = "" + elementsByTagName.Item(i).Attributes.Item(0).InnerText + "";
						this.Informations_Text.Text = "" + elementsByTagName.Item(i).Attributes.Item(2).InnerText + "";
					}
				}
			}
		}

		/// <summary>
		/// Puts the default text back after the accent colour control is left.
		/// </summary>
		private void Remover_Panel_Appearance_ModernUIColorHighlight_MouseLeave(object sender, EventArgs e)
		{
			int i = 0;
			XmlNodeList elementsByTagName = null;
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.XmlResolver = null;
			xmlDocument.Load("" + this.File_Language + "");
			elementsByTagName = xmlDocument.GetElementsByTagName("Remover");
			while (i < elementsByTagName.Count)
			{
				if (elementsByTagName.Item(i).Attributes.Item(0).Name == "Informations")
				{
					this.Informations.Text = "" + elementsByTagName.Item(i).Attributes.Item(0).InnerText + "";
					this.Informations_Text.Text = "" + elementsByTagName.Item(i).Attributes.Item(1).InnerText + "";
				}
				i++;
			}
		}

		/// <summary>
		/// Hover tip for the login colour, keyed by "Modern UI Color (Login)".
		/// </summary>
		private void Remover_Panel_Appearance_ModernUIColorLogin_MouseHover(object sender, EventArgs e)
		{
			XmlNodeList elementsByTagName = null;
			string text = "0";
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.XmlResolver = null;
			xmlDocument.Load("" + this.File_Language + "");
			elementsByTagName = xmlDocument.GetElementsByTagName("Tips");
			for (int i = 0; i < elementsByTagName.Count; i++)
			{
				if (elementsByTagName.Item(i).Attributes.Item(0).InnerText == "Modern UI Color (Login)")
				{
					this.Informations.Text = "" + elementsByTagName.Item(i).Attributes.Item(1).InnerText + "";
					this.Informations_Text.Text = "" + elementsByTagName.Item(i).Attributes.Item(2).InnerText + "";
					text = "1";
				}
			}
			// If no match is found, the default Remover title and third-attribute body are shown.
			if (text == "0")
			{
				elementsByTagName = xmlDocument.GetElementsByTagName("Remover");
				for (int i = 0; i < elementsByTagName.Count; i++)
				{
					if (elementsByTagName.Item(i).Attributes.Item(0).Name == "Informations")
					{
						this.Informations.Text = "" + elementsByTagName.Item(i).Attributes.Item(0).InnerText + "";
						this.Informations_Text.Text = "" + elementsByTagName.Item(i).Attributes.Item(2).InnerText + "";
					}
				}
			}
		}

		/// <summary>
		/// Puts the default text back after the login colour control is left.
		/// </summary>
		private void Remover_Panel_Appearance_ModernUIColorLogin_MouseLeave(object sender, EventArgs e)
		{
			int i = 0;
			XmlNodeList elementsByTagName = null;
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.XmlResolver = null;
			xmlDocument.Load("" + this.File_Language + "");
			elementsByTagName = xmlDocument.GetElementsByTagName("Remover");
			while (i < elementsByTagName.Count)
			{
				if (elementsByTagName.Item(i).Attributes.Item(0).Name == "Informations")
				{
					this.Informations.Text = "" + elementsByTagName.Item(i).Attributes.Item(0).InnerText + "";
					this.Informations_Text.Text = "" + elementsByTagName.Item(i).Attributes.Item(1).InnerText + "";
				}
				i++;
			}
		}

		/// <summary>
		/// Hover tip for the Windows theme control, keyed by "Windows Theme".
		/// </summary>
		private void Remover_Panel_Appearance_WindowsTheme_MouseHover(object sender, EventArgs e)
		{
			XmlNodeList elementsByTagName = null;
			string text = "0";
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.XmlResolver = null;
			xmlDocument.Load("" + this.File_Language + "");
			elementsByTagName = xmlDocument.GetElementsByTagName("Tips");
			for (int i = 0; i < elementsByTagName.Count; i++)
			{
				if (elementsByTagName.Item(i).Attributes.Item(0).InnerText == "Windows Theme")
				{
					this.Informations.Text = "" + elementsByTagName.Item(i).Attributes.Item(1).InnerText + "";
					this.Informations_Text.Text = "" + elementsByTagName.Item(i).Attributes.Item(2).InnerText + "";
					text = "1";
				}
			}
			// The fallback runs only when the Tips search set nothing.
			if (text == "0")
			{
				elementsByTagName = xmlDocument.GetElementsByTagName("Remover");
				for (int i = 0; i < elementsByTagName.Count; i++)
				{
					if (elementsByTagName.Item(i).Attributes.Item(0).Name == "Informations")
					{
						this.Informations.Text = "" + elementsByTagName.Item(i).Attributes.Item(0).InnerText + "";
						this.Informations_Text.Text = "" + elementsByTagName.Item(i).Attributes.Item(2).InnerText + "";
					}
				}
			}
		}

		/// <summary>
		/// Puts the default text back after the Windows theme control is left.
		/// </summary>
		private void Remover_Panel_Appearance_WindowsTheme_MouseLeave(object sender, EventArgs e)
		{
			int i = 0;
			XmlNodeList elementsByTagName = null;
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.XmlResolver = null;
			xmlDocument.Load("" + this.File_Language + "");
			elementsByTagName = xmlDocument.GetElementsByTagName("Remover");
			while (i < elementsByTagName.Count)
			{
				if (elementsByTagName.Item(i).Attributes.Item(0).Name == "Informations")
				{
					this.Informations.Text = "" + elementsByTagName.Item(i).Attributes.Item(0).InnerText + "";
					this.Informations_Text.Text = "" + elementsByTagName.Item(i).Attributes.Item(1).InnerText + "";
				}
				i++;
			}
		}

		/// <summary>
		/// Enables or disables five setting pairs together with the master checkbox: control panel
		/// view, mouse sensitivity, open files click, taskbar position and taskbar size. Each pair
		/// is a control plus its check control.
		/// </summary>
		private void Remover_Panel_Appearance_ActivateVariousCustomizations_Check_CheckedChanged(object sender, EventArgs e)
		{
			// When checked, all ten controls become usable. Disabling a control does not change
			// its Checked state.
			if (this.Remover_Panel_Appearance_ActivateVariousCustomizations_Check.Checked == true)
			{
				this.Remover_Panel_Appearance_ControlPanelView.Enabled = true;
				this.Remover_Panel_Appearance_ControlPanelView_Check.Enabled = true;
				this.Remover_Panel_Appearance_MouseSensitivity.Enabled = true;
				this.Remover_Panel_Appearance_MouseSensitivity_Check.Enabled = true;
				this.Remover_Panel_Appearance_OpenFilesClick.Enabled = true;
				this.Remover_Panel_Appearance_OpenFilesClick_Check.Enabled = true;
				this.Remover_Panel_Appearance_TaskbarPosition.Enabled = true;
				this.Remover_Panel_Appearance_TaskbarPosition_Check.Enabled = true;
				this.Remover_Panel_Appearance_TaskbarSize.Enabled = true;
				this.Remover_Panel_Appearance_TaskbarSize_Check.Enabled = true;
				// Returning here keeps the unchecked branch from running after the enable branch.
				return;
			}
			// When unchecked, the same ten controls are greyed out, so their values can't be
			// changed until the master checkbox is set again.
			if (this.Remover_Panel_Appearance_ActivateVariousCustomizations_Check.Checked == false)
			{
				this.Remover_Panel_Appearance_ControlPanelView.Enabled = false;
				this.Remover_Panel_Appearance_ControlPanelView_Check.Enabled = false;
				this.Remover_Panel_Appearance_MouseSensitivity.Enabled = false;
				this.Remover_Panel_Appearance_MouseSensitivity_Check.Enabled = false;
				this.Remover_Panel_Appearance_OpenFilesClick.Enabled = false;
				this.Remover_Panel_Appearance_OpenFilesClick_Check.Enabled = false;
				this.Remover_Panel_Appearance_TaskbarPosition.Enabled = false;
				this.Remover_Panel_Appearance_TaskbarPosition_Check.Enabled = false;
				this.Remover_Panel_Appearance_TaskbarSize.Enabled = false;
				this.Remover_Panel_Appearance_TaskbarSize_Check.Enabled = false;
			}
		}

		/// <summary>
		/// Draws the master checkbox's on or off picture from the file path held in the Text of
		/// Options_Folders_ON or Options_Folders_OFF.
		/// </summary>
		private void Remover_Panel_Appearance_ActivateVariousCustomizations_Check_Paint(object sender, PaintEventArgs e)
		{
			if (this.Remover_Panel_Appearance_ActivateVariousCustomizations_Check.Checked == true)
			{
				// If the picture file is missing, this handler draws nothing and the control's
				// normal painting stays visible.
				if (File.Exists("" + this.Options_Folders_ON.Text + ""))
				{
					// Image.FromFile keeps the file locked until the image is disposed, so the
					// using block releases it after each paint.
					using (Image image = Image.FromFile("" + this.Options_Folders_ON.Text + ""))
					{
						// The image is stretched or shrunk into a 72 by 50 area at the control's
						// top-left corner whatever its size; a 144 by 100 picture is drawn at half
						// scale.
						e.Graphics.DrawImage(image, 0, 0, 72, 50);
					}
					return;
				}
			}
			else if (this.Remover_Panel_Appearance_ActivateVariousCustomizations_Check.Checked == false && File.Exists("" + this.Options_Folders_OFF.Text + ""))
			{
				// The off picture is read from disk again on every paint, so replacing the file
				// changes the look at the next repaint.
				using (Image image = Image.FromFile("" + this.Options_Folders_OFF.Text + ""))
				{
					e.Graphics.DrawImage(image, 0, 0, 72, 50);
				}
			}
		}

		/// <summary>
		/// Hover tip for the master checkbox, keyed by "Activate Various Customizations".
		/// </summary>
		private void Remover_Panel_Appearance_ActivateVariousCustomizations_MouseHover(object sender, EventArgs e)
		{
			XmlNodeList elementsByTagName = null;
			string text = "0";
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.XmlResolver = null;
			xmlDocument.Load("" + this.File_Language + "");
			elementsByTagName = xmlDocument.GetElementsByTagName("Tips");
			for (int i = 0; i < elementsByTagName.Count; i++)
			{
				if (elementsByTagName.Item(i).Attributes.Item(0).InnerText == "Activate Various Customizations")
				{
					this.Informations.Text = "" + elementsByTagName.Item(i).Attributes.Item(1).InnerText + "";
					this.Informations_Text.Text = "" + elementsByTagName.Item(i).Attributes.Item(2).InnerText + "";
					text = "1";
				}
			}
			// Falls back to the default Remover text when no tip with this key exists.
			if (text == "0")
			{
				elementsByTagName = xmlDocument.GetElementsByTagName("Remover");
				for (int i = 0; i < elementsByTagName.Count; i++)
				{
					if (elementsByTagName.Item(i).Attributes.Item(0).Name == "Informations")
					{
						this.Informations.Text = "" + elementsByTagName.Item(i).Attributes.Item(0).InnerText + "";
						this.Informations_Text.Text = "" + elementsByTagName.Item(i).Attributes.Item(2).InnerText + "";
					}
				}
			}
		}

		/// <summary>
		/// Puts the default text back after the master checkbox is left.
		/// </summary>
		private void Remover_Panel_Appearance_ActivateVariousCustomizations_MouseLeave(object sender, EventArgs e)
		{
			int i = 0;
			XmlNodeList elementsByTagName = null;
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.XmlResolver = null;
			xmlDocument.Load("" + this.File_Language + "");
			elementsByTagName = xmlDocument.GetElementsByTagName("Remover");
			while (i < elementsByTagName.Count)
			{
				if (elementsByTagName.Item(i).Attributes.Item(0).Name == "Informations")
				{
					this.Informations.Text = "" + elementsByTagName.Item(i).Attributes.Item(0).InnerText + "";
					this.Informations_Text.Text = "" + elementsByTagName.Item(i).Attributes.Item(1).InnerText + "";
				}
				i++;
			}
		}

		/// <summary>
		/// Hover tip for the control panel view setting, keyed by "Control Panel View".
		/// </summary>
		private void Remover_Panel_Appearance_ControlPanelView_MouseHover(object sender, EventArgs e)
		{
			XmlNodeList elementsByTagName = null;
			string text = "0";
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.XmlResolver = null;
			xmlDocument.Load("" + this.File_Language + "");
			elementsByTagName = xmlDocument.GetElementsByTagName("Tips");
			for (int i = 0; i < elementsByTagName.Count; i++)
			{
				if (elementsByTagName.Item(i).Attributes.Item(0).InnerText == "Control Panel View")
				{
					this.Informations.Text = "" + elementsByTagName.Item(i).Attributes.Item(1).InnerText + "";
					this.Informations_Text.Text = "" + elementsByTagName.Item(i).Attributes.Item(2).InnerText + "";
					text = "1";
				}
			}
			// Default text is used when no Tips element carries this key.
			if (text == "0")
			{
				elementsByTagName = xmlDocument.GetElementsByTagName("Remover");
				for (int i = 0; i < elementsByTagName.Count; i++)
				{
					if (elementsByTagName.Item(i).Attributes.Item(0).Name == "Informations")
					{
						this.Informations.Text = "" + elementsByTagName.Item(i).Attributes.Item(0).InnerText + "";
						this.Informations_Text.Text = "" + elementsByTagName.Item(i).Attributes.Item(2).InnerText + "";
					}
				}
			}
		}

		/// <summary>
		/// Puts the default text back after the control panel view control is left.
		/// </summary>
		private void Remover_Panel_Appearance_ControlPanelView_MouseLeave(object sender, EventArgs e)
		{
			int i = 0;
			XmlNodeList elementsByTagName = null;
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.XmlResolver = null;
			xmlDocument.Load("" + this.File_Language + "");
			elementsByTagName = xmlDocument.GetElementsByTagName("Remover");
			while (i < elementsByTagName.Count)
			{
				if (elementsByTagName.Item(i).Attributes.Item(0).Name == "Informations")
				{
					this.Informations.Text = "" + elementsByTagName.Item(i).Attributes.Item(0).InnerText + "";
					this.Informations_Text.Text = "" + elementsByTagName.Item(i).Attributes.Item(1).InnerText + "";
				}
				i++;
			}
		}

		/// <summary>
		/// Hover tip for mouse sensitivity. The key "Mouse - Sensitivity" includes the spaced
		/// hyphen and must appear in the file in exactly that form.
		/// </summary>
		private void Remover_Panel_Appearance_MouseSensitivity_MouseHover(object sender, EventArgs e)
		{
			XmlNodeList elementsByTagName = null;
			string text = "0";
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.XmlResolver = null;
			xmlDocument.Load("" + this.File_Language + "");
			elementsByTagName = xmlDocument.GetElementsByTagName("Tips");
			for (int i = 0; i < elementsByTagName.Count; i++)
			{
				if (elementsByTagName.Item(i).Attributes.Item(0).InnerText == "Mouse - Sensitivity")
				{
					this.Informations.Text = "" + elementsByTagName.Item(i).Attributes.Item(1).InnerText + "";
					this.Informations_Text.Text = "" + elementsByTagName.Item(i).Attributes.Item(2).InnerText + "";
					text = "1";
				}
			}
			// Default text is used when the key is absent.
			if (text == "0")
			{
				elementsByTagName = xmlDocument.GetElementsByTagName("Remover");
				for (int i = 0; i < elementsByTagName.Count; i++)
				{
					if (elementsByTagName.Item(i).Attributes.Item(0).Name == "Informations")
					{
						this.Informations.Text = "" + elementsByTagName.Item(i).Attributes.Item(0).InnerText + "";
						this.Informations_Text.Text = "" + elementsByTagName.Item(i).Attributes.Item(2).InnerText + "";
					}
				}
			}
		}

		/// <summary>
		/// Puts the default text back after the mouse sensitivity control is left.
		/// </summary>
		private void Remover_Panel_Appearance_MouseSensitivity_MouseLeave(object sender, EventArgs e)
		{
			int i = 0;
			XmlNodeList elementsByTagName = null;
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.XmlResolver = null;
			xmlDocument.Load("" + this.File_Language + "");
			elementsByTagName = xmlDocument.GetElementsByTagName("Remover");
			while (i < elementsByTagName.Count)
			{
				if (elementsByTagName.Item(i).Attributes.Item(0).Name == "Informations")
				{
					this.Informations.Text = "" + elementsByTagName.Item(i).Attributes.Item(0).InnerText + "";
					this.Informations_Text.Text = "" + elementsByTagName.Item(i).Attributes.Item(1).InnerText + "";
				}
				i++;
			}
		}

		/// <summary>
		/// Hover tip for the open files click setting, keyed by "Open Files Click".
		/// </summary>
		private void Remover_Panel_Appearance_OpenFilesClick_MouseHover(object sender, EventArgs e)
		{
			XmlNodeList elementsByTagName = null;
			string text = "0";
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.XmlResolver = null;
			xmlDocument.Load("" + this.File_Language + "");
			elementsByTagName = xmlDocument.GetElementsByTagName("Tips");
			for (int i = 0; i < elementsByTagName.Count; i++)
			{
				if (elementsByTagName.Item(i).Attributes.Item(0).InnerText == "Open Files Click")
				{
					this.Informations.Text = "" + elementsByTagName.Item(i).Attributes.Item(1).InnerText + "";
					this.Informations_Text.Text = "" + elementsByTagName.Item(i).Attributes.Item(2).InnerText + "";
					text = "1";
				}
			}
			// Default text is used when the key is absent.
			if (text == "0")
			{
				elementsByTagName = xmlDocument.GetElementsByTagName("Remover");
				for (int i = 0; i < elementsByTagName.Count; i++)
				{
					if (elementsByTagName.Item(i).Attributes.Item(0).Name == "Informations")
					{
						this.Informations.Text = "" + elementsByTagName.Item(i).Attributes.Item(0).InnerText + "";
						this.Informations_Text.Text = "" + elementsByTagName.Item(i).Attributes.Item(2).InnerText + "";
					}
				}
			}
		}

		/// <summary>
		/// Puts the default text back after the open files click control is left.
		/// </summary>
		private void Remover_Panel_Appearance_OpenFilesClick_MouseLeave(object sender, EventArgs e)
		{
			int i = 0;
			XmlNodeList elementsByTagName = null;
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.XmlResolver = null;
			xmlDocument.Load("" + this.File_Language + "");
			elementsByTagName = xmlDocument.GetElementsByTagName("Remover");
			while (i < elementsByTagName.Count)
			{
				if (elementsByTagName.Item(i).Attributes.Item(0).Name == "Informations")
				{
					this.Informations.Text = "" + elementsByTagName.Item(i).Attributes.Item(0).InnerText + "";
					this.Informations_Text.Text = "" + elementsByTagName.Item(i).Attributes.Item(1).InnerText + "";
				}
				i++;
			}
		}

		/// <summary>
		/// Hover tip for taskbar position, keyed by "Taskbar Position".
		/// </summary>
		private void Remover_Panel_Appearance_TaskbarPosition_MouseHover(object sender, EventArgs e)
		{
			XmlNodeList elementsByTagName = null;
			string text = "0";
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.XmlResolver = null;
			xmlDocument.Load("" + this.File_Language + "");
			elementsByTagName = xmlDocument.GetElementsByTagName("Tips");
			for (int i = 0; i < elementsByTagName.Count; i++)
			{
				if (elementsByTagName.Item(i).Attributes.Item(0).InnerText == "Taskbar Position")
				{
					this.Informations.Text = "" + elementsByTagName.Item(i).Attributes.Item(1).InnerText + "";
					this.Informations_Text.Text = "" + elementsByTagName.Item(i).Attributes.Item(2).InnerText + "";
					text = "1";
				}
			}
			// Default text is used when the key is absent.
			if (text == "0")
			{
				elementsByTagName = xmlDocument.GetElementsByTagName("Remover");
				for (int i = 0; i < elementsByTagName.Count; i++)
				{
					if (elementsByTagName.Item(i).Attributes.Item(0).Name == "Informations")
					{
						this.Informations.Text = "" + elementsByTagName.Item(i).Attributes.Item(0).InnerText + "";
						this.Informations_Text.Text = "" + elementsByTagName.Item(i).Attributes.Item(2).InnerText + "";
					}
				}
			}
		}

		/// <summary>
		/// Puts the default text back after the taskbar position control is left.
		/// </summary>
		private void Remover_Panel_Appearance_TaskbarPosition_MouseLeave(object sender, EventArgs e)
		{
			int i = 0;
			XmlNodeList elementsByTagName = null;
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.XmlResolver = null;
			xmlDocument.Load("" + this.File_Language + "");
			elementsByTagName = xmlDocument.GetElementsByTagName("Remover");
			while (i < elementsByTagName.Count)
			{
				if (elementsByTagName.Item(i).Attributes.Item(0).Name == "Informations")
				{
					this.Informations.Text = "" + elementsByTagName.Item(i).Attributes.Item(0).InnerText + "";
					this.Informations_Text.Text = "" + elementsByTagName.Item(i).Attributes.Item(1).InnerText + "";
				}
				i++;
			}
		}

		/// <summary>
		/// Hover tip for taskbar size, keyed by "Taskbar Size".
		/// </summary>
		private void Remover_Panel_Appearance_TaskbarSize_MouseHover(object sender, EventArgs e)
		{
			XmlNodeList elementsByTagName = null;
			string text = "0";
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.XmlResolver = null;
			xmlDocument.Load("" + this.File_Language + "");
			elementsByTagName = xmlDocument.GetElementsByTagName("Tips");
			for (int i = 0; i < elementsByTagName.Count; i++)
			{
				if (elementsByTagName.Item(i).Attributes.Item(0).InnerText == "Taskbar Size")
				{
					this.Informations.Text = "" + elementsByTagName.Item(i).Attributes.Item(1).InnerText + "";
					this.Informations_Text.Text = "" + elementsByTagName.Item(i).Attributes.Item(2).InnerText + "";
					text = "1";
				}
			}
			// Default text is used when the key is absent.
			if (text == "0")
			{
				elementsByTagName = xmlDocument.GetElementsByTagName("Remover");
				for (int i = 0; i < elementsByTagName.Count; i++)
				{
					if (elementsByTagName.Item(i).Attributes.Item(0).Name == "Informations")
					{
						this.Informations.Text = "" + elementsByTagName.Item(i).Attributes.Item(0).InnerText + "";
						this.Informations_Text.Text = "" + elementsByTagName.Item(i).Attributes.Item(2).InnerText + "";
					}
				}
			}
		}

		/// <summary>
		/// Puts the default text back after the taskbar size control is left.
		/// </summary>
		private void Remover_Panel_Appearance_TaskbarSize_MouseLeave(object sender, EventArgs e)
		{
			int i = 0;
			XmlNodeList elementsByTagName = null;
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.XmlResolver = null;
			xmlDocument.Load("" + this.File_Language + "");
			elementsByTagName = xmlDocument.GetElementsByTagName("Remover");
			while (i < elementsByTagName.Count)
			{
				if (elementsByTagName.Item(i).Attributes.Item(0).Name == "Informations")
				{
					this.Informations.Text = "" + elementsByTagName.Item(i).Attributes.Item(0).InnerText + "";
					this.Informations_Text.Text = "" + elementsByTagName.Item(i).Attributes.Item(1).InnerText + "";
				}
				i++;
			}
		}

		/// <summary>
		/// Shows the tip for a hovered tree node. Unlike the fixed-key handlers, the key comes from
		/// the node's own text, so any node whose label matches a Tips key gets that tip.
		/// </summary>
		private void Remover_NodeMouseHover(object sender, TreeNodeMouseHoverEventArgs e)
		{
			XmlNodeList elementsByTagName = null;
			string text = "0";
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.XmlResolver = null;
			xmlDocument.Load("" + this.File_Language + "");
			elementsByTagName = xmlDocument.GetElementsByTagName("Tips");
			for (int i = 0; i < elementsByTagName.Count; i++)
			{
				// A node matches either by exact text or by text that starts with the key followed
				// by " (". For example, the key "Taskbar Size" matches the node "Taskbar Size
				// (Small)" but not "Taskbar Sizes".
				if (e.Node.Text == "" + elementsByTagName.Item(i).Attributes.Item(0).InnerText + "" || e.Node.Text.StartsWith("" + elementsByTagName.Item(i).Attributes.Item(0).InnerText + " ("))
				{
					// Tips entries with an empty key are never used, even if the prefix test above
					// matched them.
					if (elementsByTagName.Item(i).Attributes.Item(0).InnerText != "")
					{
						this.Informations.Text = "" + elementsByTagName.Item(i).Attributes.Item(1).InnerText + "";
						this.Informations_Text.Text = "" + elementsByTagName.Item(i).Attributes.Item(2).InnerText + "";
						text = "1";
					}
				}
			}
			// With no matching tip, the default Remover title and third-attribute body are shown;
			// the previous node's tip is overwritten.
			if (text == "0")
			{
				elementsByTagName = xmlDocument.GetElementsByTagName("Remover");
				for (int j = 0; j < elementsByTagName.Count; j++)
				{
					if (elementsByTagName.Item(j).Attributes.Item(0).Name == "Informations")
					{
						this.Informations.Text = "" + elementsByTagName.Item(j).Attributes.Item(0).InnerText + "";
						// As in the other hover fallbacks, the body is read from the third
						// attribute, so the Remover element needs at least three attributes.
						this.Informations_Text.Text = "" + elementsByTagName.Item(j).Attributes.Item(2).InnerText + "";
					}
				}
			}
		}

		private void Remover_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
		}
	}
}
