/*
 * Declares the state of the Form_Remover window, which derives from Form. It holds a few string
 * fields for folder paths, file paths and status text, twelve text prefixes, and several hundred
 * control fields whose names group them into sections: Features, Services, Unattended, Presets,
 * Appearance, System, Remover and APPLY. Most options follow one pattern: a Label that names the
 * option sits beside the control holding the choice, which is a ComboBox, CheckBox or TextBox.
 * Options that take a file or folder path add a Button ending in _Open next to that TextBox. Only
 * Path_Language and the Character_ prefixes are initialised here, so every other field is null
 * until it is assigned.
 */
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Security.Cryptography;

namespace BelraTro
{
	public partial class Form_Remover : Form
	{
        /// <summary>
        /// Both strings start as null rather than empty. Calling a method on either one before it
        /// is assigned throws NullReferenceException, while concatenation treats null as empty: for
        /// example, "Code: " + Error_Code gives "Code: ".
        /// </summary>
        private string BGW;
        private string Error_Code;
        
        /// <summary>
        /// The working folder paths are plain strings with no initialiser, so each starts null.
        /// Path.Combine throws ArgumentNullException when given a null argument, so any path built
        /// from one of these needs the field to be set first.
        /// </summary>
        private string Folder_Apps;
        private string Folder_Configuration;
        private string Folder_Languages;
        private string Folder_Themes;
        private string Folder_Mount;
        private string Folder_Presets;
        private string Folder_Work;
        private string Folder_Extract;
        private string Folder_Integrate;
        private string Folder_ISO;
        /// <summary>
        /// Like the folder fields, the file path strings and Lifetime_VIP have no initialiser and
        /// start null.
        /// </summary>
        private string File_Font;
        private string File_Language;
        private string File_Theme;
        private string File_Version;
        private string Lifetime_VIP;
        
        /// <summary>
        /// File_Language already holds the full path of the language file, so the folder put in
        /// front of it by Language() stays empty.
        /// </summary>
        private string Path_Language = "";
        
        /// <summary>
        /// Prefixes that Language() puts in front of the button and heading texts.
        /// </summary>
        private string Character_LeftArrow = "";
        /// <summary>
        /// All twelve Character_ fields, Character_LeftArrow included, start as the empty string,
        /// so joining one to a caption leaves the caption unchanged until it is given a value: "" +
        /// "Save" is "Save". Because they are empty and never null, concatenation and calls such as
        /// Length are safe to run on them at any time.
        /// </summary>
        private string Character_Brush = "";
        private string Character_Table_Plus = "";
        private string Character_Delete = "";
        private string Character_Cog_Update = "";
        private string Character_Settings = "";
        private string Character_Computer = "";
        private string Character_List = "";
        private string Character_Ok = "";
        private string Character_Information = "";
        private string Character_Left = "";
        private string Character_Next = "";
        
        /// <summary>
        /// The TreeView is a separate control from the Remover_Panel_Remover panel and the
        /// Logo_Remover button, even though all three share the word Remover. Its items live in its
        /// Nodes collection, and each TreeNode has its own Checked flag.
        /// </summary>
        private TreeView Remover;
        
        private Label Form_Color_Blue;
		private Label Form_Color_Green;
		private Label Form_Color_Red;
		
		/// <summary>
		/// The Informations GroupBox pairs with a Label named Informations_Text_2. The similarly
		/// named Informations_Text, declared further down, is a TextBox, so the two expose
		/// different members even though their names differ only by a suffix.
		/// </summary>
		private GroupBox Informations;
		private Label Informations_Text_2;
		
		/// <summary>
		/// Load, Save and Apply are Buttons. Remover_Load_Clear, declared further down, is a fourth
		/// Button in the same naming family.
		/// </summary>
		private Button Remover_Load;
		private Button Remover_Save;
		private Button Remover_Apply;
		
		/// <summary>
		/// The components group holds three Labels. Remover_WindowsEdition and AfterCheck_Name are
		/// display-only, because a Label cannot take user input.
		/// </summary>
		private GroupBox Remover_Components;
		private Label Remover_Components_Text;
        private Label Remover_WindowsEdition;
        private Label AfterCheck_Name;
		
		/// <summary>
		/// Each section has one Panel whose name ends in the section name: APPLY, Features,
		/// Unattended, Services, Presets, Appearance, Remover and System.
		/// </summary>
		private Panel Remover_Panel_APPLY;
		
		private Panel Remover_Panel_Features;
		
		private Label Remover_Panel_Features_InternetExplorer;
		/// <summary>
		/// The OFF and ON entries are two separate Labels, not the states of one control, so each
		/// must be changed on its own.
		/// </summary>
		private Label Options_Folders_OFF;
		private Label Options_Folders_ON;
		
		/// <summary>
		/// Each of the twenty-four named features has a Label and a ComboBox whose name ends in
		/// _Choices, declared next to each other. Internet Explorer is the exception: its Label
		/// sits above the folder labels. A ComboBox reports SelectedIndex -1 and SelectedItem null
		/// when nothing is selected, so reading a choice must allow for that case.
		/// </summary>
		private ComboBox Remover_Panel_Features_InternetExplorer_Choices;
		private ComboBox Remover_Panel_Features_WindowsMediaPlayer_Choices;
		private Label Remover_Panel_Features_WindowsMediaPlayer;
		private ComboBox Remover_Panel_Features_WindowsSearch_Choices;
		private Label Remover_Panel_Features_WindowsSearch;
		private ComboBox Remover_Panel_Features_DirectPlay_Choices;
		private Label Remover_Panel_Features_DirectPlay;
		private ComboBox Remover_Panel_Features_Telnet_Choices;
		private Label Remover_Panel_Features_Telnet;
		private ComboBox Remover_Panel_Features_SNMP_Choices;
		private Label Remover_Panel_Features_SNMP;
		private ComboBox Remover_Panel_Features_SMB1_Choices;
		private Label Remover_Panel_Features_SMB1;
		private ComboBox Remover_Panel_Features_SimpleTCP_Choices;
		private Label Remover_Panel_Features_SimpleTCP;
		private ComboBox Remover_Panel_Features_PrintingFax_Choices;
		private Label Remover_Panel_Features_PrintingFax;
		private ComboBox Remover_Panel_Features_PrintingInternet_Choices;
		private Label Remover_Panel_Features_PrintingInternet;
		private ComboBox Remover_Panel_Features_Printing_LPD_Choices;
		private Label Remover_Panel_Features_Printing_LPD;
		private ComboBox Remover_Panel_Features_Printing_LPR_Choices;
		private Label Remover_Panel_Features_Printing_LPR;
		private ComboBox Remover_Panel_Features_Framework35_Choices;
		private Label Remover_Panel_Features_Framework35;
		private ComboBox Remover_Panel_Features_TFTP_Choices;
		private Label Remover_Panel_Features_TFTP;
		private ComboBox Remover_Panel_Features_XPS_Choices;
		private Label Remover_Panel_Features_XPS;
		private ComboBox Remover_Panel_Features_Workfolders_Choices;
		private Label Remover_Panel_Features_Workfolders;
		private ComboBox Remover_Panel_Features_WindowsPowershell_Choices;
		private Label Remover_Panel_Features_WindowsPowershell;
		private ComboBox Remover_Panel_Features_WindowsMobilePC_Choices;
		private Label Remover_Panel_Features_WindowsMobilePC;
		private ComboBox Remover_Panel_Features_WindowsDefender_Choices;
		private Label Remover_Panel_Features_WindowsDefender;
		private ComboBox Remover_Panel_Features_TIFF_Choices;
		private Label Remover_Panel_Features_TIFF;
		private ComboBox Remover_Panel_Features_HyperV_Choices;
		private Label Remover_Panel_Features_HyperV;
		private ComboBox Remover_Panel_Features_Framework45AdvServices_Choices;
		private Label Remover_Panel_Features_Framework45AdvServices;
		private ComboBox Remover_Panel_Features_RemoteAccessConnection_Choices;
		private Label Remover_Panel_Features_RemoteAccessConnection;
		private ComboBox Remover_Panel_Features_RemoteDifferentialAPI_Choices;
		private Label Remover_Panel_Features_RemoteDifferentialAPI;
		
