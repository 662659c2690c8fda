/*
 * Shows localized help text while the pointer rests on feature and service controls, and applies a
 * bulk preset to the service selectors. Each hover handler loads the XML file named by
 * File_Language and scans its Tips elements for one whose first attribute text equals a fixed key.
 * On a match it copies the second and third attributes into the Informations and Informations_Text
 * controls; otherwise it falls back to the Remover element whose first attribute is named
 * Informations. The leave handlers write that default back directly. The preset handler stores the
 * choice in the shared Error_Code field, pushes index 0 or 5 into each enabled service combo, then
 * clears Error_Code and its own selection.
 */
using System;
using Microsoft.Win32;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Media;
using System.Resources;
using BelraTro;
using System.Xml;
using Microsoft.Win32.TaskScheduler;


namespace BelraTro
{
    public partial class Form_Remover : Form
    {
        /// <summary>
        /// Fills the help area for the Work Folders feature. The language file is read from disk on
        /// every hover event, so edits to it show up on the next hover without a restart. A missing
        /// or malformed file makes XmlDocument.Load throw straight out of this handler, because
        /// nothing here catches the exception.
        /// </summary>
        private void Remover_Panel_Features_Workfolders_MouseHover(object sender, EventArgs e)
        {
            //Read Xml file
            XmlNodeList languageNodes = null;
            // Both locals get their working values a few lines below. languageNodes is first read
            // only after GetElementsByTagName has filled it, and xml only after the constructor
            // call.
            languageNodes = null;
            string tipFound = null;
            // tipFound acts as a string flag. It is "0" until some Tips element matches the key
            // and "1" afterwards. Only the exact string "0" sends control into the fallback after
            // the loop.
            tipFound = "0";
            XmlDocument xml = null;
            xml = new XmlDocument();
            // The path comes from the shared File_Language field. Load opens and parses the whole
            // file on the UI thread each time, so a large file delays the hover response by its
            // full parse time.
            xml.Load(File_Language + "");
            // GetElementsByTagName matches at any depth and returns the elements in document
            // order. A Tips element nested anywhere in the file is therefore considered.
            languageNodes = xml.GetElementsByTagName("Tips");
            int i = 0;
            // The loop never stops early. If two Tips elements share the key, both are applied in
            // turn and the later one in document order is what stays on screen. With zero Tips
            // elements the body never runs and tipFound stays "0".
            while (i < languageNodes.Count)
            {
                // Attributes are read by position, not by name: index 0 is the key, 1 the title
                // and 2 the body text. The string comparison is ordinal and case-sensitive, so
                // "work folders" would not match. Item returns null for a missing index and the
                // InnerText read then throws. Every Tips element therefore needs at least one
                // attribute, and a matching one needs three.
                if (languageNodes.Item(i).Attributes.Item(0).InnerText == "Work Folders")
                {
                    // The empty-string concatenations leave the text as it is. Informations
                    // receives the title attribute and Informations_Text the body attribute.
                    Informations.Text = "" + languageNodes.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(i).Attributes.Item(2).InnerText + "";
                    // Setting the flag does not leave the loop, so the remaining Tips elements are
                    // still compared against the key.
                    tipFound = "1";
                }
                i++;
            }
            // This path runs only when no Tips key matched. The general Remover text then replaces
            // whatever the help area showed before the hover.
            if (tipFound == "0")
            {
                // languageNodes is reused for the Remover elements because the Tips list is no
                // longer needed past this point.
                languageNodes = xml.GetElementsByTagName("Remover");
                int t = 0;
                while (t < languageNodes.Count)
                {
                    // Here the test is on the attribute's name, not its value. The Remover element
                    // whose first attribute is called Informations holds the default texts. If no
                    // element qualifies, both controls keep what they showed before the hover.
                    if (languageNodes.Item(t).Attributes.Item(0).Name == "Informations")
                    {
                        // The default title is the value of that same first attribute.
                        Informations.Text = "" + languageNodes.Item(t).Attributes.Item(0).InnerText + "";
                        // The fallback body comes from the third attribute (index 2), while the
                        // leave handlers read the second (index 1) of the same element. With
                        // attributes A, B, C, a hover without a tip shows A and C, and leaving the
                        // control shows A and B.
                        Informations_Text.Text = "" + languageNodes.Item(t).Attributes.Item(2).InnerText + "";
                    }
                    t++;
                }
            }
        }

