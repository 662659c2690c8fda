/*
 * Removes sound, theme and wallpaper content from the Windows directory tree under
 * WR8_MountFolder, and runs one tweak chosen by label from the current XML list node. Each
 * RemoveThemes_ method is a fixed script: it assigns the shared fields component_Removed and,
 * where needed, folder_Removed, then calls a parameterless cleanup helper for manifests, files,
 * recursive files, folders or registry. Because the helpers take no arguments, each step names its
 * target only through those fields, so each assignment has to come right before its call. Every
 * script wraps its steps in a single try block: the first exception skips the remaining steps and
 * goes to RemoverApply_Error, and totalCompo is then reported to bGW_RemoverApply whether or not a
 * step failed. The two theme-file scripts share one manifest and remove it only when neither
 * theme1.theme nor theme2.theme remains, while Element_RemoveTweaks compares the label of node i
 * against fixed strings and calls the matching Tweaks_ method.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : System.Windows.Forms.Form
    {
        #region Private Methods

        /// <summary>
        /// Removes the windows-shell-sound manifest, then the $$_media_ entries in
        /// Windows\WinSxS\FileMaps, then the Windows\Media folder, and last the .Default entry of
        /// the AppEvents\Schemes registry key, in that order.
        /// </summary>
        private void RemoveThemes_Sounds()
        {
            // One try block covers every step. If any step throws, all later steps are skipped;
            // for example, a failure on the calligraphy entry leaves the Media folder and the
            // registry scheme in place.
            try
            {
                // Only component_Removed is set for this manifest step. folder_Removed is not
                // assigned here, so it still holds whatever value an earlier step or method left
                // in it.
                component_Removed = "windows-shell-sound";
                Manifests_Cleanup();

                // Each following pair names one FileMaps entry. folder_Removed is reassigned to
                // the same FileMaps path each time even though the value does not change, so any
                // single pair can be moved or deleted without affecting the target of the next
                // one.
                component_Removed = "$$_media_afternoon";
                folder_Removed = "Windows\\WinSxS\\FileMaps";
                Files_Cleanup();

                component_Removed = "$$_media_calligraphy";
                folder_Removed = "Windows\\WinSxS\\FileMaps";
                Files_Cleanup();

                component_Removed = "$$_media_characters";
                folder_Removed = "Windows\\WinSxS\\FileMaps";
                Files_Cleanup();

                component_Removed = "$$_media_cityscape";
                folder_Removed = "Windows\\WinSxS\\FileMaps";
                Files_Cleanup();

                component_Removed = "$$_media_delta";
                folder_Removed = "Windows\\WinSxS\\FileMaps";
                Files_Cleanup();

                component_Removed = "$$_media_festival";
                folder_Removed = "Windows\\WinSxS\\FileMaps";
                Files_Cleanup();

                component_Removed = "$$_media_sonata";
                folder_Removed = "Windows\\WinSxS\\FileMaps";
                Files_Cleanup();

                component_Removed = "$$_media_garden";
                folder_Removed = "Windows\\WinSxS\\FileMaps";
                Files_Cleanup();

                component_Removed = "$$_media_heritage";
                folder_Removed = "Windows\\WinSxS\\FileMaps";
                Files_Cleanup();

                component_Removed = "$$_media_landscape";
                folder_Removed = "Windows\\WinSxS\\FileMaps";
                Files_Cleanup();

                component_Removed = "$$_media_quirky";
                folder_Removed = "Windows\\WinSxS\\FileMaps";
                Files_Cleanup();

                component_Removed = "$$_media_raga";
                folder_Removed = "Windows\\WinSxS\\FileMaps";
                Files_Cleanup();

                component_Removed = "$$_media_savanna";
                folder_Removed = "Windows\\WinSxS\\FileMaps";
                Files_Cleanup();

                // The folder path is built from the component name: "Windows\\" plus "Media" gives
                // Windows\Media, which is then handed to the folder step rather than the file
                // step.
                component_Removed = "Media";
                folder_Removed = "Windows\\" + component_Removed + "";
                Folders_Cleanup();

                // The registry step runs last. Here folder_Removed holds a registry key path under
                // HKEY_LOCAL_MACHINE\WR8_Default instead of a file path, and component_Removed is
                // set to .Default alongside it.
                component_Removed = ".Default";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Default\\AppEvents\\Schemes";
                Registry_Cleanup_Recursive();
            }
            catch (Exception)
            {
                // The exception is not rethrown. Control passes to RemoverApply_Error and then
                // falls through to the progress report below.
                RemoverApply_Error();
            }
            // This call sits after the try/catch, so totalCompo is reported on both the success
            // path and the error path.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes the windows-classic entry from Windows\Resources\Themes and the whole
        /// Windows\Resources\Ease of Access Themes folder.
        /// </summary>
        private void RemoveThemes_ThemesEaseofAccess()
        {
            try
            {
                // folder_Removed becomes the full path Windows\Resources\Themes\windows-classic,
                // built from the component name, and it goes to the file step.
                component_Removed = "windows-classic";
                folder_Removed = "Windows\\Resources\\Themes\\" + component_Removed + "";
                Files_Cleanup();

                // Both fields are reassigned, replacing the values the file step above used.
                // folder_Removed becomes Windows\Resources\Ease of Access Themes, spaces included.
                component_Removed = "Ease of Access Themes";
                folder_Removed = "Windows\\Resources\\" + component_Removed + "";
                Folders_Cleanup();
            }
            catch (Exception)
            {
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes theme2.theme from the Themes folder and from WinSxS, then drops the shared
        /// personalization manifest if no theme file is left.
        /// </summary>
        private void RemoveThemes_ThemesFlowers()
        {
            try
            {
                // First pass: targets the copy at Windows\Resources\Themes\theme2.theme.
                component_Removed = "theme2.theme";
                folder_Removed = "Windows\\Resources\\Themes\\" + component_Removed + "";
                Files_Cleanup();

                // component_Removed is set again to the same name, while folder_Removed widens to
                // the whole Windows\WinSxS folder and the _Recursive helper is used for this pass.
                component_Removed = "theme2.theme";
                folder_Removed = "Windows\\WinSxS";
                Files_Cleanup_Recursive();

                // The check must run after both deletions: before them, theme2.theme would still
                // exist and the condition would be false. Both files must be absent. For example,
                // removing Flowers while theme1.theme is still present keeps the manifest, and a
                // later Lines and Colors removal then finds neither file and removes it.
                if (!File.Exists("" + WR8_MountFolder + "\\Windows\\Resources\\Themes\\theme1.theme") && !File.Exists("" + WR8_MountFolder + "\\Windows\\Resources\\Themes\\theme2.theme"))
                {
                    // The manifest name is used as it stands. RemoveThemes_ThemesLinesandColors
                    // uses the same name and repeats this check.
                    component_Removed = "windows-t..les-personalization";
                    Manifests_Cleanup();
                }
                Remove_Process.Close();
            }
            catch (Exception)
            {
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Mirrors RemoveThemes_ThemesFlowers for theme1.theme. Whichever of the two methods runs
        /// second is the one that finds both files gone and removes the shared manifest.
        /// </summary>
        private void RemoveThemes_ThemesLinesandColors()
        {
            try
            {
                // First pass: targets the copy at Windows\Resources\Themes\theme1.theme.
                component_Removed = "theme1.theme";
                folder_Removed = "Windows\\Resources\\Themes\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "theme1.theme";
                folder_Removed = "Windows\\WinSxS";
                Files_Cleanup_Recursive();

                // This is the same both-absent test as in the Flowers method. It checks the files
                // under WR8_MountFolder at the moment it runs, so a theme2.theme deleted earlier
                // in the same run counts as absent.
                if (!File.Exists("" + WR8_MountFolder + "\\Windows\\Resources\\Themes\\theme1.theme") && !File.Exists("" + WR8_MountFolder + "\\Windows\\Resources\\Themes\\theme2.theme"))
                {
                    component_Removed = "windows-t..les-personalization";
                    Manifests_Cleanup();
                }
            }
            catch (Exception)
            {
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes the theme2 wallpaper manifest, its FileMaps entry and the
        /// Windows\Web\Wallpaper\Theme2 folder.
        /// </summary>
        private void RemoveThemes_WallpapersFlowers()
        {
            try
            {
                // Manifest step: only component_Removed is set, so folder_Removed keeps whatever
                // value it held before this method ran.
                component_Removed = "windows-shell-wallpaper-theme2";
                Manifests_Cleanup();

                // The FileMaps entry name (wallpaper_theme2) differs from the manifest name above
                // (windows-shell-wallpaper-theme2), so each step needs its own assignment.
                component_Removed = "wallpaper_theme2";
                folder_Removed = "Windows\\WinSxS\\FileMaps";
                Files_Cleanup();

                // The capitalised name goes straight into the path, which becomes
                // Windows\Web\Wallpaper\Theme2.
                component_Removed = "Theme2";
                folder_Removed = "Windows\\Web\\Wallpaper\\" + component_Removed + "";
                Folders_Cleanup();
            }
            catch (Exception)
            {
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Runs the same three steps as RemoveThemes_WallpapersFlowers, using theme1 names. Unlike
        /// the theme-file methods, the two wallpaper methods share no manifest and need no
        /// existence check.
        /// </summary>
        private void RemoveThemes_WallpapersLinesandColors()
        {
            try
            {
                // Manifest step: folder_Removed is not assigned and keeps its previous value.
                component_Removed = "windows-shell-wallpaper-theme1";
                Manifests_Cleanup();

                // FileMaps entry for the theme1 wallpaper; folder_Removed is set here because the
                // manifest step above did not set it.
                component_Removed = "wallpaper_theme1";
                folder_Removed = "Windows\\WinSxS\\FileMaps";
                Files_Cleanup();

                // The folder path resolves to Windows\Web\Wallpaper\Theme1.
                component_Removed = "Theme1";
                folder_Removed = "Windows\\Web\\Wallpaper\\" + component_Removed + "";
                Folders_Cleanup();
            }
            catch (Exception)
            {
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Runs the one tweak whose display label matches the current XML node. The field i must
        /// already point at that node in Xml_Temp_BelraTro_List. Every test runs because there
        /// is no else, but the labels are all distinct, so at most one tweak fires per call. A
        /// label that matches nothing does nothing.
        /// </summary>
        private void Element_RemoveTweaks()
        {
            // Each test reads Attributes.Item(1) again, which is the second attribute of node i by
            // zero-based index, and compares its InnerText with ==. That is an exact,
            // case-sensitive match. i must not change while this method runs, or later tests would
            // read a different node.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Context Menu - Add Take Ownership (with Pause)")
            {
                this.Tweaks_ContextMenu_AddTakeOwnership();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Context Menu - Include in Library (Hide)")
            {
                this.Tweaks_ContextMenu_IncludeinLibraryHide();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Context Menu - Remove Print link for .ini files")
            {
                this.Tweaks_ContextMenu_RemovePrintlinkforinifiles();
            }
            // The labels share a category prefix such as "Desktop - " or "Explorer - ". The whole
            // string, prefix included, has to match the XML text.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Desktop - Add My PC Shortcut")
            {
                this.Tweaks_Desktop_AddMyPCShortcut();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Desktop - Add User Documents Shortcut")
            {
                this.Tweaks_Desktop_AddUserDocumentsShortcut();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Desktop - Add Windows Build Number")
            {
                this.Tweaks_Desktop_AddWindowsBuildNumber();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Desktop - Hide Charms Bar")
            {
                this.Tweaks_Desktop_HideCharmsBar();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Desktop - Hide Icons")
            {
                this.Tweaks_Desktop_HideIcons();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Desktop - Hide Popup Help Tips")
            {
                this.Tweaks_Desktop_HidePopupHelpTips();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Desktop - Hide Switcher Bar")
            {
                this.Tweaks_Desktop_HideSwitcherBar();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Desktop - Remove Recycle Bin Icon")
            {
                this.Tweaks_Desktop_RemoveRecycleBinIcon();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Desktop - Save User Customized Settings")
            {
                this.Tweaks_Desktop_SaveUserCustomizedSettings();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Explorer - Automatically Expand to Current Folder")
            {
                this.Tweaks_Explorer_AutomaticallyExpandtoCurrentFolder();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Explorer - Command Bar - Remove Burn")
            {
                this.Tweaks_Explorer_CommandBar_RemoveBurn();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Explorer - Command Bar - Remove Include in Library")
            {
                this.Tweaks_Explorer_CommandBar_RemoveIncludeinLibrary();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Explorer - Command Bar - Remove Library Pane")
            {
                this.Tweaks_Explorer_CommandBar_RemoveLibraryPane();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Explorer - Disable Files and Folders Descriptions")
            {
                this.Tweaks_Explorer_DisableFilesandFoldersDescriptions();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Explorer - Disable Thumbnails")
            {
                this.Tweaks_Explorer_DisableThumbnails();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Explorer - Disable Thumbnails Cache")
            {
                this.Tweaks_Explorer_DisableThumbnailsCache();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Explorer - Disable Thumbnails File Icons")
            {
                this.Tweaks_Explorer_DisableThumbnailsFileIcon();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Explorer - Disable Recently Opened Programs List")
            {
                this.Tweaks_Explorer_DisableRecentlyOpenedProgramsList();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Explorer - Disable User Tracking")
            {
                this.Tweaks_Explorer_DisableUserTracking();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Explorer - Enable Confirmation Dialog to Apply to all Current Items")
            {
                this.Tweaks_Explorer_EnableConfirmationDialogtoApplytoallCurrentItems();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Explorer - Enable File Transfer Dialog with more Details")
            {
                this.Tweaks_Explorer_EnableFileTransferDialogwithmoreDetails();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Explorer - Hidden Files and Folders (Show)")
            {
                this.Tweaks_Explorer_ShowHiddenFilesandFolders();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Explorer - Hidden System Files (Hide)")
            {
                this.Tweaks_Explorer_ShowHiddenSystemFiles();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Explorer - Open File Security Warning Removal")
            {
                this.Tweaks_Explorer_OpenFileSecurityWaringRemoval();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Explorer - Preview Pane (Show)")
            {
                this.Tweaks_Explorer_PreviewPaneShow();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Explorer - PowerShell instead of Command Prompt")
            {
                this.Tweaks_Explorer_PowerShellInsteadOfCommandPrompt();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Explorer - Recent Document History (Delete on Exit)")
            {
                this.Tweaks_Explorer_RecentlyOpenedDocumentsHistory_DeleteonExit();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Explorer - Recent Document History (Do Not Save)")
            {
                this.Tweaks_Explorer_RecentlyOpenedDocumentsHistory_DoNotSave();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Explorer - Remove Favorites from Navigation Pane")
            {
                this.Tweaks_Explorer_RemoveFavoritesfromNavigationPane();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Explorer - Remove Homegroup from Navigation Pane")
            {
                this.Tweaks_Explorer_RemoveHomegroupfromNavigationPane();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Explorer - Remove Libraries from Navigation Pane")
            {
                this.Tweaks_Explorer_RemoveLibrariesfromNavigationPane();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Explorer - Remove Network from Navigation Pane")
            {
                this.Tweaks_Explorer_RemoveNetworkfromNavigationPane();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Explorer - Remove Pin to Start Screen")
            {
                this.Tweaks_Explorer_RemovePintoStartScreen();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Explorer - Remove Shortcut Arrow")
            {
                this.Tweaks_Explorer_RemoveShortcutArrow();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Explorer - Remove Shortcut Suffix")
            {
                this.Tweaks_Explorer_RemoveShortcutSuffix();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Explorer - Run in a Separate Process")
            {
                this.Tweaks_Explorer_RuninaSeparateProcess();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Explorer - Show Drive Letters Before Drive Names")
            {
                this.Tweaks_Explorer_ShowDriveLettersBeforeDriveNames();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Explorer - Show File Extension")
            {
                this.Tweaks_Explorer_ShowFileExtension();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Explorer - Show Folder Merge Conflicts")
            {
                this.Tweaks_Explorer_ShowFolderMergeConflicts();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Explorer - Show Full Path in Explorer Title Bar")
            {
                this.Tweaks_Explorer_ShowFullPathinExplorerTitleBar();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Internet Explorer - Do not Save Encrypted Pages to Disk")
            {
                this.Tweaks_InternetExplorer_DonotSaveEncryptPagestoDisk();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Internet Explorer - Turn Off Location Sharing")
            {
                this.Tweaks_InternetExplorer_TurnOffLocationSharing();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Logon - Enable Secure Logon")
            {
                this.Tweaks_Logon_EnableSecureLogon();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Logon - Disable first Sign-In animation")
            {
                this.Tweaks_Logon_DisablefirstSignInanimation();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Logon - Disable Lock Screen")
            {
                this.Tweaks_Logon_DisableLockScreen();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Logon - Disable Shutdown Power Menu Icon")
            {
                this.Tweaks_Logon_DisableShutdownPowerMenuIcon();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Modern UI - Enable Apps to Work with UAC Disable")
            {
                this.Tweaks_ModernUI_EnableAppstoWorkwithUACDisable();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Modern UI - Hide Apps on the Desktop Taskbar")
            {
                this.Tweaks_ModernUI_HideAppsontheDesktopTaskbar();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Modern UI - Hide Power Button on Start Screen")
            {
                this.Tweaks_ModernUI_HidePowerButtonOnStartScreen();
            }
            // This label calls a Tweaks_System_ method even though its prefix is Modern UI. Only
            // the label text decides which method runs, not the method's name.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Modern UI - Show Apps View on Start Screen")
            {
                this.Tweaks_System_ShowAppsViewonStartScreen();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Mouse - Set Pointer to Default Button")
            {
                this.Tweaks_Mouse_SetPointertoDefaultButton();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Open and Save Dialog - Remove User Folders Link")
            {
                this.Tweaks_OpenandSaveDialog_RemoveUserFoldersLink();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Power - Disable USB Power Saving")
            {
                this.Tweaks_Power_DisableUSBPowerSaving();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Recycle Bin - Enable Confirmation Dialog")
            {
                this.Tweaks_RecycleBinEnableConfirmationDialog();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Sound - Disable all Sounds")
            {
                this.Tweaks_Sound_DisableallSounds();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Sound - Disable Startup Sounds")
            {
                this.Tweaks_Sound_DisableStartupSounds();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Sound - Disable Auto System Sounds Leveling")
            {
                this.Tweaks_Sound_DisableAutoSystemSoundsLeveling();
            }
            // The System tests follow. Several of them, such as the CTRL+ALT+DEL group, differ
            // only in their last words, so each of those labels has to match in full.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "System - Boot directly to Desktop")
            {
                this.Tweaks_System_BootdirectlytoDesktop();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "System - CTRL+ALT+DEL Screen - Hide Change Password")
            {
                this.Tweaks_System_CTRLALTDELScreen_HideChangePassword();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "System - CTRL+ALT+DEL Screen - Hide Lock Computer")
            {
                this.Tweaks_System_CTRLALTDELScreen_HideLockComputer();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "System - CTRL+ALT+DEL Screen - Hide Logoff")
            {
                this.Tweaks_System_CTRLALTDELScreen_HideLogoff();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "System - CTRL+ALT+DEL Screen - Hide Shutdown Icon")
            {
                this.Tweaks_System_CTRLALTDELScreen_HideShutdownIcon();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "System - CTRL+ALT+DEL Screen - Hide Switch User")
            {
                this.Tweaks_System_CTRLALTDELScreen_HideSwitchUser();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "System - CTRL+ALT+DEL Screen - Hide Task Manager")
            {
                this.Tweaks_System_CTRLALTDELScreen_HideTaskManager();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "System - Disable Automatic Defragmentation")
            {
                this.Tweaks_System_DisableAutomaticDefragmentation();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "System - Disable Hibernation")
            {
                this.Tweaks_System_Disable_Hibernation();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "System - Disable Hybrid Boot")
            {
                this.Tweaks_System_DisableHybridBoot();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "System - Disable Metro Boot")
            {
                this.Tweaks_System_DisableMetroBoot();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "System - Disable NTFS Short File Names Creation")
            {
                this.Tweaks_System_DisableNTFSShortFileNamesCreation();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "System - Disable Paging Executive")
            {
                this.Tweaks_System_DisablePagingExecutive();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "System - Disable Paging File")
            {
                this.Tweaks_System_DisablePagingFile();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "System - Disable Ready Boot")
            {
                this.Tweaks_System_DisableReadyBoot();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "System - Disable Superfetch, Prefetcher and Boot Trace")
            {
                this.Tweaks_System_DisableSuperfetchPrefetcherandBootTrace();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "System - Disable System Failure")
            {
                this.Tweaks_System_DisableSystemFailure();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "System - Disable User Account Control (UAC)")
            {
                this.Tweaks_System_DisableUAC();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "System - Disable Windows Resource Protection")
            {
                this.Tweaks_System_DisableWindowsResourceProtection();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "System - Enable Large System Cache")
            {
                this.Tweaks_System_EnableLargeSystemCache();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "System - Improve Disk Check Timeout (5 sec)")
            {
                this.Tweaks_System_ImproveDiskCheckTimeout();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "System - Improve Shutdown Speed")
            {
                this.Tweaks_System_ImproveShutdownSpeed();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "System – Improve Windows Shell Response")
            {
                this.Tweaks_System_ImproveWindowsShellResponse();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "System - Reduce Launch Delay For Desktop Startup Apps")
            {
                this.Tweaks_System_ReduceLaunchDelayForDesktopStartupApps();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Taskbar - Disable Notifications")
            {
                this.Tweaks_Taskbar_DisableNotifications();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Taskbar - Disable Promotion of Notification Icons")
            {
                this.Tweaks_Taskbar_DisableAutomaticPromotionofNotificationIcons();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Taskbar - Disable Taskbar Grouping")
            {
                this.Tweaks_Taskbar_DisableTaskbarGrouping();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Taskbar - Show all Icons")
            {
                this.Tweaks_Taskbar_ShowallIcons();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Taskbar - Remove Language Bar")
            {
                this.Tweaks_Taskbar_RemoveLanguageBar();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Taskbar - Unlock")
            {
                this.Tweaks_Taskbar_Unlock();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Taskbar - Use Small Icons")
            {
                this.Tweaks_Taskbar_UseSmallIcons();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Terminal - Always Launched with Administrator Rights")
            {
                // Last test. To add a tweak, append another test with its exact XML label; the
                // order of the tests does not change the result as long as every label stays
                // distinct.
                this.Tweaks_Terminal_AlwaysLaunchedwithAdministratorRights();
            }
        }
        #endregion Private Methods

    }
}
