/*
 * Gives one button on the remover form a confirm-then-reset action and a pair of hover help
 * handlers, all driven by the language XML file whose path is held in File_Language. Each handler
 * reloads and re-parses that file, scans its Remover elements, and picks one by the name of its
 * first attribute, reading the other attributes by position. Hovering writes a button-specific
 * heading and body into Informations and Informations_Text, and leaving restores the generic text
 * taken from the element tagged Informations. A click asks for confirmation; only on Yes does
 * ClearSettings blank or uncheck the enabled option controls and uncheck the children of the first
 * twelve Remover tree nodes.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Xml;
using System.Security.Cryptography;


namespace BelraTro
{
    public partial class Form_Remover : Form
    {
        /// <summary>
        /// Shows a Yes/No warning whose text comes from the language file, and calls ClearSettings
        /// only when the answer is Yes. Nothing is reset if the user answers No or no matching
        /// element exists.
        /// </summary>
        private void Remover_Load_Clear_Click(object sender, EventArgs e)
        {
            // new DialogResult() is DialogResult.None, the zero value. If the loop never finds a
            // Loading1 element, Option stays None, the later Yes test fails, and the settings are
            // left untouched.
            DialogResult Option = new DialogResult();
            XmlNodeList Xml;
            XmlDocument XmlDoc = null;

            Xml = null;

            // A fresh document is built on each click, so no parsed state is kept between clicks
            // or shared with the hover handlers.
            XmlDoc = new XmlDocument();
            // The file is read from disk on every click, so edits to the language file show up on
            // the next click. A missing or malformed file makes Load throw, and the exception
            // leaves this handler before any dialog appears.
            XmlDoc.Load(File_Language + "");
            // GetElementsByTagName searches the whole document, so Remover elements at any depth
            // are candidates, visited in document order.
            Xml = XmlDoc.GetElementsByTagName("Remover");

            // Every matching element is handled, not just the first. With two Loading1 entries the
            // user sees two dialogs in a row, and only the answer to the last one decides whether
            // settings are cleared.
            for (int i = 0; i < Xml.Count; i++)
            {
                // Elements are told apart by the name of their first attribute, not by its value.
                // The code expects each Remover element to carry at least one attribute here,
                // since it reads Name straight from Item(0).
                if (Xml.Item(i).Attributes.Item(0).Name == "Loading1")
                {
                    // The prompt text is the fourth attribute by position (index 3), and the title
                    // is empty. Example: for an element with Loading1="A" followed by three more
                    // attributes holding "B", "C" and "D", hovering shows A and B, and this dialog
                    // shows D.
                    Option = MessageBox.Show("" + Xml.Item(i).Attributes.Item(3).InnerText + "", "", System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                }
            }

            // Only an explicit Yes continues. No, and None from a missing element, both fall
            // through with no change to the form.
            if (Option == DialogResult.Yes)
            {
                // The reset runs directly inside the click handler, so the form does not respond
                // to input until every control in ClearSettings has been processed.
                ClearSettings();
            }
        }

        /// <summary>
        /// Swaps the help area to text specific to this button. It pairs with the MouseLeave
        /// handler, which puts the generic text back.
        /// </summary>
        private void Remover_Load_Clear_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList Xml;
            XmlDocument XmlDoc = null;

            Xml = null;

            XmlDoc = new XmlDocument();
            // Like the click handler, this reloads the file on every hover event, so the shown
            // help always matches the current file contents.
            XmlDoc.Load(File_Language + "");
            Xml = XmlDoc.GetElementsByTagName("Remover");

            for (int i = 0; i < Xml.Count; i++)
            {
                // This uses the same Loading1 element as the click prompt, so one element supplies
                // the heading, the body and the confirmation text for this button.
                if (Xml.Item(i).Attributes.Item(0).Name == "Loading1")
                {
                    // The heading is the value of the Loading1 attribute itself, and the body
                    // comes from the second attribute. Both are read by position, so reordering
                    // attributes in the file changes what is shown.
                    Informations.Text = "" + Xml.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + Xml.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Restores the generic help text when the pointer leaves the button, undoing what the
        /// hover handler wrote.
        /// </summary>
        private void Remover_Load_Clear_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList Xml;
            XmlDocument XmlDoc = null;

            Xml = null;

            XmlDoc = new XmlDocument();
            XmlDoc.Load(File_Language + "");
            Xml = XmlDoc.GetElementsByTagName("Remover");

            for (int i = 0; i < Xml.Count; i++)
            {
                // The restore text lives in a different Remover element: the one whose first
                // attribute is named Informations. If no such element exists, the labels keep the
                // button-specific text from the last hover.
                if (Xml.Item(i).Attributes.Item(0).Name == "Informations")
                {
                    // This uses the same positional layout as the hover case, with attribute 0 as
                    // the heading and attribute 1 as the body. If several Informations elements
                    // exist, the last one in document order wins, because each match overwrites
                    // the labels.
                    Informations.Text = "" + Xml.Item(i).Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + Xml.Item(i).Attributes.Item(1).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Resets the form's option controls to blank text or unchecked state, in panel order:
        /// appearance, features, the remover tree, services, system, unattended setup and presets.
        /// A control, or a group gated by one control, is reset only while it is enabled, so
        /// disabled entries keep their values. The tree children and the take-owner text are reset
        /// without any enabled test.
        /// </summary>
        private void ClearSettings()
        {
            #region Settings

            // True is just a local holding true, so each Enabled == True test means the same as
            // testing Enabled alone.
            bool True = true;

            // The activation check box's Enabled state gates the whole group. If it is disabled,
            // none of the text boxes below are touched, even ones that are themselves enabled.
            if (Remover_Panel_Appearance_ActivateDesktopContextMenu_Check.Enabled == True)
            {
                // The Enabled test has already been evaluated, so the rest of the block runs after
                // this box is unchecked, whatever that does to other controls.
                Remover_Panel_Appearance_ActivateDesktopContextMenu_Check.Checked = false;
                Remover_Panel_Appearance_SafeMode_Text.Text = "";
                Remover_Panel_Appearance_Hibernate_Text.Text = "";
                Remover_Panel_Appearance_Logout_Text.Text = "";
                Remover_Panel_Appearance_Restart_Text.Text = "";
                Remover_Panel_Appearance_Shutdown_Text.Text = "";
                Remover_Panel_Appearance_HybridShutdown_Text.Text = "";
            }
            // This follows the same pattern as the context menu group: one Enabled test on the
            // activation box decides whether all the theme, background, pointer and
            // file-replacement fields are cleared together.
            if (Remover_Panel_Appearance_ActivateThemeSupport_Check.Enabled == True)
            {
                Remover_Panel_Appearance_ActivateThemeSupport_Check.Checked = false;
                Remover_Panel_Appearance_WinReducerThemePack_Text.Text = "";
                Remover_Panel_Appearance_BackgroundBoot_Text.Text = "";
                Remover_Panel_Appearance_BackgroundBootWindow_Text.Text = "";
                Remover_Panel_Appearance_BackgroundLockscreen_Text.Text = "";
                Remover_Panel_Appearance_BackgroundLogo_Text.Text = "";
                Remover_Panel_Appearance_BackgroundPicturePassword_Text.Text = "";
                Remover_Panel_Appearance_BackgroundWallpaper_Text.Text = "";
                Remover_Panel_Appearance_MouseArrow_Text.Text = "";
                Remover_Panel_Appearance_MouseBusy_Text.Text = "";
                Remover_Panel_Appearance_MouseCross_Text.Text = "";
                Remover_Panel_Appearance_MouseHelp_Text.Text = "";
                Remover_Panel_Appearance_MouseLink_Text.Text = "";
                Remover_Panel_Appearance_MouseMove_Text.Text = "";
                Remover_Panel_Appearance_MousePen_Text.Text = "";
                Remover_Panel_Appearance_MouseResizeDiagonal1_Text.Text = "";
                Remover_Panel_Appearance_MouseResizeDiagonal2_Text.Text = "";
                Remover_Panel_Appearance_MouseResizeHorizontal_Text.Text = "";
                Remover_Panel_Appearance_MouseResizeVertical_Text.Text = "";
                Remover_Panel_Appearance_MouseText_Text.Text = "";
                Remover_Panel_Appearance_MouseUnavailable_Text.Text = "";
                Remover_Panel_Appearance_MouseUp_Text.Text = "";
                Remover_Panel_Appearance_MouseWorking_Text.Text = "";
                Remover_Panel_Appearance_FileReplacer_Imageres_Text.Text = "";
                Remover_Panel_Appearance_FileReplacer_Shell32_Text.Text = "";
                // These _Check controls are reset through Text rather than Checked, the same way
                // as the text boxes above them.
                Remover_Panel_Appearance_ModernUIBackground_Check.Text = "";
                Remover_Panel_Appearance_ModernUIColorHighlight_Check.Text = "";
                Remover_Panel_Appearance_ModernUIColor_Check.Text = "";
                Remover_Panel_Appearance_ModernUIColorLogin_Check.Text = "";
                Remover_Panel_Appearance_WindowsTheme_Text.Text = "";
            }
            // The group of assorted customizations is gated by its own activation box; disabling
            // that box protects the control panel, mouse, click and taskbar entries from the
            // reset.
            if (Remover_Panel_Appearance_ActivateVariousCustomizations_Check.Enabled == True)
            {
                Remover_Panel_Appearance_ActivateVariousCustomizations_Check.Checked = false;
                // The entries in this group are reset by blanking Text only; none of them is
                // unchecked.
                Remover_Panel_Appearance_ControlPanelView_Check.Text = "";
                Remover_Panel_Appearance_MouseSensitivity_Check.Text = "";
                Remover_Panel_Appearance_OpenFilesClick_Check.Text = "";
                Remover_Panel_Appearance_TaskbarPosition_Check.Text = "";
                Remover_Panel_Appearance_TaskbarSize_Check.Text = "";
            }
            // From here on, each feature selector has its own Enabled test and only its Text is
            // blanked. A disabled selector keeps its current choice while its neighbours are
            // cleared.
            if (Remover_Panel_Features_DirectPlay_Choices.Enabled == True)
            {
                Remover_Panel_Features_DirectPlay_Choices.Text = "";
            }
            if (Remover_Panel_Features_HyperV_Choices.Enabled == True)
            {
                Remover_Panel_Features_HyperV_Choices.Text = "";
            }
            if (Remover_Panel_Features_InternetExplorer_Choices.Enabled == True)
            {
                Remover_Panel_Features_InternetExplorer_Choices.Text = "";
            }
            if (Remover_Panel_Features_Framework35_Choices.Enabled == True)
            {
                Remover_Panel_Features_Framework35_Choices.Text = "";
            }
            if (Remover_Panel_Features_Framework45AdvServices_Choices.Enabled == True)
            {
                Remover_Panel_Features_Framework45AdvServices_Choices.Text = "";
            }
            if (Remover_Panel_Features_Printing_LPR_Choices.Enabled == True)
            {
                Remover_Panel_Features_Printing_LPR_Choices.Text = "";
            }
            if (Remover_Panel_Features_Printing_LPD_Choices.Enabled == True)
            {
                Remover_Panel_Features_Printing_LPD_Choices.Text = "";
            }
            if (Remover_Panel_Features_PrintingInternet_Choices.Enabled == True)
            {
                Remover_Panel_Features_PrintingInternet_Choices.Text = "";
            }
            if (Remover_Panel_Features_PrintingFax_Choices.Enabled == True)
            {
                Remover_Panel_Features_PrintingFax_Choices.Text = "";
            }
            if (Remover_Panel_Features_RemoteAccessConnection_Choices.Enabled == True)
            {
                Remover_Panel_Features_RemoteAccessConnection_Choices.Text = "";
            }
            if (Remover_Panel_Features_RemoteDifferentialAPI_Choices.Enabled == True)
            {
                Remover_Panel_Features_RemoteDifferentialAPI_Choices.Text = "";
            }
            if (Remover_Panel_Features_SimpleTCP_Choices.Enabled == True)
            {
                Remover_Panel_Features_SimpleTCP_Choices.Text = "";
            }
            if (Remover_Panel_Features_SNMP_Choices.Enabled == True)
            {
                Remover_Panel_Features_SNMP_Choices.Text = "";
            }
            if (Remover_Panel_Features_SMB1_Choices.Enabled == True)
            {
                Remover_Panel_Features_SMB1_Choices.Text = "";
            }
            if (Remover_Panel_Features_Telnet_Choices.Enabled == True)
            {
                Remover_Panel_Features_Telnet_Choices.Text = "";
            }
            if (Remover_Panel_Features_TFTP_Choices.Enabled == True)
            {
                Remover_Panel_Features_TFTP_Choices.Text = "";
            }
            if (Remover_Panel_Features_TIFF_Choices.Enabled == True)
            {
                Remover_Panel_Features_TIFF_Choices.Text = "";
            }
            if (Remover_Panel_Features_WindowsDefender_Choices.Enabled == True)
            {
                Remover_Panel_Features_WindowsDefender_Choices.Text = "";
            }
            if (Remover_Panel_Features_WindowsMediaPlayer_Choices.Enabled == True)
            {
                Remover_Panel_Features_WindowsMediaPlayer_Choices.Text = "";
            }
            if (Remover_Panel_Features_WindowsMobilePC_Choices.Enabled == True)
            {
                Remover_Panel_Features_WindowsMobilePC_Choices.Text = "";
            }
            if (Remover_Panel_Features_WindowsPowershell_Choices.Enabled == True)
            {
                Remover_Panel_Features_WindowsPowershell_Choices.Text = "";
            }
            if (Remover_Panel_Features_WindowsSearch_Choices.Enabled == True)
            {
                Remover_Panel_Features_WindowsSearch_Choices.Text = "";
            }
            if (Remover_Panel_Features_Workfolders_Choices.Enabled == True)
            {
                Remover_Panel_Features_Workfolders_Choices.Text = "";
            }
            if (Remover_Panel_Features_XPS_Choices.Enabled == True)
            {
                Remover_Panel_Features_XPS_Choices.Text = "";
            }

            // Each tree loop unchecks only the direct children of one top-level node, not the
            // top-level node itself or any deeper descendant, and ignores Enabled. The loops index
            // top-level nodes 0 to 11, so Remover must have at least twelve of them. A top-level
            // node with no children is simply passed over, because its loop runs zero times.
            for (int i = 0; i < Remover.Nodes[0].Nodes.Count; i++)
            {
                Remover.Nodes[0].Nodes[i].Checked = false;
            }

            // This loop works the same way for the second top-level node. Each loop writes to
            // separate nodes, so their order does not affect the result.
            for (int i = 0; i < Remover.Nodes[1].Nodes.Count; i++)
            {
                Remover.Nodes[1].Nodes[i].Checked = false;
            }

            for (int i = 0; i < Remover.Nodes[2].Nodes.Count; i++)
            {
                Remover.Nodes[2].Nodes[i].Checked = false;
            }

            for (int i = 0; i < Remover.Nodes[3].Nodes.Count; i++)
            {
                Remover.Nodes[3].Nodes[i].Checked = false;
            }

            for (int i = 0; i < Remover.Nodes[4].Nodes.Count; i++)
            {
                Remover.Nodes[4].Nodes[i].Checked = false;
            }

            for (int i = 0; i < Remover.Nodes[5].Nodes.Count; i++)
            {
                Remover.Nodes[5].Nodes[i].Checked = false;
            }

            for (int i = 0; i < Remover.Nodes[6].Nodes.Count; i++)
            {
                Remover.Nodes[6].Nodes[i].Checked = false;
            }

            for (int i = 0; i < Remover.Nodes[7].Nodes.Count; i++)
            {
                Remover.Nodes[7].Nodes[i].Checked = false;
            }

            for (int i = 0; i < Remover.Nodes[8].Nodes.Count; i++)
            {
                Remover.Nodes[8].Nodes[i].Checked = false;
            }

            for (int i = 0; i < Remover.Nodes[9].Nodes.Count; i++)
            {
                Remover.Nodes[9].Nodes[i].Checked = false;
            }

            // Node 10 is the last tree group before the take-owner text is cleared.
            for (int i = 0; i < Remover.Nodes[10].Nodes.Count; i++)
            {
                Remover.Nodes[10].Nodes[i].Checked = false;
            }

            // This field is cleared unconditionally, with no Enabled test, unlike the panel fields
            // around it.
            Remover_Panel_Remover_TakeOwner_Panel_Text.Text = "";

            // This is the last tree group. After it, every direct child of nodes 0 through 11 is
            // unchecked.
            for (int i = 0; i < Remover.Nodes[11].Nodes.Count; i++)
            {
                Remover.Nodes[11].Nodes[i].Checked = false;
            }

            // Each service entry is cleared by blanking its Text under its own Enabled test. As
            // with the features, disabled entries keep their value and no service entry is
            // unchecked.
            if (Remover_Panel_Services_ActiveX_Check.Enabled == True)
            {
                Remover_Panel_Services_ActiveX_Check.Text = "";
            }
            if (Remover_Panel_Services_AppReadiness_Check.Enabled == True)
            {
                Remover_Panel_Services_AppReadiness_Check.Text = "";
            }
            if (Remover_Panel_Services_ApplicationExperience_Check.Enabled == True)
            {
                Remover_Panel_Services_ApplicationExperience_Check.Text = "";
            }
            if (Remover_Panel_Services_BackgroundIntelligentTransferService_Check.Enabled == True)
            {
                Remover_Panel_Services_BackgroundIntelligentTransferService_Check.Text = "";
            }
            if (Remover_Panel_Services_Beep_Check.Enabled == True)
            {
                Remover_Panel_Services_Beep_Check.Text = "";
            }
            if (Remover_Panel_Services_BitLockerDriveEncryptionService_Check.Enabled == True)
            {
                Remover_Panel_Services_BitLockerDriveEncryptionService_Check.Text = "";
            }
            if (Remover_Panel_Services_BlockLevelBackupEngineService_Check.Enabled == True)
            {
                Remover_Panel_Services_BlockLevelBackupEngineService_Check.Text = "";
            }
            if (Remover_Panel_Services_BluetoothSupportService_Check.Enabled == True)
            {
                Remover_Panel_Services_BluetoothSupportService_Check.Text = "";
            }
            if (Remover_Panel_Services_BranchCache_Check.Enabled == True)
            {
                Remover_Panel_Services_BranchCache_Check.Text = "";
            }
            if (Remover_Panel_Services_ComEventSystemService_Check.Enabled == True)
            {
                Remover_Panel_Services_ComEventSystemService_Check.Text = "";
            }
            if (Remover_Panel_Services_ComSystemApplication_Check.Enabled == True)
            {
                Remover_Panel_Services_ComSystemApplication_Check.Text = "";
            }
            if (Remover_Panel_Services_DiagnosticPolicyServices_Check.Enabled == True)
            {
                Remover_Panel_Services_DiagnosticPolicyServices_Check.Text = "";
            }
            if (Remover_Panel_Services_FamilySafety_Check.Enabled == True)
            {
                Remover_Panel_Services_FamilySafety_Check.Text = "";
            }
            if (Remover_Panel_Services_FaxService_Check.Enabled == True)
            {
                Remover_Panel_Services_FaxService_Check.Text = "";
            }
            if (Remover_Panel_Services_FileHistoryService_Check.Enabled == True)
            {
                Remover_Panel_Services_FileHistoryService_Check.Text = "";
            }
            if (Remover_Panel_Services_HomeGroupListenerandProvider_Check.Enabled == True)
            {
                Remover_Panel_Services_HomeGroupListenerandProvider_Check.Text = "";
            }
            if (Remover_Panel_Services_HyperVServices_Check.Enabled == True)
            {
                Remover_Panel_Services_HyperVServices_Check.Text = "";
            }
            if (Remover_Panel_Services_InternetConnectionSharing_Check.Enabled == True)
            {
                Remover_Panel_Services_InternetConnectionSharing_Check.Text = "";
            }
            if (Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.Enabled == True)
            {
                Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.Text = "";
            }
            if (Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.Enabled == True)
            {
                Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.Text = "";
            }
            if (Remover_Panel_Services_OfflineFiles_Check.Enabled == True)
            {
                Remover_Panel_Services_OfflineFiles_Check.Text = "";
            }
            if (Remover_Panel_Services_OptimizeDrives_Check.Enabled == True)
            {
                Remover_Panel_Services_OptimizeDrives_Check.Text = "";
            }
            if (Remover_Panel_Services_PNRPService_Check.Enabled == True)
            {
                Remover_Panel_Services_PNRPService_Check.Text = "";
            }
            if (Remover_Panel_Services_PrinterSupportServices_Check.Enabled == True)
            {
                Remover_Panel_Services_PrinterSupportServices_Check.Text = "";
            }
            if (Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.Enabled == True)
            {
                Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.Text = "";
            }
            if (Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.Enabled == True)
            {
                Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.Text = "";
            }
            if (Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.Enabled == True)
            {
                Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.Text = "";
            }
            if (Remover_Panel_Services_RemoteAccessManagerServices_Check.Enabled == True)
            {
                Remover_Panel_Services_RemoteAccessManagerServices_Check.Text = "";
            }
            if (Remover_Panel_Services_RemoteDesktopServices_Check.Enabled == True)
            {
                Remover_Panel_Services_RemoteDesktopServices_Check.Text = "";
            }
            if (Remover_Panel_Services_RemoteRegistry_Check.Enabled == True)
            {
                Remover_Panel_Services_RemoteRegistry_Check.Text = "";
            }
            if (Remover_Panel_Services_SecondaryLogon_Check.Enabled == True)
            {
                Remover_Panel_Services_SecondaryLogon_Check.Text = "";
            }
            if (Remover_Panel_Services_SecurityCenter_Check.Enabled == True)
            {
                Remover_Panel_Services_SecurityCenter_Check.Text = "";
            }
            if (Remover_Panel_Services_SensorMonitoringService_Check.Enabled == True)
            {
                Remover_Panel_Services_SensorMonitoringService_Check.Text = "";
            }
            if (Remover_Panel_Services_SmartCardServices_Check.Enabled == True)
            {
                Remover_Panel_Services_SmartCardServices_Check.Text = "";
            }
            if (Remover_Panel_Services_SNMPServices_Check.Enabled == True)
            {
                Remover_Panel_Services_SNMPServices_Check.Text = "";
            }
            if (Remover_Panel_Services_SSDPDiscovery_Check.Enabled == True)
            {
                Remover_Panel_Services_SSDPDiscovery_Check.Text = "";
            }
            if (Remover_Panel_Services_SSTPService_Check.Enabled == True)
            {
                Remover_Panel_Services_SSTPService_Check.Text = "";
            }
            // Service entries are processed one after another with no dependency between them, so
            // the position of any one test in this list does not change the outcome.
            if (Remover_Panel_Services_Superfetch_Check.Enabled == True)
            {
                Remover_Panel_Services_Superfetch_Check.Text = "";
            }
            if (Remover_Panel_Services_SystemEventNotificationService_Check.Enabled == True)
            {
                Remover_Panel_Services_SystemEventNotificationService_Check.Text = "";
            }
            if (Remover_Panel_Services_TelephonyService_Check.Enabled == True)
            {
                Remover_Panel_Services_TelephonyService_Check.Text = "";
            }
            if (Remover_Panel_Services_TelnetService_Check.Enabled == True)
            {
                Remover_Panel_Services_TelnetService_Check.Text = "";
            }
            if (Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.Enabled == True)
            {
                Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.Text = "";
            }
            if (Remover_Panel_Services_UPnPDeviceHost_Check.Enabled == True)
            {
                Remover_Panel_Services_UPnPDeviceHost_Check.Text = "";
            }
            if (Remover_Panel_Services_VolumeShadowCopy_Check.Enabled == True)
            {
                Remover_Panel_Services_VolumeShadowCopy_Check.Text = "";
            }
            if (Remover_Panel_Services_WindowsConnectNow_Check.Enabled == True)
            {
                Remover_Panel_Services_WindowsConnectNow_Check.Text = "";
            }
            if (Remover_Panel_Services_WindowsBiometricService_Check.Enabled == True)
            {
                Remover_Panel_Services_WindowsBiometricService_Check.Text = "";
            }
            if (Remover_Panel_Services_WindowsDefenderService_Check.Enabled == True)
            {
                Remover_Panel_Services_WindowsDefenderService_Check.Text = "";
            }
            if (Remover_Panel_Services_WindowsErrorReportingService_Check.Enabled == True)
            {
                Remover_Panel_Services_WindowsErrorReportingService_Check.Text = "";
            }
            if (Remover_Panel_Services_WindowsFirewall_Check.Enabled == True)
            {
                Remover_Panel_Services_WindowsFirewall_Check.Text = "";
            }
            if (Remover_Panel_Services_WindowsSearchService_Check.Enabled == True)
            {
                Remover_Panel_Services_WindowsSearchService_Check.Text = "";
            }
            if (Remover_Panel_Services_WindowsStoreService_Check.Enabled == True)
            {
                Remover_Panel_Services_WindowsStoreService_Check.Text = "";
            }
            if (Remover_Panel_Services_WindowsTime_Check.Enabled == True)
            {
                Remover_Panel_Services_WindowsTime_Check.Text = "";
            }
            if (Remover_Panel_Services_WindowsUpdate_Check.Enabled == True)
            {
                Remover_Panel_Services_WindowsUpdate_Check.Text = "";
            }
            if (Remover_Panel_Services_WLANAutoConfig_Check.Enabled == True)
            {
                Remover_Panel_Services_WLANAutoConfig_Check.Text = "";
            }
            if (Remover_Panel_Services_WorkFoldersService_Check.Enabled == True)
            {
                Remover_Panel_Services_WorkFoldersService_Check.Text = "";
            }
            if (Remover_Panel_Services_WWANAutoConfig_Check.Enabled == True)
            {
                Remover_Panel_Services_WWANAutoConfig_Check.Text = "";
            }
            // The system panel entries follow the same per-control rule: an enabled field is
            // blanked, and a disabled one is left as it is.
            if (Remover_Panel_System_Drivers_Text.Enabled == True)
            {
                Remover_Panel_System_Drivers_Text.Text = "";
            }
            if (Remover_Panel_System_NetFramework35_Text.Enabled == True)
            {
                Remover_Panel_System_NetFramework35_Text.Text = "";
            }
            if (Remover_Panel_System_Updates_Text.Enabled == True)
            {
                Remover_Panel_System_Updates_Text.Text = "";
            }
            // The user folder fields, Contacts through Searches, are each tested and cleared on
            // their own, so any mix of cleared and kept folders can result.
            if (Remover_Panel_System_Tab_UserFolders_Contacts_Text.Enabled == True)
            {
                Remover_Panel_System_Tab_UserFolders_Contacts_Text.Text = "";
            }
            if (Remover_Panel_System_Tab_UserFolders_Desktop_Text.Enabled == True)
            {
                Remover_Panel_System_Tab_UserFolders_Desktop_Text.Text = "";
            }
            if (Remover_Panel_System_Tab_UserFolders_Documents_Text.Enabled == True)
            {
                Remover_Panel_System_Tab_UserFolders_Documents_Text.Text = "";
            }
            if (Remover_Panel_System_Tab_UserFolders_Downloads_Text.Enabled == True)
            {
                Remover_Panel_System_Tab_UserFolders_Downloads_Text.Text = "";
            }
            if (Remover_Panel_System_Tab_UserFolders_Favorites_Text.Enabled == True)
            {
                Remover_Panel_System_Tab_UserFolders_Favorites_Text.Text = "";
            }
            if (Remover_Panel_System_Tab_UserFolders_Links_Text.Enabled == True)
            {
                Remover_Panel_System_Tab_UserFolders_Links_Text.Text = "";
            }
            if (Remover_Panel_System_Tab_UserFolders_Music_Text.Enabled == True)
            {
                Remover_Panel_System_Tab_UserFolders_Music_Text.Text = "";
            }
            if (Remover_Panel_System_Tab_UserFolders_Pictures_Text.Enabled == True)
            {
                Remover_Panel_System_Tab_UserFolders_Pictures_Text.Text = "";
            }
            if (Remover_Panel_System_Tab_UserFolders_Videos_Text.Enabled == True)
            {
                Remover_Panel_System_Tab_UserFolders_Videos_Text.Text = "";
            }
            if (Remover_Panel_System_Tab_UserFolders_SavedGames_Text.Enabled == True)
            {
                Remover_Panel_System_Tab_UserFolders_SavedGames_Text.Text = "";
            }
            if (Remover_Panel_System_Tab_UserFolders_Searches_Text.Enabled == True)
            {
                Remover_Panel_System_Tab_UserFolders_Searches_Text.Text = "";
            }
            // The three temporary folder fields follow the same per-control rule.
            if (Remover_Panel_System_Tab_SystemFolders_IETemp_Text.Enabled == True)
            {
                Remover_Panel_System_Tab_SystemFolders_IETemp_Text.Text = "";
            }
            if (Remover_Panel_System_Tab_SystemFolders_LocalTemp_Text.Enabled == True)
            {
                Remover_Panel_System_Tab_SystemFolders_LocalTemp_Text.Text = "";
            }
            if (Remover_Panel_System_Tab_SystemFolders_WindowsTemp_Text.Enabled == True)
            {
                Remover_Panel_System_Tab_SystemFolders_WindowsTemp_Text.Text = "";
            }
            // The OEM folder field is tested independently of the OOBE group that follows it.
            if (Remover_Panel_System_Tab_WPI_Methods_OEMFolder_Text.Enabled == True)
            {
                Remover_Panel_System_Tab_WPI_Methods_OEMFolder_Text.Text = "";
            }
            // Here the activate box's Enabled state gates both unchecking it and blanking its file
            // list. If the box is disabled, the list keeps its text even when the list control
            // itself is enabled.
            if (Remover_Panel_System_Tab_WPI_Methods_OOBE_Activate.Enabled == True)
            {
                Remover_Panel_System_Tab_WPI_Methods_OOBE_Activate.Checked = false;
                Remover_Panel_System_Tab_WPI_Methods_OOBE_FileList.Text = "";
            }
            // The registry integrator follows the same pattern: its activate box decides whether
            // both the box and its text field are reset.
            if (Remover_Panel_System_Tab_RegistryIntegrator_Activate.Enabled == True)
            {
                Remover_Panel_System_Tab_RegistryIntegrator_Activate.Checked = false;
                Remover_Panel_System_Tab_RegistryIntegrator_Text.Text = "";
            }
            // The unattended panel is all-or-nothing. One Enabled test on the Activated box
            // decides whether every account, display, locale, power and cleanup field below is
            // reset.
            if (Remover_Panel_Unattended_Activated_Check.Enabled == True)
            {
                // The Activated box is unchecked first, but the group's gate was read beforehand,
                // so the remaining fields are still cleared afterwards.
                Remover_Panel_Unattended_Activated_Check.Checked = false;
                Remover_Panel_Unattended_AcceptEULA_Check.Checked = false;
                Remover_Panel_Unattended_ComputerName_Text.Text = "";
                Remover_Panel_Unattended_HideBootImageSelection_Check.Checked = false;
                Remover_Panel_Unattended_HideLocalAccount_Check.Checked = false;
                Remover_Panel_Unattended_HideOnlineAccount_Check.Checked = false;
                Remover_Panel_Unattended_HideWirelessSetup_Check.Checked = false;
                // Despite the _Check suffix, these entries are reset by blanking Text, while the
                // surrounding Hide boxes are reset through Checked.
                Remover_Panel_Unattended_HideNetworkLocation_Check.Text = "";
                Remover_Panel_Unattended_PowerScheme_Check.Text = "";
                Remover_Panel_Unattended_ProtectyourPC_Check.Text = "";
                // The four screen resolution parts are each blanked, so none of them keeps a value
                // after a reset.
                Remover_Panel_Unattended_ScreenResolution_H.Text = "";
                Remover_Panel_Unattended_ScreenResolution_V.Text = "";
                Remover_Panel_Unattended_ScreenResolution_B.Text = "";
                Remover_Panel_Unattended_ScreenResolution_Hz.Text = "";
                // The serial number is blanked together with the rest of the group; it has no gate
                // of its own.
                Remover_Panel_Unattended_SerialNumber_Text.Text = "";
                Remover_Panel_Unattended_Language_Check.Text = "";
                Remover_Panel_Unattended_Keyboard_Check.Text = "";
                Remover_Panel_Unattended_DPI_Check.Text = "";
                Remover_Panel_Unattended_TurnOffComputerSleep_Check.Text = "";
                Remover_Panel_Unattended_TurnOffDisplay_Check.Text = "";
                // Both cleanup boxes are unchecked here, so neither is left on after a reset.
                Remover_Panel_Unattended_WinsxsDismCleanup_Check.Checked = false;
                Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase_Check.Checked = false;
                Remover_Panel_Unattended_WorkGroup_Text.Text = "";
                Remover_Panel_Unattended_AdministratorAccount_Check.Checked = false;
                Remover_Panel_Unattended_AdministratorDisplayName_Text.Text = "";
                // The password fields are blanked along with the account names, so no account name
                // or password text is left in these controls after a reset.
                Remover_Panel_Unattended_AdministratorPassword_Text.Text = "";
                Remover_Panel_Unattended_Administrator_Autologon_Check.Checked = false;
                Remover_Panel_Unattended_UserAccount_Text.Text = "";
                Remover_Panel_Unattended_UserAccount_Group.Text = "";
                Remover_Panel_Unattended_UserPassword_Text.Text = "";
                Remover_Panel_Unattended_User_Autologon_Check.Checked = false;
                Remover_Panel_Unattended_TurnOffPasswordExpiration_Check.Checked = false;
            }
            // Presets are check boxes only. Each one is unchecked under its own Enabled test, and
            // no text is touched.
            if (Remover_Panel_Presets_AutomaticRemovingProcess_Check.Enabled == True)
            {
                Remover_Panel_Presets_AutomaticRemovingProcess_Check.Checked = false;
            }
            if (Remover_Panel_Presets_ProtectImportantFiles_Check.Enabled == True)
            {
                Remover_Panel_Presets_ProtectImportantFiles_Check.Checked = false;
            }
            if (Remover_Panel_Presets_ProtectMetroUIApps_Check.Enabled == True)
            {
                Remover_Panel_Presets_ProtectMetroUIApps_Check.Checked = false;
            }
            if (Remover_Panel_Presets_ProtectMSOffice_Check.Enabled == True)
            {
                Remover_Panel_Presets_ProtectMSOffice_Check.Checked = false;
            }
            if (Remover_Panel_Presets_ProtectSysprep_Check.Enabled == True)
            {
                Remover_Panel_Presets_ProtectSysprep_Check.Checked = false;
            }
            if (Remover_Panel_Presets_ProtectVirtualBox_Check.Enabled == True)
            {
                Remover_Panel_Presets_ProtectVirtualBox_Check.Checked = false;
            }
            if (Remover_Panel_Presets_WMwarePlayerandWorkstation_Check.Enabled == True)
            {
                Remover_Panel_Presets_WMwarePlayerandWorkstation_Check.Checked = false;
            }
            if (Remover_Panel_Presets_ProtectWindowsActivationGUI_Check.Enabled == True)
            {
                Remover_Panel_Presets_ProtectWindowsActivationGUI_Check.Checked = false;
            }
            // This is the last reset. ClearSettings returns nothing and shows no message, so the
            // caller gets no signal about which controls were skipped because they were disabled.
            if (Remover_Panel_Presets_ProtectWindowsSearch_Check.Enabled == True)
            {
                Remover_Panel_Presets_ProtectWindowsSearch_Check.Checked = false;
            }


            #endregion
            }
        }
    }
