/*
 * Builds the default entries for a component list and writes them through the form's writer_Xml
 * field, one empty "Element" node per option, and holds two form lifecycle hooks.
 * Composants_System, Composants_Unattended and Composants_Presets each append to whatever element
 * the writer has open when they are called. They open and close only their own nodes, so the
 * caller owns the root and the order of the three groups. Every entry starts with Selected set to
 * "false". Form_Open_FormClosing blocks closing while the string field BGW equals "1". Dispose
 * runs DisposeComponents before the base form is released.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace BelraTro
{
	public partial class Form_Open : Form
	{
		/// <summary>
		/// Writes the "System" category entries in a fixed order, each with Selected "false" and an
		/// empty Value. There are 20 entries and no branching, so the output is the same on every
		/// call. Any change to an entry's Name changes the key a reader of the file would see for
		/// it.
		/// </summary>
		private void Composants_System()
		{
			// Each entry follows the same sequence: open "Element", write its attributes, then
			// close it. The attributes have to come before WriteEndElement, because after the
			// close they would have no element to belong to.
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "System");
			this.writer_Xml.WriteAttributeString("Name", "Integrate - Drivers");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			// Value is always written here, even when empty, so every System entry has the
			// attribute and a reader can look it up without a presence check.
			this.writer_Xml.WriteAttributeString("Value", "");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "System");
			this.writer_Xml.WriteAttributeString("Name", "Integrate - Net Framwork 3.5");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteAttributeString("Value", "");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "System");
			this.writer_Xml.WriteAttributeString("Name", "Integrate - Updates");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteAttributeString("Value", "");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "System");
			// The "Folders - …" entries run from Contacts to Searches. Each is a separate element
			// with the same attribute set, so adding a folder means adding another full start,
			// attributes, end block in the same form.
			this.writer_Xml.WriteAttributeString("Name", "Folders - Contacts");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteAttributeString("Value", "");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "System");
			this.writer_Xml.WriteAttributeString("Name", "Folders - Desktop");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteAttributeString("Value", "");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "System");
			this.writer_Xml.WriteAttributeString("Name", "Folders - Documents");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteAttributeString("Value", "");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "System");
			this.writer_Xml.WriteAttributeString("Name", "Folders - Downloads");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteAttributeString("Value", "");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "System");
			this.writer_Xml.WriteAttributeString("Name", "Folders - Favorites");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteAttributeString("Value", "");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "System");
			this.writer_Xml.WriteAttributeString("Name", "Folders - Links");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteAttributeString("Value", "");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "System");
			this.writer_Xml.WriteAttributeString("Name", "Folders - Music");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteAttributeString("Value", "");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "System");
			this.writer_Xml.WriteAttributeString("Name", "Folders - Pictures");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteAttributeString("Value", "");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "System");
			this.writer_Xml.WriteAttributeString("Name", "Folders - Videos");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteAttributeString("Value", "");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "System");
			this.writer_Xml.WriteAttributeString("Name", "Folders - Saved Games");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteAttributeString("Value", "");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "System");
			this.writer_Xml.WriteAttributeString("Name", "Folders - Searches");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteAttributeString("Value", "");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "System");
			// The three temporary-folder entries use the same shape as the folder entries. Their
			// names carry no "Folders - " prefix, so a reader matching on that prefix will not
			// pick them up.
			this.writer_Xml.WriteAttributeString("Name", "Internet Explorer Temporary Folder");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteAttributeString("Value", "");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "System");
			this.writer_Xml.WriteAttributeString("Name", "Local Temporary Folder");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteAttributeString("Value", "");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "System");
			this.writer_Xml.WriteAttributeString("Name", "Windows Temporary Folder");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteAttributeString("Value", "");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "System");
			this.writer_Xml.WriteAttributeString("Name", "OEM Prepared Folder");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteAttributeString("Value", "");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "System");
			// The remaining System entries keep the Value slot even though, like the others, it
			// starts empty.
			this.writer_Xml.WriteAttributeString("Name", "OOBE Configuration");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteAttributeString("Value", "");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "System");
			// This is the last System entry. The method returns with the writer still inside the
			// caller's open element, so the caller must write the next group or close that
			// element.
			this.writer_Xml.WriteAttributeString("Name", "WinReducer Registry Integrator");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteAttributeString("Value", "");
			this.writer_Xml.WriteEndElement();
		}

		/// <summary>
		/// Writes the "Unattended" category entries. The attribute set varies per entry: some have
		/// only Category, Name and Selected, others add Value, and a few carry extra fields. Code
		/// reading these entries therefore cannot assume a Value attribute exists on every one.
		/// </summary>
		private void Composants_Unattended()
		{
			// "Activate" has no Value attribute, so it acts as a plain on/off toggle through
			// Selected alone.
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "Unattended");
			this.writer_Xml.WriteAttributeString("Name", "Activate");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "Unattended");
			this.writer_Xml.WriteAttributeString("Name", "Accept EULA");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "Unattended");
			// Entries that need user input, such as Computer Name, get an empty Value that holds
			// the text once it is filled in.
			this.writer_Xml.WriteAttributeString("Name", "Computer Name");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteAttributeString("Value", "");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "Unattended");
			this.writer_Xml.WriteAttributeString("Name", "Hide Boot Image Selection");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "Unattended");
			this.writer_Xml.WriteAttributeString("Name", "Hide Local Account");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "Unattended");
			this.writer_Xml.WriteAttributeString("Name", "Hide Online Account");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "Unattended");
			this.writer_Xml.WriteAttributeString("Name", "Hide Wireless Setup");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "Unattended");
			this.writer_Xml.WriteAttributeString("Name", "Network Location");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteAttributeString("Value", "");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "Unattended");
			this.writer_Xml.WriteAttributeString("Name", "Power Schemes");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteAttributeString("Value", "");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "Unattended");
			this.writer_Xml.WriteAttributeString("Name", "Protect your PC");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteAttributeString("Value", "");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "Unattended");
			// Screen Resolution has no Value. Instead it has four separate empty attributes,
			// Horizontal, Vertical, Bits and Hz, so one selected entry can hold a full display
			// mode.
			this.writer_Xml.WriteAttributeString("Name", "Screen Resolution");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteAttributeString("Horizontal", "");
			this.writer_Xml.WriteAttributeString("Vertical", "");
			this.writer_Xml.WriteAttributeString("Bits", "");
			this.writer_Xml.WriteAttributeString("Hz", "");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "Unattended");
			this.writer_Xml.WriteAttributeString("Name", "Serial Number");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteAttributeString("Value", "");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "Unattended");
			this.writer_Xml.WriteAttributeString("Name", "Activate Auto Activation");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "Unattended");
			// System Language and System Keyboard each carry both Value and Id. The two are kept
			// as separate attributes, both empty at first.
			this.writer_Xml.WriteAttributeString("Name", "System Language");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteAttributeString("Value", "");
			this.writer_Xml.WriteAttributeString("Id", "");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "Unattended");
			this.writer_Xml.WriteAttributeString("Name", "System Keyboard");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteAttributeString("Value", "");
			this.writer_Xml.WriteAttributeString("Id", "");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "Unattended");
			this.writer_Xml.WriteAttributeString("Name", "Text Size (DPI)");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteAttributeString("Value", "");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "Unattended");
			this.writer_Xml.WriteAttributeString("Name", "Time Zone");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteAttributeString("Value", "");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "Unattended");
			this.writer_Xml.WriteAttributeString("Name", "Time Zone Disable Auto Daylight");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteAttributeString("Value", "");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "Unattended");
			this.writer_Xml.WriteAttributeString("Name", "Turn Off Computer Sleep");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteAttributeString("Value", "");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "Unattended");
			this.writer_Xml.WriteAttributeString("Name", "Turn Off Display");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteAttributeString("Value", "");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "Unattended");
			this.writer_Xml.WriteAttributeString("Name", "Turn Off Hard Disk Drive");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteAttributeString("Value", "");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "Unattended");
			// The two WinSXS cleanup entries are written as independent toggles, so both can be
			// selected at once. Nothing here ties one to the other.
			this.writer_Xml.WriteAttributeString("Name", "WinSXS DISM Cleanup");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "Unattended");
			this.writer_Xml.WriteAttributeString("Name", "WinSXS DISM Cleanup (ResetBase)");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "Unattended");
			this.writer_Xml.WriteAttributeString("Name", "Work Group Name");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteAttributeString("Value", "");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "Unattended");
			this.writer_Xml.WriteAttributeString("Name", "Administrator Account");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteAttributeString("Value", "");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "Unattended");
			// Administrator Password is written with an empty Value like any other text field. No
			// password content is set by this method.
			this.writer_Xml.WriteAttributeString("Name", "Administrator Password");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteAttributeString("Value", "");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "Unattended");
			this.writer_Xml.WriteAttributeString("Name", "User Account Name");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteAttributeString("Value", "");
			// User Account Name is the only entry here with a Group attribute, which is written
			// empty next to its Value.
			this.writer_Xml.WriteAttributeString("Group", "");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "Unattended");
			this.writer_Xml.WriteAttributeString("Name", "User Password");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteAttributeString("Value", "");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "Unattended");
			this.writer_Xml.WriteAttributeString("Name", "Activate Autologon");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteAttributeString("Value", "");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "Unattended");
			// The last three entries are toggles without a Value, like "Activate".
			this.writer_Xml.WriteAttributeString("Name", "Turn Off Password Expiration");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "Unattended");
			this.writer_Xml.WriteAttributeString("Name", "Disable Encrypted Disk Provisioning");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteEndElement();
			this.writer_Xml.WriteStartElement("Element");
			this.writer_Xml.WriteAttributeString("Category", "Unattended");
			this.writer_Xml.WriteAttributeString("Name", "Disable TCG Security Activation");
			this.writer_Xml.WriteAttributeString("Selected", "false");
			this.writer_Xml.WriteEndElement();
		}

		/// <summary>
		/// Writes the "Presets" category entries from a local array rather than as separate blocks.
		/// Each preset gets only Category, Name and Selected, with no Value.
		/// </summary>
		private void Composants_Presets()
		{
			// The array order is the output order. With 13 names, the loop writes 13 elements,
			// starting with "Automatic Removing Process" and ending with "Protect Windows Update".
			string[] presetNames = new string[]
			{
				"Automatic Removing Process",
				"Protect Important Files",
				"Protect ModernUI Apps",
				"Protect MS Online Account",
				"Protect MS Office",
				"Protect Sysprep",
				"Protect VirtualBox",
				"Protect VMware Player and Workstation",
				"Protect Windows Activation GUI",
				"Protect Windows Media Center",
				"Protect Windows Media Player",
				"Protect Windows Search",
				"Protect Windows Update"
			};
			// Each pass writes one complete element before the next starts, so the elements come
			// out side by side under the caller's open element rather than nested.
			foreach (string presetName in presetNames)
			{
				this.writer_Xml.WriteStartElement("Element");
				this.writer_Xml.WriteAttributeString("Category", "Presets");
				// The Name attribute is taken directly from the current array item, so renaming a
				// preset in the array renames its entry in the output.
				this.writer_Xml.WriteAttributeString("Name", presetName);
				this.writer_Xml.WriteAttributeString("Selected", "false");
				this.writer_Xml.WriteEndElement();
			}
		}

		/// <summary>
		/// Runs when the form is about to close and decides whether the close may proceed, based
		/// only on the string field BGW.
		/// </summary>
		private void Form_Open_FormClosing(object sender, FormClosingEventArgs e)
		{
			// This is an exact string comparison: only "1" blocks the close, and any other value,
			// including null or an empty string, lets the form close.
			if (this.BGW == "1")
			{
				// Setting Cancel keeps the form open. The user has to try to close it again once
				// BGW no longer equals "1", because this handler does not reopen or retry
				// anything.
				e.Cancel = true;
			}
		}

		/// <summary>
		/// With disposing true, DisposeComponents runs before the base disposal. On the finalizer path it is
		/// skipped, so it is never called from there.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			// disposing is true when disposal comes from an explicit Dispose call and false when
			// it comes from the finalizer. This flag alone decides which branch runs.
			if (disposing)
			{
				// The finally block makes sure the base form releases its handle and components
				// even when DisposeComponents throws. The exception still propagates once base.Dispose(true)
				// returns.
				try
				{
					this.DisposeComponents();
				}
				finally
				{
					// Passing true here matches the branch condition, so the base class also
					// releases the managed resources it owns.
					base.Dispose(true);
				}
			}
			else
			{
				// The base class is still called on the finalizer path, so its own cleanup is not
				// skipped when DisposeComponents is.
				base.Dispose(false);
			}
		}
	}
}