        /// <summary>
        /// Restores the default help text when the pointer leaves the Work Folders control. The
        /// language file is reloaded on each leave event rather than cached, so the default shown
        /// reflects the file as it is at that moment.
        /// </summary>
        private void Remover_Panel_Features_Workfolders_MouseLeave(object sender, EventArgs e)
        {
            // Xml Load
            XmlNodeList languageNodes = null;
            // As in the hover handlers, the locals are assigned for real only by the calls below.
            languageNodes = null;
            XmlDocument xml = null;
            xml = new XmlDocument();
            xml.Load(File_Language + "");
            // Only Remover elements are scanned on leave; no Tips lookup happens here.
            languageNodes = xml.GetElementsByTagName("Remover");
            //Loop
            int i = 0;
            while (i < languageNodes.Count)
            {
                // This is the same name-based test as in the hover fallback. A Remover element
                // whose first attribute has another name is skipped. One with no attributes makes
                // Item(0) return null, and the Name read then throws.
                if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + languageNodes.Item(i).Attributes.Item(0).InnerText + "";
                    // The body text comes from the second attribute here. A qualifying Remover
                    // element with only one attribute makes Item(1) return null, and the InnerText
                    // read then throws out of the handler.
                    Informations_Text.Text = "" + languageNodes.Item(i).Attributes.Item(1).InnerText + "";
                }
                i++;
            }
        }

        /// <summary>
        /// Hover handler for the XPS feature. It follows the same flow as the Work Folders handler
        /// and differs only in the key it looks for.
        /// </summary>
        private void Remover_Panel_Features_XPS_MouseHover(object sender, EventArgs e)
        {
            //Read Xml file
            XmlNodeList languageNodes = null;
            languageNodes = null;
            string tipFound = null;
            tipFound = "0";
            XmlDocument xml = null;
            xml = new XmlDocument();
            xml.Load(File_Language + "");
            languageNodes = xml.GetElementsByTagName("Tips");
            int i = 0;
            while (i < languageNodes.Count)
            {
                // The key must equal the first attribute of a Tips element character for
                // character, including spaces and the word "and".
                if (languageNodes.Item(i).Attributes.Item(0).InnerText == "XPS Viewer and Printer")
                {
                    Informations.Text = "" + languageNodes.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(i).Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }
                i++;
            }
            // Reached when the language file has no Tips entry with this key, for instance a
            // translation that omits it.
            if (tipFound == "0")
            {
                languageNodes = xml.GetElementsByTagName("Remover");
                int t = 0;
                while (t < languageNodes.Count)
                {
                    if (languageNodes.Item(t).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + languageNodes.Item(t).Attributes.Item(0).InnerText + "";
                        // The fallback reads Item(2), so the Remover element needs at least three
                        // attributes. With fewer, Item returns null and the InnerText read throws.
                        Informations_Text.Text = "" + languageNodes.Item(t).Attributes.Item(2).InnerText + "";
                    }
                    t++;
                }
            }
        }

