/*
 * Shows context help in the Informations and Informations_Text controls as the pointer moves over
 * the appearance panel's cursor items and its two file-replacer items. Each MouseHover handler
 * parses the language XML file named by File_Language. It then looks for Tips elements whose first
 * attribute value equals a fixed key, and copies their second and third attributes into the two
 * controls. If no Tips element matches, the handler falls back to the Remover element whose first
 * attribute is named Informations. Each MouseLeave handler restores text from that same Remover
 * element, so hover and leave swap the help text in and out. Nothing is cached between events:
 * every handler loads and parses the file again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BelraTro
{
	public partial class Form_Remover : Form
	{
		/// <summary>
		/// Restores the default help text when the pointer leaves its item. It scans every Remover
		/// element and, for each one whose first attribute is named Informations, copies that
		/// element's first attribute into Informations and its second into Informations_Text. The
		/// loop does not stop at a match, so if several elements qualify, the last one in document
		/// order decides the text. If none qualifies, both controls keep whatever they showed
		/// before.
		/// </summary>
		private void Remover_Panel_Appearance_MouseHelp_MouseLeave(Object sender, EventArgs e)
		{
			Int32 i;
			System.Xml.XmlNodeList languageNodes = null;
			System.Xml.XmlDocument languageXml = null;
			
			languageNodes = null;
			
			languageXml = new System.Xml.XmlDocument();
			// With no resolver, external resources the file refers to, such as a DTD, are not
			// fetched while loading.
			languageXml.XmlResolver = null;
			// The file is read from disk on every event. A missing or malformed file makes Load
			// throw, the exception leaves the handler, and the controls keep their previous text.
			languageXml.Load(File_Language + "");
			languageNodes = languageXml.GetElementsByTagName("Remover");
			i = 0;
			while (i < languageNodes.Count)
			{
				// This tests the attribute's name, not its value, and attributes are picked by
				// position, so their order in the file matters. Item(0) gives null for an element
				// with no attributes, and reading Name on it then throws.
				if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
				{
					// Example: for a Remover element whose attributes are Informations="A", P="B",
					// Q="C", this handler shows "A" and "B". The hover fallbacks in this file show
					// "A" and "C" for the same element.
					Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText + "";
					Informations_Text.Text = languageNodes.Item(i).Attributes.Item(1).InnerText + "";
				}
			
				i++;
			}
		}
		/// <summary>
		/// Looks up the tip keyed "Cursor - Link" and shows it. If no such tip exists, it shows the
		/// Remover default instead.
		/// </summary>
		private void Remover_Panel_Appearance_MouseLink_MouseHover(Object sender, EventArgs e)
		{
			System.Xml.XmlNodeList languageNodes;
			Int32 i, b;
			System.Xml.XmlDocument languageXml;
			String tipFound;
			
			languageXml = null;
			languageNodes = null;
			
			tipFound = "0";
			
			languageXml = new System.Xml.XmlDocument();
			languageXml.XmlResolver = null;
			languageXml.Load(File_Language + "");
			languageNodes = languageXml.GetElementsByTagName("Tips");
			
			b = 0;
			// Every Tips element is visited even after a hit. With two elements keyed "Cursor -
			// Link", the second one's text is what stays on screen.
			while (b < languageNodes.Count)
			{
				// The match is an exact, case-sensitive comparison on the first attribute's value,
				// so a key that differs only in spacing or case is treated as absent.
				if (languageNodes.Item(b).Attributes.Item(0).InnerText == "Cursor - Link")
				{
					// The second attribute goes to Informations and the third to
					// Informations_Text. A matching element with fewer than three attributes makes
					// Item return null, and the InnerText access throws.
					Informations.Text = languageNodes.Item(b).Attributes.Item(1).InnerText + "";
					Informations_Text.Text = languageNodes.Item(b).Attributes.Item(2).InnerText + "";
					// tipFound is a string flag: it becomes "1" once any key matches and otherwise
					// stays "0".
					tipFound = "1";
				}
			
				b++;
			}
			// This fallback runs only when no Tips element matched, so text from a matched tip is
			// never overwritten by the default.
			if (tipFound == "0")
			{
				// The fallback searches the document already parsed above, without loading the
				// file a second time.
				languageNodes = languageXml.GetElementsByTagName("Remover");
				i = 0;
				while (i < languageNodes.Count)
				{
					if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
					{
						Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText + "";
						// Here the fallback takes the third attribute, while the leave handlers
						// take the second. The same Remover element can therefore show different
						// body text on hover than on leave.
						Informations_Text.Text = languageNodes.Item(i).Attributes.Item(2).InnerText + "";
					}
				
					i++;
				}
			}
		}
		/// <summary>
		/// Resets the help text after the link cursor item. It uses the same Remover lookup and the
		/// same first and second attributes as every other leave handler in this file.
		/// </summary>
		private void Remover_Panel_Appearance_MouseLink_MouseLeave(Object sender, EventArgs e)
		{
			Int32 i;
			System.Xml.XmlNodeList languageNodes = null;
			System.Xml.XmlDocument languageXml = null;
			
			languageNodes = null;
			
			languageXml = new System.Xml.XmlDocument();
			languageXml.XmlResolver = null;
			languageXml.Load(File_Language + "");
			languageNodes = languageXml.GetElementsByTagName("Remover");
			i = 0;
			while (i < languageNodes.Count)
			{
				// As in the other lookups, every matching Remover element is applied in turn and
				// the last one wins.
				if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
				{
					Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText + "";
					Informations_Text.Text = languageNodes.Item(i).Attributes.Item(1).InnerText + "";
				}
			
				i++;
			}
		}
		/// <summary>
		/// Hover help for the move cursor, keyed "Cursor - Move". It follows the same
		/// Tips-then-Remover search as the link handler.
		/// </summary>
		private void Remover_Panel_Appearance_MouseMove_MouseHover(Object sender, EventArgs e)
		{
			System.Xml.XmlNodeList languageNodes;
			Int32 i, b;
			System.Xml.XmlDocument languageXml;
			String tipFound;
			
			languageXml = null;
			languageNodes = null;
			
			tipFound = "0";
			
			languageXml = new System.Xml.XmlDocument();
			languageXml.XmlResolver = null;
			languageXml.Load(File_Language + "");
			languageNodes = languageXml.GetElementsByTagName("Tips");
			
			b = 0;
			while (b < languageNodes.Count)
			{
				// The key must equal the first attribute value exactly. The other attributes of a
				// Tips element are read only after this test passes.
				if (languageNodes.Item(b).Attributes.Item(0).InnerText == "Cursor - Move")
				{
					Informations.Text = languageNodes.Item(b).Attributes.Item(1).InnerText + "";
					Informations_Text.Text = languageNodes.Item(b).Attributes.Item(2).InnerText + "";
					tipFound = "1";
				}
			
				b++;
			}
			// When no tip keyed "Cursor - Move" was found, the default Remover text is shown in
			// its place.
			if (tipFound == "0")
			{
				languageNodes = languageXml.GetElementsByTagName("Remover");
				i = 0;
				while (i < languageNodes.Count)
				{
					if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
					{
						Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText + "";
						Informations_Text.Text = languageNodes.Item(i).Attributes.Item(2).InnerText + "";
					}
				
					i++;
				}
			}
		}
		/// <summary>
		/// Puts back the default help text once the pointer leaves the move cursor item.
		/// </summary>
		private void Remover_Panel_Appearance_MouseMove_MouseLeave(Object sender, EventArgs e)
		{
			Int32 i;
			System.Xml.XmlNodeList languageNodes = null;
			System.Xml.XmlDocument languageXml = null;
			
			languageNodes = null;
			
			languageXml = new System.Xml.XmlDocument();
			languageXml.XmlResolver = null;
			languageXml.Load(File_Language + "");
			languageNodes = languageXml.GetElementsByTagName("Remover");
			i = 0;
			while (i < languageNodes.Count)
			{
				if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
				{
					Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText + "";
					Informations_Text.Text = languageNodes.Item(i).Attributes.Item(1).InnerText + "";
				}
			
				i++;
			}
		}
		/// <summary>
		/// Hover help for the pen cursor item, looked up by the key "Cursor - Pen".
		/// </summary>
		private void Remover_Panel_Appearance_MousePen_MouseHover(Object sender, EventArgs e)
		{
			System.Xml.XmlNodeList languageNodes;
			Int32 i, b;
			System.Xml.XmlDocument languageXml;
			String tipFound;
			
			languageXml = null;
			languageNodes = null;
			
			tipFound = "0";
			
			languageXml = new System.Xml.XmlDocument();
			languageXml.XmlResolver = null;
			languageXml.Load(File_Language + "");
			languageNodes = languageXml.GetElementsByTagName("Tips");
			
			b = 0;
			while (b < languageNodes.Count)
			{
				// Only the first attribute's value is compared. The attribute's name plays no part
				// in selecting a tip.
				if (languageNodes.Item(b).Attributes.Item(0).InnerText == "Cursor - Pen")
				{
					Informations.Text = languageNodes.Item(b).Attributes.Item(1).InnerText + "";
					Informations_Text.Text = languageNodes.Item(b).Attributes.Item(2).InnerText + "";
					tipFound = "1";
				}
			
				b++;
			}
			// The tipFound flag carries the match result from the Tips loop into this fallback
			// decision.
			if (tipFound == "0")
			{
				languageNodes = languageXml.GetElementsByTagName("Remover");
				i = 0;
				while (i < languageNodes.Count)
				{
					if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
					{
						Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText + "";
						Informations_Text.Text = languageNodes.Item(i).Attributes.Item(2).InnerText + "";
					}
				
					i++;
				}
			}
		}
		/// <summary>
		/// Restores the default text after the pen cursor item by reading the first and second
		/// attributes of the matching Remover element.
		/// </summary>
		private void Remover_Panel_Appearance_MousePen_MouseLeave(Object sender, EventArgs e)
		{
			Int32 i;
			System.Xml.XmlNodeList languageNodes = null;
			System.Xml.XmlDocument languageXml = null;
			
			languageNodes = null;
			
			languageXml = new System.Xml.XmlDocument();
			languageXml.XmlResolver = null;
			languageXml.Load(File_Language + "");
			languageNodes = languageXml.GetElementsByTagName("Remover");
			i = 0;
			while (i < languageNodes.Count)
			{
				if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
				{
					Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText + "";
					Informations_Text.Text = languageNodes.Item(i).Attributes.Item(1).InnerText + "";
				}
			
				i++;
			}
		}
		/// <summary>
		/// Hover help for the first diagonal resize cursor, keyed "Cursor - Resize Diagonal 1".
		/// That key differs from the next handler's only in its final digit, so each entry must
		/// carry exactly the right digit.
		/// </summary>
		private void Remover_Panel_Appearance_MouseResizeDiagonal1_MouseHover(Object sender, EventArgs e)
		{
			System.Xml.XmlNodeList languageNodes;
			Int32 i, b;
			System.Xml.XmlDocument languageXml;
			String tipFound;
			
			languageXml = null;
			languageNodes = null;
			
			tipFound = "0";
			
			languageXml = new System.Xml.XmlDocument();
			languageXml.XmlResolver = null;
			languageXml.Load(File_Language + "");
			languageNodes = languageXml.GetElementsByTagName("Tips");
			
			b = 0;
			while (b < languageNodes.Count)
			{
				// Because the comparison is exact, a Tips entry keyed "Cursor - Resize Diagonal 2"
				// never satisfies this test.
				if (languageNodes.Item(b).Attributes.Item(0).InnerText == "Cursor - Resize Diagonal 1")
				{
					Informations.Text = languageNodes.Item(b).Attributes.Item(1).InnerText + "";
					Informations_Text.Text = languageNodes.Item(b).Attributes.Item(2).InnerText + "";
					tipFound = "1";
				}
			
				b++;
			}
			if (tipFound == "0")
			{
				languageNodes = languageXml.GetElementsByTagName("Remover");
				i = 0;
				while (i < languageNodes.Count)
				{
					if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
					{
						Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText + "";
						Informations_Text.Text = languageNodes.Item(i).Attributes.Item(2).InnerText + "";
					}
				
					i++;
				}
			}
		}
		/// <summary>
		/// Resets the help text when the pointer leaves the first diagonal resize item.
		/// </summary>
		private void Remover_Panel_Appearance_MouseResizeDiagonal1_MouseLeave(Object sender, EventArgs e)
		{
			Int32 i;
			System.Xml.XmlNodeList languageNodes = null;
			System.Xml.XmlDocument languageXml = null;
			
			languageNodes = null;
			
			languageXml = new System.Xml.XmlDocument();
			languageXml.XmlResolver = null;
			languageXml.Load(File_Language + "");
			languageNodes = languageXml.GetElementsByTagName("Remover");
			i = 0;
			while (i < languageNodes.Count)
			{
				if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
				{
					Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText + "";
					Informations_Text.Text = languageNodes.Item(i).Attributes.Item(1).InnerText + "";
				}
			
				i++;
			}
		}
		/// <summary>
		/// Hover help for the second diagonal resize cursor, keyed "Cursor - Resize Diagonal 2",
		/// using the same search and fallback as the other cursor items.
		/// </summary>
		private void Remover_Panel_Appearance_MouseResizeDiagonal2_MouseHover(Object sender, EventArgs e)
		{
			System.Xml.XmlNodeList languageNodes;
			Int32 i, b;
			System.Xml.XmlDocument languageXml;
			String tipFound;
			
			languageXml = null;
			languageNodes = null;
			
			tipFound = "0";
			
			languageXml = new System.Xml.XmlDocument();
			languageXml.XmlResolver = null;
			languageXml.Load(File_Language + "");
			languageNodes = languageXml.GetElementsByTagName("Tips");
			
			b = 0;
			while (b < languageNodes.Count)
			{
				if (languageNodes.Item(b).Attributes.Item(0).InnerText == "Cursor - Resize Diagonal 2")
				{
					Informations.Text = languageNodes.Item(b).Attributes.Item(1).InnerText + "";
					Informations_Text.Text = languageNodes.Item(b).Attributes.Item(2).InnerText + "";
					tipFound = "1";
				}
			
				b++;
			}
			// If the file has no Tips elements at all, the Tips loop never runs, and execution
			// always reaches this fallback.
			if (tipFound == "0")
			{
				languageNodes = languageXml.GetElementsByTagName("Remover");
				i = 0;
				while (i < languageNodes.Count)
				{
					if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
					{
						Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText + "";
						Informations_Text.Text = languageNodes.Item(i).Attributes.Item(2).InnerText + "";
					}
				
					i++;
				}
			}
		}
		/// <summary>
		/// Resets the help text when the pointer leaves the second diagonal resize item.
		/// </summary>
		private void Remover_Panel_Appearance_MouseResizeDiagonal2_MouseLeave(Object sender, EventArgs e)
		{
			Int32 i;
			System.Xml.XmlNodeList languageNodes = null;
			System.Xml.XmlDocument languageXml = null;
			
			languageNodes = null;
			
			languageXml = new System.Xml.XmlDocument();
			languageXml.XmlResolver = null;
			languageXml.Load(File_Language + "");
			languageNodes = languageXml.GetElementsByTagName("Remover");
			i = 0;
			while (i < languageNodes.Count)
			{
				if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
				{
					Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText + "";
					Informations_Text.Text = languageNodes.Item(i).Attributes.Item(1).InnerText + "";
				}
			
				i++;
			}
		}
		/// <summary>
		/// Hover help for the horizontal resize cursor, keyed "Cursor - Resize Horizontal".
		/// </summary>
		private void Remover_Panel_Appearance_MouseResizeHorizontal_MouseHover(Object sender, EventArgs e)
		{
			System.Xml.XmlNodeList languageNodes;
			Int32 i, b;
			System.Xml.XmlDocument languageXml;
			String tipFound;
			
			languageXml = null;
			languageNodes = null;
			
			tipFound = "0";
			
			languageXml = new System.Xml.XmlDocument();
			languageXml.XmlResolver = null;
			languageXml.Load(File_Language + "");
			languageNodes = languageXml.GetElementsByTagName("Tips");
			
			b = 0;
			while (b < languageNodes.Count)
			{
				if (languageNodes.Item(b).Attributes.Item(0).InnerText == "Cursor - Resize Horizontal")
				{
					Informations.Text = languageNodes.Item(b).Attributes.Item(1).InnerText + "";
					Informations_Text.Text = languageNodes.Item(b).Attributes.Item(2).InnerText + "";
					tipFound = "1";
				}
			
				b++;
			}
			// The fallback fills both controls only if some Remover element has a first attribute
			// named Informations. Otherwise neither control changes.
			if (tipFound == "0")
			{
				languageNodes = languageXml.GetElementsByTagName("Remover");
				i = 0;
				while (i < languageNodes.Count)
				{
					if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
					{
						Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText + "";
						Informations_Text.Text = languageNodes.Item(i).Attributes.Item(2).InnerText + "";
					}
				
					i++;
				}
			}
		}
		/// <summary>
		/// Restores the default help text after the horizontal resize item.
		/// </summary>
		private void Remover_Panel_Appearance_MouseResizeHorizontal_MouseLeave(Object sender, EventArgs e)
		{
			Int32 i;
			System.Xml.XmlNodeList languageNodes = null;
			System.Xml.XmlDocument languageXml = null;
			
			languageNodes = null;
			
			languageXml = new System.Xml.XmlDocument();
			languageXml.XmlResolver = null;
			languageXml.Load(File_Language + "");
			languageNodes = languageXml.GetElementsByTagName("Remover");
			i = 0;
			while (i < languageNodes.Count)
			{
				if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
				{
					Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText + "";
					Informations_Text.Text = languageNodes.Item(i).Attributes.Item(1).InnerText + "";
				}
			
				i++;
			}
		}
		/// <summary>
		/// Hover help for the vertical resize cursor, keyed "Cursor - Resize Vertical".
		/// </summary>
		private void Remover_Panel_Appearance_MouseResizeVertical_MouseHover(Object sender, EventArgs e)
		{
			System.Xml.XmlNodeList languageNodes;
			Int32 i, b;
			System.Xml.XmlDocument languageXml;
			String tipFound;
			
			languageXml = null;
			languageNodes = null;
			
			tipFound = "0";
			
			languageXml = new System.Xml.XmlDocument();
			languageXml.XmlResolver = null;
			languageXml.Load(File_Language + "");
			languageNodes = languageXml.GetElementsByTagName("Tips");
			
			b = 0;
			while (b < languageNodes.Count)
			{
				if (languageNodes.Item(b).Attributes.Item(0).InnerText == "Cursor - Resize Vertical")
				{
					Informations.Text = languageNodes.Item(b).Attributes.Item(1).InnerText + "";
					Informations_Text.Text = languageNodes.Item(b).Attributes.Item(2).InnerText + "";
					tipFound = "1";
				}
			
				b++;
			}
			// With no matching tip, the Remover default is shown, using its third attribute as the
			// body text.
			if (tipFound == "0")
			{
				languageNodes = languageXml.GetElementsByTagName("Remover");
				i = 0;
				while (i < languageNodes.Count)
				{
					if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
					{
						Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText + "";
						Informations_Text.Text = languageNodes.Item(i).Attributes.Item(2).InnerText + "";
					}
				
					i++;
				}
			}
		}
		/// <summary>
		/// Restores the default help text after the vertical resize item.
		/// </summary>
		private void Remover_Panel_Appearance_MouseResizeVertical_MouseLeave(Object sender, EventArgs e)
		{
			Int32 i;
			System.Xml.XmlNodeList languageNodes = null;
			System.Xml.XmlDocument languageXml = null;
			
			languageNodes = null;
			
			languageXml = new System.Xml.XmlDocument();
			languageXml.XmlResolver = null;
			languageXml.Load(File_Language + "");
			languageNodes = languageXml.GetElementsByTagName("Remover");
			i = 0;
			while (i < languageNodes.Count)
			{
				if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
				{
					Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText + "";
					Informations_Text.Text = languageNodes.Item(i).Attributes.Item(1).InnerText + "";
				}
			
				i++;
			}
		}
		/// <summary>
		/// Hover help for the text cursor item, keyed "Cursor - Text".
		/// </summary>
		private void Remover_Panel_Appearance_MouseText_MouseHover(Object sender, EventArgs e)
		{
			System.Xml.XmlNodeList languageNodes;
			Int32 i, b;
			System.Xml.XmlDocument languageXml;
			String tipFound;
			
			languageXml = null;
			languageNodes = null;
			
			tipFound = "0";
			
			languageXml = new System.Xml.XmlDocument();
			languageXml.XmlResolver = null;
			languageXml.Load(File_Language + "");
			languageNodes = languageXml.GetElementsByTagName("Tips");
			
			b = 0;
			while (b < languageNodes.Count)
			{
				// A Tips element whose first attribute has an empty value never matches, because
				// the key is never empty.
				if (languageNodes.Item(b).Attributes.Item(0).InnerText == "Cursor - Text")
				{
					Informations.Text = languageNodes.Item(b).Attributes.Item(1).InnerText + "";
					Informations_Text.Text = languageNodes.Item(b).Attributes.Item(2).InnerText + "";
					tipFound = "1";
				}
			
				b++;
			}
			if (tipFound == "0")
			{
				languageNodes = languageXml.GetElementsByTagName("Remover");
				i = 0;
				while (i < languageNodes.Count)
				{
					if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
					{
						Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText + "";
						Informations_Text.Text = languageNodes.Item(i).Attributes.Item(2).InnerText + "";
					}
				
					i++;
				}
			}
		}
		/// <summary>
		/// Restores the default help text after the text cursor item.
		/// </summary>
		private void Remover_Panel_Appearance_MouseText_MouseLeave(Object sender, EventArgs e)
		{
			Int32 i;
			System.Xml.XmlNodeList languageNodes = null;
			System.Xml.XmlDocument languageXml = null;
			
			languageNodes = null;
			
			languageXml = new System.Xml.XmlDocument();
			languageXml.XmlResolver = null;
			languageXml.Load(File_Language + "");
			languageNodes = languageXml.GetElementsByTagName("Remover");
			i = 0;
			while (i < languageNodes.Count)
			{
				if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
				{
					Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText + "";
					Informations_Text.Text = languageNodes.Item(i).Attributes.Item(1).InnerText + "";
				}
			
				i++;
			}
		}
		/// <summary>
		/// Hover help for the unavailable cursor item, keyed "Cursor - Unavailable".
		/// </summary>
		private void Remover_Panel_Appearance_MouseUnavailable_MouseHover(Object sender, EventArgs e)
		{
			System.Xml.XmlNodeList languageNodes;
			Int32 i, b;
			System.Xml.XmlDocument languageXml;
			String tipFound;
			
			languageXml = null;
			languageNodes = null;
			
			tipFound = "0";
			
			languageXml = new System.Xml.XmlDocument();
			languageXml.XmlResolver = null;
			languageXml.Load(File_Language + "");
			languageNodes = languageXml.GetElementsByTagName("Tips");
			
			b = 0;
			while (b < languageNodes.Count)
			{
				// The key is compared as written, spaces and hyphen included, against the first
				// attribute value.
				if (languageNodes.Item(b).Attributes.Item(0).InnerText == "Cursor - Unavailable")
				{
					Informations.Text = languageNodes.Item(b).Attributes.Item(1).InnerText + "";
					Informations_Text.Text = languageNodes.Item(b).Attributes.Item(2).InnerText + "";
					tipFound = "1";
				}
			
				b++;
			}
			if (tipFound == "0")
			{
				languageNodes = languageXml.GetElementsByTagName("Remover");
				i = 0;
				while (i < languageNodes.Count)
				{
					if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
					{
						Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText + "";
						Informations_Text.Text = languageNodes.Item(i).Attributes.Item(2).InnerText + "";
					}
				
					i++;
				}
			}
		}
		/// <summary>
		/// Restores the default help text after the unavailable cursor item.
		/// </summary>
		private void Remover_Panel_Appearance_MouseUnavailable_MouseLeave(Object sender, EventArgs e)
		{
			Int32 i;
			System.Xml.XmlNodeList languageNodes = null;
			System.Xml.XmlDocument languageXml = null;
			
			languageNodes = null;
			
			languageXml = new System.Xml.XmlDocument();
			languageXml.XmlResolver = null;
			languageXml.Load(File_Language + "");
			languageNodes = languageXml.GetElementsByTagName("Remover");
			i = 0;
			while (i < languageNodes.Count)
			{
				if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
				{
					Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText + "";
					Informations_Text.Text = languageNodes.Item(i).Attributes.Item(1).InnerText + "";
				}
			
				i++;
			}
		}
		/// <summary>
		/// Hover help for the up cursor item, keyed "Cursor - Up".
		/// </summary>
		private void Remover_Panel_Appearance_MouseUp_MouseHover(Object sender, EventArgs e)
		{
			System.Xml.XmlNodeList languageNodes;
			Int32 i, b;
			System.Xml.XmlDocument languageXml;
			String tipFound;
			
			languageXml = null;
			languageNodes = null;
			
			tipFound = "0";
			
			languageXml = new System.Xml.XmlDocument();
			languageXml.XmlResolver = null;
			languageXml.Load(File_Language + "");
			languageNodes = languageXml.GetElementsByTagName("Tips");
			
			b = 0;
			while (b < languageNodes.Count)
			{
				// Both controls are updated together for each hit, so they always come from the
				// same Tips element.
				if (languageNodes.Item(b).Attributes.Item(0).InnerText == "Cursor - Up")
				{
					Informations.Text = languageNodes.Item(b).Attributes.Item(1).InnerText + "";
					Informations_Text.Text = languageNodes.Item(b).Attributes.Item(2).InnerText + "";
					tipFound = "1";
				}
			
				b++;
			}
			if (tipFound == "0")
			{
				languageNodes = languageXml.GetElementsByTagName("Remover");
				i = 0;
				while (i < languageNodes.Count)
				{
					if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
					{
						Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText + "";
						Informations_Text.Text = languageNodes.Item(i).Attributes.Item(2).InnerText + "";
					}
				
					i++;
				}
			}
		}
		/// <summary>
		/// Restores the default help text after the up cursor item.
		/// </summary>
		private void Remover_Panel_Appearance_MouseUp_MouseLeave(Object sender, EventArgs e)
		{
			Int32 i;
			System.Xml.XmlNodeList languageNodes = null;
			System.Xml.XmlDocument languageXml = null;
			
			languageNodes = null;
			
			languageXml = new System.Xml.XmlDocument();
			languageXml.XmlResolver = null;
			languageXml.Load(File_Language + "");
			languageNodes = languageXml.GetElementsByTagName("Remover");
			i = 0;
			while (i < languageNodes.Count)
			{
				if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
				{
					Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText + "";
					Informations_Text.Text = languageNodes.Item(i).Attributes.Item(1).InnerText + "";
				}
			
				i++;
			}
		}
		/// <summary>
		/// Hover help for the working cursor item, keyed "Cursor - Working".
		/// </summary>
		private void Remover_Panel_Appearance_MouseWorking_MouseHover(Object sender, EventArgs e)
		{
			System.Xml.XmlNodeList languageNodes;
			Int32 i, b;
			System.Xml.XmlDocument languageXml;
			String tipFound;
			
			languageXml = null;
			languageNodes = null;
			
			tipFound = "0";
			
			languageXml = new System.Xml.XmlDocument();
			languageXml.XmlResolver = null;
			languageXml.Load(File_Language + "");
			languageNodes = languageXml.GetElementsByTagName("Tips");
			
			b = 0;
			while (b < languageNodes.Count)
			{
				if (languageNodes.Item(b).Attributes.Item(0).InnerText == "Cursor - Working")
				{
					Informations.Text = languageNodes.Item(b).Attributes.Item(1).InnerText + "";
					Informations_Text.Text = languageNodes.Item(b).Attributes.Item(2).InnerText + "";
					tipFound = "1";
				}
			
				b++;
			}
			// The Tips loop and this fallback never both write the controls within one event.
			if (tipFound == "0")
			{
				languageNodes = languageXml.GetElementsByTagName("Remover");
				i = 0;
				while (i < languageNodes.Count)
				{
					if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
					{
						Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText + "";
						Informations_Text.Text = languageNodes.Item(i).Attributes.Item(2).InnerText + "";
					}
				
					i++;
				}
			}
		}
		/// <summary>
		/// Restores the default help text after the working cursor item.
		/// </summary>
		private void Remover_Panel_Appearance_MouseWorking_MouseLeave(Object sender, EventArgs e)
		{
			Int32 i;
			System.Xml.XmlNodeList languageNodes = null;
			System.Xml.XmlDocument languageXml = null;
			
			languageNodes = null;
			
			languageXml = new System.Xml.XmlDocument();
			languageXml.XmlResolver = null;
			languageXml.Load(File_Language + "");
			languageNodes = languageXml.GetElementsByTagName("Remover");
			i = 0;
			while (i < languageNodes.Count)
			{
				if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
				{
					Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText + "";
					Informations_Text.Text = languageNodes.Item(i).Attributes.Item(1).InnerText + "";
				}
			
				i++;
			}
		}
		/// <summary>
		/// Hover help for the Imageres.dll file-replacer item. The key is the file name itself
		/// rather than a "Cursor - " phrase, but the search, display and fallback are the same as
		/// for the cursor items.
		/// </summary>
		private void Remover_Panel_Appearance_FileReplacer_Imageres_MouseHover(Object sender, EventArgs e)
		{
			System.Xml.XmlNodeList languageNodes;
			Int32 i, b;
			System.Xml.XmlDocument languageXml;
			String tipFound;
			
			languageXml = null;
			languageNodes = null;
			
			tipFound = "0";
			
			languageXml = new System.Xml.XmlDocument();
			languageXml.XmlResolver = null;
			languageXml.Load(File_Language + "");
			languageNodes = languageXml.GetElementsByTagName("Tips");
			
			b = 0;
			while (b < languageNodes.Count)
			{
				// Matching is case-sensitive, so the Tips entry must hold exactly "Imageres.dll".
				if (languageNodes.Item(b).Attributes.Item(0).InnerText == "Imageres.dll")
				{
					Informations.Text = languageNodes.Item(b).Attributes.Item(1).InnerText + "";
					Informations_Text.Text = languageNodes.Item(b).Attributes.Item(2).InnerText + "";
					tipFound = "1";
				}
			
				b++;
			}
			// Without a tip for this file name, the Remover default is shown with its third
			// attribute as body text.
			if (tipFound == "0")
			{
				languageNodes = languageXml.GetElementsByTagName("Remover");
				i = 0;
				while (i < languageNodes.Count)
				{
					if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
					{
						Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText + "";
						Informations_Text.Text = languageNodes.Item(i).Attributes.Item(2).InnerText + "";
					}
				
					i++;
				}
			}
		}
		/// <summary>
		/// Restores the default help text after the Imageres.dll item, using the first and second
		/// Remover attributes.
		/// </summary>
		private void Remover_Panel_Appearance_FileReplacer_Imageres_MouseLeave(Object sender, EventArgs e)
		{
			Int32 i;
			System.Xml.XmlNodeList languageNodes = null;
			System.Xml.XmlDocument languageXml = null;
			
			languageNodes = null;
			
			languageXml = new System.Xml.XmlDocument();
			languageXml.XmlResolver = null;
			languageXml.Load(File_Language + "");
			languageNodes = languageXml.GetElementsByTagName("Remover");
			i = 0;
			while (i < languageNodes.Count)
			{
				if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
				{
					Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText + "";
					Informations_Text.Text = languageNodes.Item(i).Attributes.Item(1).InnerText + "";
				}
			
				i++;
			}
		}
		/// <summary>
		/// Hover help for the Shell32.dll file-replacer item, looked up by that exact file name in
		/// the Tips elements.
		/// </summary>
		private void Remover_Panel_Appearance_FileReplacer_Shell32_MouseHover(Object sender, EventArgs e)
		{
			System.Xml.XmlNodeList languageNodes;
			Int32 i, b;
			System.Xml.XmlDocument languageXml;
			String tipFound;
			
			languageXml = null;
			languageNodes = null;
			
			tipFound = "0";
			
			languageXml = new System.Xml.XmlDocument();
			languageXml.XmlResolver = null;
			languageXml.Load(File_Language + "");
			languageNodes = languageXml.GetElementsByTagName("Tips");
			
			b = 0;
			while (b < languageNodes.Count)
			{
				// As with Imageres.dll, the comparison is exact and case-sensitive on the first
				// attribute's value.
				if (languageNodes.Item(b).Attributes.Item(0).InnerText == "Shell32.dll")
				{
					Informations.Text = languageNodes.Item(b).Attributes.Item(1).InnerText + "";
					Informations_Text.Text = languageNodes.Item(b).Attributes.Item(2).InnerText + "";
					tipFound = "1";
				}
			
				b++;
			}
			// The default Remover text is used only when no Shell32.dll tip was found.
			if (tipFound == "0")
			{
				languageNodes = languageXml.GetElementsByTagName("Remover");
				i = 0;
				while (i < languageNodes.Count)
				{
					if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
					{
						Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText + "";
						Informations_Text.Text = languageNodes.Item(i).Attributes.Item(2).InnerText + "";
					}
				
					i++;
				}
			}
		}
		/// <summary>
		/// Restores the default help text after the Shell32.dll item. Like the other leave
		/// handlers, it keeps the controls unchanged when no Remover element has a first attribute
		/// named Informations.
		/// </summary>
		private void Remover_Panel_Appearance_FileReplacer_Shell32_MouseLeave(Object sender, EventArgs e)
		{
			Int32 i;
			System.Xml.XmlNodeList languageNodes = null;
			System.Xml.XmlDocument languageXml = null;
			
			languageNodes = null;
			
			languageXml = new System.Xml.XmlDocument();
			languageXml.XmlResolver = null;
			languageXml.Load(File_Language + "");
			languageNodes = languageXml.GetElementsByTagName("Remover");
			i = 0;
			while (i < languageNodes.Count)
			{
				if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
				{
					// Every leave handler reads these same two attributes, so the text shown after
					// leaving any item in this file is the same.
					Informations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText + "";
					Informations_Text.Text = languageNodes.Item(i).Attributes.Item(1).InnerText + "";
				}
			
				i++;
			}
		}
	}
}
