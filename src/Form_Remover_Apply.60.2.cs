/*
 * Sends one entry of the removal list to the driver-removal routine that matches it. The shared
 * index i picks the entry in Xml_Temp_BelraTro_List. That entry's category text is compared
 * against a fixed set of quoted labels. A match calls a parameterless RemoveDrivers_ method
 * declared elsewhere on the same partial form class. Nothing is returned, so every effect of a
 * match happens inside the routine that was called.
 */
using System.Windows.Forms;
using System.IO;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region Element 3

        /// <summary>
        /// Runs the one driver-removal routine whose label equals the category of entry i in
        /// Xml_Temp_BelraTro_List. Entry i must already be set by the caller. The category is
        /// read from the second attribute by position, not by name, so reordering attributes in the
        /// list file changes what is matched. An entry with fewer than two attributes leaves
        /// nothing to read here. A category that matches no label removes nothing and reports
        /// nothing.
        /// </summary>
        void Element_RemoveDrivers()
        {
            // These are independent if statements, not an else-if chain, so every label is
            // compared on each call, even after a match. For an entry whose category is "Network -
            // Ethernet - Intel", the tests before that label fail, its routine runs, and all later
            // tests are still evaluated and fail. Each test reads Item(i) afresh, so just one
            // routine runs only while the called routines leave i and the entry unchanged.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Display - AGP")
            {
                // The routine takes no arguments, so any data it uses about this entry comes from
                // the form's shared state rather than from a parameter.
                RemoveDrivers_DisplayAGP();
            }

            // Comparison uses C# string equality, which is ordinal, case-sensitive and
            // whole-string. So "file system - exfat", or the label with a trailing space, matches
            // nothing. Labels must also stay distinct: a duplicated text would make two routines
            // run for one entry.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "File System - ExFAT")
            {
                RemoveDrivers_FileSystemExFAT();
            }

            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "File System - ReFS")
            {
                RemoveDrivers_FileSystemReFS();
            }

            // This label and the final video label have no group prefix and no " - " separator,
            // unlike the rest. List entries must use the bare text to reach these two routines.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Floppy Disk")
            {
                RemoveDrivers_FloppyDisk();
            }

            // The second game label joins its product number to the name with no space. That exact
            // spacing must appear in the list file for the routine to run.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Game - Gameport")
            {
                RemoveDrivers_GameGameport();
            }

            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Game - Xbox360 Controller")
            {
                RemoveDrivers_GameXbox360Controller();
            }

            // These four labels share one prefix and differ only after the second dash. Each
            // selects its own routine, so an entry must name the single device class it targets;
            // the prefix alone matches nothing.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Hyper-V - Controller")
            {
                RemoveDrivers_HyperVController();
            }

            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Hyper-V - Graphic Card")
            {
                RemoveDrivers_HyperVGraphicCard();
            }

            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Hyper-V - Keyboard")
            {
                RemoveDrivers_HyperVKeyboard();
            }

            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Hyper-V - Network")
            {
                RemoveDrivers_HyperVNetwork();
            }

            // Network labels have three parts (type, medium, vendor) separated by " - " with
            // single spaces. An entry written with two parts or different spacing matches none of
            // them.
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

            // The ethernet and wireless "Virtual" labels differ only in the middle part. The
            // medium word therefore decides which of the two routines runs.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Network - Ethernet - Virtual")
            {
                RemoveDrivers_NetworkEthernetVirtual();
            }

            // The wireless labels repeat several vendor names from the ethernet block. The middle
            // part keeps them apart, so the same vendor has separate routines per medium, and one
            // entry reaches only one of them.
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

            // Printer labels carry the vendor name as it is written in the list file. For most of
            // these the routine name is simply the label with spaces and dashes removed.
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

            // This label ends with a word that its routine name drops. The routine name cannot be
            // used to rebuild the label text; only the quoted string is matched.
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

            // The two processor labels each name one vendor line. An entry naming a processor
            // family not listed here falls through every test.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Processor - AMD")
            {
                RemoveDrivers_ProcessorAMD();
            }

            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Processor - Intel Atom")
            {
                RemoveDrivers_ProcessorIntelAtom();
            }

            // Scanner labels reuse many printer vendor names under a different first part. An
            // entry must say "Scanner" or "Printer" to choose between the two routines for the
            // same vendor.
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

            // Storage labels give a vendor followed by a controller kind. Some vendors have
            // several kinds, such as RAID, SAS and SCSI, each with its own routine, so one entry
            // removes only one controller kind.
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

            // This label writes "Sata" while a later storage label writes "SATA". Because the
            // match is case-sensitive, each list entry must copy the capitalisation of its own
            // label.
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

            // Unlike its neighbours, this storage label has a vendor but no controller kind. An
            // entry adding a kind after the vendor would not match it.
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

            // This is the longest label and contains a lowercase "and" inside it. The whole text,
            // including that word, must match exactly.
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

            // Support labels put the feature after the prefix, while most of their routine names
            // put "Support" after the feature. Search by the quoted string, not by routine name,
            // when tracing an entry.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Support - Bluetooth")
            {
                RemoveDrivers_BluetoothSupport();
            }

            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Support - EFI and UEFI")
            {
                RemoveDrivers_EFIandUEFISupport();
            }

            // The parentheses and the missing space before the number are part of the text being
            // compared. An entry written with a space or without brackets matches nothing.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Support - Firewire (IEEE1394)")
            {
                RemoveDrivers_FirewireIEEE1394();
            }

            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Support - IEEE 1667")
            {
                RemoveDrivers_IEEE1667Support();
            }

            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Support - ISA")
            {
                RemoveDrivers_ISASupport();
            }

            // This label and the later "Support - SCSI" label are distinct strings. Whole-string
            // equality means neither matches the other's entries, even though one name contains
            // the other.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Support - iSCSI")
            {
                RemoveDrivers_iSCSISupport();
            }

            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Support - Modem")
            {
                RemoveDrivers_ModemSupport();
            }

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

            // This is the last label checked. A new category needs its own test with the exact
            // text, added alongside these. The order of the tests does not change which routine
            // runs while every label stays distinct.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "USB Video")
            {
                RemoveDrivers_USBVideo();
            }
        }

        #endregion Element 3
    }
}