		/// <summary>
		/// In the Unattended section the _Check suffix does not tell you the control type.
		/// Language_Check and Keyboard_Check are ComboBoxes, while AcceptEULA_Check is a CheckBox,
		/// so use the declared type and not the name when reading a value.
		/// </summary>
		private Panel Remover_Panel_Unattended;
		private ComboBox Remover_Panel_Unattended_Language_Check;
		private Label Remover_Panel_Unattended_Language;
		private ComboBox Remover_Panel_Unattended_Keyboard_Check;
		private Label Remover_Panel_Unattended_Keyboard;
		private Label Remover_Panel_Unattended_SerialNumber;
		private Label Remover_Panel_Unattended_AcceptEULA;
		private TextBox Remover_Panel_Unattended_SerialNumber_Text;
		private CheckBox Remover_Panel_Unattended_AcceptEULA_Check;
		private CheckBox Remover_Panel_Unattended_HideBootImageSelection_Check;
		private Label Remover_Panel_Unattended_HideBootImageSelection;
		private TextBox Remover_Panel_Unattended_UserAccount_Text;
		private Label Remover_Panel_Unattended_UserAccount;
		private Label Remover_Panel_Unattended_HideNetworkLocation;
		private CheckBox Remover_Panel_Unattended_HideLocalAccount_Check;
		private Label Remover_Panel_Unattended_HideLocalAccount;
		private CheckBox Remover_Panel_Unattended_HideWirelessSetup_Check;
		private Label Remover_Panel_Unattended_HideWirelessSetup;
		private CheckBox Remover_Panel_Unattended_HideOnlineAccount_Check;
		private Label Remover_Panel_Unattended_HideOnlineAccount;
		private TextBox Remover_Panel_Unattended_ComputerName_Text;
		private Label Remover_Panel_Unattended_ComputerName;
		private TextBox Remover_Panel_Unattended_WorkGroup_Text;
		private Label Remover_Panel_Unattended_WorkGroup;
		/// <summary>
		/// The Keyboard and Language _Id entries are Labels, separate from their ComboBoxes. Any
		/// value they show must be written to their Text; it does not follow the combo selection on
		/// its own. TimeZone_Id, declared further down, follows the same pattern.
		/// </summary>
		private Label Remover_Panel_Unattended_Keyboard_Id;
		private Label Remover_Panel_Unattended_Language_Id;
		private ComboBox Remover_Panel_Unattended_UserAccount_Group;
		private CheckBox Remover_Panel_Unattended_Activated_Check;
		private Label Remover_Panel_Unattended_Activated_Text;
		private GroupBox Remover_Panel_Unattended_Activated_Group;
		/// <summary>
		/// Screen resolution is split across four TextBoxes, suffixed Hz, B, H and V. TextBox.Text
		/// is a string, so each value must be parsed before it can be used as a number, and
		/// non-numeric input has to be handled at that point.
		/// </summary>
		private Label Remover_Panel_Unattended_ScreenResolution;
		private TextBox Remover_Panel_Unattended_ScreenResolution_Hz;
		private TextBox Remover_Panel_Unattended_ScreenResolution_B;
		private TextBox Remover_Panel_Unattended_ScreenResolution_H;
		private TextBox Remover_Panel_Unattended_ScreenResolution_V;
		/// <summary>
		/// Four PictureBoxes named BlankPicture belong to the Features, Unattended, Services and
		/// Appearance sections, and each is a separate control.
		/// </summary>
		private PictureBox Remover_Panel_Features_BlankPicture;
		private PictureBox Remover_Panel_Unattended_BlankPicture;
		private ComboBox Remover_Panel_Unattended_DPI_Check;
		private Label Remover_Panel_Unattended_DPI;
		private ComboBox Remover_Panel_Unattended_HideNetworkLocation_Check;
		private ComboBox Remover_Panel_Unattended_ProtectyourPC_Check;
		private Label Remover_Panel_Unattended_ProtectyourPC;
		
