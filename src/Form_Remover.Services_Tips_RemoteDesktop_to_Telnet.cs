/*
 * Swaps the text of the Informations and Informations_Text controls as the pointer moves onto and
 * off the service panels, from Remote Desktop through Telnet. Each hover handler parses the
 * language XML file at File_Language and looks for a Tips element whose first attribute equals
 * that service's label. If one matches, its second and third attributes are shown; if none does,
 * the handler falls back to a Remover element whose first attribute is named Informations. Each
 * leave handler puts that Remover text back. The handlers share only the File_Language path and
 * the two controls, and they parse the file again on every event.
 */
using System; using System.Windows.Forms; using System.Collections.Generic; using System.Xml;

namespace BelraTro
{
	public partial class Form_Remover : Form
	{
		private void Remover_Panel_Services_RemoteDesktopServices_MouseHover (Object sender, EventArgs e)
		{
			// TIPS Variáveis
			XmlDocument xml = null;
			XmlNodeList languageNodes = null;
			// tipFound is a flag. It holds "0" until a Tips element matches and then "1", which
			// skips the fallback block.
			String tipFound = null;

			// TIPS
			tipFound = "0";
			// A new XmlDocument is built for each event, so edits to the language file appear on
			// the next hover, but the whole file is parsed each time.
			xml = new XmlDocument();
			// With no resolver, the loader does not fetch external resources, such as a DTD, that
			// the file refers to.
			xml.XmlResolver = null;
			// Load throws if the file is missing or is not well-formed XML. Nothing here catches
			// the exception, so the handler exits before either control changes.
			xml.Load(File_Language + "");
			// GetElementsByTagName finds Tips elements at any depth, in document order.
			languageNodes = xml.GetElementsByTagName("Tips");

			// The loop does not stop at the first match. If two Tips elements share a label, the
			// later one in the file wins because it writes the controls last.
			for (Int32 i = 0; i < languageNodes.Count; i++) {
				// Attributes are read by position, not by name, so the label must be the first
				// attribute written on the element. A Tips element with no attributes makes
				// Item(0) return null, and reading InnerText from it throws.
				if (languageNodes.Item (i).Attributes.Item (0).InnerText == "Remote Desktop Services") {
					// Example: for a Tips element with attributes in the order "Remote Desktop
					// Services", "Title", "Body", "Title" goes to Informations and "Body" goes to
					// Informations_Text.
					Informations.Text = languageNodes.Item (i).Attributes.Item (1).InnerText + "";
					Informations_Text.Text = languageNodes.Item (i).Attributes.Item (2).InnerText + "";
					// The flag is set inside the match, so it stays "0" when the file has no Tips
					// elements at all.
					tipFound = "1";
				}
			}

			// CONFIG
			if (tipFound == "0") {
				// The fallback runs only when no tip matched. It uses the generic Remover element
				// instead.
				languageNodes = xml.GetElementsByTagName ("Remover");

				for (Int32 i = 0; i < languageNodes.Count; i++) {
					// This test checks the attribute's name, not its value, so a qualifying
					// Remover element must list an attribute named Informations first.
					if (languageNodes.Item (i).Attributes.Item (0).Name == "Informations") {
						// The value of that Informations attribute becomes the heading.
						Informations.Text = languageNodes.Item (i).Attributes.Item (0).InnerText + "";
						// In the hover fallback, the body comes from the Remover element's third
						// attribute, while every leave handler reads the second. The element
						// therefore needs at least three attributes, or Item(2) returns null and
						// this line throws.
						Informations_Text.Text = languageNodes.Item (i).Attributes.Item (2).InnerText + "";
					}
				}
			}
		}

		/// <summary>
		/// Restores the generic Remover text when the pointer leaves the Remote Desktop panel. Tips
		/// are not consulted here, so the text is the same whichever tip was shown.
		/// </summary>
		private void Remover_Panel_Services_RemoteDesktopServices_MouseLeave (Object sender, EventArgs e)
		{
			// TIPS Variáveis
			XmlDocument xml = null;
			XmlNodeList languageNodes = null;

			// TIPS
			xml = new XmlDocument();
			xml.XmlResolver = null;
			xml.Load(File_Language + "");
			// Only Remover elements are read. If none has an Informations attribute first, both
			// controls keep whatever the last hover wrote.
			languageNodes = xml.GetElementsByTagName ("Remover");

			for (Int32 i = 0; i < languageNodes.Count; i++) {
				if (languageNodes.Item (i).Attributes.Item (0).Name == "Informations") {
					Informations.Text = languageNodes.Item (i).Attributes.Item (0).InnerText + "";
					// The body comes from the second attribute. If the Remover element's second
					// and third attributes differ, the body text changes on leave even after a
					// hover that used the fallback.
					Informations_Text.Text = languageNodes.Item (i).Attributes.Item (1).InnerText + "";
				}
			}
		}

