/*
 * Resets the Remover form to a blank state by unchecking check boxes, unchecking the child nodes
 * of the Remover tree and emptying the text of controls across the Appearance, Features, tree,
 * Services, System, Unattended and Presets areas. Nearly every reset is gated by a control's
 * Enabled property, so a control that is disabled when the reset runs keeps whatever value it
 * held. The three Appearance groups and the Unattended group are each gated as a whole by a single
 * activation check box, while Features, Services, System folders and Presets test each control
 * separately. The tree part walks the direct children of top-level nodes 0 through 11 with no gate
 * at all. Because the method only assigns Checked and Text, any CheckedChanged, TextChanged,
 * BeforeCheck or AfterCheck handlers wired to these controls may run as side effects of the
 * assignments.
 */
using System.Xml.Serialization;
using System.DirectoryServices;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover : Form
    {
        /// <summary>
        /// Takes no input and returns nothing; its whole effect is the state it leaves on the
        /// form's controls, so like any WinForms control access it has to run on the thread that
        /// owns the form. A second call assigns the same values again, so apart from what event
        /// handlers do, the end state does not depend on how many times it runs.
        /// </summary>
        private void ClearSettings()
        {

            //----------------------------------------------------------------------------------------------------------
            //----------------------------------------------------------------------------------------------------------
            //----------------------------------------------------------------------------------------------------------

            //PANEL: APPEARANCE
            if (Remover_Panel_Appearance_ActivateDesktopContextMenu_Check.Enabled)
            {
                // The group is gated by its activation check box alone, and that condition is
                // tested once before the block. Inside the block every field is emptied whether or
                // not that field is itself enabled. Unchecking the activation box first does not
                // stop the later assignments, even if a handler disables the fields in response.
                Remover_Panel_Appearance_ActivateDesktopContextMenu_Check.Checked = false;
                // The six text fields of this group are emptied, not removed from the form; if the
                // activation box was disabled on entry, none of them change even when they are
                // enabled themselves.
                Remover_Panel_Appearance_SafeMode_Text.Text = "";
                Remover_Panel_Appearance_Hibernate_Text.Text = "";
                Remover_Panel_Appearance_Logout_Text.Text = "";
                Remover_Panel_Appearance_Restart_Text.Text = "";
                Remover_Panel_Appearance_Shutdown_Text.Text = "";
                Remover_Panel_Appearance_HybridShutdown_Text.Text = "";
            }
            // Same pattern as the block above, but with its own activation check box. Each group
            // tests only its own box, so a disabled context-menu box does not stop this group from
            // being cleared, and the reverse also holds.
            if (Remover_Panel_Appearance_ActivateThemeSupport_Check.Enabled)
            {
                Remover_Panel_Appearance_ActivateThemeSupport_Check.Checked = false;
                // Every field from here to the end of the block is reset through Text, so a
                // disabled activation box leaves all thirty fields below untouched at once.
                Remover_Panel_Appearance_WinReducerThemePack_Text.Text = "";
                Remover_Panel_Appearance_BackgroundBoot_Text.Text = "";
                Remover_Panel_Appearance_BackgroundBootWindow_Text.Text = "";
                Remover_Panel_Appearance_BackgroundLockscreen_Text.Text = "";
                Remover_Panel_Appearance_BackgroundLogo_Text.Text = "";
                Remover_Panel_Appearance_BackgroundPicturePassword_Text.Text = "";
                Remover_Panel_Appearance_BackgroundWallpaper_Text.Text = "";
                // Fifteen cursor-related text fields follow in a fixed, hand-written list. A
                // cursor field added to the form keeps its value after a reset unless it is also
                // added here.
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
                // The two file-replacer fields are emptied together with the rest of the theme
                // group and have no gate of their own.
                Remover_Panel_Appearance_FileReplacer_Imageres_Text.Text = "";
                Remover_Panel_Appearance_FileReplacer_Shell32_Text.Text = "";
                // These four ModernUI controls have names ending in _Check, but the code empties
                // their Text rather than changing any checked state; keep that in mind before
                // switching one of them to Checked.
                Remover_Panel_Appearance_ModernUIBackground_Check.Text = "";
                Remover_Panel_Appearance_ModernUIColorHighlight_Check.Text = "";
                Remover_Panel_Appearance_ModernUIColor_Check.Text = "";
                Remover_Panel_Appearance_ModernUIColorLogin_Check.Text = "";
                // Last field of the theme group; if a field is added to this group, it has to go
                // inside this block to share the activation-box gate.
                Remover_Panel_Appearance_WindowsTheme_Text.Text = "";
            }
            // Third Appearance group, again gated only by its own activation box.
            if (Remover_Panel_Appearance_ActivateVariousCustomizations_Check.Enabled)
            {
                Remover_Panel_Appearance_ActivateVariousCustomizations_Check.Checked = false;
                // As with the ModernUI controls, the five _Check controls in this group are reset
                // by emptying Text.
                Remover_Panel_Appearance_ControlPanelView_Check.Text = "";
                Remover_Panel_Appearance_MouseSensitivity_Check.Text = "";
                Remover_Panel_Appearance_OpenFilesClick_Check.Text = "";
                Remover_Panel_Appearance_TaskbarPosition_Check.Text = "";
                Remover_Panel_Appearance_TaskbarSize_Check.Text = "";
            }

            //----------------------------------------------------------------------------------------------------------
            //----------------------------------------------------------------------------------------------------------
            //----------------------------------------------------------------------------------------------------------

            //PANEL: WINDOWS FEATURES
            if (Remover_Panel_Features_DirectPlay_Choices.Enabled)
            {
                // From here on, each Windows-feature control is gated by its own Enabled state
                // instead of a group switch, so a reset can leave some features populated and
                // others empty. For example, if only HyperV is disabled on entry, every other
                // choice in this section is emptied and HyperV keeps its text.
                Remover_Panel_Features_DirectPlay_Choices.Text = "";
            }
            if (Remover_Panel_Features_HyperV_Choices.Enabled)
            {
                Remover_Panel_Features_HyperV_Choices.Text = "";
            }
            if (Remover_Panel_Features_InternetExplorer_Choices.Enabled)
            {
                Remover_Panel_Features_InternetExplorer_Choices.Text = "";
            }
            if (Remover_Panel_Features_Framework35_Choices.Enabled)
            {
                // Framework35 and Framework45AdvServices are separate controls with separate
                // gates, so clearing one says nothing about the other.
                Remover_Panel_Features_Framework35_Choices.Text = "";
            }
            if (Remover_Panel_Features_Framework45AdvServices_Choices.Enabled)
            {
                Remover_Panel_Features_Framework45AdvServices_Choices.Text = "";
            }
            if (Remover_Panel_Features_Printing_LPR_Choices.Enabled)
            {
                // The two printing protocol controls, LPR and the LPD one below, are also gated
                // one by one, so one can be cleared while the other keeps its value.
                Remover_Panel_Features_Printing_LPR_Choices.Text = "";
            }
            if (Remover_Panel_Features_Printing_LPD_Choices.Enabled)
            {
                Remover_Panel_Features_Printing_LPD_Choices.Text = "";
            }
            if (Remover_Panel_Features_PrintingInternet_Choices.Enabled)
            {
                Remover_Panel_Features_PrintingInternet_Choices.Text = "";
            }
            if (Remover_Panel_Features_PrintingFax_Choices.Enabled)
            {
                Remover_Panel_Features_PrintingFax_Choices.Text = "";
            }
            if (Remover_Panel_Features_RemoteAccessConnection_Choices.Enabled)
            {
                Remover_Panel_Features_RemoteAccessConnection_Choices.Text = "";
            }
            if (Remover_Panel_Features_RemoteDifferentialAPI_Choices.Enabled)
            {
                Remover_Panel_Features_RemoteDifferentialAPI_Choices.Text = "";
            }
            if (Remover_Panel_Features_SimpleTCP_Choices.Enabled)
            {
                Remover_Panel_Features_SimpleTCP_Choices.Text = "";
            }
            if (Remover_Panel_Features_SNMP_Choices.Enabled)
            {
                Remover_Panel_Features_SNMP_Choices.Text = "";
            }
            if (Remover_Panel_Features_SMB1_Choices.Enabled)
            {
                // Like every other feature here, SMB1 is reset only through its own Text, and the
                // reset reads no other control.
                Remover_Panel_Features_SMB1_Choices.Text = "";
            }
            if (Remover_Panel_Features_Telnet_Choices.Enabled)
            {
                Remover_Panel_Features_Telnet_Choices.Text = "";
            }
            if (Remover_Panel_Features_TFTP_Choices.Enabled)
            {
                Remover_Panel_Features_TFTP_Choices.Text = "";
            }
            if (Remover_Panel_Features_TIFF_Choices.Enabled)
            {
                Remover_Panel_Features_TIFF_Choices.Text = "";
            }
            if (Remover_Panel_Features_WindowsDefender_Choices.Enabled)
            {
                Remover_Panel_Features_WindowsDefender_Choices.Text = "";
            }
            if (Remover_Panel_Features_WindowsMediaPlayer_Choices.Enabled)
            {
                Remover_Panel_Features_WindowsMediaPlayer_Choices.Text = "";
            }
            if (Remover_Panel_Features_WindowsMobilePC_Choices.Enabled)
            {
                Remover_Panel_Features_WindowsMobilePC_Choices.Text = "";
            }
            if (Remover_Panel_Features_WindowsPowershell_Choices.Enabled)
            {
                Remover_Panel_Features_WindowsPowershell_Choices.Text = "";
            }
            if (Remover_Panel_Features_WindowsSearch_Choices.Enabled)
            {
                Remover_Panel_Features_WindowsSearch_Choices.Text = "";
            }
            if (Remover_Panel_Features_Workfolders_Choices.Enabled)
            {
                Remover_Panel_Features_Workfolders_Choices.Text = "";
            }
            if (Remover_Panel_Features_XPS_Choices.Enabled)
            {
                // Last feature control. The tree loops that follow run with no Enabled test, so
                // they clear their nodes even when the tree or its nodes cannot be edited by the
                // user.
                Remover_Panel_Features_XPS_Choices.Text = "";
            }

            //----------------------------------------------------------------------------------------------------------
            //----------------------------------------------------------------------------------------------------------
            //----------------------------------------------------------------------------------------------------------

            for (int i = 0; i < Remover.Nodes[0].Nodes.Count; i++) { Remover.Nodes[0].Nodes[i].Checked = false; }

            // Each of these loops, including the one for Nodes[0] just above, clears only the
            // direct children of one top-level node of the Remover tree. For example, if Nodes[1]
            // has 4 children, i runs from 0 to 3 and each child's Checked is set to false, while
            // Nodes[1] itself and any grandchildren keep their check state. Nodes.Count is reread
            // on every pass, and a node with no children makes the body never run.
            for (int i = 0; i < Remover.Nodes[1].Nodes.Count; i++) { Remover.Nodes[1].Nodes[i].Checked = false; }

            // Indexing a top-level node that does not exist throws ArgumentOutOfRangeException, so
            // the tree must hold at least twelve top-level nodes, indexes 0 to 11, by the time
            // this method runs.
            for (int i = 0; i < Remover.Nodes[2].Nodes.Count; i++) { Remover.Nodes[2].Nodes[i].Checked = false; }

            for (int i = 0; i < Remover.Nodes[3].Nodes.Count; i++) { Remover.Nodes[3].Nodes[i].Checked = false; }

            // Setting TreeNode.Checked in code raises the tree's BeforeCheck and AfterCheck
            // events, so any handler attached to them runs once for each child reset here.
            for (int i = 0; i < Remover.Nodes[4].Nodes.Count; i++) { Remover.Nodes[4].Nodes[i].Checked = false; }

            for (int i = 0; i < Remover.Nodes[5].Nodes.Count; i++) { Remover.Nodes[5].Nodes[i].Checked = false; }

            for (int i = 0; i < Remover.Nodes[6].Nodes.Count; i++) { Remover.Nodes[6].Nodes[i].Checked = false; }

            // A child node belongs to only one parent, so each loop touches its own set of nodes.
            // Swapping the order of these loops changes nothing in the final check states, only
            // the order in which check events fire.
            for (int i = 0; i < Remover.Nodes[7].Nodes.Count; i++) { Remover.Nodes[7].Nodes[i].Checked = false; }

            for (int i = 0; i < Remover.Nodes[8].Nodes.Count; i++) { Remover.Nodes[8].Nodes[i].Checked = false; }

            for (int i = 0; i < Remover.Nodes[9].Nodes.Count; i++) { Remover.Nodes[9].Nodes[i].Checked = false; }

            // Nodes[10] is the last of the unlabelled tree groups. Nodes[11] belongs to the
            // ownership panel below and is handled the same way.
            for (int i = 0; i < Remover.Nodes[10].Nodes.Count; i++) { Remover.Nodes[10].Nodes[i].Checked = false; }

            //PANEL: OWNERSHIP
            Remover_Panel_Remover_TakeOwner_Panel_Text.Text = "";
            // The take-owner text field above is emptied with no Enabled test, and this loop
            // clears the Nodes[11] children the same way as the earlier loops. As a result, the
            // ownership panel is cleared even when its controls are disabled.
            for (int i = 0; i < Remover.Nodes[11].Nodes.Count; i++) { Remover.Nodes[11].Nodes[i].Checked = false; }

            //PANEL: SERVICES
            if (Remover_Panel_Services_ActiveX_Check.Enabled) { Remover_Panel_Services_ActiveX_Check.Text = ""; }
            // Each service control has its own gate on its own line, so their order does not
            // affect the outcome and a disabled control keeps its text. Every assignment in this
            // section sets Text, not Checked, despite the _Check names.
            if (Remover_Panel_Services_AppReadiness_Check.Enabled) { Remover_Panel_Services_AppReadiness_Check.Text = ""; }
            if (Remover_Panel_Services_ApplicationExperience_Check.Enabled) { Remover_Panel_Services_ApplicationExperience_Check.Text = ""; }
            if (Remover_Panel_Services_BackgroundIntelligentTransferService_Check.Enabled) { Remover_Panel_Services_BackgroundIntelligentTransferService_Check.Text = ""; }
            if (Remover_Panel_Services_Beep_Check.Enabled) { Remover_Panel_Services_Beep_Check.Text = ""; }
            if (Remover_Panel_Services_BitLockerDriveEncryptionService_Check.Enabled) { Remover_Panel_Services_BitLockerDriveEncryptionService_Check.Text = ""; }
            if (Remover_Panel_Services_BlockLevelBackupEngineService_Check.Enabled) { Remover_Panel_Services_BlockLevelBackupEngineService_Check.Text = ""; }
            if (Remover_Panel_Services_BluetoothSupportService_Check.Enabled) { Remover_Panel_Services_BluetoothSupportService_Check.Text = ""; }
            if (Remover_Panel_Services_BranchCache_Check.Enabled) { Remover_Panel_Services_BranchCache_Check.Text = ""; }
            if (Remover_Panel_Services_ComEventSystemService_Check.Enabled) { Remover_Panel_Services_ComEventSystemService_Check.Text = ""; }
            if (Remover_Panel_Services_ComSystemApplication_Check.Enabled) { Remover_Panel_Services_ComSystemApplication_Check.Text = ""; }
            if (Remover_Panel_Services_DiagnosticPolicyServices_Check.Enabled) { Remover_Panel_Services_DiagnosticPolicyServices_Check.Text = ""; }
            if (Remover_Panel_Services_FamilySafety_Check.Enabled) { Remover_Panel_Services_FamilySafety_Check.Text = ""; }
            if (Remover_Panel_Services_FaxService_Check.Enabled) { Remover_Panel_Services_FaxService_Check.Text = ""; }
            if (Remover_Panel_Services_FileHistoryService_Check.Enabled) { Remover_Panel_Services_FileHistoryService_Check.Text = ""; }
            if (Remover_Panel_Services_HomeGroupListenerandProvider_Check.Enabled) { Remover_Panel_Services_HomeGroupListenerandProvider_Check.Text = ""; }
            // This control is separate from the HyperV choice in the features section. The two are
            // reset independently and neither reset reads the other, so one can stay populated
            // while the other is emptied.
            if (Remover_Panel_Services_HyperVServices_Check.Enabled) { Remover_Panel_Services_HyperVServices_Check.Text = ""; }
            if (Remover_Panel_Services_InternetConnectionSharing_Check.Enabled) { Remover_Panel_Services_InternetConnectionSharing_Check.Text = ""; }
            if (Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.Enabled) { Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.Text = ""; }
            if (Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.Enabled) { Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.Text = ""; }
            if (Remover_Panel_Services_OfflineFiles_Check.Enabled) { Remover_Panel_Services_OfflineFiles_Check.Text = ""; }
            if (Remover_Panel_Services_OptimizeDrives_Check.Enabled) { Remover_Panel_Services_OptimizeDrives_Check.Text = ""; }
            if (Remover_Panel_Services_PNRPService_Check.Enabled) { Remover_Panel_Services_PNRPService_Check.Text = ""; }
            if (Remover_Panel_Services_PrinterSupportServices_Check.Enabled) { Remover_Panel_Services_PrinterSupportServices_Check.Text = ""; }
            if (Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.Enabled) { Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.Text = ""; }
            if (Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.Enabled) { Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.Text = ""; }
            if (Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.Enabled) { Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.Text = ""; }
            if (Remover_Panel_Services_RemoteAccessManagerServices_Check.Enabled) { Remover_Panel_Services_RemoteAccessManagerServices_Check.Text = ""; }
            if (Remover_Panel_Services_RemoteDesktopServices_Check.Enabled) { Remover_Panel_Services_RemoteDesktopServices_Check.Text = ""; }
            if (Remover_Panel_Services_RemoteRegistry_Check.Enabled) { Remover_Panel_Services_RemoteRegistry_Check.Text = ""; }
            if (Remover_Panel_Services_SecondaryLogon_Check.Enabled) { Remover_Panel_Services_SecondaryLogon_Check.Text = ""; }
            if (Remover_Panel_Services_SecurityCenter_Check.Enabled) { Remover_Panel_Services_SecurityCenter_Check.Text = ""; }
            if (Remover_Panel_Services_SensorMonitoringService_Check.Enabled) { Remover_Panel_Services_SensorMonitoringService_Check.Text = ""; }
            if (Remover_Panel_Services_SmartCardServices_Check.Enabled) { Remover_Panel_Services_SmartCardServices_Check.Text = ""; }
            // The same independence holds here. The SNMP service control and the SNMP feature
            // control have separate Enabled gates.
            if (Remover_Panel_Services_SNMPServices_Check.Enabled) { Remover_Panel_Services_SNMPServices_Check.Text = ""; }
            if (Remover_Panel_Services_SSDPDiscovery_Check.Enabled) { Remover_Panel_Services_SSDPDiscovery_Check.Text = ""; }
            if (Remover_Panel_Services_SSTPService_Check.Enabled) { Remover_Panel_Services_SSTPService_Check.Text = ""; }
            if (Remover_Panel_Services_Superfetch_Check.Enabled) { Remover_Panel_Services_Superfetch_Check.Text = ""; }
            if (Remover_Panel_Services_SystemEventNotificationService_Check.Enabled) { Remover_Panel_Services_SystemEventNotificationService_Check.Text = ""; }
            if (Remover_Panel_Services_TelephonyService_Check.Enabled) { Remover_Panel_Services_TelephonyService_Check.Text = ""; }
            // The Telnet service control is likewise unrelated to the Telnet feature control as
            // far as this reset is concerned.
            if (Remover_Panel_Services_TelnetService_Check.Enabled) { Remover_Panel_Services_TelnetService_Check.Text = ""; }
            if (Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.Enabled) { Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.Text = ""; }
            if (Remover_Panel_Services_UPnPDeviceHost_Check.Enabled) { Remover_Panel_Services_UPnPDeviceHost_Check.Text = ""; }
            if (Remover_Panel_Services_VolumeShadowCopy_Check.Enabled) { Remover_Panel_Services_VolumeShadowCopy_Check.Text = ""; }
            if (Remover_Panel_Services_WindowsConnectNow_Check.Enabled) { Remover_Panel_Services_WindowsConnectNow_Check.Text = ""; }
            if (Remover_Panel_Services_WindowsBiometricService_Check.Enabled) { Remover_Panel_Services_WindowsBiometricService_Check.Text = ""; }
            // The Defender, Search and WorkFolders service controls below each have a
            // feature-section counterpart reset by its own gate, so a reset can clear one of a
            // pair and leave the other.
            if (Remover_Panel_Services_WindowsDefenderService_Check.Enabled) { Remover_Panel_Services_WindowsDefenderService_Check.Text = ""; }
            if (Remover_Panel_Services_WindowsErrorReportingService_Check.Enabled) { Remover_Panel_Services_WindowsErrorReportingService_Check.Text = ""; }
            if (Remover_Panel_Services_WindowsFirewall_Check.Enabled) { Remover_Panel_Services_WindowsFirewall_Check.Text = ""; }
            if (Remover_Panel_Services_WindowsSearchService_Check.Enabled) { Remover_Panel_Services_WindowsSearchService_Check.Text = ""; }
            if (Remover_Panel_Services_WindowsStoreService_Check.Enabled) { Remover_Panel_Services_WindowsStoreService_Check.Text = ""; }
            if (Remover_Panel_Services_WindowsTime_Check.Enabled) { Remover_Panel_Services_WindowsTime_Check.Text = ""; }
            if (Remover_Panel_Services_WindowsUpdate_Check.Enabled) { Remover_Panel_Services_WindowsUpdate_Check.Text = ""; }
            if (Remover_Panel_Services_WLANAutoConfig_Check.Enabled) { Remover_Panel_Services_WLANAutoConfig_Check.Text = ""; }
            if (Remover_Panel_Services_WorkFoldersService_Check.Enabled) { Remover_Panel_Services_WorkFoldersService_Check.Text = ""; }
            // Last service control. A service control added to the form needs its own gated line
            // here to be included in a reset.
            if (Remover_Panel_Services_WWANAutoConfig_Check.Enabled) { Remover_Panel_Services_WWANAutoConfig_Check.Text = ""; }

            //PANEL: SYSTEM FOLDERS TABS
            if (Remover_Panel_System_Drivers_Text.Enabled) { Remover_Panel_System_Drivers_Text.Text = ""; }
            // The three system-folder tab fields, Drivers, NetFramework35 and Updates, are each
            // tested and emptied separately.
            if (Remover_Panel_System_NetFramework35_Text.Enabled) { Remover_Panel_System_NetFramework35_Text.Text = ""; }
            if (Remover_Panel_System_Updates_Text.Enabled) { Remover_Panel_System_Updates_Text.Text = ""; }

            //PANEL: SYSTEM FOLDERS USER FOLDERS
            if (Remover_Panel_System_Tab_UserFolders_Contacts_Text.Enabled) { Remover_Panel_System_Tab_UserFolders_Contacts_Text.Text = ""; }
            // Eleven user-folder text fields, each emptied only when enabled. With, say, Music
            // disabled and the rest enabled, ten fields end empty and Music keeps its text.
            if (Remover_Panel_System_Tab_UserFolders_Desktop_Text.Enabled) { Remover_Panel_System_Tab_UserFolders_Desktop_Text.Text = ""; }
            if (Remover_Panel_System_Tab_UserFolders_Documents_Text.Enabled) { Remover_Panel_System_Tab_UserFolders_Documents_Text.Text = ""; }
            if (Remover_Panel_System_Tab_UserFolders_Downloads_Text.Enabled) { Remover_Panel_System_Tab_UserFolders_Downloads_Text.Text = ""; }
            if (Remover_Panel_System_Tab_UserFolders_Favorites_Text.Enabled) { Remover_Panel_System_Tab_UserFolders_Favorites_Text.Text = ""; }
            if (Remover_Panel_System_Tab_UserFolders_Links_Text.Enabled) { Remover_Panel_System_Tab_UserFolders_Links_Text.Text = ""; }
            if (Remover_Panel_System_Tab_UserFolders_Music_Text.Enabled) { Remover_Panel_System_Tab_UserFolders_Music_Text.Text = ""; }
            if (Remover_Panel_System_Tab_UserFolders_Pictures_Text.Enabled) { Remover_Panel_System_Tab_UserFolders_Pictures_Text.Text = ""; }
            if (Remover_Panel_System_Tab_UserFolders_Videos_Text.Enabled) { Remover_Panel_System_Tab_UserFolders_Videos_Text.Text = ""; }
            if (Remover_Panel_System_Tab_UserFolders_SavedGames_Text.Enabled) { Remover_Panel_System_Tab_UserFolders_SavedGames_Text.Text = ""; }
            // Last user-folder field. Nothing in this section depends on any of the others being
            // cleared first.
            if (Remover_Panel_System_Tab_UserFolders_Searches_Text.Enabled) { Remover_Panel_System_Tab_UserFolders_Searches_Text.Text = ""; }

            //PANEL: SYSTEM FOLDERS SYSTEM FOLDERS
            if (Remover_Panel_System_Tab_SystemFolders_IETemp_Text.Enabled) { Remover_Panel_System_Tab_SystemFolders_IETemp_Text.Text = ""; }
            // The three temp-folder fields follow the same one-gate-per-control rule as the user
            // folders.
            if (Remover_Panel_System_Tab_SystemFolders_LocalTemp_Text.Enabled) { Remover_Panel_System_Tab_SystemFolders_LocalTemp_Text.Text = ""; }
            if (Remover_Panel_System_Tab_SystemFolders_WindowsTemp_Text.Enabled) { Remover_Panel_System_Tab_SystemFolders_WindowsTemp_Text.Text = ""; }

            //PANEL: WPI
            if (Remover_Panel_System_Tab_WPI_Methods_OEMFolder_Text.Enabled) { Remover_Panel_System_Tab_WPI_Methods_OEMFolder_Text.Text = ""; }
            // OOBE_Activate is the one control in this section reset through Checked rather than
            // Text. The OEMFolder field above has its own gate, so either one can be cleared
            // without the other.
            if (Remover_Panel_System_Tab_WPI_Methods_OOBE_Activate.Enabled) { Remover_Panel_System_Tab_WPI_Methods_OOBE_Activate.Checked = false; }

            //PANEL: REGISTRY INTEGRATOR
            if (Remover_Panel_System_Tab_RegistryIntegrator_Activate.Enabled) { Remover_Panel_System_Tab_RegistryIntegrator_Activate.Checked = false; Remover_Panel_System_Tab_RegistryIntegrator_Text.Text = ""; }

            //----------------------------------------------------------------------------------------------------------
            //----------------------------------------------------------------------------------------------------------
            //----------------------------------------------------------------------------------------------------------

            //PANEL: UNATTENDED
            if (Remover_Panel_Unattended_Activated_Check.Enabled)
            {
                // Like the Appearance groups, the whole Unattended block depends on one activation
                // check box tested on entry. When that box is disabled, none of the 37 fields
                // after it change, including the account names and passwords. When it is enabled,
                // all of them are reset whatever their own Enabled state.
                Remover_Panel_Unattended_Activated_Check.Checked = false;
                // Check boxes in this block are reset through Checked and the other controls
                // through Text. A new field has to follow the same split according to which
                // property it is read through.
                Remover_Panel_Unattended_AcceptEULA_Check.Checked = false;
                Remover_Panel_Unattended_ComputerName_Text.Text = "";
                Remover_Panel_Unattended_HideBootImageSelection_Check.Checked = false;
                Remover_Panel_Unattended_HideLocalAccount_Check.Checked = false;
                Remover_Panel_Unattended_HideOnlineAccount_Check.Checked = false;
                Remover_Panel_Unattended_HideWirelessSetup_Check.Checked = false;
                // These three _Check controls are reset through Text, unlike the Hide check boxes
                // just above them.
                Remover_Panel_Unattended_HideNetworkLocation_Check.Text = "";
                Remover_Panel_Unattended_PowerScheme_Check.Text = "";
                Remover_Panel_Unattended_ProtectyourPC_Check.Text = "";
                // The four screen-resolution parts H, V, B and Hz are emptied one after another in
                // the same block. After a reset, none of the four keeps an old value while another
                // is blank.
                Remover_Panel_Unattended_ScreenResolution_H.Text = "";
                Remover_Panel_Unattended_ScreenResolution_V.Text = "";
                Remover_Panel_Unattended_ScreenResolution_B.Text = "";
                Remover_Panel_Unattended_ScreenResolution_Hz.Text = "";
                // The serial-number text is emptied, and the auto-activation box after it is
                // unchecked on its own line, not derived from the serial field.
                Remover_Panel_Unattended_SerialNumber_Text.Text = "";
                Remover_Panel_Unattended_ActivateAutoActivation_Check.Checked = false;
                Remover_Panel_Unattended_Language_Check.Text = "";
                Remover_Panel_Unattended_Keyboard_Check.Text = "";
                Remover_Panel_Unattended_DPI_Check.Text = "";
                Remover_Panel_Unattended_TimeZone_Check.Text = "";
                // This time-zone option is a check box reset through Checked, while the time-zone
                // control just above it is reset through Text.
                Remover_Panel_Unattended_TimeZoneDisabelAutoDaylight_Check.Checked = false;
                Remover_Panel_Unattended_TurnOffComputerSleep_Check.Text = "";
                Remover_Panel_Unattended_TurnOffDisplay_Check.Text = "";
                Remover_Panel_Unattended_TurnOffHDD_Check.Text = "";
                // Both cleanup check boxes end unchecked. ResetBase is reset on its own line
                // rather than being inferred from the plain cleanup box.
                Remover_Panel_Unattended_WinsxsDismCleanup_Check.Checked = false;
                Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase_Check.Checked = false;
                Remover_Panel_Unattended_WorkGroup_Text.Text = "";
                Remover_Panel_Unattended_AdministratorAccount_Check.Checked = false;
                Remover_Panel_Unattended_AdministratorDisplayName_Text.Text = "";
                // The password field is cleared by assigning the empty string to Text, the same as
                // every other text field in this block.
                Remover_Panel_Unattended_AdministratorPassword_Text.Text = "";
                Remover_Panel_Unattended_Administrator_Autologon_Check.Checked = false;
                // The user account name, its group control and its password are each emptied
                // directly. A reset leaves all three empty together, never one without the others.
                Remover_Panel_Unattended_UserAccount_Text.Text = "";
                Remover_Panel_Unattended_UserAccount_Group.Text = "";
                Remover_Panel_Unattended_UserPassword_Text.Text = "";
                Remover_Panel_Unattended_User_Autologon_Check.Checked = false;
                Remover_Panel_Unattended_TurnOffPasswordExpiration_Check.Checked = false;
                // The two eDrive boxes are unchecked last in the block. They sit under the same
                // activation gate as everything above.
                Remover_Panel_Unattended_eDrive_Provisionning_Check.Checked = false;
                Remover_Panel_Unattended_eDrive_TCG_Check.Checked = false;
            }

            //----------------------------------------------------------------------------------------------------------
            //----------------------------------------------------------------------------------------------------------
            //----------------------------------------------------------------------------------------------------------

            //PANEL: PRESETS
            if (Remover_Panel_Presets_AutomaticRemovingProcess_Check.Enabled) { Remover_Panel_Presets_AutomaticRemovingProcess_Check.Checked = false; }
            // Each preset check box is gated and unchecked on its own. For example, with
            // ProtectSysprep disabled and the rest enabled, twelve of the thirteen presets end
            // unchecked and ProtectSysprep keeps its state.
            if (Remover_Panel_Presets_ProtectImportantFiles_Check.Enabled) { Remover_Panel_Presets_ProtectImportantFiles_Check.Checked = false; }
            if (Remover_Panel_Presets_ProtectMetroUIApps_Check.Enabled) { Remover_Panel_Presets_ProtectMetroUIApps_Check.Checked = false; }
            if (Remover_Panel_Presets_ProtectMSOffice_Check.Enabled) { Remover_Panel_Presets_ProtectMSOffice_Check.Checked = false; }
            if (Remover_Panel_Presets_ProtectMSAccount_Check.Enabled) { Remover_Panel_Presets_ProtectMSAccount_Check.Checked = false; }
            if (Remover_Panel_Presets_ProtectSysprep_Check.Enabled) { Remover_Panel_Presets_ProtectSysprep_Check.Checked = false; }
            if (Remover_Panel_Presets_ProtectVirtualBox_Check.Enabled) { Remover_Panel_Presets_ProtectVirtualBox_Check.Checked = false; }
            // This preset, named WMwarePlayerandWorkstation, is reset the same way as its
            // neighbours.
            if (Remover_Panel_Presets_WMwarePlayerandWorkstation_Check.Enabled) { Remover_Panel_Presets_WMwarePlayerandWorkstation_Check.Checked = false; }
            if (Remover_Panel_Presets_ProtectWindowsActivationGUI_Check.Enabled) { Remover_Panel_Presets_ProtectWindowsActivationGUI_Check.Checked = false; }
            if (Remover_Panel_Presets_ProtectWindowsMediaCenter_Check.Enabled) { Remover_Panel_Presets_ProtectWindowsMediaCenter_Check.Checked = false; }
            if (Remover_Panel_Presets_ProtectWindowsMediaPlayer_Check.Enabled) { Remover_Panel_Presets_ProtectWindowsMediaPlayer_Check.Checked = false; }
            if (Remover_Panel_Presets_ProtectWindowsSearch_Check.Enabled) { Remover_Panel_Presets_ProtectWindowsSearch_Check.Checked = false; }
            // Last reset in the method. It ends here without saving, reloading or refreshing
            // anything itself.
            if (Remover_Panel_Presets_ProtectWindowsUpdate_Check.Enabled) { Remover_Panel_Presets_ProtectWindowsUpdate_Check.Checked = false; }
        }
    }
}