		/// <summary>
		/// Every service is a Label paired with a ComboBox whose name ends in _Check. The pattern
		/// carries on in the declarations from AppReadiness to TelephonyService and in
		/// PrinterSupportServices.
		/// </summary>
		private Panel Remover_Panel_Services;
		private PictureBox Remover_Panel_Services_BlankPicture;
		private ComboBox Remover_Panel_Services_HomeGroupListenerandProvider_Check;
		private Label Remover_Panel_Services_HomeGroupListenerandProvider;
		private ComboBox Remover_Panel_Services_FileHistoryService_Check;
		private Label Remover_Panel_Services_FileHistoryService;
		private ComboBox Remover_Panel_Services_BlockLevelBackupEngineService_Check;
		private Label Remover_Panel_Services_BlockLevelBackupEngineService;
		private ComboBox Remover_Panel_Services_ApplicationExperience_Check;
		private Label Remover_Panel_Services_ApplicationExperience;
		private ComboBox Remover_Panel_Services_SecurityCenter_Check;
		private Label Remover_Panel_Services_SecurityCenter;
		private ComboBox Remover_Panel_Services_SecondaryLogon_Check;
		private Label Remover_Panel_Services_SecondaryLogon;
		private ComboBox Remover_Panel_Services_RemoteDesktopServices_Check;
		private Label Remover_Panel_Services_RemoteDesktopServices;
		private ComboBox Remover_Panel_Services_RemoteAccessManagerServices_Check;
		private Label Remover_Panel_Services_RemoteAccessManagerServices;
		private ComboBox Remover_Panel_Services_ProgramCompatibilityAssistantService_Check;
		private Label Remover_Panel_Services_ProgramCompatibilityAssistantService;
		private ComboBox Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check;
		private Label Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport;
		private ComboBox Remover_Panel_Services_OptimizeDrives_Check;
		private Label Remover_Panel_Services_OptimizeDrives;
		private ComboBox Remover_Panel_Services_OfflineFiles_Check;
		private Label Remover_Panel_Services_OfflineFiles;
		private ComboBox Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check;
		private Label Remover_Panel_Services_MicrosoftiSCSIInitiatorService;
		private ComboBox Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check;
		private Label Remover_Panel_Services_NetworkConnectedDevicesAutoSetup;
		private ComboBox Remover_Panel_Services_InternetConnectionSharing_Check;
		private Label Remover_Panel_Services_InternetConnectionSharing;
		private ComboBox Remover_Panel_Services_FaxService_Check;
		private Label Remover_Panel_Services_FaxService;
		private ComboBox Remover_Panel_Services_FamilySafety_Check;
		private Label Remover_Panel_Services_FamilySafety;
		private ComboBox Remover_Panel_Services_BranchCache_Check;
		private Label Remover_Panel_Services_BranchCache;
		private ComboBox Remover_Panel_Services_BluetoothSupportService_Check;
		private Label Remover_Panel_Services_BluetoothSupportService;
		private ComboBox Remover_Panel_Services_BitLockerDriveEncryptionService_Check;
		private Label Remover_Panel_Services_BitLockerDriveEncryptionService;
		private ComboBox Remover_Panel_Services_ActiveX_Check;
		private Label Remover_Panel_Services_ActiveX;
		private ComboBox Remover_Panel_Services_RemoteRegistry_Check;
		private Label Remover_Panel_Services_RemoteRegistry;
		private ComboBox Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check;
		private Label Remover_Panel_Services_QualityWindowsAudioVideoExperience;
		private ComboBox Remover_Panel_Services_Beep_Check;
		private Label Remover_Panel_Services_Beep;
		private ComboBox Remover_Panel_Services_WorkFoldersService_Check;
		private Label Remover_Panel_Services_WorkFoldersService;
		private ComboBox Remover_Panel_Services_WLANAutoConfig_Check;
		private Label Remover_Panel_Services_WLANAutoConfig;
		private ComboBox Remover_Panel_Services_WindowsTime_Check;
		private Label Remover_Panel_Services_WindowsTime;
		private ComboBox Remover_Panel_Services_WindowsStoreService_Check;
		private Label Remover_Panel_Services_WindowsStoreService;
		private ComboBox Remover_Panel_Services_WindowsFirewall_Check;
		private Label Remover_Panel_Services_WindowsFirewall;
		private ComboBox Remover_Panel_Services_WindowsErrorReportingService_Check;
		private Label Remover_Panel_Services_WindowsErrorReportingService;
		private ComboBox Remover_Panel_Services_WindowsDefenderService_Check;
		private Label Remover_Panel_Services_WindowsDefenderService;
		private ComboBox Remover_Panel_Services_WindowsBiometricService_Check;
		private Label Remover_Panel_Services_WindowsBiometricService;
		private ComboBox Remover_Panel_Services_WindowsUpdate_Check;
		private Label Remover_Panel_Services_WindowsUpdate;
		private ComboBox Remover_Panel_Services_WindowsSearchService_Check;
		private Label Remover_Panel_Services_WindowsSearchService;
		private ComboBox Remover_Panel_Services_WindowsConnectNow_Check;
		private Label Remover_Panel_Services_WindowsConnectNow;
		private ComboBox Remover_Panel_Services_VolumeShadowCopy_Check;
		private Label Remover_Panel_Services_VolumeShadowCopy;
		private ComboBox Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check;
		private Label Remover_Panel_Services_TouchKeyboardandHandwritingPanelService;
		private ComboBox Remover_Panel_Services_TelnetService_Check;
		private Label Remover_Panel_Services_TelnetService;
		private ComboBox Remover_Panel_Services_SSDPDiscovery_Check;
		private Label Remover_Panel_Services_SSDPDiscovery;
		private ComboBox Remover_Panel_Services_SNMPServices_Check;
		private Label Remover_Panel_Services_SNMPServices;
		private ComboBox Remover_Panel_Services_SmartCardServices_Check;
		private Label Remover_Panel_Services_SmartCardServices;
		private ComboBox Remover_Panel_Services_SensorMonitoringService_Check;
		private Label Remover_Panel_Services_SensorMonitoringService;
		private ComboBox Remover_Panel_Services_UPnPDeviceHost_Check;
		private Label Remover_Panel_Services_UPnPDeviceHost;
		private ComboBox Remover_Panel_Services_Superfetch_Check;
		private Label Remover_Panel_Services_Superfetch;
		/// <summary>
		/// The WWANAutoConfig Label is declared before its ComboBox. Declaration order has no
		/// effect on layout or behaviour; position and z-order come from the properties set on each
		/// control.
		/// </summary>
		private Label Remover_Panel_Services_WWANAutoConfig;
		private ComboBox Remover_Panel_Services_WWANAutoConfig_Check;
		/// <summary>
		/// Presets_AutomaticRemovingProcess is a different CheckBox from
		/// Remover_Panel_Presets_AutomaticRemovingProcess_Check, declared further down. Each has
		/// its own Checked state, so setting one does not change the other.
		/// </summary>
		private CheckBox Presets_AutomaticRemovingProcess;
		private ComboBox Remover_Panel_Services_SSTPService_Check;
		private Label Remover_Panel_Services_SSTPService;
		private ComboBox Remover_Panel_Services_PNRPService_Check;
		private Label Remover_Panel_Services_PNRPService;
		private ComboBox Remover_Panel_Services_HyperVServices_Check;
		private Label Remover_Panel_Services_HyperVServices;
		/// <summary>
		/// These power and display ComboBoxes carry the Unattended prefix even though they are
		/// declared among the Services fields. TurnOffHDD_Check, declared further down, belongs to
		/// the same group.
		/// </summary>
		private ComboBox Remover_Panel_Unattended_PowerScheme_Check;
		private Label Remover_Panel_Unattended_PowerScheme;
		private ComboBox Remover_Panel_Unattended_TurnOffDisplay_Check;
		private Label Remover_Panel_Unattended_TurnOffDisplay;
		private ComboBox Remover_Panel_Unattended_TurnOffComputerSleep_Check;
		private Label Remover_Panel_Unattended_TurnOffComputerSleep;
		/// <summary>
		/// The WinsxsDismCleanup CheckBox and its ResetBase counterpart, declared further down, are
		/// two independent CheckBoxes. Neither one's Checked value is tied to the other by anything
		/// declared here.
		/// </summary>
		private CheckBox Remover_Panel_Unattended_WinsxsDismCleanup_Check;
		private Label Remover_Panel_Unattended_WinsxsDismCleanup;
		