		/// <summary>
		/// Follows the same steps as the Remote Desktop hover, keyed on the label "Remote Registry
		/// Service".
		/// </summary>
		private void Remover_Panel_Services_RemoteRegistry_MouseHover (Object sender, EventArgs e)
		{
			// TIPS Variáveis
			XmlDocument xml = null;
			XmlNodeList languageNodes = null;
			String tipFound = null;

			// TIPS
			tipFound = "0";
			xml = new XmlDocument();
			xml.XmlResolver = null;
			xml.Load(File_Language + "");
			languageNodes = xml.GetElementsByTagName("Tips");

			for (Int32 i = 0; i < languageNodes.Count; i++) {
				// The comparison is ordinal and case-sensitive. "remote registry service" in the
				// file would not match, and the fallback would run.
				if (languageNodes.Item (i).Attributes.Item (0).InnerText == "Remote Registry Service") {
					Informations.Text = languageNodes.Item (i).Attributes.Item (1).InnerText + "";
					Informations_Text.Text = languageNodes.Item (i).Attributes.Item (2).InnerText + "";
					tipFound = "1";
				}
			}

			// CONFIG
			if (tipFound == "0") {
				// Reached only when tipFound is still "0" after the whole Tips list has been
				// scanned.
				languageNodes = xml.GetElementsByTagName ("Remover");

				for (Int32 i = 0; i < languageNodes.Count; i++) {
					if (languageNodes.Item (i).Attributes.Item (0).Name == "Informations") {
						Informations.Text = languageNodes.Item (i).Attributes.Item (0).InnerText + "";
						// As in every hover fallback, this reads the third attribute of the
						// Remover element.
						Informations_Text.Text = languageNodes.Item (i).Attributes.Item (2).InnerText + "";
					}
				}
			}
		}

		/// <summary>
		/// Leave handler for the Remote Registry panel. It performs the same Remover restore as
		/// every other leave handler in this class.
		/// </summary>
		private void Remover_Panel_Services_RemoteRegistry_MouseLeave (Object sender, EventArgs e)
		{
			// TIPS Variáveis
			XmlDocument xml = null;
			XmlNodeList languageNodes = null;

			// TIPS
			xml = new XmlDocument();
			xml.XmlResolver = null;
			xml.Load(File_Language + "");
			// The file is reloaded here instead of reusing the document from the hover, so the two
			// handlers share no parsed state.
			languageNodes = xml.GetElementsByTagName ("Remover");

			for (Int32 i = 0; i < languageNodes.Count; i++) {
				if (languageNodes.Item (i).Attributes.Item (0).Name == "Informations") {
					Informations.Text = languageNodes.Item (i).Attributes.Item (0).InnerText + "";
					Informations_Text.Text = languageNodes.Item (i).Attributes.Item (1).InnerText + "";
				}
			}
		}

		/// <summary>
		/// Hover handler for the Secondary Logon panel, keyed on "Secondary Logon Service".
		/// </summary>
		private void Remover_Panel_Services_SecondaryLogon_MouseHover (Object sender, EventArgs e)
		{
			// TIPS Variáveis
			XmlDocument xml = null;
			XmlNodeList languageNodes = null;
			String tipFound = null;

			// TIPS
			tipFound = "0";
			xml = new XmlDocument();
			xml.XmlResolver = null;
			xml.Load(File_Language + "");
			languageNodes = xml.GetElementsByTagName("Tips");

			for (Int32 i = 0; i < languageNodes.Count; i++) {
				if (languageNodes.Item (i).Attributes.Item (0).InnerText == "Secondary Logon Service") {
					Informations.Text = languageNodes.Item (i).Attributes.Item (1).InnerText + "";
					Informations_Text.Text = languageNodes.Item (i).Attributes.Item (2).InnerText + "";
					tipFound = "1";
				}
			}

			// CONFIG
			if (tipFound == "0") {
				languageNodes = xml.GetElementsByTagName ("Remover");

				for (Int32 i = 0; i < languageNodes.Count; i++) {
					if (languageNodes.Item (i).Attributes.Item (0).Name == "Informations") {
						Informations.Text = languageNodes.Item (i).Attributes.Item (0).InnerText + "";
						Informations_Text.Text = languageNodes.Item (i).Attributes.Item (2).InnerText + "";
					}
				}
			}
		}

