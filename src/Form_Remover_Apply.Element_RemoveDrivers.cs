/*
 * Sends one driver-removal choice read from XML to its handler. The method reads the text of the
 * second attribute of the list node at index i and compares it with a fixed set of category
 * labels. Each label is tied to one RemoveDrivers_ method of this form class. The index i and the
 * node list Xml_Temp_BelraTro_List are class members shared with the rest of the form, so whatever
 * walks the list has to set i before each call. Text that matches no label falls through every
 * test, and the call does nothing.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using System.DirectoryServices;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// The attribute is found by position, not by name, so the label must be the second
        /// attribute of its element in document order; adding or reordering attributes in the
        /// source XML changes which text is read. If i is past the end of the list, Item returns
        /// null. If the node is not an element, its Attributes is null. If it has fewer than two
        /// attributes, Item(1) returns null. In each of these cases the chained InnerText access
        /// throws NullReferenceException, and this method does not catch it.
        /// </summary>
        void Element_RemoveDrivers()
        {
            // Matching uses C# string equality, which is ordinal and case-sensitive and does not
            // trim. For a node whose label text is "Display - AGP" this branch runs, but "display
            // - AGP", or "Display - AGP " with a trailing space, matches nothing. Each test reads
            // the node again through i, so every test sees the value i holds at that moment.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Display - AGP")
            {
                RemoveDrivers_DisplayAGP();
            }
            // The labels are all distinct and the tests are separate ifs, so for a given text only
            // the one matching branch runs. This holds as long as the handler it calls leaves i
            // and the node's attribute unchanged; if a handler changed them, later tests would
            // compare against the new text.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "File System - ExFAT")
            {
                RemoveDrivers_FileSystemExFAT();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "File System - ReFS")
            {
                RemoveDrivers_FileSystemReFS();
            }
            // Some labels, such as this one and the two USB labels at the end, have no category
            // prefix before a dash, so the XML must hold the bare text exactly as written here.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Floppy Disk")
            {
                RemoveDrivers_FloppyDisk();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Game - Gameport")
            {
                RemoveDrivers_GameGameport();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Game - Xbox360 Controller")
            {
                RemoveDrivers_GameXbox360Controller();
            }
            // The Hyper-V labels run from here through the VMBus test, and each maps to its own
            // handler. Removing only "Hyper-V - Network" therefore takes a node with that exact
            // text; there is no shared Hyper-V entry that reaches all of them.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Hyper-V - Controller")
            {
                RemoveDrivers_HyperVController();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Hyper-V - Dynamic Memory")
            {
                RemoveDrivers_HyperVDynamicMemory();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Hyper-V - Fibre Channel HBA")
            {
                RemoveDrivers_HyperVFibreChannelHBA();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Hyper-V - Generation Counter")
            {
                RemoveDrivers_HyperVGenerationCounter();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Hyper-V - Graphic Card")
            {
                RemoveDrivers_HyperVGraphicCard();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Hyper-V - Guest")
            {
                RemoveDrivers_HyperVGuest();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Hyper-V - Input")
            {
                RemoveDrivers_HyperVInput();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Hyper-V - Keyboard")
            {
                RemoveDrivers_HyperVKeyboard();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Hyper-V - Network")
            {
                RemoveDrivers_HyperVNetwork();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Hyper-V - PCI Bus")
            {
                RemoveDrivers_HyperVPCIBus();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Hyper-V - Storage")
            {
                RemoveDrivers_HyperVStorage();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Hyper-V - VMBus")
            {
                RemoveDrivers_HyperVVMBus();
            }
            // Network labels have three parts, type and then vendor, as in "Network - Ethernet -
            // Realtek". The same vendor can appear under both Ethernet and Wireless, and the two
            // labels reach different handlers, so the middle part decides which one runs.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Network - Ethernet - ASIX")
            {
                RemoveDrivers_NetworkEthernetASIX();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Network - Ethernet - Atheros")
            {
                RemoveDrivers_NetworkEthernetAtheros();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Network - Ethernet - Broadcom")
            {
                RemoveDrivers_NetworkEthernetBroadcom();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Network - Ethernet - Emulex")
            {
                RemoveDrivers_NetworkEthernetEmulex();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Network - Ethernet - Intel")
            {
                RemoveDrivers_NetworkEthernetIntel();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Network - Ethernet - JMicron")
            {
                RemoveDrivers_NetworkEthernetJMicron();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Network - Ethernet - Marvell Yukon")
            {
                RemoveDrivers_NetworkEthernetMarvellYukon();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Network - Ethernet - NVIDIA")
            {
                RemoveDrivers_NetworkEthernetNVIDIA();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Network - Ethernet - Realtek")
            {
                RemoveDrivers_NetworkEthernetRealtek();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Network - Ethernet - SIS")
            {
                RemoveDrivers_NetworkEthernetSIS();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Network - Ethernet - VIA")
            {
                RemoveDrivers_NetworkEthernetVIA();
            }
            // The Virtual entries under Ethernet and under Wireless are separate keys too:
            // "Network - Ethernet - Virtual" calls only RemoveDrivers_NetworkEthernetVirtual,
            // never the wireless handler.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Network - Ethernet - Virtual")
            {
                RemoveDrivers_NetworkEthernetVirtual();
            }
            // ISDN labels keep the same three-part form with the vendor last, so "Network - ISDN -
            // IBM" and "Network - ISDN - Microsoft" each reach only their own handler.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Network - ISDN - IBM")
            {
                RemoveDrivers_NetworkISDNIBM();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Network - ISDN - Microsoft")
            {
                RemoveDrivers_NetworkISDNMicrosoft();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Network - Wireless - Atheros")
            {
                RemoveDrivers_NetworkWirelessAtheros();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Network - Wireless - Broadcom")
            {
                RemoveDrivers_NetworkWirelessBroadcom();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Network - Wireless - Intel")
            {
                RemoveDrivers_NetworkWirelessIntel();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Network - Wireless - Marvell")
            {
                RemoveDrivers_NetworkWirelessMarvell();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Network - Wireless - Ralink")
            {
                RemoveDrivers_NetworkWirelessRalink();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Network - Wireless - Realtek")
            {
                RemoveDrivers_NetworkWirelessRealtek();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Network - Wireless - Virtual")
            {
                RemoveDrivers_NetworkWirelessVirtual();
            }
            // Printer labels come first and Scanner labels later. A vendor present in both, such
            // as "Printer - Canon" and "Scanner - Canon", maps to two separate handlers, so the
            // category word before the dash is part of the key.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Printer - Brother")
            {
                RemoveDrivers_PrinterBrother();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Printer - Canon")
            {
                RemoveDrivers_PrinterCanon();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Printer - Dell")
            {
                RemoveDrivers_PrinterDell();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Printer - East Kodak Corporation")
            {
                RemoveDrivers_PrinterEastKodakCorporation();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Printer - Epson")
            {
                RemoveDrivers_PrinterEpson();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Printer - Fax")
            {
                RemoveDrivers_PrinterFax();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Printer - Fuji Xerox")
            {
                RemoveDrivers_PrinterFujiXerox();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Printer - Hewlett Packard")
            {
                RemoveDrivers_PrinterHewlettPackard();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Printer - Konica Minolta")
            {
                RemoveDrivers_PrinterKonicaMinolta();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Printer - Kyocera")
            {
                RemoveDrivers_PrinterKyocera();
            }
            // Handler names do not always copy the label: "Printer - Lexmark International" calls
            // RemoveDrivers_PrinterLexmark. To trace a label to its handler, search for the quoted
            // text rather than building a method name from it.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Printer - Lexmark International")
            {
                RemoveDrivers_PrinterLexmark();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Printer - NEC")
            {
                RemoveDrivers_PrinterNEC();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Printer - OKI")
            {
                RemoveDrivers_PrinterOKI();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Printer - Ricoh")
            {
                RemoveDrivers_PrinterRicoh();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Printer - Samsung")
            {
                RemoveDrivers_PrinterSamsung();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Printer - Toshiba")
            {
                RemoveDrivers_PrinterToshiba();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Printer - Xerox")
            {
                RemoveDrivers_PrinterXerox();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Printer - XPS")
            {
                RemoveDrivers_PrinterXPS();
            }
            // Only two processor labels are tested, so any other processor text in the XML falls
            // through every test with no effect.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Processor - AMD")
            {
                RemoveDrivers_ProcessorAMD();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Processor - Intel Atom")
            {
                RemoveDrivers_ProcessorIntelAtom();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Scanner - Brother")
            {
                RemoveDrivers_ScannerBrother();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Scanner - Canon")
            {
                RemoveDrivers_ScannerCanon();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Scanner - Dell")
            {
                RemoveDrivers_ScannerDell();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Scanner - East Kodak Corporation")
            {
                RemoveDrivers_ScannerEastKodakCorporation();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Scanner - Epson")
            {
                RemoveDrivers_ScannerEpson();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Scanner - Hewlett Packard")
            {
                RemoveDrivers_ScannerHewlettPackard();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Scanner - Kyocera")
            {
                RemoveDrivers_ScannerKyocera();
            }
            // The scanner Lexmark label also ends in "International", while its handler uses the
            // same shortened name as the printer one.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Scanner - Lexmark International")
            {
                RemoveDrivers_ScannerLexmark();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Scanner - Samsung")
            {
                RemoveDrivers_ScannerSamsung();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Scanner - Xerox")
            {
                RemoveDrivers_ScannerXerox();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Serial Pen - Wacom")
            {
                RemoveDrivers_SerialPenWacom();
            }
            // Storage labels tell apart several controller kinds for one vendor, such as Adaptec
            // RAID, SAS and SCSI. Each kind reaches its own handler, so "Storage - Adaptec SAS
            // Controller" runs only RemoveDrivers_StorageAdaptecSASController.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Storage - Adaptec RAID Controller")
            {
                RemoveDrivers_StorageAdaptecRAIDController();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Storage - Adaptec SAS Controller")
            {
                RemoveDrivers_StorageAdaptecSASController();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Storage - Adaptec SCSI Controller")
            {
                RemoveDrivers_StorageAdaptecSCSIController();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Storage - AMD RAID Controller")
            {
                RemoveDrivers_StorageAMDRAIDController();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Storage - AMD Sata Controller")
            {
                RemoveDrivers_StorageAMDSataController();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Storage - IBM RAID Controller")
            {
                RemoveDrivers_StorageIBMRAIDController();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Storage - ICP RAID Controller")
            {
                RemoveDrivers_StorageICPRAIDController();
            }
            // Unlike its neighbours, this storage label names no controller kind, so the XML text
            // must end right after "Intel" to match.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Storage - Intel")
            {
                RemoveDrivers_StorageIntel();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Storage - LSI RAID Controller")
            {
                RemoveDrivers_StorageLSIRAIDController();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Storage - LSI SAS Controller")
            {
                RemoveDrivers_StorageLSISASController();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Storage - LSI SCSI Controller")
            {
                RemoveDrivers_StorageLSISCSIController();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Storage - LSI Solid State Controller")
            {
                RemoveDrivers_StorageLSISolidStateController();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Storage - Nvidia RAID Controller")
            {
                RemoveDrivers_StorageNvidiaRAIDController();
            }
            // This is the longest label. Its words, including the lower-case "and", must match
            // exactly; the handler name drops the spaces and dashes but keeps "and" in lower case.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Storage - Promise SuperTrak SAS and SATA RAID Controller")
            {
                RemoveDrivers_StoragePromiseSuperTrakSASandSATARAIDController();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Storage - SIS RAID Controller")
            {
                RemoveDrivers_StorageSISRAIDController();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Storage - SIS SATA Controller")
            {
                RemoveDrivers_StorageSISSATAController();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Storage - Smart Array SAS and SATA Controller")
            {
                RemoveDrivers_StorageSmartArraySASandSATAController();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Storage - VIA IDE Controller")
            {
                RemoveDrivers_StorageVIAIDEController();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Storage - VIA RAID Controller")
            {
                RemoveDrivers_StorageVIARAIDController();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Storage - VIA StorX RAID Controller")
            {
                RemoveDrivers_StorageVIAStorXRAIDController();
            }
            // Support labels put the category first, but several handlers put it last. For
            // example, "Support - Bluetooth" calls RemoveDrivers_BluetoothSupport, while "Support
            // - PC Card" calls RemoveDrivers_SupportPCCard, so the label text is the only reliable
            // key.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Support - Bluetooth")
            {
                RemoveDrivers_BluetoothSupport();
            }
            // Boot labels have three parts, but their handlers do not name them the same way: this
            // one drops "Boot" in RemoveDrivers_EFIandUEFISupport, while the PCAT and PXE handlers
            // keep it.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Support - Boot - EFI and UEFI")
            {
                RemoveDrivers_EFIandUEFISupport();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Support - Boot - PCAT")
            {
                RemoveDrivers_BootPCATSupport();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Support - Boot - PXE")
            {
                RemoveDrivers_BootPXESupport();
            }
            // The parentheses are part of the key, so "Support - Firewire" without "(IEEE1394)"
            // matches nothing.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Support - Firewire (IEEE1394)")
            {
                RemoveDrivers_FirewireIEEE1394();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Support - HD-Audio")
            {
                RemoveDrivers_HDAudioSupport();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Support - IEEE 1667")
            {
                RemoveDrivers_IEEE1667Support();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Support - ISA")
            {
                RemoveDrivers_ISASupport();
            }
            // The lower-case i in "iSCSI" must appear as written, since the comparison is
            // case-sensitive; "Support - ISCSI" would not reach this handler.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Support - iSCSI")
            {
                RemoveDrivers_iSCSISupport();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Support - Modem")
            {
                RemoveDrivers_ModemSupport();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Support - PC Card")
            {
                RemoveDrivers_SupportPCCard();
            }
            // "Support - PC Card" and "Support - Pcmcia" are separate keys with separate handlers,
            // and selecting one does not trigger the other.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Support - Pcmcia")
            {
                RemoveDrivers_PcmciaSupport();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Support - Ram Disk")
            {
                RemoveDrivers_RamDiskSupport();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Support - SCSI")
            {
                RemoveDrivers_SCSISupport();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Support - SmartCard")
            {
                RemoveDrivers_SmartCardSupport();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Support - Tape Drive")
            {
                RemoveDrivers_TapeDriveSupport();
            }
            // The two USB labels end the chain. A node whose text matches none of the labels above
            // leaves this method without any handler having run, and with no error or message.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "USB Audio")
            {
                RemoveDrivers_USBAudio();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "USB Video")
            {
                RemoveDrivers_USBVideo();
            }
        }
    }
}
