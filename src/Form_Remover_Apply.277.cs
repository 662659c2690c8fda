/*
 * Runs the system-level items of a removal and apply pass against a mounted image. Element_System
 * reads attribute 1 of the item at the shared index i to pick one handler, and that handler takes
 * its path or value from attribute 3 of the same item. The handlers run DISM against
 * WR8_MountFolder, write values under the WR8_Default and WR8_System registry branches, or move
 * prepared files from Folder_Apps into the mount or Folder_Extract. External commands all go
 * through the one shared Remove_Process, and each is awaited before its next use. Every handler
 * sends failures to RemoverApply_Error and then reports totalCompo through bGW_RemoverApply.
 */
using Microsoft.Win32;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Dispatches the current item Xml_Temp_BelraTro_List.Item(i) on the text of its
        /// attribute 1. Matching is exact and case-sensitive, so these strings, including the
        /// spelling "Framwork", must equal the configured names. The names are distinct, so at most
        /// one branch runs. A name that matches none runs nothing and reports no progress.
        /// </summary>
        private void Element_System()
        {
            // Each test rereads attribute 1 of the item at the shared index i, so the caller must
            // set i first. An item with fewer than two attributes makes Item(1) return null, and
            // the InnerText access then throws here, outside any handler's catch.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Integrate - Drivers")
            {
                System_IntegrateDrivers();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Integrate - Net Framwork 3.5")
            {
                System_IntegrateNetFramwork35();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Integrate - Updates")
            {
                System_IntegrateUpdates();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Folders - Contacts")
            {
                System_FoldersContacts();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Folders - Desktop")
            {
                System_FoldersDesktop();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Folders - Documents")
            {
                System_FoldersDocuments();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Folders - Downloads")
            {
                System_FoldersDownloads();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Folders - Favorites")
            {
                System_FoldersFavorites();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Folders - Links")
            {
                System_FoldersLinks();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Folders - Music")
            {
                System_FoldersMusic();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Folders - Pictures")
            {
                System_FoldersPictures();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Folders - Videos")
            {
                System_FoldersVideos();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Folders - Saved Games")
            {
                System_FoldersSavedGames();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Folders - Searches")
            {
                System_FoldersSearches();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Internet Explorer Temporary Folder")
            {
                System_FoldersIETemp();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Local Temporary Folder")
            {
                System_FoldersLocalTemp();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows Temporary Folder")
            {
                System_FoldersWindowsTemp();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "OEM Prepared Folder")
            {
                System_FoldersOEMPreparedFolder();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "OOBE Configuration")
            {
                System_FoldersOOBEConfiguration();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "WinReducer Registry Integrator")
            {
                System_FoldersWinReducerRegistryIntegrator();
            }
        }

        /// <summary>
        /// Adds drivers from the folder in attribute 3 to the mounted image with DISM, showing the
        /// console window while it runs.
        /// </summary>
        private void System_IntegrateDrivers()
        {
            Exception e = null;
            String log = null;
            try
            {
                // An empty attribute 3 skips the command, but progress is still reported below.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText != "")
                {
                    // The window is shown only for this DISM run and is hidden again afterwards,
                    // because Remove_Process is shared with the later commands.
                    Remove_Process.StartInfo.CreateNoWindow = false;
                    // Example: with WR8_MountFolder D:\Mount and attribute 3 E:\Drv, the arguments
                    // are /C DISM /Image:"D:\Mount" /Add-Driver /Driver:"E:\Drv" /Recurse.
                    // Command_Value strips any quote that would end the quoted path early, and
                    // /Recurse also takes drivers from subfolders.
                    Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "" + "\" /Add-Driver /Driver:\"" + Command_Value(Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText) + "\" /Recurse";
                    Remove_Process.Start();
                    // Waiting makes the call synchronous, so the next handler that reuses
                    // Remove_Process starts only after DISM has exited.
                    Remove_Process.WaitForExit();
                    Remove_Process.StartInfo.CreateNoWindow = true;
                    Remove_Process.Close();
                }
            }
            catch (Exception eee)
            {
                e = eee;
                log = "" + e.Message + "";
                // A failure such as Start throwing skips the remaining steps and is handed to
                // RemoverApply_Error. It is not rethrown, so the pass goes on.
                RemoverApply_Error();
            }
            // This runs after the try/catch, so the item counts toward progress whether it
            // succeeded or failed.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Enables the NetFx3 feature in the mounted image, taking its payload from the source
        /// folder in attribute 3.
        /// </summary>
        private void System_IntegrateNetFramwork35()
        {
            Exception e = null;
            String log = null;
            try
            {
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText != "")
                {
                    Remove_Process.StartInfo.CreateNoWindow = false;
                    // /LimitAccess keeps DISM from contacting Windows Update, so the feature must
                    // be installable from the given source alone.
                    Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "" + "\" /Enable-Feature /FeatureName:NetFx3 /source:\"" + Command_Value(Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText) + "\" /LimitAccess";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.StartInfo.CreateNoWindow = true;
                    Remove_Process.Close();
                }
            }
            catch (Exception eee)
            {
                e = eee;
                log = "" + e.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Adds update packages in two passes: first every package under the GA_Rollup subfolder of
        /// attribute 3, then every package under its Updates subfolder. Both passes use a fresh
        /// scratch folder under Folder_Apps.
        /// </summary>
        private void System_IntegrateUpdates()
        {
            int h;
            Exception e = null;
            String log = null;
            try
            {
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText != "")
                {
                    // The scratch folder is always left empty before DISM runs. A leftover folder
                    // is deleted with its contents and then recreated.
                    if (Directory.Exists(Folder_Apps + "\\Scratch") == false)
                    {
                        Directory.CreateDirectory(Folder_Apps + "\\Scratch");
                    }
                    else
                    {
                        Directory.Delete(Folder_Apps + "\\Scratch", true);
                        Directory.CreateDirectory(Folder_Apps + "\\Scratch");
                    }
                    Remove_Process.StartInfo.CreateNoWindow = false;
                    // Counts the files in GA_Rollup and all its subfolders. If GA_Rollup is
                    // missing, GetFiles throws, the Updates pass is skipped, and the catch runs.
                    h = Directory.GetFiles(Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\\GA_Rollup", "*.*", System.IO.SearchOption.AllDirectories).Length;
                    if (h > 0)
                    {
                        // Example: with attribute 3 E:\Upd, the package path is "E:\Upd\GA_Rollup"
                        // and the scratch directory is "<Folder_Apps>\Scratch". DISM runs only
                        // when the count above is greater than zero.
                        Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "" + "\" /Add-Package /PackagePath:\"" + Command_Value(Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText) + "" + "\\GA_Rollup\" /ScratchDir:\"" + Folder_Apps + "" + "\\Scratch\" /IgnoreCheck";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                    }
                    h = 0;
                    // The Updates pass runs after the rollup, so its packages are added to an
                    // image that already has the rollup. An empty Updates tree skips DISM, and a
                    // missing one throws into the catch.
                    h = Directory.GetFiles(Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\\Updates", "*.*", System.IO.SearchOption.AllDirectories).Length;
                    if (h > 0)
                    {
                        Remove_Process.StartInfo.Arguments = "/C DISM /Image:\"" + WR8_MountFolder + "" + "\" /Add-Package /PackagePath:\"" + Command_Value(Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText) + "" + "\\Updates\" /ScratchDir:\"" + Folder_Apps + "" + "\\Scratch\" /IgnoreCheck";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                    }
                    Remove_Process.StartInfo.CreateNoWindow = true;
                    // The scratch folder is removed once both passes have finished. If an
                    // exception happens earlier, the folder stays until the next run recreates it.
                    if (Directory.Exists(Folder_Apps + "\\Scratch") == true)
                    {
                        Directory.Delete(Folder_Apps + "\\Scratch", true);
                    }
                    Remove_Process.Close();
                }
            }
            catch (Exception eee)
            {
                e = eee;
                log = "" + e.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Redirects a user folder in the default profile branch. The value named by the GUID below
        /// gets the text of attribute 3 in both the Shell Folders and User Shell Folders keys. The
        /// Desktop through Searches handlers that follow use the same pattern and differ only in
        /// the value name.
        /// </summary>
        private void System_FoldersContacts()
        {
            Exception e = null;
            String log = null;
            try
            {
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText != "")
                {
                    // Reg_WindowsMount runs before any write under WR8_Default. Each folder
                    // handler calls it again rather than relying on an earlier item.
                    Reg_WindowsMount();
                    // Registry.SetValue creates the key if it is absent. The text is written as it
                    // stands, without Command_Value, because no command line is built here.
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", "{56784854-C6CB-462B-8169-88E350ACB882}", "" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "", RegistryValueKind.String);
                    // ExpandString keeps a path such as %USERPROFILE%\Contacts literal in the User
                    // Shell Folders key, so the variable is expanded only when the value is read.
                    // The Shell Folders copy above is a plain string.
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\User Shell Folders", "{56784854-C6CB-462B-8169-88E350ACB882}", "" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "", RegistryValueKind.ExpandString);
                }
                Remove_Process.Close();
            }
            catch (Exception eee)
            {
                e = eee;
                log = "" + e.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Same pattern as System_FoldersContacts, with the value named Desktop.
        /// </summary>
        private void System_FoldersDesktop()
        {
            Exception e = null;
            String log = null;
            try
            {
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText != "")
                {
                    Reg_WindowsMount();
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", "Desktop", "" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "", RegistryValueKind.String);
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\User Shell Folders", "Desktop", "" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "", RegistryValueKind.ExpandString);
                }
                Remove_Process.Close();
            }
            catch (Exception eee)
            {
                e = eee;
                log = "" + e.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Same pattern as System_FoldersContacts, with the value named Personal.
        /// </summary>
        private void System_FoldersDocuments()
        {
            Exception e = null;
            String log = null;
            try
            {
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText != "")
                {
                    Reg_WindowsMount();
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", "Personal", "" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "", RegistryValueKind.String);
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\User Shell Folders", "Personal", "" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "", RegistryValueKind.ExpandString);
                }
                Remove_Process.Close();
            }
            catch (Exception eee)
            {
                e = eee;
                log = "" + e.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Same pattern as System_FoldersContacts, with the value named by the GUID below.
        /// </summary>
        private void System_FoldersDownloads()
        {
            Exception e = null;
            String log = null;
            try
            {
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText != "")
                {
                    Reg_WindowsMount();
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", "{374DE290-123F-4565-9164-39C4925E467B}", "" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "", RegistryValueKind.String);
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\User Shell Folders", "{374DE290-123F-4565-9164-39C4925E467B}", "" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "", RegistryValueKind.ExpandString);
                }
                Remove_Process.Close();
            }
            catch (Exception eee)
            {
                e = eee;
                log = "" + e.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Same pattern as System_FoldersContacts, with the value named Favorites.
        /// </summary>
        private void System_FoldersFavorites()
        {
            Exception e = null;
            String log = null;
            try
            {
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText != "")
                {
                    Reg_WindowsMount();
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", "Favorites", "" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "", RegistryValueKind.String);
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\User Shell Folders", "Favorites", "" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "", RegistryValueKind.ExpandString);
                }
                Remove_Process.Close();
            }
            catch (Exception eee)
            {
                e = eee;
                log = "" + e.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Same pattern as System_FoldersContacts, with the value named by the GUID below.
        /// </summary>
        private void System_FoldersLinks()
        {
            Exception e = null;
            String log = null;
            try
            {
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText != "")
                {
                    Reg_WindowsMount();
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", "{BFB9D5E0-C6A9-404C-B2B2-AE6DB6AF4968}", "" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "", RegistryValueKind.String);
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\User Shell Folders", "{BFB9D5E0-C6A9-404C-B2B2-AE6DB6AF4968}", "" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "", RegistryValueKind.ExpandString);
                }
                Remove_Process.Close();
            }
            catch (Exception eee)
            {
                e = eee;
                log = "" + e.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Same pattern as System_FoldersContacts, with the value named My Music.
        /// </summary>
        private void System_FoldersMusic()
        {
            Exception e = null;
            String log = null;
            try
            {
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText != "")
                {
                    Reg_WindowsMount();
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", "My Music", "" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "", RegistryValueKind.String);
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\User Shell Folders", "My Music", "" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "", RegistryValueKind.ExpandString);
                }
                Remove_Process.Close();
            }
            catch (Exception eee)
            {
                e = eee;
                log = "" + e.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Same pattern as System_FoldersContacts, with the value named My Pictures.
        /// </summary>
        private void System_FoldersPictures()
        {
            Exception e = null;
            String log = null;
            try
            {
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText != "")
                {
                    Reg_WindowsMount();
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", "My Pictures", "" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "", RegistryValueKind.String);
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\User Shell Folders", "My Pictures", "" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "", RegistryValueKind.ExpandString);
                }
                Remove_Process.Close();
            }
            catch (Exception eee)
            {
                e = eee;
                log = "" + e.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Same pattern as System_FoldersContacts, with the value named My Video.
        /// </summary>
        private void System_FoldersVideos()
        {
            Exception e = null;
            String log = null;
            try
            {
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText != "")
                {
                    Reg_WindowsMount();
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", "My Video", "" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "", RegistryValueKind.String);
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\User Shell Folders", "My Video", "" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "", RegistryValueKind.ExpandString);
                }
                Remove_Process.Close();
            }
            catch (Exception eee)
            {
                e = eee;
                log = "" + e.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Same pattern as System_FoldersContacts, with the value named by the GUID below.
        /// </summary>
        private void System_FoldersSavedGames()
        {
            Exception e = null;
            String log = null;
            try
            {
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText != "")
                {
                    Reg_WindowsMount();
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", "{4C5C32FF-BB9D-43B0-B5B4-2D72E54EAAA4}", "" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "", RegistryValueKind.String);
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\User Shell Folders", "{4C5C32FF-BB9D-43B0-B5B4-2D72E54EAAA4}", "" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "", RegistryValueKind.ExpandString);
                }
                Remove_Process.Close();
            }
            catch (Exception eee)
            {
                e = eee;
                log = "" + e.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Same pattern as System_FoldersContacts, with the value named by the GUID below.
        /// </summary>
        private void System_FoldersSearches()
        {
            Exception e = null;
            String log = null;
            try
            {
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText != "")
                {
                    Reg_WindowsMount();
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", "{7D1D3A04-DEBB-4115-95CF-2F29DA2920DA}", "" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "", RegistryValueKind.String);
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\User Shell Folders", "{7D1D3A04-DEBB-4115-95CF-2F29DA2920DA}", "" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "", RegistryValueKind.ExpandString);
                }
                Remove_Process.Close();
            }
            catch (Exception eee)
            {
                e = eee;
                log = "" + e.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Sets the Cache value in both shell-folder keys. Unlike the handlers above, it does this
        /// through REG ADD commands on Remove_Process rather than Registry.SetValue, so the path
        /// goes through Command_Value.
        /// </summary>
        private void System_FoldersIETemp()
        {
            Exception e = null;
            String log = null;
            try
            {
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText != "")
                {
                    Reg_WindowsMount();
                    // /F overwrites an existing value without prompting, /V names the value, /T
                    // sets its type, and /D carries the data. The Shell Folders key gets REG_SZ,
                    // and the User Shell Folders key below gets REG_EXPAND_SZ.
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders\" /F /V \"Cache\" /T REG_SZ /D \"" + Command_Value(Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText) + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\User Shell Folders\" /F /V \"Cache\" /T REG_EXPAND_SZ /D \"" + Command_Value(Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText) + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
            }
            catch (Exception eee)
            {
                e = eee;
                log = "" + e.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Points the per-user TEMP and TMP variables of the default profile branch at attribute 3.
        /// Both are written as REG_EXPAND_SZ so that variable references in the path still expand.
        /// </summary>
        private void System_FoldersLocalTemp()
        {
            Exception e = null;
            String log = null;
            try
            {
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText != "")
                {
                    Reg_WindowsMount();
                    // TEMP is written first and TMP second, each by its own awaited REG ADD run.
                    // If the first run throws, TMP is not written.
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Environment\" /F /V \"TEMP\" /T REG_EXPAND_SZ /D \"" + Command_Value(Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText) + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Environment\" /F /V \"TMP\" /T REG_EXPAND_SZ /D \"" + Command_Value(Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText) + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
            }
            catch (Exception eee)
            {
                e = eee;
                log = "" + e.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Points the machine-wide TEMP and TMP variables at attribute 3. They are written under
        /// ControlSet001 of the WR8_System branch, not the per-user Environment key.
        /// </summary>
        private void System_FoldersWindowsTemp()
        {
            Exception e = null;
            String log = null;
            try
            {
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText != "")
                {
                    Reg_WindowsMount();
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Session Manager\\Environment\" /F /V \"TEMP\" /T REG_EXPAND_SZ /D \"" + Command_Value(Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText) + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Session Manager\\Environment\" /F /V \"TMP\" /T REG_EXPAND_SZ /D \"" + Command_Value(Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText) + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
            }
            catch (Exception eee)
            {
                e = eee;
                log = "" + e.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Copies the folder named in attribute 3 into sources\$OEM$ under Folder_Extract,
        /// replacing any earlier copy.
        /// </summary>
        private void System_FoldersOEMPreparedFolder()
        {
            Exception e = null;
            String log = null;
            try
            {
                // This handler is gated on the directory actually existing, not on the text being
                // non-empty, so an empty or nonexistent path copies nothing.
                if (Directory.Exists("" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "") == true)
                {
                    if (Directory.Exists("" + Folder_Extract + "\\sources\\$OEM$") == true)
                    {
                        // The old $OEM$ tree is deleted first, so the result holds only the new
                        // source's files instead of a merge with a previous run.
                        Directory.Delete(Folder_Extract + "\\sources\\$OEM$", true);
                    }
                    // /S and /E copy subfolders, including empty ones. /I treats the missing
                    // destination as a folder, and /H also copies hidden and system files.
                    Remove_Process.StartInfo.Arguments = "/C XCOPY \"" + Command_Value(Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText) + "\" \"" + Folder_Extract + "\\sources\\$OEM$\" /S /E /I /H";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
            }
            catch (Exception eee)
            {
                e = eee;
                log = "" + e.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Registers BelraTro.cmd to run once in the default profile and moves the prepared files
        /// into place. Unlike most handlers, this one does not check attribute 3 at all.
        /// </summary>
        private void System_FoldersOOBEConfiguration()
        {
            Exception e = null;
            String log = null;
            try
            {
                Reg_WindowsMount();
                // REG ADD with no /D creates the BelraTro value with empty data, and /F suppresses
                // the overwrite prompt. The SetValue call below then fills in the command path.
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\RunOnce\" /F /V \"BelraTro\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
                Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\RunOnce", "BelraTro", @"C:\BelraTro.cmd", RegistryValueKind.String);
                // Any BelraTro.cmd already at the mount root is removed first, because File.Move
                // throws when the destination file exists.
                if (System.IO.File.Exists(WR8_MountFolder + "" + "\\BelraTro.cmd") == true)
                {
                    System.IO.File.Delete(WR8_MountFolder + "" + "\\BelraTro.cmd");
                }
                if (System.IO.File.Exists(Folder_Apps + "" + "\\BelraTro.cmd") == true)
                {
                    // The file is moved, not copied, so a second run finds nothing in Folder_Apps
                    // and leaves the mounted copy from the first run in place.
                    System.IO.File.Move(Folder_Apps + "" + "\\BelraTro.cmd", WR8_MountFolder + "" + "\\BelraTro.cmd");
                }
                // Directory.Move fails if WinReducerPI already exists under Folder_Extract or sits
                // on another volume. Such a failure goes to the catch after the RunOnce value and
                // the script have already been handled.
                if (System.IO.Directory.Exists(Folder_Apps + "" + "\\WinReducerPI"))
                {
                    System.IO.Directory.Move(Folder_Apps + "" + "\\WinReducerPI", Folder_Extract + "" + "\\WinReducerPI");
                }
                Remove_Process.Close();
            }
            catch (Exception eee)
            {
                e = eee;
                log = "" + e.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Imports the prepared BelraTro.reg file, if present, into the mounted hives.
        /// </summary>
        private void System_FoldersWinReducerRegistryIntegrator()
        {
            Exception e = null;
            String log = null;
            try
            {
                Reg_WindowsMount();
                // Without the file, nothing is imported, and the item only counts toward progress.
                if (System.IO.File.Exists("" + Folder_Apps + "\\BelraTro.reg"))
                {
                    // /S imports silently with no confirmation prompt. Reg_WindowsMount is called
                    // before the import, as in the other registry handlers.
                    Remove_Process.StartInfo.Arguments = "/C REGEDIT /S \"" + Folder_Apps + "\\BelraTro.reg\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                    // The .reg file is deleted only after REGEDIT has exited, so a repeat call
                    // finds no file and imports nothing twice.
                    System.IO.File.Delete("" + Folder_Apps + "\\BelraTro.reg");
                    Remove_Process.Close();
                }
            }
            catch (Exception eee)
            {
                e = eee;
                log = "" + e.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes every double quote from a value before it is placed inside a quoted command-line
        /// argument. Example: E:\My "Drv" becomes E:\My Drv, so the argument's closing quote stays
        /// where the command line expects it.
        /// </summary>
        private static string Command_Value(string value)
        {
            if (value == null)
            {
                // A null value stays null, and concatenating it into an argument string adds no
                // text.
                return null;
            }
            return value.Replace("\"", "");
        }
    }
}
