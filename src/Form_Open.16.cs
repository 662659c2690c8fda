/*
 * Writes default entries for three groups of options (System, Unattended, Presets) into an XML
 * document through the shared writer_Xml field, and controls how the form closes and is disposed.
 * Each Composants_ method writes a run of sibling "Element" elements, each carrying Category, Name
 * and Selected="false", plus empty placeholder attributes for entries that hold a user-entered
 * value. None of these methods opens or closes a parent element or the document, so the caller
 * must have writer_Xml positioned inside an open parent before calling them and must close it
 * afterwards. The closing handler refuses to close while BGW is "1", and Dispose runs
 * ReleaseResources before the base form disposes itself.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BelraTro
{
public partial class Form_Open : Form
{
    /// <summary>
    /// Writes 20 System entries, all with the same four attributes: Category, Name, Selected set to
    /// "false", and an empty Value. Name is the only attribute that tells the entries apart, so
    /// changing a Name string changes the key the output carries for that entry. Entries appear in
    /// the output in the order they are written here.
    /// </summary>
    private void Composants_System()
    {
        // Each entry is one start and end pair with only attributes in between, so XmlWriter emits
        // it as a self-closing tag, e.g. <Element Category="System" Name="Integrate - Drivers"
        // Selected="false" Value="" />. Attributes must be written before any content or
        // WriteEndElement, or the writer throws InvalidOperationException.
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "System");
        writer_Xml.WriteAttributeString("Name", "Integrate - Drivers");
        writer_Xml.WriteAttributeString("Selected", "false");
        // An empty string still writes the attribute, as Value="", rather than leaving it out, so
        // every System entry has a Value attribute present even before anything is filled in.
        writer_Xml.WriteAttributeString("Value", "");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "System");
        writer_Xml.WriteAttributeString("Name", "Integrate - Net Framwork 3.5");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteAttributeString("Value", "");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "System");
        writer_Xml.WriteAttributeString("Name", "Integrate - Updates");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteAttributeString("Value", "");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "System");
        // The "Folders - ..." entries that follow share the exact shape of the integration
        // entries; only the Name differs.
        writer_Xml.WriteAttributeString("Name", "Folders - Contacts");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteAttributeString("Value", "");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "System");
        writer_Xml.WriteAttributeString("Name", "Folders - Desktop");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteAttributeString("Value", "");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "System");
        writer_Xml.WriteAttributeString("Name", "Folders - Documents");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteAttributeString("Value", "");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "System");
        writer_Xml.WriteAttributeString("Name", "Folders - Downloads");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteAttributeString("Value", "");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "System");
        writer_Xml.WriteAttributeString("Name", "Folders - Favorites");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteAttributeString("Value", "");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "System");
        writer_Xml.WriteAttributeString("Name", "Folders - Links");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteAttributeString("Value", "");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "System");
        writer_Xml.WriteAttributeString("Name", "Folders - Music");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteAttributeString("Value", "");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "System");
        writer_Xml.WriteAttributeString("Name", "Folders - Pictures");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteAttributeString("Value", "");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "System");
        writer_Xml.WriteAttributeString("Name", "Folders - Videos");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteAttributeString("Value", "");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "System");
        writer_Xml.WriteAttributeString("Name", "Folders - Saved Games");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteAttributeString("Value", "");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "System");
        writer_Xml.WriteAttributeString("Name", "Folders - Searches");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteAttributeString("Value", "");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "System");
        // The temporary-folder, OEM, OOBE and registry entries keep the same four-attribute shape
        // as the folder entries above.
        writer_Xml.WriteAttributeString("Name", "Internet Explorer Temporary Folder");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteAttributeString("Value", "");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "System");
        writer_Xml.WriteAttributeString("Name", "Local Temporary Folder");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteAttributeString("Value", "");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "System");
        writer_Xml.WriteAttributeString("Name", "Windows Temporary Folder");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteAttributeString("Value", "");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "System");
        writer_Xml.WriteAttributeString("Name", "OEM Prepared Folder");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteAttributeString("Value", "");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "System");
        writer_Xml.WriteAttributeString("Name", "OOBE Configuration");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteAttributeString("Value", "");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "System");
        writer_Xml.WriteAttributeString("Name", "WinReducer Registry Integrator");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteAttributeString("Value", "");
        writer_Xml.WriteEndElement();
    }
        
    /// <summary>
    /// Writes 26 Unattended entries whose attribute set depends on the kind of option. On/off
    /// options carry only Category, Name and Selected. Options that take one value add an empty
    /// Value. A few add extra attributes: Screen Resolution, System Language, System Keyboard and
    /// User Account Name. Every entry starts with Selected="false".
    /// </summary>
    private void Composants_Unattended()
    {
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "Unattended");
        // No Value attribute: this entry is a plain switch, so Selected is its only state.
        writer_Xml.WriteAttributeString("Name", "Activate");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "Unattended");
        writer_Xml.WriteAttributeString("Name", "Accept EULA");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "Unattended");
        // Computer Name takes a text value, so an empty Value placeholder is written alongside
        // Selected.
        writer_Xml.WriteAttributeString("Name", "Computer Name");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteAttributeString("Value", "");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "Unattended");
        // The four Hide entries below are switches like Activate and carry no Value.
        writer_Xml.WriteAttributeString("Name", "Hide Boot Image Selection");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "Unattended");
        writer_Xml.WriteAttributeString("Name", "Hide Local Account");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "Unattended");
        writer_Xml.WriteAttributeString("Name", "Hide Online Account");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "Unattended");
        writer_Xml.WriteAttributeString("Name", "Hide Wireless Setup");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "Unattended");
        // Network Location and Power Schemes each carry one empty Value, the same shape as
        // Computer Name.
        writer_Xml.WriteAttributeString("Name", "Network Location");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteAttributeString("Value", "");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "Unattended");
        writer_Xml.WriteAttributeString("Name", "Power Schemes");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteAttributeString("Value", "");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "Unattended");
        writer_Xml.WriteAttributeString("Name", "Protect your PC");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteAttributeString("Value", "");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "Unattended");
        // Screen Resolution writes no Value; it splits the setting into four empty attributes,
        // Horizontal, Vertical, Bits and Hz, so each part can be set on its own.
        writer_Xml.WriteAttributeString("Name", "Screen Resolution");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteAttributeString("Horizontal", "");
        writer_Xml.WriteAttributeString("Vertical", "");
        writer_Xml.WriteAttributeString("Bits", "");
        writer_Xml.WriteAttributeString("Hz", "");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "Unattended");
        writer_Xml.WriteAttributeString("Name", "Serial Number");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteAttributeString("Value", "");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "Unattended");
        // Language and keyboard entries write two placeholders, Value and Id, so both a display
        // value and an identifier can be stored on the same element.
        writer_Xml.WriteAttributeString("Name", "System Language");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteAttributeString("Value", "");
        writer_Xml.WriteAttributeString("Id", "");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "Unattended");
        writer_Xml.WriteAttributeString("Name", "System Keyboard");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteAttributeString("Value", "");
        writer_Xml.WriteAttributeString("Id", "");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "Unattended");
        // Text Size and the two Turn Off power entries return to the single-Value shape.
        writer_Xml.WriteAttributeString("Name", "Text Size (DPI)");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteAttributeString("Value", "");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "Unattended");
        writer_Xml.WriteAttributeString("Name", "Turn Off Computer Sleep");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteAttributeString("Value", "");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "Unattended");
        writer_Xml.WriteAttributeString("Name", "Turn Off Display");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteAttributeString("Value", "");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "Unattended");
        // The two WinSXS cleanup entries are separate switches, each with its own Selected flag
        // and no Value, so either one can be selected independently of the other.
        writer_Xml.WriteAttributeString("Name", "WinSXS DISM Cleanup");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "Unattended");
        writer_Xml.WriteAttributeString("Name", "WinSXS DISM Cleanup (ResetBase)");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "Unattended");
        // Work Group Name and the account entries that follow are single-Value entries written
        // with empty placeholders.
        writer_Xml.WriteAttributeString("Name", "Work Group Name");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteAttributeString("Value", "");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "Unattended");
        writer_Xml.WriteAttributeString("Name", "Administrator Account");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteAttributeString("Value", "");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "Unattended");
        // The password is written as an empty Value attribute, so the entry exists in the document
        // with no password text until something later sets the attribute.
        writer_Xml.WriteAttributeString("Name", "Administrator Password");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteAttributeString("Value", "");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "Unattended");
        // User Account Name carries a second placeholder, Group, next to Value; it is the only
        // Unattended entry with a Group attribute.
        writer_Xml.WriteAttributeString("Name", "User Account Name");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteAttributeString("Value", "");
        writer_Xml.WriteAttributeString("Group", "");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "Unattended");
        writer_Xml.WriteAttributeString("Name", "User Password");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteAttributeString("Value", "");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "Unattended");
        // Activate Autologon has a Value placeholder, while the Turn Off Password Expiration entry
        // after it is a switch with no Value.
        writer_Xml.WriteAttributeString("Name", "Activate Autologon");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteAttributeString("Value", "");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "Unattended");
        writer_Xml.WriteAttributeString("Name", "Turn Off Password Expiration");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteEndElement();
    }
        
    /// <summary>
    /// Writes 9 Presets entries, every one a switch with only Category, Name and Selected="false"
    /// and no Value. Their order in the output follows the order of the calls here.
    /// </summary>
    private void Composants_Presets()
    {
        // The first preset is written before the "Protect" entries, so it sits first among the
        // Presets elements in the output.
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "Presets");
        writer_Xml.WriteAttributeString("Name", "Automatic Removing Process");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "Presets");
        writer_Xml.WriteAttributeString("Name", "Protect Important Files");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "Presets");
        writer_Xml.WriteAttributeString("Name", "Protect ModernUI Apps");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "Presets");
        writer_Xml.WriteAttributeString("Name", "Protect MS Office");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "Presets");
        writer_Xml.WriteAttributeString("Name", "Protect Sysprep");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "Presets");
        writer_Xml.WriteAttributeString("Name", "Protect VirtualBox");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "Presets");
        writer_Xml.WriteAttributeString("Name", "Protect VMware Player and Workstation");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "Presets");
        writer_Xml.WriteAttributeString("Name", "Protect Windows Activation GUI");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteEndElement();
        writer_Xml.WriteStartElement("Element");
        writer_Xml.WriteAttributeString("Category", "Presets");
        writer_Xml.WriteAttributeString("Name", "Protect Windows Search");
        writer_Xml.WriteAttributeString("Selected", "false");
        writer_Xml.WriteEndElement();
    }

    /// <summary>
    /// Runs when the form is about to close. BGW is a string flag compared by value; only the exact
    /// text "1" blocks the close, and any other value, including null, lets the close go ahead.
    /// </summary>
    private void Form_Open_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (BGW == "1")
        {
            // Setting Cancel keeps the form open. The handler never sets Cancel back to false, so
            // when BGW is not "1" it leaves the event as it found it.
            e.Cancel = true;
        }
    }
        
    /// <summary>
    /// The attribute only changes which exceptions a catch block in this method can see; the method
    /// has a try/finally and no catch. MarshalAs U1 marks the bool parameter as a one-byte value.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // The disposing path runs on an explicit Dispose call. Here ReleaseResources runs first,
        // and the finally block makes sure base.Dispose(true) still runs if ReleaseResources
        // throws. The exception then continues to the caller after the base form has disposed.
        if (disposing)
        {
            try
            {
                // Runs before the base class tears the form down, so ReleaseResources can still
                // reach the form's members while it works.
                ReleaseResources();
            }
            finally
            {
                // Passes true through to the base form so that it disposes its own managed parts
                // on this path.
                base.Dispose(true);
            }
        }
        else
        {
            // On the finalizer path, ReleaseResources is skipped and only the base form's
            // non-managed cleanup runs, in line with the usual dispose pattern where only the
            // disposing path touches other managed objects.
            base.Dispose(false);
        }
    }
}
}
