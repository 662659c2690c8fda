/*
 * Removes one language at a time from a Windows file tree and from registry hives loaded under the
 * WR8_ roots, with one method per language tag. Each method runs a fixed sequence: folders,
 * component manifests, loose files, registry keys and values, then matching parts of the boot
 * image when the boot-mount checkbox allows it. Targets reach the cleanup helpers through the
 * shared fields component_Removed and folder_Removed, assigned just before each call, so each call
 * acts on whatever those fields hold then, and the order of assignments matters. A single try
 * block wraps each sequence, so the first exception skips every later step and calls
 * RemoverApply_Error. Progress with totalCompo is reported after the try/catch on both outcomes.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Removes nl-NL in this order: five folders, three manifest patterns, files in four places
        /// plus one DLL, six registry targets, then the boot pass. If, for example, the second
        /// Manifests_Cleanup throws, the files, registry and boot steps are all skipped, yet
        /// progress is still reported.
        /// </summary>
        private void RemoveLanguages_nlNL()
        {
            // Remover Settings | Settings Rimozione
            bool RemoveBootMount = true; // Remove also Boot | Aggiungi anche alla rimozione il Boot
            try
            {
                // Folders | Cartelle
                component_Removed = "nl-NL";
                // component_Removed is set first because each folder path below is built from it.
                // Appending @"" adds nothing, so this path is Program Files\Common Files\microsoft
                // shared\ink\nl-NL, relative with no drive letter.
                folder_Removed = @"Program Files\Common Files\microsoft shared\ink\" + component_Removed + @"";
                Folders_Cleanup();
                folder_Removed = @"Windows\Boot\EFI\" + component_Removed + @"";
                Folders_Cleanup();
                folder_Removed = @"Windows\Boot\PCAT\" + component_Removed + @"";
                Folders_Cleanup();
                folder_Removed = @"Windows\System32\" + component_Removed + @"";
                Folders_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                Folders_Cleanup();
                // Manifests | File di configurazioni
                component_Removed = "nl-nl";
                // Manifests use the lower-case tag and then the language name "dutch", while the
                // folder paths above used the mixed-case tag; each step keeps the casing written
                // for it.
                Manifests_Cleanup();
                component_Removed = "dutch";
                Manifests_Cleanup();
                // Manifests Dependencies | Dipendenze Manifesti
                component_Removed = "predictionengine.nl_";
                Manifests_Cleanup();
                // Files | Files
                component_Removed = "nl-nl";
                // For file steps folder_Removed holds the directory and component_Removed the text
                // to look for. FileMaps goes through Files_Cleanup, while the next three
                // directories use the recursive variant.
                folder_Removed = @"Windows\winsxs\FileMaps";
                Files_Cleanup();
                component_Removed = "nl-nl";
                folder_Removed = @"Windows\BitLockerDiscoveryVolumeContents";
                Files_Cleanup_Recursive();
                component_Removed = "7nl.";
                folder_Removed = @"Windows\Globalization\ELS";
                Files_Cleanup_Recursive();
                component_Removed = "lm.nl";
                folder_Removed = @"Windows\SKB\LanguageModels";
                Files_Cleanup_Recursive();
                component_Removed = "prm0013.dll";
                // The DLL name is set in component_Removed so that folder_Removed can hold the
                // full path Windows\System32\prm0013.dll for Files_Cleanup.
                folder_Removed = @"Windows\System32\" + component_Removed + @"";
                Files_Cleanup();
                // Registry | Registry
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\ContentIndex\Language\Dutch_Dutch";
                // Whole-key removals put the full key path in component_Removed; folder_Removed is
                // not reset and still holds the DLL path from the file step.
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{F7A465EE-13FB-409A-B878-195B420433AF}";
                // Each CLSID appears twice, under Classes\CLSID and under
                // Classes\Wow6432Node\CLSID, the 32-bit registry view, so both registrations are
                // targeted.
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{F7A465EE-13FB-409A-B878-195B420433AF}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{2C9F6BEB-C5B0-42B6-A5EE-84C24DC0D8EF}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{2C9F6BEB-C5B0-42B6-A5EE-84C24DC0D8EF}";
                Registry_Cleanup();
                component_Removed = "0413";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                // Registry_Cleanup_Value takes the key path in folder_Removed and the entry name
                // 0413 in component_Removed, the reverse of how Registry_Cleanup above reads
                // component_Removed.
                Registry_Cleanup_Value();
                // Boot
                if (ActivateBootMount.Checked == RemoveBootMount)
                {
                    // The mixed-case tag is assigned again because component_Removed still holds
                    // 0413 from the registry step. The boot pass covers EFI, PXE and System32
                    // folders, not PCAT, SysWOW64 or the ink folder.
                    component_Removed = "nl-NL";
                    folder_Removed = @"Windows\Boot\EFI\" + component_Removed + @"";
                    Boot_Folders_Cleanup();
                    folder_Removed = @"Windows\Boot\PXE\" + component_Removed + @"";
                    Boot_Folders_Cleanup();
                    folder_Removed = @"Windows\System32\" + component_Removed + @"";
                    Boot_Folders_Cleanup();
                    // Manifests | File di configurazioni
                    component_Removed = "nl-nl";
                    Boot_Manifests_Cleanup();
                    component_Removed = "dutch";
                    Boot_Manifests_Cleanup();
                    // Files | Files
                    folder_Removed = @"Windows\winsxs\FileMaps";
                    // component_Removed is not reassigned, so this FileMaps pass uses the last
                    // manifest value, "dutch" here; adding or reordering a manifest step above
                    // changes what it matches.
                    Boot_Files_Cleanup_Recursive();
                    // Registry | Registry
                    component_Removed = "0413";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                    // Same entry as the main pass, but under the WR8_Boot_Software root.
                    Boot_Registry_Cleanup_Value();
                }
            }
            catch (Exception)
            {
                // Catches any exception from the try. Steps after the failing one do not run, and
                // nothing already removed is put back.
                RemoverApply_Error();
            }
            // Placed after the try/catch, so totalCompo is reported after success and after a
            // handled failure alike.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Same shape as nl-NL with "english" and English_UK, except that prm0009.dll and its CLSID
        /// keys are removed only when Temp.xml marks Windows Search for removal. The ContentIndex
        /// key and Rfc1766 entry come after that check, so a failure while reading Temp.xml skips
        /// them as well.
        /// </summary>
        private void RemoveLanguages_enGB()
        {
            // Remover Settings | Settings Rimozione
            bool RemoveBootMount = true; // Remove also Boot | Aggiungi anche alla rimozione il Boot
            try
            {
                // Folders | Cartelle
                component_Removed = "en-GB";
                folder_Removed = @"Program Files\Common Files\microsoft shared\ink\" + component_Removed + @"";
                Folders_Cleanup();
                folder_Removed = @"Windows\Boot\EFI\" + component_Removed + @"";
                Folders_Cleanup();
                folder_Removed = @"Windows\Boot\PCAT\" + component_Removed + @"";
                Folders_Cleanup();
                folder_Removed = @"Windows\System32\" + component_Removed + @"";
                Folders_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                Folders_Cleanup();
                // Manifests | File di configurazioni
                component_Removed = "en-gb";
                Manifests_Cleanup();
                component_Removed = "english";
                Manifests_Cleanup();
                // Manifests Dependencies | Dipendenze Manifesti
                component_Removed = "predictionengine.en_";
                Manifests_Cleanup();
                // Files | Files
                component_Removed = "en-gb";
                folder_Removed = @"Windows\winsxs\FileMaps";
                Files_Cleanup();
                component_Removed = "en-gb";
                folder_Removed = @"Windows\BitLockerDiscoveryVolumeContents";
                Files_Cleanup_Recursive();
                component_Removed = "7en.";
                folder_Removed = @"Windows\Globalization\ELS";
                Files_Cleanup_Recursive();
                component_Removed = "lm.en";
                folder_Removed = @"Windows\SKB\LanguageModels";
                Files_Cleanup_Recursive();

                // Check whether Windows Search is selected for removal
                Error_Code = "0";
                // Error_Code serves as a flag here: "0" before the scan, "1" once a matching
                // element is found.
                XmlDocument xnList_Settings_Remover = new XmlDocument();
                // With no resolver, Load does not fetch external DTDs or entities referenced by
                // Temp.xml.
                xnList_Settings_Remover.XmlResolver = null;
                // Load throws if Temp.xml under Folder_Apps is missing or malformed; the catch
                // then skips the search, registry and boot steps.
                xnList_Settings_Remover.Load(Folder_Apps + @"\Temp.xml");
                XmlNodeList xnNodes_Settings_Remover = xnList_Settings_Remover.GetElementsByTagName("Element");
                // Attributes are read by position, not by name: 0 is the category, 1 the item, 2
                // the state, 3 the action. The loop does not stop at a match; a duplicate element
                // just sets "1" again.
                for (int i = 0; i < xnNodes_Settings_Remover.Count; i++)
                {
                    // Thanks to short-circuiting, only elements whose first attribute is Features
                    // have attributes 1 to 3 read, so a Features element with fewer than four
                    // attributes throws and ends in the catch.
                    if (((xnNodes_Settings_Remover[i]).Attributes[0]).InnerText == "Features")
                    {
                        // The state must be exactly "true" or "OK"; other casing does not match.
                        if (((xnNodes_Settings_Remover[i]).Attributes[2]).InnerText == "true" || ((xnNodes_Settings_Remover[i]).Attributes[2]).InnerText == "OK")
                        {
                            // Example: an element with attributes Features, Windows Search, OK,
                            // remove sets the flag; the same element with any other fourth
                            // attribute leaves it at "0".
                            if (((xnNodes_Settings_Remover[i]).Attributes[3]).InnerText == "remove" && ((xnNodes_Settings_Remover[i]).Attributes[1]).InnerText == "Windows Search")
                            {
                                Error_Code = "1";
                            }
                        }
                    }
                }
                // Runs only when the scan found Windows Search marked for removal; the files and
                // keys in this block stay otherwise.
                if (Error_Code == "1")
                {
                    // Files | Files
                    component_Removed = "prm0009.dll";
                    folder_Removed = @"Windows\System32\" + component_Removed + @"";
                    // folder_Removed carries the full path Windows\System32\prm0009.dll, built
                    // like the DLL paths in the other methods.
                    Files_Cleanup();
                    // Registry | Registry
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{61A48126-EF74-4D4A-9DDA-43FD542CAD1E}";
                    Registry_Cleanup();
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{61A48126-EF74-4D4A-9DDA-43FD542CAD1E}";
                    Registry_Cleanup();
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{9DAA54E8-CD95-4107-8E7F-BA3F24732D95}";
                    Registry_Cleanup();
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{9DAA54E8-CD95-4107-8E7F-BA3F24732D95}";
                    Registry_Cleanup();
                }
                // Set to "" rather than back to "0" once used, so Error_Code is not left at "1"
                // after this method.
                Error_Code = "";
                // Registry | Registry
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\ContentIndex\Language\English_UK";
                // This ContentIndex key is removed on both outcomes of the search check.
                Registry_Cleanup();
                component_Removed = "0809";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                // Registry_Cleanup_Value with key in folder_Removed and entry 0809 in
                // component_Removed.
                Registry_Cleanup_Value();
                // Boot
                if (ActivateBootMount.Checked == RemoveBootMount)
                {
                    // Boot pass for en-GB, same folders as the other boot passes.
                    component_Removed = "en-GB";
                    folder_Removed = @"Windows\Boot\EFI\" + component_Removed + @"";
                    Boot_Folders_Cleanup();
                    folder_Removed = @"Windows\Boot\PXE\" + component_Removed + @"";
                    Boot_Folders_Cleanup();
                    folder_Removed = @"Windows\System32\" + component_Removed + @"";
                    Boot_Folders_Cleanup();
                    // Manifests | File di configurazioni
                    component_Removed = "en-gb";
                    Boot_Manifests_Cleanup();
                    component_Removed = "english";
                    Boot_Manifests_Cleanup();
                    // Files | Files
                    folder_Removed = @"Windows\winsxs\FileMaps";
                    // component_Removed still holds "english" from the previous boot manifest
                    // step, so that is what this pass uses.
                    Boot_Files_Cleanup_Recursive();
                    // Registry | Registry
                    component_Removed = "0809";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                    // Entry 0809 under the WR8_Boot_Software root.
                    Boot_Registry_Cleanup_Value();
                }
            }
            catch (Exception)
            {
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Lighter than the other methods: it adds the Windows\en-US folder but has no
        /// language-name or dependency manifest, no BitLocker, ELS, LanguageModels, DLL, CLSID or
        /// Rfc1766 step. It has no boot block, so the boot image keeps en-US even when
        /// ActivateBootMount is ticked.
        /// </summary>
        private void RemoveLanguages_enUS()
        {
            try
            {
                // Folders | Cartelle
                component_Removed = "en-US";
                folder_Removed = @"Program Files\Common Files\microsoft shared\ink\" + component_Removed + @"";
                Folders_Cleanup();
                folder_Removed = @"Windows\Boot\EFI\" + component_Removed + @"";
                Folders_Cleanup();
                folder_Removed = @"Windows\Boot\PCAT\" + component_Removed + @"";
                Folders_Cleanup();
                folder_Removed = @"Windows\System32\" + component_Removed + @"";
                Folders_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                Folders_Cleanup();
                // Folder directly under Windows, targeted only in this method.
                folder_Removed = @"Windows\" + component_Removed + @"";
                Folders_Cleanup();
                // Manifests | File di configurazioni
                component_Removed = "en-us";
                Manifests_Cleanup();
                // Files | Files
                component_Removed = "en-us";
                folder_Removed = @"Windows\winsxs\FileMaps";
                Files_Cleanup();
                // Registry | Registry
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\ContentIndex\Language\English_US";
                // The only registry step here; failure anywhere above skips it.
                Registry_Cleanup();
            }
            catch (Exception)
            {
                RemoverApply_Error();
            }
            // Reported whether or not the try block finished.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Smaller set than nl-NL: only the et-ee manifest pattern, no dependency manifest, no ELS,
        /// LanguageModels, DLL, ContentIndex or CLSID steps; it keeps the BitLocker files, the
        /// Rfc1766 entry 0425 and the boot pass.
        /// </summary>
        private void RemoveLanguages_etEE()
        {
            // Remover Settings | Settings Rimozione
            bool RemoveBootMount = true; // Remove also Boot | Aggiungi anche alla rimozione il Boot
            try
            {
                // Folders | Cartelle
                component_Removed = "et-EE";
                folder_Removed = @"Program Files\Common Files\microsoft shared\ink\" + component_Removed + @"";
                Folders_Cleanup();
                folder_Removed = @"Windows\Boot\EFI\" + component_Removed + @"";
                Folders_Cleanup();
                folder_Removed = @"Windows\Boot\PCAT\" + component_Removed + @"";
                Folders_Cleanup();
                folder_Removed = @"Windows\System32\" + component_Removed + @"";
                Folders_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                Folders_Cleanup();
                // Manifests | File di configurazioni
                component_Removed = "et-ee";
                Manifests_Cleanup();
                // Files | Files
                component_Removed = "et-ee";
                folder_Removed = @"Windows\winsxs\FileMaps";
                Files_Cleanup();
                component_Removed = "et-ee";
                folder_Removed = @"Windows\BitLockerDiscoveryVolumeContents";
                Files_Cleanup_Recursive();
                // Registry | Registry
                component_Removed = "0425";
                // Key in folder_Removed, entry 0425 in component_Removed.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                Registry_Cleanup_Value();
                // Boot
                if (ActivateBootMount.Checked == RemoveBootMount)
                {
                    component_Removed = "et-EE";
                    folder_Removed = @"Windows\Boot\EFI\" + component_Removed + @"";
                    Boot_Folders_Cleanup();
                    folder_Removed = @"Windows\Boot\PXE\" + component_Removed + @"";
                    Boot_Folders_Cleanup();
                    folder_Removed = @"Windows\System32\" + component_Removed + @"";
                    Boot_Folders_Cleanup();
                    // Manifests | File di configurazioni
                    component_Removed = "et-ee";
                    Boot_Manifests_Cleanup();
                    // Files | Files
                    folder_Removed = @"Windows\winsxs\FileMaps";
                    // component_Removed still holds "et-ee" from the boot manifest step, the same
                    // tag the main FileMaps pass used.
                    Boot_Files_Cleanup_Recursive();
                    // Registry | Registry
                    component_Removed = "0425";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                    // Entry 0425 again, under the WR8_Boot_Software root.
                    Boot_Registry_Cleanup_Value();
                }
            }
            catch (Exception)
            {
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Close to nl-NL but with no dependency manifest and no LanguageModels step; it keeps ELS,
        /// prm000b.dll and two CLSIDs. The boot pass removes only the fi-fi manifests, not
        /// "finnish".
        /// </summary>
        private void RemoveLanguages_fiFI()
        {
            // Remover Settings | Settings Rimozione
            bool RemoveBootMount = true; // Remove also Boot | Aggiungi anche alla rimozione il Boot
            try
            {
                // Folders | Cartelle
                component_Removed = "fi-FI";
                folder_Removed = @"Program Files\Common Files\microsoft shared\ink\" + component_Removed + @"";
                Folders_Cleanup();
                folder_Removed = @"Windows\Boot\EFI\" + component_Removed + @"";
                Folders_Cleanup();
                folder_Removed = @"Windows\Boot\PCAT\" + component_Removed + @"";
                Folders_Cleanup();
                folder_Removed = @"Windows\System32\" + component_Removed + @"";
                Folders_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                Folders_Cleanup();
                // Manifests | File di configurazioni
                component_Removed = "fi-fi";
                Manifests_Cleanup();
                component_Removed = "finnish";
                Manifests_Cleanup();
                // Files | Files
                component_Removed = "fi-fi";
                folder_Removed = @"Windows\winsxs\FileMaps";
                Files_Cleanup();
                component_Removed = "fi-fi";
                folder_Removed = @"Windows\BitLockerDiscoveryVolumeContents";
                Files_Cleanup_Recursive();
                component_Removed = "7fi.";
                folder_Removed = @"Windows\Globalization\ELS";
                Files_Cleanup_Recursive();
                component_Removed = "prm000b.dll";
                folder_Removed = @"Windows\System32\" + component_Removed + @"";
                // Full path Windows\System32\prm000b.dll is built from component_Removed.
                Files_Cleanup();
                // Registry | Registry
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\ContentIndex\Language\Finnish_Default";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{B52DC143-218C-4069-B443-9778DDBC95AA}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{B52DC143-218C-4069-B443-9778DDBC95AA}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{654DF05B-E619-4664-8427-3A5F6D58B890}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{654DF05B-E619-4664-8427-3A5F6D58B890}";
                Registry_Cleanup();
                component_Removed = "040B";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                Registry_Cleanup_Value();
                // Boot
                if (ActivateBootMount.Checked == RemoveBootMount)
                {
                    component_Removed = "fi-FI";
                    folder_Removed = @"Windows\Boot\EFI\" + component_Removed + @"";
                    Boot_Folders_Cleanup();
                    folder_Removed = @"Windows\Boot\PXE\" + component_Removed + @"";
                    Boot_Folders_Cleanup();
                    folder_Removed = @"Windows\System32\" + component_Removed + @"";
                    Boot_Folders_Cleanup();
                    // Manifests | File di configurazioni
                    component_Removed = "fi-fi";
                    // Unlike the main pass, "finnish" manifests are not removed from the boot
                    // image.
                    Boot_Manifests_Cleanup();
                    // Files | Files
                    folder_Removed = @"Windows\winsxs\FileMaps";
                    // Because only fi-fi was set above, this pass uses "fi-fi", not the language
                    // name other methods carry over.
                    Boot_Files_Cleanup_Recursive();
                    // Registry | Registry
                    component_Removed = "040B";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                    // Entry 040B under the WR8_Boot_Software root.
                    Boot_Registry_Cleanup_Value();
                }
            }
            catch (Exception)
            {
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Same sequence as nl-NL with "french", French_French and two CLSIDs, but with no System32
        /// DLL step.
        /// </summary>
        private void RemoveLanguages_frFR()
        {
            // Remover Settings | Settings Rimozione
            bool RemoveBootMount = true; // Remove also Boot | Aggiungi anche alla rimozione il Boot
            try
            {
                // Folders | Cartelle
                component_Removed = "fr-FR";
                folder_Removed = @"Program Files\Common Files\microsoft shared\ink\" + component_Removed + @"";
                Folders_Cleanup();
                folder_Removed = @"Windows\Boot\EFI\" + component_Removed + @"";
                Folders_Cleanup();
                folder_Removed = @"Windows\Boot\PCAT\" + component_Removed + @"";
                Folders_Cleanup();
                folder_Removed = @"Windows\System32\" + component_Removed + @"";
                Folders_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                Folders_Cleanup();
                // Manifests | File di configurazioni
                component_Removed = "fr-fr";
                Manifests_Cleanup();
                component_Removed = "french";
                Manifests_Cleanup();
                // Manifests Dependencies | Dipendenze Manifesti
                component_Removed = "predictionengine.fr_";
                Manifests_Cleanup();
                // Files | Files
                component_Removed = "fr-fr";
                folder_Removed = @"Windows\winsxs\FileMaps";
                Files_Cleanup();
                component_Removed = "fr-fr";
                folder_Removed = @"Windows\BitLockerDiscoveryVolumeContents";
                Files_Cleanup_Recursive();
                component_Removed = "7fr.";
                folder_Removed = @"Windows\Globalization\ELS";
                Files_Cleanup_Recursive();
                component_Removed = "lm.fr";
                folder_Removed = @"Windows\SKB\LanguageModels";
                Files_Cleanup_Recursive();
                // Registry | Registry
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\ContentIndex\Language\French_French";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{10A2BDBC-7130-420C-9320-A92CC1919206}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{10A2BDBC-7130-420C-9320-A92CC1919206}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{92F2118A-E813-4A4D-9DE2-F96A9DC02C53}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{92F2118A-E813-4A4D-9DE2-F96A9DC02C53}";
                Registry_Cleanup();
                component_Removed = "040C";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                // Key in folder_Removed, entry 040C in component_Removed.
                Registry_Cleanup_Value();
                // Boot
                if (ActivateBootMount.Checked == RemoveBootMount)
                {
                    component_Removed = "fr-FR";
                    folder_Removed = @"Windows\Boot\EFI\" + component_Removed + @"";
                    Boot_Folders_Cleanup();
                    folder_Removed = @"Windows\Boot\PXE\" + component_Removed + @"";
                    Boot_Folders_Cleanup();
                    folder_Removed = @"Windows\System32\" + component_Removed + @"";
                    Boot_Folders_Cleanup();
                    // Manifests | File di configurazioni
                    component_Removed = "fr-fr";
                    Boot_Manifests_Cleanup();
                    component_Removed = "french";
                    Boot_Manifests_Cleanup();
                    // Files | Files
                    folder_Removed = @"Windows\winsxs\FileMaps";
                    // component_Removed still holds "french" from the previous boot manifest step.
                    Boot_Files_Cleanup_Recursive();
                    // Registry | Registry
                    component_Removed = "040C";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                    // Entry 040C under the WR8_Boot_Software root.
                    Boot_Registry_Cleanup_Value();
                }
            }
            catch (Exception)
            {
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Same sequence as nl-NL with "german", German_German, prm0007.dll and two CLSIDs; the
        /// boot pass mirrors the nl-NL one.
        /// </summary>
        private void RemoveLanguages_deDE()
        {
            // Remover Settings | Settings Rimozione
            bool RemoveBootMount = true; // Remove also Boot | Aggiungi anche alla rimozione il Boot
            try
            {
                // Folders | Cartelle
                component_Removed = "de-DE";
                folder_Removed = @"Program Files\Common Files\microsoft shared\ink\" + component_Removed + @"";
                Folders_Cleanup();
                folder_Removed = @"Windows\Boot\EFI\" + component_Removed + @"";
                Folders_Cleanup();
                folder_Removed = @"Windows\Boot\PCAT\" + component_Removed + @"";
                Folders_Cleanup();
                folder_Removed = @"Windows\System32\" + component_Removed + @"";
                Folders_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                Folders_Cleanup();
                // Manifests | File di configurazioni
                component_Removed = "de-de";
                Manifests_Cleanup();
                component_Removed = "german";
                Manifests_Cleanup();
                // Manifests Dependencies | Dipendenze Manifesti
                component_Removed = "predictionengine.de_";
                Manifests_Cleanup();
                // Files | Files
                component_Removed = "de-de";
                folder_Removed = @"Windows\winsxs\FileMaps";
                Files_Cleanup();
                component_Removed = "de-de";
                folder_Removed = @"Windows\BitLockerDiscoveryVolumeContents";
                Files_Cleanup_Recursive();
                component_Removed = "7de.";
                folder_Removed = @"Windows\Globalization\ELS";
                Files_Cleanup_Recursive();
                component_Removed = "lm.de";
                folder_Removed = @"Windows\SKB\LanguageModels";
                Files_Cleanup_Recursive();
                component_Removed = "prm0007.dll";
                folder_Removed = @"Windows\System32\" + component_Removed + @"";
                Files_Cleanup();
                // Registry | Registry
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\ContentIndex\Language\German_German";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{65170AE4-0AD2-4fa5-B3BA-7CD73E2DA825}";
                // These CLSIDs mix upper- and lower-case hex digits as written; Windows compares
                // registry key names without regard to case.
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{65170AE4-0AD2-4fa5-B3BA-7CD73E2DA825}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{45EACA36-DBE9-4e4a-A26D-5C201902346D}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{45EACA36-DBE9-4e4a-A26D-5C201902346D}";
                Registry_Cleanup();
                component_Removed = "0407";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                Registry_Cleanup_Value();
                // Boot
                if (ActivateBootMount.Checked == RemoveBootMount)
                {
                    component_Removed = "de-DE";
                    folder_Removed = @"Windows\Boot\EFI\" + component_Removed + @"";
                    Boot_Folders_Cleanup();
                    folder_Removed = @"Windows\Boot\PXE\" + component_Removed + @"";
                    Boot_Folders_Cleanup();
                    folder_Removed = @"Windows\System32\" + component_Removed + @"";
                    Boot_Folders_Cleanup();
                    // Manifests | File di configurazioni
                    component_Removed = "de-de";
                    Boot_Manifests_Cleanup();
                    component_Removed = "german";
                    Boot_Manifests_Cleanup();
                    // Files | Files
                    folder_Removed = @"Windows\winsxs\FileMaps";
                    // component_Removed still holds "german" from the previous boot manifest step.
                    Boot_Files_Cleanup_Recursive();
                    // Registry | Registry
                    component_Removed = "0407";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                    // Entry 0407 under the WR8_Boot_Software root.
                    Boot_Registry_Cleanup_Value();
                }
            }
            catch (Exception)
            {
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Same sequence as nl-NL with "greek", Greek_Default, prm0008.dll and two CLSIDs,
        /// including the dependency manifest and LanguageModels steps.
        /// </summary>
        private void RemoveLanguages_elGR()
        {
            // Remover Settings | Settings Rimozione
            bool RemoveBootMount = true; // Remove also Boot | Aggiungi anche alla rimozione il Boot
            try
            {
                // Folders | Cartelle
                component_Removed = "el-GR";
                folder_Removed = @"Program Files\Common Files\microsoft shared\ink\" + component_Removed + @"";
                Folders_Cleanup();
                folder_Removed = @"Windows\Boot\EFI\" + component_Removed + @"";
                Folders_Cleanup();
                folder_Removed = @"Windows\Boot\PCAT\" + component_Removed + @"";
                Folders_Cleanup();
                folder_Removed = @"Windows\System32\" + component_Removed + @"";
                Folders_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                Folders_Cleanup();
                // Manifests | File di configurazioni
                component_Removed = "el-gr";
                Manifests_Cleanup();
                component_Removed = "greek";
                Manifests_Cleanup();
                // Manifests Dependencies | Dipendenze Manifesti
                component_Removed = "predictionengine.el_";
                Manifests_Cleanup();
                // Files | Files
                component_Removed = "el-gr";
                folder_Removed = @"Windows\winsxs\FileMaps";
                Files_Cleanup();
                component_Removed = "el-gr";
                folder_Removed = @"Windows\BitLockerDiscoveryVolumeContents";
                Files_Cleanup_Recursive();
                component_Removed = "7el.";
                folder_Removed = @"Windows\Globalization\ELS";
                Files_Cleanup_Recursive();
                component_Removed = "lm.el";
                folder_Removed = @"Windows\SKB\LanguageModels";
                Files_Cleanup_Recursive();
                component_Removed = "prm0008.dll";
                folder_Removed = @"Windows\System32\" + component_Removed + @"";
                // Full path Windows\System32\prm0008.dll built from component_Removed.
                Files_Cleanup();
                // Registry | Registry
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\ContentIndex\Language\Greek_Default";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{E33596A6-9108-4C75-B1EE-2EB53D91B48C}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{E33596A6-9108-4C75-B1EE-2EB53D91B48C}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{BB7BF430-E4E7-48CF-A803-B0CEDA968D2E}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{BB7BF430-E4E7-48CF-A803-B0CEDA968D2E}";
                Registry_Cleanup();
                component_Removed = "0408";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                // Key in folder_Removed, entry 0408 in component_Removed.
                Registry_Cleanup_Value();
                // Boot
                if (ActivateBootMount.Checked == RemoveBootMount)
                {
                    component_Removed = "el-GR";
                    folder_Removed = @"Windows\Boot\EFI\" + component_Removed + @"";
                    Boot_Folders_Cleanup();
                    folder_Removed = @"Windows\Boot\PXE\" + component_Removed + @"";
                    Boot_Folders_Cleanup();
                    folder_Removed = @"Windows\System32\" + component_Removed + @"";
                    Boot_Folders_Cleanup();
                    // Manifests | File di configurazioni
                    component_Removed = "el-gr";
                    Boot_Manifests_Cleanup();
                    component_Removed = "greek";
                    Boot_Manifests_Cleanup();
                    // Files | Files
                    folder_Removed = @"Windows\winsxs\FileMaps";
                    // component_Removed still holds "greek" from the previous boot manifest step.
                    Boot_Files_Cleanup_Recursive();
                    // Registry | Registry
                    component_Removed = "0408";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                    Boot_Registry_Cleanup_Value();
                }
            }
            catch (Exception)
            {
                RemoverApply_Error();
            }
            // As in every method here, totalCompo is reported after the try/catch on both
            // outcomes.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