		/// <summary>
		/// Leave handler for the Secondary Logon panel.
		/// </summary>
		private void Remover_Panel_Services_SecondaryLogon_MouseLeave (Object sender, EventArgs e)
		{
			// TIPS Variáveis
			XmlDocument xml = null;
			XmlNodeList languageNodes = null;

			// TIPS
			xml = new XmlDocument();
			xml.XmlResolver = null;
			xml.Load(File_Language + "");
			languageNodes = xml.GetElementsByTagName ("Remover");

			for (Int32 i = 0; i < languageNodes.Count; i++) {
				// If several Remover elements qualify, the last one in document order sets the
				// text.
				if (languageNodes.Item (i).Attributes.Item (0).Name == "Informations") {
					Informations.Text = languageNodes.Item (i).Attributes.Item (0).InnerText + "";
					Informations_Text.Text = languageNodes.Item (i).Attributes.Item (1).InnerText + "";
				}
			}
		}

		/// <summary>
		/// Hover handler for the Security Center panel, keyed on "Security Center Service".
		/// </summary>
		private void Remover_Panel_Services_SecurityCenter_MouseHover (Object sender, EventArgs e)
		{
			// TIPS Variáveis
			XmlDocument xml = null;
			XmlNodeList languageNodes = null;
			String tipFound = null;

			// TIPS
			tipFound = "0";
			xml = new XmlDocument();
			xml.XmlResolver = null;
			xml.Load(File_Language + "");
			languageNodes = xml.GetElementsByTagName("Tips");

			for (Int32 i = 0; i < languageNodes.Count; i++) {
				// The label includes the word "Service", so the file entry must include it too.
				if (languageNodes.Item (i).Attributes.Item (0).InnerText == "Security Center Service") {
					Informations.Text = languageNodes.Item (i).Attributes.Item (1).InnerText + "";
					Informations_Text.Text = languageNodes.Item (i).Attributes.Item (2).InnerText + "";
					tipFound = "1";
				}
			}

			// CONFIG
			if (tipFound == "0") {
				languageNodes = xml.GetElementsByTagName ("Remover");

				for (Int32 i = 0; i < languageNodes.Count; i++) {
					if (languageNodes.Item (i).Attributes.Item (0).Name == "Informations") {
						Informations.Text = languageNodes.Item (i).Attributes.Item (0).InnerText + "";
						Informations_Text.Text = languageNodes.Item (i).Attributes.Item (2).InnerText + "";
					}
				}
			}
		}

		/// <summary>
		/// Leave handler for the Security Center panel.
		/// </summary>
		private void Remover_Panel_Services_SecurityCenter_MouseLeave (Object sender, EventArgs e)
		{
			// TIPS Variáveis
			XmlDocument xml = null;
			XmlNodeList languageNodes = null;

			// TIPS
			xml = new XmlDocument();
			xml.XmlResolver = null;
			xml.Load(File_Language + "");
			languageNodes = xml.GetElementsByTagName ("Remover");

			for (Int32 i = 0; i < languageNodes.Count; i++) {
				if (languageNodes.Item (i).Attributes.Item (0).Name == "Informations") {
					Informations.Text = languageNodes.Item (i).Attributes.Item (0).InnerText + "";
					Informations_Text.Text = languageNodes.Item (i).Attributes.Item (1).InnerText + "";
				}
			}
		}

