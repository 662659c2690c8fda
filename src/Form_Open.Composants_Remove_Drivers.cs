/*
 * Writes a fixed catalogue of driver-removal options into the stream held by the form's writer_Xml
 * field, one empty element per option. Composants_Remove_Drivers takes no input and returns
 * nothing. It only appends, in a set order, elements named Element. Each carries the same three
 * attributes: Category, always "Remove - Drivers"; Name, a label grouped by a dash-separated
 * prefix; and Selected, always the text "false". It opens no document or parent element of its
 * own, so the caller must have the writer open and positioned inside the container these entries
 * belong to, and must close that container afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Diagnostics.Eventing.Reader;
using System.Security.Principal;
using System.Resources;

namespace BelraTro
{
    public partial class Form_Open : Form
    {
        /// <summary>
        /// Emits 108 sibling elements, one per option, with no loop or data table: each block is
        /// the same five calls with only the Name text changing. The entries land at whatever depth
        /// the writer is at when it is called, so calling it twice appends a second copy of every
        /// entry, and nothing here checks for duplicate names. If writer_Xml is null, the very
        /// first call throws before anything is written. To add an option, copy a whole block
        /// rather than part of one, so that every start call keeps its matching end call.
        /// </summary>
        private void Composants_Remove_Drivers()
        {

            // Each option starts a new element here. The attribute calls that follow belong to
            // this element only because they come after this start call and before the matching
            // end call, so that order must stay the same within every block.
            writer_Xml.WriteStartElement("Element");
            // Category is the same literal in every block of this method. Anything that matches on
            // category has to use this exact text, including the spaces around the dash and the
            // capital letters.
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            // Name is the only attribute that varies between blocks, so it is what tells one entry
            // from another. Labels are built as prefix, space-dash-space, item. For example,
            // "Display - AGP" splits on " - " into the group part "Display" and the item part
            // "AGP".
            writer_Xml.WriteAttributeString("Name", "Display - AGP");
            // Selected is written as the lowercase text "false", not as a typed value, and every
            // block uses that same text. As a result, every option in this category comes out
            // unselected in what is written.
            writer_Xml.WriteAttributeString("Selected", "false");
            // Closing the element here, with no child nodes written, keeps each option a
            // self-contained empty element. It also returns the writer to the parent level, so the
            // next block's start call creates a sibling rather than a child.
            writer_Xml.WriteEndElement();

            // The two file-system entries share the "File System" prefix and differ only in the
            // part after the dash. This is the same two-part shape as the display entry before
            // them.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "File System - ExFAT");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "File System - ReFS");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // This label has no group prefix, unlike its neighbours, so splitting its Name on " -
            // " gives a single part. The same holds for the two entries that end the method.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Floppy Disk");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // The two game entries share one prefix. The second carries a label with digits in it,
            // which is written as plain text like every other name; nothing here parses or
            // validates the label.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Game - Gameport");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Game - Xbox360 Controller");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Twelve entries from here through the "VMBus" entry share one prefix, each naming a
            // different component under it. They are written back to back, so they stay together
            // in document order.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Hyper-V - Controller");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Hyper-V - Dynamic Memory");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Hyper-V - Fibre Channel HBA");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Hyper-V - Generation Counter");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Hyper-V - Graphic Card");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Hyper-V - Guest");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Hyper-V - Input");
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
            writer_Xml.WriteAttributeString("Name", "Hyper-V - PCI Bus");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Hyper-V - Storage");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Hyper-V - VMBus");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Network entries use a three-part label, "Network - kind - item", so the middle part
            // forms a subgroup. For example, "Network - Ethernet - Virtual" splits into Network,
            // Ethernet and Virtual, and the Ethernet subgroup runs from this entry to that one.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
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

            // This entry closes the wired subgroup. The wireless subgroup further down ends with
            // an entry that has the same last part, so only the middle part tells those two names
            // apart.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Network - Ethernet - Virtual");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // The middle part changes to "ISDN" for these two entries, then to "Wireless". All
            // three network subgroups therefore sit in one unbroken run under the shared first
            // part.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Network - ISDN - IBM");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Network - ISDN - Microsoft");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Wireless entries reuse several last parts already seen in the wired subgroup.
            // Because the full Name string still differs in its middle part, each entry remains
            // distinct even though the last parts repeat.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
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

            // Printer entries return to the two-part label, prefix then maker, and run for
            // eighteen entries through the "XPS" entry. Ten of the makers listed here appear again
            // under the "Scanner" prefix; the shared maker part does not merge them, because the
            // whole Name differs.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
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
            writer_Xml.WriteAttributeString("Name", "Printer - East Kodak Corporation");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Printer - Epson");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Not every second part in the printer run is a maker. This entry and the "XPS" entry
            // name something else, yet they use the same prefix and are written exactly the same
            // way.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Printer - Fax");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Printer - Fuji Xerox");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Multi-word parts keep their inner spaces, as here. Only the " - " sequence separates
            // levels, so a space inside the second part does not create a new level: this label
            // still splits into exactly two parts.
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
            writer_Xml.WriteAttributeString("Name", "Printer - XPS");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Two entries share the "Processor" prefix. Like every other block, they are written
            // unselected and carry no attribute beyond the three shared ones.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Processor - AMD");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Processor - Intel Atom");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Scanner entries repeat ten of the printer makers under a different prefix, from this
            // entry through the one labelled "Xerox". Each keeps the same two-part shape.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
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


            // The scanner run continues after the wider blank gap. The gap has no effect on the
            // output, and element order stays exactly as written.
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

            // This is the only entry with its prefix, written between the scanner and storage
            // runs. It forms a group of one.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Serial Pen - Wacom");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Storage entries put the controller kind after the maker in the second part, such as
            // "RAID Controller", "SAS Controller" or "SCSI Controller". One maker can therefore
            // appear several times; these three consecutive entries share the maker word and
            // differ only in that suffix.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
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

            // Case is kept exactly as typed. This entry writes "Sata" while a later storage entry
            // writes "SATA", and the two texts differ under any case-sensitive comparison.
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

            // This storage entry has only a maker as its second part, with no controller kind
            // after it, unlike the entries around it. Splitting still gives two parts.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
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

            // Four consecutive entries share this maker word, each with a different controller
            // kind after it. This is the largest such cluster in the storage run.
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

            // Nothing here limits name length. This label, the longest in the method, is written
            // the same way as the short ones, with its spaces and the word "and" kept as part of
            // the value.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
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
            writer_Xml.WriteAttributeString("Name", "Storage - Smart Array SAS and SATA Controller");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // The last three storage entries share one maker word and differ only in the
            // controller kind, the same clustering seen earlier in the run.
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

            // The "Support" prefix covers sixteen entries, from this one to the tape-drive entry.
            // Each names a feature or bus rather than a device maker.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Support - Bluetooth");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // These three boot entries add a third level under "Support - Boot", the same
            // three-part shape as the network entries. For example, "Support - Boot - PXE" splits
            // into Support, Boot and PXE.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Support - Boot - EFI and UEFI");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Support - Boot - PCAT");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Support - Boot - PXE");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Support - Firewire (IEEE1394)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Support - HD-Audio");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Order within the support run is as written, not sorted: "ISA" comes before "IEEE
            // 1667" and "iSCSI". Anything that relies on document order sees this sequence rather
            // than an alphabetical one.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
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
            writer_Xml.WriteAttributeString("Name", "Support - iSCSI");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Support - Modem");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // "PC Card" and the "Pcmcia" entry after it are separate elements with different Name
            // text. Each gets its own Selected attribute, written as "false" like the rest.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "Support - PC Card");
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
            writer_Xml.WriteAttributeString("Name", "Support - Tape Drive");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // The two final entries, like the floppy entry, have no group prefix, so splitting on
            // " - " yields a single part. They follow the support run directly.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "USB Audio");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // This is the last element of the method. After its end call, every start has been
            // matched, so the writer is back at the level it had on entry, with the parent still
            // open for the caller to close or to extend.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Drivers");
            writer_Xml.WriteAttributeString("Name", "USB Video");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
        }
    }
}
