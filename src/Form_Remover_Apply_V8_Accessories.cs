/*
 * Deletes the files, folders, component manifests, registry keys and registry values of several
 * Windows accessories: the address book and contacts handlers, the migration wizard, and the two
 * optional-features programs. Each method runs a fixed script. It writes a target into the shared
 * fields component_Removed and, for some helpers, folder_Removed, then calls a cleanup helper that
 * reads those fields, so each assignment must stay directly before its call. Most targets appear
 * twice, once for the native 64-bit location and once for its 32-bit counterpart (SysWOW64,
 * Program Files (x86), Wow6432Node). An exception at any step ends that method's script and goes
 * to RemoverApply_Error, and completion is then reported through bGW_RemoverApply with totalCompo.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.DirectoryServices;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Removes the address book and contacts feature in a fixed order. First come its files
        /// under System32, SysWOW64, Program Files and Common Files, including one localized
        /// resource. Next come the registry keys for its file types, classes, folder types and COM
        /// classes. Last is the single RegisteredApplications value that names the feature.
        /// </summary>
        private void RemoveAccessories_WindowsContacts()
        {
            // Declared outside the try so the catch block can fill them. Both exist only for the
            // duration of this call.
            Exception exc = null;
            string errorMachine = "";

            // Every step sits inside one try, so an exception from any helper skips all later
            // steps of this method. Steps that already ran are not undone.
            try
            {
                //-------------------------------
                component_Removed = "windows-wab";
                // The path below is built from component_Removed, so this assignment must come
                // first. For this step the path becomes
                // Windows\System32\migwiz\dlmanifests\Microsoft-Windows-WAB-DL.man.
                component_Removed = "Microsoft-Windows-WAB-DL.man";
                // folder_Removed holds a path without a drive letter and ends in the file name
                // itself. Files_Cleanup gets the target only through this field, so every
                // assignment has to precede its call.
                folder_Removed = ("Windows\\System32\\migwiz\\dlmanifests\\" + component_Removed) + "";
                Files_Cleanup();
                // Same manifest under SysWOW64, the 32-bit system directory on 64-bit Windows. If
                // that folder does not exist, the outcome depends on how Files_Cleanup treats a
                // missing path.
                folder_Removed = ("Windows\\SysWOW64\\migwiz\\dlmanifests\\" + component_Removed) + "";
                Files_Cleanup();

                //-------------------------------
                component_Removed = "wab.exe";
                // Each program file is targeted under both Program Files and Program Files (x86),
                // so the 64-bit and 32-bit installs are both covered whichever one is present.
                folder_Removed = ("Program Files\\Windows Mail\\" + component_Removed) + "";
                Files_Cleanup();
                folder_Removed = ("Program Files (x86)\\Windows Mail\\" + component_Removed) + "";
                Files_Cleanup();

                //-------------------------------
                component_Removed = "wabfind.dll";
                folder_Removed = ("Program Files\\Windows Mail\\" + component_Removed) + "";
                Files_Cleanup();
                folder_Removed = ("Program Files (x86)\\Windows Mail\\" + component_Removed) + "";
                Files_Cleanup();

                //-------------------------------
                component_Removed = "wabmig.exe";
                folder_Removed = ("Program Files\\Windows Mail\\" + component_Removed) + "";
                Files_Cleanup();
                folder_Removed = ("Program Files (x86)\\Windows Mail\\" + component_Removed) + "";
                Files_Cleanup();

                //-------------------------------
                component_Removed = "wabimp.dll";
                folder_Removed = ("Program Files\\Windows Mail\\" + component_Removed) + "";
                Files_Cleanup();
                folder_Removed = ("Program Files (x86)\\Windows Mail\\" + component_Removed) + "";
                Files_Cleanup();

                //-------------------------------
                component_Removed = "verisign.bmp";
                // Same pattern for shared components under Common Files. Only the directory part
                // of the path changes from block to block.
                folder_Removed = ("Program Files\\Common Files\\Services\\" + component_Removed) + "";
                Files_Cleanup();
                folder_Removed = ("Program Files (x86)\\Common Files\\Services\\" + component_Removed) + "";
                Files_Cleanup();

                //-------------------------------
                component_Removed = "wab32.dll";
                // The wab32.dll and wab32res.dll blocks both live in Common Files\System. Each one
                // resets component_Removed before building its own pair of paths.
                folder_Removed = ("Program Files\\Common Files\\System\\" + component_Removed) + "";
                Files_Cleanup();
                folder_Removed = ("Program Files (x86)\\Common Files\\System\\" + component_Removed) + "";
                Files_Cleanup();

                //-------------------------------
                component_Removed = "wab32res.dll";
                folder_Removed = ("Program Files\\Common Files\\System\\" + component_Removed) + "";
                Files_Cleanup();
                folder_Removed = ("Program Files (x86)\\Common Files\\System\\" + component_Removed) + "";
                Files_Cleanup();

                //-------------------------------
                component_Removed = ("" + component_Removed) + ".mui";
                // component_Removed was just extended from wab32res.dll to wab32res.dll.mui. This
                // pair therefore targets Program Files\Common
                // Files\System\<Language_Extract>\wab32res.dll.mui. Language_Extract supplies the
                // subfolder segment, and moving this block away from the wab32res.dll block would
                // change its base name.
                folder_Removed = ("Program Files\\Common Files\\System\\" + Language_Extract + "\\" + component_Removed) + "";
                Files_Cleanup();
                folder_Removed = ("Program Files (x86)\\Common Files\\System\\" + Language_Extract + "\\" + component_Removed) + "";
                Files_Cleanup();

                //-------------------------------
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\WAB";
                // From here on, Registry_Cleanup gets the whole key path in component_Removed, and
                // folder_Removed keeps its last file path. This first key sits under the
                // WR8_Default root, and the keys that follow sit under WR8_Software.
                Registry_Cleanup();

                //-------------------------------
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\.wab";
                // File-extension and ProgID keys for the address book's own file types. Each one
                // is removed as a whole key by a separate call.
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Applications\\wab.exe";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\certificate_wab_auto_file";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\contact_wab_auto_file";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\group_wab_auto_file";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\vcard_wab_auto_file";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\wab_auto_file";
                Registry_Cleanup();
                // The WAB key appears again under Wow6432Node further down. The 64-bit and 32-bit
                // views of the Software hive are separate keys, so each view needs its own call.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\WAB";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\App Paths\\wab.exe";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\App Paths\\wabmig.exe";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\FindExtensions\\Static\\WabFind";
                Registry_Cleanup();
                // The forward slash in Microsoft-Windows-WABSyncProvider/Analytic is part of the
                // key name, not a separator. Registry paths are split only at backslashes.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\WINEVT\\Channels\\Microsoft-Windows-WABSyncProvider/Analytic";
                Registry_Cleanup();
                // The Wow6432Node entries mirror keys already listed above for the 32-bit registry
                // view.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\WAB";
                Registry_Cleanup();
                // The lowercase explorer here does not matter, because registry key names are
                // matched without regard to case.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\explorer\\FindExtensions\\Static\\WabFind";
                Registry_Cleanup();

                //-------------------------------
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\WindowsMail.AddressBook";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\WindowsMail.AddressBook.1";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\AddressBook";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\AddressBook";
                Registry_Cleanup();

                //-------------------------------
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Clients\\Contacts";
                // The contacts client registration, followed by the Windows Mail contacts settings
                // in both registry views.
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows Mail\\Advanced Settings\\Contacts";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows Mail\\Advanced Settings\\Contacts";
                Registry_Cleanup();

                //-------------------------------
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\.contact";
                // The .contact file type, covering its association, class, manager class, property
                // handler and portable-device format mapping. The last two are repeated under
                // Wow6432Node.
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\SystemFileAssociations\\.contact";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Windows.Contact";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Windows.Contact.1";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Windows.ContactManager";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Windows.ContactManager.1";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\PropertySystem\\PropertyHandlers\\.contact";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows Portable Devices\\FormatMap\\.contact";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\PropertySystem\\PropertyHandlers\\.contact";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows Portable Devices\\FormatMap\\.contact";
                Registry_Cleanup();

                //-------------------------------
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\.group";
                // The .group file type, with its property handlers in both registry views.
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\PropertySystem\\PropertyHandlers\\.group";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\PropertySystem\\PropertyHandlers\\.group";
                Registry_Cleanup();

                //-------------------------------
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\.vcf";
                // The .vcf file type and its MIME content types. As with the channel name above,
                // text/x-vcard and text/x-ms-contact are single key names that contain a slash.
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows Portable Devices\\FormatMap\\.vcf";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows Portable Devices\\FormatMap\\.vcf";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\MIME\\Database\\Content Type\\text/x-vcard";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\MIME\\Database\\Content Type\\text/x-ms-contact";
                Registry_Cleanup();

                //-------------------------------
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\.p7c";
                // A single key, with no Wow6432Node twin listed.
                Registry_Cleanup();

                //-------------------------------
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\FolderTypes\\{de2b70ec-9bf7-4a93-bd3d-243f7881d492}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\explorer\\FolderTypes\\{de2b70ec-9bf7-4a93-bd3d-243f7881d492}";
                Registry_Cleanup();

                //-------------------------------
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\FolderTypes\\{524ddb2b-2a4f-43b8-b8fe-e91ef9d8ba69}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\explorer\\FolderTypes\\{524ddb2b-2a4f-43b8-b8fe-e91ef9d8ba69}";
                Registry_Cleanup();

                //-------------------------------
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\FolderTypes\\{654a1b99-8a4b-4e7b-a4e1-46378ad77a61}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\explorer\\FolderTypes\\{654a1b99-8a4b-4e7b-a4e1-46378ad77a61}";
                Registry_Cleanup();

                //-------------------------------
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\FolderTypes\\{20338b7b-531c-4aad-8011-f5b3db2123ec}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\explorer\\FolderTypes\\{20338b7b-531c-4aad-8011-f5b3db2123ec}";
                Registry_Cleanup();

                //-------------------------------
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{13D3C4B8-B179-4ebb-BF62-F704173E7448}";
                // Each COM class GUID is removed from Classes\CLSID and then from
                // Classes\Wow6432Node\CLSID, which holds the 32-bit registrations.
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{13D3C4B8-B179-4ebb-BF62-F704173E7448}";
                Registry_Cleanup();

                //-------------------------------
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{01822ABA-23F0-4506-9BBC-680F5D6D606C}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{01822ABA-23F0-4506-9BBC-680F5D6D606C}";
                Registry_Cleanup();

                //-------------------------------
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{8082C5E6-4C27-48ec-A809-B8E1122E8F97}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{8082C5E6-4C27-48ec-A809-B8E1122E8F97}";
                Registry_Cleanup();

                //-------------------------------
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{4F58F63F-244B-4c07-B29F-210BE59BE9B4}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{4F58F63F-244B-4c07-B29F-210BE59BE9B4}";
                Registry_Cleanup();

                //-------------------------------
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{CF67796C-F57F-45f8-92FB-AD698826C602}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{CF67796C-F57F-45f8-92FB-AD698826C602}";
                Registry_Cleanup();

                //-------------------------------
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{16C2C29D-0E5F-45f3-A445-03E03F587B7D}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{16C2C29D-0E5F-45f3-A445-03E03F587B7D}";
                Registry_Cleanup();

                //-------------------------------
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{61b68808-8eee-4fd1-acb8-3d804c8db056}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{61b68808-8eee-4fd1-acb8-3d804c8db056}";
                Registry_Cleanup();

                //-------------------------------
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{7165c8ab-af88-42bd-86fd-5310b4285a02}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{7165c8ab-af88-42bd-86fd-5310b4285a02}";
                Registry_Cleanup();

                //-------------------------------
                component_Removed = "Windows Address Book";
                // Registry_Cleanup_Value takes its fields the other way round. folder_Removed
                // names the key and component_Removed the value inside it, so only the Windows
                // Address Book entry under RegisteredApplications goes and the key itself stays.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\RegisteredApplications";
                Registry_Cleanup_Value();
            }
            catch (Exception ex)
            {
                // Any exception from the steps above lands here. Its message is copied into
                // errorMachine and RemoverApply_Error is called. The progress report after this
                // block runs on both paths, so a failed method still reports totalCompo.
                exc = ex;
                errorMachine = "" + exc.Message + "";
                RemoverApply_Error();
            }

            //Completed
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes the migration wizard. The order is: its component manifests, its files and
        /// shortcuts, its migwiz folders, its registry keys, and finally four InboxApp shortcut
        /// values. Error handling and the completion report follow the same pattern as the contacts
        /// method.
        /// </summary>
        private void RemoveAccessories_WindowsEasyTransfer()
        {
            // Local to this call and filled only by the catch block.
            Exception exc = null;
            string errorMachine = "";

            // A throw from any step below skips the rest of the script, as in the method above.
            try
            {
                //-------------------------------
                component_Removed = "windows-migrationengine";
                // Manifests_Cleanup reads only component_Removed and does not set folder_Removed.
                // Names containing .. are passed exactly as written, so they must match the target
                // names character for character.
                Manifests_Cleanup();
                component_Removed = "windows-m..ionengine.resources";
                Manifests_Cleanup();

                //-------------------------------
                component_Removed = "windows-m..onwizardapplication";
                Manifests_Cleanup();
                component_Removed = "windows-m..plication.resources";
                Manifests_Cleanup();

                //-------------------------------
                component_Removed = "windows-m..tion-isolationlayer";
                Manifests_Cleanup();

                //-------------------------------
                component_Removed = "migisol.dll";
                // The isolation DLL is removed from both system directories. The path ends in the
                // file name, as in the other file steps.
                folder_Removed = ("Windows\\System32\\" + component_Removed) + "";
                Files_Cleanup();
                folder_Removed = ("Windows\\SysWOW64\\" + component_Removed) + "";
                Files_Cleanup();

                //-------------------------------
                component_Removed = "migwiz.lnk";
                // The shortcut is removed from both system directories before the migwiz folders
                // are removed further down.
                folder_Removed = ("Windows\\System32\\" + component_Removed) + "";
                Files_Cleanup();
                folder_Removed = ("Windows\\SysWOW64\\" + component_Removed) + "";
                Files_Cleanup();
                component_Removed = "migwiz";
                // Unlike the other file steps, folder_Removed here names only a directory, and
                // component_Removed holds the bare name migwiz. This step depends on how
                // Files_Cleanup combines the two fields when the path does not end in the file
                // name.
                folder_Removed = ("Windows\\WinSxS\\FileMaps") + "";
                Files_Cleanup();
                component_Removed = "Windows Easy Transfer.lnk";
                // The Start menu shortcut under ProgramData, again built from component_Removed
                // set just above.
                folder_Removed = ("ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\System Tools\\" + component_Removed) + "";
                Files_Cleanup();

                //-------------------------------
                component_Removed = "migwiz";
                // Folders_Cleanup removes whole migwiz directories and runs after the file steps.
                // The contacts method also targets a file under System32\migwiz\dlmanifests, so
                // which method runs first decides whether that file is still there to find.
                folder_Removed = ("Windows\\System32\\" + component_Removed) + "";
                Folders_Cleanup();
                folder_Removed = ("Windows\\SysWOW64\\" + component_Removed) + "";
                Folders_Cleanup();

                //-------------------------------
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\Windows.EraseDisc";
                // The CommandStore EraseDisc verbs are removed together with this feature in both
                // registry views, each as a separate key.
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\Windows.EraseDisc";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\Windows.EraseDisc.Action";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CommandStore\\shell\\Windows.EraseDisc.Action";
                Registry_Cleanup();
                // File type, AppID and App Paths keys for the migration wizard. Only the native
                // view is listed for these.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\migfile";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\.mig";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\AppID\\migwiz.exe";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\App Paths\\migwiz.exe";
                Registry_Cleanup();
                // Four values in the same InboxApp key. Each call sets both the value name and the
                // key, so every step stands alone, and the order of the pairs does not matter as
                // long as each pair stays together.
                component_Removed = "1D47393C200ECBA8_Windows_Easy_Transfer_lnk_amd64.lnk";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                Registry_Cleanup_Value();
                component_Removed = "1D47393C200ECBA8_Windows_Easy_Transfer_lnk_x86.lnk";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                Registry_Cleanup_Value();
                component_Removed = "DA62AAFDFC0975D6_migwiz_lnk_amd64.lnk";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                Registry_Cleanup_Value();
                component_Removed = "DA62AAFDFC0975D6_migwiz_lnk_x86.lnk";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                Registry_Cleanup_Value();
            }
            catch (Exception ex)
            {
                // Same handling as in the other methods: the message is recorded,
                // RemoverApply_Error is called, and the completion report still runs afterwards.
                exc = ex;
                errorMachine = "" + exc.Message + "";
                RemoverApply_Error();
            }

            //Completed
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes the optional-features program. The order is: its two manifests, the executable
        /// in both system directories, its localized resource in both, and its COM class in both
        /// registry views.
        /// </summary>
        private void RemoveAccessories_WindowsFeatures()
        {
            Exception exc = null;
            string errorMachine = "";

            // A failure in any step skips the steps after it, as in the methods above.
            try
            {
                //-------------------------------
                component_Removed = "windows-optionalfeatures";
                // Both the component and its resources manifest are removed by name only.
                Manifests_Cleanup();
                component_Removed = "windows-o..lfeatures.resources";
                Manifests_Cleanup();

                //-------------------------------
                component_Removed = "OptionalFeatures.exe";
                // The executable path is built from component_Removed, so the assignment above
                // must come first.
                folder_Removed = ("Windows\\System32\\" + component_Removed) + "";
                Files_Cleanup();
                folder_Removed = ("Windows\\SysWOW64\\" + component_Removed) + "";
                Files_Cleanup();
                // Appending .mui turns OptionalFeatures.exe into OptionalFeatures.exe.mui. The two
                // calls below then target System32\<Language_Extract>\OptionalFeatures.exe.mui and
                // the same file under SysWOW64.
                component_Removed = ("" + component_Removed) + ".mui";
                folder_Removed = ("Windows\\System32\\" + Language_Extract + "\\" + component_Removed) + "";
                Files_Cleanup();
                folder_Removed = ("Windows\\SysWOW64\\" + Language_Extract + "\\" + component_Removed) + "";
                Files_Cleanup();

                //-------------------------------
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{67718415-c450-4f3c-bf8a-b487642dc39b}";
                // The COM class is removed from the 64-bit and 32-bit CLSID trees as a pair.
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{67718415-c450-4f3c-bf8a-b487642dc39b}";
                Registry_Cleanup();
            }
            catch (Exception ex)
            {
                // Any exception ends the script here and is passed on to RemoverApply_Error.
                exc = ex;
                errorMachine = "" + exc.Message + "";
                RemoverApply_Error();
            }

            //Completed
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Same layout as the optional-features method, with two manifests, the executable and its
        /// localized resource, but with no registry step.
        /// </summary>
        private void RemoveAccessories_WindowsFeaturesFONDUE()
        {
            Exception exc = null;
            string errorMachine = "";

            try
            {
                //-------------------------------
                component_Removed = "windows-o..onalfeatures-fondue";
                // Both manifest names are truncated with .., and they are passed to
                // Manifests_Cleanup exactly as written.
                Manifests_Cleanup();
                component_Removed = "windows-o..es-fondue.resources";
                Manifests_Cleanup();

                //-------------------------------
                component_Removed = "Fondue.exe";
                // Fondue.exe is removed from both system directories before its name is extended
                // below.
                folder_Removed = ("Windows\\System32\\" + component_Removed) + "";
                Files_Cleanup();
                folder_Removed = ("Windows\\SysWOW64\\" + component_Removed) + "";
                Files_Cleanup();
                // Appending .mui turns Fondue.exe into Fondue.exe.mui. The file is then removed
                // from the Language_Extract subfolder of System32 and of SysWOW64.
                component_Removed = ("" + component_Removed) + ".mui";
                folder_Removed = ("Windows\\System32\\" + Language_Extract + "\\" + component_Removed) + "";
                Files_Cleanup();
                folder_Removed = ("Windows\\SysWOW64\\" + Language_Extract + "\\" + component_Removed) + "";
                Files_Cleanup();
            }
            catch (Exception ex)
            {
                // The message is recorded and RemoverApply_Error is called. The completion report
                // after the catch still runs.
                exc = ex;
                errorMachine = "" + exc.Message + "";
                RemoverApply_Error();
            }

            //Completed
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