		/// <summary>
		/// Hover handler for the Sensor Monitoring panel, keyed on "Sensor Monitoring Service".
		/// </summary>
		private void Remover_Panel_Services_SensorMonitoringService_MouseHover (Object sender, EventArgs e)
		{
			// TIPS Variáveis
			XmlDocument xml = null;
			XmlNodeList languageNodes = null;
			String tipFound = null;

			// TIPS
			tipFound = "0";
			xml = new XmlDocument();
			xml.XmlResolver = null;
			xml.Load(File_Language + "");
			languageNodes = xml.GetElementsByTagName("Tips");

			for (Int32 i = 0; i < languageNodes.Count; i++) {
				// Trailing spaces in the file's attribute value would stop this match, because the
				// comparison does not trim.
				if (languageNodes.Item (i).Attributes.Item (0).InnerText == "Sensor Monitoring Service") {
					Informations.Text = languageNodes.Item (i).Attributes.Item (1).InnerText + "";
					Informations_Text.Text = languageNodes.Item (i).Attributes.Item (2).InnerText + "";
					tipFound = "1";
				}
			}

			// CONFIG
			if (tipFound == "0") {
				languageNodes = xml.GetElementsByTagName ("Remover");

				for (Int32 i = 0; i < languageNodes.Count; i++) {
					if (languageNodes.Item (i).Attributes.Item (0).Name == "Informations") {
						Informations.Text = languageNodes.Item (i).Attributes.Item (0).InnerText + "";
						Informations_Text.Text = languageNodes.Item (i).Attributes.Item (2).InnerText + "";
					}
				}
			}
		}

		/// <summary>
		/// Leave handler for the Sensor Monitoring panel.
		/// </summary>
		private void Remover_Panel_Services_SensorMonitoringService_MouseLeave (Object sender, EventArgs e)
		{
			// TIPS Variáveis
			XmlDocument xml = null;
			XmlNodeList languageNodes = null;

			// TIPS
			xml = new XmlDocument();
			xml.XmlResolver = null;
			xml.Load(File_Language + "");
			languageNodes = xml.GetElementsByTagName ("Remover");

			for (Int32 i = 0; i < languageNodes.Count; i++) {
				if (languageNodes.Item (i).Attributes.Item (0).Name == "Informations") {
					Informations.Text = languageNodes.Item (i).Attributes.Item (0).InnerText + "";
					Informations_Text.Text = languageNodes.Item (i).Attributes.Item (1).InnerText + "";
				}
			}
		}

		/// <summary>
		/// Hover handler for the Smart Card panel, keyed on the plural label "Smart Card Services".
		/// </summary>
		private void Remover_Panel_Services_SmartCardServices_MouseHover (Object sender, EventArgs e)
		{
			// TIPS Variáveis
			XmlDocument xml = null;
			XmlNodeList languageNodes = null;
			String tipFound = null;

			// TIPS
			tipFound = "0";
			xml = new XmlDocument();
			xml.XmlResolver = null;
			xml.Load(File_Language + "");
			languageNodes = xml.GetElementsByTagName("Tips");

			for (Int32 i = 0; i < languageNodes.Count; i++) {
				// This label ends in "Services", unlike most keys here, which end in "Service".
				// The file entry has to use the same plural form.
				if (languageNodes.Item (i).Attributes.Item (0).InnerText == "Smart Card Services") {
					Informations.Text = languageNodes.Item (i).Attributes.Item (1).InnerText + "";
					Informations_Text.Text = languageNodes.Item (i).Attributes.Item (2).InnerText + "";
					tipFound = "1";
				}
			}

			// CONFIG
			if (tipFound == "0") {
				languageNodes = xml.GetElementsByTagName ("Remover");

				for (Int32 i = 0; i < languageNodes.Count; i++) {
					if (languageNodes.Item (i).Attributes.Item (0).Name == "Informations") {
						Informations.Text = languageNodes.Item (i).Attributes.Item (0).InnerText + "";
						Informations_Text.Text = languageNodes.Item (i).Attributes.Item (2).InnerText + "";
					}
				}
			}
		}

		/// <summary>
		/// Leave handler for the Smart Card panel.
		/// </summary>
		private void Remover_Panel_Services_SmartCardServices_MouseLeave (Object sender, EventArgs e)
		{
			// TIPS Variáveis
			XmlDocument xml = null;
			XmlNodeList languageNodes = null;

			// TIPS
			xml = new XmlDocument();
			xml.XmlResolver = null;
			xml.Load(File_Language + "");
			languageNodes = xml.GetElementsByTagName ("Remover");

			for (Int32 i = 0; i < languageNodes.Count; i++) {
				if (languageNodes.Item (i).Attributes.Item (0).Name == "Informations") {
					Informations.Text = languageNodes.Item (i).Attributes.Item (0).InnerText + "";
					Informations_Text.Text = languageNodes.Item (i).Attributes.Item (1).InnerText + "";
				}
			}
		}

