/*
 * Maps a selected Control Panel entry from an XML list to its removal routine, and implements the
 * Action Center routine, which deletes registry keys under HKEY_LOCAL_MACHINE\WR8_Software.
 * Element_RemoveCPL compares one attribute of the current list element against a fixed set of
 * display names and calls each routine whose name matches. The Action Center routine builds a
 * command line that searches two NameSpace branches for keys whose names contain a component GUID.
 * For each match it takes ownership with SetACL, grants full control, and deletes the key. It
 * works through form-level state (the index i, component_Removed, folder_Removed and the
 * Remove_Process object) and always ends by reporting progress.
 */
#region Using directives

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

#endregion

namespace BelraTro
{	
	public partial class Form_Remover_Apply : Form
	{
		/// <summary>
		/// Directory that holds SetACL.exe. It is joined as Folder_Apps + "\SetACL.exe", so it
		/// should not end with a backslash. The resulting tool path is quoted in the
		/// command line.
		/// </summary>



		void Element_RemoveCPL()
				{
				    // Each test reads Attributes.Item(1), the element's second attribute, by
				    // position rather than by name, so attribute order in the XML decides what is
				    // compared. The tests are separate ifs with no else, so every comparison runs
				    // on each call, and a name that matches none of them does nothing. String ==
				    // is ordinal and case-sensitive, so "Control Panel - action center" would be
				    // skipped. If the element has fewer than two attributes, Item(1) returns null,
				    // and InnerText then throws a NullReferenceException that nothing here
				    // catches.
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Action Center")				        RemoveAccessories_ControlPanelActionCenter();
				    // Plain and "(Files)" names are separate entries with their own routines.
				    // Because equality is exact, "Control Panel - Action Center" does not also
				    // trigger this routine, and a matching prefix is not enough to count.
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Action Center (Files)")					RemoveAccessories_ControlPanelActionCenterFiles();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Administrative Tools")						RemoveAccessories_ControlPanelAdministrativeTools();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Auto Play")     								RemoveAccessories_ControlPanelAutoPlay();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Color Management")      					RemoveAccessories_ControlPanelColorManagement();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Color Management (Files)")     				RemoveAccessories_ControlPanelColorManagementFiles();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Credential Manager")    					RemoveAccessories_ControlPanelCredentialManager();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Credential Manager (Files)")     				RemoveAccessories_ControlPanelCredentialManagerFiles();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Date and Time")     						RemoveAccessories_ControlPanelDateandTime();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Device Center")    							RemoveAccessories_ControlPanelDeviceCenter();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Device Center (Files)")     					RemoveAccessories_ControlPanelDeviceCenterFiles();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Device Manager")      						RemoveAccessories_ControlPanelDeviceManager();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Device Manager (Files)")     					RemoveAccessories_ControlPanelDeviceManagerFiles();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Diagnostics Troubleshooting")    				RemoveAccessories_ControlPanelDiagnosticsTroubleshooting();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Diagnostics Troubleshooting (Files)")    			RemoveAccessories_ControlPanelDiagnosticsTroubleshootingFiles();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Display")    								RemoveAccessories_ControlPanelDisplay();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Display (Files)")     						RemoveAccessories_ControlPanelDisplayFiles();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Ease of Access")    							RemoveAccessories_ControlPanelEaseofAccess();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Ease of Access (Files)")     					RemoveAccessories_ControlPanelEaseofAccessFiles();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Folder Options")    							RemoveAccessories_ControlPanelFolderOptions();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Font Folder")    							RemoveAccessories_ControlPanelFontFolder();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Font Folder (Files)")     					RemoveAccessories_ControlPanelFontFolderFiles();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - History Vault")    							RemoveAccessories_ControlPanelHistoryVault();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - HomeGroup")       							RemoveAccessories_ControlPanelHomeGroup();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Indexing Options")      						RemoveAccessories_ControlPanelIndexingOptions();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Indexing Options (Files)")     					RemoveAccessories_ControlPanelIndexingOptionsFiles();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Infrared")    								RemoveAccessories_ControlPanelInfrared();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Infrared (Files)")       					RemoveAccessories_ControlPanelInfraredFiles();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Internet Options")      						RemoveAccessories_ControlPanelInternetOptions();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Internet Options (Files)")     					RemoveAccessories_ControlPanelInternetOptionsFiles();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Keyboard")       							RemoveAccessories_ControlPanelKeyboard();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Language Settings")     						RemoveAccessories_ControlPanelLanguageSettings();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Language Settings (Files)")  					RemoveAccessories_ControlPanelLanguageSettingsFiles();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Mobility Center")     						RemoveAccessories_ControlPanelMobilityCenter();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Mouse")      								RemoveAccessories_ControlPanelMouse();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Network and Sharing Center")      			RemoveAccessories_ControlPanelNetworkandSharingCenter();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Network and Sharing Center (Files)") 		RemoveAccessories_ControlPanelNetworkandSharingCenterFiles();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Parental Controls")     					RemoveAccessories_ControlPanelParentalControls();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Pen and Touch")     							RemoveAccessories_ControlPanelPenandTouch();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Personalization")     						RemoveAccessories_ControlPanelPersonalization();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Personalization (Files)")  					RemoveAccessories_ControlPanelPersonalizationFiles();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Phone and Modem")     						RemoveAccessories_ControlPanelPhoneandModem();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Phone and Modem (Files)")    					RemoveAccessories_ControlPanelPhoneandModemFiles();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Power Options")       							RemoveAccessories_ControlPanelPowerOptions();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Power Options (Files)")    					RemoveAccessories_ControlPanelPowerOptionsFiles();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Programs and Features")     					RemoveAccessories_ControlPanelProgramsandFeatures();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Programs and Features (Files)") 			RemoveAccessories_ControlPanelProgramsandFeaturesFiles();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Recovery")      								RemoveAccessories_ControlPanelRecovery();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Recovery (Files)")     					RemoveAccessories_ControlPanelRecoveryFiles();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Region and Language")      					RemoveAccessories_ControlPanelRegionandLanguage();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Region and Language (Files)")     			RemoveAccessories_ControlPanelRegionandLanguageFiles();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Secure Startup")      						RemoveAccessories_ControlPanelSecureStartup();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Sensors")       								RemoveAccessories_ControlPanelSensors();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Set User Defaults")      					RemoveAccessories_ControlPanelSetUserDefaults();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Sound")       								RemoveAccessories_ControlPanelSound();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Sound (Files)")     							RemoveAccessories_ControlPanelSoundFiles();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Speech Recognition")     					RemoveAccessories_ControlPanelSpeechRecognition();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Storage Spaces")     						RemoveAccessories_ControlPanelStorageSpaces();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Storage Spaces (Files)")     					RemoveAccessories_ControlPanelStorageSpacesFiles();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Sync Center Folder")      					RemoveAccessories_ControlPanelSyncCenterFolder();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Sync Center Folder (Files)")     			RemoveAccessories_ControlPanelSyncCenterFolderFiles();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - System")      								RemoveAccessories_ControlPanelSystem();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - System (Files)")       						RemoveAccessories_ControlPanelSystemFiles();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Tablet PC Settings")     					RemoveAccessories_ControlPanelTabletPCSettings();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Taskbar and Start Menu")       				RemoveAccessories_ControlPanelTaskbarandStartMenu();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Taskbar Notification Icons")     			RemoveAccessories_ControlPanelTaskbarNotificationIcons();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Taskbar Notification Icons (Files)") 		RemoveAccessories_ControlPanelTaskbarNotificationIconsFiles();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Text to Speech")       						RemoveAccessories_ControlPanelTexttoSpeech();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - User Accounts")    							RemoveAccessories_ControlPanelUserAccounts();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - User Accounts (Files)")     					RemoveAccessories_ControlPanelUserAccountsFiles();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - View Available Networks")    				RemoveAccessories_ControlPanelViewAvailableNetworks();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - View Available Networks (Files)") 		RemoveAccessories_ControlPanelViewAvailableNetworksFiles();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Windows Anytime Upgrade")       				RemoveAccessories_ControlPanelWindowsAnytimeUpgrade();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Windows Defender")      					RemoveAccessories_ControlPanelWindowsDefender();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Windows Firewall")      						RemoveAccessories_ControlPanelWindowsFirewall();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Windows Update")      						RemoveAccessories_ControlPanelWindowsUpdate();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Wireless Devices")     						RemoveAccessories_ControlPanelWirelessDevices();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Workspaces Center")     						RemoveAccessories_ControlPanelWorkspacesCenter();
				    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Control Panel - Workspaces Center (Files)")     				RemoveAccessories_ControlPanelWorkspacesCenterFiles();
				}

			/// <summary>
			/// Does its work only when ProtectWindowsActivationGUI is unchecked; otherwise it only
			/// reports progress. It overwrites the form fields component_Removed and
			/// folder_Removed, so any code reading them later sees the values set here.
			/// </summary>
			void RemoveAccessories_ControlPanelActionCenter()
				{
				    string errorMsg = null;
				    Exception errorBasic = null;
				    
				    // The try covers building the commands, launching the process and waiting for
				    // it. A launch failure, such as a Win32Exception when the configured
				    // executable cannot be found, goes to the catch block instead of ending the
				    // method.
				    try
				        {                        
				        
				        // When the box is checked the whole removal is skipped, and nothing in the
				        // registry is touched by this routine.
				        if (ProtectWindowsActivationGUI.Checked == false)
				            {
				            // The GUID is used as a substring pattern, wrapped in * wildcards for
				            // REG QUERY /F. Any key whose name contains it matches, whether or not
				            // the name has braces around the GUID.
				            component_Removed = "BB64F8A7-BEE7-4E1A-AB8D-7D8273F7FDB6";

				            // Branch outside Wow6432Node; the second pass below covers the
				            // Wow6432Node copy.
				            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
				            // REG QUERY with /S /K /F "*GUID*" lists, at any depth, every subkey
				            // whose name contains the GUID; values are not searched. FOR /F with
				            // tokens=* and empty delims passes each whole output line as %X, so
				            // spaces in key paths survive. For each %X, three commands joined by &
				            // run in order even if one fails. SetACL first makes S-1-5-32-544, the
				            // built-in Administrators group, owner of the key and its subkeys,
				            // then adds a full-control ACE for it, then REG DELETE /F removes the
				            // key without a prompt. Quotes are doubled because this is a verbatim
				            // string.
				            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				            // Start uses whatever executable and other StartInfo settings
				            // Remove_Process already carries; only Arguments changes here. The
				            // call returns once the process is launched, without waiting for it to
				            // finish.
				            Remove_Process.Start();

				            // Same search on the Wow6432Node branch, where the 32-bit registry
				            // view keeps its entries, so matching keys there are removed too.
				            folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
				            // Identical to the first command except for folder_Removed. Editing
				            // one command without the other makes the two registry views be
				            // handled differently.
				            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				            // The second command is launched without waiting for the first, so
				            // both searches and deletions can run at the same time.
				            Remove_Process.Start();

				            // Blocks this thread until the process started last exits. Only after
				            // that does the method move on to close the object and report
				            // progress.
				            Remove_Process.WaitForExit();
				            // Close releases the handle to the exited process. The Process object
				            // can then be started again with new arguments.
				            Remove_Process.Close();
				            }
				        }
				        
				    catch (Exception e)
				        {
				        // The exception is kept only in these locals. RemoverApply_Error takes no
				        // arguments, so neither the exception nor its message is passed to it.
				        errorBasic = e;
				        errorMsg = e.Message;
				        RemoverApply_Error();
				        }                
				    // Runs after the success path, after a caught failure, and when the box was
				    // checked, so totalCompo is reported once on every call. This method reads
				    // totalCompo but never changes it.
				    bGW_RemoverApply.ReportProgress(totalCompo);
				}
		}
}
