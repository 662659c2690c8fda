/*
 * Writes a fixed catalogue of 88 driver-removal choices into the XML output held by the form's
 * shared writer_Xml field, one empty "Element" per choice. Each element carries the category
 * "Remove - Drivers", a display name and a "Selected" flag set to "false". The method writes only
 * sibling elements and never starts or ends the document or any enclosing element. The caller must
 * therefore have the writer open and positioned inside a parent element before calling it, and
 * must close that parent afterward. Nothing is read or returned; the only effect is text appended
 * to the writer, in the exact order the blocks appear here.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO;

namespace BelraTro
{
    public partial class Form_Open : Form
    {
        #region Méthodes
        /// <summary>
        /// Builds its output from straight-line calls with no loop or data table, so adding,
        /// removing or renaming a choice means editing one six-line block. Each block must keep the
        /// sequence WriteStartElement, three WriteAttributeString calls, then WriteEndElement.
        /// Attributes can only be written while the element's start tag is still open. An
        /// unbalanced start or end would leave the writer's element nesting off by one for
        /// everything the caller writes after this method returns.
        /// </summary>
        private void Composants_Remove_Drivers()
        {
            // This is the first of 88 blocks. Each block writes its attributes in the same order,
            // Category then Name then Selected, so every serialized start tag lists them
            // identically. A reader that looks attributes up by name does not depend on that
            // order, but a plain text comparison of two output files would.
            writer_Xml.WriteStartElement("Element");
            // The category text is repeated verbatim in all 88 blocks rather than held in one
            // place. A change to it has to be made in every block, or the entries would split into
            // two differently named categories.
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            // Names follow a "Group - Item" pattern, where the separator is the three characters
            // space, dash, space. Some names add a third level, such as the network entries
            // further down.
            writer_Xml.WriteAttributeString("Name", "Display - AGP");
            // Selected is written as the string "false", not as a bool, so the attribute text is
            // exactly that lowercase word; bool.Parse and XmlConvert.ToBoolean both read it back
            // as false. Every entry written by this method starts unselected.
            writer_Xml.WriteAttributeString("Selected", "false");
            // Nothing is written between the start and the end of the element. For that reason an
            // XmlWriter closes it in the self-closing form, with the three attributes and no child
            // content.
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            // The two File System entries share their group prefix and differ only after the
            // separator.
            writer_Xml.WriteAttributeString("Name", "File System - ExFAT");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "File System - ReFS");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            // Floppy Disk has no " - " separator, unlike its neighbours, so its Name carries no
            // group prefix. In the output it sits between the File System and Game entries because
            // of where this block is placed.
            writer_Xml.WriteAttributeString("Name", "Floppy Disk");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            // The two Game entries share a prefix. Since Category and Selected are identical for
            // all 88 entries, the Name value is the only attribute that tells any two entries
            // apart.
            writer_Xml.WriteAttributeString("Name", "Game - Gameport");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Game - Xbox360 Controller");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            // The four Hyper-V entries begin with a group word that contains a hyphen of its own.
            // "Hyper-V - Network", for example, has two dashes, and only the one with a space on
            // each side is part of the " - " separator.
            writer_Xml.WriteAttributeString("Name", "Hyper-V - Controller");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Hyper-V - Graphic Card");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Hyper-V - Keyboard");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Hyper-V - Network");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            // Twelve Ethernet entries by vendor follow, running from ASIX through Virtual. These
            // three-level names differ from the wireless ones only in their middle segment. That
            // keeps, for example, "Network - Ethernet - Intel" and "Network - Wireless - Intel"
            // distinct even though they share group and vendor words.
            writer_Xml.WriteAttributeString("Name", "Network - Ethernet - ASIX");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Network - Ethernet - Atheros");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Network - Ethernet - Broadcom");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Network - Ethernet - Emulex");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Network - Ethernet - Intel");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Network - Ethernet - JMicron");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            // Vendor parts may contain spaces, as here. The Name is written as one attribute
            // value, so the number of words after the last separator does not matter to the
            // writer.
            writer_Xml.WriteAttributeString("Name", "Network - Ethernet - Marvell Yukon");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Network - Ethernet - NVIDIA");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Network - Ethernet - Realtek");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Network - Ethernet - SIS");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Network - Ethernet - VIA");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            // "Virtual" closes the Ethernet list, and a Wireless entry with the same last word
            // appears below. The full three-level strings still differ in their middle segment.
            writer_Xml.WriteAttributeString("Name", "Network - Ethernet - Virtual");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            // Seven wireless entries follow, from Atheros through Virtual. Atheros, Broadcom,
            // Intel and Realtek also appear under Ethernet, so a match on the vendor word alone
            // would find two entries, while a match on the full Name finds one.
            writer_Xml.WriteAttributeString("Name", "Network - Wireless - Atheros");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Network - Wireless - Broadcom");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Network - Wireless - Intel");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Network - Wireless - Marvell");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Network - Wireless - Ralink");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Network - Wireless - Realtek");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Network - Wireless - Virtual");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            // Sixteen printer entries follow. Vendor suffixes such as Brother, Canon, Dell, Epson
            // and Xerox reappear under the Scanner group. The full Name strings still differ, so a
            // lookup keyed on the whole Name stays unambiguous, while one keyed only on the vendor
            // part would not.
            writer_Xml.WriteAttributeString("Name", "Printer - Brother");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Printer - Canon");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Printer - Dell");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            // Spaces inside attribute values are written as they are. An XmlWriter escapes only
            // characters such as the ampersand, the less-than sign and the quote character in
            // attribute values, and no Name in this method contains them.
            writer_Xml.WriteAttributeString("Name", "Printer - East Kodak Corporation");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Printer - Epson");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Printer - Fuji Xerox");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Printer - Hewlett Packard");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Printer - Konica Minolta");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Printer - Kyocera");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Printer - Lexmark International");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            // Short vendor names like this one need no special handling. Each Name is written as
            // one attribute value whatever its length or case.
            writer_Xml.WriteAttributeString("Name", "Printer - NEC");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Printer - OKI");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Printer - Ricoh");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Printer - Samsung");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Printer - Toshiba");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Printer - Xerox");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            // Two processor entries follow. They end the hardware-component groups that come
            // before the Scanner list.
            writer_Xml.WriteAttributeString("Name", "Processor - AMD");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Processor - Intel Atom");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            // Ten scanner entries follow, from Brother through Xerox. Their vendor words overlap
            // the Printer list, but the "Scanner - " prefix makes each full Name unique across
            // this method.
            writer_Xml.WriteAttributeString("Name", "Scanner - Brother");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Scanner - Canon");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Scanner - Dell");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Scanner - East Kodak Corporation");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Scanner - Epson");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Scanner - Hewlett Packard");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Scanner - Kyocera");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Scanner - Lexmark International");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Scanner - Samsung");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Scanner - Xerox");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            // Nineteen storage entries follow. Several differ only in their last words, for
            // example the Adaptec RAID, SAS and SCSI controllers and the LSI RAID, SAS, SCSI and
            // Solid State controllers. Any renamed block produces a Name that no longer equals the
            // old string, so the exact characters must be kept.
            writer_Xml.WriteAttributeString("Name", "Storage - Adaptec RAID Controller");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Storage - Adaptec SAS Controller");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Storage - Adaptec SCSI Controller");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Storage - AMD RAID Controller");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Storage - AMD Sata Controller");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Storage - IBM RAID Controller");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Storage - ICP RAID Controller");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            // This storage entry has no "Controller" suffix, unlike most of its neighbours. The
            // writer treats it like any other Name string.
            writer_Xml.WriteAttributeString("Name", "Storage - Intel");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Storage - LSI RAID Controller");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Storage - LSI SAS Controller");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Storage - LSI SCSI Controller");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Storage - LSI Solid State Controller");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Storage - Nvidia RAID Controller");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            // At 56 characters, this is the longest Name in the method. XML sets no length limit
            // on attribute values, and the words "and" and "SATA" need no escaping.
            writer_Xml.WriteAttributeString("Name", "Storage - Promise SuperTrak SAS and SATA RAID Controller");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Storage - SIS RAID Controller");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Storage - SIS SATA Controller");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Storage - VIA IDE Controller");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Storage - VIA RAID Controller");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Storage - VIA StorX RAID Controller");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            // Eleven support entries follow, from Bluetooth through SmartCard. They share the
            // group word "Support" and are told apart only by what follows the separator.
            writer_Xml.WriteAttributeString("Name", "Support - Bluetooth");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Support - EFI and UEFI");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            // Parentheses are ordinary characters inside an XML attribute value, so this Name is
            // written unchanged.
            writer_Xml.WriteAttributeString("Name", "Support - Firewire (IEEE1394)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            // The output order is the block order, not a sorted order. "Support - ISA" is written
            // before "Support - IEEE 1667", so anything that lists entries in file order shows
            // them that way round.
            writer_Xml.WriteAttributeString("Name", "Support - ISA");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Support - IEEE 1667");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            // The lowercase first letter is kept as written. An ordinal, case-sensitive comparison
            // would treat this Name as different from the same text with a capital first letter.
            writer_Xml.WriteAttributeString("Name", "Support - iSCSI");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Support - Modem");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Support - Pcmcia");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Support - Ram Disk");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Support - SCSI");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Support - SmartCard");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            // This is the last entry and, with Floppy Disk, one of two Names with no group prefix.
            // After the WriteEndElement below, the writer is back at the nesting depth it had when
            // the method was called, so the caller can close its own parent element next.
            writer_Xml.WriteAttributeString("Name", "USB Video");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
        }
        #endregion
    }
}