		/// <summary>
		/// Hover handler for the SNMP panel. The key is "SNMP Trap Service", not the word used in
		/// the handler's name.
		/// </summary>
		private void Remover_Panel_Services_SNMPServices_MouseHover (Object sender, EventArgs e)
		{
			// TIPS Variáveis
			XmlDocument xml = null;
			XmlNodeList languageNodes = null;
			String tipFound = null;

			// TIPS
			tipFound = "0";
			xml = new XmlDocument();
			xml.XmlResolver = null;
			xml.Load(File_Language + "");
			languageNodes = xml.GetElementsByTagName("Tips");

			for (Int32 i = 0; i < languageNodes.Count; i++) {
				// Only the key string is compared, so renaming the handler does not change which
				// Tips element it finds.
				if (languageNodes.Item (i).Attributes.Item (0).InnerText == "SNMP Trap Service") {
					Informations.Text = languageNodes.Item (i).Attributes.Item (1).InnerText + "";
					Informations_Text.Text = languageNodes.Item (i).Attributes.Item (2).InnerText + "";
					tipFound = "1";
				}
			}

			// CONFIG
			if (tipFound == "0") {
				languageNodes = xml.GetElementsByTagName ("Remover");

				for (Int32 i = 0; i < languageNodes.Count; i++) {
					if (languageNodes.Item (i).Attributes.Item (0).Name == "Informations") {
						Informations.Text = languageNodes.Item (i).Attributes.Item (0).InnerText + "";
						Informations_Text.Text = languageNodes.Item (i).Attributes.Item (2).InnerText + "";
					}
				}
			}
		}

		/// <summary>
		/// Leave handler for the SNMP panel.
		/// </summary>
		private void Remover_Panel_Services_SNMPServices_MouseLeave (Object sender, EventArgs e)
		{
			// TIPS Variáveis
			XmlDocument xml = null;
			XmlNodeList languageNodes = null;

			// TIPS
			xml = new XmlDocument();
			xml.XmlResolver = null;
			xml.Load(File_Language + "");
			languageNodes = xml.GetElementsByTagName ("Remover");

			for (Int32 i = 0; i < languageNodes.Count; i++) {
				if (languageNodes.Item (i).Attributes.Item (0).Name == "Informations") {
					Informations.Text = languageNodes.Item (i).Attributes.Item (0).InnerText + "";
					Informations_Text.Text = languageNodes.Item (i).Attributes.Item (1).InnerText + "";
				}
			}
		}

		/// <summary>
		/// Hover handler for the SSDP Discovery panel, keyed on "SSDP Discovery Service".
		/// </summary>
		private void Remover_Panel_Services_SSDPDiscovery_MouseHover (Object sender, EventArgs e)
		{
			// TIPS Variáveis
			XmlDocument xml = null;
			XmlNodeList languageNodes = null;
			String tipFound = null;

			// TIPS
			tipFound = "0";
			xml = new XmlDocument();
			xml.XmlResolver = null;
			xml.Load(File_Language + "");
			languageNodes = xml.GetElementsByTagName("Tips");

			for (Int32 i = 0; i < languageNodes.Count; i++) {
				if (languageNodes.Item (i).Attributes.Item (0).InnerText == "SSDP Discovery Service") {
					Informations.Text = languageNodes.Item (i).Attributes.Item (1).InnerText + "";
					Informations_Text.Text = languageNodes.Item (i).Attributes.Item (2).InnerText + "";
					tipFound = "1";
				}
			}

			// CONFIG
			if (tipFound == "0") {
				languageNodes = xml.GetElementsByTagName ("Remover");

				for (Int32 i = 0; i < languageNodes.Count; i++) {
					if (languageNodes.Item (i).Attributes.Item (0).Name == "Informations") {
						Informations.Text = languageNodes.Item (i).Attributes.Item (0).InnerText + "";
						Informations_Text.Text = languageNodes.Item (i).Attributes.Item (2).InnerText + "";
					}
				}
			}
		}