		/// <summary>
		/// Nine Logo_ Buttons are declared. Eight share their final word with a section Panel;
		/// Logo_Start has no Panel of that name.
		/// </summary>
		private Button Logo_Unattended;
		private Button Logo_APPLY;
		private Button Logo_Remover;
		private Button Logo_Services;
		private Button Logo_Features;
		private Button Logo_Start;
		private Button Logo_Presets;
		private Button Logo_Appearance;
		private Button Logo_System;
		
		private Panel Remover_Panel_Presets;
		private Panel Remover_Panel_Appearance;
		private Panel Remover_Panel_Remover;
		private PictureBox Arrow_Down;
		/// <summary>
		/// There are seven _Available Labels, one for each Logo_ button except APPLY and Start.
		/// </summary>
		private Label Logo_Appearance_Available;
		private Label Logo_Features_Available;
		private Label Logo_Remover_Available;
		private Label Logo_Services_Available;
		private Label Logo_System_Available;
		private Label Logo_Unattended_Available;
		private Label Logo_Presets_Available;
		
		/// <summary>
		/// Each Protect option is a Label paired with a CheckBox ending in _Check. The same pattern
		/// carries on in the Presets declarations near the end of the list.
		/// </summary>
		private CheckBox Remover_Panel_Presets_ProtectWindowsSearch_Check;
		private Label Remover_Panel_Presets_ProtectWindowsSearch;
		private CheckBox Remover_Panel_Presets_ProtectWindowsActivationGUI_Check;
		private Label Remover_Panel_Presets_ProtectWindowsActivationGUI;
		/// <summary>
		/// WMwarePlayerandWorkstation is the field name as declared. Any reference to this control
		/// must use that exact spelling.
		/// </summary>
		private CheckBox Remover_Panel_Presets_WMwarePlayerandWorkstation_Check;
        private Label Remover_Panel_Presets_WMwarePlayerandWorkstation;
        private CheckBox Remover_Panel_Presets_ProtectVirtualBox_Check;
        private Label Remover_Panel_Presets_ProtectVirtualBox;
        private CheckBox Remover_Panel_Presets_ProtectSysprep_Check;
        private Label Remover_Panel_Presets_ProtectSysprep;
        private CheckBox Remover_Panel_Presets_ProtectMSOffice_Check;
        private Label Remover_Panel_Presets_ProtectMSOffice;
        private CheckBox Remover_Panel_Presets_ProtectMetroUIApps_Check;
        private Label Remover_Panel_Presets_ProtectMetroUIApps;
        private CheckBox Remover_Panel_Presets_ProtectImportantFiles_Check;
        private Label Remover_Panel_Presets_ProtectImportantFiles;
        