        /// <summary>
        /// Resets the help area after the XPS hover, using the same Remover lookup as the other
        /// leave handlers in this file.
        /// </summary>
        private void Remover_Panel_Features_XPS_MouseLeave(object sender, EventArgs e)
        {
            // Xml Load
            XmlNodeList languageNodes = null;
            languageNodes = null;
            XmlDocument xml = null;
            xml = new XmlDocument();
            xml.Load(File_Language + "");
            languageNodes = xml.GetElementsByTagName("Remover");
            //Loop
            int i = 0;
            while (i < languageNodes.Count)
            {
                if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + languageNodes.Item(i).Attributes.Item(0).InnerText + "";
                    // If several Remover elements qualify, the last one in document order wins,
                    // because the loop runs to the end of the list.
                    Informations_Text.Text = "" + languageNodes.Item(i).Attributes.Item(1).InnerText + "";
                }
                i++;
            }
        }

        /// <summary>
        /// Applies a bulk preset from Remover_Panel_Services_Choices to the per-service combos.
        /// Every service block uses the same nested test, so a block writes either index 0 or index
        /// 5 and never both. Only the selections shown on screen change here. This handler does not
        /// itself touch the registry, tasks or the services.
        /// </summary>
        private void Remover_Panel_Services_Choices_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each service block below tests its combo's Enabled flag. Only
            // combos the user can currently change are touched, and disabled combos keep whatever
            // they already show.
            // Error_Code carries the preset through the rest of the handler. "1" is disable, "2"
            // is manual, "3" is the unfinished choice, and "0" is any other index, including -1.
            // With "0" or "3" every block below leaves its combo untouched.
            Error_Code = "0";
            //ServiceChoices Function
            if (Remover_Panel_Services_Choices.SelectedIndex == 0)
            {
                //  Disable Selected
                Error_Code = "1";
            }
            // Manual Selected
            if (Remover_Panel_Services_Choices.SelectedIndex == 1)
            {
                // Each SelectedIndex test is a separate if rather than else-if. They still cannot
                // overlap, because SelectedIndex holds one value, so at most one of them sets
                // Error_Code.
                Error_Code = "2";
            }

            if (Remover_Panel_Services_Choices.SelectedIndex == 2)
            {
                Error_Code = "3";
                // The message box is modal, so the block loop below starts only after the user
                // dismisses it. With Error_Code "3" that loop then changes nothing.
                MessageBox.Show("NOT AVAILABLE YET !");
            }

            // Just Enable Services Selectables
            // ActiveX Function
            if (Remover_Panel_Services_ActiveX_Check.Enabled)
            {
                // Work to Disable Selected
                if (Error_Code == "1")
                {
                    // Preset "1" maps to index 0. Assigning the index that is already selected
                    // raises no SelectedIndexChanged on that combo, while assigning a different
                    // one does. Any handler attached to that combo therefore runs before the next
                    // block starts.
                    Remover_Panel_Services_ActiveX_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        // Preset "2" maps to index 5, so each service combo must hold at least six
                        // items. A shorter list makes this setter throw
                        // ArgumentOutOfRangeException, and the remaining blocks are never reached.
                        Remover_Panel_Services_ActiveX_Check.SelectedIndex = 5;
                    }
                }
            }

            // AppReadiness
            if (Remover_Panel_Services_AppReadiness_Check.Enabled)
            {
                // Work to Disable Selected
                if (Error_Code == "1")
                {
                    // Blocks do not depend on each other. Example: with preset "1" and
                    // AppReadiness disabled, ActiveX is set to 0, AppReadiness keeps its
                    // selection, and Application Experience is still set to 0.
                    Remover_Panel_Services_AppReadiness_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_AppReadiness_Check.SelectedIndex = 5;
                    }
                }
            }
            //Application Experience Function
            if (Remover_Panel_Services_ApplicationExperience_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    // With preset "1" the else branch is skipped entirely. The "2" test runs only
                    // when Error_Code is anything other than "1".
                    Remover_Panel_Services_ApplicationExperience_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_ApplicationExperience_Check.SelectedIndex = 5;
                    }
                }
            }
            //Beep Function
            if (Remover_Panel_Services_Beep_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    // For presets "0" and "3", both tests fail here, so the Beep combo keeps its
                    // selection exactly as a disabled combo would.
                    Remover_Panel_Services_Beep_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_Beep_Check.SelectedIndex = 5;
                    }
                }
            }
            //Background Intelligent Transfer Service Function
            if (Remover_Panel_Services_BackgroundIntelligentTransferService_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    // To add a service, copy one block with its Enabled guard and both index
                    // assignments. Without the guard, the preset would overwrite a combo that the
                    // user cannot change.
                    Remover_Panel_Services_BackgroundIntelligentTransferService_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_BackgroundIntelligentTransferService_Check.SelectedIndex = 5;
                    }
                }
            }
            //BitLocker Drive Encryption Function
            if (Remover_Panel_Services_BitLockerDriveEncryptionService_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    // Enabled is read at the moment the preset is applied. A combo enabled
                    // afterwards does not receive the preset retroactively; the user must pick the
                    // preset again.
                    Remover_Panel_Services_BitLockerDriveEncryptionService_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_BitLockerDriveEncryptionService_Check.SelectedIndex = 5;
                    }
                }
            }
            //Block Level Backup Engine Service Function
            if (Remover_Panel_Services_BlockLevelBackupEngineService_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    Remover_Panel_Services_BlockLevelBackupEngineService_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_BlockLevelBackupEngineService_Check.SelectedIndex = 5;
                    }
                }
            }
            //Bluetooth Support Service Function
            if (Remover_Panel_Services_BluetoothSupportService_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    Remover_Panel_Services_BluetoothSupportService_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_BluetoothSupportService_Check.SelectedIndex = 5;
                    }
                }
            }
            //Branch Cache Function
            if (Remover_Panel_Services_BranchCache_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    // Control.Enabled also reports false when a parent container is disabled.
                    // Disabling a whole group of these combos therefore excludes all of them from
                    // the preset.
                    Remover_Panel_Services_BranchCache_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_BranchCache_Check.SelectedIndex = 5;
                    }
                }
            }
            //Com Event System Service Function
            if (Remover_Panel_Services_ComEventSystemService_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    Remover_Panel_Services_ComEventSystemService_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_ComEventSystemService_Check.SelectedIndex = 5;
                    }
                }
            }
            //Com System Application Function
            if (Remover_Panel_Services_ComSystemApplication_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    Remover_Panel_Services_ComSystemApplication_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_ComSystemApplication_Check.SelectedIndex = 5;
                    }
                }
            }
            //Diagnostic Policy Services Function
            if (Remover_Panel_Services_DiagnosticPolicyServices_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    Remover_Panel_Services_DiagnosticPolicyServices_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_DiagnosticPolicyServices_Check.SelectedIndex = 5;
                    }
                }
            }
            //Family Safety Function
            if (Remover_Panel_Services_FamilySafety_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    Remover_Panel_Services_FamilySafety_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_FamilySafety_Check.SelectedIndex = 5;
                    }
                }
            }
            //Fax Service Function
            if (Remover_Panel_Services_FaxService_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    Remover_Panel_Services_FaxService_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_FaxService_Check.SelectedIndex = 5;
                    }
                }
            }
            //File History Service Function
            if (Remover_Panel_Services_FileHistoryService_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    // Visible is not checked, so a hidden but enabled combo still receives the
                    // preset.
                    Remover_Panel_Services_FileHistoryService_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_FileHistoryService_Check.SelectedIndex = 5;
                    }
                }
            }
            //HomeGroup Listener And Provider Function
            if (Remover_Panel_Services_HomeGroupListenerandProvider_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    Remover_Panel_Services_HomeGroupListenerandProvider_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_HomeGroupListenerandProvider_Check.SelectedIndex = 5;
                    }
                }
            }
            //Hyper-V Services Function
            if (Remover_Panel_Services_HyperVServices_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    Remover_Panel_Services_HyperVServices_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_HyperVServices_Check.SelectedIndex = 5;
                    }
                }
            }
            //Internet Connection Sharing Function
            if (Remover_Panel_Services_InternetConnectionSharing_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    Remover_Panel_Services_InternetConnectionSharing_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_InternetConnectionSharing_Check.SelectedIndex = 5;
                    }
                }
            }
            //Microsoft iSCSI Initiator Service Function
            if (Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.SelectedIndex = 5;
                    }
                }
            }
            //Network Connected Devices Auto-Setup Function
            if (Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.SelectedIndex = 5;
                    }
                }
            }
            //Offline Files Function
            if (Remover_Panel_Services_OfflineFiles_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    Remover_Panel_Services_OfflineFiles_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_OfflineFiles_Check.SelectedIndex = 5;
                    }
                }
            }
            //Optimize Drives Function
            if (Remover_Panel_Services_OptimizeDrives_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    Remover_Panel_Services_OptimizeDrives_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_OptimizeDrives_Check.SelectedIndex = 5;
                    }
                }
            }
            //PNRP Service Function
            if (Remover_Panel_Services_PNRPService_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    Remover_Panel_Services_PNRPService_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_PNRPService_Check.SelectedIndex = 5;
                    }
                }
            }
            //Printer Support Services Function
            if (Remover_Panel_Services_PrinterSupportServices_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    Remover_Panel_Services_PrinterSupportServices_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_PrinterSupportServices_Check.SelectedIndex = 5;
                    }
                }
            }
            //Problem Reports and Solutions Control Panel Support Function
            if (Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.SelectedIndex = 5;
                    }
                }
            }
            //Program Compatibility Assistant Service Function
            if (Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.SelectedIndex = 5;
                    }
                }
            }
            //Quality Windows Audio Video Experience Function
            if (Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.SelectedIndex = 5;
                    }
                }
            }
            //Remote Access Manager Services Function
            if (Remover_Panel_Services_RemoteAccessManagerServices_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    Remover_Panel_Services_RemoteAccessManagerServices_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_RemoteAccessManagerServices_Check.SelectedIndex = 5;
                    }
                }
            }
            // Remote Desktop Services Function
            if (Remover_Panel_Services_RemoteDesktopServices_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    Remover_Panel_Services_RemoteDesktopServices_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        // The combos change in the order written here. A handler attached to one
                        // of them sees the earlier combos already updated and the later ones not
                        // yet.
                        Remover_Panel_Services_RemoteDesktopServices_Check.SelectedIndex = 5;
                    }
                }
            }
            //Remote Registry Function
            if (Remover_Panel_Services_RemoteRegistry_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    Remover_Panel_Services_RemoteRegistry_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_RemoteRegistry_Check.SelectedIndex = 5;
                    }
                }
            }
            //Secondary Logon Function
            if (Remover_Panel_Services_SecondaryLogon_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    Remover_Panel_Services_SecondaryLogon_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_SecondaryLogon_Check.SelectedIndex = 5;
                    }
                }
            }
            //Security Center Function
            if (Remover_Panel_Services_SecurityCenter_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    Remover_Panel_Services_SecurityCenter_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_SecurityCenter_Check.SelectedIndex = 5;
                    }
                }
            }
            //Sensor Monitoring Service Function
            if (Remover_Panel_Services_SensorMonitoringService_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    Remover_Panel_Services_SensorMonitoringService_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_SensorMonitoringService_Check.SelectedIndex = 5;
                    }
                }
            }
            //Smart Card Services Function
            if (Remover_Panel_Services_SmartCardServices_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    Remover_Panel_Services_SmartCardServices_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_SmartCardServices_Check.SelectedIndex = 5;
                    }
                }
            }
            //SNMP Services Function
            if (Remover_Panel_Services_SNMPServices_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    Remover_Panel_Services_SNMPServices_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_SNMPServices_Check.SelectedIndex = 5;
                    }
                }
            }
            //SSDP Discovery Function
            if (Remover_Panel_Services_SSDPDiscovery_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    Remover_Panel_Services_SSDPDiscovery_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_SSDPDiscovery_Check.SelectedIndex = 5;
                    }
                }
            }
            // SSTP Service Function
            if (Remover_Panel_Services_SSTPService_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    Remover_Panel_Services_SSTPService_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_SSTPService_Check.SelectedIndex = 5;
                    }
                }
            }
            //Superfetch Function
            if (Remover_Panel_Services_Superfetch_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    Remover_Panel_Services_Superfetch_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        // Index 5 is a position in the item list, not a looked-up value.
                        // Reordering a combo's items changes which entry the manual preset
                        // selects.
                        Remover_Panel_Services_Superfetch_Check.SelectedIndex = 5;
                    }
                }
            }
            //System Event Notification Service Function
            if (Remover_Panel_Services_SystemEventNotificationService_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    Remover_Panel_Services_SystemEventNotificationService_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_SystemEventNotificationService_Check.SelectedIndex = 5;
                    }
                }
            }
            //Telephony Service Function
            if (Remover_Panel_Services_TelephonyService_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    Remover_Panel_Services_TelephonyService_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_TelephonyService_Check.SelectedIndex = 5;
                    }
                }
            }
            //Telnet Service Function
            if (Remover_Panel_Services_TelnetService_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    Remover_Panel_Services_TelnetService_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_TelnetService_Check.SelectedIndex = 5;
                    }
                }
            }
            //Touch Keyboard and Handwriting Panel Service Function
            if (Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.SelectedIndex = 5;
                    }
                }
            }
            //UPnP Device Host Function
            if (Remover_Panel_Services_UPnPDeviceHost_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    Remover_Panel_Services_UPnPDeviceHost_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_UPnPDeviceHost_Check.SelectedIndex = 5;
                    }
                }
            }
            //Volume Shadow Copy Function
            if (Remover_Panel_Services_VolumeShadowCopy_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    Remover_Panel_Services_VolumeShadowCopy_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_VolumeShadowCopy_Check.SelectedIndex = 5;
                    }
                }
            }
            // Windows Connect Now Function
            if (Remover_Panel_Services_WindowsConnectNow_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    Remover_Panel_Services_WindowsConnectNow_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_WindowsConnectNow_Check.SelectedIndex = 5;
                    }
                }
            }
            //Windows Biometric Service Function
            if (Remover_Panel_Services_WindowsBiometricService_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    Remover_Panel_Services_WindowsBiometricService_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_WindowsBiometricService_Check.SelectedIndex = 5;
                    }
                }
            }
            //Windows Defender Service Function
            if (Remover_Panel_Services_WindowsDefenderService_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    // As with every block, a preset of "3" leaves this combo as it was, even
                    // though the user has just confirmed the message box.
                    Remover_Panel_Services_WindowsDefenderService_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_WindowsDefenderService_Check.SelectedIndex = 5;
                    }
                }
            }
            //Windows Error Reporting Service Function
            if (Remover_Panel_Services_WindowsErrorReportingService_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    Remover_Panel_Services_WindowsErrorReportingService_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_WindowsErrorReportingService_Check.SelectedIndex = 5;
                    }
                }
            }
            //Windows Firewall Function
            if (Remover_Panel_Services_WindowsFirewall_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    Remover_Panel_Services_WindowsFirewall_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_WindowsFirewall_Check.SelectedIndex = 5;
                    }
                }
            }
            //Windows Search Service Function
            if (Remover_Panel_Services_WindowsSearchService_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    Remover_Panel_Services_WindowsSearchService_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_WindowsSearchService_Check.SelectedIndex = 5;
                    }
                }
            }
            //Windows Store Service Function
            if (Remover_Panel_Services_WindowsStoreService_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    Remover_Panel_Services_WindowsStoreService_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_WindowsStoreService_Check.SelectedIndex = 5;
                    }
                }
            }
            //Windows Time Service Function
            if (Remover_Panel_Services_WindowsTime_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    Remover_Panel_Services_WindowsTime_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_WindowsTime_Check.SelectedIndex = 5;
                    }
                }
            }
            //Windows Update Function
            if (Remover_Panel_Services_WindowsUpdate_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    Remover_Panel_Services_WindowsUpdate_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_WindowsUpdate_Check.SelectedIndex = 5;
                    }
                }
            }
            //WLAN AutoConfig Function
            if (Remover_Panel_Services_WLANAutoConfig_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    Remover_Panel_Services_WLANAutoConfig_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_WLANAutoConfig_Check.SelectedIndex = 5;
                    }
                }
            }
            //Work Folders Service Function
            if (Remover_Panel_Services_WorkFoldersService_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    Remover_Panel_Services_WorkFoldersService_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        Remover_Panel_Services_WorkFoldersService_Check.SelectedIndex = 5;
                    }
                }
            }
            //WWAN AutoConfig Function
            if (Remover_Panel_Services_WWANAutoConfig_Check.Enabled)
            {
                //Work to Disable Selected
                if (Error_Code == "1")
                {
                    Remover_Panel_Services_WWANAutoConfig_Check.SelectedIndex = 0;
                }
                else
                {
                    //Work to Manual Selected
                    if (Error_Code == "2")
                    {
                        // This is the last service block; no service combo selection changes after
                        // this point in the handler.
                        Remover_Panel_Services_WWANAutoConfig_Check.SelectedIndex = 5;
                    }
                }
            }
            // Error_Code is a form field, not a local, so it is reset here to leave "0" behind
            // whichever preset ran. Any other reader of the field sees no active preset once this
            // handler returns.
            Error_Code = "0";
            // Clearing the selection lets the user pick the same preset again and still raise
            // SelectedIndexChanged. Setting -1 itself raises the event once more. The re-entered
            // handler sees index -1, keeps Error_Code at "0", changes no combo and sets -1 again.
            // That last assignment is no change, so the chain ends there.
            Remover_Panel_Services_Choices.SelectedIndex = -1;
        }

        /// <summary>
        /// Tip lookup for the ActiveX service control. It uses the same flow as the feature hover
        /// handlers, keyed on the service name.
        /// </summary>
        private void Remover_Panel_Services_ActiveX_MouseHover(object sender, EventArgs e)
        {
            //Read Xml file
            XmlNodeList languageNodes = null;
            languageNodes = null;
            string tipFound = null;
            tipFound = "0";
            XmlDocument xml = null;
            xml = new XmlDocument();
            xml.Load(File_Language + "");
            languageNodes = xml.GetElementsByTagName("Tips");
            int i = 0;
            while (i < languageNodes.Count)
            {
                // Unlike the feature keys, this key ends in the word Service. The Tips entry in
                // the language file must carry that exact spelling to be found.
                if (languageNodes.Item(i).Attributes.Item(0).InnerText == "ActiveX Service")
                {
                    Informations.Text = "" + languageNodes.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(i).Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }
                i++;
            }
            // Without an "ActiveX Service" tip, the general Remover text is shown instead, taken
            // from the first and third attributes of the qualifying element.
            if (tipFound == "0")
            {
                languageNodes = xml.GetElementsByTagName("Remover");
                int t = 0;
                while (t < languageNodes.Count)
                {
                    if (languageNodes.Item(t).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + languageNodes.Item(t).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + languageNodes.Item(t).Attributes.Item(2).InnerText + "";
                    }
                    t++;
                }
            }
        }

        /// <summary>
        /// Leave handler for the ActiveX control. It restores the first and second attributes of
        /// the qualifying Remover element.
        /// </summary>
        private void Remover_Panel_Services_ActiveX_MouseLeave(object sender, EventArgs e)
        {
            // Xml Load
            XmlNodeList languageNodes = null;
            languageNodes = null;
            XmlDocument xml = null;
            xml = new XmlDocument();
            xml.Load(File_Language + "");
            languageNodes = xml.GetElementsByTagName("Remover");
            //Loop
            int i = 0;
            while (i < languageNodes.Count)
            {
                if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + languageNodes.Item(i).Attributes.Item(0).InnerText + "";
                    // If no Remover element qualifies, nothing is written, and the tip shown
                    // during the hover stays on screen after the pointer leaves.
                    Informations_Text.Text = "" + languageNodes.Item(i).Attributes.Item(1).InnerText + "";
                }
                i++;
            }
        }

        /// <summary>
        /// Hover handler for the Application Experience service control. It has the same two-stage
        /// lookup, first Tips by key and then the Remover default.
        /// </summary>
        private void Remover_Panel_Services_ApplicationExperience_MouseHover(object sender, EventArgs e)
        {
            //Read Xml file
            XmlNodeList languageNodes = null;
            languageNodes = null;
            string tipFound = null;
            tipFound = "0";
            XmlDocument xml = null;
            xml = new XmlDocument();
            xml.Load(File_Language + "");
            languageNodes = xml.GetElementsByTagName("Tips");
            int i = 0;
            while (i < languageNodes.Count)
            {
                // The key carries the full service name with spaces. A Tips entry that abbreviates
                // it would not match, and the fallback text would appear instead.
                if (languageNodes.Item(i).Attributes.Item(0).InnerText == "Application Experience Service")
                {
                    Informations.Text = "" + languageNodes.Item(i).Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + languageNodes.Item(i).Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }
                i++;
            }
            // The flag is still "0" only if no Tips element carried this exact key, even when the
            // file has many other tips.
            if (tipFound == "0")
            {
                languageNodes = xml.GetElementsByTagName("Remover");
                int t = 0;
                while (t < languageNodes.Count)
                {
                    if (languageNodes.Item(t).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + languageNodes.Item(t).Attributes.Item(0).InnerText + "";
                        // As in the other fallbacks, the body text comes from the third attribute
                        // of the qualifying Remover element.
                        Informations_Text.Text = "" + languageNodes.Item(t).Attributes.Item(2).InnerText + "";
                    }
                    t++;
                }
            }
        }
    }
}