		/// <summary>
		/// Leave handler for the SSDP Discovery panel.
		/// </summary>
		private void Remover_Panel_Services_SSDPDiscovery_MouseLeave (Object sender, EventArgs e)
		{
			// TIPS Variáveis
			XmlDocument xml = null;
			XmlNodeList languageNodes = null;

			// TIPS
			xml = new XmlDocument();
			xml.XmlResolver = null;
			xml.Load(File_Language + "");
			languageNodes = xml.GetElementsByTagName ("Remover");

			for (Int32 i = 0; i < languageNodes.Count; i++) {
				if (languageNodes.Item (i).Attributes.Item (0).Name == "Informations") {
					Informations.Text = languageNodes.Item (i).Attributes.Item (0).InnerText + "";
					Informations_Text.Text = languageNodes.Item (i).Attributes.Item (1).InnerText + "";
				}
			}
		}

		/// <summary>
		/// Hover handler for the SSTP panel. Its key is the spelled-out name "Secure Socket
		/// Tunneling Protocol Service", so the abbreviation in the file would not match.
		/// </summary>
		private void Remover_Panel_Services_SSTPService_MouseHover (Object sender, EventArgs e)
		{
			// TIPS Variáveis
			XmlDocument xml = null;
			XmlNodeList languageNodes = null;
			String tipFound = null;

			// TIPS
			tipFound = "0";
			xml = new XmlDocument();
			xml.XmlResolver = null;
			xml.Load(File_Language + "");
			languageNodes = xml.GetElementsByTagName("Tips");

			for (Int32 i = 0; i < languageNodes.Count; i++) {
				// This is the longest key in this class. Any change in wording in the file, such
				// as hyphenation, falls through to the fallback.
				if (languageNodes.Item (i).Attributes.Item (0).InnerText == "Secure Socket Tunneling Protocol Service") {
					Informations.Text = languageNodes.Item (i).Attributes.Item (1).InnerText + "";
					Informations_Text.Text = languageNodes.Item (i).Attributes.Item (2).InnerText + "";
					tipFound = "1";
				}
			}

			// CONFIG
			if (tipFound == "0") {
				languageNodes = xml.GetElementsByTagName ("Remover");

				for (Int32 i = 0; i < languageNodes.Count; i++) {
					if (languageNodes.Item (i).Attributes.Item (0).Name == "Informations") {
						Informations.Text = languageNodes.Item (i).Attributes.Item (0).InnerText + "";
						Informations_Text.Text = languageNodes.Item (i).Attributes.Item (2).InnerText + "";
					}
				}
			}
		}

		/// <summary>
		/// Leave handler for the SSTP panel.
		/// </summary>
		private void Remover_Panel_Services_SSTPService_MouseLeave (Object sender, EventArgs e)
		{
			// TIPS Variáveis
			XmlDocument xml = null;
			XmlNodeList languageNodes = null;

			// TIPS
			xml = new XmlDocument();
			xml.XmlResolver = null;
			xml.Load(File_Language + "");
			languageNodes = xml.GetElementsByTagName ("Remover");

			for (Int32 i = 0; i < languageNodes.Count; i++) {
				if (languageNodes.Item (i).Attributes.Item (0).Name == "Informations") {
					Informations.Text = languageNodes.Item (i).Attributes.Item (0).InnerText + "";
					Informations_Text.Text = languageNodes.Item (i).Attributes.Item (1).InnerText + "";
				}
			}
		}

		/// <summary>
		/// Hover handler for the Superfetch panel, keyed on "Superfetch Service".
		/// </summary>
		private void Remover_Panel_Services_Superfetch_MouseHover (Object sender, EventArgs e)
		{
			// TIPS Variáveis
			XmlDocument xml = null;
			XmlNodeList languageNodes = null;
			String tipFound = null;

			// TIPS
			tipFound = "0";
			xml = new XmlDocument();
			xml.XmlResolver = null;
			xml.Load(File_Language + "");
			languageNodes = xml.GetElementsByTagName("Tips");

			for (Int32 i = 0; i < languageNodes.Count; i++) {
				if (languageNodes.Item (i).Attributes.Item (0).InnerText == "Superfetch Service") {
					Informations.Text = languageNodes.Item (i).Attributes.Item (1).InnerText + "";
					Informations_Text.Text = languageNodes.Item (i).Attributes.Item (2).InnerText + "";
					tipFound = "1";
				}
			}

			// CONFIG
			if (tipFound == "0") {
				languageNodes = xml.GetElementsByTagName ("Remover");

				for (Int32 i = 0; i < languageNodes.Count; i++) {
					if (languageNodes.Item (i).Attributes.Item (0).Name == "Informations") {
						Informations.Text = languageNodes.Item (i).Attributes.Item (0).InnerText + "";
						Informations_Text.Text = languageNodes.Item (i).Attributes.Item (2).InnerText + "";
					}
				}
			}
		}

