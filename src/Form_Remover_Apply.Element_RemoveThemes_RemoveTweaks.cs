/*
 * Removes selected components and tweaks from a mounted Windows image, one list entry at a time.
 * Element_RemoveThemes and Element_RemoveTweaks read the label in the second attribute of node i
 * of Xml_Temp_BelraTro_List and call the handler whose label matches exactly.
 * RemoveThemes_WallpapersLinesandColors is one such handler. It drives the shared Remove_Process
 * through five command lines in order, and each one takes ownership and full access with
 * SetACL.exe from Folder_Apps before deleting matching folders, files or registry keys. Handlers
 * share component_Removed and folder_Removed, which each pass overwrites before building its
 * arguments, and i must be set before a dispatcher is called.
 */
namespace BelraTro
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Strips the wallpaper theme in five sequential passes: component folders under winsxs,
        /// their manifests, their SideBySide Winners registry keys, their file maps, and the
        /// wallpaper folder itself. The first three passes share one search term and the last two
        /// switch to others, so each pass depends on component_Removed and folder_Removed being set
        /// just before its arguments are built.
        /// </summary>
        private void RemoveThemes_WallpapersLinesandColors()
        {
            Exception e;
            e = null;

            // An exception while building arguments or starting a process jumps to the catch,
            // which skips the remaining passes and the Close call; progress is still reported
            // afterwards.
            try
            {
                //rd
                this.component_Removed = "windows-shell-wallpaper-theme1";
                // The path is relative to WR8_MountFolder, and the command joins the two with one
                // backslash, so folder_Removed carries no leading backslash; with a mount folder
                // of C:\Mount the search root becomes C:\Mount\Windows\winsxs.
                this.folder_Removed = "Windows\\winsxs";

                // FOR /F runs the quoted command and feeds each output line to %X, and tokens=*
                // with empty delims keeps a whole path even when it has spaces. DIR /A:D /B /S
                // lists every directory below the root as a full path, and findstr /C: keeps lines
                // that contain the component name literally anywhere in the path; the caret
                // escapes the pipe so it runs inside the FOR command instead of splitting the
                // outer line. For each hit SetACL.exe sets the owner and grants full access
                // recursively to the given SID, then RD /S /Q deletes the tree.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" ^| findstr /C:\"", this.component_Removed, "\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"" });

                // Start launches a new run with the current StartInfo, and WaitForExit blocks
                // until it ends, so the passes run one after another and each sees what the one
                // before removed.
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                //del
                this.folder_Removed = "Windows\\winsxs\\Manifests";

                // WHERE /r searches the folder recursively for files whose names contain the term
                // and prints their full paths. Unlike the folder pass, owner and access are set by
                // two separate SetACL.exe calls before DEL; /F removes read-only files, /Q
                // suppresses prompts, and /A:A limits deletion to files that have the archive
                // attribute set.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });

                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                //reg
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                // REG QUERY /S /K /F with a wildcard on both sides searches key names only,
                // recursively, and prints each matching key's full path; each path gets its owner
                // and full access set with -ot reg before REG DELETE /F removes it without a
                // prompt.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", this.folder_Removed, "\" /S /K /F \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F" });

                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                //del
                this.component_Removed = "wallpaper_theme1";
                // wallpaper_theme1 is not a substring of windows-shell-wallpaper-theme1, because
                // one uses an underscore and the other hyphens, so the file-map pass needs its own
                // term.
                this.folder_Removed = "Windows\\winsxs\\FileMaps";

                // This is the same WHERE, SetACL.exe and DEL sequence as the manifest pass, now on
                // FileMaps; WHERE compares file names only, not the folders above them.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" \"*", this.component_Removed, "*\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"" });

                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                // findstr without /I compares case-sensitively, so Theme1 matches only paths with
                // that exact capitalisation.
                this.component_Removed = "Theme1";
                this.folder_Removed = "Windows\\Web\\Wallpaper";

                // This reuses the directory-pass command on Windows\Web\Wallpaper. DIR lists a
                // matched folder and also its subfolders, whose paths contain the term too, so
                // those subfolders come up again after their parent is already gone.
                this.Remove_Process.StartInfo.Arguments = string.Concat(new string[] { "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", this.WR8_MountFolder, "\\", this.folder_Removed, "\" ^| findstr /C:\"", this.component_Removed, "\"') DO ", this.Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"" });

                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();

                // Close releases the resources tied to Remove_Process only after the last pass; it
                // is not reached when an exception ends the passes early.
                this.Remove_Process.Close();
            }
            catch (Exception exception1)
            {
                e = exception1;
                string e_Message;
                e_Message = string.Concat(string.Concat("", e.Message), "");
                // RemoverApply_Error takes no arguments, so it receives nothing about which pass
                // failed or why.
                this.RemoverApply_Error();
            }

            // This runs whether or not a pass failed and reports totalCompo, which this method
            // leaves unchanged, as the progress value.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Chooses a theme handler by the text of attribute index 1, the second attribute, of node
        /// i. Matching uses ==, so it is exact and case-sensitive. Each if is evaluated on its own
        /// rather than as else-if, so the node is read again for every label; the labels are all
        /// different. A label that matches none does nothing, and this method reports no progress
        /// in that case.
        /// </summary>
        private void Element_RemoveThemes()
        {
            // The cursor labels use an en dash (–) between the words, not a hyphen, so XML text
            // written with a hyphen here matches none of them.
            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Cursors – Black")
            {
                this.RemoveThemes_CursorsBlack();
            }
            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Cursors – Black (L)")
            {
                this.RemoveThemes_CursorsBlackL();
            }
            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Cursors – Black (XL)")
            {
                this.RemoveThemes_CursorsBlackXL();
            }
            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Cursors – Inverted")
            {
                this.RemoveThemes_CursorsInverted();
            }
            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Cursors – Inverted (L)")
            {
                this.RemoveThemes_CursorsInvertedL();
            }
            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Cursors – Inverted (XL)")
            {
                this.RemoveThemes_CursorsInvertedXL();
            }
            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Cursors – Magnified")
            {
                this.RemoveThemes_CursorsMagnified();
            }
            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Cursors – Standard (L)")
            {
                this.RemoveThemes_CursorsStandardL();
            }
            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Cursors – Standard (XL)")
            {
                this.RemoveThemes_CursorsStandardXL();
            }
            // The Icons, Lockscreen and Screensavers labels use a plain hyphen, unlike the cursor,
            // theme and wallpaper labels around them.
            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Icons - More Icons")
            {
                this.RemoveThemes_IconsMoreIcons();
            }
            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Lockscreen - Pictures")
            {
                this.RemoveThemes_LockscreenPictures();
            }
            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Screensavers - Blank")
            {
                this.RemoveThemes_ScreensaversBlank();
            }
            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Screensavers - Bubbles")
            {
                this.RemoveThemes_ScreensaversBubbles();
            }
            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Screensavers - Mystify")
            {
                this.RemoveThemes_ScreensaversMystify();
            }
            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Screensavers - Photo")
            {
                this.RemoveThemes_ScreensaversPhoto();
            }
            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Screensavers - Ribbons")
            {
                this.RemoveThemes_ScreensaversRibbons();
            }
            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Screensavers - Text 3D")
            {
                this.RemoveThemes_ScreensaversText3D();
            }
            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Sounds")
            {
                this.RemoveThemes_Sounds();
            }
            // The Themes and Wallpapers labels go back to the en dash.
            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Themes – Ease of Access")
            {
                this.RemoveThemes_ThemesEaseofAccess();
            }
            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Themes – Flowers")
            {
                this.RemoveThemes_ThemesFlowers();
            }
            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Themes – Lines and Colors")
            {
                this.RemoveThemes_ThemesLinesandColors();
            }
            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Wallpapers – Flowers")
            {
                this.RemoveThemes_WallpapersFlowers();
            }
            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Wallpapers – Lines and Colors")
            {
                // The handler called here reports progress itself when its passes finish or fail.
                this.RemoveThemes_WallpapersLinesandColors();
            }
        }

        /// <summary>
        /// Matches labels against tweak entries the same way Element_RemoveThemes does, calling the
        /// Tweaks_ methods; node i must have at least two attributes for Item(1) to yield one
        /// before any comparison.
        /// </summary>
        private void Element_RemoveTweaks()
        {

            // Handler names do not always repeat their label word for word, so look up the label
            // string, not the method name, when adding or renaming an entry.
            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Context Menu - Add Take Ownership (with Pause)")
            {
                this.Tweaks_ContextMenu_AddTakeOwnership();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Desktop - Add My PC Shortcut")
            {
                this.Tweaks_Desktop_AddMyPCShortcut();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Desktop - Add User Documents Shortcut")
            {
                this.Tweaks_Desktop_AddUserDocumentsShortcut();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Desktop - Add Windows Build Number")
            {
                this.Tweaks_Desktop_AddWindowsBuildNumber();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Desktop - Hide Charms Bar")
            {
                this.Tweaks_Desktop_HideCharmsBar();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Desktop - Hide Icons")
            {
                this.Tweaks_Desktop_HideIcons();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Desktop - Hide Popup Help Tips")
            {
                this.Tweaks_Desktop_HidePopupHelpTips();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Desktop - Hide Switcher Bar")
            {
                this.Tweaks_Desktop_HideSwitcherBar();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Desktop - Remove Recycle Bin Icon")
            {
                this.Tweaks_Desktop_RemoveRecycleBinIcon();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Desktop - Save User Customized Settings")
            {
                this.Tweaks_Desktop_SaveUserCustomizedSettings();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Explorer - Disable Files and Folders Descriptions")
            {
                this.Tweaks_Explorer_DisableFilesandFoldersDescriptions();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Explorer - Disable Thumbnails")
            {
                this.Tweaks_Explorer_DisableThumbnails();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Explorer - Disable Thumbnails Cache")
            {
                this.Tweaks_Explorer_DisableThumbnailsCache();
            }
            

            // The label says File Icons while the handler name ends in FileIcon; only the label
            // takes part in the match.
            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Explorer - Disable Thumbnails File Icons")
            {
                this.Tweaks_Explorer_DisableThumbnailsFileIcon();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Explorer - Disable Recently Opened Programs List")
            {
                this.Tweaks_Explorer_DisableRecentlyOpenedProgramsList();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Explorer - Disable User Tracking")
            {
                this.Tweaks_Explorer_DisableUserTracking();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Explorer - Enable Confirmation Dialog to Apply to all Current Items")
            {
                this.Tweaks_Explorer_EnableConfirmationDialogtoApplytoallCurrentItems();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Explorer - Enable File Transfer Dialog with more Details")
            {
                this.Tweaks_Explorer_EnableFileTransferDialogwithmoreDetails();
            }
            

            // The label Enable Preview Pane maps to Tweaks_Explorer_PreviewPaneShow.
            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Explorer - Enable Preview Pane")
            {
                this.Tweaks_Explorer_PreviewPaneShow();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Explorer - PowerShell instead of Command Prompt")
            {
                this.Tweaks_Explorer_PowerShellInsteadOfCommandPrompt();
            }
            

            // The two Recent Document History labels differ only in their bracketed suffix; each
            // is a separate exact match with its own handler.
            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Explorer - Recent Document History (Delete on Exit)")
            {
                this.Tweaks_Explorer_RecentlyOpenedDocumentsHistory_DeleteonExit();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Explorer - Recent Document History (Do Not Save)")
            {
                this.Tweaks_Explorer_RecentlyOpenedDocumentsHistory_DoNotSave();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Explorer - Remove Favorites from Navigation Pane")
            {
                this.Tweaks_Explorer_RemoveFavoritesfromNavigationPane();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Explorer - Remove Homegroup from Navigation Pane")
            {
                this.Tweaks_Explorer_RemoveHomegroupfromNavigationPane();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Explorer - Remove Libraries from Navigation Pane")
            {
                this.Tweaks_Explorer_RemoveLibrariesfromNavigationPane();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Explorer - Remove Network from Navigation Pane")
            {
                this.Tweaks_Explorer_RemoveNetworkfromNavigationPane();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Explorer - Remove Pin to Start Screen")
            {
                this.Tweaks_Explorer_RemovePintoStartScreen();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Explorer - Remove Shortcut Arrow")
            {
                this.Tweaks_Explorer_RemoveShortcutArrow();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Explorer - Run in a Separate Process")
            {
                this.Tweaks_Explorer_RuninaSeparateProcess();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Explorer - Show File Extension")
            {
                this.Tweaks_Explorer_ShowFileExtension();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Explorer - Show Folder Merge Conflicts")
            {
                this.Tweaks_Explorer_ShowFolderMergeConflicts();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Explorer - Show Hidden Files and Folders")
            {
                this.Tweaks_Explorer_ShowHiddenFilesandFolders();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Explorer - Show Hidden System Files")
            {
                this.Tweaks_Explorer_ShowHiddenSystemFiles();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Internet Explorer - Do not Save Encrypt Pages to Disk")
            {
                this.Tweaks_InternetExplorer_DonotSaveEncryptPagestoDisk();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Internet Explorer - Turn Off Location Sharing")
            {
                this.Tweaks_InternetExplorer_TurnOffLocationSharing();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Logon - Enable Secure Logon")
            {
                this.Tweaks_Logon_EnableSecureLogon();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Logon - Disable first Sign-In animation")
            {
                this.Tweaks_Logon_DisablefirstSignInanimation();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Logon - Disable Lock Screen")
            {
                this.Tweaks_Logon_DisableLockScreen();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Logon - Disable Shutdown Power Menu Icon")
            {
                this.Tweaks_Logon_DisableShutdownPowerMenuIcon();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Modern UI - Enable Apps to Work with UAC Disable")
            {
                this.Tweaks_ModernUI_EnableAppstoWorkwithUACDisable();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Open and Save Dialog - Remove User Folders Link")
            {
                this.Tweaks_OpenandSaveDialog_RemoveUserFoldersLink();
            }
            
            
            // This handler name has no section segment between Tweaks and the action, unlike its
            // neighbours.
            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Recycle Bin - Enable Confirmation Dialog")
            {
                this.Tweaks_RecycleBinEnableConfirmationDialog();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Sound - Disable all Sounds")
            {
                this.Tweaks_Sound_DisableallSounds();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Sound - Disable Startup Sounds")
            {
                this.Tweaks_Sound_DisableStartupSounds();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Sound - Disable Auto System Sounds Leveling")
            {
                this.Tweaks_Sound_DisableAutoSystemSoundsLeveling();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "System - Boot directly to Desktop")
            {
                this.Tweaks_System_BootdirectlytoDesktop();
            }
            

            // The six CTRL+ALT+DEL labels share one prefix and differ only after the last hyphen;
            // each is a separate exact match.
            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "System - CTRL+ALT+DEL Screen - Hide Change Password")
            {
                this.Tweaks_System_CTRLALTDELScreen_HideChangePassword();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "System - CTRL+ALT+DEL Screen - Hide Lock Computer")
            {
                this.Tweaks_System_CTRLALTDELScreen_HideLockComputer();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "System - CTRL+ALT+DEL Screen - Hide Logoff")
            {
                this.Tweaks_System_CTRLALTDELScreen_HideLogoff();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "System - CTRL+ALT+DEL Screen - Hide Shutdown Icon")
            {
                this.Tweaks_System_CTRLALTDELScreen_HideShutdownIcon();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "System - CTRL+ALT+DEL Screen - Hide Switch User")
            {
                this.Tweaks_System_CTRLALTDELScreen_HideSwitchUser();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "System - CTRL+ALT+DEL Screen - Hide Task Manager")
            {
                this.Tweaks_System_CTRLALTDELScreen_HideTaskManager();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "System - Disable Hibernation")
            {
                this.Tweaks_System_Disable_Hibernation();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "System - Disable Hybrid Boot")
            {
                this.Tweaks_System_DisableHybridBoot();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "System - Disable Metro Boot")
            {
                this.Tweaks_System_DisableMetroBoot();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "System - Disable NTFS Short File Names Creation")
            {
                this.Tweaks_System_DisableNTFSShortFileNamesCreation();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "System - Disable Paging Executive")
            {
                this.Tweaks_System_DisablePagingExecutive();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "System - Disable Paging File")
            {
                this.Tweaks_System_DisablePagingFile();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "System - Disable Ready Boot")
            {
                this.Tweaks_System_DisableReadyBoot();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "System - Disable Superfetch, Prefetcher and Boot Trace")
            {
                this.Tweaks_System_DisableSuperfetchPrefetcherandBootTrace();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "System - Disable System Failure")
            {
                this.Tweaks_System_DisableSystemFailure();
            }
            
            // The bracketed (UAC) is part of the matched text; a label without it matches nothing.
            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "System - Disable User Account Control (UAC)")
            {
                this.Tweaks_System_DisableUAC();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "System - Disable Windows Resource Protection")
            {
                this.Tweaks_System_DisableWindowsResourceProtection();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "System - Enable Large System Cache")
            {
                this.Tweaks_System_EnableLargeSystemCache();
            }
            

            // The (5 sec) exists only in the label string; this method passes no value to the
            // handler.
            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "System - Improve Disk Check Timeout (5 sec)")
            {
                this.Tweaks_System_ImproveDiskCheckTimeout();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "System - Improve Shutdown Speed")
            {
                this.Tweaks_System_ImproveShutdownSpeed();
            }
            

            // This System label uses an en dash after System, while every other System entry uses
            // a hyphen; the XML text must use the same character.
            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "System – Improve Windows Shell Response")
            {
                this.Tweaks_System_ImproveWindowsShellResponse();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "System - Reduce Launch Delay For Desktop Startup Apps")
            {
                this.Tweaks_System_ReduceLaunchDelayForDesktopStartupApps();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "System - Show Apps View on Start Screen")
            {
                this.Tweaks_System_ShowAppsViewonStartScreen();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Taskbar - Disable Notifications")
            {
                this.Tweaks_Taskbar_DisableNotifications();
            }

            // The label leaves out the word Automatic, which the handler name includes.
            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Taskbar - Disable Promotion of Notification Icons")
            {
                this.Tweaks_Taskbar_DisableAutomaticPromotionofNotificationIcons();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Taskbar - Disable Taskbar Grouping")
            {
                this.Tweaks_Taskbar_DisableTaskbarGrouping();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Taskbar - Show all Icons")
            {
                this.Tweaks_Taskbar_ShowallIcons();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Taskbar - Remove Language Bar")
            {
                this.Tweaks_Taskbar_RemoveLanguageBar();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Taskbar - Unlock")
            {
                this.Tweaks_Taskbar_Unlock();
            }
            

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Taskbar - Use Small Icons")
            {
                // This is the last check; an entry that reaches here without a match is left
                // untouched by this method.
                this.Tweaks_Taskbar_UseSmallIcons();
            }


        }
    }
}