        /// <summary>
        /// Presets_Button_CCFLoader is declared as a CheckBox despite the word Button in its name,
        /// so it exposes Checked rather than being a plain click target.
        /// </summary>
        private CheckBox Presets_Button_CCFLoader;
        /// <summary>
        /// A BackgroundWorker raises DoWork on a thread-pool thread, so controls must not be
        /// touched directly inside that handler. ProgressChanged and RunWorkerCompleted are raised
        /// through the synchronization context that was current when RunWorkerAsync was called,
        /// which means the UI thread when the call comes from it. Calling RunWorkerAsync while
        /// IsBusy is true throws InvalidOperationException, and an exception thrown in DoWork
        /// reaches RunWorkerCompleted as e.Error.
        /// </summary>
        private BackgroundWorker bGW_ThemePack;
        /// <summary>
        /// The theme support options sit on TabPages named Tab_ThemeSupport_, under the TabControl
        /// Remover_Panel_Appearance_Tab_ThemeSupport_Values. That TabControl is separate from the
        /// outer Remover_Panel_Appearance_Tab.
        /// </summary>
        private TabControl Remover_Panel_Appearance_Tab_ThemeSupport_Values;
        private TabPage Remover_Panel_Appearance_Tab_ThemeSupport_ActivateThemeSupport;
        /// <summary>
        /// Three switches share one shape: a GroupBox ending in _Value, a CheckBox ending in _Check
        /// and a Label. They are ActivateThemeSupport, ActivateDesktopContextMenu and
        /// ActivateVariousCustomizations.
        /// </summary>
        private GroupBox Remover_Panel_Appearance_ActivateThemeSupport_Value;
        private CheckBox Remover_Panel_Appearance_ActivateThemeSupport_Check;
        private Label Remover_Panel_Appearance_ActivateThemeSupport;
        private TabPage Remover_Panel_Appearance_Tab_ThemeSupport_WinReducerThemePack;
        /// <summary>
        /// The theme pack option adds a preview PictureBox to the usual Label, TextBox and Open
        /// Button, so it has four controls instead of three.
        /// </summary>
        private Label Remover_Panel_Appearance_WinReducerThemePack;
        private TextBox Remover_Panel_Appearance_WinReducerThemePack_Text;
        private Button Remover_Panel_Appearance_WinReducerThemePack_Open;
        private PictureBox Remover_Panel_Appearance_WinReducerThemePack_Preview;
        private TabPage Remover_Panel_Appearance_Tab_ThemeSupport_Backgrounds;
        private TabPage Remover_Panel_Appearance_Tab_ThemeSupport_Cursors;
        private TabPage Remover_Panel_Appearance_Tab_ThemeSupport_WindowsTheme;
        /// <summary>
        /// Each image option is a triple of Open Button, TextBox and Label. Each background also
        /// has a matching _Type Label declared near the end of the list, which is a fifth control
        /// for the wallpaper, logo, lock screen, boot, boot window and picture password entries.
        /// </summary>
        private Button Remover_Panel_Appearance_BackgroundWallpaper_Open;
        private TextBox Remover_Panel_Appearance_BackgroundWallpaper_Text;
        private Label Remover_Panel_Appearance_BackgroundWallpaper;
        private Button Remover_Panel_Appearance_BackgroundLogo_Open;
        private TextBox Remover_Panel_Appearance_BackgroundLogo_Text;
        private Label Remover_Panel_Appearance_BackgroundLogo;
        private Button Remover_Panel_Appearance_BackgroundLockscreen_Open;
        private TextBox Remover_Panel_Appearance_BackgroundLockscreen_Text;
        private Label Remover_Panel_Appearance_BackgroundLockscreen;
        private Button Remover_Panel_Appearance_BackgroundBoot_Open;
        private TextBox Remover_Panel_Appearance_BackgroundBoot_Text;
        private Label Remover_Panel_Appearance_BackgroundBoot;
        /// <summary>
        /// Each cursor role is a triple of Open Button, TextBox and Label. The suffixes Working,
        /// Up, Unavailable, Text, Resize, Pen, Move, Link, Help, Cross, Busy and Arrow tell the
        /// roles apart.
        /// </summary>
        private Button Remover_Panel_Appearance_MouseWorking_Open;
        private TextBox Remover_Panel_Appearance_MouseWorking_Text;
        private Label Remover_Panel_Appearance_MouseWorking;
        private Button Remover_Panel_Appearance_MouseUp_Open;
        private TextBox Remover_Panel_Appearance_MouseUp_Text;
        private Label Remover_Panel_Appearance_MouseUp;
        private Button Remover_Panel_Appearance_MouseUnavailable_Open;
        private TextBox Remover_Panel_Appearance_MouseUnavailable_Text;
        private Label Remover_Panel_Appearance_MouseUnavailable;
        private Button Remover_Panel_Appearance_MouseText_Open;
        private TextBox Remover_Panel_Appearance_MouseText_Text;
        private Label Remover_Panel_Appearance_MouseText;
        private Button Remover_Panel_Appearance_MouseResizeVertical_Open;
        private TextBox Remover_Panel_Appearance_MouseResizeVertical_Text;
        private Label Remover_Panel_Appearance_MouseResizeVertical;
        private Button Remover_Panel_Appearance_MouseResizeHorizontal_Open;
        private TextBox Remover_Panel_Appearance_MouseResizeHorizontal_Text;
        private Label Remover_Panel_Appearance_MouseResizeHorizontal;
        private Button Remover_Panel_Appearance_MouseResizeDiagonal2_Open;
        private TextBox Remover_Panel_Appearance_MouseResizeDiagonal2_Text;
        private Label Remover_Panel_Appearance_MouseResizeDiagonal2;
        private Button Remover_Panel_Appearance_MouseResizeDiagonal1_Open;
        private TextBox Remover_Panel_Appearance_MouseResizeDiagonal1_Text;
        private Label Remover_Panel_Appearance_MouseResizeDiagonal1;
        private Button Remover_Panel_Appearance_MousePen_Open;
        private TextBox Remover_Panel_Appearance_MousePen_Text;
        private Label Remover_Panel_Appearance_MousePen;
        private Button Remover_Panel_Appearance_MouseMove_Open;
        private TextBox Remover_Panel_Appearance_MouseMove_Text;
        private Label Remover_Panel_Appearance_MouseMove;
        private Button Remover_Panel_Appearance_MouseLink_Open;
        private TextBox Remover_Panel_Appearance_MouseLink_Text;
        private Label Remover_Panel_Appearance_MouseLink;
        private Button Remover_Panel_Appearance_MouseHelp_Open;
        private TextBox Remover_Panel_Appearance_MouseHelp_Text;
        private Label Remover_Panel_Appearance_MouseHelp;
        private Button Remover_Panel_Appearance_MouseCross_Open;
        private TextBox Remover_Panel_Appearance_MouseCross_Text;
        private Label Remover_Panel_Appearance_MouseCross;
        private Button Remover_Panel_Appearance_MouseBusy_Open;
        private TextBox Remover_Panel_Appearance_MouseBusy_Text;
        private Label Remover_Panel_Appearance_MouseBusy;
        private Button Remover_Panel_Appearance_MouseArrow_Open;
        private TextBox Remover_Panel_Appearance_MouseArrow_Text;
        private Label Remover_Panel_Appearance_MouseArrow;
        private Button Remover_Panel_Appearance_WindowsTheme_Open;
        private TextBox Remover_Panel_Appearance_WindowsTheme_Text;
        private Label Remover_Panel_Appearance_WindowsTheme;
        /// <summary>
        /// These two TabPages, along with Tab_DesktopContextMenu, carry the Appearance_Tab_ prefix
        /// without ThemeSupport. That sets them apart from the theme support pages.
        /// </summary>
        private TabControl Remover_Panel_Appearance_Tab;
        private TabPage Remover_Panel_Appearance_Tab_ThemeSupport;
        private TabPage Remover_Panel_Appearance_Tab_Various;
        private Button Remover_Panel_Appearance_BackgroundBootWindow_Open;
        private TextBox Remover_Panel_Appearance_BackgroundBootWindow_Text;
        private Label Remover_Panel_Appearance_BackgroundBootWindow;
        private TabPage Remover_Panel_Appearance_Tab_DesktopContextMenu;
        /// <summary>
        /// The desktop context menu entries are TextBox and Label pairs with no Open Button, so
        /// their values are typed in rather than chosen from a file dialog.
        /// </summary>
        private TextBox Remover_Panel_Appearance_Hibernate_Text;
        private Label Remover_Panel_Appearance_Hibernate;
        private TextBox Remover_Panel_Appearance_Shutdown_Text;
        private Label Remover_Panel_Appearance_Shutdown;
        private TextBox Remover_Panel_Appearance_Restart_Text;
        private Label Remover_Panel_Appearance_Restart;
        private TextBox Remover_Panel_Appearance_Logout_Text;
        private Label Remover_Panel_Appearance_Logout;
        private TextBox Remover_Panel_Appearance_SafeMode_Text;
        private Label Remover_Panel_Appearance_SafeMode;
        private TextBox Remover_Panel_Appearance_HybridShutdown_Text;
        private Label Remover_Panel_Appearance_HybridShutdown;
        private GroupBox Remover_Panel_Appearance_ActivateDesktopContextMenu_Value;
        private CheckBox Remover_Panel_Appearance_ActivateDesktopContextMenu_Check;
        private Label Remover_Panel_Appearance_ActivateDesktopContextMenu;
        private TabPage Remover_Panel_Appearance_Tab_ThemeSupport_FileReplacer;
        /// <summary>
        /// The file replacer has two Open, Text and Label triples: Shell32 here and Imageres,
        /// declared further down.
        /// </summary>
        private Button Remover_Panel_Appearance_FileReplacer_Shell32_Open;
        private TextBox Remover_Panel_Appearance_FileReplacer_Shell32_Text;
        private Label Remover_Panel_Appearance_FileReplacer_Shell32;
        /// <summary>
        /// Mouse sensitivity, open-click, taskbar and control panel settings are ComboBoxes. Each
        /// starts with SelectedIndex -1 until an item is selected or set.
        /// </summary>
        private ComboBox Remover_Panel_Appearance_MouseSensitivity_Check;
        private Label Remover_Panel_Appearance_MouseSensitivity;
        private ComboBox Remover_Panel_Appearance_OpenFilesClick_Check;
        private Label Remover_Panel_Appearance_OpenFilesClick;
        private ComboBox Remover_Panel_Appearance_TaskbarSize_Check;
		private Label Remover_Panel_Appearance_TaskbarSize;
        private ComboBox Remover_Panel_Appearance_TaskbarPosition_Check;
        private Label Remover_Panel_Appearance_TaskbarPosition;
        private GroupBox Remover_Panel_Appearance_ActivateVariousCustomizations_Value;
        private CheckBox Remover_Panel_Appearance_ActivateVariousCustomizations_Check;
        private Label Remover_Panel_Appearance_ActivateVariousCustomizations;
        private ComboBox Remover_Panel_Appearance_ControlPanelView_Check;
        private Label Remover_Panel_Appearance_ControlPanelView;
        private TabPage Remover_Panel_Appearance_Tab_ThemeSupport_ModernUI;
        /// <summary>
        /// The four Modern UI choices are ComboBoxes, and two PictureBoxes sit alongside them to
        /// show a background and a colour.
        /// </summary>
        private ComboBox Remover_Panel_Appearance_ModernUIBackground_Check;
        private Label Remover_Panel_Appearance_ModernUIBackground;
        private ComboBox Remover_Panel_Appearance_ModernUIColorLogin_Check;
        private Label Remover_Panel_Appearance_ModernUIColorLogin;
        private ComboBox Remover_Panel_Appearance_ModernUIColorHighlight_Check;
        private Label Remover_Panel_Appearance_ModernUIColorHighlight;
        private ComboBox Remover_Panel_Appearance_ModernUIColor_Check;
        private Label Remover_Panel_Appearance_ModernUIColor;
        private PictureBox Remover_Panel_Appearance_ModernUIBackground_Picture;
        private PictureBox Remover_Panel_Appearance_ModernUIColor_Picture;
        private Button Remover_Panel_Appearance_BackgroundPicturePassword_Open;
        private TextBox Remover_Panel_Appearance_BackgroundPicturePassword_Text;
        private Label Remover_Panel_Appearance_BackgroundPicturePassword;
        /// <summary>
        /// The System panel starts with three Open, Text and Label triples for updates, the .NET
        /// Framework 3.5 source and drivers. Its remaining options sit on the tabs of
        /// Remover_Panel_System_Tab.
        /// </summary>
        private Panel Remover_Panel_System;
        private Button Remover_Panel_System_Updates_Open;
        private TextBox Remover_Panel_System_Updates_Text;
        private Label Remover_Panel_System_Updates;
        private Button Remover_Panel_System_NetFramework35_Open;
        private TextBox Remover_Panel_System_NetFramework35_Text;
        private Label Remover_Panel_System_NetFramework35;
        private Button Remover_Panel_System_Drivers_Open;
        private TextBox Remover_Panel_System_Drivers_Text;
        private Label Remover_Panel_System_Drivers;
        /// <summary>
        /// System.Windows.Forms.GroupBox and the unqualified GroupBox name the same type, because
        /// of the using directive above. The fully qualified form changes nothing here.
        /// </summary>
        private System.Windows.Forms.GroupBox Remover_Panel_Presets_AutoRemove;
        private System.Windows.Forms.CheckBox Remover_Panel_Presets_AutomaticRemovingProcess_Check;
        private Label Remover_Panel_Presets_AutomaticRemovingProcess;
        /// <summary>
        /// A LinkLabel does nothing when clicked unless a LinkClicked handler is attached to it.
        /// </summary>
        private LinkLabel Remover_Panel_Presets_DataBaseInformations;
        private CheckBox Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase_Check;
        private Label Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase;
        /// <summary>
        /// The System TabControl's page fields are Integration, UserFolders, WPI, SystemFolders and
        /// RegistryIntegrator.
        /// </summary>
        private TabControl Remover_Panel_System_Tab;
        private TabPage Remover_Panel_System_Tab_Integration;
        private TabPage Remover_Panel_System_Tab_UserFolders;
        /// <summary>
        /// Each user folder is an Open, Text and Label triple. Links is the exception: its TextBox,
        /// Remover_Panel_System_Tab_UserFolders_Links_Text, is declared apart from its Label and
        /// Button, further down the list.
        /// </summary>
        private Label Remover_Panel_System_Tab_UserFolders_Searches;
        private Button Remover_Panel_System_Tab_UserFolders_Searches_Open;
        private TextBox Remover_Panel_System_Tab_UserFolders_Searches_Text;
        private Label Remover_Panel_System_Tab_UserFolders_SavedGames;
        private Button Remover_Panel_System_Tab_UserFolders_SavedGames_Open;
        private TextBox Remover_Panel_System_Tab_UserFolders_SavedGames_Text;
        private Label Remover_Panel_System_Tab_UserFolders_Videos;
        private Button Remover_Panel_System_Tab_UserFolders_Videos_Open;
        private TextBox Remover_Panel_System_Tab_UserFolders_Videos_Text;
        private Label Remover_Panel_System_Tab_UserFolders_Pictures;
        private Button Remover_Panel_System_Tab_UserFolders_Pictures_Open;
        private TextBox Remover_Panel_System_Tab_UserFolders_Pictures_Text;
        private Label Remover_Panel_System_Tab_UserFolders_Music;
        private Button Remover_Panel_System_Tab_UserFolders_Music_Open;
        private TextBox Remover_Panel_System_Tab_UserFolders_Music_Text;
        private Label Remover_Panel_System_Tab_UserFolders_Links;
        private Button Remover_Panel_System_Tab_UserFolders_Links_Open;
        private Label Remover_Panel_System_Tab_UserFolders_Favorites;
        private Button Remover_Panel_System_Tab_UserFolders_Favorites_Open;
        private TextBox Remover_Panel_System_Tab_UserFolders_Favorites_Text;
        private Label Remover_Panel_System_Tab_UserFolders_Downloads;
        private Button Remover_Panel_System_Tab_UserFolders_Downloads_Open;
        private TextBox Remover_Panel_System_Tab_UserFolders_Downloads_Text;
        private Label Remover_Panel_System_Tab_UserFolders_Documents;
        private Button Remover_Panel_System_Tab_UserFolders_Documents_Open;
        private TextBox Remover_Panel_System_Tab_UserFolders_Documents_Text;
        private Label Remover_Panel_System_Tab_UserFolders_Desktop;
        private Button Remover_Panel_System_Tab_UserFolders_Desktop_Open;
        private TextBox Remover_Panel_System_Tab_UserFolders_Desktop_Text;
        private Label Remover_Panel_System_Tab_UserFolders_Contacts;
        private Button Remover_Panel_System_Tab_UserFolders_Contacts_Open;
        private TextBox Remover_Panel_System_Tab_UserFolders_Contacts_Text;
        /// <summary>
        /// The WPI tab holds its own TabControl with OEM and OOBE pages, so the two methods are
        /// separate pages of one nested control.
        /// </summary>
        private TabPage Remover_Panel_System_Tab_WPI;
        private TabControl Remover_Panel_System_Tab_WPI_Methods;
        private TabPage Remover_Panel_System_Tab_WPI_Methods_OEM;
        private TabPage Remover_Panel_System_Tab_WPI_Methods_OOBE;
        private TextBox Remover_Panel_System_Tab_UserFolders_Links_Text;
        private TabPage Remover_Panel_System_Tab_SystemFolders;
        /// <summary>
        /// The Windows, local and IE temp folders each have an Open, Text and Label triple.
        /// </summary>
        private Label Remover_Panel_System_Tab_SystemFolders_WindowsTemp;
        private Button Remover_Panel_System_Tab_SystemFolders_WindowsTemp_Open;
        private TextBox Remover_Panel_System_Tab_SystemFolders_WindowsTemp_Text;
        private Label Remover_Panel_System_Tab_SystemFolders_LocalTemp;
        private Button Remover_Panel_System_Tab_SystemFolders_LocalTemp_Open;
        private TextBox Remover_Panel_System_Tab_SystemFolders_LocalTemp_Text;
        private Label Remover_Panel_System_Tab_SystemFolders_IETemp;
        private Button Remover_Panel_System_Tab_SystemFolders_IETemp_Open;
        private TextBox Remover_Panel_System_Tab_SystemFolders_IETemp_Text;
        /// <summary>
        /// The OEM method takes a single folder path through the usual Open, Text and Label triple.
        /// </summary>
        private Label Remover_Panel_System_Tab_WPI_Methods_OEMFolder;
        private Button Remover_Panel_System_Tab_WPI_Methods_OEMFolder_Open;
        private TextBox Remover_Panel_System_Tab_WPI_Methods_OEMFolder_Text;
        /// <summary>
        /// The OOBE method uses an add Button, a RichTextBox list, an options ComboBox, an
        /// activation CheckBox, a wait PictureBox, and two Labels for file name and path. Unlike
        /// the registry integrator, its name and path are Labels, which users cannot edit.
        /// </summary>
        private Button Remover_Panel_System_Tab_WPI_Methods_OOBE_FileAdd;
        private RichTextBox Remover_Panel_System_Tab_WPI_Methods_OOBE_FileList;
        private ComboBox Remover_Panel_System_Tab_WPI_Methods_OOBE_FileOptions;
        private CheckBox Remover_Panel_System_Tab_WPI_Methods_OOBE_Activate;
        /// <summary>
        /// This second BackgroundWorker follows the same threading rules as bGW_ThemePack. Because
        /// the two are separate instances, each tracks its own IsBusy flag.
        /// </summary>
        private BackgroundWorker bGW_WPI_AddFile;
        private PictureBox Remover_Panel_System_Tab_WPI_Methods_OOBE_Wait;
        private Label Remover_Panel_System_Tab_WPI_Methods_OOBE_FileName;
        private Label Remover_Panel_System_Tab_WPI_Methods_OOBE_FileNamePath;
        /// <summary>
        /// The OOBE ContextMenuStrip has its own Copy, Cut and Paste items. They are separate
        /// ToolStripMenuItem objects from any items used by the registry integrator menu.
        /// </summary>
        private ContextMenuStrip Remover_Panel_System_Tab_WPI_Methods_OOBE_ConTextMenu;
        private ToolStripMenuItem Remover_Panel_System_Tab_WPI_Methods_OOBE_ConTextMenu_Copy;
        private ToolStripMenuItem Remover_Panel_System_Tab_WPI_Methods_OOBE_ConTextMenu_Cut;
        private ToolStripMenuItem Remover_Panel_System_Tab_WPI_Methods_OOBE_ConTextMenu_Paste;
        private CheckBox Remover_Panel_Presets_ProtectStart;
        /// <summary>
        /// More service Label and ComboBox pairs, following the same _Check naming as the services
        /// block above.
        /// </summary>
        private ComboBox Remover_Panel_Services_AppReadiness_Check;
        private Label Remover_Panel_Services_AppReadiness;
        private ComboBox Remover_Panel_Services_ComSystemApplication_Check;
        private Label Remover_Panel_Services_ComSystemApplication;
        private ComboBox Remover_Panel_Services_SystemEventNotificationService_Check;
        private Label Remover_Panel_Services_SystemEventNotificationService;
        private ComboBox Remover_Panel_Services_BackgroundIntelligentTransferService_Check;
        private Label Remover_Panel_Services_BackgroundIntelligentTransferService;
        private ComboBox Remover_Panel_Services_ComEventSystemService_Check;
        private Label Remover_Panel_Services_ComEventSystemService;
        private ComboBox Remover_Panel_Services_DiagnosticPolicyServices_Check;
        private Label Remover_Panel_Services_DiagnosticPolicyServices;
        private ComboBox Remover_Panel_Services_TelephonyService_Check;
        private Label Remover_Panel_Services_TelephonyService;
        /// <summary>
        /// Informations_Text is a TextBox, so, unlike the Label Informations_Text_2, it can be
        /// selected and, unless ReadOnly is set, edited.
        /// </summary>
        private TextBox Informations_Text;
        /// <summary>
        /// Updates_Tool is a second Button for the updates option, next to Updates_Open.
        /// </summary>
        private Button Remover_Panel_System_Updates_Tool;
        /// <summary>
        /// The registry integrator tab combines an activation CheckBox, a RichTextBox for the
        /// registry text, Add, Save and Check Buttons, and its own ContextMenuStrip.
        /// </summary>
        private TabPage Remover_Panel_System_Tab_RegistryIntegrator;
        private CheckBox Remover_Panel_System_Tab_RegistryIntegrator_Activate;
        private RichTextBox Remover_Panel_System_Tab_RegistryIntegrator_Text;
        private Button Remover_Panel_System_Tab_RegistryIntegrator_Add;
        /// <summary>
        /// Here the file name and path are TextBoxes, while the OOBE method uses Labels for the
        /// same purpose. Their Text can therefore change through user input as well as from code.
        /// </summary>
        private TextBox Remover_Panel_System_Tab_RegistryIntegrator_Add_FileName;
        private TextBox Remover_Panel_System_Tab_RegistryIntegrator_Add_FileNamePath;
        private ContextMenuStrip Remover_Panel_System_Tab_RegistryIntegrator_ContextMenu;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private Button Remover_Panel_System_Tab_RegistryIntegrator_Save;
        private Button Remover_Panel_System_Tab_RegistryIntegrator_Check;
        private Button Remover_Load_Clear;
        /// <summary>
        /// The take-owner group holds a TextBox and an OK Button inside the Remover section.
        /// </summary>
        private GroupBox Remover_Panel_Remover_TakeOwner_Panel;
        private TextBox Remover_Panel_Remover_TakeOwner_Panel_Text;
        private Button Remover_Panel_Remover_TakeOwner_Panel_Text_OK;
        /// <summary>
        /// The fully qualified ComboBox and Label types are the same as the unqualified ones; this
        /// is another service pair in the _Check pattern.
        /// </summary>
        private System.Windows.Forms.ComboBox Remover_Panel_Services_PrinterSupportServices_Check;
        private System.Windows.Forms.Label Remover_Panel_Services_PrinterSupportServices;
        /// <summary>
        /// Form_PresetEditorActivated is a CheckBox whose Checked value stands on its own. Nothing
        /// in these declarations links it to other controls.
        /// </summary>
        private CheckBox Form_PresetEditorActivated;
        private Button Remover_Panel_Appearance_FileReplacer_Imageres_Open;
        private TextBox Remover_Panel_Appearance_FileReplacer_Imageres_Text;
        private Label Remover_Panel_Appearance_FileReplacer_Imageres;
        private PictureBox Remover_Panel_Appearance_BlankPicture;
        /// <summary>
        /// Logo is a Panel, which is a different kind of object from the nine Logo_ Buttons despite
        /// sharing the prefix.
        /// </summary>
        private Panel Logo;
        /// <summary>
        /// The administrator account has a CheckBox plus password and display name TextBoxes, and
        /// the user account has its own password TextBox. Their Text values are plain strings held
        /// in the controls.
        /// </summary>
        private CheckBox Remover_Panel_Unattended_AdministratorAccount_Check;
        private Label Remover_Panel_Unattended_AdministratorAccount;
        private Label Remover_Panel_Unattended_AdministratorPassword;
        private TextBox Remover_Panel_Unattended_AdministratorPassword_Text;
        private GroupBox Remover_Panel_Unattended_Admin_User;
        private Label Remover_Panel_Unattended_Admin_User_Separate;
        private Label Remover_Panel_Unattended_AdministratorDisplayName;
        private TextBox Remover_Panel_Unattended_AdministratorDisplayName_Text;
        private Label Remover_Panel_Unattended_UserPassword;
        private TextBox Remover_Panel_Unattended_UserPassword_Text;
        /// <summary>
        /// User and administrator autologon are two independent CheckBoxes, so nothing declared
        /// here stops both from being checked at once.
        /// </summary>
        private Label Remover_Panel_Unattended_User_Autologon;
        private CheckBox Remover_Panel_Unattended_User_Autologon_Check;
        private Label Remover_Panel_Unattended_Administrator_Autologon;
        private CheckBox Remover_Panel_Unattended_Administrator_Autologon_Check;
        /// <summary>
        /// Remover_Loaded_Saved is a Label, so it can show status text but cannot take input.
        /// </summary>
        private Label Remover_Loaded_Saved;
        private Label Remover_Panel_Unattended_TurnOffPasswordExpiration;
        private CheckBox Remover_Panel_Unattended_TurnOffPasswordExpiration_Check;
        private Label label1;
        /// <summary>
        /// Services_Choices and Features_Choices are section-wide ComboBoxes. Neither has a paired
        /// Label among these declarations.
        /// </summary>
        private ComboBox Remover_Panel_Services_Choices;
        private ComboBox Remover_Panel_Features_Choices;
        private CheckBox Remover_Panel_Unattended_ActivateAutoActivation_Check;
        private Label Remover_Panel_Unattended_ActivateAutoActivation;
        /// <summary>
        /// Disabel is the spelling used in both field names, and any reference to them must match
        /// it.
        /// </summary>
        private CheckBox Remover_Panel_Unattended_TimeZoneDisabelAutoDaylight_Check;
        private Label Remover_Panel_Unattended_TimeZoneDisabelAutoDaylight;
        private ComboBox Remover_Panel_Unattended_TimeZone_Check;
        private Label Remover_Panel_Unattended_TimeZone;
        private Label Remover_Panel_Unattended_TimeZone_Id;
        /// <summary>
        /// The six _Type Labels pair with the background image triples declared above.
        /// </summary>
        private Label Remover_Panel_Appearance_BackgroundBootWindow_Type;
        private Label Remover_Panel_Appearance_BackgroundBoot_Type;
        private Label Remover_Panel_Appearance_BackgroundWallpaper_Type;
        private Label Remover_Panel_Appearance_BackgroundPicturePassword_Type;
        private Label Remover_Panel_Appearance_BackgroundLogo_Type;
        private Label Remover_Panel_Appearance_BackgroundLockscreen_Type;
        /// <summary>
        /// These Protect CheckBox and Label pairs continue the Presets pattern. ProtectStart,
        /// declared above, is the one Protect CheckBox with no _Check suffix and no Label of its
        /// own.
        /// </summary>
        private CheckBox Remover_Panel_Presets_ProtectWindowsMediaCenter_Check;
        private Label Remover_Panel_Presets_ProtectWindowsMediaCenter;
        private CheckBox Remover_Panel_Presets_ProtectMSAccount_Check;
        private Label Remover_Panel_Presets_ProtectMSAccount;
        /// <summary>
        /// The EXPERT and ISO options for the automatic removing process are separate CheckBoxes,
        /// each paired with its own Label.
        /// </summary>
        private CheckBox Remover_Panel_Presets_AutomaticRemovingProcess_EXPERT_Check;
        private Label Remover_Panel_Presets_AutomaticRemovingProcess_EXPERT;
        private CheckBox Remover_Panel_Presets_AutomaticRemovingProcess_ISO_Check;
        private Label Remover_Panel_Presets_AutomaticRemovingProcess_ISO;
        private ComboBox Remover_Panel_Unattended_TurnOffHDD_Check;
        private Label Remover_Panel_Unattended_TurnOffHDD;
        private CheckBox Remover_Panel_Presets_ProtectWindowsUpdate_Check;
        private Label Remover_Panel_Presets_ProtectWindowsUpdate;
        private CheckBox Remover_Panel_Presets_ProtectWindowsMediaPlayer_Check;
        private Label Remover_Panel_Presets_ProtectWindowsMediaPlayer;

        /// <summary>
        /// The eDrive GroupBox holds the TCG and Provisionning CheckBoxes and their Labels.
        /// Provisionning is spelled exactly as declared.
        /// </summary>
        private System.Windows.Forms.GroupBox Remover_Panel_Unattended_eDrive;
        private System.Windows.Forms.CheckBox Remover_Panel_Unattended_eDrive_TCG_Check;
        private System.Windows.Forms.Label Remover_Panel_Unattended_eDrive_TCG;
        private System.Windows.Forms.CheckBox Remover_Panel_Unattended_eDrive_Provisionning_Check;
        private System.Windows.Forms.Label Remover_Panel_Unattended_eDrive_Provisionning;

        /// <summary>
        /// An IContainer collects IComponent instances, and disposing the container disposes each
        /// component it holds.
        /// </summary>
        private System.ComponentModel.IContainer components;
    }
}