		/// <summary>
		/// Leave handler for the Superfetch panel.
		/// </summary>
		private void Remover_Panel_Services_Superfetch_MouseLeave (Object sender, EventArgs e)
		{
			// TIPS Variáveis
			XmlDocument xml = null;
			XmlNodeList languageNodes = null;

			// TIPS
			xml = new XmlDocument();
			xml.XmlResolver = null;
			xml.Load(File_Language + "");
			languageNodes = xml.GetElementsByTagName ("Remover");

			for (Int32 i = 0; i < languageNodes.Count; i++) {
				if (languageNodes.Item (i).Attributes.Item (0).Name == "Informations") {
					Informations.Text = languageNodes.Item (i).Attributes.Item (0).InnerText + "";
					Informations_Text.Text = languageNodes.Item (i).Attributes.Item (1).InnerText + "";
				}
			}
		}

		/// <summary>
		/// Hover handler for the System Event Notification panel, keyed on its full three-word
		/// label plus "Service".
		/// </summary>
		private void Remover_Panel_Services_SystemEventNotificationService_MouseHover (Object sender, EventArgs e)
		{
			// TIPS Variáveis
			XmlDocument xml = null;
			XmlNodeList languageNodes = null;
			String tipFound = null;

			// TIPS
			tipFound = "0";
			xml = new XmlDocument();
			xml.XmlResolver = null;
			xml.Load(File_Language + "");
			languageNodes = xml.GetElementsByTagName("Tips");

			for (Int32 i = 0; i < languageNodes.Count; i++) {
				// Each handler has its label hard-coded inline, so adding a service means writing
				// a new handler pair with its own string.
				if (languageNodes.Item (i).Attributes.Item (0).InnerText == "System Event Notification Service") {
					Informations.Text = languageNodes.Item (i).Attributes.Item (1).InnerText + "";
					Informations_Text.Text = languageNodes.Item (i).Attributes.Item (2).InnerText + "";
					tipFound = "1";
				}
			}

			// CONFIG
			if (tipFound == "0") {
				languageNodes = xml.GetElementsByTagName ("Remover");

				for (Int32 i = 0; i < languageNodes.Count; i++) {
					if (languageNodes.Item (i).Attributes.Item (0).Name == "Informations") {
						Informations.Text = languageNodes.Item (i).Attributes.Item (0).InnerText + "";
						Informations_Text.Text = languageNodes.Item (i).Attributes.Item (2).InnerText + "";
					}
				}
			}
		}

		/// <summary>
		/// Leave handler for the System Event Notification panel.
		/// </summary>
		private void Remover_Panel_Services_SystemEventNotificationService_MouseLeave (Object sender, EventArgs e)
		{
			// TIPS Variáveis
			XmlDocument xml = null;
			XmlNodeList languageNodes = null;

			// TIPS
			xml = new XmlDocument();
			xml.XmlResolver = null;
			xml.Load(File_Language + "");
			languageNodes = xml.GetElementsByTagName ("Remover");

			for (Int32 i = 0; i < languageNodes.Count; i++) {
				if (languageNodes.Item (i).Attributes.Item (0).Name == "Informations") {
					Informations.Text = languageNodes.Item (i).Attributes.Item (0).InnerText + "";
					Informations_Text.Text = languageNodes.Item (i).Attributes.Item (1).InnerText + "";
				}
			}
		}

		/// <summary>
		/// Hover handler for the Telephony panel, keyed on "Telephony Service".
		/// </summary>
		private void Remover_Panel_Services_TelephonyService_MouseHover (Object sender, EventArgs e)
		{
			// TIPS Variáveis
			XmlDocument xml = null;
			XmlNodeList languageNodes = null;
			String tipFound = null;

			// TIPS
			tipFound = "0";
			xml = new XmlDocument();
			xml.XmlResolver = null;
			xml.Load(File_Language + "");
			languageNodes = xml.GetElementsByTagName("Tips");

			for (Int32 i = 0; i < languageNodes.Count; i++) {
				if (languageNodes.Item (i).Attributes.Item (0).InnerText == "Telephony Service") {
					Informations.Text = languageNodes.Item (i).Attributes.Item (1).InnerText + "";
					Informations_Text.Text = languageNodes.Item (i).Attributes.Item (2).InnerText + "";
					tipFound = "1";
				}
			}

			// CONFIG
			if (tipFound == "0") {
				languageNodes = xml.GetElementsByTagName ("Remover");

				for (Int32 i = 0; i < languageNodes.Count; i++) {
					if (languageNodes.Item (i).Attributes.Item (0).Name == "Informations") {
						Informations.Text = languageNodes.Item (i).Attributes.Item (0).InnerText + "";
						Informations_Text.Text = languageNodes.Item (i).Attributes.Item (2).InnerText + "";
					}
				}
			}
		}

		/// <summary>
		/// Leave handler for the Telephony panel.
		/// </summary>
		private void Remover_Panel_Services_TelephonyService_MouseLeave (Object sender, EventArgs e)
		{
			// TIPS Variáveis
			XmlDocument xml = null;
			XmlNodeList languageNodes = null;

			// TIPS
			xml = new XmlDocument();
			xml.XmlResolver = null;
			xml.Load(File_Language + "");
			languageNodes = xml.GetElementsByTagName ("Remover");

			for (Int32 i = 0; i < languageNodes.Count; i++) {
				if (languageNodes.Item (i).Attributes.Item (0).Name == "Informations") {
					Informations.Text = languageNodes.Item (i).Attributes.Item (0).InnerText + "";
					Informations_Text.Text = languageNodes.Item (i).Attributes.Item (1).InnerText + "";
				}
			}
		}

		/// <summary>
		/// Hover handler for the Telnet panel, keyed on "Telnet Service". It follows the same
		/// Tips-then-Remover order as the others.
		/// </summary>
		private void Remover_Panel_Services_TelnetService_MouseHover (Object sender, EventArgs e)
		{
			// TIPS Variáveis
			XmlDocument xml = null;
			XmlNodeList languageNodes = null;
			String tipFound = null;

			// TIPS
			tipFound = "0";
			xml = new XmlDocument();
			xml.XmlResolver = null;
			xml.Load(File_Language + "");
			languageNodes = xml.GetElementsByTagName("Tips");

			for (Int32 i = 0; i < languageNodes.Count; i++) {
				// If this matches, tipFound becomes "1" and the Remover fallback below is skipped.
				if (languageNodes.Item (i).Attributes.Item (0).InnerText == "Telnet Service") {
					Informations.Text = languageNodes.Item (i).Attributes.Item (1).InnerText + "";
					Informations_Text.Text = languageNodes.Item (i).Attributes.Item (2).InnerText + "";
					tipFound = "1";
				}
			}

			// CONFIG
			if (tipFound == "0") {
				languageNodes = xml.GetElementsByTagName ("Remover");

				for (Int32 i = 0; i < languageNodes.Count; i++) {
					if (languageNodes.Item (i).Attributes.Item (0).Name == "Informations") {
						Informations.Text = languageNodes.Item (i).Attributes.Item (0).InnerText + "";
						Informations_Text.Text = languageNodes.Item (i).Attributes.Item (2).InnerText + "";
					}
				}
			}
		}

		/// <summary>
		/// Leave handler for the Telnet panel. Like the others, it shows the Remover element's
		/// first and second attribute values.
		/// </summary>
		private void Remover_Panel_Services_TelnetService_MouseLeave (Object sender, EventArgs e)
		{
			// TIPS Variáveis
			XmlDocument xml = null;
			XmlNodeList languageNodes = null;

			// TIPS
			xml = new XmlDocument();
			xml.XmlResolver = null;
			xml.Load(File_Language + "");
			languageNodes = xml.GetElementsByTagName ("Remover");

			for (Int32 i = 0; i < languageNodes.Count; i++) {
				if (languageNodes.Item (i).Attributes.Item (0).Name == "Informations") {
					Informations.Text = languageNodes.Item (i).Attributes.Item (0).InnerText + "";
					// The controls are assigned directly, so these handlers have to run on the
					// thread that owns the form, which is the case for WinForms mouse events.
					Informations_Text.Text = languageNodes.Item (i).Attributes.Item (1).InnerText + "";
				}
			}
		}
	}
}
